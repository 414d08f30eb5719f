/*
 * Checks the main window against a database seeded with one lecturer, two terms and one class in
 * each term. The constructor resets and fills the database before Form1 is created and shown, so
 * the window loads from those rows, and Dispose closes it after each test. One test reads the tree
 * and the static lecturer fields. The other selects a class node and presses the three buttons,
 * wrapping each click with DialogResult.Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.Bussines.loadMain;
using Project_AutoPoint.Bussines.login;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Code.AddList;
using Xunit;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// The main window on a database with a lecturer, two terms and their classes.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form;

        public Form1Tests()
        {
            // Reset must come first: it empties the tables that the inserts below fill, so each
            // test starts from the same rows.
            TestDb.Reset();
            new busLogin().AddUser(new UserOject { UserName = "gv1", HoTen = "Trần Thị B", MaGiaoVien = "GV001" });
            new loadYear_services().AddNewYear("Học kỳ 1 năm 2024-2025", "20241");
            new loadYear_services().AddNewYear("Học kỳ 2 năm 2024-2025", "20242");
            new subjectClass().insertSubjectClass(new LopMonHocObject { maLopMonHoc = "A1", TenLopMonHoc = "Tên A", year = "20241", HeSoDiem = "0.3", maKyThi = "KT1" });
            new subjectClass().insertSubjectClass(new LopMonHocObject { maLopMonHoc = "B1", TenLopMonHoc = "Tên B", year = "20242", HeSoDiem = "0.3", maKyThi = "KT2" });
            // The form is built only after the seeding, because the assertions expect its tree and
            // static lecturer fields to come from these rows.
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        [Fact]
        public void The_tree_lists_the_terms_newest_first_with_their_classes_for_the_lecturer()
        {
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            // Term 20242 is expected as the first node although it was added second, so the tree
            // is ordered newest first rather than by insertion.
            Assert.Equal(new[] { "Học kỳ 2 năm 2024-2025", "Học kỳ 1 năm 2024-2025" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("A1 - Tên A", tree.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);
            // The static lecturer code and name are expected to come from the single stored user.
            Assert.Equal(new[] { "GV001", "Trần Thị B" }, new[] { Form1._magiangvien, Form1._hoTen });
        }

        [Fact]
        public void The_buttons_open_the_three_screens_for_the_selected_term_or_class()
        {
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            // Nodes[1] is term 20241, so this selects class A1; its Tag holds the LopMonHocObject
            // whose idLMH receives the student.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            TestDb.AddStudents(((LopMonHocObject)tree.SelectedNode.Tag).idLMH, 1, "6-8-0");
            Assert.Equal(new[] { "AddLopMonHoc" }, Ui.Answer(DialogResult.Cancel, () => Ui.Get<Button>(form, "btnLopMonHoc").PerformClick()));
            // The static namhoc is expected to hold the term of the selected class, 20241.
            Assert.Equal("20241", AddLopMonHoc.namhoc);
            // The print and add-class clicks only need their window among the recorded entries, so
            // Contains is used instead of an exact list.
            Assert.Contains("PreviewToPrint", Ui.Answer(DialogResult.Cancel, () => Ui.Get<Button>(form, "btnPrint").PerformClick()));
            Assert.Contains("addClass", Ui.Answer(DialogResult.Cancel, () => Ui.Get<Button>(form, "btnAddClass").PerformClick()));
        }
    }
}
