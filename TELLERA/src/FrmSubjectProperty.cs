namespace TELLERA
{
	/// <summary>
	/// Edits the name and head teacher of a subject (subject group): FrmAddSubject filled with it, saving through UpdateSubject.
	/// </summary>
	public class FrmSubjectProperty : FrmAddSubject
	{
		public FrmSubjectProperty(DataLayer dl, TELLERA.SubjectWR.Subject aSubject) : base(dl, aSubject)
		{
		}
	}
}
