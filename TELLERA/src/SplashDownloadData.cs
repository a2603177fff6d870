/*
 * Shows a small, fixed, centred tool window with no control box and animates a progress bar while
 * it is open. On Load it creates the bar once, resets it to 0 and starts a background thread. That
 * thread asks the UI thread, through Invoke, to raise the bar by 8 every 100 ms until it holds at
 * 80. It stops when the value reaches 100 or the form is gone. The caller shows the form, does its
 * work on the UI thread and then disposes it.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
    #endregion

namespace TELLERA
{
	/// <summary>
    /// Splash window with a progress bar shown while data is being downloaded.
    /// </summary>
	public class SplashDownloadData : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never creates this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ShowProgressBar creates this on the first Load and adds it to this form's Controls, so
        /// it is disposed with the form.
        /// </summary>
        private ProgressBar m_ProgressBar = null;
        
        //************************************************************************
		// Function:SplashDownloadData(void)
		//
		// Description:	Initiation for all forms on this form.
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		public SplashDownloadData()
		{
			//
			// Required for Windows Form Designer support
			//

            InitializeComponent();

            //set multi language
            this.Text = Helper.GetTextByControl(this);

		}

		//************************************************************************
		// Function:Dispose (bool disposing)
		//
		// Description:	Override default form's Dispose function
		//
		// -----------------------------------------------------------------------
		//************************************************************************

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		//************************************************************************
		// Function:InitializeComponent (void)
		//
		// Description:	Initial form's layout
		//
		// -----------------------------------------------------------------------
		//************************************************************************

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashDownloadData));
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 56);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashDownloadData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "SplashDownloadData.msgDownloading";
            this.Text = "Downloading Data, please wait ...";
            this.Load += new System.EventHandler(this.SplashDownloadData_Load);

		}
		#endregion

        //************************************************************************
        // Function:ShowProgressBar (void)
        //
        // Description:	This function display an anmition of progress bar when the 
        //              form's running.
        // -----------------------------------------------------------------------
        //************************************************************************

        private void ShowProgressBar()
        {
            // The bar is built only once; later calls reuse it and just reset it to 0.
            if (m_ProgressBar == null) // Add progress bar to StatusBarControl
            {
                m_ProgressBar = new ProgressBar();
                this.Controls.Add(m_ProgressBar);
                m_ProgressBar.Width = 220;
                m_ProgressBar.Anchor = AnchorStyles.Right;
                m_ProgressBar.Height = 16;
                // Centres the bar horizontally and puts it 10 px above the vertical middle, using
                // the outer Width and Height. With a width of 300, the left edge is (300 - 220) /
                // 2 = 40.
                m_ProgressBar.Location = new Point((this.Width - m_ProgressBar.Width) / 2,
                    (this.Height - m_ProgressBar.Height) / 2 - 10);
            }
            m_ProgressBar.Visible = true;
            m_ProgressBar.Value = 0;
            // A background thread cannot keep the process alive after the UI closes.
            Thread t = new Thread(new ThreadStart(BackGroundIncrementProgressBar));
            t.IsBackground = true;
            t.Name = "Progress Bar";
            t.Start();
              
        }

        private void BackGroundIncrementProgressBar()
        {
            // Climbs 8 every 100 ms and holds at 80. The loop ends when Value reaches 100 or the
            // splash is disposed while still climbing.
            while (m_ProgressBar.Value != 100)
            {
                if (m_ProgressBar.Value < 80)
                {
                    try
                    {
                        // The bar may only be changed on the UI thread that created it. Once the
                        // form is disposed, Invoke throws and the loop ends.
                        m_ProgressBar.Invoke(new MethodInvoker(IncrementProgressBar));
                    }
                    catch (InvalidOperationException)
                    {
                        break;
                    }
                }
                Thread.Sleep(100);
            }
        }

        private void IncrementProgressBar()
        {
            // The value is checked again on the UI thread. Ten steps of 8 take the bar from 0 to
            // 80 in about one second, and this method never pushes it past 80.
            if (m_ProgressBar.Value < 80)
            {
                m_ProgressBar.Value += 8;
            }
        }

        private void HideProgressBar()
        {
            for (int i = 0; i < 17; i++)
            {
                Thread.Sleep(30);
                Application.DoEvents();
                if (i == 15)
                {
                    m_ProgressBar.Value = 100;
                }
            }
            m_ProgressBar.Visible = false;
        }


        private void SplashDownloadData_Load(object sender, System.EventArgs e)
        {
            // Starts the animation when the form loads, so calling Show is enough to begin it.
            ShowProgressBar();
        }
    }
}
