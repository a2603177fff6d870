/*
 * Holds one subject's scores for an offer, read from a data row, and keeps the scores as the text
 * the row supplies rather than as numbers.
 */
using System;
using System.Data;

namespace EMSWS
{
	public class MyScore
	{
		#region Init function
		public MyScore()
		{

		}

		#endregion

		/// <param name="dr">The data row.</param>
		public MyScore(System.Data.DataRow dr)
		{
			try
			{				
                Subject = dr["su_name"].ToString();
                // The offer id is the only cast in this constructor; if of_id is null it throws,
                // leaving OfferType and every score null.
                OfferID = (int)dr["of_id"];
                OfferType = dr["of_type"].ToString();
                // Through ToString a numeric score of 7.5 becomes "7.5" in the current culture's
                // format, and a null score becomes an empty string.
                ScoreSemiFinal = dr["sc_sFinal"].ToString();
                ScoreFinal = dr["sc_final"].ToString();
                // ScoreTotalText is read from its own column and is not built here from the two
                // other scores.
                ScoreTotalText = dr["sc_totalText"].ToString();
			}
			catch(Exception ex)
			{                
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private string _Subject;
		private int _OfferID;
		private string _OfferType;
		private string _ScoreSemiFinal;
		private string _ScoreFinal;
		private string _ScoreTotalText;
		

		public string Subject
		{
			
			get
			{
				return _Subject;
			}

			set
			{
				_Subject = value;
			}
		}
		

		public int OfferID
		{
			
			get
			{
				return _OfferID;
			}

			set
			{
				_OfferID = value;
			}
		}
		

		public string OfferType
		{
			
			get
			{
				return _OfferType;
			}

			set
			{
				_OfferType = value;
			}
		}
		

		public string ScoreSemiFinal
		{
			
			get
			{
				return _ScoreSemiFinal;
			}

			set
			{
				_ScoreSemiFinal = value;
			}
		}
		

		public string ScoreFinal
		{
			
			get
			{
				return _ScoreFinal;
			}

			set
			{
				_ScoreFinal = value;
			}
		}
		

		public string ScoreTotalText
		{
			
			get
			{
				return _ScoreTotalText;
			}

			set
			{
				_ScoreTotalText = value;
			}
		}
		#endregion
	}
}
