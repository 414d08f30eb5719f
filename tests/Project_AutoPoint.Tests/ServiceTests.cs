/*
 * Runs the addClass window against a DaotaoServer process started with the sample data file from
 * the stubs folder, after resetting the database and storing two units in Univesity. The tests
 * press the window's buttons to download terms and classes. They then check what is stored,
 * through busLoadTree, and what the grid shows with the limit to lecturer GV001 switched on or
 * off. Each test opens its own window, and Dispose closes it and kills the server unless a test
 * has already stopped it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Code.service;
using Project_AutoPoint.localhost;
using Xunit;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// Screen addClass against the stand-in service, started on the port of the tests'
    /// link_server with the sample data of stubs/DaotaoServer.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        private readonly Process server;
        private addClass form;

        public ServiceTests()
        {
            TestDb.Reset();
            // Units are stored under the numbers 1 and 2; a class's unit is expected to show as
            // its name, as Khoa Toán does for PHY1100 2.
            TestDb.Sql("INSERT INTO Univesity (Num, Name) VALUES (1, @p0), (2, @p1)", "Khoa Công nghệ thông tin", "Khoa Toán");
            server = Process.Start(new ProcessStartInfo("mono", "DaotaoServer.exe 18081 \"" + Path.Combine(TestDb.Root, "stubs", "DaotaoServer", "daotao-data.xml") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Reading one line blocks until the server has written its first output, so no test
            // calls the server before then.
            server.StandardOutput.ReadLine();
            // The static lecturer code is set directly because Form1 is not opened here;
            // chkLimitedByGV filters the classes by this code.
            Form1._magiangvien = "GV001";
        }

        public void Dispose()
        {
            if (form != null)
                form.Close();
            if (!server.HasExited)
                server.Kill();
        }

        private addClass Open()
        {
            form = new addClass();
            form.Show();
            return form;
        }

        private List<LopMonHocObject> Rows()
        {
            // The grid's DataSource is expected to be a List<LopMonHocObject>; any other source
            // type makes this cast throw.
            return (List<LopMonHocObject>)Ui.Get<DataGridView>(form, "dataGridView1").DataSource;
        }

        private IEnumerable<string> Saved(string namhoc)
        {
            // Codes are sorted so that the comparisons do not depend on the order in which the
            // query returns rows.
            return new busLoadTree().listLopMonHoc(namhoc).Select(l => l.maLopMonHoc).OrderBy(c => c);
        }

        [Fact]
        public void Downloaded_terms_are_stored_and_listed_newest_first_with_the_lecturers_classes()
        {
            // Term 20241 is stored before the sync, so exactly three terms afterwards shows that
            // the download adds the others without duplicating this one.
            new Project_AutoPoint.Bussines.loadMain.loadYear_services().AddNewYear("Học kỳ 1 năm 2024-2025", "20241");
            Open();
            Ui.Get<Button>(form, "btnResyncHocKy").PerformClick();
            Assert.Equal(new[] { "20242", "20241", "20231" }, new busLoadTree().listYear().Select(y => y.idNamhoc));
            ComboBox cbo = Ui.Get<ComboBox>(form, "cboHocKy");
            Assert.Equal("20242", cbo.SelectedValue);
            // With the limit on, only INT3306 1, the lecturer's class, is listed for the newest
            // term 20242.
            Assert.Equal(new[] { "INT3306 1" }, Rows().Select(r => r.maLopMonHoc));
            Ui.Get<CheckBox>(form, "chkLimitedByGV").Checked = false;
            Assert.Equal(new[] { "MAT1041 3", "PHY1100 2", "INT3306 1" }, Rows().Select(r => r.maLopMonHoc));
            LopMonHocObject phy = Rows()[1];
            Assert.Equal(new[] { "Cơ - Nhiệt", "0.4", "0.6", "Khoa Toán" }, new[] { phy.TenLopMonHoc, phy.HeSoDiem, phy.HeSoDiemCuoiKy, phy.DonVi });
            // INT3306 1 gets no weighting from the service, so HeSoDiem is empty and the final
            // weighting is 1.
            Assert.Equal(new[] { "", "1" }, new[] { Rows()[2].HeSoDiem, Rows()[2].HeSoDiemCuoiKy });
        }

        [Fact]
        public void The_services_weighting_is_read_with_its_dot_where_the_culture_writes_a_comma()
        {
            new Project_AutoPoint.Bussines.loadMain.loadYear_services().AddNewYear("Học kỳ 2 năm 2024-2025", "20242");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // vi-VN writes decimals with a comma, so the service's 0.6 is expected to appear
                // as 0,6; the culture is restored in finally so later tests keep their own.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                Open();
                Ui.Get<CheckBox>(form, "chkLimitedByGV").Checked = false;
                Assert.Equal("0,6", Rows()[1].HeSoDiemCuoiKy);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Ticked_classes_are_stored_in_the_term_and_a_stored_one_is_updated_on_yes()
        {
            new Project_AutoPoint.Bussines.loadMain.loadYear_services().AddNewYear("Học kỳ 2 năm 2024-2025", "20242");
            Open();
            Ui.Get<CheckBox>(form, "chkLimitedByGV").Checked = false;
            CheckBox all = Ui.Get<CheckBox>(form, "cb_checkAll");
            all.Checked = true;
            // The header handler is called directly with the checkbox so that every row is ticked
            // before the download.
            Ui.Call(form, "HeaderCheckBoxClick", all);
            // With all three rows ticked, the download stores the three classes in term 20242 and
            // closes the window, as the IsDisposed check confirms.
            Assert.Equal(new[] { "Tải thành công 3 lớp môn học" }, Ui.Answer(DialogResult.OK, () => Ui.Get<Button>(form, "btnResyncLopMonHoc").PerformClick()));
            Assert.Equal(new[] { "INT3306 1", "MAT1041 3", "PHY1100 2" }, Saved("20242"));
            Assert.True(form.IsDisposed);

            int id = new busLoadTree().listLopMonHoc("20242").Single(l => l.maLopMonHoc == "PHY1100 2").idLMH;
            // The stored weighting is changed to 0.9 so that the update below is visible when it
            // puts back the service's 0.4.
            new busLoadTree().SaveDiemThanhPhan("0.9", id);
            Open();
            Ui.Get<CheckBox>(form, "chkLimitedByGV").Checked = false;
            // Cell (0, 1) is the tick column of the second row, which is PHY1100 2 in the
            // unlimited list.
            Ui.Call(form, "dataGridView1_CellContentClick", null, new DataGridViewCellEventArgs(0, 1));
            // A class that is already stored triggers a question before it is replaced; answering
            // Yes updates it in place, so the term still holds three classes.
            Assert.Equal(new[] { "Lớp môn học PHY1100 2 đã tồn tại bạn muốn cập nhập lại?", "Tải thành công 1 lớp môn học" },
                Ui.Answer(DialogResult.Yes, () => Ui.Get<Button>(form, "btnResyncLopMonHoc").PerformClick()));
            Assert.Equal("0.4", new busLoadTree().GetLopMonHocbyIdLMH(id.ToString()).HeSoDiem);
            Assert.Equal(3, Saved("20242").Count());
        }

        [Fact]
        public void A_unit_that_is_not_a_number_or_a_service_that_cannot_be_reached_shows_the_forms_message()
        {
            new Project_AutoPoint.Bussines.loadMain.loadYear_services().AddNewYear("Học kỳ 1 năm 2023-2024", "20231");
            // Opening with only term 20231 stored is expected to show exactly one message, the
            // form's class-list error, and to leave the grid empty.
            List<string> shown = Ui.Answer(DialogResult.OK, () => Open());
            Assert.StartsWith("Lỗi cập nhật danh sách môn học.", shown.Single());
            Assert.Empty(Rows());
            // The server is stopped and waited for, so the sync below cannot reach it.
            server.Kill();
            server.WaitForExit();
            shown = Ui.Answer(DialogResult.OK, () => Ui.Get<Button>(form, "btnResyncHocKy").PerformClick());
            Assert.StartsWith("Lỗi:", shown.First());
            // The failed sync must store nothing, which leaves only term 20231.
            Assert.Single(new busLoadTree().listYear());
            // Called directly, the service client throws WebException once the server is down.
            Assert.Throws<WebException>(() => new DaotaoService { Url = "http://127.0.0.1:18081/" }.GetTermYear());
        }
    }
}
