namespace TELLERA
{
	/// <summary>
	/// Edits a staff position: FrmAddPosition filled from the position, saving through UpdatePosition.
	/// </summary>
	public class FrmPositionProperty : FrmAddPosition
	{
		public FrmPositionProperty(DataLayer dl, TELLERA.EmployeeWR.Position thePosition) : base(dl, thePosition)
		{
		}
	}
}
