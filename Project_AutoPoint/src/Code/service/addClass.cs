/*
 * A form that lets a lecturer pick a term, fetches that term's course sections from the web
 * service and shows them in a grid with a tick column, then writes the ticked rows to the local
 * store through subjectClass. The term list is bound from the local store by LoadHocKy, and the
 * resync button first pulls terms from the service into it. Each change of the selected term or of
 * the lecturer filter calls loadListLMH, which rebinds the whole grid. term_id holds the selected
 * term and is reused as the year of every saved row. username limits the fetch to one lecturer's
 * sections.
 */
using Project_AutoPoint.Bussines.loadMain;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.processClassAndStuden;
using Project_AutoPoint.BussinesOject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Project_AutoPoint.localhost;

namespace Project_AutoPoint.Code.service
{
    /// <summary>
    /// Lists the course sections of one term from the web service and saves the ticked rows
    /// locally.
    /// </summary>
    public class addClass : Form
    {
        /// <summary>
        /// Replaced by a new instance in every ResyncHocKy and checkYear call, so it holds no state
        /// between calls.
        /// </summary>
        private loadYear_services LYS;
        private DaotaoService _webservice;
        private bool IsHeaderCheckBoxClicked;
        /// <summary>
        /// Recreated by getDonVi for each grid row and by SaveListLopMonHoc for each save.
        /// </summary>
        private subjectClass SC;
        private IContainer components;
        private DataGridView dataGridView1;
        private CheckBox cb_checkAll;
        private DataGridViewCheckBoxColumn check;
        private DataGridViewTextBoxColumn maLMH;
        private DataGridViewTextBoxColumn monhoc;
        private DataGridViewTextBoxColumn maKyThi;
        private DataGridViewTextBoxColumn hesodiem;
        private DataGridViewTextBoxColumn trongsocuoiky;
        private DataGridViewTextBoxColumn DonVi;
        private Label label3;
        private ComboBox cboHocKy;
        private Button btnResyncHocKy;
        private Button btnResyncLopMonHoc;
        private Label label1;
        private Label lbGiangVien;
        private CheckBox chkLimitedByGV;
        private ProgressBar progressBar1;
        private Button btThoat;

        public addClass()
        {
            this.InitializeComponent();
            // Must run before LoadHocKy. Binding the term combo box can raise
            // SelectedValueChanged, which fetches sections through _webservice.
            this.initializeWebserice();
            // Turned off before any binding, so only the designer columns show. They map to
            // LopMonHocObject through DataPropertyName.
            this.dataGridView1.AutoGenerateColumns = false;
            LoadHocKy();

            // The field initializer already set this value before LoadHocKy ran, so a section load
            // triggered by binding uses the same lecturer code.
            username = Form1._magiangvien;
        }

        private void initializeWebserice()
        {


            _webservice = new DaotaoService();
            // Endpoint comes from the link_server key in the exe's config. If the key is absent,
            // the indexer yields null and this line throws inside the constructor.
            _webservice.Url = config.AppSettings.Settings["link_server"].Value;

        }

