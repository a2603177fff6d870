using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyStudy.
	/// </summary>
	public class MyStudy
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyStudy"/> class.
		/// </summary>
		public MyStudy()
		{
		}

		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The data row.</param>
		public MyStudy(System.Data.DataRow dr)
		{
			// Any failing column stops the fill; later properties keep their defaults.
			try
			{				
                // The id is parsed from text so any integer column type works, while cl_id below
                // needs an exact int.
                this.StudyID = int.Parse(dr["sd_id"].ToString());
                this.StudySemesterName = dr["se_semester"].ToString();
                this.StudyClassID = (int)dr["cl_id"];
                this.StudyClassName = dr["cl_name"].ToString();
                this.StudyClassHeaderTeacher = dr["em_name"].ToString();
                this.StudyStatus = dr["ys_status"].ToString();
                // A null total score throws here. Because this is the last field, every other
                // property is already set.
                this.TotalScore = (decimal)dr["sd_totalScore"];                
			}
			catch(Exception ex)
			{                
                // Logged only. TotalScore 0 may mean a failed read.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _StudyID;
		private string _StudySemesterName;
		private int _StudyClassID;
		private string _StudyClassName;
		private string _StudyClassHeaderTeacher;
		private string _StudyStatus;
        private decimal _TotalScore;		

		/// <summary>
		/// Study ID
		/// </summary>
		public int StudyID
		{
			
			get
			{
				return _StudyID;
			}

			set
			{
				_StudyID = value;
			}
		}
		

		/// <summary>
		/// Semester Name
		/// </summary>
		public string StudySemesterName
		{
			
			get
			{
				return _StudySemesterName;
			}

			set
			{
				_StudySemesterName = value;
			}
		}
		

		/// <summary>
		/// Class ID
		/// </summary>
		public int StudyClassID
		{
			
			get
			{
				return _StudyClassID;
			}

			set
			{
				_StudyClassID = value;
			}
		}
		

		/// <summary>
		/// Class Name
		/// </summary>
		public string StudyClassName
		{
			
			get
			{
				return _StudyClassName;
			}

			set
			{
				_StudyClassName = value;
			}
		}
		

		/// <summary>
		/// Class head teacher 
		/// </summary>
		public string StudyClassHeaderTeacher
		{
			
			get
			{
				return _StudyClassHeaderTeacher;
			}

			set
			{
				_StudyClassHeaderTeacher = value;
			}
		}
		

		/// <summary>
		/// Study status
		/// </summary>
		public string StudyStatus
		{
			
			get
			{
				return _StudyStatus;
			}

			set
			{
				_StudyStatus = value;
			}
		}
		

		/// <summary>
		/// Total Score
		/// </summary>
        public decimal TotalScore
        {
            get
            {
                return _TotalScore;
            }
            set
            {
                _TotalScore = value;
            }
        }
        #endregion
    }
}
