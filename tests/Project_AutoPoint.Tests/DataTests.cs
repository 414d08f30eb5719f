/*
 * Checks the database jobs of the business classes directly, without a screen: terms, course
 * classes and their weights, students and scores, units, users and stored score pages. xUnit
 * builds a new instance for each test, so each test starts from a reset database. AddClass inserts
 * a class and gets its id by finding it again in its term's list.
 */
using System;
using System.Linq;
using Project_AutoPoint.Bussines.loadMain;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.login;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.Bussines.user;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.LoadMain;
using Xunit;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// The jobs of the local database, through the business classes as the screens call them.
    /// </summary>
    public class DataTests
    {
        private readonly subjectClass SC = new subjectClass();
        private readonly busLoadTree LT = new busLoadTree();

        public DataTests()
        {
            TestDb.Reset();
        }

        private int AddClass(string ma, string year, string hesodiem)
        {
            // insertSubjectClass answers 1 on success; Single then needs the code to be listed
            // exactly once in its term.
            Assert.Equal(1, SC.insertSubjectClass(new LopMonHocObject { maLopMonHoc = ma, TenLopMonHoc = "Giải tích " + ma, year = year, HeSoDiem = hesodiem, maKyThi = "KT-" + ma, DonVi = "Khoa Toán" }));
            return LT.listLopMonHoc(year).Single(l => l.maLopMonHoc == ma).idLMH;
        }

        [Fact]
        public void Terms_are_stored_once_and_listed_newest_first()
        {
            loadYear_services LYS = new loadYear_services();
            // CheckYear is true while the term id is not yet stored.
            Assert.True(LYS.CheckYear("20241"));
            Assert.True(LYS.AddNewYear("Học kỳ 1 năm 2024-2025", "20241"));
            Assert.True(LYS.AddNewYear("Học kỳ 2 năm 2024-2025", "20242"));
            Assert.False(LYS.CheckYear("20241"));
            // A term id that is already stored is not added again.
            Assert.False(LYS.AddNewYear("again", "20241"));
            // Terms are listed newest first, so the second half-year comes before the first.
            Assert.Equal(new[] { "Học kỳ 2 năm 2024-2025", "Học kỳ 1 năm 2024-2025" }, LT.listYear().Select(y => y.year));
            Assert.Equal("Học kỳ 1 năm 2024-2025", LT.getNameYear("20241"));
            // An unknown term gives an empty name, not an error.
            Assert.Equal("", LT.getNameYear("19991"));
        }

        [Fact]
        public void A_new_class_gets_the_next_id_and_a_code_in_use_is_refused()
        {
            int first = AddClass("MAT1", "20241", "0.3");
            int second = AddClass("MAT2", "20242", "0.3-0.3-0.4");
            // Ids follow one another, even across terms.
            Assert.Equal(first + 1, second);
            // A code in use is refused with -1 even when the term differs.
            Assert.Equal(-1, SC.insertSubjectClass(new LopMonHocObject { maLopMonHoc = "MAT1", year = "20242" }));
            Assert.Single(LT.listLopMonHoc("20241"));
        }

        [Fact]
        public void Weights_are_the_mid_term_weight_and_its_complement()
        {
            AddClass("A", "20241", "0.3");
            AddClass("B", "20241", "0.3-0.3-0.4");
            AddClass("C", "20241", "");
            var list = LT.listLopMonHoc("20241").ToDictionary(l => l.maLopMonHoc);
            // The list shows the first weight and 1 minus it, so 0.3 gives 0.7.
            Assert.Equal(new[] { "0.3", "0.7" }, new[] { list["A"].HeSoDiem, list["A"].HeSoDiemCuoiKy });
            // With three weights only the first one counts: 0.3-0.3-0.4 still gives 0.7, not 0.4.
            Assert.Equal(new[] { "0.3", "0.7" }, new[] { list["B"].HeSoDiem, list["B"].HeSoDiemCuoiKy });
            // An empty weight string reads as 0, with a complement of 1.
            Assert.Equal(new[] { "0", "1" }, new[] { list["C"].HeSoDiem, list["C"].HeSoDiemCuoiKy });
            Assert.Equal("Khoa Toán", LT.GetLopMonHocbyIdLMH(list["A"].idLMH.ToString()).DonVi);
            // The list leaves DonVi null; only reading the class by its id fills it.
            Assert.Null(list["A"].DonVi);
            // An unknown id throws instead of giving null.
            Assert.Throws<InvalidOperationException>(() => LT.GetLopMonHocbyIdLMH("999"));
            LT.SaveDiemThanhPhan("0.5", list["C"].idLMH);
            // SaveDiemThanhPhan replaces the stored weight string.
            Assert.Equal("0.5", LT.GetLopMonHocbyIdLMH(list["C"].idLMH.ToString()).HeSoDiem);
        }

        [Fact]
        public void Updating_a_class_gives_all_its_students_the_new_code_unless_another_class_has_it()
        {
            int id = AddClass("OLD", "20241", "0.3");
            AddClass("OTHER", "20241", "0.3");
            TestDb.AddStudents(id, 3, "5-7-0");
            LopMonHocObject lmh = new LopMonHocObject { idLMH = id, maLopMonHoc = "OTHER", TenLopMonHoc = "x", HeSoDiem = "0.4", maKyThi = "k", SiSo = 3 };
            // OTHER is already another class's code, so the update answers -1.
            Assert.Equal(-1, SC.updateSubjectClass(lmh));
            lmh.maLopMonHoc = "NEW";
            Assert.Equal(1, SC.updateSubjectClass(lmh));
            // All three students now carry the new code and still point to the same class id.
            Assert.Equal(3, Convert.ToInt32(TestDb.Sql("SELECT COUNT(*) FROM tbSinhVien WHERE maLopMonHoc = 'NEW' AND idLopMonHoc = @p0", id)));
            Assert.Equal(3, LT.GetLopMonHocbyIdLMH(id.ToString()).SiSo);
        }

        [Fact]
        public void Students_of_a_class_are_counted_and_deleted_with_it()
        {
            int id = AddClass("A", "20241", "0.3");
            int other = AddClass("B", "20241", "0.3");
            TestDb.AddStudents(id, 4, "6-8-0");
            TestDb.AddStudents(other, 2, "6-8-0");
            Assert.Equal(4, SC.CountStudentClass(id));
            SC.updateSiso(id.ToString(), 4);
            Assert.Equal(4, LT.GetLopMonHocbyIdLMH(id.ToString()).SiSo);
            int idsv = LT.listSinhVien(id.ToString(), "0.3").First().idSinhVien;
            Assert.Equal(1, SC.deleteStudentClass(idsv.ToString()));
            // Deleting the same student again removes nothing and answers 0.
            Assert.Equal(0, SC.deleteStudentClass(idsv.ToString()));
            Assert.Equal(3, SC.CountStudentClass(id));
            SC.deleteAllStudentClass(other);
            Assert.Equal(0, SC.CountStudentClass(other));
            // Deleting the class also deletes its remaining three students.
            Assert.Equal(1, SC.deleteSubjectClass(id));
            Assert.Equal(0, SC.CountStudentClass(id));
            Assert.Empty(LT.listLopMonHoc("20241").Where(l => l.idLMH == id));
            // A second delete of the same class answers 0.
            Assert.Equal(0, SC.deleteSubjectClass(id));
        }

        [Fact]
        public void Students_carry_their_component_scores_and_the_weighted_total()
        {
            int id = AddClass("A", "20241", "0.3");
            TestDb.AddStudents(id, 2, "6-8-0");
            SinhVienObject sv = LT.listSinhVien(id.ToString(), "0.3").First();
            Assert.Equal(new[] { "6", "8" }, new[] { sv.DiemThanhPhan, sv.DiemThanhPhan1 });
            // With weight 0.3 the total is 6 × 0.3 + 8 × 0.7 = 1.8 + 5.6 = 7.4; it is compared to
            // six decimals because the text comes from a double.
            Assert.Equal(7.4, double.Parse(sv.show_TongDiem), 6);
        }

        [Fact]
        public void A_unit_number_gives_its_name()
        {
            TestDb.Sql("INSERT INTO Univesity (Num, Name) VALUES (@p0, @p1)", 1, "Khoa Công nghệ thông tin");
            Assert.Equal("Khoa Công nghệ thông tin", SC.getDonVi("1"));
            // An unknown unit number gives the text lỗi instead of throwing.
            Assert.Equal("lỗi", SC.getDonVi("2"));
            // A code that is not a number fails with FormatException, so the argument is parsed as
            // a number.
            Assert.Throws<FormatException>(() => SC.getDonVi("KHOA-X"));
        }

        [Fact]
        public void A_user_is_added_or_updated_by_name_and_read_by_lecturer_code()
        {
            busLogin LG = new busLogin();
            LG.AddUser(new UserOject { UserName = "gv1", Password = "a", HoTen = "Trần Thị B", MaGiaoVien = "GV001" });
            // With the same user name only one row is kept, and the lookups below show that its
            // lecturer code stays GV001.
            LG.AddUser(new UserOject { UserName = "gv1", Password = "b", HoTen = "Trần Thị C", MaGiaoVien = "GV999" });
            Assert.Single(LG.GetListGV());
            users U = new users();
            // UpdateUser finds the user by lecturer code and answers 1 when it finds one.
            Assert.Equal(1, U.UpdateUser(new UserOject { HoTen = "Trần Thị D", MaGiaoVien = "GV001", CoSoDaoTao = "Trường Đại học X", Link_Daotao = "http://daotao.example" }));
            Assert.Equal(1, U.UpdatePass("c", "gv1"));
            // An unknown user name changes nothing and answers 0.
            Assert.Equal(0, U.UpdatePass("c", "nobody"));
            UserOject user = LG.GetUserByMaGV("GV001");
            Assert.Equal(new[] { "Trần Thị D", "c", "Trường Đại học X", "http://daotao.example" }, new[] { user.HoTen, user.Password, user.CoSoDaoTao, user.Link_Daotao });
            Assert.Null(LG.GetUserByMaGV("GV999"));
        }

        [Fact]
        public void A_page_gives_its_stored_score_list_or_an_empty_one()
        {
            int id = AddClass("A", "20241", "0.3");
            new clsStudentPoint().InsertListPoint("1-2-3", id, 1);
            new clsStudentPoint().InsertListPoint("4-5-6", id, 1);
            new clsStudentPoint().InsertListPoint("7-8-9", AddClass("B", "20241", "0.3"), 1);
            // A second list for the same class and page replaces the first, and the other class's
            // list is not returned.
            Assert.Equal(new[] { "4-5-6" }, new clsPrintTablePoint().getPointLMH(id.ToString()).Select(d => d.ListDiem));
            printTablePoint PTP = new printTablePoint();
            Assert.Equal("4-5-6", PTP.getPointLMH(id.ToString(), 1).ListDiem);
            // A missing page, or a class id that is not a number, gives an empty list string
            // rather than null or an error.
            Assert.Equal("", PTP.getPointLMH(id.ToString(), 2).ListDiem);
            Assert.Equal("", PTP.getPointLMH("x", 1).ListDiem);
        }

        [Fact]
        public void Points_of_a_student_that_is_not_stored_are_not_taken_as_saved()
        {
            // Updating the scores of a student that is not stored throws rather than passing
            // silently.
            Assert.Throws<InvalidOperationException>(() => new clsStudentPoint().UpdateStudentPoint(new SinhVienObject { idSinhVien = 1, DiemThanhPhan = "1-2-3" }));
        }
    }
}
