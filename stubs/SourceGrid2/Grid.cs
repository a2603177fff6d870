// Small working replacement for SourceGrid2 (grid control 2.x, not served by any registry): a control
// that paints a grid of cells (value, visual model, row/column span) and selects the cell clicked.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;

namespace SourceGrid2
{
	public enum ContextMenuStyle { None, CopyPasteDeleteSelection }

	public enum GridSpecialKeys { None, Default }

	public enum FocusStyle { None, FocusCell }

	public struct Position
	{
		public int Row;
		public int Column;

		public Position(int row, int column)
		{
			Row = row;
			Column = column;
		}
	}

	public interface IHTMLExport { }

	public class Selection
	{
		public FocusStyle FocusStyle = FocusStyle.FocusCell;
		public Position ActivePosition = new Position(-1, -1);
	}

	public class Grid : UserControl
	{
		private Cell[,] cells = new Cell[0, 0];
		private int[] widths = new int[0];
		private int[] heights = new int[0];
		private Selection selection = new Selection();

		public int AutoSizeMinHeight = 10;
		public int AutoSizeMinWidth = 10;
		public bool AutoStretchColumnsToFitWidth;
		public bool AutoStretchRowsToFitHeight;
		/// <summary>
		/// Fixed rows and columns scroll with the rest in this stub, whereas in SourceGrid2 they
		/// stay in place.
		/// </summary>
		public int FixedColumns;
		public int FixedRows;
		public bool GridToolTipActive;
		/// <summary>
		/// This stub ignores the field, whereas SourceGrid2 shows a copy, paste and delete menu for
		/// this value.
		/// </summary>
		public ContextMenuStyle ContextMenuStyle;
		public GridSpecialKeys SpecialKeys;

		public Grid()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			AutoScroll = true;
		}

		public Selection Selection { get { return selection; } }

		public int RowsCount { get { return cells.GetLength(0); } }

		public int ColumnsCount { get { return cells.GetLength(1); } }

		public Cell this[int row, int col]
		{
			get { return cells[row, col]; }
			set { cells[row, col] = value; Invalidate(); }
		}

		/// <summary>
		/// Sets the number of rows and columns, keeping the cells that still fit.
		/// </summary>
		public void Redim(int rows, int cols)
		{
			Cell[,] old = cells;
			cells = new Cell[rows, cols];
			for (int r = 0; r < Math.Min(rows, old.GetLength(0)); r++)
				for (int c = 0; c < Math.Min(cols, old.GetLength(1)); c++)
					cells[r, c] = old[r, c];
			Array.Resize(ref heights, rows);
			Array.Resize(ref widths, cols);
			for (int r = 0; r < rows; r++) heights[r] = Math.Max(heights[r], AutoSizeMinHeight + 10);
			for (int c = 0; c < cols; c++) widths[c] = Math.Max(widths[c], AutoSizeMinWidth + 40);
			Invalidate();
		}

		/// <summary>
		/// Fits each row and column to the text of its single-span cells.
		/// </summary>
		public new void AutoSize()
		{
			using (Graphics g = CreateGraphics())
			{
				for (int r = 0; r < RowsCount; r++) heights[r] = AutoSizeMinHeight;
				for (int c = 0; c < ColumnsCount; c++) widths[c] = AutoSizeMinWidth;
				for (int r = 0; r < RowsCount; r++)
					for (int c = 0; c < ColumnsCount; c++)
					{
						Cell cell = cells[r, c];
						if (cell == null || cell.Value == null) continue;
						Size s = Size.Ceiling(g.MeasureString(cell.Value.ToString(), Font));
						if (cell.RowSpan == 1) heights[r] = Math.Max(heights[r], s.Height + 4);
						if (cell.ColumnSpan == 1) widths[c] = Math.Max(widths[c], s.Width + 6);
					}
			}
			Invalidate();
		}

		// Column widths and row heights to draw with, stretched to the client area if asked.
		private int[] Stretch(int[] sizes, bool stretch, int room)
		{
			int[] result = (int[])sizes.Clone();
			int total = 0;
			foreach (int s in sizes) total += s;
			if (stretch && total > 0 && total < room)
				for (int i = 0; i < result.Length; i++) result[i] = sizes[i] * room / total;
			return result;
		}

		private void ComputeLayout(out int[] xs, out int[] ys)
		{
			int[] w = Stretch(widths, AutoStretchColumnsToFitWidth, ClientSize.Width);
			int[] h = Stretch(heights, AutoStretchRowsToFitHeight, ClientSize.Height);
			xs = new int[w.Length + 1];
			ys = new int[h.Length + 1];
			for (int c = 0; c < w.Length; c++) xs[c + 1] = xs[c] + w[c];
			for (int r = 0; r < h.Length; r++) ys[r + 1] = ys[r] + h[r];
			AutoScrollMinSize = new Size(xs[w.Length], ys[h.Length]);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int[] xs, ys;
			ComputeLayout(out xs, out ys);
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			for (int r = 0; r < RowsCount; r++)
				for (int c = 0; c < ColumnsCount; c++)
				{
					Cell cell = cells[r, c];
					if (cell == null) continue;
					int r2 = Math.Min(r + cell.RowSpan, RowsCount), c2 = Math.Min(c + cell.ColumnSpan, ColumnsCount);
					Rectangle rect = Rectangle.FromLTRB(xs[c], ys[r], xs[c2], ys[r2]);
					cell.VisualModel.DrawCell(cell, e.Graphics, Font, rect);
					if (selection.FocusStyle != FocusStyle.None && selection.ActivePosition.Row == r && selection.ActivePosition.Column == c)
						ControlPaint.DrawFocusRectangle(e.Graphics, rect);
				}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int[] xs, ys;
			ComputeLayout(out xs, out ys);
			int x = e.X - AutoScrollPosition.X, y = e.Y - AutoScrollPosition.Y;
			for (int r = 0; r < RowsCount; r++)
				for (int c = 0; c < ColumnsCount; c++)
				{
					Cell cell = cells[r, c];
					if (cell != null && Rectangle.FromLTRB(xs[c], ys[r], xs[Math.Min(c + cell.ColumnSpan, ColumnsCount)], ys[Math.Min(r + cell.RowSpan, RowsCount)]).Contains(x, y))
					{
						selection.ActivePosition = new Position(r, c);
						Invalidate();
					}
				}
		}
	}
}

namespace SourceGrid2.DataModels
{
	public interface IDataModel { }
}

namespace SourceGrid2.Cells
{
	public interface ICellVirtual
	{
		object Value { get; }
		IVisualModel VisualModel { get; }
	}
}

namespace SourceGrid2.Cells.Real
{
	public class Cell : ICellVirtual
	{
		private object value;
		private IVisualModel visualModel;

		public int RowSpan = 1;
		public int ColumnSpan = 1;
		/// <summary>
		/// The data model is stored but never used here, so cells cannot be edited, unlike
		/// SourceGrid2, where it is the cell's editor.
		/// </summary>
		public DataModels.IDataModel DataModel;

		public Cell(object p_Value, DataModels.IDataModel p_Editor, IVisualModel p_VisualModel)
		{
			value = p_Value;
			DataModel = p_Editor;
			visualModel = p_VisualModel;
		}

		public object Value { get { return value; } set { this.value = value; } }

		public IVisualModel VisualModel { get { return visualModel; } set { visualModel = value; } }
	}
}
