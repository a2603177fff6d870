using SourceGrid2.VisualModels;

namespace TELLERA
{
	/// <summary>
	/// A lesson to show in PlanningGrid: its title in the cell at Row, Col, drawn with VisualModel.
	/// </summary>
	public interface IAppointment
	{
		int Col { get; set; }
		int Row { get; set; }
		string Title { get; set; }
		IVisualModel VisualModel { get; set; }
	}
}
