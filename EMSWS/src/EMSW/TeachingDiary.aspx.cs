using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EMSW
{
	/// <summary>
	/// Summary description for TeachingDiary.
	/// </summary>
	public class TeachingDiary : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region OnInit
		/// <summary>
		/// OnInit event handler of this page
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// InitializeComponent attaches Page_Load, so it must run before the Load event fires.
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
