/*
 * Drives the AddLopMonHoc screen as a user would, on a fresh database holding two classes of term
 * 20241 and one of term 20242. xUnit builds a new instance for each test, so each test gets a
 * reset database and a newly opened form, which Dispose closes. Helpers read controls and call
 * private handlers by name through Ui. The tests check both what the screen shows and what the
 * business classes then read back from the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Code.AddList;
using Xunit;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// Screen AddLopMonHoc on a term, shown under Xvfb, driven through its own handlers.
    /// </summary>
    public class AddLopMonHocTests : IDisposable
    {
        private readonly AddLopMonHoc form;

        public AddLopMonHocTests()
        {
            // The classes are stored before the form is created so that its list includes them;
            // C1, of the other term, must stay out of it.
            TestDb.Reset();
            subjectClass SC = new subjectClass();
            SC.insertSubjectClass(new LopMonHocObject { maLopMonHoc = "A1", TenLopMonHoc = "Tên A", year = "20241", HeSoDiem = "0.2-0.3-0.5", maKyThi = "KT1" });
            SC.insertSubjectClass(new LopMonHocObject { maLopMonHoc = "B1", TenLopMonHoc = "Tên B", year = "20241", HeSoDiem = "0.4", maKyThi = "KT2" });
            SC.insertSubjectClass(new LopMonHocObject { maLopMonHoc = "C1", TenLopMonHoc = "Tên C", year = "20242", HeSoDiem = "0.4", maKyThi = "KT3" });
            // The form reads this static field, so it is set before the constructor runs, as Form1
            // does.
            AddLopMonHoc.namhoc = "20241";
            form = new AddLopMonHoc();
            // Showing creates the controls' handles and lays out the grid; ClickCell needs the
            // cells' displayed rectangles, which stay empty on a form that was never shown.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        private T Get<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        private object Call(string name, params object[] args)
        {
            return Ui.Call(form, name, args);
        }

        private int Row(string code)
        {
            // Single throws when the code is missing or listed twice, so every lookup also checks
            // that the grid holds the code exactly once.
            return Get<DataGridView>("grv_dsLopMH").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == code).Index;
        }

        /// <summary>
        /// Clicks the cell as a user does: through the grid's own OnMouseClick at the cell's
        /// position, then lets the form handle what the click queued.
        /// </summary>
        private void ClickCell(string column, string code)
        {
            DataGridView grid = Get<DataGridView>("grv_dsLopMH");
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, Row(code), false);
            // Clicking the centre of the cell lets the grid's own hit test map the point back to
            // that column and row.
            Ui.Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            Application.DoEvents();
        }

        private string[] Weights()
        {
            return new[] { Get<TextBox>("tbHeSoDiem1").Text, Get<TextBox>("tbHeSoDiem2").Text, Get<TextBox>("tbHeSoDiem3").Text };
        }

        [Fact]
        public void The_list_shows_the_terms_classes_with_their_weights()
        {
            DataGridView grid = Get<DataGridView>("grv_dsLopMH");
            // There are two rows: only this term's classes appear, and there is no blank new-row
            // line.
            Assert.Equal(2, grid.Rows.Count);
            // The columns in order are the code, the name, the exam code, the size (0, as none was
            // given) and the stored weight string unchanged.
            Assert.Equal(new object[] { "A1", "Tên A", "KT1", 0, "0.2-0.3-0.5" }, Enumerable.Range(0, 5).Select(i => grid.Rows[Row("A1")].Cells[i].Value));
        }

        [Fact]
        public void A_new_class_is_stored_in_the_term_and_listed()
        {
            Get<TextBox>("tbMaLMH").Text = "D1";
            Get<TextBox>("tbTenLMH").Text = "Tên D";
            Get<TextBox>("tbMaKyThi").Text = "KT4";
            Get<TextBox>("tbSiSo").Text = "40";
            Get<TextBox>("tbHeSoDiem1").Text = "0.3";
            Get<TextBox>("tbHeSoDiem2").Text = "0.7";
            Get<Button>("button1").PerformClick();
            LopMonHocObject d = new busLoadTree().listLopMonHoc("20241").Single(l => l.maLopMonHoc == "D1");
            Assert.Equal(new object[] { "Tên D", "KT4", 40 }, new object[] { d.TenLopMonHoc, d.maKyThi, d.SiSo });
            // In 0.3-0.7-0 the three boxes are joined with dashes, with the untouched third box as
            // 0, and the value is read from the grid after the save reloaded it.
            Assert.Equal("0.3-0.7-0", new busLoadTree().GetLopMonHocbyIdLMH(d.idLMH.ToString()) == null ? null : Get<DataGridView>("grv_dsLopMH").Rows[Row("D1")].Cells[4].Value);
            // Saving clears the inputs for the next class.
            Assert.Equal("", Get<TextBox>("tbMaLMH").Text);
        }

        [Fact]
        public void Edit_fills_the_row_from_stored_or_downloaded_weights_and_saves_the_new_code_to_the_students()
        {
            int id = new busLoadTree().listLopMonHoc("20241").Single(l => l.maLopMonHoc == "A1").idLMH;
            // Two students are put in A1 so that the later code change can be seen on them.
            TestDb.AddStudents(id, 2, "6-8-0");
            ClickCell("edit", "B1");
            // B1 stores only 0.4, so the boxes get 0.4, its complement to 1 (0.6) and 0.
            Assert.Equal(new[] { "0.4", "0.6", "0" }, Weights());
            ClickCell("edit", "A1");
            // A1 stores all three weights, which are split on the dashes.
            Assert.Equal(new[] { "0.2", "0.3", "0.5" }, Weights());
            Assert.Equal(new[] { "A1", "Tên A", "KT1", id.ToString() }, new[] { Get<TextBox>("tbMaLMH").Text, Get<TextBox>("tbTenLMH").Text, Get<TextBox>("tbMaKyThi").Text, Get<TextBox>("tbIdLMH").Text });
            Get<TextBox>("tbMaLMH").Text = "A2";
            Get<Button>("button1").PerformClick();
            Assert.Equal("A2", Get<DataGridView>("grv_dsLopMH").Rows[Row("A2")].Cells[0].Value);
            Assert.Equal(2, Convert.ToInt32(TestDb.Sql("SELECT COUNT(*) FROM tbSinhVien WHERE maLopMonHoc = 'A2'")));
            // The id box is emptied after the update, as the inputs are after an insert.
            Assert.Equal("", Get<TextBox>("tbIdLMH").Text);
        }

        [Fact]
        public void Missing_fields_wrong_weights_and_codes_in_use_show_the_message_and_store_nothing()
        {
            // Ui.Answer gives back the texts of the message boxes shown during the save, each
            // answered OK, so every save here must show exactly one message.
            Func<string[]> save = () => Ui.Answer(DialogResult.OK, () => Get<Button>("button1").PerformClick()).ToArray();
            Get<TextBox>("tbTenLMH").Text = "Tên E";
            Get<TextBox>("tbMaKyThi").Text = "KT5";
            // The code box is still empty, and it is checked first.
            Assert.Equal(new[] { "Bạn cần nhập đầy đủ thông tin mã lớp môn học" }, save());
            Get<TextBox>("tbMaLMH").Text = "E1";
            Get<TextBox>("tbHeSoDiem1").Text = "0.5";
            // The weights now sum to 0.5, not 1.
            Assert.Equal(new[] { "Tổng 3 điểm thành phần phải bằng 1" }, save());
            Get<TextBox>("tbMaLMH").Text = "C1";
            Get<TextBox>("tbHeSoDiem2").Text = "0.5";
            // C1 belongs to term 20242, so codes are refused across terms; 0.5 + 0.5 now passes
            // the weight check.
            Assert.Equal(new[] { "Mã lớp môn học đã được khỏi tạo" }, save());
            ClickCell("edit", "A1");
            Get<TextBox>("tbMaLMH").Text = "B1";
            // Editing A1 fills valid weights, and renaming it to B1 gives the update's own
            // message.
            Assert.Equal(new[] { "Mã lớp môn học đã sử dụng, bạn vui lòng nhập mã khác" }, save());
            // After all four refusals the term still holds only its two classes.
            Assert.Equal(new[] { "A1", "B1" }, new busLoadTree().listLopMonHoc("20241").Select(l => l.maLopMonHoc).OrderBy(c => c));
        }

        [Fact]
        public void Deleting_the_last_row_removes_the_class_and_its_students_and_keeps_the_screen()
        {
            DataGridView grid = Get<DataGridView>("grv_dsLopMH");
            // The last row is taken by its position, so the test does not rely on the rows' order.
            string last = (string)grid.Rows[grid.Rows.Count - 1].Cells[0].Value;
            int id = new busLoadTree().listLopMonHoc("20241").Single(l => l.maLopMonHoc == last).idLMH;
            TestDb.AddStudents(id, 2, "6-8-0");
            // The confirmation is answered Yes, and the returned list shows that it was the only
            // message.
            Assert.Equal(new[] { "Bạn chắc chắn muốn xóa dòng này?" }, Ui.Answer(DialogResult.Yes, () => ClickCell("delete", last)));
            Assert.Single(Get<DataGridView>("grv_dsLopMH").Rows);
            // The students of the deleted class are removed as well.
            Assert.Equal(0, new subjectClass().CountStudentClass(id));
        }

        [Fact]
        public void Weight_boxes_take_digits_and_one_separator_and_the_size_box_digits()
        {
            TextBox hs = Get<TextBox>("tbHeSoDiem1");
            // Mimics the text box: the handler runs first, and the character is added only when
            // the handler did not set Handled.
            Func<char, bool> typed = c =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                Call("tbHeSoDiem1_KeyPress", hs, e);
                if (!e.Handled)
                    hs.Text += c;
                return !e.Handled;
            };
            Assert.True(typed('5'));
            Assert.Equal("5", hs.Text);
            Assert.False(typed('a'));
            hs.Text = ".";
            // With a dot already present a second one is refused, but digits still follow it.
            Assert.False(typed('.'));
            Assert.True(typed('5'));
            Call("tbHeSoDiem1_Leave", hs, EventArgs.Empty);
            // Leaving the box turns .5 into 0.5, and below, an empty box into 0.
            Assert.Equal("0.5", hs.Text);
            hs.Text = "";
            Call("tbHeSoDiem1_Leave", hs, EventArgs.Empty);
            Assert.Equal("0", hs.Text);
            KeyPressEventArgs letter = new KeyPressEventArgs('x');
            Call("tbSiSo_KeyPress", Get<TextBox>("tbSiSo"), letter);
            Assert.True(letter.Handled);
            Get<TextBox>("tbSiSo").Text = "007";
            Call("tbSiSo_Leave", Get<TextBox>("tbSiSo"), EventArgs.Empty);
            // The size box refuses letters and drops leading zeros when left.
            Assert.Equal("7", Get<TextBox>("tbSiSo").Text);
        }
    }
}
