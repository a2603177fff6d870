/*
 * A caption-only progress window whose marquee bar animates by itself, so no progress value is
 * set; the constructor localizes the caption from the Tag that InitializeComponent assigns.
 */
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Progress window shown while a report is prepared.
	/// </summary>
	public class FrmSplashProcessReport : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar m_ProgressBar;

		public FrmSplashProcessReport()
		{
			InitializeComponent();

			this.Text = Helper.GetTextByControl(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region windows form designer generated code
		private void InitializeComponent()
		{
			this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			this.m_ProgressBar.Location = new System.Drawing.Point(35, 10);
			this.m_ProgressBar.Name = "m_ProgressBar";
			this.m_ProgressBar.Size = new System.Drawing.Size(180, 16);
			this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 36);
			this.ControlBox = false;
			this.Controls.Add(this.m_ProgressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmSplashProcessReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmReport.msgReportSplash";
			this.Text = "Processing Report, Please wait...";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
