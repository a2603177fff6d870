/*
 * Shows a read-only grid of one offer's results, with one row per student in the offer's class.
 * The constructor first builds the columns (student number, name and sex, then one per assignment
 * of the offer, then the total) and then fills the rows. It must call
 * InitializeOfferStudentResultListView1 before DisplayOfferStudentResultListView, because the
 * first stores theAssignmentList and the second reads it to line up each cell with its column. For
 * offer type "P" a cell shows the raw score. For type "T" it shows the text of the score-exchange
 * range holding that score. Loading the form adds it to frmMain.openForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA;
using TELLERA.ClassWR;
using TELLERA.SemesterWR;
using TELLERA.SubjectWR;
using TELLERA.StudentWR;
using Microsoft.Win32;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmResultOverViewByOffer.
	/// </summary>
	public class FrmResultOverViewByOffer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer = null;

		private Offer theOffer = null;
		/// <summary>
		/// Fetched once per form instance and reused on any later redisplay.
		/// </summary>
		private ScoreExchange[] theScoreExchangeList = null;
		private Student[] theStudentList = null;
		/// <summary>
		/// Set while building the columns. Its order sets both the assignment column order and the
		/// cell order in each row.
		/// </summary>
		private Assignment[] theAssignmentList = null;

		public FrmResultOverViewByOffer( DataLayer dl, Offer ofr)
		{
			//
			// Required designer variable.
			//
			components = null;

			// The wait cursor stays up while the data layer loads columns and rows, and is reset
			// once the grid is full.
			this.Cursor = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This runs before the title is set on the line that builds it from the resource key
			// and the subject name, so that title replaces the globalized text.
			InitialiseUILanguage();

			if( dl == null || ofr == null )
			{
				this.Dispose( true );
			}

			m_DataLayer = dl;
			theOffer = ofr;

			this.Text = Helper.GetValueByKey(@"FrmSubject.lnkResultsOverview") + " - " + theOffer.OfferSubjectName;

			InitializeOfferStudentResultListView1( theOffer.OfferID );

			DisplayOfferStudentResultListView( theOffer.OfferID );

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		private void InitializeOfferStudentResultListView1( int OfferID )
		{
			listView1.Clear();

			// add columns to list view
			//
			listView1.View = View.Details;
			listView1.FullRowSelect = true;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			//
			// add the basic columns to list view
			//
			ColumnHeader tStudentNumber = new ColumnHeader();
			tStudentNumber.Text = Helper.GetValueByKey(@"FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			tStudentNumber.Width = 80;

			ColumnHeader tStudentName = new ColumnHeader();
			tStudentName.Text = Helper.GetValueByKey(@"FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			tStudentName.Width = 100;

			ColumnHeader tStudentSex = new ColumnHeader();
			tStudentSex.Text = Helper.GetValueByKey(@"Global.Sex");
			tStudentSex.Width = 40;

			listView1.Columns.Add( tStudentNumber );
			listView1.Columns.Add( tStudentName );
			listView1.Columns.Add( tStudentSex );

			// Get Assignment List
			theAssignmentList = m_DataLayer.GetAssignmentListByOffer( OfferID );

			// Create Columns for theAssignmentList
			if( theAssignmentList != null )
			{
				for( int j=0; j<theAssignmentList.Length; j++ )
				{
					//create columns for assignment columns
					string columnHeader = theAssignmentList[j].AssignmentName + " (" + theAssignmentList[j].AssignmentWeight + "%)";
					ColumnHeader tAssignmentHeader = new ColumnHeader();
					tAssignmentHeader.Text = columnHeader;
					tAssignmentHeader.Width = 120;

					listView1.Columns.Add( tAssignmentHeader );
				}
			}

			ColumnHeader tScoreTotal = new ColumnHeader();
			tScoreTotal.Text = Helper.GetValueByKey(@"FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");
			tScoreTotal.Width = 80;

			listView1.Columns.Add( tScoreTotal );
		}

		private void DisplayOfferStudentResultListView( int OfferID )
		{
			//
			// clear old data
			//
			listView1.Items.Clear();

			// get the student list
			if( theOffer != null )
			{
				theStudentList = m_DataLayer.GetStudentListByClass( theOffer.OfferClassID );
			}
			else
			{
				return;
			}

			Result[] theResultList = m_DataLayer.GetResultListByOffer( OfferID );
			Score[] theScoreList = m_DataLayer.GetScoreListByOffer( OfferID );

			if( theScoreExchangeList == null )
			{
				theScoreExchangeList = m_DataLayer.GetScoreExchangeList();
			}

			if( theStudentList != null )
			{
				listView1.BeginUpdate();

				for( int i=0; i<theStudentList.Length; i++ )
				{
					//
					// add comon info
					//
					ListViewItem tItem = new ListViewItem( theStudentList[i].StudentNumber.ToString() );
					tItem.SubItems.Add( theStudentList[i].StudentName.ToString() );
					tItem.SubItems.Add( theStudentList[i].StudentSex );

					// When there are no results or no assignments, no assignment or total cells
					// are added, so the row has only the three student cells.
					if( theResultList != null && theAssignmentList != null )
					{
						//
						// add result info
						//
						for( int j=0; j<theAssignmentList.Length; j++ )
						{
							// A cell stays "-" when no result matches this student and assignment.
							// It also stays "-" for a "T" offer whose score falls in no exchange
							// range, and for any other offer type.
							string sColumnText = "-";
							for( int k=0; k<theResultList.Length; k++ )
							{
								if( theResultList[k].ResultStudentID == theStudentList[i].StudentID &&
									theResultList[k].ResultAssignmentID == theAssignmentList[j].AssignmentID)
								{
									if( theOffer.OfferType == "P" )
									{
										sColumnText = theResultList[k].ResultScore.ToString();
										break;
									}
									else if( theOffer.OfferType == "T" )
									{
										if( theScoreExchangeList != null )
										{
											for( int s=0; s<theScoreExchangeList.Length; s++ )
											{
												// Both bounds are inclusive and the first matching
												// range wins. For example, a range with ExchangeMin
												// 70 and ExchangeMax 79 turns a score of 72 into
												// that range's ExchangeText.
												if( theResultList[k].ResultScore >= theScoreExchangeList[s].ExchangeMin &&
													theResultList[k].ResultScore <= theScoreExchangeList[s].ExchangeMax )
												{
													sColumnText = theScoreExchangeList[s].ExchangeText;
													break;
												}
											}
										}
									}
									// Only the first result for a student and assignment pair is
									// used, whatever the offer type.
									break;
								}
							}
							tItem.SubItems.Add( sColumnText );
						}

						//add score totoal column
						string sScoreTotal = "-";
						
						if( theScoreList != null )
						{
							for( int k=0; k<theScoreList.Length; k++ )
							{
								// The offer ID is checked again here, even though the list was
								// fetched for this offer.
								if( theScoreList[k].ScoreStudentID == theStudentList[i].StudentID &&
									theScoreList[k].ScoreOfferID == theOffer.OfferID )
								{
									sScoreTotal = theScoreList[k].ScoreTotal.ToString();
									break;
								}
							}
						}
						
						tItem.SubItems.Add( sScoreTotal );
					}

					listView1.Items.Add( tItem );
					// Items were cleared at the start, so item i is the row just added for student
					// i. The tag holds the student ID as a string.
					listView1.Items[i].Tag = theStudentList[i].StudentID.ToString();
				}

				listView1.EndUpdate ();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmResultOverViewByOffer));
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Dock = DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(608, 414);
			this.listView1.TabIndex = 0;
			// 
			// FrmResultOverViewByOffer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(608, 414);
			this.Controls.Add(this.listView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FrmResultOverViewByOffer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmResultOverview.ResultOverview";
			this.Text = "Result Over View";
			this.Load += new System.EventHandler(this.FrmResultOverViewByOffer_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmResultOverViewByOffer_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add( this );
		}
		
		/// <summary>
		/// Sets the form's Text from Helper, looked up by the control itself.
		/// </summary>
		private void InitialiseUILanguage()
		{
			//globalize all controls here
			this.Text = Helper.GetTextByControl( this );
		}
	}
}
