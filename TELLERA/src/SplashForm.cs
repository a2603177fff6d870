/*
 * A start-up window with no control box; once InitializeComponent creates the labels, the
 * constructor sets the name from the Global.AppName key and the loading text from its Tag.
 */
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Start-up window shown while the main window is built.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAppName;
		private System.Windows.Forms.Label lblLoading;

		public SplashForm()
		{
			InitializeComponent();
			lblAppName.Text = Helper.GetValueByKey("Global.AppName");
			lblLoading.Text = Helper.GetTextByControl(lblLoading);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblAppName = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.lblAppName.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
			this.lblAppName.Location = new System.Drawing.Point(0, 24);
			this.lblAppName.Name = "lblAppName";
			this.lblAppName.Size = new System.Drawing.Size(320, 40);
			this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoading.Location = new System.Drawing.Point(0, 80);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(320, 23);
			this.lblLoading.Tag = "SplashForm.msgLoading";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblAppName, this.lblLoading });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
