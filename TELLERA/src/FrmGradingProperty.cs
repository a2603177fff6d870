/*
 * Lets a user edit one grading band's maximum, minimum and label, found by ID in the list passed
 * in, and saves it through DataLayer.UpdateGrading. The constructor builds and localizes the
 * controls, then finds the band and loads its values into the three boxes. Each TextChanged
 * handler parses its box, compares it with the stored band, and sets a valid flag and a changed
 * flag for that field before calling FormDataChange. FormDataChange combines those six flags with
 * a whole-range overlap check to enable Apply. Apply or Enter saves a new band built from the
 * parsed bounds and the trimmed label, and the form disposes itself after any save attempt and
 * after Cancel.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ALDA_Lib;
using TELLERA.SubjectWR;

#endregion

namespace TELLERA
{
    /// <summary>
    /// Edits one grading band (minimum, maximum, label) picked by ID from the full band list. Apply
    /// is offered only when an edit differs from the stored band and clashes with no other band.
    /// </summary>
    public class FrmGradingProperty : Form
    {
        #region Fields

        private GroupBox groupBox1;
        private TextBox txtMax;
        private TextBox txtMin;
        private TextBox txtGrade;
        private Button btnHelp;
        private Button btnCancel;
        private Button btnApply;
        private HelpProvider helpProvider1;
        private Label lblMaxScore;
        private Label lblMiniScore;
        private Label lblGrade;
        /// <summary>
        /// ID of the band being edited. InitailiseForm treats a value below 1 as no band, and the
        /// overlap checks skip the list entry with this ID.
        /// </summary>
        private int GradingID;
        private System.ComponentModel.Container components = null;
        private DataLayer m_DataLayer = null;
        /// <summary>
        /// Every band, including the one being edited. It is scanned only once bFirstTime is false,
        /// and InitailiseForm reaches that point only with a non-null list.
        /// </summary>
        private ScoreExchange[] theGradingList = null;
        /// <summary>
        /// The first list entry whose ID matches GradingID. Its values are the baseline that each
        /// handler compares against.
        /// </summary>
        private ScoreExchange theGrading = null;

        /// <summary>
        /// These hold the last values parsed successfully from the max and min boxes. A failed
        /// parse leaves them unchanged, and SaveGrading writes them as they stand.
        /// </summary>
        private int max = 0;        
        private int min = 0;
        /// <summary>
        /// Guards all three TextChanged handlers. It turns false only after a band has been found
        /// and loaded.
        /// </summary>
        private bool bFirstTime = true;
        /// <summary>
        /// Validity of the max, min and label boxes, in that order. All start true, so an untouched
        /// field never blocks Apply.
        /// </summary>
        private bool bValidate1 = true;
        private bool bValidate2 = true;
        private bool bValidate3 = true;

        /// <summary>
        /// Whether the max, min and label boxes differ from the stored band. A parse failure sets
        /// only the valid flag to false; the changed flag keeps whatever the last successful parse
        /// set.
        /// </summary>
        private bool bChange1 = false;
        private bool bChange2 = false;
        private bool bChange3 = false;
        #endregion

		#region Constructor
        public FrmGradingProperty(DataLayer dl, ScoreExchange[] sxlt, int GID)
        {
            // Controls must exist before captions are localized. InitailiseForm runs last because
            // it needs the list and the ID.
            InitializeComponent();
            InitialiseUILanguage();
            m_DataLayer = dl;
            theGradingList = sxlt;
            GradingID = GID;
            InitailiseForm();
        }
		#endregion
     
        #region-----Events------
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveGrading();
  
        }

        private void SaveGrading()
        {
            try
            {
                // DialogResult stays None unless UpdateGrading returns 1; only then does it become
                // OK.
                DialogResult = DialogResult.None;
                this.Cursor = Cursors.WaitCursor;
                // Disabling Apply also blocks a second save through Enter, because the KeyDown
                // handler checks this flag.
                btnApply.Enabled = false;
                // The new ScoreExchange carries only the ID, the bounds and the label; nothing
                // else is copied from theGrading.
                ScoreExchange grading = new ScoreExchange();
                grading.ExchangeID =  this.GradingID;
                // min and max hold the last parsed values; Apply can only be clicked while all
                // three flags are valid.
                grading.ExchangeMin = this.min;
                grading.ExchangeMax = this.max;
                grading.ExchangeText = txtGrade.Text.Trim();
                // The return value is compared only with 1, so any other status leaves
                // DialogResult at None.
                int iStatus = m_DataLayer.UpdateGrading(grading);
                if (iStatus == 1)
                {                    
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The failure is only written to the log; the user sees no message.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);	
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The form is disposed whether the update succeeded, failed or threw.
                this.Dispose();
            }
           
        }
		
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing and sets DialogResult before disposing the form.
            DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file that InitializeComponent set as
            // helpProvider1.HelpNamespace, at the topic ID read from the Help.ModifyGrading key.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, Helper.GetValueByKey("Help.ModifyGrading"));       
        }

        private void txtMax_TextChanged(object sender, EventArgs e)
        {

            if (!bFirstTime && theGrading != null)
            {
                try
                {
                    // int.Parse throws on empty, non-numeric or out-of-range text. The field then
                    // keeps its last good value and the flag marks the box invalid.
                    max = int.Parse(txtMax.Text);
                    // Typing the stored maximum back clears the change and counts as valid without
                    // rechecking other bands.
                    if (max != theGrading.ExchangeMax)
                    {
                        bChange1 = true;
                        if (IsScoreValidate(max))
                        {
                            bValidate1 = true;
                            
                        }
                        else
                        {
                            bValidate1 = false;
                            
                        }
                    }
                    else
                    {
                        bChange1 = false;
                        bValidate1 = true;
                    }
                }
                catch
                {
                    bValidate1 = false;                              
                }
                FormDataChange();                
            }

        }

        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            if (!bFirstTime && theGrading != null)
            {
                try
                {
                    min = int.Parse(txtMin.Text);
                    // As with the maximum, typing the stored value back clears the change and
                    // counts as valid without the other-band check.
                    if (min != theGrading.ExchangeMin)
                    {
                        bChange2  = true;
                        // The minimum also may not be negative; the maximum has no such check.
                        if (IsScoreValidate(min) && min >= 0)
                        {
                            bValidate2 = true;   
                        }
                        else
                        {
                            bValidate2 = false;
                            
                        }
                    }
                    else
                    {
                        bChange2 = false;
                        bValidate2 = true;
                    }
                }
                catch
                {
                    bValidate2 = false;
                   
                }
                FormDataChange();                                
            }
        }

        private void txtGrade_TextChanged(object sender, EventArgs e)
        {
            if (!bFirstTime && theGrading != null)
            {
                // IsGradeValiadte is reached only when the label differs from this band's stored
                // text, so a match in the list is always another band's label.
                if (txtGrade.Text.Trim() != theGrading.ExchangeText)
                {
                    bChange3  = true;
                    if (txtGrade.Text.Trim().Length < 0 || !IsGradeValiadte())
                    {
                        bValidate3 = false;
                    }
                    else
                    {
                        bValidate3 = true;
                    }
                
                }
                else
                {
                    bChange3 = false;
                    bValidate3 = true;
                }
                FormDataChange();                            
            }        
        }
        #endregion
            
        #region-----Methods-----
        /// <summary>
        /// Runs after every handled edit in any of the three boxes, so Apply always reflects the
        /// latest flags. The overlap check is skipped when neither bound changed. Example: with the
        /// bounds untouched and only a new, unique label typed, the condition reduces to all three
        /// valid, and bChange3 alone enables Apply.
        /// </summary>
        private void FormDataChange()
        {
            // Apply needs all three fields valid and at least one of them changed from the stored
            // band.
            if (bValidate1 && bValidate2&&bValidate3 && (!(bChange1 || bChange2) || IsRangeValidate()))
            {
                if (bChange1 || bChange2 || bChange3)
                {
                    btnApply.Enabled = true;

                }
                else
                {
                    btnApply.Enabled = false;
                }
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Compares the trimmed label with each band's ExchangeText using ordinal, case-sensitive
        /// string equality, so "b" does not clash with "B". It returns false at the first match.
        /// </summary>
        private bool IsGradeValiadte()
        {
            // An empty or whitespace-only label is rejected.
            if (txtGrade.Text.Trim() != String.Empty)
            {
                for (int i = 0; i < theGradingList.Length; i++)
                {
         
                    if (txtGrade.Text.Trim() == theGradingList[i].ExchangeText)
                    {
                        
                        return false;
                    }
                }

                return true;


            }
            return false;
        }
        private void InitailiseForm()
        {
            btnApply.Enabled = false;
            // With no list or an ID below 1, theGrading stays null and bFirstTime stays true, so
            // every TextChanged handler does nothing and Apply stays disabled.
            if (theGradingList == null || GradingID < 1)
            {
                return;   
                
            }
            //Find current grading
            for (int i = 0; i < theGradingList.Length; i++)
            {
                // IDs are matched exactly. If no entry matches, the early return below leaves the
                // form as inert as it is with an ID below 1.
                if (theGradingList[i].ExchangeID == GradingID)
                {
                    theGrading = theGradingList[i];
                    break;
                }
            }
            //display grading 
            if (theGrading == null)
            {
                return;
            }

            // Setting Text fires the TextChanged handlers; bFirstTime is cleared only after all
            // three boxes are filled, so loading the stored values never counts as a change.
            txtMax.Text = theGrading.ExchangeMax.ToString();
            max = theGrading.ExchangeMax;
            // A band whose maximum is 100 keeps that maximum; the box is locked.
            if (max == 100)
            {
                txtMax.Enabled = false;
            }
            min = theGrading.ExchangeMin;
            txtMin.Text = min.ToString();
            txtGrade.Text = theGrading.ExchangeText;
            bFirstTime = false;
        }

        /// <returns> true when min does not exceed max and the range overlaps no other band</returns>
        private bool IsRangeValidate()
        {
            // Reversed bounds are rejected outright; for example, min 80 with max 70 fails here.
            if (min > max)
            {
                return false;
            }
            for (int i = 0; i < theGradingList.Length; i++)
            {
                // Unlike IsScoreValidate, which tests each bound on its own, this check catches a
                // range that encloses another band. Example: another band is 60–79 and the edit is
                // 50–85, with neither end inside any band. Because 60 <= 85 and 79 >= 50, the
                // range is rejected.
                if (theGradingList[i].ExchangeID != GradingID
                    && theGradingList[i].ExchangeMin <= max && theGradingList[i].ExchangeMax >= min)
                {
                    return false;
                }
            }
            return true;
        }

        /// <returns> if true,can be added into database</returns>
        private bool IsScoreValidate(int score)
        {
            // Returns false at the first other band whose inclusive range contains the score. A
            // list holding only the edited band returns true.
            for (int i = 0; i < theGradingList.Length; i++)
            {
                // The band being edited is skipped, so its own stored range never conflicts with
                // itself.
                if (theGradingList[i].ExchangeID != GradingID)
                {
                    // Bounds are inclusive. With another band at 60–79, a score of 79 is rejected
                    // and 80 is accepted.
                    if ((score >= theGradingList[i].ExchangeMin) && (score <= theGradingList[i].ExchangeMax))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region-----override Methods-----
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region-----Component Designer generated code-----
        /// <summary>
        /// Creates and lays out the controls and wires the three TextChanged handlers, the button
        /// clicks, and the form's Load and KeyDown events. It also builds the help file path from
        /// the startup folder, the SupportPath setting and the file name.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmGradingProperty));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblMiniScore = new System.Windows.Forms.Label();
            this.lblMaxScore = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtGrade);
            this.groupBox1.Controls.Add(this.txtMin);
            this.groupBox1.Controls.Add(this.txtMax);
            this.groupBox1.Controls.Add(this.lblGrade);
            this.groupBox1.Controls.Add(this.lblMiniScore);
            this.groupBox1.Controls.Add(this.lblMaxScore);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(144, 72);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(128, 20);
            this.txtGrade.TabIndex = 5;
            this.txtGrade.Text = "";
            this.txtGrade.TextChanged += new System.EventHandler(this.txtGrade_TextChanged);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(144, 48);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(128, 20);
            this.txtMin.TabIndex = 4;
            this.txtMin.Text = "";
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(144, 24);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(128, 20);
            this.txtMax.TabIndex = 3;
            this.txtMax.Text = "";
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            // 
            // lblGrade
            // 
            this.lblGrade.Location = new System.Drawing.Point(48, 72);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(88, 23);
            this.lblGrade.TabIndex = 2;
            this.lblGrade.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade.Text = "Grade:";
            // 
            // lblMiniScore
            // 
            this.lblMiniScore.Location = new System.Drawing.Point(48, 48);
            this.lblMiniScore.Name = "lblMiniScore";
            this.lblMiniScore.Size = new System.Drawing.Size(88, 23);
            this.lblMiniScore.TabIndex = 1;
            this.lblMiniScore.Tag = "FrmTELLERA.ListView.GradingListView.Minimun";
            this.lblMiniScore.Text = "Minimun:";
            // 
            // lblMaxScore
            // 
            this.lblMaxScore.Location = new System.Drawing.Point(48, 24);
            this.lblMaxScore.Name = "lblMaxScore";
            this.lblMaxScore.Size = new System.Drawing.Size(88, 23);
            this.lblMaxScore.TabIndex = 0;
            this.lblMaxScore.Tag = "FrmTELLERA.ListView.GradingListView.Maxmun";
            this.lblMaxScore.Text = "Maxmum:";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(120, 128);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(200, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(280, 128);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 3;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmGradingProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 158);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGradingProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Grading";
            this.Text = "Grading Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGradingProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmGradingProperty_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Adds this form to the frmMain.openForms collection when it loads.
        /// </summary>
        private void FrmGradingProperty_Load(object sender, EventArgs e)
        {
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// Every key other than Enter is ignored here.
        /// </summary>
        private void FrmGradingProperty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter saves under the same rule as the Apply button.
                if (btnApply.Enabled)
                {
                    SaveGrading();
                }
            }
            
        }

        #region Localization
        /// <summary>
        /// Called right after InitializeComponent. It replaces the captions of the form, the three
        /// buttons and the three labels with text from Helper.GetTextByControl, while the text
        /// boxes keep their content.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            lblGrade.Text = Helper.GetTextByControl(lblGrade);
            lblMaxScore.Text = Helper.GetTextByControl(lblMaxScore);
            lblMiniScore.Text = Helper.GetTextByControl(lblMiniScore);

        }
        #endregion
    }
}
