/*
 * Specialises FrmAddListEntry for titles by passing it the text keys, the title being edited and
 * its current name. It supplies the Save step that either inserts a new title or renames the
 * existing one.
 */
namespace TELLERA
{
	/// <summary>
	/// Adds a title to the title list; FrmTitleProperty renames one with the same form.
	/// </summary>
	public class FrmAddTitle : FrmAddListEntry
	{
		protected System.Windows.Forms.TextBox txtTitle;
		private TELLERA.StudentWR.Title theTitle = null;

		public FrmAddTitle(DataLayer dl) : this(dl, null)
		{
		}

		protected FrmAddTitle(DataLayer dl, TELLERA.StudentWR.Title aTitle)
			: base(dl, "FrmTELLERA.TreeView.trvSystemAdmin.Title", "FrmTELLERA.contextMenuTitle.mItemAddNewTitle", aTitle, aTitle == null ? null : aTitle.TitleName)
		{
			// Exposes the base class's name box under this form's own field name for derived
			// forms.
			txtTitle = txtName;
			theTitle = aTitle;
		}

		protected override int Save(string name)
		{
			if (theTitle != null)
			{
				theTitle.TitleName = name;
				return m_DataLayer.UpdateTitle(theTitle);
			}
			TELLERA.StudentWR.Title aTitle = new TELLERA.StudentWR.Title();
			aTitle.TitleName = name;
			return m_DataLayer.InsertTitle(aTitle);
		}
	}
}
