namespace TELLERA
{
	/// <summary>
	/// Renames a study status: FrmAddStudyStatus filled with it, saving through UpdateStudyStatus.
	/// </summary>
	public class FrmStudyStatusProperty : FrmAddStudyStatus
	{
		public FrmStudyStatusProperty(DataLayer dl, TELLERA.StudentWR.StudyStatus aStudyStatus) : base(dl, aStudyStatus)
		{
		}
	}
}
