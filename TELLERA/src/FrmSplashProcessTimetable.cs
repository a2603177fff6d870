/*
 * Shows a small splash window while a timetable is processed, with a progress bar created on Load.
 * A background thread repeatedly asks the UI thread to step the bar up to 80, then keeps waiting.
 * HideProgressBar pumps messages for about half a second and sets the bar to 100. The next step
 * then marks the bar full, which ends the thread, and the bar is hidden.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Progress window shown while a timetable is processed.
	/// </summary>
	public class FrmSplashProcessTimetable : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar m_ProgressBar = null;
		/// <summary>
		/// Volatile because StepProgressBar writes it on the UI thread while the background loop
		/// reads it.
		/// </summary>
		private volatile bool m_ProgressFull = false;
	

		
		#region Constructors
		
		public FrmSplashProcessTimetable()
		{
			//This controls presence of Title Bar and Control buttons
			InitializeComponent();
			
			this.Text = Helper.GetTextByControl(this);
		}

		#endregion

		#region windows form designer generated code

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

		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSplashProcessTimetable));
			// 
			// FrmSplashProcessTimetable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 56);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmSplashProcessTimetable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTimetable.msgTimetableSplash";
			this.Text = "Processing Timetable, Please wait...";
			this.Load += new System.EventHandler(this.FrmSplashProcessTimetable_Load);

		}
		#endregion
		
		
	#region events

		private void ShowProgressBar()
		{
			// set up progress bar
			if(m_ProgressBar == null) 
			{
				m_ProgressBar = new ProgressBar();
				this.Controls.Add(m_ProgressBar);
				m_ProgressBar.Width = 180;
				m_ProgressBar.Anchor = AnchorStyles.Left|AnchorStyles.Right;
				m_ProgressBar.Height = 16;
				// Centres the bar horizontally and places it 10 pixels above the vertical centre
				// of the form.
				m_ProgressBar.Location = new Point((this.Width - m_ProgressBar.Width) / 2, 
					(this.Height - m_ProgressBar.Height) / 2 - 10);
			}

			m_ProgressBar.Visible = true;
			m_ProgressBar.Value = 0;
			m_ProgressFull = false;

			// start progressbar in background thread.
			Thread oThread = new Thread(new ThreadStart(BackGroundIncrementProgressBar));
			oThread.IsBackground = true;
			oThread.Name = "Progress Bar";
			oThread.Start();
		}

		private void BackGroundIncrementProgressBar()
		{
			// Adds 8 every 100 ms up to 80 (ten steps, about one second), then idles; the loop
			// ends once HideProgressBar sets 100 or the splash is disposed.
			while(!m_ProgressFull) 
			{
				try
				{
					// Invoke runs the step on the UI thread, which owns the control; an
					// InvalidOperationException, as after the window is gone, ends the loop.
					this.Invoke(new MethodInvoker(StepProgressBar));
				}
				catch(InvalidOperationException)
				{
					break;
				}
				Thread.Sleep(100);
			}
		}

		private void StepProgressBar()
		{
			if(m_ProgressBar.Value == 100)
			{
				m_ProgressFull = true;
				return;
			}
			// Steps 0, 8, 16 … 80, so only an outside write of 100 reaches the full check.
			if(m_ProgressBar.Value < 80)
				m_ProgressBar.Value = m_ProgressBar.Value + 8;
		}

		private void HideProgressBar()
		{
			// 17 passes of 30 ms, about 510 ms, let DoEvents service pending Invoke calls; 100 is
			// set at pass 15, leaving one pass to paint the full bar before it is hidden.
			for(int i=0;i<17;i++)
			{
				System.Threading.Thread.Sleep(30);
				Application.DoEvents();

				if(i==15)
				{
					m_ProgressBar.Value = 100;
				}
			}
			m_ProgressBar.Visible = false;
		}

		private void FrmSplashProcessTimetable_Load(object sender, System.EventArgs e)
		{
			ShowProgressBar();
		}

		#endregion
	}
}
