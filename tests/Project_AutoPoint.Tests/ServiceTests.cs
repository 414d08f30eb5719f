using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Project_AutoPoint.Bussines.loadMain;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.localhost;
using Xunit;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// The download jobs of screen addClass, through the proxy and the business classes that it
    /// calls, against the stand-in service with the sample data of stubs/DaotaoServer. (The screen
    /// itself reads link_server from the config of the running exe, which is the test host here.)
    /// </summary>
    public class ServiceTests : IDisposable
    {
        private readonly Process server;

        public ServiceTests()
        {
            TestDb.Reset();
            server = Process.Start(new ProcessStartInfo("mono", "DaotaoServer.exe 18081 \"" + Path.Combine(TestDb.Root, "stubs", "DaotaoServer", "daotao-data.xml") + "\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            server.StandardOutput.ReadLine();
        }

        private static DaotaoService Service(string url)
        {
            return new DaotaoService { Url = url };
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// What "Tải về DS học kỳ" does: the service's terms not yet stored are stored.
        /// </summary>
        [Fact]
        public void Downloaded_terms_are_stored_once_and_listed_newest_first()
        {
            DaotaoService ws = Service("http://127.0.0.1:18081/");
            loadYear_services LYS = new loadYear_services();
            LYS.AddNewYear("Học kỳ 1 năm 2024-2025", "20241");
            foreach (ObjectNamhoc t in ws.GetTermYear())
                if (LYS.CheckYear(t.idNamhoc))
                    Assert.True(LYS.AddNewYear(t.TenNamhoc, t.idNamhoc));
            Assert.Equal(new[] { "20242", "20241", "20231" }, new busLoadTree().listYear().Select(y => y.idNamhoc));
        }

        [Fact]
        public void Classes_are_filtered_by_term_and_lecturer_and_units_read_by_number()
        {
            DaotaoService ws = Service("http://127.0.0.1:18081/");
            Assert.Equal(new[] { "INT2204 1", "INT2208 2" }, ws.GetListLopMonHoc("GV001", "20241").Select(l => l.MaLMH));
            Assert.Equal(new[] { "INT2204 1", "INT2208 2", "MAT1093 1" }, ws.GetListLopMonHocByTerm("20241").Select(l => l.MaLMH));
            Assert.Empty(ws.GetListLopMonHoc("GV001", "19991"));
            ObjectLopMonhoc lop = ws.GetListLopMonHocByTerm("20241")[2];
            Assert.Equal(new[] { "", "2", "Đại số tuyến tính" }, new[] { lop.TrongSo, lop.DonVi, lop.TenMonHoc });
            TestDb.Sql("INSERT INTO Univesity (Num, Name) VALUES (@p0, @p1)", 2, "Khoa Toán");
            Assert.Equal("Khoa Toán", new subjectClass().getDonVi(lop.DonVi));
            Assert.Throws<FormatException>(() => new subjectClass().getDonVi(ws.GetListLopMonHocByTerm("20231")[0].DonVi));
        }

        [Fact]
        public void A_service_that_cannot_be_reached_throws_for_the_screen_to_report()
        {
            Assert.Throws<WebException>(() => Service("http://127.0.0.1:18082/").GetTermYear());
        }
    }
}
