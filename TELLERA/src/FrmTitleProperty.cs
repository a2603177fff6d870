namespace TELLERA
{
	/// <summary>
	/// Renames a title: FrmAddTitle filled with it, saving through UpdateTitle.
	/// </summary>
	public class FrmTitleProperty : FrmAddTitle
	{
		public FrmTitleProperty(DataLayer dl, TELLERA.StudentWR.Title aTitle) : base(dl, aTitle)
		{
		}
	}
}
