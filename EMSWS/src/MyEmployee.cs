using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyEmployee with getter/setter methods.
	/// </summary>
	public class MyEmployee
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyEmployee"/> class.
		/// </summary>
		public MyEmployee()
		{

		}

		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The dr.</param>
		public MyEmployee(System.Data.DataRow dr)
		{
			// Columns are read in order; an exception leaves the rest at their defaults.
			try
			{				
				this.EmployeeID = (int)dr["em_id"];
                this.EmployeeNumber = dr["em_number"].ToString();
                this.EmployeeName = dr["em_name"].ToString();
                // total is a computed column and must be an int. A null sum for an employee
                // without sessions throws, leaving TotalSessionPW at 0.
                this.TotalSessionPW = (int)dr["total"];
			}
			catch(Exception ex)
			{                
                // Logged only, so the object is returned even when incomplete.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _EmployeeID;
		private string _EmployeeNumber;
		private string _EmployeeName;
		private int _TotalSessionPW;
		

		/// <summary>
		/// Get and set the employee ID.
		/// </summary>
		public int EmployeeID
		{
			
			get
			{
				return _EmployeeID;
			}

			set
			{
				_EmployeeID = value;
			}
		}
		

		/// <summary>
		/// Get and set the employee number.
		/// </summary>
		public string EmployeeNumber
		{
			
			get
			{
				return _EmployeeNumber;
			}

			set
			{
				_EmployeeNumber = value;
			}
		}
		

		/// <summary>
		/// Get and set the employee name.
		/// </summary>
		public string EmployeeName
		{
			
			get
			{
				return _EmployeeName;
			}

			set
			{
				_EmployeeName = value;
			}
		}
		

		/// <summary>
		/// Get and set the total session of employee.
		/// </summary>
		public int TotalSessionPW
		{
			
			get
			{
				return _TotalSessionPW;
			}

			set
			{
				_TotalSessionPW = value;
			}
		}
		#endregion
	}
}
