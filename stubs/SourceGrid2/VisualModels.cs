// Small working replacement for SourceGrid2 (grid control 2.x, not served by any registry): the cell
// styles ("visual models") that draw a cell and write it as HTML.
using System;
using System.Drawing;
using System.Xml;
using SourceGrid2.Cells;

namespace SourceLibrary.Drawing
{
	public enum ContentAlignment
	{
		TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
		BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
	}
}

namespace SourceGrid2.VisualModels
{
	public interface IVisualModel
	{
		Color BackColor { get; set; }
		SourceLibrary.Drawing.ContentAlignment TextAlignment { get; set; }
		void MakeReadOnly();
		object Clone(bool p_bReadOnly);
		void DrawCell(ICellVirtual p_Cell, Graphics g, Font font, Rectangle rect);
		void ExportHTML(ICellVirtual p_Cell, Position p_Position, IHTMLExport p_Export, XmlTextWriter p_Writer);
	}

	/// <summary>
	/// A plain cell: back colour, thin border and aligned text. A read-only model can't be changed.
	/// </summary>
	public class Common : IVisualModel
	{
		public static readonly IVisualModel Default = new Common(true);

		private bool readOnly;
		private Color backColor = SystemColors.Window;
		private SourceLibrary.Drawing.ContentAlignment textAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;

		public Common(bool p_bReadOnly)
		{
			readOnly = p_bReadOnly;
		}

		protected void CheckWritable()
		{
			if (readOnly) throw new InvalidOperationException("The visual model is read-only.");
		}

		public Color BackColor
		{
			get { return backColor; }
			set { CheckWritable(); backColor = value; }
		}

		public SourceLibrary.Drawing.ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set { CheckWritable(); textAlignment = value; }
		}

		public void MakeReadOnly()
		{
			readOnly = true;
		}

		public object Clone(bool p_bReadOnly)
		{
			Common clone = (Common)MemberwiseClone();
			clone.readOnly = p_bReadOnly;
			return clone;
		}

		public virtual void DrawCell(ICellVirtual p_Cell, Graphics g, Font font, Rectangle rect)
		{
			using (Brush back = new SolidBrush(backColor)) g.FillRectangle(back, rect);
			g.DrawRectangle(Pens.LightGray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			if (p_Cell.Value == null) return;
			int a = (int)textAlignment;
			StringFormat format = new StringFormat();
			format.Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
			format.LineAlignment = a >= 256 ? StringAlignment.Far : a >= 16 ? StringAlignment.Center : StringAlignment.Near;
			g.DrawString(p_Cell.Value.ToString(), font, SystemBrushes.ControlText, rect, format);
		}

		public void ExportHTML(ICellVirtual p_Cell, Position p_Position, IHTMLExport p_Export, XmlTextWriter p_Writer)
		{
			p_Writer.WriteStartElement("td");
			p_Writer.WriteAttributeString("bgcolor", ColorTranslator.ToHtml(backColor));
			p_Writer.WriteString(p_Cell.Value == null ? "" : p_Cell.Value.ToString());
			p_Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// A raised header cell: light top/left edges, shadowed bottom/right edges.
	/// </summary>
	public class Header : Common
	{
		public new static readonly IVisualModel Default = new Header(true);

		private Color lightColor = Color.White;
		private Color shadowColor = SystemColors.ControlDark;

		public Header(bool p_bReadOnly) : base(false)
		{
			BackColor = SystemColors.Control;
			TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
			if (p_bReadOnly) MakeReadOnly();
		}

		public Color HeaderLightColor
		{
			get { return lightColor; }
			set { CheckWritable(); lightColor = value; }
		}

		public Color HeaderShadowColor
		{
			get { return shadowColor; }
			set { CheckWritable(); shadowColor = value; }
		}

		public override void DrawCell(ICellVirtual p_Cell, Graphics g, Font font, Rectangle rect)
		{
			base.DrawCell(p_Cell, g, font, rect);
			using (Pen light = new Pen(lightColor), shadow = new Pen(shadowColor))
			{
				g.DrawLine(light, rect.Left, rect.Top, rect.Right - 1, rect.Top);
				g.DrawLine(light, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
				g.DrawLine(shadow, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
				g.DrawLine(shadow, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			}
		}
	}
}
