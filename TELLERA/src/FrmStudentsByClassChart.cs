/*
 * Shows a stacked bar chart of male and female student counts for each class of one grade, drawn
 * with ZedGraph. The constructor loads the counts through the DataLayer into parallel position,
 * count and label arrays and records the tallest stack. Load then builds a GraphPane from those
 * arrays, and Paint draws the pane, through the DBGraphics off-screen buffer when it can. Resize
 * rebuilds the buffer at the new client size and refits the pane, so the arrays, the pane and the
 * buffer are shared state that is filled in that order.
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
    /// FrmStudentsByClassChart
    /// </summary>
    public class FrmStudentsByClassChart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Off-screen drawing helper; created in the constructor only when its arguments pass the
        /// check, and rebuilt at client size by DrawBarchart and by each Resize.
        /// </summary>
        private DBGraphics memGraphics;
        /// <summary>
        /// Stays null until DrawBarchart runs on Load, which is why Paint and SetSize test it
        /// before use.
        /// </summary>
        protected GraphPane myPane;

        /// <summary>
        /// needed by designer to initialise this form
        /// </summary>
        private System.ComponentModel.Container components = null;

        private DataLayer m_DataLayer = null;
        private int GradeID = 0;

        // chart
        private double[] xM = null;
        /// <summary>
        /// xM/xF hold bar positions and yM/yF the male and female counts, one entry per result row;
        /// all stay null when the query gives no DataSet.
        /// </summary>
        private double[] yM = null;
        private double[] xF = null;
        private double[] yF = null;
        /// <summary>
        /// Largest male-plus-female total over all rows, which is the height of the tallest stacked
        /// bar; used as the y-axis maximum.
        /// </summary>
        private double max = 0;
        private string[] labels = null;

        /// <summary>
        /// initialise this form
        /// </summary>
        public FrmStudentsByClassChart(DataLayer dl, int gId)
        {
            InitializeComponent();

            // load only when
            if (dl == null || gId < 1) return;

            // Reached only with a DataLayer and a grade id of 1 or more; after the early return
            // the buffer, data layer and chart arrays all stay null.
            memGraphics = new DBGraphics();

            // initialise language of UI
            InitialiseUILanguage();

            m_DataLayer = dl;
            GradeID = gId;
            // Needs m_DataLayer and GradeID assigned first, since the query reads both.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudentsByClassChart)); 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 422);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStudentsByClassChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuClass.mItemStudentsByClassChart";
            this.Text = "Students By Class Chart";
            this.Resize += new System.EventHandler(this.FrmStudentsByClassChart_Resize);
            this.Load += new System.EventHandler(this.FrmStudentsByClassChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmStudentsByClassChart_Paint);
 
        }
        #endregion


        /// <summary>
        /// Turns table 0 of the grade's class query, one row per class, into the chart arrays.
        /// Example: rows (TotalM 12, TotalF 15) and (20, 9) give x 100 and 200, yM {12, 20}, yF
        /// {15, 9} and max 29. A count that does not parse as a number makes double.Parse throw.
        /// </summary>
        private void InitialiseForm()
        {
            DataSet ds = null;

            ds = m_DataLayer.GetTotalStudentsByClass(GradeID);
            // With no DataSet the arrays stay null and max stays 0.
            if (ds == null) return;

            xM = new double[ds.Tables[0].Rows.Count];
            yM = new double[ds.Tables[0].Rows.Count];

            xF = new double[ds.Tables[0].Rows.Count];
            yF = new double[ds.Tables[0].Rows.Count];

            labels = new String[ds.Tables[0].Rows.Count];

            double tempValue = 0;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Male and female bars share one x per class so they stack; the step of 100
                // matches ClusterScaleWidth in DrawBarchart.
                xM[i] = xF[i] = ((i+1) * 100);

                double totM = double.Parse(ds.Tables[0].Rows[i]["TotalM"].ToString());
                double totF = double.Parse(ds.Tables[0].Rows[i]["TotalF"].ToString());

                yM[i] = totM;
                yF[i] = totF;
                labels[i] = ds.Tables[0].Rows[i]["cl_name"].ToString();

                // The sum, not either count, is compared because the two bars are stacked.
                tempValue = totM + totF;
                if (tempValue > max)
                    max = tempValue;
            }
        }

        /// <summary>
        /// Rounds a positive total up to the next multiple of ten, up to 100: 29 gives 30, 10 gives
        /// 10, 10.5 gives 20. Zero, negatives and values of 101 or more are returned unchanged.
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
            // Replaces the designer's Text with the localised title found for this form.
            this.Text = Helper.GetTextByControl(this);
        }

        private void FrmStudentsByClassChart_Load(object sender, System.EventArgs e)
        {
            // Adds this form to frmMain's shared list of open forms.
            frmMain.openForms.Add(this);

            // Built here rather than in the constructor because it uses CreateGraphics and
            // ClientRectangle of the created window.
            DrawBarchart();
        }

        private void DrawBarchart()
        {
            memGraphics.CreateDoubleBuffer(CreateGraphics(), ClientRectangle.Width, ClientRectangle.Height);

            // The 10x10 rectangle is a placeholder that SetSize replaces at once; titles are the
            // school name, an empty x title and a localised y title.
            myPane = new GraphPane(new RectangleF(10, 10, 10, 10), m_DataLayer.appInfo.SchoolName, "", Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.NumberOfStudents"));
            SetSize();

            // male
            BarItem curve = myPane.AddBar(Helper.GetValueByKey("Global.Male"), xM, yM, Color.RoyalBlue);
            // Three-colour gradient, blue at the edges and white in the middle.
            curve.Bar.Fill = new Fill(Color.RoyalBlue, Color.White, Color.RoyalBlue);
   
            myPane.BarSettings.ClusterScaleWidth = 100;
            // Stacking puts each later series on top of earlier ones at the same x, so the female
            // bar sits above the male bar.
            myPane.BarSettings.Type = BarType.Stack;

            // female
            curve = myPane.AddBar(Helper.GetValueByKey("Global.Female"), xF, yF, Color.Red);
            curve.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red);

            myPane.BarSettings.ClusterScaleWidth = 100;
            myPane.BarSettings.Type = BarType.Stack;

            // assign labels
            myPane.XAxis.Scale.TextLabels = labels;
            // A text axis shows the class names in place of the numeric x positions.
            myPane.XAxis.Type = AxisType.Text;

            // Labels are rotated 65 degrees in a small font so long names fit under narrow bars.
            myPane.XAxis.Scale.FontSpec.Angle = 65;
            myPane.XAxis.Scale.FontSpec.Size = 8;

            // fill the pane
            myPane.Fill = new Fill(Color.WhiteSmoke, Color.Lavender, 0.0f);
            myPane.Chart.Fill = new Fill( Color.FromArgb( 255, 255, 245 ), Color.FromArgb( 255, 255, 190 ), 90F );

            // show grids
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;

            // Fixes the top of the y axis at the tallest stack, 29 in the example above.
            myPane.YAxis.Scale.Max = max;


            // add a note
            BoxObj note = new BoxObj( 0, 110, 1200, 10,
                Color.Empty,
                Color.FromArgb( 225, 245, 225 ) );

            // The box position is read as fractions of the pane, anchored at its top-left corner,
            // and drawn behind the axes.
            note.Location.CoordinateFrame = CoordType.PaneFraction;
            note.Location.AlignH = AlignH.Left;
            note.Location.AlignV = AlignV.Top;
            note.ZOrder = ZOrder.D_BehindAxis;
            myPane.GraphObjList.Add( note );


            // Runs after all series and scale settings are in, so the computed ranges and layout
            // reflect them before bar labels are placed.
            myPane.AxisChange(CreateGraphics());

            // "N0" is the .NET format for whole numbers with group separators.
            memGraphics.CreateBarLabels( myPane, true, "N0" );
        }


        private void FrmStudentsByClassChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SolidBrush backBrush = new SolidBrush(Color.Gray);

            if (memGraphics.CanDoubleBuffer())
            {
                // In the buffer, the clip area is cleared to the window colour and then the whole
                // client area to gray before the pane is drawn.
                memGraphics.g.FillRectangle(new SolidBrush(SystemColors.Window), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                memGraphics.g.FillRectangle(backBrush, this.ClientRectangle);

                if (myPane != null)
                    myPane.Draw(memGraphics.g);

                // Copies the finished buffer to the screen in one step, so a half-drawn frame is
                // not shown.
                memGraphics.Render(e.Graphics);
            }
            else
            {
                // Without a buffer the same background and pane are drawn straight onto the
                // screen.
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
 
                if (myPane != null)
                    myPane.Draw(e.Graphics);
            }
        }

        private void FrmStudentsByClassChart_Resize(object sender, System.EventArgs e)
        {
            // The pane is only moved and resized here, not rebuilt; Invalidate then raises Paint.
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
                // Shrinks each side by 10 pixels: a 656x422 client area gives a pane at (10, 10)
                // of 636x402.
                rect.Inflate(-10, -10);
                myPane.Rect = rect;
            }
        }
    }
}
