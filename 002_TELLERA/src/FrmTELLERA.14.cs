using System;
using System.Windows.Forms;

using TELLERA.Windows;
using TELLERA.AdmissionManagement;
using TELLERA.EventManagement;
using TELLERA.AcademicManagement;
using TELLERA.EmployeeManagement;
using TELLERA.Security;
using TELLERA.SecurityManagement;
using TELLERA.SchoolManagement;
using TELLERA.StudentManagement;
using TELLERA.ExamManagement;
using TELLERA.AssessmentManagement;
using TELLERA.SchoolSetting;
using TELLERA.Lib.ERD;

using SourceLibrary.DesignPatterns;
using SourceLibrary.Data;
using SourceLibrary.Utilities;
using SourceLibrary.Logging;
using AppInfo;

namespace TELLERA
{
    public partial class FrmTELLERA : System.Windows.Forms.Form
    {
        #region Mitemstudentsbygradechart_Click(object sender, System.EventArgs e)
        private void mItemStudentsByGradeChart_Click(object sender, System.EventArgs e)
        {								
			// Only this chart is given SemesterID, so it shows grades for the term selected at the
			// moment of the click; later term changes do not reach an already open chart.
			TELLERA.AssessmentManagement.FrmStudentsByGradeChart FrmStudentsByGradeChart1 = new TELLERA.AssessmentManagement.FrmStudentsByGradeChart(m_aDataLayer, SemesterID);
			// Show is modeless: the form is not disposed here and each click opens another
			// independent chart window.
			FrmStudentsByGradeChart1.Show();			
			// Refresh repaints the main window straight away, without waiting for the message
			// loop.
			this.Refresh();
		}

        #endregion

        #region mItemStudentsBySemesterChart_Click(object sender, System.EventArgs e)
        private void mItemStudentsBySemesterChart_Click(object sender, System.EventArgs e)
        {						
			TELLERA.StudentManagement.FrmStudentsBySemesterChart FrmStudentsBySemesterChart1 = new TELLERA.StudentManagement.FrmStudentsBySemesterChart(m_aDataLayer);
			FrmStudentsBySemesterChart1.Show();			
			this.Refresh();
		}

        #endregion

        #region mItemEmpoyeesByPositionChart_Click(object sender, System.EventArgs e)
        private void mItemEmpoyeesByPositionChart_Click(object sender, System.EventArgs e)
        {						
			TELLERA.EmployeeManagement.FrmEmployeesByPositionChart FrmEmployeesByPositionChart1 = new TELLERA.EmployeeManagement.FrmEmployeesByPositionChart(m_aDataLayer);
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
            // The wait cursor stays until DisplayRoot returns; if it throws, the cursor is never
            // reset to Default.
            this.Cursor = Cursors.WaitCursor;			
			DisplayRoot();
			this.Cursor = Cursors.Default;
        }        
        #endregion
	}	
}
