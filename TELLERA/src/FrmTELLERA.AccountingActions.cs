/*
 * Menu handlers and helper actions behind the main form's accounting and reference-data screens:
 * categories, items, accidents, fee details, payments, titles, relationships, item and study
 * statuses, room types and time sheets. Most add and update actions open a modal dialog, reload
 * the matching list view on OK, and post a status message to the parent's message panel. Update
 * actions first find the record by ID in the cached array the list view was filled from, so that
 * array must be loaded before they run. Fee detail actions also rebuild part of the tree and
 * reselect the node by saved positions. Payment and report handlers open modeless forms tied to
 * the shared SemesterID.
 */
using System;
using System.Windows.Forms;

using ALDA_Lib;
using TELLERA;
using TELLERA.StudentWR;
using TELLERA.NoticeWR;
using TELLERA.FeeWR;
using TELLERA.BuildingWR;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
	/* CATEGORY */

	private void UpdateCategoryAction(int CategoryID)
	{
		// A non-positive ID or an unloaded list ends the action silently, before any dialog
		// appears.
		if (CategoryID < 1 || theCategoryList == null)
			return;

		Category theCate = null;
		// Linear search of the cached array; the first entry with a matching CategoryID wins, and
		// an ID not in the array returns without a message.
		for (int i = 0; i < theCategoryList.Length; i++)
		{
			if (theCategoryList[i].CategoryID == CategoryID)
			{
				theCate = theCategoryList[i];
				break;
			}
		}
		if (theCate == null)
			return;
		// OK reloads the list view from the data layer so it shows the saved values.
		DialogResult r = DisplayCategoryPropertyForm(theCate);
		if (r == DialogResult.OK)
		{
			DisplayCategoryListView();
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
		}
		else
		{
			// Unlike the other update actions here, Cancel leaves the message panel as it was;
			// only results other than OK and Cancel report failure.
			if (r != DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	/// <summary>
	/// ShowDialog is modal, so the caller resumes only after the user closes the dialog; Refresh
	/// then repaints this form, and the result is passed back unchanged for the caller to branch
	/// on.
	/// </summary>
	private DialogResult DisplayCategoryPropertyForm(Category theCategory)
	{
		//Load the form for property setting
		FrmCategoryProperty theForm = new FrmCategoryProperty(m_aDataLayer, theCategory);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}
	/// <summary>
	/// Deletes the focused category after a Yes/No confirmation; any exception raised on the way,
	/// such as an unparsable tag, is written to the error log and the user sees no message.
	/// </summary>
	private void mItemDeleteCategory_Click(object sender, System.EventArgs e)
	{
		try
		{
			// An empty list has nothing to delete; otherwise the focused row's Tag is expected to
			// hold the numeric ID as text.
			if (listView1.Items.Count < 1)
				return;
		
			//Get the selected item name
			String CategoryName = listView1.FocusedItem.Text;

			//Get the selected item's id
			int CategoryID = Int32.Parse(listView1.FocusedItem.Tag.ToString());
		
			//Pop up a confirm box
			String Message = String.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteCategory"), CategoryName);
			String AppName = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons CurrentButton = MessageBoxButtons.YesNo;
			MessageBoxIcon CurrentIcon = MessageBoxIcon.Question;
			DialogResult r = new DialogResult();
			r = MessageBox.Show(Message, AppName, CurrentButton, CurrentIcon);
		
			// Choosing No leaves everything unchanged.
			if (r == DialogResult.Yes)
			{
				//Try to delete the selected item, get result
				int DeleteResult = m_aDataLayer.DeleteCategory(CategoryID);
				int SelectedNodeIndex;
				// The data layer reports 1 for a deleted row, -1 for an error and -2 for a
				// category that cannot be deleted; any other value falls through and leaves the
				// message panel untouched.
				switch (DeleteResult)
				{
					case 1:
						// Reloading comes first so the title count set at the end of this case
						// counts the rows left after the delete.
						DisplayCategoryListView();
						// DisplayCategory runs only when the selected tree node's index is not
						// negative.
						SelectedNodeIndex = treeView1.SelectedNode.Index;
						if (SelectedNodeIndex > -1)
							DisplayCategory();
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");		
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
						break;
					case -1:
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgErrorOccured");		
						break;
					case -2:
						theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgCategoryCannotBeDeleted");		
						break;
				}
			}
		}
		catch (Exception aException)
		{
			LogError.Write(aException.Message + "\r\n" + aException.StackTrace);
		}
	}
	
	/// <summary>
	/// Show is modeless: it returns at once, no result is read, and the form gets both the data
	/// layer and the parent window to work with on its own.
	/// </summary>
	private void mItemCheckItem_Click(object sender, System.EventArgs e)
	{
		FrmCheckItem theForm = new FrmCheckItem(m_aDataLayer, theParent);
		theForm.Show();

		this.Refresh();
	}

	/* ITEM */

	private void mItemAddItem_Click(object sender, System.EventArgs e)
	{
		AddItemAction();
	}
	
	/// <summary>
	/// The dialog and the reload both read the shared CategoryID field, so the new item is listed
	/// under the category it was added to.
	/// </summary>
	private void AddItemAction()
	{
		DialogResult r = DisplayAddItemForm();
		if (r == DialogResult.OK)
		{
			DisplayItemListView(CategoryID);
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			// The title line shows the row count, so it is recomputed after the reload.
			lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
		}
		else
		{
			// Cancel and other non-OK results get different messages.
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	private DialogResult DisplayAddItemForm()
	{
		//Load the form for property setting
		FrmAddItem theForm = new FrmAddItem(m_aDataLayer, CategoryID);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}

	/// <summary>
	/// Same lookup-then-edit flow as the category update, but Cancel is reported explicitly and the
	/// reload uses the current CategoryID.
	/// </summary>
	private void UpdateItemAction(int ItemID)
	{
		if (ItemID < 1 || theItemList == null)
			return;

		Item theItem = null;
		for (int i = 0; i < theItemList.Length; i++)
		{
			if (theItemList[i].ItemID == ItemID)
			{
				theItem = theItemList[i];
				break;
			}
		}
		if (theItem == null)
			return;
		DialogResult r = DisplayItemPropertyForm(theItem);
		if (r == DialogResult.OK)
		{
			DisplayItemListView(CategoryID);
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
		}
		else
		{
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	private DialogResult DisplayItemPropertyForm(Item theItem)
	{
		//Load the form for property setting
		FrmItemProperty theForm = new FrmItemProperty(m_aDataLayer, theItem);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}
	private void mItemDeleteItem_Click(object sender, System.EventArgs e)
	{
		
	}

	/* ACCIDENT */
	private void UpdateAccidentAction(int AccidentID)
	{
		// Accident IDs below 1, an unloaded list or an ID missing from the cached array end the
		// action with no dialog and no message.
		if (AccidentID < 1 || theAccidentList == null)
			return;

		Accident theAccident = null;
		for (int i = 0; i < theAccidentList.Length; i++)
		{
			if (theAccidentList[i].AccidentID == AccidentID)
			{
				theAccident = theAccidentList[i];
				break;
			}
		}
		if (theAccident == null)
			return;
		DialogResult r = DisplayAccidentPropertyForm(theAccident);
		if (r == DialogResult.OK)
		{
			DisplayAccidentListView();
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
		}
		else
		{
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	private DialogResult DisplayAccidentPropertyForm(Accident theAccident)
	{
		//Load the form for property setting
		FrmAccidentProperty theForm = new FrmAccidentProperty(m_aDataLayer, theAccident);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}
	
	/* FEE_DETAIL */

	private void mItemAddFee_Click(object sender, System.EventArgs e)
	{
		AddFeeDetailAction();
	}
	
	/// <summary>
	/// After a fee detail is added, the detail list and a tree branch are rebuilt and the same tree
	/// node is selected again; the selected node must have a parent whose Tag is set.
	/// </summary>
	private void AddFeeDetailAction()
	{
		DialogResult r = DisplayAddFeeDetailForm();
		if (r == DialogResult.OK)
		{
			// Tree positions and the parent tag are read before anything is rebuilt, because
			// DisplayAcGrade replaces the nodes these positions refer to.
			int SelectedIndex = treeView1.SelectedNode.Index;
			int SelectedParentIndex = treeView1.SelectedNode.Parent.Index;
			String SelectedParentTag = treeView1.SelectedNode.Parent.Tag.ToString();
			// The parent tag holds a two-character prefix followed by the numeric ID; Substring(2,
			// Length-2) keeps everything after the prefix, so a four-character tag ending in 15
			// gives cid 15. Anything other than digits after the prefix makes Parse throw.
			int cid = Int32.Parse(SelectedParentTag.Substring(2, SelectedParentTag.Length-2));

			// FeeID is the shared fee whose details are listed; when it is not positive nothing is
			// refreshed and no message is posted, even though the dialog returned OK.
			if (FeeID > 0)
			{
				DisplayFeeDetailListView(FeeID);
				// The parent's saved position and parsed ID are passed so that branch can be
				// rebuilt.
				DisplayAcGrade(SelectedParentIndex, cid);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				// The saved child index picks the same fee again among the rebuilt semester's
				// children. If the rebuilt node has fewer children than before, Nodes[SelectedIndex] throws.
				treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[SelectedParentIndex].Nodes[SelectedIndex];
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
		}
		else
		{
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	/// <summary>
	/// The dialog gets the shared FeeID, so the new detail is attached to the fee currently listed.
	/// </summary>
	private DialogResult DisplayAddFeeDetailForm()
	{
		//Load the form for property setting
		FrmAddFeeDetail theForm = new FrmAddFeeDetail(m_aDataLayer, FeeID);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}

	/// <summary>
	/// OK repeats the add flow: rebuild the detail list and tree branch, then reselect the node.
	/// Yes is treated as a separate success that reloads only the detail list and leaves the tree
	/// as it is.
	/// </summary>
	private void UpdateFeeDetailAction(int FeeDetailID)
	{
		if (FeeDetailID < 1 || theFeeDetailList == null)
			return;

		FeeDetail theFeeDetail = null;
		for (int i = 0; i < theFeeDetailList.Length; i++)
		{
			if (theFeeDetailList[i].FeeDetailID == FeeDetailID)
			{
				theFeeDetail = theFeeDetailList[i];
				break;
			}
		}
		if (theFeeDetail == null)
			return;
		DialogResult r = DisplayFeeDetailPropertyForm(theFeeDetail);
		if (r == DialogResult.OK)
		{
			// Captured before the rebuild, for the same reason as in AddFeeDetailAction.
			int SelectedIndex = treeView1.SelectedNode.Index;
			int SelectedParentIndex = treeView1.SelectedNode.Parent.Index;
			String SelectedParentTag = treeView1.SelectedNode.Parent.Tag.ToString();
			int cid = Int32.Parse(SelectedParentTag.Substring(2, SelectedParentTag.Length-2));
			if (FeeID > 0)
			{
				DisplayFeeDetailListView(FeeID);
				DisplayAcGrade(SelectedParentIndex, cid);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				// Fixed path: first root node, its fourth child, then the saved parent and child
				// positions.
				treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[SelectedParentIndex].Nodes[SelectedIndex];
			}
		}
		else 
		if (r == DialogResult.Yes)
		{		
			// A Yes result reloads the details for FeeID without checking that it is positive and
			// without touching the tree or the title count.
			DisplayFeeDetailListView(FeeID);
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
		}
		else
		{
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	private DialogResult DisplayFeeDetailPropertyForm(FeeDetail theFeeDetail)
	{
		//Load the form for property setting
		FrmFeeDetailProperty theForm = new FrmFeeDetailProperty(m_aDataLayer, theFeeDetail);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}

	/// <summary>
	/// Deletes the focused fee detail after confirmation; exceptions inside are logged, not shown.
	/// </summary>
	private void mItemDeleteFee_Click(object sender, System.EventArgs e)
	{
		try
		{
			if (listView1.Items.Count < 1)
				return;
		
			//Get the selected item name
			String FeeDetailName = listView1.FocusedItem.Text;
			//Get the selected item's id
			int FeeDetailID = Int32.Parse(listView1.FocusedItem.Tag.ToString());
			// The record sent to the data layer comes from the cached array, not the list row, so
			// the ID must be positive and the array loaded.
			if (FeeDetailID < 1 || theFeeDetailList == null)
				return;

			//Pop up a confirm box
			String Message = String.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteFee"), FeeDetailName);
			String AppName = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons CurrentButton = MessageBoxButtons.YesNo;
			DialogResult r = new DialogResult();
			// This confirmation shows no icon, unlike the category delete.
			r = MessageBox.Show(Message, AppName, CurrentButton);
		
			if (r == DialogResult.Yes)
			{
				FeeDetail theFeeDetail = null;
				for (int i = 0; i < theFeeDetailList.Length; i++)
				{
					if (theFeeDetailList[i].FeeDetailID == FeeDetailID)
					{
						theFeeDetail = theFeeDetailList[i];
						break;
					}
				}
				if (theFeeDetail == null)
					return;
				// Stamps the current user's UserFID onto the record before it is sent, so the data
				// layer receives who made the deletion; CurrentUser must be set by then.
				theFeeDetail.FeeDetailModifiedBy = m_aDataLayer.CurrentUser.UserFID;
				int DeleteResult = m_aDataLayer.DeleteFeeDetail(theFeeDetail);
				// Any positive result counts as success; zero or a negative value reports failure.
				if (DeleteResult > 0)
				{
					// Same capture, parse and reselect sequence as the add and update actions, run
					// only after a successful delete.
					int SelectedIndex = treeView1.SelectedNode.Index;
					int SelectedParentIndex = treeView1.SelectedNode.Parent.Index;
					String SelectedParentTag = treeView1.SelectedNode.Parent.Tag.ToString();
					int cid = Int32.Parse(SelectedParentTag.Substring(2, SelectedParentTag.Length-2));
					if (FeeID > 0)
					{
						DisplayFeeDetailListView(FeeID);
						DisplayAcGrade(SelectedParentIndex, cid);
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");		
						treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[SelectedParentIndex].Nodes[SelectedIndex];
						// The count is taken after the reload, so it reflects the removed row.
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
					}
				}
				else
				{
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
			}
		}
		catch (Exception aException)
		{
			LogError.Write(aException.Message + "\r\n" + aException.StackTrace);
		}
	}

	/* PAYMENT */
	private void mItemNewPayment_Click(object sender, System.EventArgs e)
	{
		AddNewPaymentAction();
	}
	
	/// <summary>
	/// Opens the payment entry form modelessly for the current SemesterID and passes this form in,
	/// so it holds a reference back here; nothing waits for it or reloads the list afterwards.
	/// </summary>
	private void AddNewPaymentAction()
	{
		FrmAddNewPayment theForm = new FrmAddNewPayment(m_aDataLayer, SemesterID, this);
		theForm.Show();

		this.Refresh();
	}
	
	/// <summary>
	/// Reloads the per-employee payment list for the shared SemesterID, for example after payments
	/// were entered in the modeless form.
	/// </summary>
	private void mItemRefresh_Click(object sender, System.EventArgs e)
	{
		DisplayPaymentByEmployeeListView(SemesterID);
	}
	
	/// <summary>
	/// The collection dialog opens only after Yes; No ends the action with no message.
	/// </summary>
	private void mItemChangeCasher_Click(object sender, System.EventArgs e)
	{
		String Message = Helper.GetValueByKey("FrmTELLERA.Message.msgCollectMoney");
		String AppName = Helper.GetValueByKey("Global.AppName");
		MessageBoxButtons CurrentButton = MessageBoxButtons.YesNo;
		DialogResult r = new DialogResult();
		r = MessageBox.Show(Message, AppName, CurrentButton);		
		if (r == DialogResult.Yes)
			CollectingMoneyAction();
	}
	
	/// <summary>
	/// OK reloads the payment list and title count; other results post canceled or unsuccessful.
	/// </summary>
	private void CollectingMoneyAction()
	{
		DialogResult r = DisplayCollectingMoneyForm();
		if (r == DialogResult.OK)
		{
			DisplayPaymentByEmployeeListView(SemesterID);
			theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
		}
		else
		{
			if (r == DialogResult.Cancel)
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			else
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
		}
	}
	
	/// <summary>
	/// The logged-in user's UserFID is read from the data layer here, so CurrentUser must already
	/// be set.
	/// </summary>
	private DialogResult DisplayCollectingMoneyForm()
	{
		FrmPaymentsCollection theForm = new FrmPaymentsCollection(m_aDataLayer, SemesterID, m_aDataLayer.CurrentUser.UserFID);
		DialogResult theResult = theForm.ShowDialog();

		this.Refresh();
		return theResult;
	}
	
	/// <summary>
	/// Report and overview forms open modelessly for the current SemesterID; each click creates a
	/// new window, and none report a result back.
	/// </summary>
	private void mItemViewPaymentsByCashier_Click(object sender, System.EventArgs e)
	{
		FrmViewPaymentsByCashier theForm = new FrmViewPaymentsByCashier(m_aDataLayer, SemesterID);
		theForm.Show();

		this.Refresh();
	}

	private void mItemCollectionOverview_Click(object sender, System.EventArgs e)
	{
		FrmCollectionOverview theForm = new FrmCollectionOverview(m_aDataLayer, SemesterID);
		theForm.Show();

		this.Refresh();
	}

	private void mItemPaymentsOverviewReport_Click(object sender, System.EventArgs e)
	{
		FrmPrintingPaymentsOverview theForm = new FrmPrintingPaymentsOverview(m_aDataLayer, SemesterID);
		theForm.Show();

		this.Refresh();
	}

		/* SEMESTER */
		private void mItemUpdateSemesterInfo_Click(object sender, System.EventArgs e)
		{
			UpdateSemesterAction(SemesterID, true);
		}

		/* TITLE */
		private void mItemAddNewTitle_Click(object sender, System.EventArgs e)
		{
			AddTitleAction();					
		}
		/// <summary>
		/// Modal add dialog; OK reloads the title list and recounts, while Cancel and failure get
		/// distinct messages.
		/// </summary>
		private void AddTitleAction()
		{
			DialogResult r = DisplayAddTitleForm();
			if (r == DialogResult.OK)
			{
				DisplayTitleListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		private DialogResult DisplayAddTitleForm()
		{
			//Load the form for property setting
			FrmAddTitle theForm = new FrmAddTitle(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}
		/// <summary>
		/// Nothing happens for an ID below 1, an unloaded list or an ID absent from the cached
		/// array.
		/// </summary>
		private void UpdateTitleAction(int TitleID)
		{
			if (TitleID < 1 || theTitleList == null)
				return;

			Title theTitle = null;
			for (int i = 0; i < theTitleList.Length; i++)
			{
				if (theTitleList[i].TitleID == TitleID)
				{
					theTitle = theTitleList[i];
					break;
				}
			}
			if (theTitle == null)
				return;
			DialogResult r = DisplayUpdateTitleForm(theTitle);
			if (r == DialogResult.OK)
			{
				DisplayTitleListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayUpdateTitleForm(Title theTitle)
		{
			//Load the form for property setting
			FrmTitleProperty theForm = new FrmTitleProperty(m_aDataLayer, theTitle);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/* RELATIONSHIP */
		private void mItemAddRelationship_Click(object sender, System.EventArgs e)
		{
			AddRelationshipAction();					
		}
		/// <summary>
		/// Same add pattern for relationships: modal dialog, reload and recount on OK.
		/// </summary>
		private void AddRelationshipAction()
		{
			DialogResult r = DisplayAddRelationshipForm();
			if (r == DialogResult.OK)
			{
				DisplayRelationshipListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		private DialogResult DisplayAddRelationshipForm()
		{
			FrmAddRelationship theForm = new FrmAddRelationship(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}
		/// <summary>
		/// Each entry's RelationID member is compared with the RelationshipID argument; the first
		/// match is edited.
		/// </summary>
		private void UpdateRelationshipAction(int RelationshipID)
		{
			if (RelationshipID < 1 || theRelationshipList == null)
				return;

			Relationship theRelationship = null;
			for (int i = 0; i < theRelationshipList.Length; i++)
			{
				if (theRelationshipList[i].RelationID == RelationshipID)
				{
					theRelationship = theRelationshipList[i];
					break;
				}
			}
			if (theRelationship == null)
				return;
			DialogResult r = DisplayUpdateRelationshipForm(theRelationship);
			if (r == DialogResult.OK)
			{
				DisplayRelationshipListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayUpdateRelationshipForm(Relationship theRelationship)
		{
			//Load the form for property setting
			FrmRelationshipProperty theForm = new FrmRelationshipProperty(m_aDataLayer, theRelationship);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/* ITEM_STATUS */
		private void mItemAddItemStatus_Click(object sender, System.EventArgs e)
		{
			AddItemStatusAction();					
		}
		
		/// <summary>
		/// Same add pattern for item statuses; the title count is refreshed only on OK.
		/// </summary>
		private void AddItemStatusAction()
		{
			DialogResult r = DisplayAddItemStatusForm();
			if (r == DialogResult.OK)
			{
				DisplayItemStatusListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayAddItemStatusForm()
		{
			FrmAddItemStatus theForm = new FrmAddItemStatus(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/// <summary>
		/// Looks the status up by ItemStatusID in the cached array; an ID below 1, an unloaded
		/// array or no match ends the action silently.
		/// </summary>
		private void UpdateItemStatusAction(int ItemStatusID)
		{
			if (ItemStatusID < 1 || theItemStatusList == null)
				return;

			ItemStatus theItemStatus = null;
			for (int i = 0; i < theItemStatusList.Length; i++)
			{
				if (theItemStatusList[i].ItemStatusID == ItemStatusID)
				{
					theItemStatus = theItemStatusList[i];
					break;
				}
			}
			if (theItemStatus == null)
				return;
			DialogResult r = DisplayUpdateItemStatusForm(theItemStatus);
			if (r == DialogResult.OK)
			{
				DisplayItemStatusListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayUpdateItemStatusForm(ItemStatus theItemStatus)
		{
			//Load the form for property setting
			FrmItemStatusProperty theForm = new FrmItemStatusProperty(m_aDataLayer, theItemStatus);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/* ROOM_TYPE */
		private void mItemRoomType_Click(object sender, System.EventArgs e)
		{
			// This menu item adds a room type; editing goes through UpdateRoomTypeAction.
			AddRoomTypeAction();					
		}
		
		private void AddRoomTypeAction()
		{
			DialogResult r = DisplayAddRoomTypeForm();
			if (r == DialogResult.OK)
			{
				DisplayRoomTypeListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		private DialogResult DisplayAddRoomTypeForm()
		{
			FrmAddRoomType theForm = new FrmAddRoomType(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}
		/// <summary>
		/// Looks the room type up by RoomTypeID; a miss or an unloaded array returns before any
		/// dialog.
		/// </summary>
		private void UpdateRoomTypeAction(int RoomTypeID)
		{
			if (RoomTypeID < 1 || theRoomTypeList == null)
				return;

			RoomType theRoomType = null;
			for (int i = 0; i < theRoomTypeList.Length; i++)
			{
				if (theRoomTypeList[i].RoomTypeID == RoomTypeID)
				{
					theRoomType = theRoomTypeList[i];
					break;
				}
			}
			if (theRoomType == null)
				return;
			DialogResult r = DisplayUpdateRoomTypeForm(theRoomType);
			if (r == DialogResult.OK)
			{
				DisplayRoomTypeListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayUpdateRoomTypeForm(RoomType theRoomType)
		{
			//Load the form for property setting
			FrmRoomTypeProperty theForm = new FrmRoomTypeProperty(m_aDataLayer, theRoomType);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/* STUDY_STATUS */

		private void mItemStudyStatus_Click(object sender, System.EventArgs e)
		{
			AddStudyStatusAction();					
		}
		
		/// <summary>
		/// Same add pattern for study statuses: reload and recount on OK, distinct Cancel and
		/// failure messages.
		/// </summary>
		private void AddStudyStatusAction()
		{
			DialogResult r = DisplayAddStudyStatusForm();
			if (r == DialogResult.OK)
			{
				DisplayStudyStatusListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		private DialogResult DisplayAddStudyStatusForm()
		{
			FrmAddStudyStatus theForm = new FrmAddStudyStatus(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}
		/// <summary>
		/// Looks the study status up by StudyStatusID in the cached array before opening its
		/// property dialog.
		/// </summary>
		private void UpdateStudyStatusAction(int StudyStatusID)
		{
			if (StudyStatusID < 1 || theStudyStatusList == null)
				return;

			StudyStatus theStudyStatus = null;
			for (int i = 0; i < theStudyStatusList.Length; i++)
			{
				if (theStudyStatusList[i].StudyStatusID == StudyStatusID)
				{
					theStudyStatus = theStudyStatusList[i];
					break;
				}
			}
			if (theStudyStatus == null)
				return;
			DialogResult r = DisplayStudyStatusPropertyForm(theStudyStatus);
			if (r == DialogResult.OK)
			{
				DisplayStudyStatusListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayStudyStatusPropertyForm(StudyStatus theStudyStatus)
		{
			//Load the form for property setting
			FrmStudyStatusProperty theForm = new FrmStudyStatusProperty(m_aDataLayer, theStudyStatus);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}

		/* TIMESHEET */
		private void mItemAddNewTimeSheet_Click(object sender, System.EventArgs e)
		{
			AddTimeSheetAction();					
		}
		
		/// <summary>
		/// Same add pattern for time sheets: reload and recount on OK, distinct Cancel and failure
		/// messages.
		/// </summary>
		private void AddTimeSheetAction()
		{
			DialogResult r = DisplayAddTimeSheetForm();
			if (r == DialogResult.OK)
			{
				DisplayTimeSheetListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			}
			else
			{
				if (r == DialogResult.Cancel)
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
				else
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		/// <summary>
		/// The time sheet dialog receives only the data layer, so no shared selection such as
		/// SemesterID or CategoryID is passed to it.
		/// </summary>
		private DialogResult DisplayAddTimeSheetForm()
		{
			FrmAddTimeSheet theForm = new FrmAddTimeSheet(m_aDataLayer);
			DialogResult theResult = theForm.ShowDialog();

			this.Refresh();
			return theResult;
		}
	
	}//Frm
}//namespace
