/*
 * Exposes an ASP.NET SOAP web service over school records: notices, school info, sister schools
 * and their grade links, study intentions, the logo, documents, item categories, items and
 * statuses, accidents and safety levels, plus SMS sending and an internet-reachability probe.
 * Every method that takes a ticket first passes it to IsTicketValid. That check needs the ticket
 * to be a key in the application cache, to decrypt as a forms-authentication ticket with a numeric
 * name, and to match a user row. A rejected ticket yields null from object-returning methods and
 * -1 from numeric ones. Otherwise each call builds a fresh ALDA_Lib data-access object, so the
 * service keeps no per-call state of its own. Reads copy rows into serializable entity objects,
 * and writes return the data layer's integer unchanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Configuration;

using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// The Namespace URI qualifies the XML elements in this service's SOAP messages and WSDL, and
	/// generated client proxies bind to it, so changing it breaks existing clients.
	/// </summary>
	[WebService(Namespace="http://www.noticeservice.example")]
	public class NoticeWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Designer container that InitializeComponent never fills, so it stays null and the guard
		/// in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public NoticeWS()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Runs whether or not components was disposed, so the WebService base always releases
			// its own resources.
			base.Dispose(disposing);		
		}
		
		#endregion

		#region 布告栏

		/// <summary>
		/// Null here means either a rejected ticket or a null table from NoticeDB, and the caller
		/// cannot tell which. A non-null table with zero rows gives an empty array, not null.
		/// </summary>
		[WebMethod]
		public Notice[] GetNoticeList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			NoticeDB aNoticeDB  = new NoticeDB();
			DataTable aTbl = aNoticeDB.GetNoticeList();
			if (aTbl != null)
			{
				// Rows map one-to-one in table order: a 3-row table gives a Notice[3] whose
				// element 0 is built from Rows[0].
				Notice [] aArray = new Notice[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Notice(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		
		}

		/// <summary>
		/// Same conversion as GetNoticeList, but over NoticeDB.GetActivateNoticeList; which rows
		/// qualify is decided by that query, not here.
		/// </summary>
		[WebMethod]
		public Notice[] GetActivateNoticeList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			NoticeDB aNoticeDB  = new NoticeDB();
			DataTable aTbl = aNoticeDB.GetActivateNoticeList();
			if (aTbl != null)
			{
				Notice [] aArray = new Notice[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Notice(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		
		}

		/// <summary>
		/// Returns null both for a rejected ticket and when NoticeDB gives no row for NoticeID.
		/// </summary>
		[WebMethod]
		public Notice GetNoticeDetails(string ticket,int NoticeID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			NoticeDB aNoticeDB  = new NoticeDB();
			DataRow aRow = aNoticeDB.GetNoticeDetails(NoticeID);
			if (aRow != null)
			{
				Notice aNotice = new Notice(aRow);
				return aNotice;
			}
			return null;
		}

		/// <summary>
		/// Apart from the -1 for a bad ticket, the result comes straight from NoticeDB.AddNotice,
		/// and aNotice is forwarded without any checks here.
		/// </summary>
		[WebMethod]
		public int InsertNotice(string ticket, Notice aNotice)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			NoticeDB aNoticeDB  = new NoticeDB();
			int cnt = aNoticeDB.AddNotice(aNotice);
			return cnt;
		}

		[WebMethod]
		public int UpdateNotice(string ticket, Notice aNotice)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			NoticeDB aNoticeDB  = new NoticeDB();
			int cnt = aNoticeDB.UpdateNotice(aNotice);
			return cnt;
		}

		#endregion

		#region 校信息

		/// <summary>
		/// aSchool starts as null so a single return covers both the found and the not-found case.
		/// The literal true is handed to SchoolDB.GetSchoolInfo, and its meaning is set there.
		/// </summary>
		[WebMethod]
		public School GetSchoolInfo(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			School aSchool = null;
			SchoolDB aSchoolDB  = new SchoolDB();
			DataRow aRow = aSchoolDB.GetSchoolInfo(true);
			if (aRow != null)
			{
				aSchool = new School(aRow);
			}
			return aSchool;
		}
		
		/// <summary>
		/// The School object from the client is forwarded whole, and the count from
		/// SchoolDB.UpdateSchool is returned as is.
		/// </summary>
		[WebMethod]
		public int UpdateSchool(string ticket, School theSchool)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			SchoolDB aSchoolDB  = new SchoolDB();
			int cnt = aSchoolDB.UpdateSchool(theSchool);
			return cnt;
		}

		#endregion

		#region 姐妹学校
		/// <summary>
		/// Only Tables[0] of the returned DataSet is read and any further tables are ignored. A
		/// non-null set must contain at least one table, or Tables[0] throws.
		/// </summary>
		[WebMethod]
		public RelativeSchool[] GetRelativeSchoolList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			DataSet aSet = aRelativeSchoolDB.GetRelativeSchoolList();
			if (aSet != null)
			{
				RelativeSchool [] aArray = new RelativeSchool[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new RelativeSchool(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		
		}

		/// <summary>
		/// Takes the first row of the first table as the record. This assumes a non-null set holds
		/// that row: an empty table makes Rows[0] throw rather than return null, unlike the
		/// DataRow-based details methods such as GetNoticeDetails.
		/// </summary>
		[WebMethod]
		public RelativeSchool GetRelativeSchoolDetails(string ticket, int RelativeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			DataSet aSet = aRelativeSchoolDB.GetRelativeSchoolDetails(RelativeSchoolID);
			if (aSet != null)
			{
				RelativeSchool aRelativeSchool = new RelativeSchool(aSet.Tables[0].Rows[0]);
				return aRelativeSchool;
			}
			return null;
		}
		
		/// <summary>
		/// Same shape as GetRelativeSchoolListByGrade below; only the RelativeSchoolDB query
		/// differs, and that query decides what counts as active.
		/// </summary>
		[WebMethod]
		public RelativeSchool[] GetActiveRelativeSchoolListByGrade(string ticket, int GradeID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			DataSet aSet = aRelativeSchoolDB.GetActiveRelativeSchoolListByGrade(GradeID);
			if (aSet != null)
			{
				RelativeSchool [] aArray = new RelativeSchool[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new RelativeSchool(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// The count from RelativeSchoolDB.AddRelativeSchool is returned unchanged.
		/// </summary>
		[WebMethod]
		public int InsertRelativeSchool(string ticket, RelativeSchool aRelativeSchool)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			int cnt = aRelativeSchoolDB.AddRelativeSchool(aRelativeSchool);
			return cnt;
		}

		[WebMethod]
		public int UpdateRelativeSchool(string ticket, RelativeSchool aRelativeSchool)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			int cnt = aRelativeSchoolDB.UpdateRelativeSchool(aRelativeSchool);
			return cnt;
		}
		#endregion

		#region 升学资料管理
		/// <summary>
		/// Lists sister schools for GradeID through RelativeSchoolDB.GetRelativeSchoolListByGrade,
		/// building RelativeSchool entities row by row from the first table.
		/// </summary>
		[WebMethod]
		public RelativeSchool[] GetRelativeSchoolListByGrade(string ticket, int GradeID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			RelativeSchoolDB aRelativeSchoolDB  = new RelativeSchoolDB();
			DataSet aSet = aRelativeSchoolDB.GetRelativeSchoolListByGrade(GradeID);
			if (aSet != null)
			{
				RelativeSchool [] aArray = new RelativeSchool[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new RelativeSchool(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		
		}

		/// <summary>
		/// Links one grade to many sister schools in one call. The whole ID array goes to
		/// GradeSchoolDB.AddGradeSchool, which handles empty or null arrays and produces the count.
		/// </summary>
		[WebMethod]
		public int InsertGradeSchool(string ticket, int GradeID, int[] RelativeSchoolIDList)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			GradeSchoolDB aGradeSchoolDB  = new GradeSchoolDB();
			int cnt = aGradeSchoolDB.AddGradeSchool(GradeID,RelativeSchoolIDList);
			return cnt;
		}

		/// <summary>
		/// Removes a link by its (GradeID, RelativeSchoolID) pair rather than by a GradeSchoolID.
		/// </summary>
		[WebMethod]
		public int DeleteGradeSchool(string ticket, int GradeID, int RelativeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			GradeSchoolDB aGradeSchoolDB  = new GradeSchoolDB();
			int cnt = aGradeSchoolDB.DeleteGradeSchool(GradeID,RelativeSchoolID);
			return cnt;
		}
		
		/// <summary>
		/// Returns GradeSchool link records for GradeID, as opposed to
		/// GetRelativeSchoolListByGrade, which returns the schools themselves.
		/// </summary>
		[WebMethod]
		public GradeSchool[] GetGradeSchoolListByGrade(string ticket, int GradeID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			GradeSchoolDB aGradeSchoolDB  = new GradeSchoolDB();
			DataSet aSet = aGradeSchoolDB.GetGradeSchoolListByGrade(GradeID);
			if (aSet != null)
			{
				GradeSchool [] aArray = new GradeSchool[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new GradeSchool(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		
		}

		/// <summary>
		/// Uses the first row of the first table as the record, so the same non-empty precondition
		/// as GetRelativeSchoolDetails applies.
		/// </summary>
		[WebMethod]
		public GradeSchool GetGradeSchoolDetails(string ticket, int GradeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			GradeSchoolDB aGradeSchoolDB  = new GradeSchoolDB();
			DataSet aSet = aGradeSchoolDB.GetGradeSchoolDetails(GradeSchoolID);
			if (aSet != null)
			{
				GradeSchool aGradeSchool = new GradeSchool(aSet.Tables[0].Rows[0]);
				return aGradeSchool;
			}
			return null;
		}
		#endregion

		#region 升学意向
		/// <summary>
		/// Enrols many students against one GradeSchoolID in a single call to
		/// FutureStudyDB.AddFutureStudy.
		/// </summary>
		[WebMethod]
		public int InsertFutureStudy(string ticket, int [] StudentIDList, int GradeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			FutureStudyDB aFutureStudyDB  = new FutureStudyDB();
			int cnt = aFutureStudyDB.AddFutureStudy(StudentIDList,GradeSchoolID);
			return cnt;
		}

		/// <summary>
		/// Bulk counterpart of DeleteFutureStudyOneByOne: the whole StudentIDList is removed from
		/// GradeSchoolID in one data-layer call.
		/// </summary>
		[WebMethod]
		public int DeleteFutureStudy(string ticket, int [] StudentIDList, int GradeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			FutureStudyDB aFutureStudyDB  = new FutureStudyDB();
			int cnt = aFutureStudyDB.DeleteFutureStudy(StudentIDList, GradeSchoolID);
			return cnt;
		}

		/// <summary>
		/// Removes a single (StudentID, GradeSchoolID) pair.
		/// </summary>
		[WebMethod]
		public int DeleteFutureStudyOneByOne(string ticket, int StudentID, int GradeSchoolID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			FutureStudyDB aFutureStudyDB  = new FutureStudyDB();
			int cnt = aFutureStudyDB.DeleteFutureStudyOneByOne(StudentID, GradeSchoolID);
			return cnt;
		}
		#endregion
		
		#region 学校标志处理
		/// <summary>
		/// Raw bytes and the type string are forwarded to LogoDB.StoreBlob2DataBase with no size or
		/// type checks here.
		/// </summary>
		[WebMethod]
		public int InsertLogo(string ticket, byte[] content,string type)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			LogoDB aLogoDB  = new LogoDB();
			int cnt = aLogoDB.StoreBlob2DataBase(content,type);
			return cnt;
		}
		/// <summary>
		/// Same forwarding as InsertLogo, but through LogoDB.UpdateBlob2DataBase.
		/// </summary>
		[WebMethod]
		public int UpdateLogo(string ticket, byte[] content, string type)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			LogoDB aLogoDB  = new LogoDB();
			int cnt = aLogoDB.UpdateBlob2DataBase(content,type);
			return cnt;
		}
		
		/// <summary>
		/// Returns the DataSet itself rather than entity objects, so clients receive the data
		/// layer's table layout. The result is null for a bad ticket or when LogoDB returns null.
		/// </summary>
		[WebMethod]
		public DataSet GetLogo(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			LogoDB aLogoDB  = new LogoDB();
			DataSet aSet = aLogoDB.GetLogo();
			return aSet;
		}
		#endregion

		#region 文档管理
		/// <summary>
		/// The Document from the client goes to DocumentDB.UploadDocument whole, and its count is
		/// returned.
		/// </summary>
		[WebMethod]
		public int UploadDocument(string ticket, Document theDocument)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			DocumentDB aDocumentDB  = new DocumentDB();
			int cnt = aDocumentDB.UploadDocument(theDocument);
			return cnt;
		}
		
		/// <summary>
		/// The integer type is passed through to DocumentDB.UpdateDocument, and its meaning is
		/// defined there.
		/// </summary>
		[WebMethod]
		public int UpdateDocument(string ticket, Document theDocument,int type)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			DocumentDB aDocumentDB  = new DocumentDB();
			int cnt = aDocumentDB.UpdateDocument(theDocument, type);
			return cnt;
		}
		
		/// <summary>
		/// Both ClassID and EmployeeID feed one query, and each row of the first table becomes a
		/// MyDocument.
		/// </summary>
		[WebMethod]
		public MyDocument[] GetDocListByClass(string ticket, int ClassID, int EmployeeID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			DocumentDB aDocumentDB  = new DocumentDB();
			DataSet aSet = aDocumentDB.GetDocListByClass(ClassID, EmployeeID);
			if (aSet != null)
			{
				MyDocument [] aArray = new MyDocument[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new MyDocument(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		}
		
		/// <summary>
		/// Uses the first row of the first table, so a non-null set must hold at least one row.
		/// </summary>
		[WebMethod]
		public MyDocument GetMyDocumentDetails(string ticket, int DocumentID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			DocumentDB aDocumentDB  = new DocumentDB();
			DataSet aSet = aDocumentDB.GetMyDocumentDetails(DocumentID);
			if (aSet != null)
			{
				MyDocument aMyDocument = new MyDocument(aSet.Tables[0].Rows[0]);
				return aMyDocument;
			}
			return null;
		}
		
		/// <summary>
		/// Same lookup pattern as GetMyDocumentDetails, but builds a Document. The null test is
		/// inverted here, with the same outcome.
		/// </summary>
		[WebMethod]
		public Document GetDocumentDetails(string ticket, int DocumentID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			DocumentDB aDocumentDB  = new DocumentDB();
			DataSet aSet = aDocumentDB.GetDocumentDetails(DocumentID);
			if (aSet == null)
				return null;
			Document aDocument = new Document(aSet.Tables[0].Rows[0]);
			return aDocument;
		}
		#endregion
	
		#region 物品管理
		#region 物品类别
		/// <summary>
		/// An empty category table yields an empty array; only a null table or a bad ticket yields
		/// null.
		/// </summary>
		[WebMethod]
		public Category[] GetCategoryList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			CategoryDB aCategoryDB  = new CategoryDB();
			DataTable aTbl = aCategoryDB.GetCategoryList();
			if (aTbl != null)
			{
				Category [] aArray = new Category[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Category(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}
		
		[WebMethod]
		public Category GetCategoryDetails(string ticket,int CategoryID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			CategoryDB aCategoryDB  = new CategoryDB();
			// Gives null when CategoryDB returns no row for CategoryID.
			DataRow aRow = aCategoryDB.GetCategoryDetails(CategoryID);
			if (aRow != null)
			{
				Category aCategory = new Category(aRow);
				return aCategory;
			}
			return null;
		}

		[WebMethod]
		public int InsertCategory(string ticket, Category aCategory)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			CategoryDB aCategoryDB  = new CategoryDB();
			int cnt = aCategoryDB.AddCategory(aCategory);
			return cnt;
		}

		[WebMethod]
		public int UpdateCategory(string ticket, Category aCategory)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			CategoryDB aCategoryDB  = new CategoryDB();
			int cnt = aCategoryDB.UpdateCategory(aCategory);
			return cnt;
		}
		
		/// <summary>
		/// Deletes by ID alone, and any further rules for the delete live in
		/// CategoryDB.DeleteCategory.
		/// </summary>
		[WebMethod]
		public int DeleteCategory(string ticket, int CategoryID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			CategoryDB aCategoryDB  = new CategoryDB();
			int cnt = aCategoryDB.DeleteCategory(CategoryID);
			return cnt;
		}
		#endregion
		#region 个人物品类别
		/// <summary>
		/// The ticket is only validated and is not passed to MyCategoryDB, so GetMyCategoryList
		/// receives no user identity from this method.
		/// </summary>
		[WebMethod]
		public MyCategory[] GetMyCategoryList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			MyCategoryDB aMyCategoryDB  = new MyCategoryDB();
			DataTable aTbl = aMyCategoryDB.GetMyCategoryList();
			if (aTbl != null)
			{
				MyCategory [] aArray = new MyCategory[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new MyCategory(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}
		#endregion

		#region 物品维护
		/// <summary>
		/// Reads from a DataSet's first table, while GetItemListByRoom and GetItemListByCheckDate
		/// read a DataTable directly; all three build Item objects the same way.
		/// </summary>
		[WebMethod]
		public Item[] GetItemListByCategory(string ticket, int CategoryID)
		{	
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			ItemDB aItemDB  = new ItemDB();
			DataSet aSet = aItemDB.GetItemListByCategory(CategoryID);
			if (aSet != null)
			{
				Item [] aArray = new Item[aSet.Tables[0].Rows.Count];
				for (int i=0;i<aSet.Tables[0].Rows.Count;i++)
					aArray[i] = new Item(aSet.Tables[0].Rows[i]);
				return aArray;
			}
			return null;
		}
		
		[WebMethod]
		public Item GetItemDetails(string ticket,int ItemID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			ItemDB aItemDB  = new ItemDB();
			DataRow aRow = aItemDB.GetItemDetails(ItemID);
			if (aRow != null)
			{
				Item aItem = new Item(aRow);
				return aItem;
			}
			return null;
		}

		/// <summary>
		/// GenerateBarcode is forwarded untouched to ItemDB.AddItem, which decides what each value
		/// does.
		/// </summary>
		[WebMethod]
		public int InsertItem(string ticket, Item aItem, int GenerateBarcode)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			ItemDB aItemDB  = new ItemDB();
			int cnt = aItemDB.AddItem(aItem,GenerateBarcode);
			return cnt;
		}

		[WebMethod]
		public int UpdateItem(string ticket, Item aItem)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			ItemDB aItemDB  = new ItemDB();
			int cnt = aItemDB.UpdateItem(aItem);
			return cnt;
		}
	
		[WebMethod]
		public Item[] GetItemListByRoom(string ticket, int RoomID)
		{	
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			ItemDB aItemDB  = new ItemDB();
			DataTable aTbl = aItemDB.GetItemListByRoom(RoomID);
			if (aTbl != null)
			{
				Item [] aArray = new Item[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Item(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// The barcode string goes to ItemDB.CheckItem. This method itself produces only the -1 for
		/// a bad ticket, and every other value comes from the data layer.
		/// </summary>
		[WebMethod]
		public int CheckItem(string ticket, string ItemBarcode)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			ItemDB aItemDB  = new ItemDB();
			int cnt = aItemDB.CheckItem(ItemBarcode);
			return cnt;
		}

		/// <summary>
		/// theDateTime arrives as it was deserialized from the SOAP request and is handed to
		/// ItemDB.GetItemListByCheckDate unchanged.
		/// </summary>
		[WebMethod]
		public Item[] GetItemListByCheckDate(string ticket, DateTime theDateTime)
		{	
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			ItemDB aItemDB  = new ItemDB();
			DataTable aTbl = aItemDB.GetItemListByCheckDate(theDateTime);
			if (aTbl != null)
			{
				Item [] aArray = new Item[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Item(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		#endregion

		#region 物品状态
		/// <summary>
		/// Builds one ItemStatus per row, in table order.
		/// </summary>
		[WebMethod]
		public ItemStatus[] GetItemStatusList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}
			
			ItemStatusDB aItemStatusDB  = new ItemStatusDB();
			DataTable aTbl = aItemStatusDB.GetItemStatusList();
			if (aTbl != null)
			{
				ItemStatus [] aArray = new ItemStatus[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new ItemStatus(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// Only the status text is sent, not an ItemStatus object, and the stored record is created
		/// by ItemStatusDB.AddItemStatus.
		/// </summary>
		[WebMethod]
		public int InsertItemStatus(string ticket, string Status)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			ItemStatusDB aItemStatusDB  = new ItemStatusDB();
			int cnt = aItemStatusDB.AddItemStatus(Status);
			return cnt;
		}

		[WebMethod]
		public int UpdateItemStatus(string ticket, ItemStatus aItemStatus)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			ItemStatusDB aItemStatusDB  = new ItemStatusDB();
			int cnt = aItemStatusDB.UpdateItemStatus(aItemStatus);
			return cnt;
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Takes no ticket. It tries the URLs under the app setting keys Url.Google, Url.Yahoo and
		/// Url.Hotmail in that order, each with the same argument 10, and stops at the first
		/// success. It returns false only when all three fail. For example, if the first fails and
		/// the second succeeds, it returns true without trying the third.
		/// </summary>
		[WebMethod]
		public bool IsServerInternetConnected()
		{
			if (!(Com.IsInternetConnected(ConfigurationSettings.AppSettings["Url.Google"],10)))
			{
				if (!(Com.IsInternetConnected(ConfigurationSettings.AppSettings["Url.Yahoo"],10)))
				{
					if (!(Com.IsInternetConnected(ConfigurationSettings.AppSettings["Url.Hotmail"],10)))
					{
						return false;
					}
					return true;
				}
				return true;
			}
			return true;
		}
		#region 短信处理
		/// <summary>
		/// The ticket is checked before connectivity, so -1 for a bad ticket takes precedence over
		/// -2 for no connection. SMS.SendSMS runs only after both checks pass, and its count is
		/// returned. Connectivity here comes from Internet.IsConnectedToInternet, not from
		/// IsServerInternetConnected.
		/// </summary>
		[WebMethod]
		public int SendSMS(string ticket, string [] mobiles, string msg, string sender)
		{
			if (!IsTicketValid(ticket))
			{
				return - 1;
			}

			if (!Internet.IsConnectedToInternet())
			{
				return -2;
			}
			SMS aSMS = new SMS();
			int count = aSMS.SendSMS(mobiles, msg, sender);

			return count;
		}

		/// <summary>
		/// Uses the same -1 and -2 outcomes as SendSMS, returned as doubles in the slot that
		/// otherwise carries the balance from SMS.GetBalance.
		/// </summary>
		[WebMethod]
		public double GetSMSAccount(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			if (!Internet.IsConnectedToInternet())
			{
				return -2;
			}
			SMS aSMS = new SMS();
			double balance = aSMS.GetBalance();

			return balance;
		}
		#endregion

		#region 事故报告

		/// <summary>
		/// The status filter is forwarded to AccidentDB.GetAccidentList without range checks.
		/// </summary>
		[WebMethod]
		public Accident[] GetAccidentList(string ticket, int status)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			AccidentDB aAccidentDB  = new AccidentDB();
			DataTable aTbl = aAccidentDB.GetAccidentList(status);
			if (aTbl != null)
			{
				Accident [] aArray = new Accident[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Accident(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// PersonID and the type string together choose the accidents; how type is matched is
		/// decided by AccidentDB.
		/// </summary>
		[WebMethod]
		public Accident[] GetAccidentListByPerson(string ticket, int PersonID,string type)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			AccidentDB aAccidentDB  = new AccidentDB();
			DataTable aTbl = aAccidentDB.GetAccidentListByPerson(PersonID,type);
			if (aTbl != null)
			{
				Accident [] aArray = new Accident[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Accident(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// Gives null when AccidentDB returns no row for AccidentID.
		/// </summary>
		[WebMethod]
		public Accident GetAccidentDetails(string ticket,int AccidentID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			AccidentDB aAccidentDB  = new AccidentDB();
			DataRow aRow = aAccidentDB.GetAccidentDetails(AccidentID);
			if (aRow != null)
			{
				Accident aAccident = new Accident(aRow);
				return aAccident;
			}
			return null;
		}

		[WebMethod]
		public int InsertAccident(string ticket, Accident aAccident)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			AccidentDB aAccidentDB  = new AccidentDB();
			int cnt = aAccidentDB.AddAccident(aAccident);
			return cnt;
		}

		[WebMethod]
		public int UpdateAccident(string ticket, Accident aAccident)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AccidentDB aAccidentDB  = new AccidentDB();
			int cnt = aAccidentDB.UpdateAccident(aAccident);
			return cnt;
		}

		/// <summary>
		/// Hands the resend for AccidentID to AccidentDB.ReEmailAndSMSAccident. Unlike SendSMS, no
		/// connectivity check runs before that call.
		/// </summary>
		[WebMethod]
		public int ReEMailAndSMSAccident(string ticket, int AccidentID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AccidentDB aAccidentDB  = new AccidentDB();
			int cnt = aAccidentDB.ReEmailAndSMSAccident(AccidentID);
			return cnt;
		}
		#endregion

		#region 班级学生安全级别
		/// <summary>
		/// Same table-to-array conversion as the other list methods, producing Level entities.
		/// </summary>
		[WebMethod]
		public Level[] GetLevelList(string ticket)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			LevelDB aLevelDB  = new LevelDB();
			DataTable aTbl = aLevelDB.GetLevelList();
			if (aTbl != null)
			{
				Level [] aArray = new Level[aTbl.Rows.Count];
				for (int i=0;i<aTbl.Rows.Count;i++)
					aArray[i] = new Level(aTbl.Rows[i]);
				return aArray;
			}
			return null;
		}

		/// <summary>
		/// Backed by LevelDB.GetLevelDetails and returns null when no row matches LevelID.
		/// </summary>
		[WebMethod]
		public Level GetLevelDetail(string ticket,int LevelID)
		{
			if (!IsTicketValid(ticket))
			{
				return null;
			}

			LevelDB aLevelDB  = new LevelDB();
			DataRow aRow = aLevelDB.GetLevelDetails(LevelID);
			if (aRow != null)
			{
				Level aLevel = new Level(aRow);
				return aLevel;
			}
			return null;
		}
		
		[WebMethod]
		public int InsertLevel(string ticket, Level aLevel)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			LevelDB aLevelDB  = new LevelDB();
			int cnt = aLevelDB.AddLevel(aLevel);
			return cnt;
		}

		[WebMethod]
		public int UpdateLevel(string ticket, Level theLevel)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}
			
			LevelDB aLevelDB  = new LevelDB();
			int cnt = aLevelDB.UpdateLevel(theLevel);
			return cnt;
		}
		
		/// <summary>
		/// Deletes by LevelID and returns LevelDB's count unchanged.
		/// </summary>
		[WebMethod]
		public int DeleteLevel(string ticket, int LevelID)
		{
			if (!IsTicketValid(ticket))
			{
				return -1;
			}

			LevelDB aLevelDB  = new LevelDB();
			int cnt = aLevelDB.DeleteLevel(LevelID);
			return cnt;
		}
		#endregion

		#region Validate
		/// <summary>
		/// Gate for every ticketed method. It returns false for a null ticket, for a ticket missing
		/// from the application cache, or for one whose decoded user ID has no user row.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{	
			if (ticket==null)
				return false;
			// The cache lookup runs before decryption, so only strings already present as cache
			// keys are ever decrypted.
			if (Context.Cache[ticket] == null)
				return false;

			// The decrypted ticket's Name is parsed as an int user ID, so a cached ticket whose
			// name is not numeric throws instead of returning false.
			int UserID = int.Parse(System.Web.Security.FormsAuthentication.Decrypt(ticket).Name);
			UserDB theUserDB = new UserDB();
			DataRow dr = theUserDB.GetUserInfo(UserID);
			// Returns true only when UserDB finds a row for that ID.
			if (dr != null)
				return true;
			return false;

		}
		#endregion
	}
}