        /// <summary>
        /// Returns false on an empty term list or any exception. Only terms that checkYear accepts
        /// are added to the local store.
        /// </summary>
        private bool ResyncHocKy(DaotaoService webService)
        {
            progressBar1.Visible = true;
            progressBar1.Show();
            // Refresh paints the bar at once, because the service call below blocks the UI thread
            // until it returns.
            progressBar1.Refresh(); bool issuccess = true;
            try
            {

                LYS = new loadYear_services();
                // If the service returns null, Length throws and the catch turns this into a false
                // result.
                ObjectNamhoc[] term = webService.GetTermYear();
                if (term.Length <= 0)
                { issuccess = false; }
                else
                {
                    foreach (var t in term)
                    {

                        // checkYear replaces LYS, so AddNewYear runs on the instance created
                        // there, not on the one from the line above.
                        if (checkYear(t.idNamhoc))
                        {
                            LYS.AddNewYear(t.TenNamhoc, t.idNamhoc);
                        }
                       
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi:" + ex.Message);
                issuccess = false;
                progressBar1.Visible = false;

            }
            progressBar1.Visible = false;
            return issuccess;
        }

        /// <summary>
        /// Rebuilds the whole grid for one term. On an error, the rows built before the failure are
        /// still bound.
        /// </summary>
        private void loadListLMH(string namhoc, DaotaoService webService)
        {
            List<LopMonHocObject> list = new List<LopMonHocObject>();
            try
            {
                
                LopMonHocObject lop;
                string makythi = "";
                string malmh = "";
                string tenlmh = "";
                string hesodiem = "";
                string trongsocuoiky = "";
                string donvi = ""; ShowProgressBar();
                // If the call returns null, the foreach throws, the catch reports it, and an empty
                // list is bound.
                ObjectLopMonhoc[] data = null;
                // Checked: only this lecturer's sections. Unchecked: every section of the term.
                if (chkLimitedByGV.Checked)
                {
                    data = webService.GetListLopMonHoc(username, namhoc);
                }
                else
                {
                    data = webService.GetListLopMonHocByTerm(namhoc);
                }
                foreach (ObjectLopMonhoc o in data)
                {
                    
                    makythi = "";
                    malmh = "";
                    tenlmh = "";
                    hesodiem = "";
                    trongsocuoiky = "";
                    donvi = "";
                    malmh = o.MaLMH;
                    tenlmh = o.TenMonHoc;
                    makythi = o.idLMH;
                    hesodiem = o.TrongSo;
                    donvi =o.DonVi;
                    // The final weighting is the complement of the mid-term one. For example,
                    // "0.3" gives "0.7", and an empty weighting gives "1", so everything counts
                    // toward the final.
                    if (hesodiem == "")
                    {
                        trongsocuoiky = "1";
                    }
                    else
                    {
                        // Parsing uses the invariant culture, so "0.3" needs a dot, but the result
                        // is formatted in the current culture. A value that is not numeric throws,
                        // and the loop stops with the rows built so far.
                        trongsocuoiky = (1f - float.Parse(hesodiem, System.Globalization.CultureInfo.InvariantCulture)).ToString();
                    }
                    // The section id goes into maKyThi. The unit code is turned into its display
                    // text by subjectClass.
                    lop = new LopMonHocObject {maLopMonHoc= malmh, TenLopMonHoc = tenlmh, HeSoDiem = hesodiem,
                        maKyThi = makythi, HeSoDiemCuoiKy = trongsocuoiky,DonVi= getDonVi(donvi)};
                    // Only rows that get past the parse above reach the list.
                    list.Add(lop);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi cập nhật danh sách môn học."+e.Message);
            }
            // Assigned even after a failure, so the grid never keeps the previous term's rows.
            dataGridView1.DataSource = list;
            dataGridView1.Refresh();
            InvisibleProgressBar();
        }
        /// <summary>
        /// Builds one subjectClass per call, and so one per fetched row.
        /// </summary>
        private string getDonVi(string maDV)
        {
            SC = new subjectClass();           
            return SC.getDonVi(maDV);
        }
        /// <summary>
        /// Returns LYS.CheckYear as is and leaves LYS pointing at the fresh instance.
        /// </summary>
        public bool checkYear(string idNamHoc)
        {
            LYS = new loadYear_services();
            if (LYS.CheckYear(idNamHoc))
            {
                return true;
            }
            return false;
        }

        private void cb_checkAll_MouseClick(object sender, MouseEventArgs e)
        {
            // By the time MouseClick fires, the box has already toggled, so Checked holds the new
            // state that gets copied to the rows.
            this.HeaderCheckBoxClick((CheckBox)sender);
        }

        /// <summary>
        /// Space toggles the box without a mouse click, so it takes the same path.
        /// </summary>
        private void cb_checkAll_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                this.HeaderCheckBoxClick((CheckBox)sender);
        }

        /// <summary>
        /// Copies the header box state to every row. RefreshEdit makes a cell that is in edit mode
        /// show the new value.
        /// </summary>
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            this.IsHeaderCheckBoxClicked = true;
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
                ((DataGridViewCheckBoxCell)row.Cells["check"]).Value = HCheckBox.Checked;
            this.dataGridView1.RefreshEdit();
            this.IsHeaderCheckBoxClicked = false;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the check column; RowIndex -1 is the header. Any manual toggle clears
            // the header box, because the rows may no longer all match it.
            if (e.RowIndex >= 0 && this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] == this.dataGridView1.Rows[e.RowIndex].Cells["check"])
            {
                this.cb_checkAll.Checked = false;
                DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells["check"];
                // Flips the committed value. A cell that was never set formats as "False" and
                // becomes true, and any other value becomes false.
                if (cell.FormattedValue.ToString() == "False")
                    this.dataGridView1.Rows[e.RowIndex].Cells["check"].Value = true;
                else
                    this.dataGridView1.Rows[e.RowIndex].Cells["check"].Value = false;
            }
        }
 

