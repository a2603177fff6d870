/*
 * Menu handlers of the main form that open chart windows and reload its tree. Each chart handler
 * builds a chart form from the shared data layer field m_aDataLayer, shows it, then repaints this
 * form. The tree handler wraps DisplayRoot in a wait cursor.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
    public partial class FrmTELLERA : System.Windows.Forms.Form
    {
        #region Mitemstudentsbygradechart_Click(object sender, System.EventArgs e)
        private void mItemStudentsByGradeChart_Click(object sender, System.EventArgs e)
        {								
			// Only the grade chart takes SemesterID, read at click time, so it uses the semester
			// current when the item is clicked.
			FrmStudentsByGradeChart FrmStudentsByGradeChart1 = new FrmStudentsByGradeChart(m_aDataLayer, SemesterID);
			// Show is modeless, so each click opens another independent chart window while this
			// form stays usable.
			FrmStudentsByGradeChart1.Show();			
			this.Refresh();
		}

        #endregion

        #region mItemStudentsBySemesterChart_Click(object sender, System.EventArgs e)
        private void mItemStudentsBySemesterChart_Click(object sender, System.EventArgs e)
        {						
			FrmStudentsBySemesterChart FrmStudentsBySemesterChart1 = new FrmStudentsBySemesterChart(m_aDataLayer);
			FrmStudentsBySemesterChart1.Show();			
			this.Refresh();
		}

        #endregion

        #region mItemEmpoyeesByPositionChart_Click(object sender, System.EventArgs e)
        private void mItemEmpoyeesByPositionChart_Click(object sender, System.EventArgs e)
        {						
			FrmEmployeesByPositionChart FrmEmployeesByPositionChart1 = new FrmEmployeesByPositionChart(m_aDataLayer);
			FrmEmployeesByPositionChart1.Show();			
			this.Refresh();
		}

        #endregion

        #region mItemRefreshTree_Click(object sender, System.EventArgs e)
        private void mItemRefreshTree_Click(object sender, System.EventArgs e)
        {
        	RefreshTree();
        }
        
        private void RefreshTree()
        {			
            // The wait cursor is set before DisplayRoot and reset right after it, so it shows only
            // while the tree is being rebuilt.
            this.Cursor = Cursors.WaitCursor;			
			DisplayRoot();
			this.Cursor = Cursors.Default;
        }        
        #endregion
	}	
}
