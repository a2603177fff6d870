using System.Linq;
using System.Windows.Forms;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>Issue 17, part 3: Copy Subjects From Other Class refreshes the class's Subject node in the main window's tree.</summary>
	public class DoubleClick2Tests
	{
		[Fact]
		public void CopySubjectsFromOtherClassShowsTheCopiedOfferUnderTheClassSubjectNode()
		{
			string name = Unique("");
			int semester = Id("INSERT INTO eSemester (se_semester, se_year, se_rent, se_status) VALUES (@p0, '2026', 0, 1)", "S" + name);
			int grade = Id("INSERT INTO eGrade (gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, 1, 0)", semester);
			string insertClass = "INSERT INTO eClass (cl_number, cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES ('1A', @p0, @p1, @p2, 1, 0, 0, 1)";
			// the copy takes the offers of the grade's first class
			int source = Id(insertClass, "A" + name, semester, grade), target = Id(insertClass, "B" + name, semester, grade);
			int subject = Id("INSERT INTO eSubject (su_name, su_em_id) VALUES (@p0, 0)", "M" + name);
			Execute("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_status, of_alert, of_alertLevel, of_type, of_compulsory) VALUES (@p0, @p1, 0, 4, 1, 0, 100, 'P', 1)", source, subject);
			string user = NewUser("secret1");
			Execute("UPDATE eUser SET us_accessTeaching = 0, us_accessHR = 0, us_accessAccounting = 0, us_accessAdmin = 0, us_accessOffice = 0 WHERE us_loginName = @p0", user);

			// signed in as File > Connect does after the login dialog
			frmMain main = new frmMain();
			main.Show();
			Assert.Equal(DataLayerResult.Success, Field<DataLayer>(main, "m_DataLayer").Login(user, "secret1", Server));
			FrmTELLERA window = Field<FrmTELLERA>(main, "f");
			window.InitailiseForm(true);
			TreeView tree = Field<TreeView>(window, "treeView1");
			TreeNode subjects = tree.Nodes[0].Nodes[1].Nodes[0];
			foreach (string tag in new[] { "Se" + semester, "Gd" + grade, "Cl" + target, "Cb" + target })
				subjects = subjects.Nodes.Cast<TreeNode>().Single(n => tag.Equals(n.Tag));
			tree.SelectedNode = subjects;

			using (Timer yes = new Timer())
			{
				yes.Interval = 100;
				yes.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Modal) { yes.Stop(); open.DialogResult = DialogResult.Yes; return; }
				};
				yes.Start();
				Field<MenuItem>(window, "mItemCopySubjectFromOtherClass").PerformClick();
			}
			int copy = Scalar("SELECT of_id FROM eOffer WHERE of_cl_id = @p0", target);
			TreeNode shown = Assert.Single(subjects.Nodes.Cast<TreeNode>());
			Assert.Equal("Oe" + copy, shown.Tag);
			Assert.Equal("M" + name, shown.Text);
			main.Dispose();
		}
	}
}
