namespace TELLERA
{
	/// <summary>
	/// Adds a study status to the study status list; FrmStudyStatusProperty renames one with the same form.
	/// </summary>
	public class FrmAddStudyStatus : FrmAddListEntry
	{
		protected System.Windows.Forms.TextBox txtStudyStatus;
		private TELLERA.StudentWR.StudyStatus theStudyStatus = null;

		public FrmAddStudyStatus(DataLayer dl) : this(dl, null)
		{
		}

		protected FrmAddStudyStatus(DataLayer dl, TELLERA.StudentWR.StudyStatus aStudyStatus)
			: base(dl, "FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus", "FrmTELLERA.contextMenuStudyStatus.mItemStudyStatus", aStudyStatus, aStudyStatus == null ? null : aStudyStatus.StudyStatusName)
		{
			txtStudyStatus = txtName;
			theStudyStatus = aStudyStatus;
		}

		protected override int Save(string name)
		{
			if (theStudyStatus != null)
			{
				theStudyStatus.StudyStatusName = name;
				return m_DataLayer.UpdateStudyStatus(theStudyStatus);
			}
			return m_DataLayer.InsertStudyStatus(name);
		}
	}
}
