using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// Level with getter/setter methods.
	/// </summary>
	public class Level
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="Level"/> class.
		/// </summary>
		public Level()
		{

		}
		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The dr.</param>
		public Level(System.Data.DataRow dr)
		{
			try
			{				
                // Parsing the text form accepts any integer column type (short, int, long within
                // range), unlike a direct unboxing cast. A DBNull gives "" and throws
                // FormatException.
                LevelID = int.Parse(dr["lv_id"].ToString());
                LevelName = dr["lv_level"].ToString();
			}
			catch(Exception ex)
			{                
                // After a logged failure, LevelID is 0 and LevelName is null.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}
		#region Member function
		private int _LevelID;
		private string _LevelName;
		

		/// <summary>
		/// Get and set the level ID.
		/// </summary>
		public int LevelID
		{
			
			get
			{
				return _LevelID;
			}

			set
			{
				_LevelID = value;
			}
		}
		

		/// <summary>
		/// Get and set the level name.
		/// </summary>
		public string LevelName
		{
			
			get
			{
				return _LevelName;
			}

			set
			{
				_LevelName = value;
			}
		}
		#endregion
	}
}
