/*
 * Maps one building row to an object; the DataRow constructor parses the id and status and copies
 * the other columns as text.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Building.
	/// </summary>
	public class Building
	{	
		#region Member Variables
		private int _BuildingID;
		private string _BuildingNumber;
		private string _BuildingName;
		private string _BuildingArea;
		private string _BuildingYear;
		private string _BuildingNote;
		private int _BuildingStatus;
		#endregion

		#region Constructor
		public Building()
		{
		}

		public Building(DataRow dr){
			try
			{
				// Id and status are parsed from the column text, so any integer column type is
				// accepted, but a DBNull id or status gives an empty string and int.Parse throws a
				// FormatException, which is logged.
				BuildingID = int.Parse(dr["bu_id"].ToString());
				BuildingNumber = dr["bu_number"].ToString();
				BuildingName = dr["bu_name"].ToString();
				BuildingArea = dr["bu_area"].ToString();
				// Area and year are kept as strings, so the column text passes through unchanged
				// with no numeric check, and a DBNull value becomes an empty string.
				BuildingYear = dr["bu_year"].ToString();
				BuildingNote = dr["bu_note"].ToString();
				BuildingStatus = int.Parse(dr["bu_status"].ToString());
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int BuildingID
		{
			get 
			{
				return _BuildingID;
			}
			set 
			{
				_BuildingID = value;
			}
		}
		public string BuildingNumber
		{
			get 
			{
				return _BuildingNumber;
			}
			set 
			{
				_BuildingNumber = value;
			}
		}
		public string BuildingName
		{
			get 
			{
				return _BuildingName;
			}
			set 
			{
				_BuildingName = value;
			}
		}
		public string BuildingArea
		{
			get 
			{
				return _BuildingArea;
			}
			set 
			{
				_BuildingArea = value;
			}
		}
		public string BuildingYear
		{
			get 
			{
				return _BuildingYear;
			}
			set 
			{
				_BuildingYear = value;
			}
		}
		public string BuildingNote
		{
			get 
			{
				return _BuildingNote;
			}
			set 
			{
				_BuildingNote = value;
			}
		}
		public int BuildingStatus
		{
			get 
			{
				return _BuildingStatus;
			}
			set 
			{
				_BuildingStatus = value;
			}
		}
		#endregion
	}
}
