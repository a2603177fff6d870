/*
 * Checks that an appointment placed in a grid cell is painted in its colour. Redim gives each
 * column 50 pixels (minimum 10 plus 40) and each row 20 (10 plus 10). With both stretch flags set,
 * the totals 100 and 40 scale to the 200 by 100 client area, so each column becomes 100 pixels
 * wide and each row 50 high.
 */
using System.Drawing;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using TELLERA;
using Xunit;

namespace Client.Tests
{
	public class AppointmentCollectionTests
	{
		[Fact]
		public void AppointmentIsDrawnInItsCell()
		{
			AppointmentCollection appointments = new AppointmentCollection();
			appointments.Add(new AppointmentBase("Maths", 1, 1, Color.Salmon));

			using (Grid grid = new Grid())
			{
				grid.Size = new Size(200, 100);
				grid.Redim(2, 2);
				// as PlanningGrid.LoadPlanning places a lesson
				IAppointment a = appointments[0];
				grid[a.Row, a.Col] = new Cell(a.Title, null, a.VisualModel);
				grid.AutoStretchColumnsToFitWidth = true;
				grid.AutoStretchRowsToFitHeight = true;

				using (Bitmap bmp = new Bitmap(200, 100))
				{
					grid.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 100));
					// (105, 55) lies inside the cell at row 1, column 1, which spans x 100 to 200
					// and y 50 to 100, clear of its border line. The test expects the appointment
					// built with 1, 1 to land there and be filled Salmon. (50, 25) lies in cell
					// 0,0, which holds no cell and so is not painted.
					Assert.Equal(Color.Salmon.ToArgb(), bmp.GetPixel(105, 55).ToArgb());
					Assert.NotEqual(Color.Salmon.ToArgb(), bmp.GetPixel(50, 25).ToArgb());
				}
			}
		}
	}
}
