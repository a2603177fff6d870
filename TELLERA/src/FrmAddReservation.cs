/*
 * Shows a dialog that collects one room booking (date, start and end slot, customer, internal or
 * external type, rent and note) and hands it to the data layer. The constructor sets defaults and
 * then calls InitialiseForm, which titles the window from the room and fills both time lists from
 * GetTimeList. The date and list handlers update the validity flags and the duration, and
 * FormDataChange turns Apply on or off from those flags. Apply or Enter runs SaveReservation,
 * which builds a Reservation, inserts it, records the outcome in DialogResult and disposes the
 * form.
 */
using System;
using ALDA_Lib;
using System.Drawing;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddReservation.
	/// </summary>
	public class FrmAddReservation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DateTimePicker dtpStart;
		private System.Windows.Forms.ComboBox cmbStartTime;
		private System.Windows.Forms.ComboBox cmbEndTime;
		private System.Windows.Forms.TextBox txtCustomer;
		private System.Windows.Forms.RadioButton rdbInternal;
		private System.Windows.Forms.RadioButton rdbExternal;
		private System.Windows.Forms.TextBox txtRent;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label llbDuration;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.Label lblEndAt;
		private System.Windows.Forms.Label lblStartAt;
		private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.Label lblRent;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the time list and the current user, and receives the insert; it stays null when
		/// the constructor rejects its arguments.
		/// </summary>
		private DataLayer m_DataLayer;
		private DateTime theDate;
		private BuildingWR.Room theRoom;
		/// <summary>
		/// Both combo boxes are filled from this array in the same order, so an index names the
		/// same slot in each list, and the duration math relies on that.
		/// </summary>
		private BuildingWR.Time[] theTimeList;
		/// <summary>
		/// Holds the looked-up text for Internal or External, kept in step by the radio handlers
		/// and saved as the reservation type.
		/// </summary>
		private string type;
		/// <summary>
		/// Hours between the chosen slots, derived from the index gap; it stays 0 until both lists
		/// have a selection.
		/// </summary>
		private double duration;
		/// <summary>
		/// Stays true until InitialiseForm has filled the lists, so the combo handlers ignore
		/// changes made while loading.
		/// </summary>
		private bool bFirstTime;
		/// <summary>
		/// True when the start index is at least 0 and lower than the end index.
		/// </summary>
		private bool bValidate1;
		private bool bValidate2;
		/// <summary>
		/// True when the picked date is today or later, as set by dtpStart_ValueChanged.
		/// </summary>
		private bool bValidate;

		public FrmAddReservation(DataLayer dl,DateTime dt , BuildingWR.Room rm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			InitialiseUILanguage();
			m_DataLayer=null;
			theDate=DateTime.Today;
			theRoom=null;
			theTimeList=null;
			// Matches the designer, which starts with rdbInternal checked and the rent box
			// disabled at "0.00".
			type=Helper .GetValueByKey("FrmReservation.Internal");
			duration=0;
			bFirstTime=true;
			bValidate1=false;
			bValidate2=false;
			bValidate=true;
			// Without a data layer or a room the form disposes itself and skips InitialiseForm.
			// The defaults above are set first so the fields hold known values either way.
			if(dl==null ||rm==null)
			{
				base.Dispose(true);
				return;
			}
			m_DataLayer=dl;
			theDate=dt;
			theRoom=rm;
			this.InitialiseForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region windows form private function block

		/// <summary>
		/// Apply starts disabled and is turned on later only through FormDataChange.
		/// </summary>
		private void InitialiseForm()
		{
			base.Cursor=Cursors.WaitCursor;
			this.btnApply.Enabled =false;
			this.Text=theRoom.RoomNumber ;
			// The name is appended only when it is not empty, so room number "101" with name
			// "Hall" gives the title "101 - Hall".
			if(theRoom.RoomName !=string.Empty)
			{
				this.Text+=" - "+theRoom.RoomName ;
			}
			
			// Setting the value here raises dtpStart_ValueChanged, which sets bValidate from the
			// chosen date.
			this.dtpStart.Value =theDate ;
			this.theTimeList =m_DataLayer .GetTimeList() ;
			// The cursor is reset here because this early return skips the reset at the end.
			if(this.theTimeList ==null)
			{
				base.Cursor=Cursors.Default;
				return;
			}
			this.InitialiseComboBox(this.theTimeList );
			
			bFirstTime=false;
			
			base.Cursor =Cursors.Default ;
		}
		
		/// <summary>
		/// Clears both lists before adding, so a second call does not duplicate slots; a null array
		/// leaves both lists empty.
		/// </summary>
		private void InitialiseComboBox(BuildingWR.Time[] theTimeList)
		{
			this.cmbStartTime.Items.Clear() ;
			this.cmbEndTime.Items.Clear();
			if(theTimeList !=null)
			{
				for(int i=0;i<theTimeList.Length ;i++)
				{
					this.cmbStartTime.Items.Add(theTimeList[i].TimeTime) ;
					this.cmbEndTime.Items.Add(theTimeList[i].TimeTime);
				}
			}
		}

		#endregion
		#region windows form private function block

		private void rdbExternal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio handlers share this logic because a change to either button raises both
			// events. Internal bookings force the rent to "0.00" so that decimal.Parse always has
			// a number.
			if(this.rdbInternal .Checked==true)
			{
				this.type=Helper .GetValueByKey("FrmReservation.Internal");
				this.txtRent .Enabled=false;
				this.txtRent .Text="0.00";
			}
			else
			{
				this.type=Helper .GetValueByKey("FrmReservation.External");
				this.txtRent .Enabled=true;
			}
		}

		private void rdbInternal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.rdbInternal .Checked==true)
			{
				this.type=Helper .GetValueByKey("FrmReservation.Internal");
				this.txtRent .Enabled=false;
				this.txtRent .Text="0.00";
			}
			else
			{
				this.type=Helper .GetValueByKey("FrmReservation.External");
				this.txtRent .Enabled=true;
			}
		}
		
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.SaveReservation();
		}

		/// <summary>
		/// DialogResult is set before disposing so the caller can still read Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult =DialogResult.Cancel ;
			base.Dispose(true);
		}

		#endregion

		private void SaveReservation()
		{
			// The result stays None unless InsertReservation returns exactly 1, which sets OK. An
			// exception sets Abort and is logged.
			this.DialogResult=DialogResult.None;
			this.Cursor=Cursors.WaitCursor;
			this.btnApply .Enabled=false;
			try
			{
				BuildingWR.Reservation rsv=new TELLERA.BuildingWR.Reservation ();
				// The date is written with Global.DateFormatString and joined to the slot text.
				// The combined string must parse back with DateTime.Parse, or the save aborts.
				rsv.ReservationStartDateTime =System.DateTime.Parse(this.dtpStart .Value .ToString (Helper .GetValueByKey("Global.DateFormatString"))+" "+cmbStartTime.SelectedItem.ToString());
				rsv.ReservationEndDateTime =System.DateTime.Parse(this.dtpStart .Value .ToString (Helper .GetValueByKey("Global.DateFormatString"))+" "+cmbEndTime.SelectedItem.ToString());
				rsv.ReservationDuration =this.duration ;
				rsv.ReservationCustomer =this.txtCustomer.Text.Trim ();
				// Text in the rent box that is not a number throws here, and the catch below
				// handles it.
				rsv.ReservationRent =decimal.Parse(this.txtRent .Text.Trim());
				rsv.ReservationType=type;
				rsv.ReservationNote=this.txtNote  .Text.Trim ();
                // The booking is attributed to the data layer's current user, not to anything
                // typed on the form.
                rsv.ReservationEmployeeID=this.m_DataLayer.CurrentUser.UserFID ;
				rsv.ReservationRoomID=theRoom.RoomID;
				rsv.ReservationDuration=duration;
				// The book date takes the picker value as it stands, while the start and end
				// values come from the rebuilt strings.
				rsv.ReservationBookDate=dtpStart.Value;
				// Only a return of exactly 1 counts as success; any other value leaves
				// DialogResult at None.
				int result=this.m_DataLayer.InsertReservation (rsv);
				if(result ==1)
				{
					this.DialogResult =DialogResult.OK ;
				}
			}
			catch(Exception ex)
			{
				this.DialogResult =DialogResult.Abort ;
				LogError .Write(ex.Message +System.Environment.NewLine +ex.StackTrace);
			}
			finally
			{
				// The form is disposed whatever the outcome, so callers must read DialogResult
				// afterwards.
				this.Dispose(true);
			}
		}

		/// <summary>
		/// The check compares indices, not the time values, so equal start and end fails and a
		/// zero-length booking cannot be applied.
		/// </summary>
		private void cmbStartTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// These handlers ignore selection changes until InitialiseForm has filled both lists.
			// If GetTimeList returned null, bFirstTime stays true and Apply never enables.
			if(bFirstTime)
				return;
			//validate time
			if(this.cmbStartTime.SelectedIndex >=0 &&this.cmbStartTime.SelectedIndex <this.cmbEndTime .SelectedIndex )
			{
				bValidate1=true;
			}
			else
			{
				bValidate1=false;
			}
			
			
			// The duration is shown even when the order is wrong. Start index 10 and end index 4
			// give -1.50 H, but bValidate1 is false, so Apply stays off.
			if(this.cmbStartTime.Text !=string.Empty &&this.cmbEndTime.Text !=string.Empty)
			{
				// Each step in the slot list counts as a quarter hour, so the index gap divided by
				// 4 gives hours. For example, start index 4 and end index 10 give 6 / 4 = 1.5,
				// shown as "1.50 H". The cast to double comes before the division so the quarters
				// are not lost to integer division.
				duration=(double)(cmbEndTime.SelectedIndex -cmbStartTime.SelectedIndex )/4;
				this.llbDuration .Text =duration .ToString("0.00")+ " H";
			}
			this.FormDataChange();
		}

		/// <summary>
		/// Mirrors the start handler, because changing either end of the range changes both the
		/// check and the duration.
		/// </summary>
		private void cmbEndTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime)
				return;
			//validate time
			if(this.cmbStartTime.SelectedIndex >=0 &&this.cmbStartTime.SelectedIndex <this.cmbEndTime .SelectedIndex )
			{
				bValidate1=true;
			}
			else
			{
				bValidate1=false;
			}
			if(this.cmbStartTime.Text !=string.Empty &&this.cmbEndTime.Text !=string.Empty)
			{
				duration=(double)(cmbEndTime.SelectedIndex-cmbStartTime.SelectedIndex )/4;
				this.llbDuration .Text =duration .ToString("0.00") +" H";
			}
			this.FormDataChange();
		}
		
		/// <summary>
		/// Called from both combo handlers and from the date handler, so Apply reflects the latest
		/// of all three inputs.
		/// </summary>
		private void FormDataChange()
		{
			// Apply is enabled only when a time check has passed and the chosen date is not in the
			// past.
			if(bValidate1==true ||bValidate2==true)
			{
				if(bValidate==true)
					this.btnApply .Enabled=true;
				else
					this.btnApply .Enabled=false;
			}
			else
			{
				this.btnApply .Enabled=false;
			}
		}

		/// <summary>
		/// Only the date parts are compared, so today at any time passes and yesterday fails.
		/// </summary>
		private void dtpStart_ValueChanged(object sender, System.EventArgs e)
		{
			//validate the date.
			if(dtpStart .Value .Date <DateTime.Today.Date)
			{
				this.bValidate=false;
			}
			else
			{
				this.bValidate=true;
			}
			FormDataChange();
		}
		
		/// <summary>
		/// Opens the compiled help file set in InitializeComponent at the topic whose name is
		/// looked up under the add-reservation key.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp (this,this.helpProvider1.HelpNamespace ,HelpNavigator.Topic ,Helper .GetValueByKey("FrmReservation.AddReservation"));
		}

		/// <summary>
		/// Adds this form to frmMain.openForms when it loads.
		/// </summary>
		private void FrmAddReservation_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this );
		}

		private void FrmAddReservation_KeyDown(object sender, KeyEventArgs e)
		{
			// With KeyPreview on, Enter saves from any control but the note box, only while Apply is enabled.
			if(e.KeyCode ==Keys.Enter &&this.btnApply .Enabled && !this.txtNote.Focused)
			{
				this.SaveReservation();
			}
		}

		#region windows form sudo code region

		/// <summary>
		/// Replaces each designer caption with text looked up for that control. It must run after
		/// InitializeComponent so the controls exist. llbDuration is left out because it shows the
		/// computed duration.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text =Helper .GetTextByControl(this);
			this.btnApply .Text =Helper .GetTextByControl(this.btnApply);
			this.btnCancel .Text =Helper .GetTextByControl(this.btnCancel);
			this.btnHelp .Text =Helper .GetTextByControl (this.btnHelp);
			this.gbNote .Text =Helper .GetTextByControl (this.gbNote);
			this.lblDate .Text =Helper .GetTextByControl (this.lblDate);
			this.lblEndAt .Text =Helper .GetTextByControl (this.lblEndAt );
			this.lblStartAt .Text =Helper .GetTextByControl (this.lblStartAt );
			this.lblDuration .Text =Helper .GetTextByControl (this.lblDuration );
            this.lblCustomer.Text = Helper.GetTextByControl(this.lblCustomer);
			this.rdbExternal .Text =Helper .GetTextByControl (this.rdbExternal );
			this.rdbInternal .Text =Helper .GetTextByControl (this .rdbInternal );
			this.lblRent .Text =Helper .GetTextByControl (this .lblRent );
			
		}
		
		#endregion windows form sudo code region

		#region sudo Code

		/// <summary>
		/// Builds and lays out the controls and wires every handler. KeyPreview is on so the form's
		/// KeyDown sees Enter before the focused control. The help file path joins the startup
		/// folder, the SupportPath setting and the file name.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddReservation));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.llbDuration = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.gbNote = new System.Windows.Forms.GroupBox();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.txtRent = new System.Windows.Forms.TextBox();
			this.lblRent = new System.Windows.Forms.Label();
			this.rdbExternal = new System.Windows.Forms.RadioButton();
			this.rdbInternal = new System.Windows.Forms.RadioButton();
			this.txtCustomer = new System.Windows.Forms.TextBox();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbEndTime = new System.Windows.Forms.ComboBox();
			this.lblEndAt = new System.Windows.Forms.Label();
			this.cmbStartTime = new System.Windows.Forms.ComboBox();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.lblStartAt = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.gbNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.llbDuration);
			this.groupBox1.Controls.Add(this.lblDuration);
			this.groupBox1.Controls.Add(this.lblDate);
			this.groupBox1.Controls.Add(this.gbNote);
			this.groupBox1.Controls.Add(this.txtRent);
			this.groupBox1.Controls.Add(this.lblRent);
			this.groupBox1.Controls.Add(this.rdbExternal);
			this.groupBox1.Controls.Add(this.rdbInternal);
			this.groupBox1.Controls.Add(this.txtCustomer);
			this.groupBox1.Controls.Add(this.lblCustomer);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.cmbEndTime);
			this.groupBox1.Controls.Add(this.lblEndAt);
			this.groupBox1.Controls.Add(this.cmbStartTime);
			this.groupBox1.Controls.Add(this.dtpStart);
			this.groupBox1.Controls.Add(this.lblStartAt);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 352);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// llbDuration
			// 
			this.llbDuration.Location = new System.Drawing.Point(320, 72);
			this.llbDuration.Name = "llbDuration";
			this.llbDuration.Size = new System.Drawing.Size(80, 23);
			this.llbDuration.TabIndex = 19;
			// 
			// lblDuration
			// 
			this.lblDuration.Location = new System.Drawing.Point(248, 72);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(64, 23);
			this.lblDuration.TabIndex = 18;
			this.lblDuration.Tag = "FrmReservation.Duration";
			this.lblDuration.Text = "Duration:";
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(16, 24);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(104, 23);
			this.lblDate.TabIndex = 17;
			this.lblDate.Tag = "FrmRoom.ReservationDate";
			this.lblDate.Text = "Reservation Date";
			// 
			// gbNote
			// 
			this.gbNote.Controls.Add(this.txtNote);
			this.gbNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbNote.Location = new System.Drawing.Point(16, 168);
			this.gbNote.Name = "gbNote";
			this.gbNote.Size = new System.Drawing.Size(384, 176);
			this.gbNote.TabIndex = 16;
			this.gbNote.TabStop = false;
			this.gbNote.Tag = "Global.Note";
			this.gbNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(3, 16);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(378, 157);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "";
			// 
			// txtRent
			// 
			this.txtRent.Enabled = false;
			this.txtRent.Location = new System.Drawing.Point(320, 144);
			this.txtRent.Name = "txtRent";
			this.txtRent.Size = new System.Drawing.Size(80, 20);
			this.txtRent.TabIndex = 14;
			this.txtRent.Text = "0.00";
			// 
			// lblRent
			// 
			this.lblRent.Location = new System.Drawing.Point(264, 144);
			this.lblRent.Name = "lblRent";
			this.lblRent.Size = new System.Drawing.Size(48, 23);
			this.lblRent.TabIndex = 13;
			this.lblRent.Tag = "FrmReservation.Rent";
			this.lblRent.Text = "Rent:";
			// 
			// rdbExternal
			// 
			this.rdbExternal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbExternal.Location = new System.Drawing.Point(104, 136);
			this.rdbExternal.Name = "rdbExternal";
			this.rdbExternal.Size = new System.Drawing.Size(72, 24);
			this.rdbExternal.TabIndex = 12;
			this.rdbExternal.Tag = "FrmReservation.External";
			this.rdbExternal.Text = "External";
			this.rdbExternal.CheckedChanged += new System.EventHandler(this.rdbExternal_CheckedChanged);
			// 
			// rdbInternal
			// 
			this.rdbInternal.Checked = true;
			this.rdbInternal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbInternal.Location = new System.Drawing.Point(16, 136);
			this.rdbInternal.Name = "rdbInternal";
			this.rdbInternal.Size = new System.Drawing.Size(72, 24);
			this.rdbInternal.TabIndex = 11;
			this.rdbInternal.TabStop = true;
			this.rdbInternal.Tag = "FrmReservation.Internal";
			this.rdbInternal.Text = "Internal";
			this.rdbInternal.CheckedChanged += new System.EventHandler(this.rdbInternal_CheckedChanged);
			// 
			// txtCustomer
			// 
			this.txtCustomer.Location = new System.Drawing.Point(88, 112);
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.Size = new System.Drawing.Size(312, 20);
			this.txtCustomer.TabIndex = 10;
			this.txtCustomer.Text = "";
			// 
			// lblCustomer
			// 
			this.lblCustomer.Location = new System.Drawing.Point(16, 112);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(64, 23);
			this.lblCustomer.TabIndex = 9;
			this.lblCustomer.Tag = "FrmReservation.Customer";
			this.lblCustomer.Text = "Customer:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(16, 96);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(384, 8);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			// 
			// cmbEndTime
			// 
			this.cmbEndTime.Location = new System.Drawing.Point(320, 48);
			this.cmbEndTime.Name = "cmbEndTime";
			this.cmbEndTime.Size = new System.Drawing.Size(80, 21);
			this.cmbEndTime.TabIndex = 7;
			this.cmbEndTime.SelectedIndexChanged += new System.EventHandler(this.cmbEndTime_SelectedIndexChanged);
			// 
			// lblEndAt
			// 
			this.lblEndAt.Location = new System.Drawing.Point(248, 48);
			this.lblEndAt.Name = "lblEndAt";
			this.lblEndAt.Size = new System.Drawing.Size(64, 23);
			this.lblEndAt.TabIndex = 4;
			this.lblEndAt.Tag = "FrmReservation.EndAt";
			this.lblEndAt.Text = "End at:";
			// 
			// cmbStartTime
			// 
			this.cmbStartTime.Location = new System.Drawing.Point(320, 24);
			this.cmbStartTime.Name = "cmbStartTime";
			this.cmbStartTime.Size = new System.Drawing.Size(80, 21);
			this.cmbStartTime.TabIndex = 3;
			this.cmbStartTime.SelectedIndexChanged += new System.EventHandler(this.cmbStartTime_SelectedIndexChanged);
			// 
			// dtpStart
			// 
			this.dtpStart.Location = new System.Drawing.Point(16, 48);
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.TabIndex = 1;
			this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
			// 
			// lblStartAt
			// 
			this.lblStartAt.Location = new System.Drawing.Point(248, 24);
			this.lblStartAt.Name = "lblStartAt";
			this.lblStartAt.Size = new System.Drawing.Size(64, 23);
			this.lblStartAt.TabIndex = 0;
			this.lblStartAt.Tag = "FrmReservation.StartAt";
			this.lblStartAt.Text = "Start at:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(272, 360);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(352, 360);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(192, 360);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmAddReservation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 390);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddReservation";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmReservation.AddReservation";
			this.Text = "Add Reservation";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddReservation_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddReservation_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbNote.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
