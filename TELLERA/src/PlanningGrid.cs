/*
 * Shows a weekly timetable as a SourceGrid2 grid inside a user control. LoadPlanning takes the day
 * count, classes, time slots, grades and a data layer. It resizes the grid, writes the header
 * cells and the day, grade and class labels down the left, then fills every session cell from the
 * Appointments collection, so appointments must be added before it runs. The visual model
 * properties set the look of header and empty cells and are read only while LoadPlanning builds
 * cells. UnLoadPlanning empties the grid but keeps the appointments.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using SourceGrid2;
using SourceGrid2.VisualModels;
using VisualModels = SourceGrid2.VisualModels;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceLibrary.Drawing;


namespace TELLERA
{
	public class PlanningGrid : UserControl
	{
		private Grid grid;
		/// <summary>
		/// Two header rows (slot number, time range) and three label columns (day, grade, class);
		/// appointment Col and Row values count these in.
		/// </summary>
		private const int c_RowsHeader = 2;
		private const int c_ColumnsHeader = 3;

        private IVisualModel m_VisualModelDay1;
        private IVisualModel m_VisualModelDay2;
        private IVisualModel m_VisualModelHour1;
        private IVisualModel m_VisualModelHour2;

		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Placeholder sizes; LoadPlanning overwrites all four from its arguments before they are
        /// used.
        /// </summary>
        private int Days = 5;
        private int NoClass = 4;
        private int TotalSessions = 7;
        private int NoGrade = 0;

        private TimetableWR.TimeSheet[] theTimeSheetList = null;
        private ClassWR.Class[] theClassList = null;
        private GradeWR.Grade[] theGradeList = null;
        private DataLayer m_DataLayer = null;
        private AppointmentCollection m_Appointments = new AppointmentCollection();
        /// <summary>
        /// Style for session cells that have no appointment.
        /// </summary>
        private IVisualModel m_VisualModelEmpty = VisualModels.Common.Default;

        /// <summary>
        /// This initial value is replaced in the constructor.
        /// </summary>
        private IVisualModel m_VisualModel00 = VisualModels.Header.Default;
		
		public PlanningGrid()
		{
			InitializeComponent();

			// No focus rectangle is drawn on the selected cell.
			grid.Selection.FocusStyle = FocusStyle.None;

            // One header model is built and locked, then shared by the corner cell, both header
            // rows and both label columns; assign the properties below to style them separately.
            m_VisualModelDay1 = new VisualModels.Header(false);
            m_VisualModelDay1.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            m_VisualModelDay1.BackColor = Color.LightSteelBlue;
            ((VisualModels.Header)m_VisualModelDay1).HeaderLightColor = Color.White;
            ((VisualModels.Header)m_VisualModelDay1).HeaderShadowColor = Color.SteelBlue;
            m_VisualModelDay1.MakeReadOnly();
            m_VisualModel00 = m_VisualModelDay1;

            m_VisualModelDay2 = m_VisualModelDay1;
            m_VisualModelHour1 = m_VisualModelDay1;
            m_VisualModelHour2 = m_VisualModelDay1;

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.grid = new SourceGrid2.Grid();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AutoSizeMinHeight = 10;
            this.grid.AutoSizeMinWidth = 10;
            this.grid.AutoStretchColumnsToFitWidth = false;
            this.grid.AutoStretchRowsToFitHeight = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridToolTipActive = true;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(360, 340);
            this.grid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grid.TabIndex = 0;
            // 
            // PlanningGrid
            // 
            this.Controls.Add(this.grid);
            this.Name = "PlanningGrid";
            this.Size = new System.Drawing.Size(360, 340);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Reference-only access: callers add items to this collection, and LoadPlanning reads it
		/// to place cells.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public AppointmentCollection Appointments
		{
			get{return m_Appointments;}
		}

        /// <summary>
        /// The class list must have at least one entry because its first class supplies the
        /// semester title; the timesheet count sets the number of session columns.
        /// </summary>
        public void LoadPlanning(int days, ClassWR.Class[] cl, TimetableWR.TimeSheet[] tsl, GradeWR.Grade[] gl, DataLayer dl)
        {
            Days = days;
            theClassList = cl;
            NoClass = theClassList.Length;
            theTimeSheetList = tsl;
            TotalSessions = theTimeSheetList.Length;
            theGradeList = gl;
            NoGrade = theGradeList.Length;
            m_DataLayer = dl;

            string semester = m_DataLayer.GetSemesterNameByClass(theClassList[0].ClassID);
            
            // Example: 5 days, 4 classes and 7 time slots give 5*4+2 = 22 rows and 7+3 = 10
            // columns.
            grid.Redim(Days * NoClass + c_RowsHeader , TotalSessions + c_ColumnsHeader);
            grid[0, 0] = new Cell(semester, null, m_VisualModel00);
            grid[0, 0].RowSpan = c_RowsHeader;
            grid[0, 0].ColumnSpan = c_ColumnsHeader;

            int iTSindex = 0;
            string stime = "";
            // Column c shows slot c-3, so iTSindex runs from 0 to TotalSessions-1. Row 0 gets the
            // 1-based slot number, taken after the increment; row 1 gets the start-end text.
            for (int c = c_ColumnsHeader; c < grid.ColumnsCount; c++)
            {
                stime = theTimeSheetList[iTSindex].TimeSheetStartTime + "-" + theTimeSheetList[iTSindex].TimeSheetEndTime;
                iTSindex++;
                grid[0, c] = new Cell(iTSindex.ToString(), null, m_VisualModelDay1);  //--- header row 1
                grid[1, c] = new Cell(stime, null, m_VisualModelDay2);   //--- header row 2
            }

            string sday = "-";
            int iDay = 1;
            int gridrow = c_RowsHeader;
            // Each pass fills one day block of NoClass rows starting at row 2; with 4 classes the
            // blocks begin at rows 2, 6, 10 and so on.
            while (gridrow < grid.RowsCount)
            {
                // Labels come from localized resource keys; only day numbers 1 to 5 set one, and
                // any later day keeps the label last set.
                switch (iDay)
                {
                    case 1:
                        sday = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Monday");
                        break;
                    case 2:
                        sday = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Tuseday");
                        break;
                    case 3:
                        sday = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Wednesday");
                        break;
                    case 4:
                        sday = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Thursday");
                        break;
                    case 5:
                        sday = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Friday");
                        break;
                   
                }
                grid[gridrow, 0] = new Cell(sday, null, m_VisualModelHour1);
                grid[gridrow, 0].RowSpan = NoClass;

                int gradeRow = gridrow;

                // For each grade the data layer supplies its classes. The grade label spans that
                // many rows in column 1, and each class name goes in column 2 beside it. A null
                // list writes nothing and leaves gradeRow unchanged.
                for (int g = 0; g < theGradeList.Length ; g++)
                {
                    ClassWR.Class[] gc = m_DataLayer.GetClassListByGrade(theGradeList[g].GradeID);

                    string sclass = "-";
                    int c = 0;
                    if (gc != null)
                    {
                        string sgrade = theGradeList[g].GradeName;
                        grid[gradeRow, 1] = new Cell(sgrade, null, m_VisualModelHour2);
                        grid[gradeRow, 1].RowSpan = gc.Length;
                        for (int r = gradeRow; r < gradeRow + gc.Length ; r++)
                        {
                            sclass = gc[c].ClassName;
                            grid[r, 2] = new Cell(sclass, null, m_VisualModelHour2);
                            c++;
                        }
                        gradeRow += gc.Length;
                    }
                }
                iDay ++;
                gridrow += NoClass;
            }

            // Headers are frozen and sizes fitted before the appointment cells are placed.
            grid.FixedColumns = c_ColumnsHeader;
            grid.FixedRows = c_RowsHeader;
            grid.AutoStretchColumnsToFitWidth = true;
            grid.AutoStretchRowsToFitHeight = true;
            grid.AutoSize();
            
            // Each session cell is found by a linear search over all appointments for Col == c and
            // Row == r. The cost is rows times columns times appointments, and the first match in
            // collection order wins.
            for (int c = c_ColumnsHeader; c < grid.ColumnsCount  ; c++)
            {
                int lastIndex = -1;
                Cell lastCell = null;

                int gridrow1 = c_RowsHeader;
                while (gridrow1 < grid.RowsCount)
                {
                    for (int r = gridrow1; r < gridrow1 + NoClass; r ++ )
                    {
                        bool found = false;

                        for (int i = 0; i < m_Appointments.Count; i++)
                        {
                            if (m_Appointments[i].Col == c)
                            {
                                if (m_Appointments[i].Row == r)
                                {
                                    found = true;
                                    // A new appointment index starts a new cell. A match with the
                                    // same index as the cell just above clears this cell and adds
                                    // one to that cell's RowSpan.
                                    if (lastIndex != i)
                                    {
                                        lastCell = new Cell(m_Appointments[i].Title, null, m_Appointments[i].VisualModel);
                                        grid[r, c] = lastCell;
                                        lastIndex = i;
                                        break;
                                    }
                                    else
                                    {
                                        grid[r, c] = null;
                                        lastCell.RowSpan++;
                                        break;
                                    }
                                }
                            }
                        }
                        // No appointment here: put in an empty styled cell and stop tracking any
                        // run.
                        if (!found)
                        {
                            grid[r, c] = new Cell(null, null, m_VisualModelEmpty);
                            lastIndex = -1;
                            lastCell = null;
                        }
                    } 
                    gridrow1 += NoClass; 
                }

            }

        }

		/// <summary>
		/// Leaves HTML output to the cell's own visual model.
		/// </summary>
		public void ExportHTMLCell(Position p_CurrentPosition,ICellVirtual p_Cell,IHTMLExport p_Export,XmlTextWriter p_Writer)
		{
			p_Cell.VisualModel.ExportHTML(p_Cell,p_CurrentPosition, p_Export, p_Writer);
		}

        /// <summary>
        /// Removes all cells; the Appointments collection and the loaded lists stay as they are.
        /// </summary>
        public void UnLoadPlanning()
        {
            grid.Redim(0,0);
        }

        /// <summary>
        /// These style properties are read when LoadPlanning builds cells, so set them before
        /// calling it; cells already built keep the models they were given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModelEmpty
        {
            get { return m_VisualModelEmpty; }
            set { m_VisualModelEmpty = value; }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModel00
        {
            get { return m_VisualModel00; }
            set { m_VisualModel00 = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModelDay1
        {
            get { return m_VisualModelDay1; }
            set { m_VisualModelDay1 = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModelDay2
        {
            get { return m_VisualModelDay2; }
            set { m_VisualModelDay2 = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModelHour1
        {
            get { return m_VisualModelHour1; }
            set { m_VisualModelHour1 = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IVisualModel VisualModelHour2
        {
            get { return m_VisualModelHour2; }
            set { m_VisualModelHour2 = value; }
        }
	}

}
