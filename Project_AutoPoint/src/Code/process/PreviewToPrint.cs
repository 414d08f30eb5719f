/*
 * Shows, prints and exports to PDF a paged score sheet for one course class, built with Crystal
 * Reports from data the business classes return. The Load handler first counts students to get the
 * page count. GetInfoLMH then reads the class's year, score weights and codes into fields. Only
 * after that can loadCrystal run, since it needs those fields and the LT object GetInfoLMH
 * creates. For each page, loadCrystal builds a barcode from the page's score string, fills a
 * DataSet of named tables and binds it to one of four .rpt files, chosen by whether it is the last
 * page and whether scores exist. Navigation, printing and export all reach a page by calling
 * loadCrystal with its number, and export and print end by reloading PageIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Project_AutoPoint.Properties;
using EaseSoftBarcode;
using Project_AutoPoint.Bussines.loadMain;
using CrystalDecisions.CrystalReports.Engine;
using System.Diagnostics;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Bussines.login;
using CrystalDecisions.Shared;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Project_AutoPoint.Code.process
{
    /// <summary>
    /// Form dung de xem va in bang diem
    /// </summary>
    public class PreviewToPrint : Form
    {
        /// <summary>
        /// Created in GetInfoLMH and reused by loadLMH, so it stays null until GetInfoLMH has run.
        /// </summary>
        private busLoadTree LT;
        private busStudentPoint bSP;
        private busLogin LG;

        /// <summary>
        /// Year id of the class, set by GetInfoLMH and placed in the barcode text.
        /// </summary>
        private string _idnamhoc;
        /// <summary>
        /// Page number passed to the constructor and used only by the Load handler.
        /// </summary>
        private int _temNo;
        /// <summary>
        /// Score weights set by GetInfoLMH; all three stay 0 when the class has an empty HeSoDiem.
        /// </summary>
        private double _dtp1;
        private double _dtp2;
        private double _dtp3;
        /// <summary>
        /// Report used by the first branch of loadCrystal, by export and by printing; it is
        /// reloaded for each page and closed in Dispose.
        /// </summary>
        private ReportDocument rptDoc = new ReportDocument();
        private string _idLMH = "";

        private string _maLMH = "";
        private string _maMonHoc = "";
        /// <summary>
        /// Rows per page, read from the static Form1 field once, when the form object is created,
        /// so later changes to that field do not reach an open form.
        /// </summary>
        private int CoutRow = Form1._CountStudentListPoint;
        private int NumPage;
        /// <summary>
        /// 1-based page used by the navigation buttons, kept between 1 and NumPage by the Previous
        /// and Next handlers.
        /// </summary>
        private int PageIndex = 1;
        /// <summary>
        /// Viewer zoom in percent, stepped by 25 between 25 and 400 by the two zoom buttons.
        /// </summary>
        private int intZoom = 100;
        /// <summary>
        /// Rows skipped before the current page; loadListStudent recomputes it from the page
        /// number, so values set by callers are overwritten.
        /// </summary>
        private int skipRow = 0;
        private printTablePoint PTP;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsb_Print;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsb_Export;
        private ToolStripButton tsb_Refresh;
        private ToolStripButton tsb_GoFirst;
        private ToolStripButton tsb_Previous;
        private ToolStripButton tsb_Next;
        private ToolStripButton tsb_GoEnd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private CrystalReportViewer crystalReportViewer1;
        private ToolStripSeparator toolStripSeparator3;
        private Label label1;
        private PictureBox pictureBox1;
        private ToolStripTextBox ts_trang;
        private Button btnPrint;
        private Button button2;
        private Button button3;
        private TextBox tb_page;

        /// <summary>
        /// Constructor khong tham so
        /// </summary>
        public PreviewToPrint()
        {
        }

        /// <summary>
        /// Runs after the second constructor has built the controls and hooked this handler.
        /// </summary>
        private void PreviewToPrint_Load(object sender, EventArgs e)
        {
            bSP = new busStudentPoint();
            pictureBox1.Visible = false;
            int icount = bSP.getCount(_idLMH, CoutRow);
            // Page count is a ceiling division: 45 students with 20 rows per page gives 45 % 20 =
            // 5, so 45 / 20 + 1 = 3 pages; 40 students give exactly 2, and no students give 0.
            if (icount % CoutRow == 0)
            {
                NumPage = icount / CoutRow;
            }
            else
            {
                NumPage = (icount / CoutRow) + 1;
            }
            ts_trang.Text = _temNo.ToString() + "/" + NumPage.ToString();
            // GetInfoLMH must come before loadCrystal, which uses the fields and the LT object it
            // sets.
            GetInfoLMH(_idLMH);
            loadCrystal(_idLMH, _temNo);
            // Export loads every page into the viewer in turn, then shows page PageIndex (1) again.
            ExportToPDF();
        }

        /// <summary>
        /// Phuongw thuc khoi tao
        /// </summary>
        /// <param name="">idlmh la ma lop mon hoc</param>
        /// <param name="">No la trang thu bao nhieu trong cac trang cua bang diem</param>
        public PreviewToPrint(string _idLMH, int No)
        {
            // Creates the controls and hooks the Load handler; the parameterless constructor does
            // not call this.
            InitializeComponent();
            // Sets en-US on the current thread so double.Parse in GetInfoLMH reads '.' as the
            // decimal point and _dtp1 is written with '.' in the barcode text.
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo("en-US");
            Application.CurrentCulture = customCulture;

            this.pictureBox1.Visible = true;
            this.Refresh();
            this._idLMH = _idLMH;
            this._temNo = No;
        }

        /// <summary>
        /// Bat nut Refresh
        /// </summary>
        private void enableButton()
        {
            this.tsb_Refresh.Enabled = true;
        }

        /// <summary>
        /// Tat nut in, export, refresh
        /// </summary>
        private void disableButton()
        {
            tsb_Export.Enabled = false;
            tsb_Print.Enabled = false;
            this.tsb_Refresh.Enabled = false;
        }

        /// <summary>
        /// lay ma diem cuar mot trang nhat dinh
        /// </summary>
        /// <param name="idlmh"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        public LmhDiemObject getPointLMH(string idlmh, int no)
        {
            // Creates a fresh printTablePoint on each call and asks it for the score record of
            // page no; CheckLoad treats a null result as no record.
            PTP = new printTablePoint();
            return PTP.getPointLMH(idlmh, no);
        }

        /// <summary>
        /// Chuyen mamLMH thanh ma barcode
        /// </summary>
        /// <param name="_idLMH"></param>
        /// <returns></returns>
        private MemoryStream encodeBarcode(string _idLMH, int No)
        {
            // Code 39 Extended covers the full ASCII set, so the '$' separators in the text can be
            // encoded.
            EaseWinControl ease = new EaseWinControl();
            ease.TopComment = "";
            ease.SymbologyID = Symbology.Code3of9Ext;
            ease.Font = new Font(this.tsb_Export.Font.FontFamily, 1);
            MemoryStream memory = new MemoryStream();
            string x = getPointLMH(_idLMH, No).ListDiem;
            // An empty score string leaves the stream empty and puts a message in label1;
            // loadCrystal reads label1.Text afterwards to choose the show_ report files.
            if (x == "")
            {
                label1.Text = "Bạn chưa nhập điểm cho danh sách sinh viên";
            }
            else
            {
                label1.Text = "";
                // Parts joined with '$', each preceded by one: score string, year id, first
                // weight, class code and exam code.
                ease.TextToEncode = "$" + x + "$" + _idnamhoc + "$" + _dtp1 + "$" + _maLMH + "$" + _maMonHoc;
                ease.TopMargin = 100;
                ease.LeftMargin = 100;
                ease.PDFModuleHeight = 20;
                ease.PDFModuleWidth = 10;
                ease.AutoSize = true;
                ease.EncodationMode = EncodationMode.Auto;
                ease.Picture.Save(memory, ImageFormat.Bmp);
                PictureBox pictureBox2 = new PictureBox();
                pictureBox2.Image = ease.Picture;
                pictureBox2.Image.Save(memory, ImageFormat.Bmp);
            }
            // The stream holds BMP data, or nothing when no scores were entered.
            return memory;
        }

        /// <summary>
        /// Load anh vao bang tam
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private DataTable loadImage(Byte[] p, string _idLMH, int No)
        {
            // One-row table holding the barcode bytes with the class id and page number; int.Parse
            // throws FormatException if the id is not an integer.
            DataTable dt = new DataTable();
            dt.Columns.Add("idLMH", typeof(int));
            dt.Columns.Add("No", typeof(int));
            dt.Columns.Add("image", typeof(byte[]));
            dt.Rows.Add(int.Parse(_idLMH), No, p);
            return dt;
        }

        private string getDiemThanhPhan2(string _diemthanhphan)
        {
            // Keeps the first two '-'-separated parts: "7-8-9" gives "7-8". Input with no '-' has
            // one part, so reading list[1] throws IndexOutOfRangeException.
            string[] list = _diemthanhphan.Split('-');
            return list[0] + "-" + list[1];
        }

        /// <summary>
        /// Load danh sachs ha vien vao
        /// </summary>
        private DataTable loadListStudent(string _idLMH, int No)
        {
            // Page No starts after (No - 1) * CoutRow rows: page 3 with 20 rows per page skips 40.
            skipRow = (No - 1) * CoutRow;
            bSP = new busStudentPoint();
            DataTable dt = new DataTable();
            dt.Columns.Add("MaSinhVien", typeof(string));
            dt.Columns.Add("TenSinhVien", typeof(string));
            dt.Columns.Add("NgaySinh", typeof(string));
            dt.Columns.Add("LopQuanLy", typeof(string));
            dt.Columns.Add("maLopMonHoc", typeof(string));
            dt.Columns.Add("tongDiemThanhPhan", typeof(String));
            dt.Columns.Add("DiemTong", typeof(double));
            dt.Columns.Add("stt", typeof(int));
            // Row numbers continue across pages, so that page 3 starts at 41.
            int i = (No - 1) * CoutRow + 1;
            // The weights and the page window go to the business layer; birth dates are formatted
            // dd/MM/yyyy, or left empty when null.
            foreach (var sv in bSP.GetListStudent(_idLMH, _dtp1, _dtp2, _dtp3, CoutRow, skipRow))//bat dau la trang thu baay nhieu //so hang
            {
                dt.Rows.Add(sv.maSinhVien, sv.TenSinhVien, getDate(sv.NgaySinh), sv.LopQuanLy, sv.maLopMonHoc, getDiemThanhPhan2(sv.DiemThanhPhan), sv.TongDiem, i.ToString());
                i++;
            }
            return dt;
        }

        /// <summary>
        /// Load thong tin cua nguoi su dung
        /// </summary>
        /// <returns></returns>
        private DataTable loadUser()
        {
            // Looks up the user by the lecturer code held in the static Form1 field.
            string _magv = Form1._magiangvien;
            LG = new busLogin();
            UserOject user = LG.GetUserByMaGV(_magv);
            DataTable dt = new DataTable();
            dt.Columns.Add("HoTen", typeof(string));
            dt.Columns.Add("Link_Daotao", typeof(string));
            dt.Columns.Add("TenCoSoDaoTao", typeof(string));
            string _hoten = "";
            string _LinkDT = "";
            string _TenCS = "";
            // An unknown code leaves the table with its columns but no rows.
            if (user != null)
            {
                _hoten = user.HoTen;
                _LinkDT = user.Link_Daotao;
                _TenCS = user.CoSoDaoTao;
                dt.Rows.Add(_hoten, _LinkDT, _TenCS);
            }
            return dt;
        }

        /// <summary>
        /// Always returns exactly one row; when the class is not found, every column keeps its
        /// default of empty strings and size 0.
        /// </summary>
        private DataTable loadLMH(string idLMH)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("_MaLopMonHoc", typeof(string));
            dt.Columns.Add("_TenLopMonHoc", typeof(string));
            dt.Columns.Add("_Namhoc", typeof(string));
            dt.Columns.Add("_HeSoDiemThanhPhan", typeof(string));
            dt.Columns.Add("_SiSo", typeof(int));
            dt.Columns.Add("_maKyThi", typeof(string));
            dt.Columns.Add("_donvi", typeof(string));
            // Uses the LT created by GetInfoLMH.
            LopMonHocObject lmh = LT.GetLopMonHocbyIdLMH(idLMH);
            string _malopmonhoc = "";
            string _TenLopMonHoc = "";
            string _Namhoc = "";
            string _hesodiem = "";
            int _sisolmh = 0;
            string _makythi = "";
            string _tenDV = "";
            if (lmh != null)
            {
                _malopmonhoc = lmh.maLopMonHoc;
                _TenLopMonHoc = lmh.TenLopMonHoc;
                _Namhoc = LT.getNameYear(lmh.year);
                _sisolmh = lmh.SiSo;
                _makythi = lmh.maKyThi;
                _hesodiem = lmh.HeSoDiem;
                // A null DonVi makes ToUpper throw, and the catch turns that into an empty unit
                // name.
                try
                {
                    _tenDV = lmh.DonVi.ToUpper();
                }
                catch {
                    _tenDV = "";
                }
            }
            dt.Rows.Add(_malopmonhoc, _TenLopMonHoc, _Namhoc, _hesodiem, _sisolmh, _makythi, _tenDV);
            return dt;
        }

        /// <summary>
        /// Load tat ca ket qua vao bang tam ghep NO lan luot vao
        /// Sau cung la xuat bang diem ra man hinh de xem
        /// </summary>
        /// <param name="_idLMH"></param>
        private void loadCrystal(string _idLMH, int No)
        {
            // The barcode is built before CheckLoad, and building it sets label1.Text, which the
            // report choice below depends on.
            Byte[] b = encodeBarcode(_idLMH, No).ToArray();
            ts_trang.Text = No.ToString() + "/" + NumPage.ToString();
            tb_page.Text = No.ToString() + "/" + NumPage.ToString();
            // With a score record, the barcode table is bound too and the report goes into rptDoc;
            // otherwise a separate ReportDocument r gets only the three data tables.
            if (CheckLoad(_idLMH, No))
            {
                enableButton();
                DataSet ds = new DataSet();
                ds.Tables.Add(loadImage(b, _idLMH, No));
                // These table names are what the .rpt files bind to through SetDataSource, so
                // renaming a table breaks its binding in the report.
                ds.Tables[0].TableName = "tblInfoPrint";
                ds.Tables.Add(loadListStudent(_idLMH, No));
                ds.Tables[1].TableName = "tbSinhVien";
                ds.Tables.Add(loadUser());
                ds.Tables[2].TableName = "tbUses";
                ds.Tables.Add(loadLMH(_idLMH));
                ds.Tables[3].TableName = "tbLopMonHoc";

                // Four layouts under the report folder next to the executable: CrystalReport1 for
                // inner pages and CrystalReport_end for the last, with show_ versions when label1
                // carries the no-scores message. With NumPage 3, pages 1 and 2 use
                // CrystalReport1.rpt and page 3 uses CrystalReport_end.rpt.
                if (label1.Text == "")
                {
                    if (No != NumPage)
                        rptDoc.Load(Application.StartupPath + @"\report\CrystalReport1.rpt");
                    else
                    {
                        rptDoc.Load(Application.StartupPath + @"\report\CrystalReport_end.rpt");
                    }
                }
                else
                {
                    if (No != NumPage)
                        rptDoc.Load(Application.StartupPath + @"\report\show_CrystalReport1.rpt");
                    else
                    {
                        rptDoc.Load(Application.StartupPath + @"\report\show_CrystalReport_end.rpt");
                    }
                }
                rptDoc.SetDataSource(ds);
                crystalReportViewer1.ReportSource = rptDoc;
                crystalReportViewer1.Refresh();
            }
            else
            {
                enableButton();
                ReportDocument r = new ReportDocument();
                DataSet ds = new DataSet();
                ds.Tables.Add(loadListStudent(_idLMH, No));
                ds.Tables[0].TableName = "tbSinhVien";
                ds.Tables.Add(loadUser());
                ds.Tables[1].TableName = "tbUses";
                ds.Tables.Add(loadLMH(_idLMH));
                ds.Tables[2].TableName = "tbLopMonHoc";
                r.Close();
                if (label1.Text == "")
                {
                    if (No != NumPage)
                    {
                        r.Load(Application.StartupPath + @"\report\CrystalReport1.rpt");
                    }
                    else r.Load(Application.StartupPath + @"\report\CrystalReport_end.rpt");
                }
                else
                {
                    if (No != NumPage)
                    {
                        r.Load(Application.StartupPath + @"\report\show_CrystalReport1.rpt");
                    }
                    else
                        r.Load(Application.StartupPath + @"\report\show_CrystalReport_end.rpt");
                }
                r.SetDataSource(ds);
                crystalReportViewer1.ReportSource = r;
                crystalReportViewer1.Refresh();
            }
        }

        /// <summary>
        /// Load quanlity cua list ma vạch
        /// </summary>
        /// <param name="_idLMH"></param>
        /// <returns></returns>
        private bool CheckLoad(string _idLMH, int No)
        {
            // True when printTablePoint returns a record for this page, false on null.
            if (getPointLMH(_idLMH, No) == null)
                return false;
            return true;
        }

        /// <summary>
        /// Nap ngay thang nam vao chuoi va format theo "dd/MM/yyyy"
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private string getDate(DateTime? x)
        {
            if (x.HasValue)
                return x.Value.ToString("dd/MM/yyyy");
            return "";
        }

        #region Lấy thông tin lớp môn học

        /// <summary>
        /// Lay thong tin ve lop mon hoc theo idLMH
        /// _hesodiemthanhphan, _namhoc, _malopmonhoc, _monhoc
        /// </summary>
        /// <param name="idLMH">id lop mon hoc</param>
        private void GetInfoLMH(string idLMH)
        {
            // Creates LT, which loadLMH later reuses for every page.
            LT = new busLoadTree();
            LopMonHocObject lmh = LT.GetLopMonHocbyIdLMH(idLMH);
            this._idnamhoc = lmh.year;
            if (lmh.HeSoDiem != "")
            {
                // Only the first part of HeSoDiem is read, and the second weight is derived from
                // it: "0.4-0.6" gives _dtp1 0.4, _dtp2 0.6 and _dtp3 0.
                string[] _temp = lmh.HeSoDiem.Split('-');
                this._dtp1 = double.Parse(_temp[0]);
                this._dtp2 = 1.0 - this._dtp1;
                this._dtp3 = 0.0;
            }
            this._maLMH = lmh.maLopMonHoc;
            _maMonHoc = lmh.maKyThi;
        }

        #endregion

        private void tsb_Print_Click(object sender, EventArgs e)
        {
            // The toolbar print button shares the side-panel print logic.
            btnPrint_Click(sender, e);
        }

        private void tsb_Refresh_Click(object sender, EventArgs e)
        {
            // Only repaints the viewer; the data tables are not rebuilt.
            crystalReportViewer1.Refresh();
        }

        /// <summary>
        /// Export bang diem toi dinh dang pdf
        /// </summary>
        private void ExportToPDF()//export file de import, load cua file pdf
        {
            PdfDocument doc = new PdfDocument();
            PdfDocument newdDoc = new PdfDocument();

            // For each page, loadCrystal puts that page into rptDoc, which is then written both to
            // a per-page file in the working directory and to a stream whose pages are copied into
            // one merged document.
            for (int no = 1; no <= NumPage; no++)
            {
                string path = "BangDiem_" + _idLMH + "_P" + no.ToString() + ".pdf";
                skipRow = (no - 1) * CoutRow;
                loadCrystal(_idLMH, no);
                rptDoc.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                Stream file = rptDoc.ExportToStream(ExportFormatType.PortableDocFormat);
                // Import mode lets PdfSharp copy these pages into newdDoc.
                doc = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                foreach (PdfPage page in doc.Pages)
                {
                    newdDoc.AddPage(page);
                }
                doc.Dispose();
                file.Dispose();
            }
            // Brings back the page the navigation is on, since the loop left the last page loaded.
            loadCrystal(_idLMH, PageIndex);
            string pathin = "BangDiem_" + _idLMH + ".pdf";
            // Saved in the working directory as BangDiem_ plus the class id plus .pdf.
            newdDoc.Save(pathin);
            try
            {
                // Opens the merged file with the shell's default handler for PDF files.
                Process.Start(pathin);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono on Linux does not hand a document to the desktop's opener itself.
                Process.Start("xdg-open", pathin);
            }
        }

        private void tsb_Export_Click(object sender, EventArgs e)
        {
            ExportToPDF();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Steps 100, 125 and so on up to 400; a click at 400 does nothing.
            if (intZoom < 400)
            {
                intZoom += 25;
                crystalReportViewer1.Zoom(intZoom);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The lowest zoom reached is 25; a click at 25 does nothing.
            if (intZoom > 25)
            {
                intZoom -= 25;
                crystalReportViewer1.Zoom(intZoom);
            }
        }

        private void tsb_GoFirst_Click(object sender, EventArgs e)
        {
            // The viewer's own toolbar is turned off, so these buttons do the paging by reloading
            // the report for the chosen page.
            PageIndex = 1;
            skipRow = (PageIndex - 1) * CoutRow;

            loadCrystal(_idLMH, PageIndex);
        }

        private void tsb_Previous_Click(object sender, EventArgs e)
        {
            if (PageIndex > 1)
            {
                PageIndex--;
                skipRow = (PageIndex - 1) * CoutRow;
                loadCrystal(_idLMH, PageIndex);
            }
        }

        private void tsb_Next_Click(object sender, EventArgs e)
        {
            if (PageIndex < NumPage)
            {
                // Next stops at NumPage.
                PageIndex++;
                skipRow = (PageIndex - 1) * CoutRow;
                loadCrystal(_idLMH, PageIndex);
            }
        }

        private void tsb_GoEnd_Click(object sender, EventArgs e)
        {
            // The last page also switches loadCrystal to the _end report layout.
            PageIndex = NumPage;
            skipRow = (PageIndex - 1) * CoutRow;
            loadCrystal(_idLMH, PageIndex);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Side-panel copy of the toolbar Previous button.
            if (PageIndex > 1)
            {
                PageIndex--;
                skipRow = (PageIndex - 1) * CoutRow;
                loadCrystal(_idLMH, PageIndex);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Side-panel copy of the toolbar Next button.
            if (PageIndex < NumPage)
            {
                PageIndex++;
                skipRow = (PageIndex - 1) * CoutRow;
                loadCrystal(_idLMH, PageIndex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The dialog offers a page range preset to 1 through NumPage, with current page and
            // selection turned off.
            PrintDialog dlgpri = new PrintDialog();
            dlgpri.AllowCurrentPage = false;
            dlgpri.AllowSomePages = true;
            dlgpri.AllowSelection = false;
            dlgpri.PrinterSettings.FromPage = 1;
            dlgpri.PrinterSettings.ToPage = NumPage;
            if (dlgpri.ShowDialog() == DialogResult.OK)
            {
                // Clamps the range: a FromPage below 0 becomes 1 and a ToPage past NumPage becomes
                // NumPage.
                if (dlgpri.PrinterSettings.FromPage < 0)
                    dlgpri.PrinterSettings.FromPage = 1;
                if (dlgpri.PrinterSettings.ToPage > NumPage)
                    dlgpri.PrinterSettings.ToPage = NumPage;
                int indexfrom = dlgpri.PrinterSettings.FromPage;
                int indexend = dlgpri.PrinterSettings.ToPage;
                int sl = dlgpri.PrinterSettings.Copies;
                // Each page is reloaded into the report and printed on its own. PrintToPrinter
                // prints page 1 of each loaded report, not collated, so printing pages 2 to 3 with
                // 2 copies gives page 2 twice, then page 3 twice. The viewer then shows page PageIndex
                // again.
                for (int i = indexfrom; i <= indexend; i++)
                {
                    skipRow = (i - 1) * CoutRow;
                    loadCrystal(_idLMH, i);
                    // Set on each pass because loadCrystal has just reloaded rptDoc from its file.
                    rptDoc.PrintOptions.PrinterName = dlgpri.PrinterSettings.PrinterName;
                    rptDoc.PrintToPrinter(sl, false, 1, 1);
                }
                loadCrystal(_idLMH, PageIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Closes rptDoc so the loaded report is released with the form.
            if (disposing)
                rptDoc.Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar and a left button column around the report viewer, whose own
        /// toolbar is hidden; it wires each button's Click and the form's Load handler, and the
        /// form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewToPrint));
            this.toolStrip1 = new ToolStrip();
            this.tsb_Export = new ToolStripButton();
            this.tsb_Print = new ToolStripButton();
            this.tsb_Refresh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsb_GoFirst = new ToolStripButton();
            this.tsb_Previous = new ToolStripButton();
            this.ts_trang = new ToolStripTextBox();
            this.tsb_Next = new ToolStripButton();
            this.tsb_GoEnd = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.label1 = new Label();
            this.button3 = new Button();
            this.button2 = new Button();
            this.btnPrint = new Button();
            this.pictureBox1 = new PictureBox();
            this.tb_page = new TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsb_Export,
            this.tsb_Print,
            this.tsb_Refresh,
            this.toolStripSeparator1,
            this.tsb_GoFirst,
            this.tsb_Previous,
            this.ts_trang,
            this.tsb_Next,
            this.tsb_GoEnd,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(839, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_Export
            // 
            this.tsb_Export.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Export.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.tsb_Export.Image = ((Image)(resources.GetObject("tsb_Export.Image")));
            this.tsb_Export.ImageTransparentColor = Color.Magenta;
            this.tsb_Export.Name = "tsb_Export";
            this.tsb_Export.Size = new Size(23, 22);
            this.tsb_Export.Text = "Xuất dữ liệu ra file";
            this.tsb_Export.Click += new EventHandler(this.tsb_Export_Click);
            // 
            // tsb_Print
            // 
            this.tsb_Print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Print.Image = Resources.button_print;
            this.tsb_Print.ImageTransparentColor = Color.Magenta;
            this.tsb_Print.Name = "tsb_Print";
            this.tsb_Print.Size = new Size(23, 22);
            this.tsb_Print.Text = "In bảng điểm";
            this.tsb_Print.Click += new EventHandler(this.tsb_Print_Click);
            // 
            // tsb_Refresh
            // 
            this.tsb_Refresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Refresh.Image = ((Image)(resources.GetObject("tsb_Refresh.Image")));
            this.tsb_Refresh.ImageTransparentColor = Color.Magenta;
            this.tsb_Refresh.Name = "tsb_Refresh";
            this.tsb_Refresh.Size = new Size(23, 22);
            this.tsb_Refresh.Text = "Làm mới";
            this.tsb_Refresh.Click += new EventHandler(this.tsb_Refresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsb_GoFirst
            // 
            this.tsb_GoFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_GoFirst.Image = ((Image)(resources.GetObject("tsb_GoFirst.Image")));
            this.tsb_GoFirst.ImageTransparentColor = Color.Magenta;
            this.tsb_GoFirst.Name = "tsb_GoFirst";
            this.tsb_GoFirst.Size = new Size(23, 22);
            this.tsb_GoFirst.Text = "Trang đầu";
            this.tsb_GoFirst.Click += new EventHandler(this.tsb_GoFirst_Click);
            // 
            // tsb_Previous
            // 
            this.tsb_Previous.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Previous.Image = ((Image)(resources.GetObject("tsb_Previous.Image")));
            this.tsb_Previous.ImageTransparentColor = Color.Magenta;
            this.tsb_Previous.Name = "tsb_Previous";
            this.tsb_Previous.Size = new Size(23, 22);
            this.tsb_Previous.Text = "Trang trước";
            this.tsb_Previous.Click += new EventHandler(this.tsb_Previous_Click);
            // 
            // ts_trang
            // 
            this.ts_trang.Enabled = false;
            this.ts_trang.Name = "ts_trang";
            this.ts_trang.Size = new Size(40, 25);
            // 
            // tsb_Next
            // 
            this.tsb_Next.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Next.Image = ((Image)(resources.GetObject("tsb_Next.Image")));
            this.tsb_Next.ImageTransparentColor = Color.Magenta;
            this.tsb_Next.Name = "tsb_Next";
            this.tsb_Next.Size = new Size(23, 22);
            this.tsb_Next.Text = "Trang tiếp";
            this.tsb_Next.Click += new EventHandler(this.tsb_Next_Click);
            // 
            // tsb_GoEnd
            // 
            this.tsb_GoEnd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_GoEnd.Image = ((Image)(resources.GetObject("tsb_GoEnd.Image")));
            this.tsb_GoEnd.ImageTransparentColor = Color.Magenta;
            this.tsb_GoEnd.Name = "tsb_GoEnd";
            this.tsb_GoEnd.Size = new Size(23, 22);
            this.tsb_GoEnd.Text = "Trang cuối";
            this.tsb_GoEnd.Click += new EventHandler(this.tsb_GoEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.DisplayToolbar = false;
            this.crystalReportViewer1.Location = new Point(90, 28);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new Size(749, 430);
            this.crystalReportViewer1.TabIndex = 2;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(277, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 16);
            this.label1.TabIndex = 3;
            // 
            // button3
            // 
            this.button3.Image = Resources.arrow_down;
            this.button3.Location = new Point(9, 198);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 42);
            this.button3.TabIndex = 6;
            this.button3.Text = "Trang sau";
            this.button3.TextImageRelation = TextImageRelation.TextAboveImage;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Image = Resources.arrow_up;
            this.button2.Location = new Point(9, 120);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 46);
            this.button2.TabIndex = 6;
            this.button2.Text = "Trang trước";
            this.button2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = Resources.button_print_icon;
            this.btnPrint.Location = new Point(9, 70);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 44);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "In";
            this.btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.Image = Resources.loading;
            this.pictureBox1.Location = new Point(367, 301);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 50);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // tb_page
            // 
            this.tb_page.Enabled = false;
            this.tb_page.Location = new Point(12, 172);
            this.tb_page.Name = "tb_page";
            this.tb_page.Size = new Size(72, 20);
            this.tb_page.TabIndex = 7;
            // 
            // PreviewToPrint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 458);
            this.Controls.Add(this.tb_page);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PreviewToPrint";
            this.Text = "Chức năng in bảng điểm";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.PreviewToPrint_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
