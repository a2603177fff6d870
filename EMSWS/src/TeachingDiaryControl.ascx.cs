/*
 * Shows one teaching diary entry in a user control: on first load it reads TICKET and xID from the
 * query string, fetches the entry by id from TeachingDiaryDB, and writes its date, description and
 * body into labels. Postbacks skip the fetch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EMSWS
{
	/// <summary>
	///		Summary description for TeachingDiaryControl.
	/// </summary>
	public class TeachingDiaryControl : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblDate;
		protected System.Web.UI.WebControls.Label lblDesc;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label lblBody;

		#region Class Member Declaration
		string ticket = string.Empty;
		string DiaryID = string.Empty;
		#endregion

		#region Entry Point
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)	//first time!
			{ 
				// Both query string keys must be present: a missing key yields null and Trim
				// throws, and a non-numeric xID makes int.Parse throw, neither of which is caught
				// here.
				ticket = Request.QueryString["TICKET"].Trim();
				DiaryID = Request.QueryString["xID"].Trim();
				if(ticket != string.Empty && DiaryID != string.Empty)
				{
					GetTeachingDiaryDetails(ticket, int.Parse(DiaryID));
				}
			}
		}
		#endregion

		#region GetTeachingDiaryDetails
		private void GetTeachingDiaryDetails(string ticket, int DiaryID)
		{
			TeachingDiaryDB td=new TeachingDiaryDB();
			DataSet ds=td.GetDiaryDetails(DiaryID);

			if(ds!=null)
			{
				DisplayDiary(ds);
			}
		}
		#endregion
		
		#region DisplayDiary
		private void DisplayDiary(DataSet ds)
		{
			// Only the first row of the first table is shown, so the DataSet must hold at least
			// one row; the description and body are HTML-encoded, so "<b>" shows as literal text,
			// while the date is written as the column's default string.
			lblDate.Text=ds.Tables[0].Rows[0]["td_date"].ToString();
			lblDesc.Text=Server.HtmlEncode(ds.Tables[0].Rows[0]["td_desc"].ToString());
			lblBody.Text=Server.HtmlEncode(ds.Tables[0].Rows[0]["td_body"].ToString());
		}
		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
