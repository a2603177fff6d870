/*
 * Builds the form's navigation tree from the data layer. DisplayRoot clears treeView1, adds a root
 * named after the server, then adds six top-level groups. Each group is filled only when the
 * current user's matching access flag is yes. Every node gets a Tag made of a two-letter prefix
 * plus either 0 for a fixed heading or a record ID, such as "Bu12" for building 12. Nodes are
 * reached through hard-coded positional paths such as Nodes[0].Nodes[1].Nodes[0], so each method
 * relies on its siblings having been added earlier in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
		/***********************TreeDisplay function************************************/
		private void DisplayRoot()
		{
			// working message			
            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgStartDownloading");

			// Clearing first lets this method rebuild the whole tree from scratch; every index
			// path below assumes the root is Nodes[0] and nothing else sits at the top level.
			treeView1.Nodes.Clear();
			treeView1.ShowPlusMinus = true;
			treeView1.ShowLines = true;
			treeView1.ImageList = imageList1; 

			// The root's text is the server taken from the data layer's app info, and its Tag
			// "Rt0" follows the same prefix-plus-number pattern as every other node.
			string sAppInfo = m_aDataLayer.appInfo.Server;
			TreeNode theRootTreeNode = new TreeNode(sAppInfo);
			treeView1.Nodes.Add(theRootTreeNode);
			treeView1.Nodes[0].Tag = "Rt0";
			// Only ImageIndex is set here, so while the root is selected the TreeView's own
			// SelectedImageIndex applies instead of image 0.
			treeView1.Nodes[0].ImageIndex = 0;

			// Groups are added only after the root exists, because each group builder writes
			// through treeView1.Nodes[0].
			DisplayGroup(); 
		}

		/// <summary>
		/// Updates the status message before each group so the user sees which area is loading. The
		/// six builders then run in a fixed order that sets their positions under the root:
		/// Administration 0, Student 1, Administrator 2, Accounting 3, HR 4, Teaching 5. Reordering
		/// these calls would make each builder tag and decorate the wrong sibling, because each one
		/// addresses its node by that hard-coded index.
		/// </summary>
		private void DisplayGroup()
		{
            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingAdministrationData");
			// display administration group
			DisplayOfficeGroup();
            
            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingStudentData");
			// display student group
			DisplayStudentGroup();

            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingSystemAdmiData");
			// display system administration group
			DisplayAdminitratorGroup();

            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingAccountingData");
			// dispaly accounting group
			DisplayAccountingGroup();

            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingHRData");
			// display HR group
			DisplayHRGroup();

            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDownloadingTeachingData");
			// display Teaching group
			DisplayTeachingGroup();
		}

		/// <summary>
		/// The heading node is added for every user; the access flag only decides whether its
		/// children load, so a user without office access still sees an empty Administration node.
		/// </summary>
		private void DisplayOfficeGroup()
		{
			//root level -> Administration
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.Administration")); 
			treeView1.Nodes[0].Nodes.Add(theTreeNode);
			// Index 0 is right only because DisplayGroup calls this builder first, directly after
			// the root was created with no children.
			treeView1.Nodes[0].Nodes[0].Tag=	"Of0";
			treeView1.Nodes[0].Nodes[0].ImageIndex =5;
			treeView1.Nodes[0].Nodes[0].SelectedImageIndex =5;
            if (m_aDataLayer.CurrentUser.UserAccessOffice == IsTrue.yes)
            {
                DisplayOffce();
            }
		}

		/// <summary>
		/// Writes to Nodes[1], so it must run right after the Administration heading has been added
		/// at index 0.
		/// </summary>
		private void DisplayStudentGroup()
		{
			//root level -> Student
			TreeNode theTreeNode = new TreeNode( Helper.GetValueByKey("Global.Student") ); 
			treeView1.Nodes[0].Nodes.Add(theTreeNode);
            treeView1.Nodes[0].Nodes[1].Tag = "St0";
            treeView1.Nodes[0].Nodes[1].ImageIndex = 4;
            treeView1.Nodes[0].Nodes[1].SelectedImageIndex = 4;
            if (m_aDataLayer.CurrentUser.UserAccessStudent == IsTrue.yes)
            {
                DisplayStudent();
            }
		}


		/// <summary>
		/// Same fixed-position pattern at index 2 under the root; its children come from
		/// DisplayAdministrator only when UserAccessAdmin is yes.
		/// </summary>
		private void DisplayAdminitratorGroup()
		{
			//root level -> Administration
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Administrator")); 
			treeView1.Nodes[0].Nodes.Add(theTreeNode);
			treeView1.Nodes[0].Nodes[2].Tag=	 "Ad0";	
			treeView1.Nodes[0].Nodes[2].ImageIndex =6;
			treeView1.Nodes[0].Nodes[2].SelectedImageIndex =6;  
            if (m_aDataLayer.CurrentUser.UserAccessAdmin == IsTrue.yes)
            {
                DisplayAdministrator();
            }
		}

		/// <summary>
		/// Accounting heading at index 3; its children come from DisplayAccounting only when
		/// UserAccessAccounting is yes.
		/// </summary>
		private void DisplayAccountingGroup()
		{
			// root level -> Accounting
			TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAccounting.Accounting")); 
			treeView1.Nodes[0].Nodes.Add(theTreeNode);
			treeView1.Nodes[0].Nodes[3].Tag	= "Ac0";	
			treeView1.Nodes[0].Nodes[3].ImageIndex =7;
			treeView1.Nodes[0].Nodes[3].SelectedImageIndex =7; 
            if (m_aDataLayer.CurrentUser.UserAccessAccounting == IsTrue.yes)
            {
                DisplayAccounting();
            }
		}

		/// <summary>
		/// HR heading at index 4, filled by DisplayHR only when UserAccessHR is yes.
		/// </summary>
		private void DisplayHRGroup()
		{
			// root level -> HR
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.HR")); 
			treeView1.Nodes[0].Nodes.Add(theTreeNode);
			treeView1.Nodes[0].Nodes[4].Tag	=	"Hr0";	
			treeView1.Nodes[0].Nodes[4].ImageIndex =9;
			treeView1.Nodes[0].Nodes[4].SelectedImageIndex =9; 
            if (m_aDataLayer.CurrentUser.UserAccessHR == IsTrue.yes)
            {
                DisplayHR();
            }
		}

		/// <summary>
		/// Teaching heading at index 5, the last group, filled by DisplayTeSemester only when
		/// UserAccessTeaching is yes.
		/// </summary>
		private void DisplayTeachingGroup()
		{
			// root level -> Teaching
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvTeaching.Teaching"));
			treeView1.Nodes[0].Nodes.Add(theTreeNode);			
			treeView1.Nodes[0].Nodes[5].Tag=	"Te0";
			treeView1.Nodes[0].Nodes[5].ImageIndex =25;
			treeView1.Nodes[0].Nodes[5].SelectedImageIndex =25;
            if (m_aDataLayer.CurrentUser.UserAccessTeaching == IsTrue.yes)
            {
                DisplayTeSemester();
            }
		}


		/// <summary>
		/// The five calls add the Administration children in the order Building 0, Defect 1, Notice
		/// board 2, Inventory stock 3, Workplace accident 4, which is the order their hard-coded
		/// indexes expect. Only DisplayBuildingGroup has its own handler. An exception in the other
		/// builders' own lines propagates out through DisplayOfficeGroup, because none of the
		/// callers in this file catch it.
		/// </summary>
		private void DisplayOffce()
		{
			DisplayBuildingGroup();
			DisplayDefectGroup();
            DisplayNoticeBoard();
            DisplayInventoryStock();
            DisplayWorkplaceAccident();
		}

		private void DisplayBuildingGroup()
		{
            // A failure here, including one from loading buildings, is logged and swallowed, so
            // the remaining administration nodes are still added.
            try
            {
                TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.Building"));
                treeView1.Nodes[0].Nodes[0].Nodes.Add(theTreeNode);
                treeView1.Nodes[0].Nodes[0].Nodes[0].Tag = "Bg0";
                treeView1.Nodes[0].Nodes[0].Nodes[0].ImageIndex = 14;
                treeView1.Nodes[0].Nodes[0].Nodes[0].SelectedImageIndex = 14;
                DisplayBuilding();
            }
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Adds a fixed Defect heading with two fixed children: new defects ("Nd0") at index 0 and
		/// fixed defects ("Fd0") at index 1. All three share image 17, and no data is fetched at
		/// this level.
		/// </summary>
		private void DisplayDefectGroup()
		{
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.Defect")); 
			treeView1.Nodes[0].Nodes[0].Nodes.Add(theTreeNode);
            treeView1.Nodes[0].Nodes[0].Nodes[1].Tag = "De0";
            treeView1.Nodes[0].Nodes[0].Nodes[1].ImageIndex =17;
            treeView1.Nodes[0].Nodes[0].Nodes[1].SelectedImageIndex=17; 

			TreeNode theTreeNode1 = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.NewDefect")); 
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes.Add(theTreeNode1);
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Tag = "Nd0";
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[0].ImageIndex = 17;
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[0].SelectedImageIndex = 17; 

			TreeNode theTreeNode2 = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.FixedDefect")); 
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes.Add(theTreeNode2);
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[1].Tag = "Fd0";
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[1].ImageIndex = 17;
            treeView1.Nodes[0].Nodes[0].Nodes[1].Nodes[1].SelectedImageIndex = 17; 
		}

        private void DisplayNoticeBoard()
        {
            // Fixed leaf at index 2 under Administration; no data is loaded beneath it.
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.NoticeBoard"));
            treeView1.Nodes[0].Nodes[0].Nodes.Add(theTreeNode);
            treeView1.Nodes[0].Nodes[0].Nodes[2].Tag = "Nb0";
            treeView1.Nodes[0].Nodes[0].Nodes[2].ImageIndex = 27;
            treeView1.Nodes[0].Nodes[0].Nodes[2].SelectedImageIndex = 27;
        }

        private void DisplayInventoryStock()
        {
            // DisplayCategory fills this node at index 3, so the node must be added before that
            // call.
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.InventoryStock"));
            treeView1.Nodes[0].Nodes[0].Nodes.Add(theTreeNode);
            treeView1.Nodes[0].Nodes[0].Nodes[3].Tag = "Pp0";
            treeView1.Nodes[0].Nodes[0].Nodes[3].ImageIndex = 20;
            treeView1.Nodes[0].Nodes[0].Nodes[3].SelectedImageIndex = 20;

            DisplayCategory();
        }

        private void DisplayWorkplaceAccident()
        {
            // Fixed leaf at index 4, the last Administration child.
            TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.WorkplaceAccident"));
            treeView1.Nodes[0].Nodes[0].Nodes.Add(theTreeNode);
            treeView1.Nodes[0].Nodes[0].Nodes[4].Tag = "Wa0";
            treeView1.Nodes[0].Nodes[0].Nodes[4].ImageIndex = 1;
            treeView1.Nodes[0].Nodes[0].Nodes[4].SelectedImageIndex = 1;
        }

		/// <summary>
		/// Fetches all buildings and rebuilds the Building heading's children. Each building
		/// becomes a node tagged "Bu" plus its ID, and DisplayFloor then fills it. Because the
		/// children are cleared first, Add places building i at index i, which the Nodes[i] lookups
		/// and the index passed to DisplayFloor rely on. A null list leaves existing children
		/// untouched; an empty array clears them and adds nothing.
		/// </summary>
		private void DisplayBuilding()
		{
			try
			{
				// Reassigns the same image list that DisplayRoot already set, so the images shown
				// do not change.
				treeView1.ImageList = imageList1; 
				// get building list
				BuildingWR.Building[] theBuildingList = m_aDataLayer.GetBuildingList();
				// create buildings list 
				if(theBuildingList!=null)
				{
					treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes.Clear();
					for(int i=0; i<theBuildingList.Length; i++)
					{	
						TreeNode aTreeNode = new TreeNode(theBuildingList[i].BuildingName); 
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes.Add(aTreeNode);                        
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[i].Tag = "Bu" + theBuildingList[i].BuildingID.ToString();
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[i].ImageIndex = 14;
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[i].SelectedImageIndex = 14;
						// Floors are loaded per building inside the loop, so the data layer is
						// called once for each building; an exception there is caught in
						// DisplayFloor and the loop continues.
						DisplayFloor(theBuildingList[i].BuildingID, i);
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// index is the building's position under the Building heading, taken from
		/// DisplayBuilding's loop, and BID is the ID sent to the data layer. Floors are tagged "Fl"
		/// plus the floor ID with image 21. The same clear-then-add rule keeps floor i at index i,
		/// and a null list leaves the building node unchanged.
		/// </summary>
		private void DisplayFloor(int BID, int index)
		{
			try
			{
				treeView1.ImageList = imageList1; 
				// get floor list by building
				BuildingWR.Floor[] theFloorList = m_aDataLayer.GetFloorListByBuilding(BID);
				// create floor node list 
				if(theFloorList!=null)
				{
					treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[index].Nodes.Clear();
					for(int i=0; i<theFloorList.Length; i++)
					{						
						TreeNode aTreeNode = new TreeNode(theFloorList[i].FloorName); 
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[index].Nodes.Add(aTreeNode);                        
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[index].Nodes[i].Tag = "Fl" + theFloorList[i].FloorID.ToString();
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[index].Nodes[i].ImageIndex = 21;
						treeView1.Nodes[0].Nodes[0].Nodes[0].Nodes[index].Nodes[i].SelectedImageIndex = 21;
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}


        /// <summary>
        /// Unlike the building and floor loaders, this one clears the Inventory stock node before
        /// fetching, so a null result leaves that node empty instead of keeping old categories. The
        /// fetched array is also stored in the theCategoryList field. Each node is tagged "Ca" plus
        /// its ID; for example, category 4 gives "Ca4".
        /// </summary>
        private void DisplayCategory()
        {
            try
            {
                treeView1.Nodes[0].Nodes[0].Nodes[3].Nodes.Clear();
                treeView1.ImageList = imageList1;
                // get category list
                theCategoryList = m_aDataLayer.GetCategoryList();
                // create categories list 
                if (theCategoryList != null)
                {
                    for (int i = 0; i < theCategoryList.Length; i++)
                    {
                        TreeNode aTreeNode = new TreeNode(theCategoryList[i].CategoryName);
                        treeView1.Nodes[0].Nodes[0].Nodes[3].Nodes.Add(aTreeNode);
                        treeView1.Nodes[0].Nodes[0].Nodes[3].Nodes[i].Tag = "Ca"+theCategoryList[i].CategoryID.ToString();
                        treeView1.Nodes[0].Nodes[0].Nodes[3].Nodes[i].ImageIndex = 20;
                        treeView1.Nodes[0].Nodes[0].Nodes[3].Nodes[i].SelectedImageIndex = 20;
                    }
                }
            }
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
        }

		/// <summary>
		/// Adds the Semester heading at index 0 and then the related-schools heading at index 1
		/// under the Student group; the fixed indexes depend on this order.
		/// </summary>
		private void DisplayStudent()
		{
			DisplaySeGroup();
			DisplaySchoolGroup();
		}

		private void DisplaySeGroup()
		{
            // Clearing here makes indexes 0 and 1 free for this method and DisplaySchoolGroup when
            // the Student group is rebuilt.
            treeView1.Nodes[0].Nodes[1].Nodes.Clear();
			TreeNode treenodeIJ = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Semester")); 
			treeView1.Nodes[0].Nodes[1].Nodes.Add(treenodeIJ);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Tag = "Sp0";
			treeView1.Nodes[0].Nodes[1].Nodes[0].ImageIndex = 12;
			treeView1.Nodes[0].Nodes[1].Nodes[0].SelectedImageIndex = 12;

			DisplaySemester();
		}

		private void DisplaySchoolGroup()
		{
			// Adds only a fixed heading; no school data is loaded under it here.
			TreeNode treenodeIJ = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.RelativeSchools")); 
			treeView1.Nodes[0].Nodes[1].Nodes.Add(treenodeIJ);
			treeView1.Nodes[0].Nodes[1].Nodes[1].Tag = "Sc0";
			treeView1.Nodes[0].Nodes[1].Nodes[1].ImageIndex = 31;
			treeView1.Nodes[0].Nodes[1].Nodes[1].SelectedImageIndex = 31; 
		}

		/// <summary>
		/// Loads every semester into the theSemesterList field and adds one node per semester under
		/// the Semester heading, tagged "Se" plus the semester ID. DisplayGrade then receives the
		/// loop counter as the semester's position, so semester nodes must stay in list order with
		/// nothing in between.
		/// </summary>
		private void DisplaySemester()
		{
			try
			{
				treeView1.ImageList = imageList1; 
				// get semester list
				theSemesterList = m_aDataLayer.GetSemesterList();
				// create semesters list 
				if(theSemesterList!=null)
				{
					treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.Clear();
					for(int i=0; i<theSemesterList.Length; i++)
					{						
						TreeNode aTreeNode = new TreeNode(theSemesterList[i].SemesterName); 

						// Text color marks the status: waiting is gray, running red and finished
						// blue; any other status keeps the TreeView's default color.
						switch(theSemesterList[i].SemesterStatus)
						{
							case SemesterStatus._WAITING:
							{
                                aTreeNode.ForeColor = Color.Gray;
								break;
							}
							case SemesterStatus._RUNNING:
							{
                                aTreeNode.ForeColor = Color.Red;
								break;
							}
							case SemesterStatus._FINISHED:
							{
                                aTreeNode.ForeColor = Color.Blue;
								break;
							}
						}

						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i].Tag = "Se" + theSemesterList[i].SemesterID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i].ImageIndex = 12;
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i].SelectedImageIndex = 12;						
						// Each grade subtree is built right after its semester node, and grade
						// errors are logged inside DisplayGrade, so the next semester is still
						// processed.
						DisplayGrade(i, theSemesterList[i].SemesterID); 
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Adds each grade of semester j under that semester's node and may append a Future study
		/// node right after it, depending on the school type and the grade's GradeTempID. Because
		/// those extra nodes are interleaved, the loop counter i cannot serve as the child
		/// position; index counts every child added so far. The fetched array goes into the
		/// theGradeList field, so that field ends up holding the most recent call's result.
		/// </summary>
		private void DisplayGrade(int j, int SemesterID)
		{
			try
			{
                theGradeList = m_aDataLayer.GetGradeListBySemester(SemesterID); 
				if(theGradeList!=null)
				{
					// A null list leaves the semester node unchanged; otherwise its children are
					// rebuilt from empty, so index 0 matches the first grade added.
					treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes.Clear();           
					// Example with school type 1 and grades whose GradeTempID values are 5 and 6:
					// the first grade is child 0 (index becomes 1), the second is child 1 (index
					// 2), its Future study node is appended as child 2, and index ends at 3.
					int index = 0;
					for(int i=0; i<theGradeList.Length; i++)
					{
						int GradeID = theGradeList[i].GradeID;
						TreeNode aTreeNode = new TreeNode(theGradeList[i].GradeName); 
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Tag = "Gd" + GradeID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].ImageIndex = 28;
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].SelectedImageIndex = 28;					
						// Called before index is incremented, so the classes go under the grade
						// node that was just added.
						DisplayClass(j, GradeID, index);
						index++;
						int GradeTempID = theGradeList[i].GradeTempID;
						int FutureGradeID = 0;
						// The school type decides which GradeTempID values get a Future study node
						// and which position value is passed on; types other than 1 to 6 never add
						// one. For example, with type 2 a grade with GradeTempID 9 gets position
						// 10, while GradeTempID 7 gets none; with type 6, GradeTempID 12 gives 14.
						switch(m_aDataLayer.appInfo.SchoolType)
						{
							case 1:
							{
								if(GradeTempID==6)
								{
									FutureGradeID = 6;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									// Advancing index keeps it equal to the number of children
									// under the semester node, so the next grade's Tag lands on
									// the correct node.
									index=index+1;
								}
								break;
							}
							case 2:
							{
								if(GradeTempID==6)
								{
									FutureGradeID = 6;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								else if(GradeTempID==9)
								{
									FutureGradeID = 10;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								break;
							}
							case 3:
							{
								if(GradeTempID==9)
								{
									FutureGradeID = 3;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								} 
								break;
							}
							case 4:
							{
                                if (GradeTempID == 9)
                                {
									FutureGradeID = 3;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								else if(GradeTempID==12)
								{
									FutureGradeID = 7;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								break;
							}
							case 5:
							{
								if(GradeTempID==12)
								{
									FutureGradeID = 3;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
		 						} 
								break;
							}
							case 6:
							{

								if(GradeTempID==6)
								{
									FutureGradeID = 6;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								else if(GradeTempID==9)
								{
									FutureGradeID = 10;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
								}
								else if(GradeTempID==12)
								{
									FutureGradeID = 14;
									DisplayFutureStudy(j, FutureGradeID, GradeID);
									index=index+1;
		 						} 
								break;
							}
						}
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Appends a Future study heading under semester j. It then sets the Tag, "Fs" plus the
		/// grade ID, and the images on the child at position, the value chosen by DisplayGrade's
		/// school-type switch. DisplaySchoolList gets the same j, position and grade ID, so the
		/// schools are placed under that same child.
		/// </summary>
		private void DisplayFutureStudy(int j, int position, int GradeID)
		{
			try
			{				
				TreeNode treenodeIJ = new TreeNode( Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.FutureStudy")); 
				treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes.Add(treenodeIJ);
				treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Tag = "Fs" + GradeID;
				treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].ImageIndex = 31;
				treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].SelectedImageIndex = 31;                    
			
				DisplaySchoolList(j, position, GradeID);
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		
		/// <summary>
		/// Fetches the related schools for the grade into the theGradeSchoolList field and rebuilds
		/// the children of the node at position under semester j, tagging each one "Sl" plus its
		/// GSID. A null result leaves that node's existing children in place.
		/// </summary>
		private void DisplaySchoolList(int j, int position, int GradeID)
		{
			try
            {
                theGradeSchoolList = m_aDataLayer.GetGradeSchoolListByGrade(GradeID); 
				if(theGradeSchoolList!=null)
				{
					treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Nodes.Clear();           
					for(int i=0; i<theGradeSchoolList.Length; i++)
					{
						TreeNode aTreeNode = new TreeNode(theGradeSchoolList[i].GSRelativeSchoolName); 
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Nodes[i].Tag	=	 "Sl" + theGradeSchoolList[i].GSID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Nodes[i].ImageIndex = 31;	
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[position].Nodes[i].SelectedImageIndex = 31; 
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Loads the active classes of one grade under the grade node at position index of semester
		/// j. Each class shows image 10, or 11 while selected, and is tagged "Cl" plus its ID. Each
		/// class then gets five fixed children in this order: students 0, subjects 1, timetables 2,
		/// attendance 3, documents 4. An exception in any helper is logged here and ends the loop
		/// for this grade's remaining classes.
		/// </summary>
		private void DisplayClass(int j, int GradeID, int index)
		{
			try
			{
                ClassWR.Class[] theClassList = m_aDataLayer.GetActiveClassListByGrade(GradeID); 
				if(theClassList!=null)
				{
					treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes.Clear();           
					for(int i=0; i<theClassList.Length; i++)
					{
						TreeNode aTreeNode = new TreeNode(theClassList[i].ClassName); 
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[i].Tag = "Cl" + theClassList[i].ClassID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[i].ImageIndex = 10;
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[i].SelectedImageIndex = 11;
						DisplayClassStudent(j, theClassList[i].ClassID, index, i);
						DisplayClassSubject(j, theClassList[i].ClassID, index, i);
						DisplayClassTimetable(j, theClassList[i].ClassID, index, i);
						DisplayClassAttendance(j, theClassList[i].ClassID, index, i);
						DisplayClassDocument(j, theClassList[i].ClassID, index, i);	} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// idx is the class's position under its grade; this child must be the first one added to
		/// the class node, because its Tag is set on Nodes[0].
		/// </summary>
		private void DisplayClassStudent(int j, int ClassID, int index, int idx)
		{
			TreeNode aTreeNode = new TreeNode(Helper.GetValueByKey("Global.Student")); 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes.Add(aTreeNode);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[0].Tag = "Cs" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[0].ImageIndex = 13;
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[0].SelectedImageIndex = 13;
		}

		/// <summary>
		/// Must follow DisplayClassStudent, since it addresses the newly added node as Nodes[1].
		/// </summary>
		private void DisplayClassSubject(int j, int ClassID, int index, int idx)
		{
			TreeNode aTreeNode = new TreeNode(Helper.GetValueByKey("Global.Subject")); 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes.Add(aTreeNode);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Tag = "Cb" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].ImageIndex = 18; 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].SelectedImageIndex = 18;
		}

		/// <summary>
		/// Expects the class node at idx to already have its subject child at index 1. It rebuilds
		/// that child's children from GetOfferListByClass, tagging each offer "Oe" plus its ID,
		/// then adds each offer's assignments through DisplayOfAssignment with the offer's position
		/// i passed as ix.
		/// </summary>
		private void DisplayOffer(int j, int ClassID, int index, int idx)
		{
			try
			{
                SubjectWR.Offer[] theOfferList = m_aDataLayer.GetOfferListByClass(ClassID); 
				if(theOfferList!=null)
				{
					treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes.Clear();           
					for(int i=0; i<theOfferList.Length; i++)
					{
						TreeNode aTreeNode = new TreeNode(theOfferList[i].OfferSubjectName); 
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].Tag	 = "Oe" + theOfferList[i].OfferID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].ImageIndex = 23;
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].SelectedImageIndex = 23;
						DisplayOfAssignment(j, theOfferList[i].OfferID, index, idx, i);
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Adds one node per assignment under offer ix, tagged "As" plus the assignment ID, with
		/// the same image 23 as the offers. It does not clear first, so Nodes[i] is the node just
		/// added only when the offer node starts with no children, as it does right after
		/// DisplayOffer creates it.
		/// </summary>
		private void DisplayOfAssignment(int j, int OfferID, int index, int idx, int ix)
		{
			try
			{
                SubjectWR.Assignment[] theAssignmentList = m_aDataLayer.GetAssignmentListByOffer(OfferID); 
				if(theAssignmentList!=null)
				{								
					for(int i=0; i<theAssignmentList.Length; i++)
					{
						TreeNode aTreeNode = new TreeNode(theAssignmentList[i].AssignmentName); 
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[ix].Nodes.Add(aTreeNode);
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[ix].Nodes[i].Tag	 = "As" + theAssignmentList[i].AssignmentID.ToString();
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[ix].Nodes[i].ImageIndex = 23;
						treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[1].Nodes[ix].Nodes[i].SelectedImageIndex = 23;
					} 
				}
			}
            catch (Exception exp)
            {
                LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
            }
		}

		/// <summary>
		/// Third class child, at index 2, so DisplayClassStudent and DisplayClassSubject must
		/// already have run.
		/// </summary>
		private void DisplayClassTimetable(int j, int ClassID, int index, int idx)
		{
			TreeNode aTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Timetables")); 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes.Add(aTreeNode);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[2].Tag = "Ct" + ClassID.ToString();	
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[2].ImageIndex = 19;
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[2].SelectedImageIndex = 19;
		}

		/// <summary>
		/// Fourth class child, at index 3, tagged "Ar" plus the class ID with image 30.
		/// </summary>
		private void DisplayClassAttendance(int j, int ClassID, int index, int idx)
		{
            TreeNode aTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Attendance")); 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes.Add(aTreeNode);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[3].Tag = "Ar" + ClassID.ToString();	
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[3].ImageIndex = 30;
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[3].SelectedImageIndex = 30;
		}

		/// <summary>
		/// Fifth class child, at index 4; like the class node itself, it switches image when
		/// selected (32 normally, 33 selected).
		/// </summary>
		private void DisplayClassDocument(int j, int ClassID, int index, int idx)
		{
			TreeNode aTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Documents")); 
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes.Add(aTreeNode);
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[4].Tag = "Dc" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[4].ImageIndex = 32;
			treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[j].Nodes[index].Nodes[idx].Nodes[4].SelectedImageIndex = 33;
		}

		/// <summary>
		/// Clears the Administrator group, then adds Users at index 0 and Online users at index 1;
		/// DisplayConfigration runs last, after both fixed entries exist.
		/// </summary>
		private void DisplayAdministrator()
		{
			treeView1.Nodes[0].Nodes[2].Nodes.Clear(); 
			DisplayUsers();
			DisplayUsersOnline();
			DisplayConfigration();
		}

		private void DisplayUsers()
		{
			// Fixed leaf tagged "Us0" and placed at index 0, which the preceding clear in
			// DisplayAdministrator guarantees.
			TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Users")); 
			treeView1.Nodes[0].Nodes[2].Nodes.Add(theTreeNode);
			treeView1.Nodes[0].Nodes[2].Nodes[0].Tag = "Us0";
			treeView1.Nodes[0].Nodes[2].Nodes[0].ImageIndex=24;
			treeView1.Nodes[0].Nodes[2].Nodes[0].SelectedImageIndex = 24;
		}

		private void DisplayUsersOnline()
		{
			// Shares image 24 with the Users node and sits at index 1, so it must run after
			// DisplayUsers.
			TreeNode theTreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.OnlineUsers")); 
			treeView1.Nodes[0].Nodes[2].Nodes.Add(theTreeNode);
			treeView1.Nodes[0].Nodes[2].Nodes[1].Tag = "Ul0";
			treeView1.Nodes[0].Nodes[2].Nodes[1].ImageIndex=24;
			treeView1.Nodes[0].Nodes[2].Nodes[1].SelectedImageIndex = 24;
		}
	}
}
