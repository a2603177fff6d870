/*
 * Gives FrmAddListEntry the relationship captions and a Save step. An existing relationship is
 * renamed and updated, otherwise a new one is inserted, and the DataLayer's result is returned.
 */
namespace TELLERA
{
	/// <summary>
	/// Adds a relationship to the relationship list; FrmRelationshipProperty renames one with the same form.
	/// </summary>
	public class FrmAddRelationship : FrmAddListEntry
	{
		protected System.Windows.Forms.TextBox txtRelationship;
		private TELLERA.StudentWR.Relationship theRelationship = null;

		public FrmAddRelationship(DataLayer dl) : this(dl, null)
		{
		}

		protected FrmAddRelationship(DataLayer dl, TELLERA.StudentWR.Relationship aRelationship)
			: base(dl, "FrmTELLERA.TreeView.trvSystemAdmin.Relationship", "FrmTELLERA.contextMenuRelationship.mItemAddRelationship", aRelationship, aRelationship == null ? null : aRelationship.Relation)
		{
			// Gives the base form's name box a relationship-specific name.
			txtRelationship = txtName;
			theRelationship = aRelationship;
		}

		protected override int Save(string name)
		{
			if (theRelationship != null)
			{
				// Changes the passed object itself, so the caller's copy shows the new name as
				// well.
				theRelationship.Relation = name;
				return m_DataLayer.UpdateRelationship(theRelationship);
			}
			TELLERA.StudentWR.Relationship aRelationship = new TELLERA.StudentWR.Relationship();
			aRelationship.Relation = name;
			return m_DataLayer.InsertRelationship(aRelationship);
		}
	}
}
