/*
 * Loads employee totals per position from the data layer once, at construction, and turns them
 * into parallel arrays of x positions, bar heights and position labels, tracking the largest
 * total. On Load the form adds itself to frmMain.openForms and builds a ZedGraph bar pane from
 * those arrays. Paint draws the pane through the DBGraphics back buffer when one is available and
 * otherwise straight to the screen. Resize recreates the buffer, refits the pane and invalidates
 * the form so that Paint redraws it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace TELLERA
{
    public class FrmEmployeesByPositionChart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Back buffer shared by DrawBarchart, Paint and Resize; it is created only when a data
        /// layer is supplied.
        /// </summary>
        private DBGraphics memGraphics;
        protected ZedGraph.GraphPane myPane;
        private System.ComponentModel.Container components = null;

        private DataLayer m_DataLayer = null;
        /// <summary>
        /// xM, yM and labels are parallel arrays with one entry per dataset row.
        /// </summary>
        private double[] xM = null;
        private double[] yM = null;
        /// <summary>
        /// Largest employee total seen, used as the Y axis maximum.
        /// </summary>
        private double max = 0;
        private string[] labels = null;

        #region constructor and destructoror

        public FrmEmployeesByPositionChart(DataLayer dl)
        {
            InitializeComponent();

            // With no data layer the form keeps only its designer settings: no buffer, data or
            // translated caption.
            if (dl == null)
                return;            

            memGraphics = new DBGraphics();

            InitialiseUILanguage();
            m_DataLayer = dl;

            InitialiseForm();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region  Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmEmployeesByPositionChart));
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 414);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmployeesByPositionChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuPosition.mItemEmployeesByPositionChart";
            this.Text = "FrmEmployeesByPositionChart";
            this.Resize += new System.EventHandler(this.FrmEmployeesByPositionChart_Resize);
            this.Load += new System.EventHandler(this.FrmEmployeesByPositionChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmEmployeesByPositionChart_Paint);
        }

        private void InitialiseForm()
        {
            DataSet dsTotalEmployeesByPosition = null;

            dsTotalEmployeesByPosition = m_DataLayer.GetTotalEmployeesByPosition();
            // A null dataset leaves the arrays null.
            if (dsTotalEmployeesByPosition == null)
                return;

            xM = new double[dsTotalEmployeesByPosition.Tables[0].Rows.Count];
            yM = new double[dsTotalEmployeesByPosition.Tables[0].Rows.Count];

            labels = new string[dsTotalEmployeesByPosition.Tables[0].Rows.Count];

            double temp = 0;

            for(int i=0; i < dsTotalEmployeesByPosition.Tables[0].Rows.Count; i++)
            { 
                // Rows 0, 1, 2 get x values 100, 200, 300, matching the ClusterScaleWidth of 100.
                xM[i] = (i + 1) * 100;
                // The value is parsed from its string form, so a non-numeric cell throws
                // FormatException.
                double currentYPoint = double.Parse(dsTotalEmployeesByPosition.Tables[0].Rows[i]["TotalEmployees"].ToString());
                yM[i] = (currentYPoint);

                labels[i] = dsTotalEmployeesByPosition.Tables[0].Rows[i]["Position"].ToString();

                temp = currentYPoint;

                // max starts at 0, so totals 3, 7, 5 give 7, and an empty table or all-zero totals
                // leave it at 0.
                if (temp > max)
                    max = temp;
            }
		}

        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
        }

        #endregion

        #region  Form Event

        private void FrmEmployeesByPositionChart_Load(object sender, System.EventArgs e)
        {
            frmMain.openForms.Add(this);

            DrawBarchart();

        }

        private void DrawBarchart() 
        {
            memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);

            // The 10x10 rectangle is a placeholder that SetSize replaces on the next line.
            myPane = new ZedGraph.GraphPane(new RectangleF(10, 10, 10, 10), this.m_DataLayer.appInfo.SchoolName, "", Helper.GetValueByKey("FrmEmployeeByPositionChart.NumberOfEmployee"));

            SetSize();

            ZedGraph.BarItem curve;

            curve = myPane.AddBar(Helper.GetValueByKey("FrmEmployeeByPositionChart.NumberOfEmployee"), xM, yM, Color.RoyalBlue);            
            
            curve.Bar.Fill = new ZedGraph.Fill(Color.RoyalBlue, Color.White, Color.RoyalBlue);
            
            myPane.BarSettings.ClusterScaleWidth = 100;
            myPane.BarSettings.Type = ZedGraph.BarType.Cluster;

            // With a text axis these labels name the categories, one per row, drawn at a 65 degree
            // angle and size 8.
            myPane.XAxis.Scale.TextLabels = labels;
            
            myPane.XAxis.Type = ZedGraph.AxisType.Text;
            myPane.XAxis.Scale.FontSpec.Angle = 65;
            myPane.XAxis.Scale.FontSpec.Size = 8;

            myPane.Fill = new ZedGraph.Fill(Color.WhiteSmoke, Color.Lavender, 0F);

            myPane.Chart.Fill = new ZedGraph.Fill(Color.FromArgb(255, 255, 245), Color.FromArgb(255, 255, 190), 90F);

            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;

            // The Y axis is capped at the largest total, so the tallest bar reaches the top of the
            // scale.
            myPane.YAxis.Scale.Max = max;

            ZedGraph.BoxObj box = new ZedGraph.BoxObj(0, 110, 1200, 10, Color.Empty, Color.FromArgb(225, 245, 225));
			
			// The box's position and size are in axis scale units, anchored at its top-left
			// corner, and it is drawn behind the axis.
			box.Location.CoordinateFrame = ZedGraph.CoordType.AxisXYScale;
            box.Location.AlignH = ZedGraph.AlignH.Left;
            box.Location.AlignV = ZedGraph.AlignV.Top;
            box.ZOrder = ZedGraph.ZOrder.D_BehindAxis;
            myPane.GraphObjList.Add(box);

            // Scales are recalculated here, so this call must come after the bars, labels and Y
            // maximum are set.
            myPane.AxisChange(this.CreateGraphics());

            // Bar values are labelled with the "N0" format, as whole numbers.
            memGraphics.CreateBarLabels(myPane, true, "N0");
        }

        private void FrmEmployeesByPositionChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.Gray);
            if (memGraphics.CanDoubleBuffer())
            {
                // Draw to the back buffer
                memGraphics.g.FillRectangle(new SolidBrush(SystemColors.Window), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                // The clipped area is first cleared to the window colour, then the whole client
                // area is filled gray as the chart background.
                memGraphics.g.FillRectangle(brush, new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height));

                // Draw the "graph" to the back buffer
                if (myPane != null)
                    myPane.Draw(memGraphics.g);

                // Copies the finished back buffer onto the screen in one step.
                memGraphics.Render(e.Graphics);
            }
            // Can't use an off-screen graphics buffer, so draw it directly to the screen
            else
            {
                e.Graphics.FillRectangle(brush, new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height));

                if (myPane != null)
                    myPane.Draw(e.Graphics);
            }
        }

        private void FrmEmployeesByPositionChart_Resize(object sender, System.EventArgs e)
        {
            // The buffer is rebuilt at the new client size so that drawing covers the enlarged
            // window.
            memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);
            SetSize();
            this.Invalidate();
        }

        #endregion

        #region  Private Function
        
        private void SetSize()
        {
            // Set the size of the pane rectangle, accounting for a 10 pixel margin (inset)
            if (myPane != null)
            {
                System.Drawing.Rectangle rect = this.ClientRectangle;
                // Each side shrinks by 10, so a 632x414 client area gives a 612x394 pane at
                // (10,10).
                rect.Inflate(-10, -10);
                myPane.Rect = rect;
            }
        }
        #endregion

    }
}
