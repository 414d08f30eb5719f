/*
 * Builds one class of five students, each scored 6-8-0, stores the score list 7-8-9 for page 1
 * only, and sets a lecturer profile. It then checks the score-sheet window PreviewToPrint: its
 * page query, the PDFs it writes on opening and on export, the barcode, page navigation, zoom and
 * printing. Each test opens the window through Open, which keeps it in the field that Dispose
 * closes. The PDF text is read back with the external pdftotext tool. The static row count of
 * Form1 is set to 2 in the constructor and put back to 30 in Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.Bussines.loadMain;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.login;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.Bussines.user;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Code.process;
using Project_AutoPoint.DataAccess.LoadMain;
using Project_AutoPoint.report;
using PdfSharp.Pdf.IO;
using Xunit;
using ZXing;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// The score sheet of a class of five students at two rows a page: three pages, with a score
    /// list stored for page 1 only.
    /// </summary>
    public class ScoreSheetTests : IDisposable
    {
        private readonly string id;
        private PreviewToPrint form;

        public ScoreSheetTests()
        {
            TestDb.Reset();
            new loadYear_services().AddNewYear("Học kỳ 1 năm 2024-2025", "20241");
            new subjectClass().insertSubjectClass(new LopMonHocObject { maLopMonHoc = "MAT1041 3", TenLopMonHoc = "Giải tích 1", year = "20241", HeSoDiem = "0.3", maKyThi = "KT01", DonVi = "Khoa Toán" });
            // The class id is read back through the tree query because the database assigns it. It
            // is kept as a string because the window and the page queries take it in that form.
            int idlmh = new busLoadTree().listLopMonHoc("20241").Single().idLMH;
            id = idlmh.ToString();
            // Each student gets the scores 6-8-0, so with weights 0.3 and 0.7 every total is 0.3×6
            // + 0.7×8 = 7.4.
            TestDb.AddStudents(idlmh, 5, "6-8-0");
            new subjectClass().updateSiso(id, 5);
            // The score list is stored for page 1 only, so only that page is expected to carry a
            // barcode.
            new clsStudentPoint().InsertListPoint("7-8-9", idlmh, 1);
            new busLogin().AddUser(new UserOject { UserName = "gv1", HoTen = "Trần Thị B", MaGiaoVien = "GV001" });
            new users().UpdateUser(new UserOject { HoTen = "Trần Thị B", MaGiaoVien = "GV001", CoSoDaoTao = "Trường Đại học X", Link_Daotao = "http://daotao.x" });
            Form1._magiangvien = "GV001";
            // Two rows a page makes five students span three pages (2, 2 and 1); Dispose restores
            // 30 so later tests see the usual value.
            Form1._CountStudentListPoint = 2;
            // Older exports in the working directory are removed so the file checks see only files
            // written during this test.
            foreach (string pdf in Directory.GetFiles(".", "BangDiem_*.pdf"))
                File.Delete(pdf);
        }

        public void Dispose()
        {
            if (form != null)
                form.Close();
            Form1._CountStudentListPoint = 30;
        }

        private PreviewToPrint Open()
        {
            // The exports checked by the tests exist as soon as this returns, so creating and
            // showing the window is what writes them.
            form = new PreviewToPrint(id, 1);
            form.Show();
            return form;
        }

        private static string Text(string pdf)
        {
            // Giving pdftotext "-" as its output makes it write the text to standard output;
            // UseShellExecute must be false for that output to be redirected.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            // The output is read to the end before waiting, so a full pipe cannot keep the tool
            // blocked while the test waits for it to exit.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        private void Click(string button)
        {
            object item = Ui.Get<object>(form, button);
            // The named control is either a toolbar button or a plain Button; any other type makes
            // the cast below throw InvalidCastException.
            if (item is ToolStripButton)
                ((ToolStripButton)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        [Fact]
        public void A_page_gives_its_students_with_the_total_from_the_weights()
        {
            busStudentPoint bSP = new busStudentPoint();
            // getCount for two rows a page is expected to give 5, the number of students.
            Assert.Equal(5, bSP.getCount(id, 2));
            // The expected names show the list running from the last student added downward: E005
            // and D004 come first, so the page asked for here holds C003 and B002.
            var page = bSP.GetListStudent(id, 0.3, 0.7, 0, 2, 2);
            Assert.Equal(new[] { "Nguyễn Văn C003", "Nguyễn Văn B002" }, page.Select(sv => sv.TenSinhVien));
            Assert.All(page, sv => Assert.Equal(7.4, sv.TongDiem, 6));
            // With weights 0 and 1 only the second score counts, so the total is 8.
            Assert.Equal(8, bSP.GetListStudent(id, 0, 1, 0, 2, 0)[0].TongDiem, 6);
        }

        [Fact]
        public void Opening_exports_each_page_and_the_merged_sheet_with_the_class_and_the_lecturer()
        {
            Open();
            // The merged sheet has three pages, one for each group of up to two students; the
            // per-page files _P1 and _P3 are read below.
            Assert.Equal(3, PdfReader.Open("BangDiem_" + id + ".pdf", PdfDocumentOpenMode.Import).PageCount);
            string page1 = Text("BangDiem_" + id + "_P1.pdf");
            // Page 1 starts with E005, whose birth day is 5 % 28 + 1 = 6, at rank 1; the unit is
            // expected in capitals in the header.
            foreach (string expected in new[] { "Nguyễn Văn E005 | 06/03/2004 | K68 |", "| 6-8 | 7.4 | 1", "| 7.4 | 2",
                "Trần Thị B | http://daotao.x | Trường Đại học X", "MAT1041 3 | Giải tích 1 | Học kỳ 1 năm 2024-2025 | 0.3 | 5 | KT01 | KHOA TOÁN" })
                Assert.Contains(expected, page1);
            string page3 = Text("BangDiem_" + id + "_P3.pdf");
            // The last page holds the one remaining student, A001, at rank 5, together with the
            // name of the closing report layout.
            Assert.Contains("Nguyễn Văn A001 | 02/03/2004 | K68 | | 6-8 | 7.4 | 5", page3);
            Assert.Contains("show_CrystalReport_end.rpt", page3);
            Assert.Equal(new[] { "1/3", "" }, new[] { Ui.Get<TextBox>(form, "tb_page").Text, Ui.Get<Label>(form, "label1").Text });
        }

        [Fact]
        public void A_page_with_a_stored_score_list_carries_its_barcode()
        {
            Open();
            // loadCrystal is run again for page 1 after opening, and label1 is still expected to
            // be empty.
            Ui.Call(form, "loadCrystal", id, 1);
            Assert.Equal("", Ui.Get<Label>(form, "label1").Text);
            byte[] image = ((MemoryStream)Ui.Call(form, "encodeBarcode", id, 1)).ToArray();
            // The reader is limited to Code 39 in extended mode, the symbology the window's
            // barcode is expected to use.
            BarcodeReader reader = new BarcodeReader { Options = { PossibleFormats = new[] { BarcodeFormat.CODE_39 }, UseCode39ExtendedMode = true, TryHarder = true } };
            // The decoded text joins with $ the stored score list, the term, the weighting, the
            // class code and the exam code set up in the constructor.
            Assert.Equal("$7-8-9$20241$0.3$MAT1041 3$KT01", reader.Decode(new Bitmap(new MemoryStream(image))).Text);
            // Page 2 has no stored score list, so its barcode stream is expected to be empty.
            Assert.Empty(((MemoryStream)Ui.Call(form, "encodeBarcode", id, 2)).ToArray());
        }

        [Fact]
        public void The_page_buttons_move_between_pages_and_zoom_stays_between_25_and_400()
        {
            Open();
            TextBox page = Ui.Get<TextBox>(form, "tb_page");
            // Next from 1/3 gives 2/3; GoEnd and button3 then both lead to the last page, which
            // the toolbar box ts_trang shows as 3/3.
            Click("tsb_Next");
            Assert.Equal("2/3", page.Text);
            Click("tsb_GoEnd");
            Click("button3");
            Assert.Equal("3/3", Ui.Get<ToolStripTextBox>(form, "ts_trang").Text);
            Click("tsb_Previous");
            Click("button2");
            Assert.Equal("1/3", page.Text);
            Assert.Equal("", Ui.Get<Label>(form, "label1").Text);
            // Next followed by GoFirst returns to page 1, and Previous on page 1 is expected to
            // stay there.
            Click("tsb_Next");
            Click("tsb_GoFirst");
            Click("tsb_Previous");
            Assert.Equal("1/3", page.Text);
            // Twenty steps in each direction are more than enough to reach either end, so the
            // asserts check that zoom stops at 400 and at 25.
            for (int i = 0; i < 20; i++)
                Click("toolStripButton1");
            Assert.Equal(400, Ui.Get<int>(form, "intZoom"));
            for (int i = 0; i < 20; i++)
                Click("toolStripButton2");
            Assert.Equal(25, Ui.Get<int>(form, "intZoom"));
        }

        [Fact]
        public void Export_writes_the_sheet_again()
        {
            Open();
            // The merged file is deleted first, so the assert can only pass if Export writes it
            // again.
            File.Delete("BangDiem_" + id + ".pdf");
            Click("tsb_Export");
            Assert.Equal(3, PdfReader.Open("BangDiem_" + id + ".pdf", PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void Print_prints_each_page_of_the_range()
        {
            Open();
            // Printed pages are expected as files in this folder under the base directory; it is
            // removed first so that only this print's files are counted.
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            if (Directory.Exists(printed))
                Directory.Delete(printed, true);
            // Exactly one dialog is expected, answered with OK; afterwards the window is back on
            // page 1.
            Assert.Single(Ui.Answer(DialogResult.OK, () => Click("btnPrint")));
            Assert.Equal("1/3", Ui.Get<TextBox>(form, "tb_page").Text);
            // Sorting by file name puts the pages in order, so the first file ends a row with rank
            // 1 and the third with rank 5.
            string[] pages = Directory.GetFiles(printed).OrderBy(f => f).Select(Text).ToArray();
            Assert.Equal(3, pages.Length);
            Assert.Contains("| 1\n", pages[0]);
            Assert.Contains("| 5\n", pages[2]);
        }

        [Fact]
        public void The_cached_report_is_made_from_the_embedded_layout()
        {
            // CreateReport on the cached wrapper is expected to return a CrystalReport1 with all
            // five sections loaded from the embedded layout.
            CrystalReport1 report = (CrystalReport1)new CachedCrystalReport1().CreateReport();
            Assert.All(new[] { report.Section1, report.Section2, report.Section3, report.Section4, report.Section5 }, Assert.NotNull);
        }
    }
}
