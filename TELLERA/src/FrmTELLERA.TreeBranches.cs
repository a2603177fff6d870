/*
 * Builds the branches of the form's navigation tree and resets it to a short closed view.
 * Configuration groups go under the third child of root node 0, HR entries under its fifth child,
 * semesters with grades and classes under its fourth child, and semesters with classes and five
 * fixed entries each under its sixth child. Every node gets a Tag made of a two-letter prefix plus
 * a record ID or 0, and image indexes into imageList1. Helpers add a node and then reach it again
 * by a hard-coded or loop index, so the call order and any earlier Clear decide which node gets
 * styled. Semester and subject lists are cached in fields and loaded from m_aDataLayer only while
 * null, and load failures are logged, not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALDA_Lib;
using AxSHDocVw;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{

		#region Private, Local Methods

		#region System Admin

		#region Sub Display

		/// <summary>
		/// Adds the configuration node, then its nine groups. The new node is styled as Nodes[2],
		/// so the parent must already hold exactly two children; this method does not clear it.
		/// </summary>
		private void DisplayConfigration()
		{
			// The label is text looked up by key through Helper.GetValueByKey. The same pattern
			// supplies the label of every fixed node in this file.
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Configuration"));
			treeView1.Nodes[0].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Tag = "Cf0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].SelectedImageIndex = 17;

                	//(a.2.*.1) Title
			DisplayTitleGroup();
			
			//(a.2.*.2) Relationship
			DisplayRelationshipGroup();

			//(a.2.*.3) Item Status
			DisplayItemStatusGroup();
			
			//(a.2.*.4) Room Type
			DisplayRoomTypeGroup();
			
			//(a.2.*.5) Study Status
			DisplayStudyStatusGroup();
			
			//(a.2.*.6) Grading
			DisplayGradingGroup();
			
			//(a.2.*.7) TimeSheet
			DisplayTimeSheetGroup();
			
			//(a.2.*.8) Weeks per Semester
			DisplayWeekGroup();
			
			//(a.2.*.9) Absent Type
			DisplayAbsentTypeGroup();
		}

		/// <summary>
		/// Adds the first of the nine configuration groups at index 0. Each later group helper
		/// styles the index equal to the number of groups added before it: Relationship 1, Item
		/// Status 2, and so on up to Absent Type 8. They must therefore run in the order
		/// DisplayConfigration calls them.
		/// </summary>
		private void DisplayTitleGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Title"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[0].Tag = "Tl0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[0].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[0].SelectedImageIndex = 17;
		}

		/// <summary>
		/// Second group: it takes index 1 only if the Title group was added just before.
		/// </summary>
		private void DisplayRelationshipGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Relationship"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[1].Tag = "Rs0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[1].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[1].SelectedImageIndex = 17;
		}
		
		private void DisplayItemStatusGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[2].Tag = "Is0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[2].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[2].SelectedImageIndex = 17;
		}
		
		/// <summary>
		/// Fourth group: it is styled as Nodes[3] and so depends on the three groups before it.
		/// </summary>
		private void DisplayRoomTypeGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.RoomType"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[3].Tag = "Rp0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[3].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[3].SelectedImageIndex = 17;

		}
		
		private void DisplayStudyStatusGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[4].Tag = "Ys0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[4].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[4].SelectedImageIndex = 17;

		}
		
		private void DisplayGradingGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Grading"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[5].Tag = "Gn0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[5].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[5].SelectedImageIndex = 17;
		}
		
		/// <summary>
		/// Seventh group: it is styled as Nodes[6] and so depends on the six groups before it.
		/// </summary>
		private void DisplayTimeSheetGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Timesheet"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[6].Tag = "Th0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[6].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[6].SelectedImageIndex = 17;
		}
		
		private void DisplayWeekGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.WeeksPerSemester"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[7].Tag = "We0";
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[7].ImageIndex = 17;
                	treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[7].SelectedImageIndex = 17;
		}
		
		/// <summary>
		/// Ninth and last group, at index 8. Its label key sits under FrmStudent, not under the
		/// tree-view keys the other groups use.
		/// </summary>
		private void DisplayAbsentTypeGroup()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmStudent.AbsentType"));
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes.Add(New_TreeNode);
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[8].Tag = "As0";
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[8].ImageIndex = 17;
			treeView1.Nodes[0].Nodes[2].Nodes[2].Nodes[8].SelectedImageIndex = 17;
		}
		
		#endregion
			
		#endregion
	
		#region Human resource

		#region Sub Display

		/// <summary>
		/// Clears the HR branch first so its three fixed children land at indexes 0, 1 and 2, which
		/// are the indexes the helpers style. The call order Employees, Subject Groups, Positions
		/// must match them.
		/// </summary>
		private void DisplayHR()
		{
			treeView1.Nodes[0].Nodes[4].Nodes.Clear();

			//(d.1) Employees
			DisplayEmplyees();
			
			//(d.2) Subject Groups
			DisplaySubjectGroups();
			
			//(d.3) Positions
			DisplayPositions();
		}

		private void DisplayEmplyees()
		{
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.EmployeeList"));
			treeView1.Nodes[0].Nodes[4].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[4].Nodes[0].Tag = "Em0";
                	treeView1.Nodes[0].Nodes[4].Nodes[0].ImageIndex = 25;
                	treeView1.Nodes[0].Nodes[4].Nodes[0].SelectedImageIndex = 25;
		}

		/// <summary>
		/// Adds the subject group node at index 1, then fills it with one child per subject.
		/// </summary>
		private void DisplaySubjectGroups()
		{
			//(d.2) Subject Groups
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.SubjectGroup"));
			treeView1.Nodes[0].Nodes[4].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[4].Nodes[1].Tag = "Sg0";
                	treeView1.Nodes[0].Nodes[4].Nodes[1].ImageIndex = 18;
                	treeView1.Nodes[0].Nodes[4].Nodes[1].SelectedImageIndex = 18;
		
			DisplaySubjectsList();
		}

		private void DisplaySubjectsList()
		{
			try
			{
				// The image list is reassigned before building nodes so their ImageIndex values
				// resolve against imageList1.
				treeView1.ImageList = imageList1;
			
				// theSubjectList is fetched once and reused on later refreshes. If the data layer
				// returns null, the field stays null and the next call fetches again.
				if (theSubjectList == null)
				{
					theSubjectList = m_aDataLayer.GetSubjectList();
				}
				
				if (theSubjectList != null)
				{
					// Clearing before the loop keeps child positions equal to theIndex, so
					// Nodes[theIndex] is the node just added.
					treeView1.Nodes[0].Nodes[4].Nodes[1].Nodes.Clear();
					
					for (int theIndex = 0; theIndex < theSubjectList.Length; theIndex++)
					{
						TreeNode New = new TreeNode(theSubjectList[theIndex].SubjectName);
						treeView1.Nodes[0].Nodes[4].Nodes[1].Nodes.Add(New);	
					
						// Tag is "Sb" plus the subject ID; for example, SubjectID 7 gives "Sb7".
						treeView1.Nodes[0].Nodes[4].Nodes[1].Nodes[theIndex].Tag = "Sb" + theSubjectList[theIndex].SubjectID.ToString();
						treeView1.Nodes[0].Nodes[4].Nodes[1].Nodes[theIndex].ImageIndex = 18;
                				treeView1.Nodes[0].Nodes[4].Nodes[1].Nodes[theIndex].SelectedImageIndex = 18;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception stops the loop and is only logged. Subjects added before it stay
				// in the tree.
				LogError.Write( ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void DisplayPositions()
		{
			//(d.3) Positions
			TreeNode New_TreeNode = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.Position"));
			treeView1.Nodes[0].Nodes[4].Nodes.Add(New_TreeNode);
                	treeView1.Nodes[0].Nodes[4].Nodes[2].Tag = "Ps0";
                	treeView1.Nodes[0].Nodes[4].Nodes[2].ImageIndex = 22;
                	treeView1.Nodes[0].Nodes[4].Nodes[2].SelectedImageIndex = 22;
		}
		
		#endregion

		#endregion

		#region Accounting

		#region Sub Display

		/// <summary>
		/// Clears the accounting branch. DisplayAcSemester does not clear it, and relies on this so
		/// that each semester's index equals its loop index.
		/// </summary>
		private void DisplayAccounting()
		{
            		treeView1.Nodes[0].Nodes[3].Nodes.Clear();

			//(b.1) Semesters
			DisplayAcSemester();			
		}
		
		private void DisplayAcSemester()
		{
			try
			{
				treeView1.ImageList = imageList1;
				
				// Shares the theSemesterList cache with DisplayTeSemester, so whichever runs first
				// loads it for both.
				if (theSemesterList == null)
				{
					theSemesterList = m_aDataLayer.GetSemesterList();
				}
				
				if (theSemesterList != null)
				{
					for (int theIndex = 0; theIndex < theSemesterList.Length; theIndex++)
					{
						TreeNode New = new TreeNode(theSemesterList[theIndex].SemesterName);
						// Colour marks status: waiting is gray, running red, finished blue. Any
						// other status keeps the default colour.
						switch (theSemesterList[theIndex].SemesterStatus)
						{
							case SemesterStatus._WAITING:
								New.ForeColor = System.Drawing.Color.Gray;
								break;
							case SemesterStatus._RUNNING:
								New.ForeColor = System.Drawing.Color.Red;
								break;
							case SemesterStatus._FINISHED:
								New.ForeColor = System.Drawing.Color.Blue;
								break;
						}
					
						treeView1.Nodes[0].Nodes[3].Nodes.Add(New);	
						// Tag is "At" plus the semester ID; for example, SemesterID 3 gives "At3".
						treeView1.Nodes[0].Nodes[3].Nodes[theIndex].Tag = "At" + theSemesterList[theIndex].SemesterID.ToString();
						treeView1.Nodes[0].Nodes[3].Nodes[theIndex].ImageIndex = 12;
                				treeView1.Nodes[0].Nodes[3].Nodes[theIndex].SelectedImageIndex = 12;

						//(b.*.1) Grades
						DisplayAcGrade(theIndex, theSemesterList[theIndex].SemesterID);		
					}
				}
			}
			catch (Exception ex)
			{
				LogError.Write( ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// j is the semester node's position under the accounting branch. The grade list is fetched
		/// fresh for each semester rather than cached.
		/// </summary>
		private void DisplayAcGrade(int j, int SemesterID)
		{
			try
			{
				// This overwrites the theGradeList field on every call. After DisplayAcSemester
				// finishes, the field holds the grades of the last semester processed.
				theGradeList = m_aDataLayer.GetGradeListBySemester(SemesterID);

				if (theGradeList != null)
				{
					// Clearing the semester node keeps grade positions equal to theIndex for the
					// lookups and for DisplayAcClass.
					treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes.Clear();
					
					for (int theIndex = 0; theIndex < theGradeList.Length; theIndex++)
					{
						// These defaults apply when a grade has no fee. The label then reads
						// "GradeName - $-1" and the Tag "Af-1".
						string theFee = "-1";
						int newFeeID = -1;
						TELLERA.FeeWR.Fee theFeeItem = m_aDataLayer.GetFeeByGrade(theGradeList[theIndex].GradeID);
						if (theFeeItem != null)
						{
							newFeeID = theFeeItem.FeeID;
							// The fee is formatted with two decimals; for example, a FeeTotal of
							// 1250.5 gives the label "Grade 1 - $1250.50" and, with FeeID 12, the
							// Tag "Af12".
							theFee = theFeeItem.FeeTotal.ToString("0.00");
						}
						
						TreeNode New = new TreeNode(theGradeList[theIndex].GradeName + " - $" + theFee);
						treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes.Add(New);	
											
						treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[theIndex].Tag = "Af" + newFeeID.ToString();
						treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[theIndex].ImageIndex = 28;
                				treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[theIndex].SelectedImageIndex = 28;
						
						//(b.*.*.1) Classes
						DisplayAcClass(j, SemesterID, theGradeList[theIndex].GradeID, theIndex);
					}	
					
			}
			}
			catch (Exception ex)
			{
				// An exception here ends the grade loop for this semester only. DisplayAcSemester
				// then goes on to the next semester.
				LogError.Write( ex.Message + "\r\n" + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Has no try block of its own, so a data-layer exception travels up to DisplayAcGrade's
		/// catch. index is the grade's position under semester node j.
		/// </summary>
		private void DisplayAcClass(int j, int SemesterID, int GradeID, int index)
		{
			TELLERA.ClassWR.Class[] theClasses = m_aDataLayer.GetActiveClassListByGrade(GradeID);
			
			if (theClasses != null)
			{
				for(int theIndex = 0; theIndex < theClasses.Length; theIndex++)
				{
					TreeNode New = new TreeNode(theClasses[theIndex].ClassName);
					treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[index].Nodes.Add(New);	
					
					treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[index].Nodes[theIndex].Tag = "Al" + theClasses[theIndex].ClassID.ToString();
					treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[index].Nodes[theIndex].ImageIndex = 10;
                			// The class icon switches from image 10 to image 11 when the node is
                			// selected.
                			treeView1.Nodes[0].Nodes[3].Nodes[j].Nodes[index].Nodes[theIndex].SelectedImageIndex = 11;
				}
			}
		}
		
		#endregion

		#endregion

		#region Teaching

		#region Sub Display

		/// <summary>
		/// Builds the teaching branch: one node per cached semester, each with its classes. The
		/// clear runs inside the try, so a failure there is logged as well.
		/// </summary>
		private void DisplayTeSemester()
		{
			try
			{
            				treeView1.Nodes[0].Nodes[5].Nodes.Clear();
				
				treeView1.ImageList = imageList1;
				
				if (theSemesterList == null)
				{
					theSemesterList = m_aDataLayer.GetSemesterList();
				}
				
				if (theSemesterList != null)
				{
					// The branch was cleared above, so each semester lands at theIndex and
					// DisplayTeClass can address it by that position.
					for (int theIndex = 0; theIndex < theSemesterList.Length; theIndex++)
					{
						TreeNode New = new TreeNode(theSemesterList[theIndex].SemesterName);
						switch (theSemesterList[theIndex].SemesterStatus)
						{
							case SemesterStatus._WAITING:
								New.ForeColor = System.Drawing.Color.Gray;
								break;
							case SemesterStatus._RUNNING:
								New.ForeColor = System.Drawing.Color.Red;
								break;
							case SemesterStatus._FINISHED:
								New.ForeColor = System.Drawing.Color.Blue;
								break;
						}
					
						treeView1.Nodes[0].Nodes[5].Nodes.Add(New);	
						// Tag is "Ts" plus the semester ID, the same ID the accounting branch puts
						// after "At".
						treeView1.Nodes[0].Nodes[5].Nodes[theIndex].Tag = "Ts" + theSemesterList[theIndex].SemesterID.ToString();
						treeView1.Nodes[0].Nodes[5].Nodes[theIndex].ImageIndex = 12;
                				treeView1.Nodes[0].Nodes[5].Nodes[theIndex].SelectedImageIndex = 12;

						//(e.1.*.1) Classes
						DisplayTeClass(theIndex, theSemesterList[theIndex].SemesterID);		
					}
				}
			}
			catch (Exception ex)
			{
				LogError.Write( ex.Message + "\r\n" + ex.StackTrace);
			}
		}
		
		private void DisplayTeClass(int index, int SemesterID)
		{
			// The data-layer call is passed only the semester ID. Its result is not cached, so it
			// is fetched for every semester on each rebuild.
			TELLERA.ClassWR.Class[] theClasses = m_aDataLayer.GetClassListBySemesterEmployee(SemesterID);			
			if (theClasses != null)
			{
				// Each class node gets five children in a fixed order: Student 0, Subject 1,
				// Timetable 2, Attendance 3 and Document 4. Every helper styles its child by that
				// index, so the calls below must keep this order.
				for(int theIndex = 0; theIndex < theClasses.Length; theIndex++)
				{
					TreeNode New = new TreeNode(theClasses[theIndex].ClassName);
					treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes.Add(New);	
					
					treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[theIndex].Tag = "Cl" + theClasses[theIndex].ClassID.ToString();
					treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[theIndex].ImageIndex = 10;
                			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[theIndex].SelectedImageIndex = 11;

					//.1 Student
					DisplayTeClassStudent(theClasses[theIndex].ClassID, index, theIndex);		
					
					//.2 Subject
					DisplayTeClassSubject(theClasses[theIndex].ClassID, index, theIndex);		
					
					//.3 Timetable
					DisplayTeClassTimetable(theClasses[theIndex].ClassID, index, theIndex);		

					//.4 Attendance Checking
					DisplayClassAttendance(theClasses[theIndex].ClassID, index, theIndex);		
					
                    //.5 Document
					DisplayTeClassDocument(theClasses[theIndex].ClassID, index, theIndex);		
				}
			}
		}
		
        		/// <summary>
        		/// First child of a class. The new class node is empty when this runs, so the entry
        		/// is Nodes[0].
        		/// </summary>
        		private void DisplayTeClassStudent(int ClassID, int index, int idx)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("Global.Student"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes.Add(New);	
					
			// The Student, Subject, Timetable, Attendance and Document entries all carry the same
			// ClassID, distinguished only by their prefixes Cs, Tb, Ta, Ar and Dc.
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[0].Tag = "Cs" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[0].ImageIndex = 13;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[0].SelectedImageIndex = 13;
		}	
		
		private void DisplayTeClassSubject(int ClassID, int index, int idx)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("Global.Subject"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes.Add(New);	
					
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].Tag = "Tb" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].ImageIndex = 18;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].SelectedImageIndex = 18;
		}	
		
		/// <summary>
		/// Adds a diary entry under child i of the class's Subject node and styles it as Nodes[1].
		/// Child i must therefore already hold exactly one node. Its Tag is "Td" plus the offer ID,
		/// not a class ID.
		/// </summary>
		private void DisplayTeTeachingDiary(int OfferID, int index, int idx, int i)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvTeaching.TeachingDiary"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].Nodes.Add(New);	
					
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].Nodes[1].Tag = "Td" + OfferID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].Nodes[1].ImageIndex = 23;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[1].Nodes[i].Nodes[1].SelectedImageIndex = 23;
		}	
        		
		/// <summary>
		/// Third child of a class; it depends on Student and Subject having been added before it.
		/// </summary>
		private void DisplayTeClassTimetable(int ClassID, int index, int idx)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Timetables"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes.Add(New);	
					
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[2].Tag = "Ta" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[2].ImageIndex = 19;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[2].SelectedImageIndex = 19;
		}		
		
		/// <summary>
		/// Fourth child of a class. Its label key sits under the trvStudent keys, as do those of
		/// the Timetable and Document entries.
		/// </summary>
		private void DisplayClassAttendance(int ClassID, int index, int idx)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Attendance"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes.Add(New);	
					
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[3].Tag = "Ar" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[3].ImageIndex = 30;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[3].SelectedImageIndex = 30;
		}		

        		/// <summary>
        		/// Fifth child of a class. Unlike Student, Subject, Timetable and Attendance, it
        		/// uses different images for normal (32) and selected (33).
        		/// </summary>
        		private void DisplayTeClassDocument(int ClassID, int index, int idx)
		{
			TreeNode New = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Documents"));
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes.Add(New);	
					
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[4].Tag = "Dc" + ClassID.ToString();
			treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[4].ImageIndex = 32;
                		treeView1.Nodes[0].Nodes[5].Nodes[index].Nodes[idx].Nodes[4].SelectedImageIndex = 33;
		}		

        		#endregion

		#endregion

		#endregion

		#region Public, Form Methods
		
		/// <summary>
		/// Replaces the whole tree with three top-level nodes and no children. Until the tree is
		/// rebuilt, the branch helpers above, which index into Nodes[0].Nodes, would go out of
		/// range.
		/// </summary>
		public void DisplayClosedTree()
		{
			// The wait cursor is reset only at the end, and there is no try/finally, so it stays
			// if a step in between throws.
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
		
			treeView1.Nodes.Clear();
			treeView1.ImageList = imageList1;
			
			treeView1.ShowLines = true;
			
			TreeNode New = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvCloseTree.Node1"));
			TreeNode New1 = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvCloseTree.Node2"));
			TreeNode New2 = new TreeNode(Helper.GetValueByKey("FrmTELLERA.TreeView.trvCloseTree.Node3"));
			
			treeView1.Nodes.Add(New);
			treeView1.Nodes.Add(New1);
			treeView1.Nodes.Add(New2);
			
            		treeView1.Nodes[0].ImageIndex = 38;
                treeView1.Nodes[0].SelectedImageIndex = 38;
			// These three Tags follow the same prefix-plus-zero pattern as the group nodes.
			treeView1.Nodes[0].Tag = "EM0";
			
			treeView1.Nodes[1].ImageIndex = 2;
                treeView1.Nodes[1].SelectedImageIndex = 2;
			treeView1.Nodes[1].Tag = "SW0";
			
            		treeView1.Nodes[2].ImageIndex = 37;
                		treeView1.Nodes[2].SelectedImageIndex = 37;
			treeView1.Nodes[2].Tag = "HP0";

			// Sets the right panel for the first node's Tag ("EM0"), then loads the welcome page
			// in the browser.
			SwitchRightPanel(treeView1.Nodes[0].Tag.ToString());
			GotoURL(welcomeURL);
			
			Cursor = System.Windows.Forms.Cursors.Default;
		
		}
		
		#region Open a URL

		/// <summary>
		/// Shows the welcome message in lblTitle unless the form's tag field is "Rt", then
		/// navigates the embedded browser to theURL.
		/// </summary>
		public void GotoURL(string theURL)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if (tag != "Rt")
			{
				lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgOpenWelcome");
			}
			// The browser control's Navigate takes its optional flags, target frame, post data and
			// headers by ref, so one null object is passed for all four.
			object dummy = null;
			axWebBrowser1.Navigate(theURL, ref dummy, ref dummy, ref dummy, ref dummy);
			// Refresh is issued straight after Navigate without waiting for the page to finish
			// loading.
			axWebBrowser1.Refresh();
			Cursor = System.Windows.Forms.Cursors.Default;
		}
		
		#endregion

		#endregion
	}
}
