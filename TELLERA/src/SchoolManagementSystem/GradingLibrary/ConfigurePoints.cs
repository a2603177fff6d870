/*
 * Builds a points-configuration form for a list of school-to-learning-area entries; the
 * constructor's only step is handing that list to the inherited BaseInitialize.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SchoolManagementSystem.GradingLibrary
{
  public partial class ConfigurePoints : PointsBasedSheet.GenericConfigurePoints
  {
    public ConfigurePoints(List<GradingLibrary.m_Main.SchoolToLearningAreas> SchoolToLearningAreas)
    {
      this.BaseInitialize(SchoolToLearningAreas);
    }

  }//EOF
}
