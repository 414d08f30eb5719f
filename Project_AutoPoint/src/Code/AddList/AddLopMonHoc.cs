/*
 * Lists the course classes whose year equals the static namhoc in a read-only grid and edits them
 * through one row of text boxes above it. Clicking a row's edit button copies its cells into the
 * boxes and sets statusEdit, so the save button then calls updateSubjectClass instead of
 * insertSubjectClass. Before saving, checkButton1 validates the boxes and getLopMomHoc turns them
 * into a LopMonHocObject. A result of 1 reloads the grid and cancel returns the row to add mode.
 * The delete button removes a row by its hidden id after a confirmation, and key and leave
 * handlers filter and normalise the head count and the three weight boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Threading;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.DataAccess.LoadMain.LoadTree;



namespace Project_AutoPoint.Code.AddList
{
    /// <summary>
    /// This window lists the course classes of the year in namhoc. A single edit row is used both
    /// for adding and for editing a class.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Form")]
    public class AddLopMonHoc : Form
    {
        /// <summary>
        /// Chooses between update (true) and insert (false) when saving. It is set only by the edit
        /// button and cleared only by cancel, so it stays true after a failed update until the user
        /// cancels or saves successfully.
        /// </summary>
        private bool statusEdit;
        /// <summary>
        /// Replaced with a new subjectClass on every save and delete, so no state carries over
        /// between calls.
        /// </summary>
        private subjectClass SC;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView grv_dsLopMH;
        private System.Windows.Forms.ContextMenuStrip cms_controlGridView;
        private System.Windows.Forms.ToolStripMenuItem addRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Unbound grid whose columns carry the header texts. Its height of 22 leaves room for the
        /// header row only, above grv_dsLopMH, whose own headers are hidden.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tbMaLMH;
        private System.Windows.Forms.TextBox tbTenLMH;
        private System.Windows.Forms.TextBox tbSiSo;
        private System.Windows.Forms.TextBox tbHeSoDiem1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbMaKyThi;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Hidden box that holds the database id of the row being edited, and is empty in add mode.
        /// </summary>
        private System.Windows.Forms.TextBox tbIdLMH;
        private System.Windows.Forms.TextBox tbHeSoDiem2;
        private System.Windows.Forms.TextBox tbHeSoDiem3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn maLopMonHoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenLopMonHoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn maKyThi;
        private System.Windows.Forms.DataGridViewTextBoxColumn SiSo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeSoDiem;
        private System.Windows.Forms.DataGridViewButtonColumn edit;
        private System.Windows.Forms.DataGridViewButtonColumn delete;
        /// <summary>
        /// Hidden column bound to idLMH. It is the eighth column, which is why the click handler
        /// reads cell 7.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idLMH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn _maKyThi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn process;
        
        /// <summary>
        /// InitializeComponent must run before loadTable, because loadTable binds the grid that
        /// InitializeComponent creates.
        /// </summary>
        public AddLopMonHoc()
        {
            this.InitializeComponent();
            this.AutoSize = false;
            loadTable();
        }

        /// <summary>
        /// namhoc is static and is read by the constructor through loadTable. It must therefore be
        /// set before the form is created. getLopMomHoc also stamps it on every saved class as its
        /// year.
        /// </summary>
        public static string namhoc = "";
        /// <summary>
        /// Loads every course class, keeps those whose year string equals namhoc exactly, and binds
        /// the list. It runs again after each successful save or delete to refresh the grid.
        /// </summary>
        void loadTable()
        {
            // Only the designer columns are kept, so the fixed cell indices used in the click
            // handler stay valid.
            grv_dsLopMH.AutoGenerateColumns = false;
            // ToList makes a concrete list, so the grid is bound to a snapshot taken at this call.
            grv_dsLopMH.DataSource = new clsLoadTree().LoadLopMonHoc().Where(_lmh => _lmh.year == namhoc).ToList();
        }

        /// <summary>
        /// The action is chosen by the clicked column's name, so only the edit and delete button
        /// columns react. A click on any other cell does nothing.
        /// </summary>
        private void grv_dsLopMH_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (grv_dsLopMH.Columns[e.ColumnIndex].Name == "edit")
            {               
                // The cell indices follow the column order given to grv_dsLopMH in
                // InitializeComponent: 0 is the code, 1 the name, 2 the exam code, 3 the head
                // count, 4 the weights and 7 the hidden idLMH. Reordering those columns shifts
                // what lands in each box.
                tbMaLMH.Text = grv_dsLopMH.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                tbTenLMH.Text = grv_dsLopMH.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                tbMaKyThi.Text = grv_dsLopMH.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                tbSiSo.Text = grv_dsLopMH.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                string hs = grv_dsLopMH.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                tbIdLMH.Text = grv_dsLopMH.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                // HeSoDiem is stored as three weights joined by '-', as built in getLopMomHoc. For
                // example, "0.3-0.3-0.4" fills the boxes with 0.3, 0.3 and 0.4. A class downloaded
                // from the service holds the mid-term weight alone, so "0.3" fills 0.3, 0.7 and 0.
                // An empty value resets all three to "0".
                if (hs != "")
                {
                    string[] split = hs.Split(new Char[] { '-' });

                    tbHeSoDiem1.Text = split[0];
                    // With a single part, the second weight becomes the remainder to 1. For
                    // example, "0.25" gives 0.75 for the second weight and "0" for the third.
                    tbHeSoDiem2.Text = split.Length > 1 ? split[1] : (1 - double.Parse(split[0])).ToString();
                    tbHeSoDiem3.Text = split.Length > 2 ? split[2] : "0";
                }
                else
                {
                    tbHeSoDiem1.Text = "0"; 
                    tbHeSoDiem2.Text = "0";
                    tbHeSoDiem3.Text = "0";
                }
                // While statusEdit is true, the save button updates the row instead of inserting
                // one. cancel() turns it back to false.
                statusEdit = true;
            }
            else
            {
                if (grv_dsLopMH.Columns[e.ColumnIndex].Name == "delete")
                {
                    // Only a Yes answer deletes. No leaves the grid and the edit row as they are.
                    if (MessageBox.Show("Bạn chắc chắn muốn xóa dòng này?", "Confirm delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The row id comes from the hidden idLMH column at index 7, not from the
                        // visible class code.
                        int idLMH = int.Parse(grv_dsLopMH.Rows[e.RowIndex].Cells[7].FormattedValue.ToString());
                        DeleteRows(idLMH);
                    }
                }
            }
        }

        private void addRow_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Returns false and shows one message for the first failed check, in this order: code,
        /// name, exam code, then the weight sum. The head count is not checked.
        /// </summary>
        private bool checkButton1()
        {
            // This only moves focus to a weight box whose value is above 1. The sum check below
            // still decides whether saving goes ahead.
            setHesothanhphan();
            bool status=true;
            if (tbMaLMH.Text == "")
            {
                status = false;
                MessageBox.Show("Bạn cần nhập đầy đủ thông tin mã lớp môn học");                
            }
            else if (tbTenLMH.Text == "")
            {
                status = false;
                MessageBox.Show("Bạn cần nhập đầy đủ thông tin tên lớp môn học");  
            }
            else if (tbMaKyThi.Text == "")
            {
                status = false;
                MessageBox.Show("Bạn cần nhập đầy đủ thông tin mã kỳ thi học");
            }
            else if (Math.Abs(double.Parse(tbHeSoDiem3.Text) + double.Parse(tbHeSoDiem2.Text) + double.Parse(tbHeSoDiem1.Text) - 1) > 1e-9)
            {
                status = false;
                MessageBox.Show("Tổng 3 điểm thành phần phải bằng 1");
            }
            return status;
        }

        /// <summary>
        /// Saves the edit row. The same getLopMomHoc object goes to update or insert, depending on
        /// statusEdit.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SC = new subjectClass();
            if (checkButton1() == true)
            {
                if (statusEdit == true)
                {
                    // In the update and insert results, 1 means success and -1 means the class
                    // code is already in use. Any other value is shown as a failed save.
                    int kq = SC.updateSubjectClass(getLopMomHoc());
                    // On success, the grid is reloaded before cancel clears the boxes. On failure,
                    // the boxes keep the user's input so it can be corrected.
                    if (kq == 1)
                    {
                        loadTable();
                        cancel();
                    }else
                        if (kq == -1)
                        {
                            MessageBox.Show("Mã lớp môn học đã sử dụng, bạn vui lòng nhập mã khác");
                        }
                    else
                        MessageBox.Show("Cập nhập không thành công");
                }
                else
                {
                    
                    // In add mode, tbIdLMH is empty, so the inserted object carries id 0.
                    int kq = SC.insertSubjectClass(getLopMomHoc());
                    if (kq == 1)
                    {
                        loadTable();
                        cancel();
                    }
                    else 
                        if(kq==-1)
                        {
                            MessageBox.Show("Mã lớp môn học đã được khỏi tạo");
                        }
                        else
                        MessageBox.Show("Cập nhập không thành công");
                }
            }
        }

        /// <summary>
        /// Builds the object from the box texts without further validation. checkButton1 must run
        /// first so that the weights are known to parse.
        /// </summary>
        private LopMonHocObject getLopMomHoc()
        {
            // An empty head count is saved as 0.
            int siso=0;
            if (tbSiSo.Text != "")
            {
                siso = int.Parse(tbSiSo.Text);
            }
            // For example, boxes 0.5, 0.5 and 0 give "0.5-0.5-0", the format the edit handler
            // splits on '-'.
            string hs = tbHeSoDiem1.Text + "-" + tbHeSoDiem2.Text + "-" + tbHeSoDiem3.Text;
            // An empty hidden id gives 0, which is what a class added rather than edited carries.
            int id=0;
            if (tbIdLMH.Text != "")
            {
                id = int.Parse(tbIdLMH.Text);
            }
            LopMonHocObject newLMH = new LopMonHocObject
                {                   
                    maLopMonHoc = tbMaLMH.Text,
                    maKyThi = tbMaKyThi.Text,
                    TenLopMonHoc = tbTenLMH.Text,
                    HeSoDiem = hs,
                    SiSo = siso,
                    year = namhoc,
                    idLMH = id
                };
               return newLMH;
        }

        /// <summary>
        /// A return of 1 from deleteSubjectClass counts as success. Any other value leaves the grid
        /// unchanged and shows a message.
        /// </summary>
        private void DeleteRows(int idLMH)
        {
            SC = new subjectClass();
            if (SC.deleteSubjectClass(idLMH) == 1)
            {
                // The grid reads the clicked cell again after CellMouseClick: reload once it is done.
                BeginInvoke(new MethodInvoker(loadTable));
                // The edit row is cleared as well, so a class that was open for editing before the
                // delete is not saved again by an update.
                cancel();
            }
            else
                MessageBox.Show("Cập nhập không thành công");

        }

        /// <summary>
        /// Discards whatever is in the edit row and leaves edit mode without saving.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            cancel();
        }

        /// <summary>
        /// This returns the form to add mode. Texts are cleared, and the weights go back to "0",
        /// the same as the designer defaults, so the sum check always has numbers to parse.
        /// </summary>
        private void cancel()
        {
            tbMaLMH.Text = "";
            tbTenLMH.Text = "";
            tbMaKyThi.Text = "";
            tbSiSo.Text = "";
            tbIdLMH.Text = "";
            tbHeSoDiem1.Text = "0";
            tbHeSoDiem2.Text = "0";
            tbHeSoDiem3.Text = "0";
            statusEdit=false;
        }

        /// <summary>
        /// Checks the three weights in order. When more than one is above 1, the later assignment
        /// wins, so box 3 takes focus over box 2 and box 2 over box 1.
        /// </summary>
        private void setHesothanhphan()
        {
            if (double.Parse(tbHeSoDiem1.Text) > 1)
            {
                tbHeSoDiem1.Focus();
                tbHeSoDiem1.Select();
            }
            if (double.Parse(tbHeSoDiem2.Text) > 1)
            {
                this.ActiveControl = this.tbHeSoDiem2;

            }
            if (double.Parse(tbHeSoDiem3.Text) > 1)
            {
                this.ActiveControl = this.tbHeSoDiem3;
            }
        }

        /// <summary>
        /// Filters typed characters. Digits and control keys pass, a single decimal separator of
        /// the current culture passes, and every other key is marked Handled so it is not inserted.
        /// </summary>
        private void tbHeSoDiem1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The box starts at "0". Clearing it on the first keystroke makes the typed digit
            // replace the zero instead of following it.
            if (tbHeSoDiem1.Text == "0")
            {
                tbHeSoDiem1.Text = "";
            }
            // The allowed decimal separator comes from the current culture. A separator key is
            // accepted only when the box does not already contain one.
            string s = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(s);
            if (!Char.IsDigit(e.KeyChar))
            {
                if (Char.IsControl(e.KeyChar))
                {
                    return;
                }
                else
                {
                    // Any other key that is neither a digit nor a control key, such as Backspace,
                    // is rejected.
                    if (e.KeyChar.ToString() == s && tbHeSoDiem1.Text.IndexOf(s) == -1)
                    {
                        return;
                    }
                    else
                    {
                        if (tbHeSoDiem1.Text.Length == 4)
                        {
                            e.Handled = true;
                            return;
                        }
                        // Setting Handled drops the character, so the box text stays as it was
                        // before the key.
                        e.Handled = true;
                    }
                }
            }
        }

        private void tbHeSoDiem1_Leave(object sender, EventArgs e)
        {
            if (tbHeSoDiem1.Text == "")
            {
                tbHeSoDiem1.Text = "0";
            }
            if (tbHeSoDiem1.Text == ".")
            {
                tbHeSoDiem1.Text = "0";
            }
            // A 0 before a leading separator lets a leading-dot entry parse. For example, ".5"
            // becomes "0.5", and double.Parse then rewrites "0.50" as "0.5". A box that is empty
            // or holds a lone "." is set to "0" first.
            string hs1 = tbHeSoDiem1.Text.StartsWith(".") ? "0" + tbHeSoDiem1.Text : tbHeSoDiem1.Text;
            // ToString formats with the current culture, so the text left in the box is what the
            // sum check's double.Parse reads back.
            tbHeSoDiem1.Text = double.Parse(hs1).ToString();
        }

        /// <summary>
        /// Applies the same key rules to the second weight box as tbHeSoDiem1_KeyPress does to the
        /// first.
        /// </summary>
        private void tbHeSoDiem2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbHeSoDiem2.Text == "0")
            {
                tbHeSoDiem2.Text = "";
            }
            string s = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(s);
            if (!Char.IsDigit(e.KeyChar))
            {
                if (Char.IsControl(e.KeyChar))
                {
                    return;
                }
                else
                {
                    if (e.KeyChar.ToString() == s && tbHeSoDiem2.Text.IndexOf(s) == -1)
                    {
                        return;
                    }
                    else
                    {
                        if (tbHeSoDiem2.Text.Length == 4)
                        {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Normalises the second weight on leaving, with the same steps as tbHeSoDiem1_Leave.
        /// </summary>
        private void tbHeSoDiem2_Leave(object sender, EventArgs e)
        {
            if (tbHeSoDiem2.Text == "")
            {
                tbHeSoDiem2.Text = "0";
            }
            if (tbHeSoDiem2.Text == ".")
            {
                tbHeSoDiem2.Text = "0";
            }
            string hs1 = tbHeSoDiem2.Text.StartsWith(".") ? "0" + tbHeSoDiem2.Text : tbHeSoDiem2.Text;
            tbHeSoDiem2.Text = double.Parse(hs1).ToString();
        }

        /// <summary>
        /// Applies the same key rules to the third weight box.
        /// </summary>
        private void tbHeSoDiem3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbHeSoDiem3.Text == "0")
            {
                tbHeSoDiem3.Text = "";
            }
            string s = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(s);
            if (!Char.IsDigit(e.KeyChar))
            {
                if (Char.IsControl(e.KeyChar))
                {
                    return;
                }
                else
                {
                    if (e.KeyChar.ToString() == s && tbHeSoDiem3.Text.IndexOf(s) == -1)
                    {
                        return;
                    }
                    else
                    {
                        if (tbHeSoDiem3.Text.Length == 4)
                        {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Normalises the third weight on leaving, with the same steps as the first box.
        /// </summary>
        private void tbHeSoDiem3_Leave(object sender, EventArgs e)
        {
            if (tbHeSoDiem3.Text == "")
            {
                tbHeSoDiem3.Text = "0";
            }
            if (tbHeSoDiem3.Text == ".")
            {
                tbHeSoDiem3.Text = "0";
            }
            string hs1 = tbHeSoDiem3.Text.StartsWith(".") ? "0" + tbHeSoDiem3.Text : tbHeSoDiem3.Text;
            tbHeSoDiem3.Text = double.Parse(hs1).ToString();
        }

        private void tbSiSo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the head count box.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
               e.Handled = true;      
            }    
        }

        /// <summary>
        /// Runs when focus leaves the head count box, so getLopMomHoc later parses either a
        /// normalised number or an empty string that it treats as 0.
        /// </summary>
        private void tbSiSo_Leave(object sender, EventArgs e)
        {
            try
            {
                // This normalises the head count, so "007" becomes "7". Empty text or a number too
                // large for int falls back to "0".
                tbSiSo.Text = int.Parse(tbSiSo.Text).ToString();                
            }catch { tbSiSo.Text = "0"; }
            
        }

        private void tbHeSoDiem1_Enter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// components holds the context menu strip, so disposing it here releases that menu along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The order of the Columns.AddRange list for grv_dsLopMH fixes the
        /// cell indices that the click handler relies on, and the weight boxes start at "0" so that
        /// they always parse.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grv_dsLopMH = new System.Windows.Forms.DataGridView();
            this.cms_controlGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tbMaLMH = new System.Windows.Forms.TextBox();
            this.tbTenLMH = new System.Windows.Forms.TextBox();
            this.tbSiSo = new System.Windows.Forms.TextBox();
            this.tbHeSoDiem1 = new System.Windows.Forms.TextBox();
            this.tbMaKyThi = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tbIdLMH = new System.Windows.Forms.TextBox();
            this.tbHeSoDiem2 = new System.Windows.Forms.TextBox();
            this.tbHeSoDiem3 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._maKyThi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.process = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maLopMonHoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TenLopMonHoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maKyThi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SiSo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeSoDiem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.idLMH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grv_dsLopMH)).BeginInit();
            this.cms_controlGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grv_dsLopMH
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.grv_dsLopMH.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grv_dsLopMH.BackgroundColor = System.Drawing.Color.White;
            this.grv_dsLopMH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grv_dsLopMH.ColumnHeadersVisible = false;
            this.grv_dsLopMH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.maLopMonHoc,
            this.TenLopMonHoc,
            this.maKyThi,
            this.SiSo,
            this.HeSoDiem,
            this.edit,
            this.delete,
            this.idLMH});
            this.grv_dsLopMH.GridColor = System.Drawing.Color.DarkGray;
            this.grv_dsLopMH.Location = new System.Drawing.Point(27, 84);
            this.grv_dsLopMH.Name = "grv_dsLopMH";
            this.grv_dsLopMH.ReadOnly = true;
            this.grv_dsLopMH.RowHeadersVisible = false;
            this.grv_dsLopMH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grv_dsLopMH.Size = new System.Drawing.Size(975, 412);
            this.grv_dsLopMH.TabIndex = 0;
            this.grv_dsLopMH.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grv_dsLopMH_CellMouseClick);
            // 
            // cms_controlGridView
            // 
            this.cms_controlGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRow,
            this.toolStripMenuItem1});
            this.cms_controlGridView.Name = "contextMenuStrip1";
            this.cms_controlGridView.Size = new System.Drawing.Size(130, 48);
            // 
            // addRow
            // 
            this.addRow.Name = "addRow";
            this.addRow.Size = new System.Drawing.Size(129, 22);
            this.addRow.Text = "Thêm mới";
            this.addRow.Click += new System.EventHandler(this.addRow_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem1.Text = "Xóa";
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this._maKyThi,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.process});
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(27, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(975, 22);
            this.dataGridView1.TabIndex = 0;
            // 
            // tbMaLMH
            // 
            this.tbMaLMH.BackColor = System.Drawing.SystemColors.Menu;
            this.tbMaLMH.Location = new System.Drawing.Point(3, 3);
            this.tbMaLMH.Name = "tbMaLMH";
            this.tbMaLMH.Size = new System.Drawing.Size(147, 20);
            this.tbMaLMH.TabIndex = 1;
            // 
            // tbTenLMH
            // 
            this.tbTenLMH.BackColor = System.Drawing.SystemColors.Menu;
            this.tbTenLMH.Location = new System.Drawing.Point(152, 3);
            this.tbTenLMH.Name = "tbTenLMH";
            this.tbTenLMH.Size = new System.Drawing.Size(238, 20);
            this.tbTenLMH.TabIndex = 1;
            // 
            // tbSiSo
            // 
            this.tbSiSo.BackColor = System.Drawing.SystemColors.Menu;
            this.tbSiSo.Location = new System.Drawing.Point(696, 3);
            this.tbSiSo.Name = "tbSiSo";
            this.tbSiSo.Size = new System.Drawing.Size(59, 20);
            this.tbSiSo.TabIndex = 1;
            this.tbSiSo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSiSo_KeyPress);
            this.tbSiSo.Leave += new System.EventHandler(this.tbSiSo_Leave);
            // 
            // tbHeSoDiem1
            // 
            this.tbHeSoDiem1.BackColor = System.Drawing.SystemColors.Menu;
            this.tbHeSoDiem1.Location = new System.Drawing.Point(761, 6);
            this.tbHeSoDiem1.Name = "tbHeSoDiem1";
            this.tbHeSoDiem1.Size = new System.Drawing.Size(29, 20);
            this.tbHeSoDiem1.TabIndex = 1;
            this.tbHeSoDiem1.Text = "0";
            this.tbHeSoDiem1.Enter += new System.EventHandler(this.tbHeSoDiem1_Enter);
            this.tbHeSoDiem1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHeSoDiem1_KeyPress);
            this.tbHeSoDiem1.Leave += new System.EventHandler(this.tbHeSoDiem1_Leave);
            // 
            // tbMaKyThi
            // 
            this.tbMaKyThi.BackColor = System.Drawing.SystemColors.Menu;
            this.tbMaKyThi.Location = new System.Drawing.Point(394, 3);
            this.tbMaKyThi.Name = "tbMaKyThi";
            this.tbMaKyThi.Size = new System.Drawing.Size(296, 20);
            this.tbMaKyThi.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::Project_AutoPoint.Properties.Resources.button_close;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button2.Location = new System.Drawing.Point(924, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(22, 23);
            this.button2.TabIndex = 3;
            this.button2.Tag = "";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::Project_AutoPoint.Properties.Resources.button_save1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(894, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 2;
            this.button1.Tag = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbIdLMH
            // 
            this.tbIdLMH.Location = new System.Drawing.Point(655, -3);
            this.tbIdLMH.Name = "tbIdLMH";
            this.tbIdLMH.Size = new System.Drawing.Size(100, 20);
            this.tbIdLMH.TabIndex = 4;
            this.tbIdLMH.Visible = false;
            // 
            // tbHeSoDiem2
            // 
            this.tbHeSoDiem2.BackColor = System.Drawing.SystemColors.Menu;
            this.tbHeSoDiem2.Location = new System.Drawing.Point(796, 6);
            this.tbHeSoDiem2.Name = "tbHeSoDiem2";
            this.tbHeSoDiem2.Size = new System.Drawing.Size(27, 20);
            this.tbHeSoDiem2.TabIndex = 1;
            this.tbHeSoDiem2.Text = "0";
            this.tbHeSoDiem2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHeSoDiem2_KeyPress);
            this.tbHeSoDiem2.Leave += new System.EventHandler(this.tbHeSoDiem2_Leave);
            // 
            // tbHeSoDiem3
            // 
            this.tbHeSoDiem3.BackColor = System.Drawing.SystemColors.Menu;
            this.tbHeSoDiem3.Location = new System.Drawing.Point(829, 6);
            this.tbHeSoDiem3.Name = "tbHeSoDiem3";
            this.tbHeSoDiem3.Size = new System.Drawing.Size(28, 20);
            this.tbHeSoDiem3.TabIndex = 1;
            this.tbHeSoDiem3.Text = "0";
            this.tbHeSoDiem3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHeSoDiem3_KeyPress);
            this.tbHeSoDiem3.Leave += new System.EventHandler(this.tbHeSoDiem3_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.tbSiSo);
            this.panel1.Controls.Add(this.tbHeSoDiem3);
            this.panel1.Controls.Add(this.tbHeSoDiem2);
            this.panel1.Controls.Add(this.tbHeSoDiem1);
            this.panel1.Controls.Add(this.tbMaLMH);
            this.panel1.Controls.Add(this.tbMaKyThi);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.tbTenLMH);
            this.panel1.Location = new System.Drawing.Point(27, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(975, 27);
            this.panel1.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1046, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "maLopMonHoc";
            this.dataGridViewTextBoxColumn1.HeaderText = "Mã lớp môn học";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "TenLopMonHoc";
            this.dataGridViewTextBoxColumn2.HeaderText = "Tên lớp môn học";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // _maKyThi
            // 
            this._maKyThi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._maKyThi.HeaderText = "Mã kỳ thi";
            this._maKyThi.Name = "_maKyThi";
            this._maKyThi.ReadOnly = true;
            this._maKyThi.Width = 300;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SiSo";
            this.dataGridViewTextBoxColumn3.HeaderText = "Sĩ số";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "HeSoDiem";
            this.dataGridViewTextBoxColumn4.HeaderText = "Hệ số điểm";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // process
            // 
            this.process.HeaderText = "";
            this.process.Name = "process";
            this.process.ReadOnly = true;
            // 
            // maLopMonHoc
            // 
            this.maLopMonHoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.maLopMonHoc.DataPropertyName = "maLopMonHoc";
            this.maLopMonHoc.HeaderText = "Mã lớp môn học";
            this.maLopMonHoc.Name = "maLopMonHoc";
            this.maLopMonHoc.ReadOnly = true;
            this.maLopMonHoc.Width = 150;
            // 
            // TenLopMonHoc
            // 
            this.TenLopMonHoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TenLopMonHoc.DataPropertyName = "TenLopMonHoc";
            this.TenLopMonHoc.HeaderText = "Tên lớp môn học";
            this.TenLopMonHoc.Name = "TenLopMonHoc";
            this.TenLopMonHoc.ReadOnly = true;
            // 
            // maKyThi
            // 
            this.maKyThi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.maKyThi.DataPropertyName = "maKyThi";
            this.maKyThi.HeaderText = "";
            this.maKyThi.Name = "maKyThi";
            this.maKyThi.ReadOnly = true;
            this.maKyThi.Width = 300;
            // 
            // SiSo
            // 
            this.SiSo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SiSo.DataPropertyName = "SiSo";
            this.SiSo.HeaderText = "Sĩ số";
            this.SiSo.Name = "SiSo";
            this.SiSo.ReadOnly = true;
            this.SiSo.Width = 60;
            // 
            // HeSoDiem
            // 
            this.HeSoDiem.DataPropertyName = "HeSoDiem";
            this.HeSoDiem.HeaderText = "Hệ số điểm";
            this.HeSoDiem.Name = "HeSoDiem";
            this.HeSoDiem.ReadOnly = true;
            this.HeSoDiem.Width = 120;
            // 
            // edit
            // 
            this.edit.HeaderText = "Sửa";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.edit.Text = "Sửa";
            this.edit.ToolTipText = "Sửa  ";
            this.edit.UseColumnTextForButtonValue = true;
            this.edit.Width = 50;
            // 
            // delete
            // 
            this.delete.HeaderText = "Xóa";
            this.delete.Name = "delete";
            this.delete.ReadOnly = true;
            this.delete.Text = "Xóa";
            this.delete.ToolTipText = "Xóa";
            this.delete.UseColumnTextForButtonValue = true;
            this.delete.Width = 50;
            // 
            // idLMH
            // 
            this.idLMH.DataPropertyName = "idLMH";
            this.idLMH.HeaderText = "";
            this.idLMH.Name = "idLMH";
            this.idLMH.ReadOnly = true;
            this.idLMH.Visible = false;
            // 
            // AddLopMonHoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 521);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tbIdLMH);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grv_dsLopMH);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddLopMonHoc";
            this.Text = "Danh sách lớp môn học";
            ((System.ComponentModel.ISupportInitialize)(this.grv_dsLopMH)).EndInit();
            this.cms_controlGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
