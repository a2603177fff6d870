/*
 * Exposes student records over an ASMX web service, along with their class studies, parents,
 * payments, titles, relationships, photos, absences and behavior records. Every web method first
 * passes the caller's ticket to IsTicketValid, then creates a fresh data-access object, makes one
 * call and, for reads, converts the returned DataTable, DataSet or DataRow into entity objects. A
 * failed check returns null for object results, -1 for numeric results and string.Empty for
 * MakePayment. Tickets are looked up in the ASP.NET cache, so another part of the program must
 * place a ticket there before these methods accept it.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for StudentWS.
	/// </summary>
	[WebService( Namespace="http://www.torveZa.com" )]
	public class StudentWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Designer component container that Dispose releases; it starts null, and the null check
		/// in Dispose covers the case where nothing was ever assigned.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Runs the designer initialization, which is empty here; ASMX creates a new service
		/// instance per request, so instance fields carry nothing between calls.
		/// </summary>
		public StudentWS()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}
		#region Component Designer generated code
		
		// The following procedure is required by the Component Designer
		// It can be modified using the Component Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, when disposing is true;
			// during finalization the container may already have been collected, so it is left
			// alone.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// The base class cleanup runs after the container is released.
			base.Dispose(disposing);		
		}
		#endregion	
		
		/// <summary>
		/// Returns the students of one class. This is the shape most list methods share: check the
		/// ticket, query a DataTable, then map each row to an entity in row order.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByClass(string ticket, int ClassID)
		{
			// A failed ticket returns null, the same value returned when the query gives no table,
			// so callers cannot tell these two cases apart from the result alone.
			if (IsTicketValid(ticket) == false)  return null;
		
			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetStudentListByClass(ClassID);
			if (theResult != null)
			{
				// The array is sized exactly to the row count, so an empty table yields a
				// zero-length array rather than null; for example, three rows give an array of
				// length 3 filled at indexes 0, 1 and 2.
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					// Column-to-field mapping lives in the Student constructor, so a column change
					// in the query must be matched there.
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Same row-to-Student mapping, filtered by both class and semester; the selection rule
		/// behind the FlagUp filter lives in StudentDB.GetStudentListByClassFlagUp.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByClassFlagUp(string ticket, int ClassID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false)  return null;

			StudentDB theDB = new StudentDB();
			// Arguments are passed as ClassID then SemesterID, matching the StudentDB signature
			// order.
			System.Data.DataTable theResult = theDB.GetStudentListByClassFlagUp(ClassID, SemesterID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Lists the students tied to one room, using the same null-or-array contract as the other
		/// list methods.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByRoom(string ticket, int RoomID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetStudentListByRoom(RoomID);
			// A null table from StudentDB is passed to the caller as null, not as an empty array.
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;

		}

		/// <summary>
		/// Lists the students tied to one assignment ID.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByAssignment(string ticket, int AssignmentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetStudentListByAssignment(AssignmentID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;

		}
		
		/// <summary>
		/// Adds a student to a class; GenerateBarcode is passed to AddStudent unchanged as an int,
		/// and the result is whatever AddStudent returns.
		/// </summary>
		[WebMethod]
		public int InsertStudent(string ticket, Student aStudent, int ClassID, int GenerateBarcode)
		{
			// For int-returning methods, -1 is the value sent back when the ticket check fails.
			if (IsTicketValid(ticket) == false) return -1;

			StudentDB theDB = new StudentDB();
			int result = theDB.AddStudent(aStudent, ClassID, GenerateBarcode);
			return result;
		}
		

		/// <summary>
		/// Lists the students linked to one parent ID.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByParent(string ticket, int ParentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetStudentListByParent(ParentID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;

		}

		/// <summary>
		/// Lists students without a room for one class and sex; the sex string is forwarded as
		/// received, so its expected format is set by StudentDB.
		/// </summary>
		[WebMethod]
		public Student[] GetNoRoomStudentListByClassSex(string ticket, int ClassID, string sex)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetNoRoomStudentListByClassSex(ClassID, sex);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;

		}

		/// <summary>
		/// Same as the class variant but filtered by grade ID instead of class ID.
		/// </summary>
		[WebMethod]
		public Student[] GetNoRoomStudentListByGradeSex(string ticket, int GradeID, string sex)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetNoRoomStudentListByGradeSex(GradeID, sex);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;

		}
		
		/// <summary>
		/// Single-student lookup: StudentDB returns one DataRow rather than a table, so no array is
		/// built.
		/// </summary>
		[WebMethod]
		public Student GetStudentDetails(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataRow theResult = theDB.GetStudentDetails(StudentID);
			// A missing row gives null, never an empty Student.
			if (theResult != null)
			{
				Student theStudent = new Student(theResult);
				return theStudent;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Forwards the whole Student object for update and returns StudentDB's result without
		/// interpreting it.
		/// </summary>
		[WebMethod]
		public int UpdateStudent(string ticket, Student aStudent)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudentDB theDB = new StudentDB();
			int result = theDB.UpdateStudent(aStudent);
			return result;
		}
		
		
		
		/// <summary>
		/// Looks a student up by student number string instead of numeric ID.
		/// </summary>
		[WebMethod]
		public Student GetStudentDetailsByNumber(string ticket, string StudentNumber)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataRow theResult = theDB.GetStudentDetailsByNumber(StudentNumber);
			if (theResult != null)
			{
				Student theStudent = new Student(theResult);
				return theStudent;
			}
			else
				return null;
		}
		

		/// <summary>
		/// Returns one student by barcode; SearchStudentByBarcode below returns an array built from
		/// a table instead.
		/// </summary>
		[WebMethod]
		public Student GetStudentDetailsByBarcode(string ticket, string Barcode)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataRow theResult = theDB.GetStudentDetailsByBarcode(Barcode);
			if (theResult != null)
			{
				Student theStudent = new Student(theResult);
				return theStudent;
			}
			else
				return null;
		}
	

		/// <summary>
		/// The name and date of birth are forwarded unchanged; whether the time part of DOB matters
		/// depends on StudentDB's query.
		/// </summary>
		[WebMethod]
		public Student GetStudentDetailsByNameDOB(string ticket, string StudentName, DateTime DOB)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataRow theResult = theDB.GetStudentDetailsByNameDOB(StudentName, DOB);
			if (theResult != null)
			{
				Student theStudent = new Student(theResult);
				return theStudent;
			}
			else
				return null;
		}
		
		
		/// <summary>
		/// Looks up one student by the pair of student ID and class ID.
		/// </summary>
		[WebMethod]
		public Student GetStudentDetailsByStudy(string ticket, int StudentID, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataRow theResult = theDB.GetStudentDetailsByStudy(StudentID, ClassID);
			if (theResult != null)
			{
				Student theStudent = new Student(theResult);
				return theStudent;
			}
			else
				return null;
		}

		
		/// <summary>
		/// Lists the students attached to one offer ID.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListByOffer(string ticket, int OfferID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetStudentListByOffer(OfferID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}


		/// <summary>
		/// Sets a graduation date for a class, recording the employee and a type string; all four
		/// values go to StudentDB in parameter order.
		/// </summary>
		[WebMethod]
		public int SetupGraduationDate(string ticket, int ClassID, DateTime gDate, int EmployeeID, string Type)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudentDB theDB = new StudentDB();
			int result = theDB.SetupGraduationDate(ClassID, gDate, EmployeeID, Type);
			return result;
		}

		
		
		/// <summary>
		/// Multi-criteria search; every criterion is forwarded unchanged, so how empty strings or
		/// default dates are treated is decided in StudentDB.SearchStudent.
		/// </summary>
		[WebMethod]			
		public Student[] SearchStudent(string ticket, string number, string name, string sex, int type, 
			DateTime dob, DateTime dobStart, DateTime dobEnd)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			// The argument order here must match SearchStudent's parameter order, since several
			// parameters share the DateTime and string types.
			System.Data.DataTable theResult = theDB.SearchStudent(number, name, sex, type, dob, dobStart, dobEnd);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Barcode search that returns every matching row as an array, unlike
		/// GetStudentDetailsByBarcode.
		/// </summary>
		[WebMethod]			
		public Student[] SearchStudentByBarcode(string ticket, string barcode)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.SearchStudentByBarcode(barcode);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Takes no filter beyond the ticket; StudentDB decides which new students count as not yet
		/// assigned.
		/// </summary>
		[WebMethod]			
		public Student[] GetNewStudentListNotAssignToClass(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			System.Data.DataTable theResult = theDB.GetNewStudentListNotAssignToClass();
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Uses FutureStudyDB, which returns a DataSet rather than a DataTable.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListFutureStudy(string ticket, int SemesterSchoolID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			FutureStudyDB theDB = new FutureStudyDB();
			System.Data.DataSet theResult = theDB.GetStudentListForFutureStudy(SemesterSchoolID);
			if (theResult != null)
			{
				// Only Tables[0] is read; any further tables in the DataSet are ignored.
				Student[] theList = new Student[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Lists the students of a class who are not in the future-study list for a grade/school
		/// ID; the StudentDB method name differs in casing and is used as it stands.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentNotInFutureStudyListByClass(string ticket, int ClassID, int GradeSchoolID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentDB theDB = new StudentDB();
			// ClassID precedes GradeSchoolID, matching the StudentDB parameter order.
			System.Data.DataTable theResult = theDB.GetStudentNotINFutureStudyListByClass(
				ClassID, GradeSchoolID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Makes the same FutureStudyDB call as GetStudentListFutureStudy but returns the raw
		/// DataSet with all its tables, unconverted.
		/// </summary>
		[WebMethod]			
		public System.Data.DataSet GetStudentOutputListForFutureStudy(string ticket, int SemesterSchoolID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			FutureStudyDB theDB = new FutureStudyDB();
			System.Data.DataSet theResult = theDB.GetStudentListForFutureStudy(SemesterSchoolID);
			return theResult;
		}
		
		/// <summary>
		/// Bulk-loads an array of StudentTemp records for a school number and semester; the whole
		/// array is handed to AddStudent2Temp in one call.
		/// </summary>
		[WebMethod]
		public int InsertStudent2Temp(string ticket, StudentTemp[] StudentList, string SchoolNumber, int SemesterID)
		{
			// The ticket is checked before the data-access object is created, so a rejected call
			// never touches StudentDB.
			if (IsTicketValid(ticket) == false) return -1;
			StudentDB theDB = new StudentDB();
			int result = theDB.AddStudent2Temp(StudentList, SchoolNumber, SemesterID);
			return result;
		}
		
		/// <summary>
		/// Takes two semester IDs, with NewSemesterID passed first as StudentDB expects.
		/// </summary>
		[WebMethod]
		public Student[] GetStudentListBySemester(string ticket, int NewSemesterID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			StudentDB theDB = new StudentDB();
			// The order of the two semester IDs matters: both are ints, so a swap would still
			// compile.
			System.Data.DataTable theResult = theDB.GetStudentListBySemester(NewSemesterID, SemesterID);
			if (theResult != null)
			{
				Student[] theList = new Student[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Student(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Builds MyStudent objects from the first table of MyStudentDB's DataSet, a separate
		/// entity type from Student.
		/// </summary>
		[WebMethod]
		public MyStudent[] GetMyStudentListByClass(string ticket, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return null;

			MyStudentDB theDB = new MyStudentDB();
			System.Data.DataSet theResult = theDB.GetMyStudentListByClass(ClassID);
			if (theResult != null)
			{
				// The array length comes from Tables[0], the same table the loop reads.
				MyStudent[] theList = new MyStudent[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new MyStudent(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Returns every student status, with no filter, mapped from the first table.
		/// </summary>
		[WebMethod]
		public StudentStatus[] GetStudentStatusList(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			StudentStatusDB theDB = new StudentStatusDB();
			System.Data.DataSet theResult =theDB.GetStudentStatusList();
			if (theResult != null)
			{
				StudentStatus[] theList = new StudentStatus[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new StudentStatus(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Lists the temporary student records for one gradeTempID, mapped to StudentTemp objects.
		/// </summary>
		[WebMethod]			
		public StudentTemp[] GetStudentTempList(string ticket, int gradeTempID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudentTempDB theDB = new StudentTempDB();
			System.Data.DataTable theResult = theDB.GetStudentTempList(gradeTempID);
			if (theResult != null)
			{
				StudentTemp[] theList = new StudentTemp[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new StudentTemp(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Forwards every assignment option unchanged and in the same order; what each option
		/// integer and max mean is defined in StudentTempDB.AutoAssignNewStudentsToClasses.
		/// </summary>
		[WebMethod]			
		public int AutoAssignNewStudentsToClasses(string ticket, 
			int gradeTempID, 
			int[] theClassIDList, 
			int StudentNumberOption, 
			int BarcodeOption, 
			int StudentSelectionOption, 
			int max,
			int ClassSelectionOption,
			int TeacherID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudentTempDB theDB = new StudentTempDB();
			// Several option parameters are plain ints in a row, so argument order is the only
			// thing keeping them matched.
			int result = theDB.AutoAssignNewStudentsToClasses(gradeTempID, theClassIDList, StudentNumberOption, 
				BarcodeOption, StudentSelectionOption, max, ClassSelectionOption, TeacherID);
			return result;
		}
		
		/// <summary>
		/// Lists the study records of one class, built from the first table of StudyDB's DataSet.
		/// </summary>
		[WebMethod]
		public Study[] GetStudyListByClass(string ticket, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudyDB theDB = new StudyDB();
			System.Data.DataSet theResult = theDB.GetStudyListByClass(ClassID);
			if (theResult != null)
			{
				Study[] theList = new Study[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Study(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Takes no semester argument; StudyDB decides which semester is current.
		/// </summary>
		[WebMethod]
		public Study[] GetStudyListByCurrentSemester(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudyDB theDB = new StudyDB();
			System.Data.DataSet theResult = theDB.GetStudyListByCurrentSemester();
			if (theResult != null)
			{
				Study[] theList = new Study[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Study(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Single study lookup from a DataRow; a null row gives null.
		/// </summary>
		[WebMethod]
		public Study GetStudyDetail(string ticket, int StudyID)
		{
			if (IsTicketValid(ticket) == false) return null;

			StudyDB theDB = new StudyDB();
			System.Data.DataRow theResult = theDB.GetStudyDetails(StudyID);
			if (theResult != null)
			{
				Study theStudy = new Study(theResult);
				return theStudy;
			}
			else
				return null;
		}
		
		
		/// <summary>
		/// Adds study records for a list of IDs in one class; the array is passed through as
		/// received.
		/// </summary>
		[WebMethod]
		public int InsertStudies(string ticket, int[] IDList, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudyDB theDB = new StudyDB();
			int result = theDB.AddStudies(IDList, ClassID);
			return result;
		}
		
		/// <summary>
		/// Removes study records for a list of IDs in one class, returning StudyDB's result.
		/// </summary>
		[WebMethod]
		public int DeleteStudies(string ticket, int[] IDList, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudyDB theDB = new StudyDB();
			int result = theDB.DeleteStudies(IDList, ClassID);
			return result;
		}
		
		/// <summary>
		/// Returns one study for a student and class pair, taken from the DataSet's first table.
		/// </summary>
		[WebMethod]
		public Study GetStudyDetailByStudentAndClass(string ticket, int StudentID, int ClassID)
		{
			if (IsTicketValid(ticket) == false) 
				return null;

			StudyDB theDB = new StudyDB();
			System.Data.DataSet theResult = theDB.GetStudyDetailByStudentAndClass(StudentID, ClassID);
			if (theResult != null)
			{
				// Only the first row is used; any further matching rows are ignored.
				Study theStudy = new Study(theResult.Tables[0].Rows[0]);
				return theStudy;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Forwards a whole Study object for update.
		/// </summary>
		[WebMethod]
		public int UpdateStudy(string ticket, Study aStudy)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudyDB theDB = new StudyDB();
			int result = theDB.UpdateStudy(aStudy);
			return result;
		}
		
		/// <summary>
		/// Same first-row pattern, keyed by semester and student.
		/// </summary>
		[WebMethod]
		public Study GetStudyDetailBySemesterStudent(string ticket, int SemesterID, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			StudyDB theDB = new StudyDB();
			System.Data.DataSet theResult = theDB.GetStudyDetailBySemesterStudent(SemesterID, StudentID);
			if (theResult != null)
			{
				// When several rows match, the study returned depends on the row order StudyDB's
				// query produces.
				Study theStudy = new Study(theResult.Tables[0].Rows[0]);
				return theStudy;
			}
			else
				return null;
		}

		/// <summary>
		/// Applies the flag-up operation to every study in a class through StudyDB; the int result
		/// is passed back unchanged.
		/// </summary>
		[WebMethod]
		public int SetStudentFlagUpByClass(string ticket, int  ClassID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyDB theDB = new StudyDB();
			int result = theDB.SetStudentFlagUpByClass(ClassID);
			return result;
		}
		
		/// <summary>
		/// Returns a study ID rather than an entity; -1 is also what a failed ticket returns.
		/// </summary>
		[WebMethod]
		public int GetStudyIDByStudentClass(string ticket, int StudentID, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyDB theDB = new StudyDB();
			int result =theDB.GetStudyIDByStudentClass(StudentID, ClassID);
			return result;
		}
		
		
		/// <summary>
		/// Passes a list of IDs and a class ID to StudyDB.StudentsToStudy and returns its int
		/// result.
		/// </summary>
		[WebMethod]
		public int StudentsToStudy(string ticket, int[] IDList, int ClassID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyDB theDB = new StudyDB();
			int result = theDB.StudentsToStudy(IDList, ClassID);
			return result;
		}

		
		
		/// <summary>
		/// Room assignment goes through StudyDB, not a room-specific data class, and takes the
		/// student IDs as one array.
		/// </summary>
		[WebMethod]
		public int AssignStudentBedroom(string ticket, int[] StudentIDList, int RoomID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			StudyDB theDB = new StudyDB();
			int result = theDB.AssignStudentBedroom(StudentIDList, RoomID);
			return result;
		}
		
		/// <summary>
		/// Takes only a room ID; the previous-semester lookup happens inside StudyDB.
		/// </summary>
		[WebMethod]
		public int KeepSameAsLastSemester(string ticket, int RoomID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyDB theDB = new StudyDB();
			int result = theDB.KeepSameAsLastSemester(RoomID);
			return result;
		}
		
		/// <summary>
		/// Lists one student's studies as MyStudy objects from the first table of MyStudyDB's
		/// result.
		/// </summary>
		[WebMethod]
		public MyStudy[] GetStudyListByStudent(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			MyStudyDB theDB = new MyStudyDB();
			System.Data.DataSet theResult = theDB.GetStudyListByStudent(StudentID);
			if (theResult != null)
			{
				MyStudy[] theList = new MyStudy[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new MyStudy(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Returns every study status from the first table, with no filter.
		/// </summary>
		[WebMethod]
		public StudyStatus[] GetStudyStatusList(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			StudyStatusDB theDB = new StudyStatusDB();
			System.Data.DataSet theResult =theDB.GetStudyStatusList();
			if (theResult != null)
			{
				StudyStatus[] theList = new StudyStatus[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new StudyStatus(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Adds a study status from a single string and returns AddStudyStatus's result.
		/// </summary>
		[WebMethod]
		public int InsertStudyStatus(string ticket, string Status)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyStatusDB theDB = new StudyStatusDB();
			int result =theDB.AddStudyStatus(Status);
			return result;
		}

		/// <summary>
		/// Forwards a whole StudyStatus object for update.
		/// </summary>
		[WebMethod]
		public int UpdateStudyStatus(string ticket, StudyStatus theStudyStatus)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudyStatusDB theDB = new StudyStatusDB();
			int result =theDB.UpdateStudyStatus(theStudyStatus);
			return result;
		}

		/// <summary>
		/// Lists the parents linked to one student from the first table of ParentDB's DataSet.
		/// </summary>
		[WebMethod]
		public Parent[] GetParentListByStudent(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			ParentDB theDB = new ParentDB();
			System.Data.DataSet theResult = theDB.GetParentListByStudent(StudentID);
			if (theResult != null)
			{
				Parent[] theList = new Parent[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Parent(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		
		/// <summary>
		/// Adds a parent and links it to the given student in one ParentDB call.
		/// </summary>
		[WebMethod]
		public int InsertParent(string ticket, Parent aParent, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			ParentDB theDB = new ParentDB();
			int result = theDB.AddParent(aParent, StudentID);
			return result;
		}
		
		/// <summary>
		/// Returns one parent built from the first row of the first table.
		/// </summary>
		[WebMethod]
		public Parent GetParentDetail(string ticket, int ParentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			ParentDB theDB = new ParentDB();
			System.Data.DataSet theResult = theDB.GetParentDetails(ParentID);
			if (theResult != null)
			{
				Parent theParent = new Parent(theResult.Tables[0].Rows[0]);
				return theParent;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Forwards a whole Parent object for update.
		/// </summary>
		[WebMethod]
		public int UpdateParent(string ticket, Parent aParent)
		{
			if (IsTicketValid(ticket) == false) return -1;

			ParentDB theDB = new ParentDB();
			int result = theDB.UpdateParent(aParent);
			return result;
		}

		/// <summary>
		/// Links several parent IDs to one student through ParentStudentDB.
		/// </summary>
		[WebMethod]
		public int InsertParentStudent(string ticket, int[] PIDList, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			ParentStudentDB theDB = new ParentStudentDB();
			int result = theDB.AddParentStudent(PIDList, StudentID);
			return result;
		}

		/// <summary>
		/// Removes the single link between one parent and one student.
		/// </summary>
		[WebMethod]
		public int DeleteParentStudent(string ticket, int ParentID, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return -1;

			ParentStudentDB theDB = new ParentStudentDB();
			int result = theDB.DeleteParentStudent(ParentID, StudentID);
			return result;
		}
		
		/// <summary>
		/// Lists all payments of one student from the first table of PaymentDB's DataSet.
		/// </summary>
		[WebMethod]
		public Payment[] GetPaymentListByStudent(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;

			PaymentDB theDB = new PaymentDB();
			System.Data.DataSet theResult = theDB.GetPaymentListByStudent(StudentID);
			if (theResult != null)
			{
				Payment[] theList = new Payment[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Payment(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Lists payments filtered by class and semester.
		/// </summary>
		[WebMethod]
		public Payment[] GetPaymentListByClassSemester(string ticket, int ClassID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			PaymentDB theDB = new PaymentDB();
			System.Data.DataSet theResult = theDB.GetPaymentListByClassSemester(ClassID, SemesterID);
			if (theResult != null)
			{
				Payment[] theList = new Payment[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Payment(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Lists payments filtered by employee and semester.
		/// </summary>
		[WebMethod]
		public Payment[] GetPaymentListByEmployee(string ticket, int EmployeeID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;

			PaymentDB theDB = new PaymentDB();
			System.Data.DataSet theResult = theDB.GetPaymentListByEmployee(EmployeeID, SemesterID);
			if (theResult != null)
			{
				Payment[] theList = new Payment[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Payment(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Returns a double from PaymentDB; -1 on ticket failure, so a real amount of -1 would look
		/// the same as a rejected call.
		/// </summary>
		[WebMethod]
		public double GetPaiedSumByStudentSemester(string ticket, int StudentID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			PaymentDB theDB = new PaymentDB();
			double result = theDB.GetPaiedByStudentSemester(StudentID, SemesterID);
			return result;
		}
		
		/// <summary>
		/// Returns PaymentDB's string result; string.Empty is the ticket-failure value for this
		/// method.
		/// </summary>
		[WebMethod]
		public string MakePayment(string ticket, Payment thePayment)
		{
			if (IsTicketValid(ticket) == false) return string.Empty;
			
			PaymentDB theDB = new PaymentDB();
			string result =theDB.MakePayment(thePayment);
			return result;
		}

		/// <summary>
		/// Unlike the list methods, this returns the raw DataSet and uses null, not an empty
		/// result, to signal no rows.
		/// </summary>
		[WebMethod]
		public System.Data.DataSet GetPaymentsDetailsByEmployee(string ticket, int EmployeeID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;

			PaymentDB theDB = new PaymentDB();
			System.Data.DataSet theResult = theDB.GetPaymentsDetailsByEmployee(EmployeeID, SemesterID);
			// Only the first table's row count is checked; for example, 0 rows returns null, while
			// 5 rows returns the whole DataSet with all its tables.
			if (theResult.Tables[0].Rows.Count > 0) 
				return theResult;
			else
				return null;
		}
		
		
		/// <summary>
		/// Lists payments for one student in one semester.
		/// </summary>
		[WebMethod]
		public Payment[] GetPaymentListByStudentSemester(string ticket, int StudentID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;

			PaymentDB theDB = new PaymentDB();
			System.Data.DataSet theResult = theDB.GetPaymentListByStudentSemester(StudentID, SemesterID);
			if (theResult != null)
			{
				Payment[] theList = new Payment[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Payment(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Lists all titles from a DataTable, with the same empty-table-to-empty-array rule.
		/// </summary>
		[WebMethod]
		public Title[] GetTitleList(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			TitleDB theDB = new TitleDB();
			System.Data.DataTable theResult = theDB.GetTitleList();
			if (theResult != null)
			{
				Title[] theList = new Title[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Title(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Single title lookup from a DataRow.
		/// </summary>
		[WebMethod]
		public Title GetTitleDetail(string ticket, int TitleID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			TitleDB theDB = new TitleDB();
			System.Data.DataRow theResult = theDB.GetTitleDetails(TitleID);
			if (theResult != null)
			{
				Title theTitle = new Title(theResult);
				return theTitle;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Adds a title and returns AddNewTitle's result.
		/// </summary>
		[WebMethod]
		public int InsertTitle(string ticket, Title aTitle)
		{
			if (IsTicketValid(ticket) == false) return -1;

			TitleDB theDB = new TitleDB();
			int result = theDB.AddNewTitle(aTitle);
			return result;
		}
		
		/// <summary>
		/// Forwards a whole Title object for update.
		/// </summary>
		[WebMethod]
		public int UpdateTitle(string ticket, Title aTitle)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			TitleDB theDB = new TitleDB();
			int result = theDB.UpdateTitle(aTitle);
			return result;
		}
		
		/// <summary>
		/// Deletes a title by ID, returning TitleDB's result.
		/// </summary>
		[WebMethod]
		public int DeleteTitle(string ticket, int TitleID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			TitleDB theDB = new TitleDB();
			int result = theDB.DeleteTitle(TitleID);
			return result;
		}

		/// <summary>
		/// Lists all relationships from the first table of RelationshipDB's DataSet.
		/// </summary>
		[WebMethod]
		public Relationship[] GetRelationshipList(string ticket)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			RelationshipDB theDB = new RelationshipDB();
			System.Data.DataSet theResult = theDB.GetRelationshipList();
			if (theResult != null)
			{
				Relationship[] theList = new Relationship[theResult.Tables[0].Rows.Count];
				for (int i = 0; i < theResult.Tables[0].Rows.Count; i++)
				{
					theList[i] = new Relationship(theResult.Tables[0].Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}

		/// <summary>
		/// Returns one relationship from the first row of the first table.
		/// </summary>
		[WebMethod]
		public Relationship GetRelationshipDetail(string ticket, int RelationID)
		{
			if (IsTicketValid(ticket) == false) return null;

			RelationshipDB theDB = new RelationshipDB();
			System.Data.DataSet theResult = theDB.GetRelationshipDetails(RelationID);
			if (theResult != null)
			{
				Relationship theRelationship = new Relationship(theResult.Tables[0].Rows[0]);
				return theRelationship;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Adds a relationship and returns AddNewRelationship's result.
		/// </summary>
		[WebMethod]
		public int InsertRelationship(string ticket, Relationship aRelationship)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			RelationshipDB theDB = new RelationshipDB();
			int result = theDB.AddNewRelationship(aRelationship);
			return result;
		}
		
		/// <summary>
		/// Forwards a whole Relationship object for update.
		/// </summary>
		[WebMethod]
		public int UpdateRelationship(string ticket, Relationship aRelationship)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			RelationshipDB theDB = new RelationshipDB();
			int result = theDB.UpdateRelationship(aRelationship);
			return result;
		}
		
		/// <summary>
		/// Deletes a relationship by ID.
		/// </summary>
		[WebMethod]
		public int DeleteRelationship(string ticket, int RelationID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			RelationshipDB theDB = new RelationshipDB();
			int result = theDB.DeleteRelationship(RelationID);
			return result;
		}
		
		/// <summary>
		/// Stores a student's photo; the byte array arrives through the SOAP call and is passed on
		/// unchanged.
		/// </summary>
		[WebMethod]
		public int InsertStudentPhoto(string ticket, int StudentID, byte[] content)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudentPhotoDB theDB = new StudentPhotoDB();
			int result = theDB.AddStudentPhoto(StudentID, content);
			return result;
		}

		/// <summary>
		/// Replaces a student's photo content, keyed by student ID.
		/// </summary>
		[WebMethod]
		public int UpdateStudentPhoto(string ticket, int StudentID, byte[] content)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudentPhotoDB theDB = new StudentPhotoDB();
			int result = theDB.UpdateStudentPhoto(StudentID, content);
			return result;
		}

		/// <summary>
		/// Removes a student's photo by student ID.
		/// </summary>
		[WebMethod]
		public int DeleteStudentPhoto(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			StudentPhotoDB theDB = new StudentPhotoDB();
			int result = theDB.DeleteStudentPhoto(StudentID);
			return result;
		}
		
		/// <summary>
		/// Returns the photo built from the first row of the first table.
		/// </summary>
		[WebMethod]
		public StudentPhoto GetStudentPhoto(string ticket, int StudentID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			StudentPhotoDB theDB = new StudentPhotoDB();
			System.Data.DataSet theResult = theDB.GetStudentPhoto(StudentID);
			if (theResult != null)
			{
				StudentPhoto thePhoto = new StudentPhoto(theResult.Tables[0].Rows[0]);
				return thePhoto;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Lists absence records for a student and semester; the data-access method name differs
		/// from this web method name.
		/// </summary>
		[WebMethod]
		public AbsentRecord[] GetAbsentByStudentSemester(string ticket, int StudentID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;

			AbsentRecordDB theDB = new AbsentRecordDB();
			System.Data.DataTable theResult = theDB.GetAbsentRecordsByStudentSemester(StudentID, SemesterID);
			if (theResult != null)
			{
				AbsentRecord[] theList = new AbsentRecord[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new AbsentRecord(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Lists behavior entries for a student and semester from a DataTable.
		/// </summary>
		[WebMethod]
		public Behavior[] GetStudentBehaviorListBySemester(string ticket, int StudentID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			BehaviorDB theDB = new BehaviorDB();
			System.Data.DataTable theResult = theDB.GetStudentBehaviorListBySemester(StudentID, SemesterID);
			if (theResult != null)
			{
				Behavior[] theList = new Behavior[theResult.Rows.Count];
				for (int i = 0; i < theResult.Rows.Count; i++)
				{
					theList[i] = new Behavior(theResult.Rows[i]);
				}
				return theList;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Single behavior lookup from a DataRow.
		/// </summary>
		[WebMethod]
		public Behavior GetBehaviorDetails(string ticket, int BehaviorID)
		{
			if (IsTicketValid(ticket) == false) return null;
			
			BehaviorDB theDB = new BehaviorDB();
			System.Data.DataRow theResult = theDB.GetBehaviorDetails(BehaviorID);
			if (theResult != null)
			{
				Behavior theBehavior = new Behavior(theResult);
				return theBehavior;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Adds a behavior record and returns AddBehavior's result.
		/// </summary>
		[WebMethod]
		public int InsertBehavior(string ticket, Behavior theBehavior)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			BehaviorDB theDB = new BehaviorDB();
			int result = theDB.AddBehavior(theBehavior);
			return result;
		}
		
		/// <summary>
		/// Forwards a whole Behavior object for update.
		/// </summary>
		[WebMethod]
		public int UpdateBehavior(string ticket, Behavior theBehavior)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			BehaviorDB theDB = new BehaviorDB();
			int result = theDB.UpdateBehavior(theBehavior);
			return result;
		}
		
		/// <summary>
		/// Passes only the behavior ID; what gets re-sent, and to whom, is decided inside
		/// BehaviorDB.ReEmailAndSMSBehavior.
		/// </summary>
		[WebMethod]
		public int ReEmailAndSMSBehavior(string ticket, int BehaviorID)
		{
			if (IsTicketValid(ticket) == false) return -1;
			
			BehaviorDB theDB = new BehaviorDB();
			int result = theDB.ReEmailAndSMSBehavior(BehaviorID);
			return result;
		}
		
		// check if the ticket is valid
		private bool IsTicketValid(string ticket)
		{ 
			// The cache check comes first, so a ticket the cache does not hold is rejected without
			// decrypting it. The ticket string itself is the cache key.
			if (ticket == null || Context.Cache[ticket] == null)
			{
				return false;
			}
		
			// The decrypted forms-authentication ticket's Name holds the user ID as a decimal
			// string; for example, "42" parses to 42.
			int UserID = int.Parse(System.Web.Security.FormsAuthentication.Decrypt(ticket).Name);
		
			UserDB theDB = new UserDB();
			// The user must still exist: a cached ticket whose user row is no longer found fails
			// the check.
			System.Data.DataRow theResult = theDB.GetUserInfo(UserID);
			
			// Validity depends only on whether a row came back; no field of the user row is
			// inspected.
			if (theResult != null)
				return true;
			else
				return false;
		}
		
	}
}