        /// <summary>
        /// A ticked row whose insert returns -1 is treated as already stored, and it is updated
        /// only if the user agrees. luu counts inserts plus confirmed updates, and the form closes
        /// only when it is above zero.
        /// </summary>
        private void SaveListLopMonHoc()
        {
 
            SC = new subjectClass();
            int luu = 0;
            ShowProgressBar();
            try
            {
                // Every row is visited, including rows hidden from the current view, and only the
                // tick decides which are saved.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Unticked rows and rows never touched do not format as "True", so they are
                    // skipped.
                    if (dataGridView1.Rows[i].Cells["check"].FormattedValue.ToString() == "True")
                    {
                           
                        string malmh = "";
                        string tenlmh = "";
                        string makythi = "";
                        string hesodiem = "";
                        string donvi = "";

                        // Each Value.ToString throws on a null cell. The outer catch then ends the
                        // loop, and rows saved earlier stay saved.
                        malmh = dataGridView1.Rows[i].Cells["maLMH"].Value.ToString();
                        tenlmh = dataGridView1.Rows[i].Cells["monhoc"].Value.ToString();
                        makythi = dataGridView1.Rows[i].Cells["maKyThi"].Value.ToString();
                        hesodiem = dataGridView1.Rows[i].Cells["hesodiem"].Value.ToString();
                        // This is the display text produced by getDonVi when the grid was loaded,
                        // not the raw unit code from the service.
                        donvi= dataGridView1.Rows[i].Cells["DonVi"].Value.ToString();




                        LopMonHocObject lop = new LopMonHocObject
                        {
                            year = term_id,
                            maLopMonHoc = malmh,
                            TenLopMonHoc = tenlmh,
                            HeSoDiem = hesodiem,
                            maKyThi = makythi,
                            DonVi=donvi
                        };
                        if (SC.insertSubjectClass(lop) == -1)
                        {
 
                            // The row carries no class id: an update goes to the stored class of that code.
                            lop.idLMH = new busLoadTree().listLopMonHoc(term_id).Find(_lmh => _lmh.maLopMonHoc == malmh).idLMH;
                            // Cells[1] is the maLMH column, by its position in Columns.AddRange.
                            if (MessageBox.Show("Lớp môn học " + dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() + " đã tồn tại bạn muốn cập nhập lại?", "Lớp môn học đã tồn tại", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            { SC.updateSubjectClass(lop); luu++; }
                        }
                        else
                        {
                            
                            luu++;
                        }
                    }

                }
                InvisibleProgressBar();
                    // Shown even when luu is zero, for example when every ticked row already
                    // existed and each update was declined.
                    MessageBox.Show("Tải thành công " + luu.ToString() + " lớp môn học");
                // At zero the form stays open, so the user can change the ticks and save again.
                if (luu > 0)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The bar is hidden before the message box, so it does not keep spinning behind
                // the dialog.
                InvisibleProgressBar();
                MessageBox.Show("Lỗi kết nối hệ thống."+ex.Message);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            SaveListLopMonHoc();
        }

    
        /// <summary>
        /// Field initializer, so it is set before the constructor body calls initializeWebserice.
        /// </summary>
        Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
  

        /// <summary>
        /// Reads terms from the local store, not from the web service. Terms appear here only after
        /// a resync has added them.
        /// </summary>
        private void LoadHocKy()
        {
            busLoadTree btl = new busLoadTree();
            // Both names must match properties of the items returned by listYear.
            cboHocKy.DisplayMember = "year";
            cboHocKy.ValueMember = "idNamhoc";
            // Setting DataSource selects the first item. The names set above must already be in
            // place so that SelectedValue is an idNamhoc and not a whole item.
            cboHocKy.DataSource = btl.listYear();
            cboHocKy.Refresh();
        }
        /// <summary>
        /// Empty until a term is selected. It feeds both the section fetch and the year of saved
        /// rows.
        /// </summary>
        private string term_id = "";

        /// <summary>
        /// Reloading the combo box can re-fire SelectedValueChanged and reload the sections.
        /// </summary>
        private void btnResyncHocKy_Click(object sender, EventArgs e)
        {
            // LoadHocKy runs whether or not the resync returned true, so the combo box is always
            // rebound from the local store.
            this.ResyncHocKy(_webservice);
            LoadHocKy();
        }


        /// <summary>
        /// SelectedValue is null when nothing is selected or the list is empty.
        /// </summary>
        private void cboHocKy_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboHocKy.SelectedValue != null)
            {
                term_id = cboHocKy.SelectedValue.ToString();
                // For example, choosing a term with id "X" fetches its sections and sets term_id
                // to "X" for a later save.
                loadListLMH(term_id, _webservice);
            }
        }


