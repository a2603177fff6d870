namespace TELLERA
{
	/// <summary>
	/// Edits a category: FrmAddCategory filled from GetCategoryDetails, saving through UpdateCategory.
	/// </summary>
	public class FrmCategoryProperty : FrmAddCategory
	{
		public FrmCategoryProperty(DataLayer dl, TELLERA.NoticeWR.Category theCategory) : base(dl, theCategory)
		{
		}
	}
}
