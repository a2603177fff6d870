using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyClass with getter/setter.
	/// </summary>
	public class MyClass
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyClass"/> class.
		/// </summary>
		public MyClass()
		{

		}
		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The data row.</param>
		public MyClass(System.Data.DataRow dr)
		{
			// A failure at any column leaves that property and all later ones at their defaults.
			try
			{
                this.ClassID = (int)dr["cl_id"];
                this.ClassNumber = dr["cl_number"].ToString();
                this.ClassName = dr["cl_name"].ToString();
                // headTeacher, classroom and status are joined or computed columns. DBNull becomes
                // "" here instead of throwing.
                this.ClassHeadTeacher = dr["headTeacher"].ToString();
                this.ClassRoomNumber = dr["classroom"].ToString();
                this.ClassStatus = dr["status"].ToString();
                // NoStudent and ro_max must be ints. A class without a room may give a null
                // ro_max, which throws and leaves ClassRoomMax at 0.
                this.ClassNoStudent = (int)dr["NoStudent"];
                this.ClassRoomMax = (int)dr["ro_max"];
			}
			catch(Exception ex)
			{                
                // Logged and swallowed, so the caller always gets an object back.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}
		#region Member function
		private int _ClassID;
		private string _ClassNumber;
		private string _ClassName;
		private string _ClassHeadTeacher;
		private string _ClassRoomNumber;
		private string _ClassStatus;
		private int _ClassNoStudent;
		private int _ClassRoomMax;
		

		/// <summary>
		/// Get and set the class ID.
		/// </summary>
		public int ClassID
		{
			
			get
			{
				return _ClassID;
			}

			set
			{
				_ClassID = value;
			}
		}
		

		/// <summary>
		/// Get and set the class number.
		/// </summary>
		public string ClassNumber
		{
			
			get
			{
				return _ClassNumber;
			}

			set
			{
				_ClassNumber = value;
			}
		}
		

		/// <summary>
		/// Get and set the class name
		/// </summary>
		public string ClassName
		{
			
			get
			{
				return _ClassName;
			}

			set
			{
				_ClassName = value;
			}
		}
		

		/// <summary>
		/// Get and set the class's head teacher.
		/// </summary>
		public string ClassHeadTeacher
		{
			
			get
			{
				return _ClassHeadTeacher;
			}

			set
			{
				_ClassHeadTeacher = value;
			}
		}
		

		/// <summary>
		/// Get and set the classroom number.
		/// </summary>
		public string ClassRoomNumber
		{
			
			get
			{
				return _ClassRoomNumber;
			}

			set
			{
				_ClassRoomNumber = value;
			}
		}
		

		/// <summary>
		/// Get and set the class status.
		/// </summary>
		public string ClassStatus
		{
			
			get
			{
				return _ClassStatus;
			}

			set
			{
				_ClassStatus = value;
			}
		}
		

		/// <summary>
		/// Get and set the class number of student.
		/// </summary>
		public int ClassNoStudent
		{
			
			get
			{
				return _ClassNoStudent;
			}

			set
			{
				_ClassNoStudent = value;
			}
		}
		

		/// <summary>
		/// Get and set the classroom max capacity.
		/// </summary>
		public int ClassRoomMax
		{
			
			get
			{
				return _ClassRoomMax;
			}

			set
			{
				_ClassRoomMax = value;
			}
		}
		#endregion
	}
}