        /// <summary>
        /// Does the same as toolStripButton1_Click: it saves the ticked rows.
        /// </summary>
        private void btnResyncLopMonHoc_Click(object sender, EventArgs e)
        {
            this.SaveListLopMonHoc();
        }
        /// <summary>
        /// Paired with InvisibleProgressBar. The Refresh calls repaint now, because the work that
        /// follows runs on the UI thread and would delay painting.
        /// </summary>
        private void ShowProgressBar()
        {
            progressBar1.Visible = true;
            progressBar1.Enabled = true;
            progressBar1.Refresh();
            this.UseWaitCursor = true;
            this.Refresh();
        }
        private void InvisibleProgressBar()
        {
            progressBar1.Visible = false;
            this.UseWaitCursor = false;
            this.Refresh();
        }
        /// <summary>
        /// The bar starts hidden and is shown only around service calls and saves.
        /// </summary>
        private void addClass_Load(object sender, EventArgs e)
        {
            lbGiangVien.Text = Form1._hoTen;
            InvisibleProgressBar();
        }
        /// <summary>
        /// Read once when the form is created. A later change to Form1._magiangvien is not seen
        /// until the constructor assigns it again.
        /// </summary>
        private String username = Form1._magiangvien;

        /// <summary>
        /// Switching the filter refetches the current term. Rebinding the grid drops every tick.
        /// </summary>
        private void chkLimitedByGV_CheckedChanged(object sender, EventArgs e)
        {
            // Not triggered by the Checked = true in InitializeComponent, because the handler is
            // attached after that line.
            if (cboHocKy.SelectedValue != null)
            {
                term_id = cboHocKy.SelectedValue.ToString();
                loadListLMH(term_id, _webservice);
            }
        }

        private void btThoat_Click(object sender, EventArgs e)
        {
            // Closing discards any ticks that were not saved.
            this.Close();
        }

