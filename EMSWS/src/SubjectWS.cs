/*
 * A SOAP web service that puts a login check in front of a set of database helper classes. A
 * client first calls GetAuthorizationTicket, which checks the user name and password and returns
 * an encrypted forms ticket. It also stores that ticket in the ASP.NET application cache. Every
 * other method takes that ticket and runs it through IsTicketValid. A rejected ticket makes the
 * method return null for object results or -1 for int results. A valid ticket lets the method
 * create a fresh helper, make one call on it, and turn each returned data row into an object
 * through that type's row constructor. The cache is the only state the calls share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.Caching;
using System.Configuration;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]
	public class SubjectWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SubjectWS()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposes the container when called from Dispose() rather than a finalizer, and
			// only if one was created.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}

		/// <summary>
		/// Reads from the first table of the returned DataSet only; any further tables are ignored.
		/// </summary>
		[WebMethod]
		public Subject[] GetSubjectList (string ticket)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB aSubjectDB= new SubjectDB(); 
			DataSet ds = aSubjectDB.GetSubjectList();

			// A null DataSet from the helper is passed on as null, the same value an invalid
			// ticket gives, so the caller cannot tell the two apart.
			if (ds != null)
			{
				// The array is sized to the row count, so an empty table yields an empty array
				// rather than null; for example 3 rows give a 3-element array filled in row order.
				Subject[] srtAry = new Subject[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Subject (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}


		/// <summary>
		/// Single-item lookups take the first row of the first table.
		/// </summary>
		[WebMethod]
		public Subject GetSubjectDetails(string ticket, int SubjectID)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB subjectDB= new SubjectDB(); 
			DataSet ds = subjectDB.GetSubjectDetails(SubjectID);

			if (ds != null)
			{
				// If the DataSet is non-null but its first table has no rows, Rows[0] throws
				// instead of returning null.
				Subject subject = new Subject (ds.Tables[0].Rows[0]);
				return subject; 
			}
			return null;
		}

		/// <summary>
		/// The helper's int result is returned unchanged, so -1 here can mean either a rejected
		/// ticket or a -1 from the helper.
		/// </summary>
		[WebMethod]
		public int InsertSubject(string ticket, Subject aSubject)
		{
			if (!IsTicketValid(ticket))
				return -1;
			SubjectDB subjectDB= new SubjectDB(); 
			int iSubjectID = subjectDB.AddSubject(aSubject);
			return iSubjectID;
		}


		/// <summary>
		/// Same ticket rule as InsertSubject: -1 on a rejected ticket, otherwise the helper's
		/// status value as is.
		/// </summary>
		[WebMethod]
		public int UpdateSubject(string ticket, Subject aSubject)
		{
			if (!IsTicketValid(ticket))
				return -1;
			SubjectDB subjectDB= new SubjectDB(); 
			int iStatus = subjectDB.UpdateSubject(aSubject);
			return iStatus;
		}

		[WebMethod]
		public Subject[] GetSubjectListNoOffered (string ticket, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB aSubjectDB= new SubjectDB(); 
			DataSet ds = aSubjectDB.GetSubjectListNoOffered(ClassID);

			if (ds != null)
			{
				Subject[] srtAry = new Subject[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Subject (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}


		/// <summary>
		/// Looks up one subject through an offer id, using the first row of the result like
		/// GetSubjectDetails.
		/// </summary>
		[WebMethod]
		public Subject GetSubjectByOffer (string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB subjectDB = new SubjectDB();
			DataSet ds = subjectDB.GetSubjectByOffer(OfferID);
			if (ds != null)
			{
				Subject subject = new Subject (ds.Tables[0].Rows[0]);
				return subject; 
			}
			return null;
		}

		[WebMethod]
		public Subject[] GetSubjectListByGrade (string ticket, int GradeID, string type)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB aSubjectDB= new SubjectDB(); 
			DataSet ds = aSubjectDB.GetSubjectListByGrade(GradeID, type);

			if (ds != null)
			{
				Subject[] srtAry = new Subject[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Subject (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}
		

		/// <summary>
		/// This helper returns a DataTable directly rather than a DataSet, so the rows are read
		/// from dt without going through Tables[0].
		/// </summary>
		[WebMethod]
		public Subject[] GetAllSubjectByGrade(string ticket, int GradeID)
		{
			if (!IsTicketValid(ticket))
				return null;
			SubjectDB aSubjectDB= new SubjectDB(); 
			DataTable dt = aSubjectDB.GetAllSubjectByGrade(GradeID);

			if (dt != null)
			{
				Subject[] srtAry = new Subject[dt.Rows.Count];
				for (int j=0;j<dt.Rows.Count; j++)
				{
					srtAry[j] = new Subject (dt.Rows[j]);
				}
				return srtAry; 
			}
			return null;
		}
		#region Offer

		/// <summary>
		/// Offer list by class; the helper hands back a DataTable, and a null table becomes a null
		/// array.
		/// </summary>
		[WebMethod]
		public Offer[] GetOfferListByClass (string ticket, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return null;
			OfferDB aOfferDB= new OfferDB(); 
			DataTable dt = aOfferDB.GetOfferListByClass(ClassID);

			if (dt != null)
			{
				Offer[] srtAry = new Offer[dt.Rows.Count];
				for (int j=0;j<dt.Rows.Count; j++)
				{
					srtAry[j] = new Offer (dt.Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}

		/// <summary>
		/// Unlike GetOfferListByClass, this helper returns a DataSet, so rows come from its first
		/// table.
		/// </summary>
		[WebMethod]
		public Offer[] GetOfferListByTimetable (string ticket, int TimetableID)
		{
			if (!IsTicketValid(ticket))
				return null;
			OfferDB aOfferDB= new OfferDB(); 
			DataSet ds = aOfferDB.GetOfferListByTimetable(TimetableID);

			if (ds != null)
			{
				Offer[] srtAry = new Offer[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Offer (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}

		[WebMethod]
		public Offer GetOfferDetails(string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			OfferDB offerDB= new OfferDB(); 
			DataSet ds = offerDB.GetOfferDetails(OfferID);

			if (ds != null)
			{
				// Takes only the first row; extra rows for the same id are ignored.
				Offer topic = new Offer (ds.Tables[0].Rows[0]);
				return topic; 
			}
			return null;
		}

		[WebMethod]
		public int InsertOffer(string ticket, Offer aOffer)
		{
			if (!IsTicketValid(ticket))
				return -1;
			OfferDB offerDB= new OfferDB(); 
			int iOfferID = offerDB.AddOffer(aOffer);
			return iOfferID;
		}


		[WebMethod]
		public int UpdateOffer(string ticket, Offer aOffer)
		{
			if (!IsTicketValid(ticket))
				return -1;
			OfferDB offerDB= new OfferDB(); 
			int iStatus = offerDB.UpdateOffer(aOffer);
			return iStatus;
		}


		/// <summary>
		/// Passes the offer id straight to the helper and returns its status; the ticket check is
		/// the only gate in this class.
		/// </summary>
		[WebMethod]
		public int DeleteOffer(string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			OfferDB offerDB= new OfferDB(); 
			int iStatus = offerDB.DeleteOffer(OfferID);
			return iStatus;
		}

		/// <summary>
		/// Returns an int id from the helper rather than an object, so a rejected ticket is
		/// signalled by -1 instead of null.
		/// </summary>
		[WebMethod]
		public int GetOfferIDByAssignment(string ticket, int AssignmentID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			OfferDB aOfferDB= new OfferDB(); 
			int iOfferID = aOfferDB.GetOfferIDByAssignment(AssignmentID);
			return iOfferID;
		}
		#endregion

		#region StudentOffer

		/// <summary>
		/// Builds one StudentOffer per row of the first table returned for the offer.
		/// </summary>
		[WebMethod]
		public StudentOffer[] GetStudentOfferListByOffer (string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			StudentOfferDB aStudentOfferDB= new StudentOfferDB(); 
			DataSet ds= aStudentOfferDB.GetStudentOfferListByOffer(OfferID);

			if (ds != null)
			{
				StudentOffer[] srtAry = new StudentOffer[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new StudentOffer (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}

		/// <summary>
		/// The whole SIDList array goes to the helper in one call together with the offer id; this
		/// class does no per-item checks, and it does not check whether the array is null or empty.
		/// </summary>
		[WebMethod]
		public int InsertStudentOffer(string ticket, int[] SIDList, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			StudentOfferDB studentOfferDB= new StudentOfferDB(); 
			int iStatus = studentOfferDB.AddStudentOffer(SIDList, OfferID);
			return iStatus;
		}

		/// <summary>
		/// Mirrors InsertStudentOffer: the list of ids and the offer id go unchanged to the
		/// helper's delete call.
		/// </summary>
		[WebMethod]
		public int DeleteStudentOffer(string ticket, int[] SIDList, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			StudentOfferDB studentOfferDB= new StudentOfferDB(); 
			int iStatus = studentOfferDB.DeleteStudentOffer(SIDList, OfferID);
			return iStatus;
		}

		[WebMethod]
		public int UpdateStudentOffer(string ticket, StudentOffer theStudentOffer)
		{
			if (!IsTicketValid(ticket))
				return -1;
			StudentOfferDB aStudentOfferDB = new StudentOfferDB();
			int iStatus = aStudentOfferDB.UpdateStudentOffer(theStudentOffer);
			return iStatus;
		}

		/// <summary>
		/// Returns one StudentOffer built from the first row of the first table.
		/// </summary>
		[WebMethod]
		public StudentOffer GetStudentOfferDetails(string ticket, int SOID)
		{
			if (!IsTicketValid(ticket))
				return null;
			StudentOfferDB aStudentOfferDB = new StudentOfferDB();
			DataSet ds = aStudentOfferDB.GetStudentOfferDetails(SOID);
			// This method does not check ds for null, so a null DataSet or an empty first table
			// throws here rather than returning null.
			StudentOffer aStudentOffer = new StudentOffer (ds.Tables[0].Rows[0]);
			return aStudentOffer;

		}

		/// <summary>
		/// Both class ids go to the helper in that order (target first); any copying rules live in
		/// OfferDB.
		/// </summary>
		[WebMethod]
		public int CopyOffersByClass(string ticket, int TargetClassID, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			OfferDB offerDB = new OfferDB();
			int iStatus = offerDB.CopyOffersByClass(TargetClassID, ClassID);
			return iStatus;
		}

		/// <summary>
		/// The type string is passed through unchanged as a filter argument to the helper.
		/// </summary>
		[WebMethod]
		public Offer[] GetCompulsoryOfferListByClass (string ticket, int ClassID, string type)
		{
			if (!IsTicketValid(ticket))
				return null;
			OfferDB aOfferDB= new OfferDB(); 
			DataSet ds = aOfferDB.GetCompulsoryOfferListByClass(ClassID, type);

			if (ds != null)
			{
				Offer[] srtAry = new Offer[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Offer (ds.Tables[0].Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}

		/// <summary>
		/// Another DataTable-based list: an empty table gives an empty array, a null table gives
		/// null.
		/// </summary>
		[WebMethod]
		public Offer[] GetAvaliableOfferListByClass(string ticket, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return null;
			OfferDB aOfferDB= new OfferDB();
			DataTable dt = aOfferDB.GetAvaliableOfferListByClass(ClassID);

			if (dt != null)
			{
				Offer[] srtAry = new Offer[dt.Rows.Count];
				for (int j=0;j<dt.Rows.Count; j++)
				{
					srtAry[j] = new Offer (dt.Rows[j]);
				}
				return srtAry; 

			}
			return null;
		}
		#endregion


		#region Assignment
		/// <summary>
		/// Assignments for one offer, built from the first table's rows in the order the helper
		/// returns them.
		/// </summary>
		[WebMethod]
		public Assignment[] GetAssignmentListByOffer (string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			AssignmentDB aAssignmentDB= new AssignmentDB(); 
			DataSet ds= aAssignmentDB.GetAssignmentListByOffer(OfferID);

			if (ds != null)
			{
				Assignment[] srtAry = new Assignment[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new Assignment (ds.Tables[0].Rows[j]);
				}
				return srtAry; 
			}
			return null;
		}


		[WebMethod]
		public Assignment GetAssignmentDetails(string ticket, int AssignmentID)
		{
			if (!IsTicketValid(ticket))
				return null;
			AssignmentDB assignmentDB= new AssignmentDB(); 
			DataSet ds = assignmentDB.GetAssignmentDetails(AssignmentID);

			if (ds != null)
			{
				Assignment aAssignment = new Assignment (ds.Tables[0].Rows[0]);
				return aAssignment; 
			}
			return null;
		}

		[WebMethod]
		public int InsertAssignment(string ticket, Assignment aAssignment)
		{
			if (!IsTicketValid(ticket))
				return -1;
			AssignmentDB assignmentDB= new AssignmentDB(); 
			int iID = assignmentDB.AddAssignment(aAssignment);
			return iID;
		}


		/// <summary>
		/// The weightChanged flag is forwarded to the helper together with the assignment; this
		/// class does not compare old and new weights itself.
		/// </summary>
		[WebMethod]
		public int UpdateAssignment(string ticket, Assignment aAssignment, bool weightChanged)
		{
			if (!IsTicketValid(ticket))
				return -1;
			AssignmentDB assignmentDB= new AssignmentDB(); 
			int iStatus = assignmentDB.UpdateAssignment(aAssignment, weightChanged);
			return iStatus;
		}

		/// <summary>
		/// Returns the helper's int status for the offer; -1 is also the rejected-ticket value.
		/// </summary>
		[WebMethod]
		public int GetOfferAssignmentStatus(string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			AssignmentDB assignmentDB= new AssignmentDB(); 
			int iStatus = assignmentDB.GetOfferAssignmentStatus(OfferID);
			return iStatus;
		}


		/// <summary>
		/// The total weight comes back as an int computed by the helper; a rejected ticket gives
		/// -1, which cannot be told apart from a helper result of -1.
		/// </summary>
		[WebMethod]
		public int GetTotalWeightAssignmentByOffer (string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			AssignmentDB aAssignmentDB= new AssignmentDB(); 
			int result = aAssignmentDB.GetTotalWeightAssignmentByOffer(OfferID);

			return result;
		}

		/// <summary>
		/// Needs both the student id and the offer id; rows come from a DataTable returned by
		/// MyAssignmentDB.
		/// </summary>
		[WebMethod]
		public MyAssignment[] GetMyAssignmentListByStudentOffer (string ticket, int StudentID, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			MyAssignmentDB aMyAssignmentDB= new MyAssignmentDB(); 
			DataTable dt= aMyAssignmentDB.GetMyAssignmentListByStudentOffer(StudentID, OfferID);

			if (dt != null)
			{
				MyAssignment[] srtAry = new MyAssignment[dt.Rows.Count];
				for (int j=0;j<dt.Rows.Count; j++)
				{
					srtAry[j] = new MyAssignment (dt.Rows[j]);
				}
				return srtAry; 
			}
			return null;
		}

		#endregion

		#region Result
		/// <summary>
		/// Each row of the first table becomes one Result, indexed the same as the rows.
		/// </summary>
		[WebMethod]
		public Result[] GetResultListByAssignment (string ticket, int AssignmentID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ResultDB aResultDB= new ResultDB(); 
			DataSet ds= aResultDB.GetResultListByAssignment(AssignmentID);

			if (ds != null)
			{
				Result[] resultAry = new Result[ds.Tables[0].Rows.Count];
				for (int i=0;i<ds.Tables[0].Rows.Count; i++)
				{
					resultAry[i] = new Result (ds.Tables[0].Rows[i]);
				}
				return resultAry; 
			}
			return null;
		}

		[WebMethod]
		public Result GetResultDetails(string ticket, int ResultID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ResultDB resultDB= new ResultDB(); 
			DataSet ds = resultDB.GetResultDetails(ResultID);

			if (ds != null)
			{
				Result result = new Result (ds.Tables[0].Rows[0]);
				return result; 
			}
			return null;
		}

		/// <summary>
		/// Looks up a result by the pair of student and assignment ids and takes the first matching
		/// row.
		/// </summary>
		[WebMethod]
		public Result GetResultDetailsByStudentAndAssignment(string ticket, int StudentID, int AssignmentID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ResultDB resultDB= new ResultDB(); 
			DataSet ds = resultDB.GetResultDetailsByStudentAndAssignment(StudentID, AssignmentID);

			if (ds != null)
			{
				// An empty first table makes Rows[0] throw, the same as the other single-item
				// lookups.
				Result result = new Result (ds.Tables[0].Rows[0]);
				return result; 
			}
			return null;
		}

		[WebMethod]
		public int InsertResult(string ticket, Result aResult)
		{
			if (!IsTicketValid(ticket))
				return -1;
			ResultDB resultDB= new ResultDB(); 
			int iResultID = resultDB.AddResult(aResult);
			return iResultID;
		}


		[WebMethod]
		public int UpdateResult(string ticket, Result aResult)
		{
			if (!IsTicketValid(ticket))
				return -1;
			ResultDB resultDB= new ResultDB(); 
			int iStatus = resultDB.UpdateResult(aResult);
			return iStatus;
		}

		/// <summary>
		/// Results for a whole offer, converted row by row like GetResultListByAssignment.
		/// </summary>
		[WebMethod]
		public Result[] GetResultListByOffer(string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ResultDB resultDB = new ResultDB();
			DataSet ds = resultDB.GetResultListByOffer(OfferID);

			if (ds != null)
			{
				Result[] resultAry = new Result[ds.Tables[0].Rows.Count];
				for (int i=0;i<ds.Tables[0].Rows.Count; i++)
				{
					resultAry[i] = new Result (ds.Tables[0].Rows[i]);
				}
				return resultAry; 
			}
			return null;
		}

		#endregion

		#region score
		/// <summary>
		/// Scores for a class, one Score per row of the first table.
		/// </summary>
		[WebMethod]
		public Score[] GetScoreListByClass (string ticket, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ScoreDB scoreDB= new ScoreDB(); 
			DataSet ds= scoreDB.GetScoreListByClass(ClassID);

			if (ds != null)
			{
				Score[] scoreAry = new Score[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					scoreAry[j] = new Score (ds.Tables[0].Rows[j]);
				}
				return scoreAry; 
			}
			return null;
		}


		[WebMethod]
		public Score[] GetScoreListByOffer(string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			ScoreDB scoreDB = new ScoreDB();
			DataSet ds = scoreDB.GetScoreListByOffer(OfferID);

			if (ds != null)
			{
				Score[] scoreAry = new Score[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					scoreAry[j] = new Score (ds.Tables[0].Rows[j]);
				}
				return scoreAry; 
			}
			return null;
		}

		/// <summary>
		/// Filters by both student and class; the helper returns a DataTable rather than a DataSet.
		/// </summary>
		[WebMethod]
		public MyScore[] GetMyScoreListByStudent (string ticket, int StudentID, int ClassID)
		{
			if (!IsTicketValid(ticket))
				return null;
			MyScoreDB myScoreDB = new MyScoreDB();
			DataTable dt= myScoreDB.GetMyScoreListByStudent(StudentID, ClassID);

			if (dt != null)
			{
				MyScore[] scoreAry = new MyScore[dt.Rows.Count];
				for (int j=0;j<dt.Rows.Count; j++)
				{
					scoreAry[j] = new MyScore (dt.Rows[j]);
				}
				return scoreAry; 
			}
			return null;
		}
		#endregion


		#region score exchange

		/// <summary>
		/// Takes no filter besides the ticket and returns every row the helper gives back.
		/// </summary>
		[WebMethod]
		public ScoreExchange[] GetScoreExchangeList (string ticket)
		{
			if (!IsTicketValid(ticket))
				return null;
			ScoreExchangeDB scoreExDB= new ScoreExchangeDB(); 
			DataSet ds= scoreExDB.GetScoreExchangeList();

			if (ds != null)
			{
				ScoreExchange[] aryScoreEx = new ScoreExchange[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					aryScoreEx[j] = new ScoreExchange (ds.Tables[0].Rows[j]);
				}
				return aryScoreEx; 
			}
			return null;
		}

		/// <summary>
		/// The Grading names map to ScoreExchange objects and the ScoreExchangeDB helper; the
		/// helper's int result is returned as is.
		/// </summary>
		[WebMethod]
		public int InsertGrading(string ticket, ScoreExchange aGrading)
		{
			if (!IsTicketValid(ticket))
				return -1;
			ScoreExchangeDB gradingDB = new ScoreExchangeDB();
			int iGradingID = gradingDB.AddGrading(aGrading);
			return iGradingID;
		}


		[WebMethod]
		public int UpdateGrading(string ticket, ScoreExchange aGrading)
		{
			if (!IsTicketValid(ticket))
				return -1;
			ScoreExchangeDB gradingDB = new ScoreExchangeDB();
			int iStatus = gradingDB.UpdateGrading(aGrading);
			return iStatus;
		}


		#endregion

		#region Teaching Diary
		/// <summary>
		/// Diary entries for one offer, built from the first table's rows.
		/// </summary>
		[WebMethod]
		public TeachingDiary[] GetDiaryListByOffer (string ticket, int OfferID)
		{
			if (!IsTicketValid(ticket))
				return null;
			TeachingDiaryDB aDiaryDB = new TeachingDiaryDB(); 
			DataSet ds= aDiaryDB.GetDiaryListByOffer(OfferID);

			if (ds != null)
			{
				TeachingDiary[] srtAry = new TeachingDiary[ds.Tables[0].Rows.Count];
				for (int j=0;j<ds.Tables[0].Rows.Count; j++)
				{
					srtAry[j] = new TeachingDiary (ds.Tables[0].Rows[j]);
				}
				return srtAry; 
			}
			return null;
		}


		/// <summary>
		/// Returns null when the helper gives no DataSet, but throws when the DataSet's first table
		/// is empty.
		/// </summary>
		[WebMethod]
		public TeachingDiary GetDiaryDetails(string ticket, int DiaryID)
		{
			if (!IsTicketValid(ticket))
				return null;
			TeachingDiaryDB diaryDB= new TeachingDiaryDB(); 
			DataSet ds = diaryDB.GetDiaryDetails(DiaryID);

			if (ds != null)
			{
				TeachingDiary aDiary = new TeachingDiary (ds.Tables[0].Rows[0]);
				return aDiary; 
			}
			return null;
		}

		[WebMethod]
		public int InsertTeachingDiary(string ticket, TeachingDiary aDiary)
		{
			if (!IsTicketValid(ticket))
				return -1;
			TeachingDiaryDB diaryDB= new TeachingDiaryDB(); 
			int iDiaryID = diaryDB.AddTeachingDiary(aDiary);
			return iDiaryID;
		}


		[WebMethod]
		public int UpdateTeachingDiary(string ticket, TeachingDiary aDiary)
		{
			if (!IsTicketValid(ticket))
				return -1;
			TeachingDiaryDB diaryDB= new TeachingDiaryDB(); 
			int iStatus = diaryDB.UpdateTeachingDiary(aDiary);
			return iStatus;
		}


		/// <summary>
		/// The caller's userID goes to the helper along with the diary id; this method does not
		/// compare it with the user in the ticket.
		/// </summary>
		[WebMethod]
		public int DeleteTeachingDiary(string ticket, int DiaryID, int userID)
		{
			if (!IsTicketValid(ticket))
				return -1;
			TeachingDiaryDB diaryDB= new TeachingDiaryDB(); 
			int iStatus = diaryDB.DeleteTeachingDiary(DiaryID, userID);
			return iStatus;
		}

		#endregion

		/// <summary>
		/// A ticket passes only if three checks all succeed: it is a key in the application cache,
		/// it decrypts, and the user id it carries still has a row in UserDB.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			// A null ticket skips every check and falls through to false.
			if (ticket != null)
			{
				// Only tickets stored by GetAuthorizationTicket and not yet expired from the cache
				// get past this check, so the cache entry's lifetime sets the session length.
				if (Context.Cache[ticket] == null)
					return false;

				// The ticket's Name holds the user id as text, as set when it was issued; it must
				// parse as an int or int.Parse throws.
				FormsAuthenticationTicket ticketObj = FormsAuthentication.Decrypt(ticket);
				int userID = int.Parse(ticketObj.Name);
				UserDB userDB = new UserDB();
				// Looks up the user again on every call, so a user whose row no longer exists is
				// rejected even while their ticket is still cached.
				DataRow dr = userDB.GetUserInfo(userID);
				if (dr != null)
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// The only method that needs no ticket; a client must call it first to get the value every
		/// other method expects.
		/// </summary>
		[WebMethod]
		public string GetAuthorizationTicket(string userName, string password)
		{
			UserDB userDB = new UserDB();
			// A null id means the name and password did not match, and the caller gets null
			// instead of a ticket.
			string userID = userDB.GetUserID(userName, password);
			if (userID == null)
				return null; 
			// Arguments are the user id as the ticket name, non-persistent, and a one-minute
			// ticket timeout; IsTicketValid never reads the ticket's own expiry, so how long a
			// ticket works depends only on the cache entry.
			FormsAuthenticationTicket ticketObj = new FormsAuthenticationTicket(userID, false, 1);
			string encryptedTicket = FormsAuthentication.Encrypt(ticketObj);
        
			AppSettingsReader reader = new AppSettingsReader();
			// Reads the timeout in minutes from appSettings; GetValue throws if the key is missing
			// or cannot be read as an int.
			int timeout = (int)reader.GetValue("AuthenticationTicket.Timeout", typeof(int));

			// The encrypted ticket string is the cache key and the user id is the value. The
			// expiry is absolute, and TimeSpan.Zero means no sliding expiry. With a timeout of 30,
			// for example, the ticket stops working 30 minutes after it was issued, however often
			// it is used.
			Context.Cache.Insert(encryptedTicket, userID, null, DateTime.Now.AddMinutes(timeout), TimeSpan.Zero);

			// The client sends this exact string back as the ticket argument, since the cache
			// lookup is by the full string.
			return encryptedTicket;
		}

	}
}
