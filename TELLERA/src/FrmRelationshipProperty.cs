namespace TELLERA
{
	/// <summary>
	/// Renames a relationship: FrmAddRelationship filled with it, saving through UpdateRelationship.
	/// </summary>
	public class FrmRelationshipProperty : FrmAddRelationship
	{
		public FrmRelationshipProperty(DataLayer dl, TELLERA.StudentWR.Relationship aRelationship) : base(dl, aRelationship)
		{
		}
	}
}