        /// <summary>
        /// Releases components when disposing and then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values ("check", "maLMH", "monhoc", "maKyThi", "hesodiem", "DonVi") are
        /// the keys the code uses to read cells, so renaming a column breaks those lookups.
        /// cb_checkAll sits over the tick column's header: the grid starts at x 35 and that column
        /// is 40 wide, covering x 35 to 75, so the box at x 51 falls inside it. It is added to
        /// Controls before the grid, which puts it in front.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.check = new DataGridViewCheckBoxColumn();
            this.maLMH = new DataGridViewTextBoxColumn();
            this.monhoc = new DataGridViewTextBoxColumn();
            this.maKyThi = new DataGridViewTextBoxColumn();
            this.hesodiem = new DataGridViewTextBoxColumn();
            this.trongsocuoiky = new DataGridViewTextBoxColumn();
            this.DonVi = new DataGridViewTextBoxColumn();
            this.cb_checkAll = new CheckBox();
            this.label3 = new Label();
            this.cboHocKy = new ComboBox();
            this.btnResyncHocKy = new Button();
            this.btnResyncLopMonHoc = new Button();
            this.label1 = new Label();
            this.lbGiangVien = new Label();
            this.chkLimitedByGV = new CheckBox();
            this.progressBar1 = new ProgressBar();
            this.btThoat = new Button();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(this.check, this.maLMH, this.monhoc, this.maKyThi, this.hesodiem, this.trongsocuoiky, this.DonVi);
            this.dataGridView1.Location = new Point(35, 93);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(841, 409);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.Width = 40;
            this.maLMH.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.maLMH.DataPropertyName = "maLopMonHoc";
            this.maLMH.HeaderText = " lớp môn học";
            this.maLMH.Name = "maLMH";
            this.maLMH.ReadOnly = true;
            this.maLMH.Width = 150;
            this.monhoc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.monhoc.DataPropertyName = "TenLopMonHoc";
            this.monhoc.HeaderText = "Môn học";
            this.monhoc.Name = "monhoc";
            this.monhoc.ReadOnly = true;
            this.maKyThi.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.maKyThi.DataPropertyName = "maKyThi";
            this.maKyThi.HeaderText = "Mã  kỳ thi giữa kỳ";
            this.maKyThi.Name = "maKyThi";
            this.maKyThi.ReadOnly = true;
            this.maKyThi.Visible = false;
            this.hesodiem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.hesodiem.DataPropertyName = "HeSoDiem";
            this.hesodiem.HeaderText = "Trọng số thì giữa kỳ";
            this.hesodiem.Name = "hesodiem";
            this.hesodiem.ReadOnly = true;
            this.hesodiem.Width = 150;
            this.trongsocuoiky.DataPropertyName = "HeSoDiemCuoiKy";
            this.trongsocuoiky.HeaderText = "Trọng số kỳ thi cuối kỳ";
            this.trongsocuoiky.Name = "trongsocuoiky";
            this.trongsocuoiky.ReadOnly = true;
            this.trongsocuoiky.Width = 150;
            this.DonVi.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.DonVi.DataPropertyName = "DonVi";
            this.DonVi.HeaderText = "Đơn Vị";
            this.DonVi.Name = "DonVi";
            this.DonVi.ReadOnly = true;
            this.DonVi.Width = 200;
            this.cb_checkAll.AutoSize = true;
            this.cb_checkAll.Location = new Point(51, 96);
            this.cb_checkAll.Name = "cb_checkAll";
            this.cb_checkAll.Size = new Size(15, 14);
            this.cb_checkAll.TabIndex = 3;
            this.cb_checkAll.UseVisualStyleBackColor = true;
            this.cb_checkAll.KeyUp += new KeyEventHandler(this.cb_checkAll_KeyUp);
            this.cb_checkAll.MouseClick += new MouseEventHandler(this.cb_checkAll_MouseClick);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label3.ForeColor = Color.SteelBlue;
            this.label3.Location = new Point(37, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "Chọn học kỳ";
            this.cboHocKy.FormattingEnabled = true;
            this.cboHocKy.Location = new Point(133, 40);
            this.cboHocKy.Name = "cboHocKy";
            this.cboHocKy.Size = new Size(312, 21);
            this.cboHocKy.TabIndex = 5;
            this.cboHocKy.SelectedValueChanged += new EventHandler(this.cboHocKy_SelectedValueChanged);
            this.btnResyncHocKy.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnResyncHocKy.Image = Properties.Resources.button_refresh;
            this.btnResyncHocKy.Location = new Point(451, 32);
            this.btnResyncHocKy.Name = "btnResyncHocKy";
            this.btnResyncHocKy.Size = new Size(127, 35);
            this.btnResyncHocKy.TabIndex = 7;
            this.btnResyncHocKy.Text = "Tải về DS học kỳ";
            this.btnResyncHocKy.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnResyncHocKy.UseVisualStyleBackColor = true;
            this.btnResyncHocKy.Click += new EventHandler(this.btnResyncHocKy_Click);
            this.btnResyncLopMonHoc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnResyncLopMonHoc.Image = Properties.Resources.button_save1;
            this.btnResyncLopMonHoc.Location = new Point(578, 32);
            this.btnResyncLopMonHoc.Name = "btnResyncLopMonHoc";
            this.btnResyncLopMonHoc.Size = new Size(75, 35);
            this.btnResyncLopMonHoc.TabIndex = 8;
            this.btnResyncLopMonHoc.Text = "Ghi nhận";
            this.btnResyncLopMonHoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnResyncLopMonHoc.UseVisualStyleBackColor = true;
            this.btnResyncLopMonHoc.Click += new EventHandler(this.btnResyncLopMonHoc_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = Color.SteelBlue;
            this.label1.Location = new Point(49, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Giảng viên";
            this.lbGiangVien.AutoSize = true;
            this.lbGiangVien.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lbGiangVien.ForeColor = SystemColors.ControlText;
            this.lbGiangVien.Location = new Point(133, 9);
            this.lbGiangVien.Name = "lbGiangVien";
            this.lbGiangVien.Size = new Size(70, 17);
            this.lbGiangVien.TabIndex = 10;
            this.lbGiangVien.Text = "Giảng viên";
            this.chkLimitedByGV.AutoSize = true;
            this.chkLimitedByGV.Checked = true;
            this.chkLimitedByGV.CheckState = CheckState.Checked;
            this.chkLimitedByGV.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.chkLimitedByGV.Location = new Point(451, 9);
            this.chkLimitedByGV.Name = "chkLimitedByGV";
            this.chkLimitedByGV.Size = new Size(249, 17);
            this.chkLimitedByGV.TabIndex = 11;
            this.chkLimitedByGV.Text = "Giới hạn danh sách lớp theo giảng viên";
            this.chkLimitedByGV.UseVisualStyleBackColor = true;
            this.chkLimitedByGV.CheckedChanged += new EventHandler(this.chkLimitedByGV_CheckedChanged);
            this.progressBar1.Location = new Point(133, 65);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(312, 23);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 12;
            this.btThoat.Image = Properties.Resources.button_stop;
            this.btThoat.Location = new Point(653, 32);
            this.btThoat.Name = "btThoat";
            this.btThoat.Size = new Size(75, 35);
            this.btThoat.TabIndex = 13;
            this.btThoat.Text = "Thoát";
            this.btThoat.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btThoat.UseVisualStyleBackColor = true;
            this.btThoat.Click += new EventHandler(this.btThoat_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            
            this.ClientSize = new Size(918, 504);
            this.Controls.Add(this.btThoat);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.chkLimitedByGV);
            this.Controls.Add(this.lbGiangVien);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnResyncLopMonHoc);
            this.Controls.Add(this.btnResyncHocKy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboHocKy);
            this.Controls.Add(this.cb_checkAll);
            this.Controls.Add(this.dataGridView1);
            this.Name = "addClass";
            this.Text = "Tải danh sách lớp môn học";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.addClass_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
