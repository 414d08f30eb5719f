/*
 * Gives the tests one MySQL database, autopoint_test, rebuilt from the program's schema.sql and
 * emptied by Reset. Sql runs raw statements against it, and AddStudents fills a class through the
 * program's own data classes. Root is found once by walking up from the test binaries. Test
 * parallelization is turned off for the whole assembly because every test shares this one database
 * and the static fields of Form1.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.LoadMain;
using Project_AutoPoint.DataAccess.subjectClassAndStudent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// The database autopoint_test of the tests' App.config, made from the program's schema and
    /// emptied before each test, and the program's own calls that put data in.
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Root is computed once, when the class is first used; the other test classes build the
        /// paths to the schema and stub files from it.
        /// </summary>
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Each step moves up one level; if no ancestor contains Project_AutoPoint, the walk
            // reaches a null directory and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "Project_AutoPoint")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public static void Reset()
        {
            string schema = File.ReadAllText(Path.Combine(Root, "Project_AutoPoint", "db", "schema.sql"));
            // The schema runs on every reset, after CREATE DATABASE IF NOT EXISTS, with sql_notes
            // off so that notes about existing objects are suppressed; the DELETEs then empty the
            // six tables the tests fill.
            Sql("SET sql_notes = 0; CREATE DATABASE IF NOT EXISTS autopoint_test CHARACTER SET utf8mb4; USE autopoint_test; " + schema
                + " DELETE FROM tbNamHoc; DELETE FROM tbLopMonHoc; DELETE FROM tbSinhVien; DELETE FROM tbLopMH_Diem;"
                + " DELETE FROM tbUser; DELETE FROM Univesity;");
        }

        /// <summary>Runs SQL on autopoint_test with the values as @p0, @p1...</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (MySqlConnection c = new MySqlConnection("server=127.0.0.1;port=3306;user id=root;charset=utf8mb4"))
            {
                c.Open();
                // A statement that creates the database must run before the database exists, so
                // only other statements switch to autopoint_test first.
                if (!sql.Contains("CREATE DATABASE"))
                    c.ChangeDatabase("autopoint_test");
                MySqlCommand cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // ExecuteScalar runs the whole text and returns the first column of the first row,
                // or null when no row is returned.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Adds n students to a class through the data layer, with these scores.</summary>
        public static void AddStudents(int idlmh, int n, string diem)
        {
            clsProcessStudent ps = new clsProcessStudent();
            for (int i = 1; i <= n; i++)
            {
                // For i = 3 this gives the code SV003, a name ending in C003 and a birth date of 4
                // March 2004; the letter wraps after 26 students, and the day i % 28 + 1 stays
                // within 1 to 28, which is always valid in March.
                SinhVienObject sv = new SinhVienObject
                {
                    maSinhVien = "SV" + i.ToString("000"),
                    TenSinhVien = "Nguyễn Văn " + (char)('A' + (i - 1) % 26) + i.ToString("000"),
                    NgaySinh = new DateTime(2004, 3, i % 28 + 1),
                    LopQuanLy = "K68",
                    idLMH = idlmh
                };
                // InsertInfo must report one row for each student, or the test fails at this
                // point.
                Assert.Equal(1, ps.InsertInfo(sv));
            }
            // Scores are set in a second pass over all students read back from the database, and
            // only those in this class are updated.
            foreach (SinhVienObject sv in new Project_AutoPoint.DataAccess.LoadMain.LoadTree.clsLoadTree().LoadSinhVien())
                if (sv.idLMH == idlmh)
                {
                    sv.DiemThanhPhan = diem;
                    new clsStudentPoint().UpdateStudentPoint(sv);
                }
        }
    }
}
