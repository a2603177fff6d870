/*
 * Holds the text of a payment receipt; every field starts as an empty string, so none is null
 * until assigned, and only TransID is exposed.
 */
namespace TELLERA
{
	/// <summary>
	/// Summary description for PaymentReceipt.
	/// </summary>
	public class PaymentReceipt
	{
		/// <summary>
		/// All fifteen values are strings, amounts and the pay date included, so any formatting is
		/// up to whoever assigns them.
		/// </summary>
		private string _SchoolName,
			_Address1,
			_Address2,
			_Phone,
			_Fax,
			_TransID,
			_Grade,
			_Semester,
			_ClassName,
			_Student,
			_Casher,
			_PayDate,
			_Total,
			_Amount,
			_Balance;
		public PaymentReceipt()
		{
			this._SchoolName = string.Empty;
			this._Address1 = string.Empty;
			this._Address2 = string.Empty;
			this._Phone = string.Empty;
			this._Fax = string.Empty;
			this._TransID = string.Empty;
			this._Grade = string.Empty;
			this._Semester = string.Empty;
			this._ClassName = string.Empty;
			this._Student = string.Empty;
			this._Casher = string.Empty;
			this._PayDate = string.Empty;
			this._Total = string.Empty;
			this._Amount = string.Empty;
			this._Balance = string.Empty;

		}

		/// <summary>
		/// The setter stores any value, null included, without checking it.
		/// </summary>
		public string TransID
		{
			get{ return _TransID;}
			set{ _TransID = value;}
		}
	}
}
