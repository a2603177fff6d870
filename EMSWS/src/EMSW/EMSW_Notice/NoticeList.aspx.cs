using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EMSW.EMSW_Notice
{
	/// <summary>
	/// Summary description for NoticeList.
	/// </summary>
	public class NoticeList : System.Web.UI.Page
	{
		#region Entry Point
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// OnInit event handler of this page
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// InitializeComponent attaches Page_Load before base.OnInit runs, so the handler is in
			// place before the page reaches its Load event.
			InitializeComponent();
			base.OnInit(e);
		}
		#endregion
		
		#region InitializeComponent
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
