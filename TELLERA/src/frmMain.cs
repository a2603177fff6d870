/*
 * Starts the application and runs the main window over one shared DataLayer. Main first launches
 * msiexec for any /u=package argument and opens the window only when no argument was given. The
 * constructor localises the menus, then Initialise builds the DataLayer and the FrmTELLERA child
 * behind a splash. Connect shows the login dialog. On OK, FrmTELLERA loads its data while a
 * download splash and a status-bar progress bar animate, and then the pings start; Disconnect or a
 * failed ping undoes this. Window size and state are read from the current user's registry on Load
 * and written on exit.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Microsoft.Win32;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Main MDI window. It hosts a single FrmTELLERA child, enables menus after login, and shows
	/// admin-only items by role. timer1 pings the server every minute while connected, and timer2
	/// refreshes the clock every second.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Connection compares this with CurrentUser.UserAccessAdmin; only this value enables the
        /// School Information item.
        /// </summary>
        private const int Administrator = 1;
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that holds the saved WindowState, Height and Width.
        /// </summary>
        private const string c_RegistryKey = @"Software\Alda\SMS";
        private MainMenu mainMenu1;
        private MenuItem menuItem4;
        public StatusBar statusBar1;
        private MenuItem mItemExit;

		
		private MenuItem mItemConnect;
		private IContainer components;
		private MenuItem mItemDisconnect;
		private System.Windows.Forms.Timer timer1;
		
		private MenuItem mItemAddNewDefect;

		//using to store all the forms this application created by user for auto close them.
		public static ArrayList openForms = new ArrayList();
		private StatusBarPanel TimePanel;
		public StatusBarPanel MessagePanel;
        private System.Windows.Forms.Timer timer2;
        private MenuItem mItemAbout;
        private MenuItem mItemSearchStudent;
        private MenuItem mItemSchoolLogo;
        private MenuItem mItemContents;
        private MenuItem menuItem3;
        private MenuItem mItemIndex;
        private MenuItem mItemSearch;
        private HelpProvider helpProvider1;
        private MenuItem mItemChangePassword;
        private StatusBarPanel PingPanel;
        private MenuItem menuItem2;
        private MenuItem mItemInternet;
        /// <summary>
        /// Built in Initialise before anyone logs in and passed to FrmTELLERA and every dialog, so
        /// they all share one session and one CurrentUser.
        /// </summary>
        private DataLayer m_DataLayer = null;
        /// <summary>
        /// Counts successful pings. At one ping a minute it reads as minutes online in PingPanel.
        /// This class never resets it, so it keeps counting across reconnects.
        /// </summary>
        private int PingCounter = 0;
        private FrmTELLERA f = null;
        /// <summary>
        /// The status-bar progress bar, separate from the one inside SplashDownloadData; the first
        /// Connect creates it.
        /// </summary>
        private ProgressBar m_ProgressBar = null;
        /// <summary>
        /// Only ChangeOnlineStatus writes this, and it also swaps the status icon and the user text
        /// at the same time.
        /// </summary>
        private bool m_IsOnline = true;
        private MenuItem mItemFile;
        private MenuItem mItemOptions;
        private MenuItem mItemHelp;
        private StatusBarPanel IconPanel;
        public StatusBarProgressPanel UserPanel;

        //************************************************************************
		// Function:	frmMain(void)
		//
		// Description: It's relative to form load.
		//
		// -----------------------------------------------------------------------
		//************************************************************************ 
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Replaces the designer menu texts with localised ones, so it must run after
            // InitializeComponent has created the items.
            InitialiseUILanguage();
            // Needs the status panels and the MDI container built by InitializeComponent, since it
            // shows FrmTELLERA as an MDI child.
            Initialise();
		}
        //************************************************************************
        // Function:Initialise, It's relative to form load.
        //
        // Description:	Initialise all form elements.
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void Initialise()
        {
            // The splash is shown before DataLayer and FrmTELLERA are built. The UI thread stays busy
            // until splash.Dispose, so the DoEvents calls give the splash a chance to paint.
            SplashForm splash = new SplashForm();
            splash.Show();

            Application.DoEvents();
            Application.DoEvents();
            Application.DoEvents();
            Application.DoEvents();

            // The DataLayer exists from here on, even before login. Exit and closing call
            // UpdateLogoutUser on it whether or not a session was opened.
            m_DataLayer = new DataLayer();
            f = new FrmTELLERA(m_DataLayer, this);
            f.MdiParent = this;
            f.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Filled, not maximized: Mono shows a maximized MDI child under a copy of this menu, which
            // would not see the Enabled changes made on connect and disconnect.
            f.Dock = DockStyle.Fill;
            // Mono maximizes it too when a maximized report beside it closes (or on its maximize box),
            // and docked it would then fight the maximized bounds without end: it goes back to filled.
            f.SizeChanged += delegate { if (f.WindowState == FormWindowState.Maximized) f.WindowState = FormWindowState.Normal; };
            f.Show();
            f.Activate();
            // Relies on FrmTELLERA being the first and only MDI child at this point, so this yields
            // the form just shown.
            f = (FrmTELLERA)this.MdiChildren[0];
            // The default message stays until the first Connect replaces it.
            MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgDefault");

            //initialize time display timer.
            InitializeTimer2();

            // The splash is closed only once the DataLayer, FrmTELLERA and the clock timer are all
            // in place.
            splash.Dispose();
        }

		//************************************************************************
		// Function:Dispose (bool disposing)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		protected override void Dispose( bool disposing )
		{
			// components holds timer1 and timer2, so disposing it stops both timers.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//************************************************************************
		// Function:InitializeComponent (void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new ResourceManager(typeof(frmMain));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mItemFile = new System.Windows.Forms.MenuItem();
            this.mItemConnect = new System.Windows.Forms.MenuItem();
            this.mItemDisconnect = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mItemExit = new System.Windows.Forms.MenuItem();
            this.mItemOptions = new System.Windows.Forms.MenuItem();
            this.mItemAddNewDefect = new System.Windows.Forms.MenuItem();
            this.mItemChangePassword = new System.Windows.Forms.MenuItem();
            this.mItemSearchStudent = new System.Windows.Forms.MenuItem();
            this.mItemSchoolLogo = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mItemInternet = new System.Windows.Forms.MenuItem();
            this.mItemHelp = new System.Windows.Forms.MenuItem();
            this.mItemContents = new System.Windows.Forms.MenuItem();
            this.mItemIndex = new System.Windows.Forms.MenuItem();
            this.mItemSearch = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mItemAbout = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.MessagePanel = new System.Windows.Forms.StatusBarPanel();
            this.PingPanel = new System.Windows.Forms.StatusBarPanel();
            this.IconPanel = new System.Windows.Forms.StatusBarPanel();
            this.UserPanel = new ALDA_Lib.StatusBarProgressPanel();
            this.TimePanel = new System.Windows.Forms.StatusBarPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.MessagePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimePanel)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemFile,
            this.mItemOptions,
            this.mItemHelp});
            // 
            // mItemFile
            // 
            this.mItemFile.Index = 0;
            this.mItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemConnect,
            this.mItemDisconnect,
            this.menuItem4,
            this.mItemExit});
            this.mItemFile.Text = "&File";
            // 
            // mItemConnect
            // 
            this.mItemConnect.Index = 0;
            this.mItemConnect.Text = "&Connect";
            this.mItemConnect.Click += new System.EventHandler(this.mItemConnect_Click);
            // 
            // mItemDisconnect
            // 
            this.mItemDisconnect.Enabled = false;
            this.mItemDisconnect.Index = 1;
            this.mItemDisconnect.Text = "&Disconnect";
            this.mItemDisconnect.Click += new System.EventHandler(this.mItemDisconnect_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // mItemExit
            // 
            this.mItemExit.Index = 3;
            this.mItemExit.Text = "&Exit";
            this.mItemExit.Click += new System.EventHandler(this.mItemExit_Click);
            // 
            // mItemOptions
            // 
            this.mItemOptions.Index = 1;
            this.mItemOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewDefect,
            this.mItemChangePassword,
            this.mItemSearchStudent,
            this.mItemSchoolLogo,
            this.menuItem2,
            this.mItemInternet});
            this.mItemOptions.Text = "&Options";
            // 
            // mItemAddNewDefect
            // 
            this.mItemAddNewDefect.Enabled = false;
            this.mItemAddNewDefect.Index = 0;
            this.mItemAddNewDefect.Text = "&Add New Defect";
            this.mItemAddNewDefect.Click += new System.EventHandler(this.mItemAddNewDefect_Click);
            // 
            // mItemChangePassword
            // 
            this.mItemChangePassword.Enabled = false;
            this.mItemChangePassword.Index = 1;
            this.mItemChangePassword.Text = "Change Password";
            this.mItemChangePassword.Click += new System.EventHandler(this.mItemChangePassword_Click);
            // 
            // mItemSearchStudent
            // 
            this.mItemSearchStudent.Enabled = false;
            this.mItemSearchStudent.Index = 2;
            this.mItemSearchStudent.Text = "Search Student";
            this.mItemSearchStudent.Click += new System.EventHandler(this.mItemSearchStudent_Click);
            // 
            // mItemSchoolLogo
            // 
            this.mItemSchoolLogo.Enabled = false;
            this.mItemSchoolLogo.Index = 3;
            this.mItemSchoolLogo.Text = "School Information";
            this.mItemSchoolLogo.Click += new System.EventHandler(this.mItemSchoolLogo_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // mItemInternet
            // 
            this.mItemInternet.Index = 5;
            this.mItemInternet.Text = "Internet Setting";
            this.mItemInternet.Click += new System.EventHandler(this.mItemInternet_Click);
            // 
            // mItemHelp
            // 
            this.mItemHelp.Index = 2;
            this.mItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemContents,
            this.mItemIndex,
            this.mItemSearch,
            this.menuItem3,
            this.mItemAbout});
            this.mItemHelp.Text = "&Help";
            // 
            // mItemContents
            // 
            this.mItemContents.Index = 0;
            this.mItemContents.Text = "&Contents...";
            this.mItemContents.Click += new System.EventHandler(this.mItemContents_Click);
            // 
            // mItemIndex
            // 
            this.mItemIndex.Index = 1;
            this.mItemIndex.Text = "&Index...";
            this.mItemIndex.Click += new System.EventHandler(this.mItemIndex_Click);
            // 
            // mItemSearch
            // 
            this.mItemSearch.Index = 2;
            this.mItemSearch.Text = "&Search...";
            this.mItemSearch.Click += new System.EventHandler(this.mItemSearch_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // mItemAbout
            // 
            this.mItemAbout.Index = 4;
            this.mItemAbout.Text = "About SMS";
            this.mItemAbout.Click += new System.EventHandler(this.mItemAbout_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 387);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.MessagePanel,
            this.PingPanel,
            this.IconPanel,
            this.UserPanel,
            this.TimePanel});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(648, 22);
            this.statusBar1.TabIndex = 1;
            // 
            // MessagePanel
            // 
            this.MessagePanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.MessagePanel.Width = 242;
            // 
            // PingPanel
            // 
            this.PingPanel.Text = "0m";
            this.PingPanel.Width = 50;
            // 
            // IconPanel
            // 
            this.IconPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.IconPanel.Width = 10;
            // 
            // UserPanel
            // 
            this.UserPanel.AnimationStyle = ALDA_Lib.ProgressDisplayStyle.Caterpillar;
            this.UserPanel.AnimationTick = System.TimeSpan.Parse("00:00:00.5000000");
            this.UserPanel.EndPoint = ((long)(100));
            this.UserPanel.ProgressPosition = ((long)(0));
            this.UserPanel.ShowText = false;
            this.UserPanel.StartPoint = ((long)(0));
            this.UserPanel.StepSize = ((long)(1));
            this.UserPanel.TextFont = new System.Drawing.Font("Arial", 8F);
            // 
            // TimePanel
            // 
            this.TimePanel.Width = 230;
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 409);
            this.Controls.Add(this.statusBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MessagePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimePanel)).EndInit();
            this.ResumeLayout(false);

		}

		//************************************************************************
		// Function:Main (void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************ 
        [STAThread]
        private static void Main() 
        {
            // Visual styles must be enabled before the first form is created.
            Application.EnableVisualStyles();
            Application.DoEvents();
                      
            string[] CommandLineArgs = System.Environment.GetCommandLineArgs();
            string[] param;
            foreach (string arg in CommandLineArgs)
            {
                // An argument such as /u="C:\setup.msi" splits into "/u" and the quoted path. The
                // switch is matched case-insensitively, so /U works too.
                param = arg.Split('=');
                if (param[0].ToLower() == "/u")
                {
                    // The quotes are stripped here and added back around the path in Arguments, so
                    // a path with spaces reaches msiexec as one argument.
                    string package = param[1].Replace("\"", "");
                    string SystemPath = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                    myProcess.StartInfo.FileName = SystemPath + "\\msiexec.exe";
                    myProcess.StartInfo.Arguments = " /i \"" + package + "\"";
                    // msiexec is started, and this process does not wait for it.
                    myProcess.Start();
                }
            }
          
            // Element 0 is the program path, so a length of 1 means no arguments. With /u or any
            // other argument, the main window is never opened and the process ends here.
            if (CommandLineArgs.Length == 1)
            {
                // WatchDialogs runs each time the message loop goes idle, so a modal dialog opened
                // at any point is picked up soon after it appears.
                Application.Idle += new EventHandler(WatchDialogs);
                Application.Run(new frmMain());
            }      
        }

        /// <summary>
        /// Mono enables the windows that a modal dialog disabled only when it raises the dialog's
        /// FormClosed, which it skips for a dialog that disposes itself with no DialogResult (most
        /// Close and Cancel buttons here). Such a dialog gets Cancel, as ShowDialog returns anyway.
        /// </summary>
        private static void WatchDialogs(object sender, EventArgs e)
        {
            // Application.OpenForms lists every open form; only the modal ones are hooked.
            foreach (Form form in Application.OpenForms)
                if (form.Modal)
                {
                    // Removing the handler first keeps exactly one per dialog, because a dialog
                    // stays modal across many idle passes.
                    form.Disposed -= new EventHandler(CancelDisposedDialog);
                    form.Disposed += new EventHandler(CancelDisposedDialog);
                }
        }

        private static void CancelDisposedDialog(object sender, EventArgs e)
        {
            // Only a missing result is replaced; a dialog that set OK, Cancel or any other value
            // keeps it.
            if (((Form)sender).DialogResult == DialogResult.None)
                ((Form)sender).DialogResult = DialogResult.Cancel;
        }

		//************************************************************************
		// Function:mItemExit_Click (object sender, EventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void mItemExit_Click(object sender, System.EventArgs e)
		{
            // Logs out and saves the window placement, then disposes the form directly rather than
            // closing it, so the frmMain_Closing confirmation is not part of this path.
            m_DataLayer.UpdateLogoutUser(false);
            SaveRegistrySettings();
			this.Dispose();
		}

		//************************************************************************
		// Function:mItemConnect_Click (object sender, EventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void mItemConnect_Click(object sender, System.EventArgs e)
		{
            Connection();
		}

        //************************************************************************
        // Function:Connection(void)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void Connection()
        {
            // Modal login. OK means the DataLayer now has a CurrentUser, which the rest of this
            // block reads.
            if (DisplayLoginForm() == DialogResult.OK)
            {
                this.mItemConnect.Enabled = false;
                this.mItemDisconnect.Enabled = true;
                this.mItemAddNewDefect.Enabled = true;
                this.mItemChangePassword.Enabled = true;
                this.mItemSearchStudent.Enabled = true;

                // Only administrators get School Information; every other role keeps it disabled.
                if (m_DataLayer.CurrentUser.UserAccessAdmin == Administrator)
                {
                    this.mItemSchoolLogo.Enabled = true;
                }

                // The splash is modeless, so it stays up while the code below loads data on the UI
                // thread. It and the status-bar bar animate through their own background threads.
                SplashDownloadData splashData = new SplashDownloadData();
                splashData.Show();

                ShowProgressBar();
                MessagePanel.Text = String.Format(Helper.GetValueByKey("frmMain.Message.msgSucceccConnection"), m_DataLayer.appInfo.Server);

                // Start of the timed load that is reported at the end of this block.
                DateTime Start = DateTime.Now;
                string user = m_DataLayer.CurrentUser.UserName;
                string password = m_DataLayer.CurrentUser.UserPassword;

                // Loads FrmTELLERA's data for the logged-in user; the splash stays open for as
                // long as this runs.
                this.f.InitailiseForm(true);
                // The splash is disposed before HideProgressBar. Its own worker thread ends when
                // its Invoke fails on the disposed bar.
                splashData.Dispose();

                this.HideProgressBar();
                // Measured after HideProgressBar, so it includes that call's pause of roughly half
                // a second (17 × 30 ms).
                TimeSpan InitializingTime = DateTime.Now.Subtract(Start);
                // Rounded to one decimal: a load of 3.46 s shows as 3.5.
                MessagePanel.Text = String.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgShowLoadTime"), Math.Round(InitializingTime.TotalSeconds,1));
                // Pinging starts only after the data load, so the first ping comes a minute after
                // this point.
                InitializeTimer();
                this.ChangeOnlineStatus(true);
            }
            else
            {
                // A login that is not OK leaves every menu as it was and only reports the failure.
                MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgFailedConnectServer");
            }
        }

        private void LoadRegistrySettings()
        {
            try
            {
                // Returns null on the first run, when nothing has been saved yet, and the designer
                // size stays.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(c_RegistryKey);
                if (rk == null) return;
                if (rk.GetValue("WindowState") != null)
                    this.WindowState = (FormWindowState)rk.GetValue("WindowState");
                if (rk.GetValue("Height") != null)
                    this.Height = (int)rk.GetValue("Height");
                if (rk.GetValue("Width") != null)
                    this.Width = (int)rk.GetValue("Width");
                rk.Close();
            }
            catch (System.Exception ex)
            {
                // Any read or conversion error is logged, and the remaining values are skipped.
                LogError.Write(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void SaveRegistrySettings()
        {
            try
            {
                // Opens the key for writing, creating it on the first save.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(c_RegistryKey);
                // A minimized window is not saved, so the next start never opens minimized and the
                // last saved values remain.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    rk.SetValue("WindowState", Convert.ToInt32(this.WindowState));
                    rk.SetValue("Height", this.Height);
                    rk.SetValue("Width", this.Width);
                }
                rk.Close();
            }
            catch (System.Exception ex)
            {
                LogError.Write(ex.Message + "\n" + ex.StackTrace);
            }
        }



		//************************************************************************
		// Function:frmMain_Closing (object sender,CancelEventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void frmMain_Closing(object sender,CancelEventArgs e)
		{
            ExitApplication(e);
		}

        //************************************************************************
        // Function:ExitApplication (CancelEventArgs e)
        //
        // Description: Exit the application
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        public void ExitApplication(CancelEventArgs e)
        {
            string msgExitApp = Helper.GetValueByKey("frmMain.Message.msgExit");
            string msgAppName = Helper.GetValueByKey("Global.AppName");
            MessageBoxButtons button1 = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            DialogResult result = System.Windows.Forms.DialogResult.None;

            result = MessageBox.Show(msgExitApp, msgAppName, button1, icon);
            // Yes logs out, saves the placement and exits; No cancels the close and the window
            // stays open.
            if (result == DialogResult.Yes)
            {
                m_DataLayer.UpdateLogoutUser(false);
                SaveRegistrySettings();
                Application.Exit();
            }
            else
            {
                e.Cancel = true;
            }

        }

		//************************************************************************
		// Function:DisplayLoginForm(void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private DialogResult DisplayLoginForm()
		{
			FrmLogin l = new FrmLogin(m_DataLayer,this);
			DialogResult r = l.ShowDialog();
			// Repaints the main window after the modal dialog has been closed over it.
			this.Refresh();

			// The caller treats only OK as a successful login.
			return r;
		}

		//************************************************************************
		// Function:mItemDisconnect_Click (object sender, EventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void mItemDisconnect_Click(object sender, System.EventArgs e)
		{
            Disconnection(false);
		}

        //************************************************************************
        // Function:Disconnection
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        public void Disconnection(bool bForceDisconnect)
        {
            // bForceDisconnect is true when a failed ping ends the session and false for the
            // Disconnect menu. It is passed through to UpdateLogoutUser. The pings stop until the
            // next Connect starts them again.
            timer1.Stop();
            // The session is ended through the DataLayer first; then the menus go back to their
            // state before login.
            m_DataLayer.UpdateLogoutUser(bForceDisconnect);
            MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgDisconnect");
            this.mItemDisconnect.Enabled = false;
            this.mItemConnect.Enabled = true;
            this.mItemAddNewDefect.Enabled = false;
            this.mItemChangePassword.Enabled = false;
            this.mItemSearchStudent.Enabled = false;
            // School Information is disabled here for every role, whatever Connection enabled.
            this.mItemSchoolLogo.Enabled = false;
            // Returns the FrmTELLERA child to its offline state, mirroring InitailiseForm(true) in
            // Connection.
            this.f.InitailiseForm(false);
            CleanStatusBarUp();

            this.ChangeOnlineStatus(false);
        }

        //************************************************************************
        // Function:CleanStatusBarUp
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void CleanStatusBarUp()
        {
            MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgDefault");
        }

		//************************************************************************
		// Function:InitializeTimer(void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void InitializeTimer()
		{
			// One minute between pings.
			timer1.Interval = 60000;
			timer1.Enabled = true;
			// Connect runs this again after each Disconnect, so the handler is taken off first.
			timer1.Tick -= new EventHandler(timer1_Tick);
			timer1.Tick += new EventHandler(timer1_Tick);
			timer1.Start();
		}

		//************************************************************************
		// Function:timer1_Tick(object sender ,EventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void timer1_Tick(object sender ,EventArgs e)
		{
			//call this function to take the control back from sql server for avoid timeout.
			int pingResult = m_DataLayer.Ping(true);
            // Any result below 1 ends the session. Only -9 picks the licence-locked text instead
            // of the session-expired one.
            if (pingResult < 1)
            {
                // The timer stops before the message box, which keeps pumping messages, so no
                // further tick can run another ping while the box is open.
                timer1.Stop();
                timer1.Enabled = false;
                // The registered extra forms are closed before Disconnection takes FrmTELLERA
                // offline.
                CloseOpenedForms();
                Disconnection(true);
                string errMsg = Helper.GetValueByKey("frmMain.Message.msgSissionExperied");
                if (pingResult == -9)
                    errMsg = Helper.GetValueByKey("FrmTELLERA.Message.msgLicensLocked");
                string msgAppName = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Stop;
                MessageBox.Show(errMsg, msgAppName, button1, icon);
                return;
            }
            // Only successful pings are counted.
            PingCounter++;
			PingPanel.Text = PingCounter + "m";
		}

		//************************************************************************
		// Function:CloseOpenedForms(void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void CloseOpenedForms()
		{
			//if the openForms array is not empty then close down all the other opened forms.
			//you should place all the other forms created with this application into the array.
			if (openForms.Count > 0)
			{
				// Closes each form in openForms by index; the list itself is not cleared here.
				for (int i=0;i<openForms.Count;i++)
					((Form)openForms[i]).Close();
			}

		}

		//************************************************************************
		// Function:InitializeTimer2(void)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void InitializeTimer2()
		{
			// Initialise calls this only once, so the tick handler is attached only once.
			timer2.Interval = 1000;
			timer2.Enabled = true;
			timer2.Tick += new EventHandler(timer2_Tick);
		}

		//************************************************************************
		// Function:timer2_Tick(object sender ,EventArgs e)
		//
		// -----------------------------------------------------------------------
		//************************************************************************
		private void timer2_Tick(object sender ,EventArgs e)
		{
			// Time and date use the long formats of the current culture.
			TimePanel.Text=DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToLongDateString();
		}

        //************************************************************************
        // Function:mItemAddNewDefect_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemAddNewDefect_Click(object sender, System.EventArgs e)
        {
            AddNewDefectAction();
        }

        //************************************************************************
        // Function:AddNewDefectAction (void)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void AddNewDefectAction()
        {
            // OK shows the success box, Cancel shows nothing, and any other result shows the
            // failure box.
            DialogResult res = DisplayAddNewDefectForm();
            if (res == DialogResult.OK)
            {
                string msgSuccecc = Helper.GetValueByKey("frmMain.Message.msgAddNewDefectSuccecc");
                string msgAppName = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Information;
                MessageBox.Show(msgSuccecc, msgAppName, button1, icon);
            }
            else if (res != DialogResult.Cancel)
            {
                string msgFailed = Helper.GetValueByKey("frmMain.Message.msgAddNewDefectFailed");
                string msgAppName = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(msgFailed, msgAppName, button1, icon);
            }
        }

        private DialogResult DisplayAddNewDefectForm()
        {
            FrmAddNewDefect l = new FrmAddNewDefect(m_DataLayer);
            DialogResult r = l.ShowDialog();
            this.Refresh();
            return r;
        }

        //************************************************************************
        // Function:mItemSearchStudent_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemSearchStudent_Click(object sender, System.EventArgs e)
        {
            // The dialog result is not used; the search dialog works through the shared DataLayer
            // and this form.
            FrmSearchStudent l = new FrmSearchStudent(m_DataLayer,this);
            DialogResult r = l.ShowDialog();
            this.Refresh();
        }

        //************************************************************************
        // Function:mItemChangePassword_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemChangePassword_Click(object sender, System.EventArgs e)
        {
            FrmChangePassword l = new FrmChangePassword(m_DataLayer);
            DialogResult r = l.ShowDialog();
            this.Refresh();
        }

        //************************************************************************
        // Function:mItemSchoolLogo_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemSchoolLogo_Click(object sender, System.EventArgs e)
        {
            // Modeless, unlike the other Options dialogs, so the main window stays usable while it
            // is open.
            FrmAddLogo l = new FrmAddLogo(m_DataLayer,this);
            l.Show();
        }

        //************************************************************************
        // Function:mItemContents_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemContents_Click(object sender, System.EventArgs e)
        {
            // HelpNamespace is the .chm path built in InitializeComponent from the start-up folder
            // and the SupportPath setting.
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }

        //************************************************************************
        // Function:mItemIndex_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemIndex_Click(object sender, System.EventArgs e)
        {
            // The empty keyword opens the Index tab without a search term.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Index, "");

        }

        //************************************************************************
        // Function:mItemSearch_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemSearch_Click(object sender, System.EventArgs e)
        {
            // The empty keyword opens the Search tab without a search term.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Find, "");

        }

        //************************************************************************
        // Function:mItemAbout_Click (object sender, EventArgs e)
        //
        // -----------------------------------------------------------------------
        //************************************************************************
        private void mItemAbout_Click(object sender, System.EventArgs e)
        {
            // Modeless, so the main window stays usable while it is shown.
            FrmAbout l = new FrmAbout(m_DataLayer);
            l.Show();
        }

        private void mItemInternet_Click(object sender, System.EventArgs e)
        {
            // Inside this method only, this local f hides the FrmTELLERA field of the same name.
            FrmSettings f = new FrmSettings();
            f.Show();
            this.Refresh();
        }

        private void ShowProgressBar()
        {
            // Built once inside the status bar; later calls reuse it and reset it to 0.
            if (m_ProgressBar == null) // Add progress bar to StatusBarControl
            {
                m_ProgressBar = new ProgressBar();
                statusBar1.Controls.Add(m_ProgressBar);
                m_ProgressBar.Width = 100;
                m_ProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                m_ProgressBar.Height = 16;
                // The right edge sits 245 px in from the status bar's right edge. With a 648-px
                // bar, x = 648 - 100 - 245 = 303 and y = (22 - 16) / 2 + 1 = 4. The Bottom and
                // Right anchor keeps that gap when the window is resized.
                m_ProgressBar.Location = new Point(statusBar1.Width - m_ProgressBar.Width - 245,
                    (statusBar1.Height - m_ProgressBar.Height) / 2 + 1);
            }
            m_ProgressBar.Visible = true;
            m_ProgressBar.Value = 0;
            // A background thread cannot keep the process alive after the window closes.
            Thread t = new Thread(new ThreadStart(BackGroundIncrementProgressBar));
            t.IsBackground = true;
            t.Name = "Progress Bar";
            t.Start();
              
        }

        private void BackGroundIncrementProgressBar()
        {
            // Unlike the splash's copy, this loop has no exit on InvalidOperationException, so
            // only HideProgressBar setting 100 ends it.
            while (m_ProgressBar.Value != 100)
            {
                if (m_ProgressBar.Value < 80)
                {
                    m_ProgressBar.Invoke(new MethodInvoker(IncrementProgressBar));
                }
                Thread.Sleep(100);
            }
        }

        private void IncrementProgressBar()
        {
            // Checked again on the UI thread. Ten steps of 8 reach 80, and the bar holds there
            // until HideProgressBar runs.
            if (m_ProgressBar.Value < 80)
            {
                m_ProgressBar.Value += 8;
            }
        }

        private void HideProgressBar()
        {
            // Pumps messages for about half a second (17 × 30 ms). At i = 15 the value jumps to
            // 100, which ends the worker loop, and the last two passes let the full bar paint
            // before it is hidden.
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

        private void ChangeOnlineStatus(bool newState)
        {      
            m_IsOnline = newState;

            // The status icons are embedded resources of this assembly.
            Assembly a = Assembly.GetExecutingAssembly();

            if ( m_IsOnline == true ) 
            {
                // Each call builds a new Icon from the embedded stream named by c_OnlineWorldIcon.
                IconPanel.Icon =
                    new Icon(a.GetManifestResourceStream(c_OnlineWorldIcon));
                // Reads CurrentUser, which is set once the login has succeeded.
                UserPanel.Text = String.Format(Helper.GetValueByKey("frmMain.Message.msgUserInfoPanel"), m_DataLayer.CurrentUser.UserName);
            }
            else 
            {
                IconPanel.Icon =
                    new Icon(a.GetManifestResourceStream(c_OfflineDisconnectedIcon));
                // Going offline clears the user name from the status bar.
                UserPanel.Text = string.Empty;

            }
        }

        /// <summary>
        /// These strings must match the manifest resource names exactly, or
        /// GetManifestResourceStream finds no stream for the icon.
        /// </summary>
        private const string c_OnlineWorldIcon =
            @"TELLERA.Embedded_Images.StatusConnected.ico";
        private const string c_OfflineDisconnectedIcon =
            @"TELLERA.Embedded_Images.StatusDisconnected.ico";

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Starts with the offline icon and an empty user panel; this path does not read
            // CurrentUser.
            this.ChangeOnlineStatus(false);
            // Here, after the form's auto-scaling that runs before Load, so that a saved WindowState,
            // Height and Width override the designer size without being scaled again at each start.
            LoadRegistrySettings();
        }
        private void InitialiseUILanguage()
        {
            // Each text is looked up by a key made of the form name, the element type and the item
            // name.
            this.Text = Helper.GetValueByKey("Global.AppName");

            mItemFile.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemFile");
            mItemConnect.Text = Helper.GetValueByKey("frmMain.MenuItem.mConnect");
            mItemDisconnect.Text = Helper.GetValueByKey("frmMain.MenuItem.mDisconnect");
            mItemExit.Text = Helper.GetValueByKey("frmMain.MenuItem.mExit");
            mItemOptions.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemOptions");
            mItemAddNewDefect.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemAddNewDefect");
            mItemChangePassword.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemChangePassword");
            mItemSearchStudent.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemSearchStudent");
            mItemSchoolLogo.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemSchoolLogo");
            mItemInternet.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemInternet");
            // The Help menu reuses the shared Global.Button.btnHelp key instead of a
            // frmMain.MenuItem key.
            mItemHelp.Text = Helper.GetValueByKey("Global.Button.btnHelp");
            mItemContents.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemContents");
            mItemSearch.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemSearch");
            mItemIndex.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemIndex");
            mItemAbout.Text = Helper.GetValueByKey("frmMain.MenuItem.mItemAbout");
           
        }

    }
}
