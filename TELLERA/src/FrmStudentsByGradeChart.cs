/*
 * Shows a stacked bar chart of male and female student counts for each grade of one semester,
 * drawn with ZedGraph. Construction fetches the counts through the DataLayer into shared position,
 * count and label arrays and notes the tallest stack; Load builds the GraphPane from them and
 * Paint renders it, via the DBGraphics off-screen buffer when available. Resize rebuilds that
 * buffer and refits the pane, so the data must be loaded before Load and the pane built before it
 * can be painted or resized.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using ZedGraph;
using System.Windows.Forms;

namespace TELLERA
{
    /// <summary>
    /// FrmStudentsByGradeChart
    /// </summary>
    public class FrmStudentsByGradeChart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Off-screen drawing helper; exists only when the constructor's argument check passes, and
        /// is rebuilt at client size on Load and every Resize.
        /// </summary>
        private DBGraphics memGraphics;
        /// <summary>
        /// Null until Load calls DrawBarchart; Paint and SetSize check it first.
        /// </summary>
        protected GraphPane myPane;

        /// <summary>
        /// needed by designer to initialise this form
        /// </summary>
        private System.ComponentModel.Container components = null;

        private DataLayer m_DataLayer = null;
        private int SemesterID = 0;

        // chart
        private double[] xM = null;
        /// <summary>
        /// yM/yF hold the male and female counts and xM/xF their bar positions, one entry per grade
        /// row; null if the query gives no DataSet.
        /// </summary>
        private double[] yM = null;
        private double[] xF = null;
        private double[] yF = null;
        /// <summary>
        /// Height of the tallest stacked bar, the largest male-plus-female total, used as the top
        /// of the y axis.
        /// </summary>
        private double max = 0;
        private string[] labels = null;

        /// <summary>
        /// initialise this form
        /// </summary>
        public FrmStudentsByGradeChart(DataLayer dl, int sId)
        {
            InitializeComponent();

            // load only when
            if (dl == null || sId < 1) return;

            // Reached only with a DataLayer and a semester id of at least 1; otherwise the buffer,
            // data layer and arrays remain null.
            memGraphics = new DBGraphics();

            // initialise language of UI
            InitialiseUILanguage();

            m_DataLayer = dl;
            SemesterID = sId;
            // Runs after m_DataLayer and SemesterID are set, since the query uses both.
            InitialiseForm();
        }

        /// <summary>
        /// prevent resource leak
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) components.Dispose();
            }
            
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// designer code for initialising the components within this form
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudentsByGradeChart)); 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 398);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStudentsByGradeChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuGrade.mItemStudentsByGradeChart";
            this.Text = "FrmStudentsByGradeChart";
            this.Resize += new System.EventHandler(this.FrmStudentsByGradeChart_Resize);
            this.Load += new System.EventHandler(this.FrmStudentsByGradeChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmStudentsByGradeChart_Paint);
 
        }
        #endregion


        /// <summary>
        /// Converts table 0 of the semester's grade query, one row per grade, into the chart
        /// arrays. Example: rows (TotalM 30, TotalF 25) and (18, 40) give x 100 and 200, yM {30,
        /// 18}, yF {25, 40} and max 58. A count that does not parse as a number makes double.Parse
        /// throw.
        /// </summary>
        private void InitialiseForm()
        {
            DataSet ds = null;

            ds = m_DataLayer.GetTotalStudentsByGrade(SemesterID);
            // Without a DataSet the arrays stay null and max stays 0.
            if (ds == null) return;

            xM = new double[ds.Tables[0].Rows.Count];
            yM = new double[ds.Tables[0].Rows.Count];

            xF = new double[ds.Tables[0].Rows.Count];
            yF = new double[ds.Tables[0].Rows.Count];

            labels = new String[ds.Tables[0].Rows.Count];

            double tempValue = 0;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Both series use the same x per grade so they stack; steps of 100 match
                // ClusterScaleWidth in DrawBarchart.
                xM[i] = xF[i] = ((i+1) * 100);

                double totM = double.Parse(ds.Tables[0].Rows[i]["TotalM"].ToString());
                double totF = double.Parse(ds.Tables[0].Rows[i]["TotalF"].ToString());

                yM[i] = totM;
                yF[i] = totF;
                labels[i] = ds.Tables[0].Rows[i]["gt_grade"].ToString();

                // Stacked bars reach the male-plus-female total, so that sum is tracked.
                tempValue = totM + totF;
                if (tempValue > max)
                    max = tempValue;
            }
        }

        /// <summary>
        /// Rounds a positive total up to the next multiple of ten, up to 100: 58 gives 60, 20 gives
        /// 20, 20.5 gives 30. Zero, negatives and values of 101 or more pass through unchanged.
        /// </summary>
        private double GetMaxNumber(double max)
        {
            if (max > 0 && max < 11) return 10;
            if (max > 10 && max < 21) return 20;
            if (max > 20 && max < 31) return 30;
            if (max > 30 && max < 41) return 40;
            if (max > 40 && max < 51) return 50;
            if (max > 50 && max < 61) return 60;
            if (max > 60 && max < 71) return 70;
            if (max > 70 && max < 81) return 80;
            if (max > 80 && max < 91) return 90;
            if (max > 90 && max < 101) return 100;
            return max;
        }


        /// <summary>
        /// initialise UI with language
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Looks up the localised title for this form; if that is empty, falls back to a lookup
            // by the same key the designer stores in Tag.
            this.Text = Helper.GetTextByControl(this);
            if (this.Text == string.Empty)
                this.Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemStudentsByGradeChart");
        }

        private void FrmStudentsByGradeChart_Load(object sender, System.EventArgs e)
        {
            // Adds this form to frmMain's shared list of open forms.
            frmMain.openForms.Add(this);

            // Drawing waits for Load because it needs CreateGraphics and the created window's
            // ClientRectangle.
            DrawBarchart();
        }

        private void DrawBarchart()
        {
            memGraphics.CreateDoubleBuffer(CreateGraphics(), ClientRectangle.Width, ClientRectangle.Height);

            // SetSize replaces the placeholder 10x10 rectangle straight away; titles are the
            // school name, no x title and a localised y title.
            myPane = new GraphPane(new RectangleF(10, 10, 10, 10), m_DataLayer.appInfo.SchoolName, "", Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.NumberOfStudents"));
            SetSize();

            // male
            BarItem curve = myPane.AddBar(Helper.GetValueByKey("Global.Male"), xM, yM, Color.RoyalBlue);
            curve.Bar.Fill = new Fill(Color.RoyalBlue, Color.White, Color.RoyalBlue);
   
            myPane.BarSettings.ClusterScaleWidth = 100;
            // With stacking, the female series added next is drawn on top of the male series at
            // each x.
            myPane.BarSettings.Type = BarType.Stack;

            // female
            curve = myPane.AddBar(Helper.GetValueByKey("Global.Female"), xF, yF, Color.Red);
            curve.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red);

            myPane.BarSettings.ClusterScaleWidth = 100;
            myPane.BarSettings.Type = BarType.Stack;

            // assign labels
            myPane.XAxis.Scale.TextLabels = labels;
            // Switches the x axis to text so grade names appear in place of the numeric positions.
            myPane.XAxis.Type = AxisType.Text;

            // Steep rotation and small font keep long grade names readable.
            myPane.XAxis.Scale.FontSpec.Angle = 65;
            myPane.XAxis.Scale.FontSpec.Size = 8;

            // fill the pane
            myPane.Fill = new Fill(Color.WhiteSmoke, Color.Lavender, 0.0f);
            // Vertical gradient at 90 degrees for the plot area.
            myPane.Chart.Fill = new Fill( Color.FromArgb( 255, 255, 245 ), Color.FromArgb( 255, 255, 190 ), 90F );

            // show grids
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;

            // Pins the y axis top to the tallest stack, 58 in the example above.
            myPane.YAxis.Scale.Max = max;


            // add a note
            BoxObj note = new BoxObj( 0, 110, 1200, 10,
                Color.Empty,
                Color.FromArgb( 225, 245, 225 ) );

            // Position is in pane fractions, anchored top-left, and the box sits behind the axes.
            note.Location.CoordinateFrame = CoordType.PaneFraction;
            note.Location.AlignH = AlignH.Left;
            note.Location.AlignV = AlignV.Top;
            note.ZOrder = ZOrder.D_BehindAxis;
            myPane.GraphObjList.Add( note );


            // Called once all data and scale settings are in, so the layout and ranges match them
            // before bar labels are made.
            myPane.AxisChange(CreateGraphics());

            // Labels use "N0", the .NET format for whole numbers with group separators.
            memGraphics.CreateBarLabels( myPane, true, "N0" );
        }


        private void FrmStudentsByGradeChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SolidBrush backBrush = new SolidBrush(Color.Gray);

            if (memGraphics.CanDoubleBuffer())
            {
                // The buffer's clip area is cleared to the window colour, then the full client
                // area painted gray under the chart.
                memGraphics.g.FillRectangle(new SolidBrush(SystemColors.Window), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                memGraphics.g.FillRectangle(backBrush, this.ClientRectangle);

                if (myPane != null)
                    myPane.Draw(memGraphics.g);

                // Copies the buffer to the screen in one step to avoid showing a partial frame.
                memGraphics.Render(e.Graphics);
            }
            else
            {
                // Fallback path drawing directly on the screen surface.
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
 
                if (myPane != null)
                    myPane.Draw(e.Graphics);
            }
        }

        private void FrmStudentsByGradeChart_Resize(object sender, System.EventArgs e)
        {
            // Only the buffer size and pane rectangle change; the chart data is not reloaded.
            memGraphics.CreateDoubleBuffer(CreateGraphics(), ClientRectangle.Width, ClientRectangle.Height);
            SetSize();
            Invalidate();
        }

        private void SetSize()
        {
            if (myPane != null)
            {
                // Leave a small margin around the outside of the control
                Rectangle rect = this.ClientRectangle;
                // Shrinks each side by 10 pixels: 632x398 gives a pane at (10, 10) of 612x378.
                rect.Inflate(-10, -10);
                myPane.Rect = rect;
            }
        }
    }
}
