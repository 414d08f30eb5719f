/*
 * Shows the lecturer's terms and their course classes in a tree and opens the other screens from
 * three buttons. On start it reads the first stored user into static fields that other screens
 * read, then builds the tree. After each dialog closes it rebuilds the tree so that added or
 * changed classes appear. Each node's Tag carries the object that the buttons need.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.Bussines.loadMain.LoadTree;
using Project_AutoPoint.Bussines.login;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Code.AddList;
using Project_AutoPoint.Code.process;
using Project_AutoPoint.Code.service;

namespace Project_AutoPoint
{
    /// <summary>
    /// The main window: the terms with their course classes, and the three screens.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// The lecturer, the first user of the local user table; the other screens read these.
        /// </summary>
        public static string _magiangvien = "";
        public static string _hoTen = "";
        /// <summary>
        /// Rows on one page of a score sheet.
        /// </summary>
        public static int _CountStudentListPoint = 30;

        private busLoadTree LT;
        private busLogin LG;
        private TreeView treeView1;
        private Panel panel1;
        private Button btnAddClass;
        private Button btnLopMonHoc;
        private Button btnPrint;

        public Form1()
        {
            InitializeComponent();
            loadUser();
            loadTree();
        }

        private void loadUser()
        {
            LG = new busLogin();
            UserOject user = LG.GetListGV().FirstOrDefault();
            if (user != null)
            {
                _magiangvien = user.MaGiaoVien;
                _hoTen = user.HoTen;
            }
            // With no stored user the name stays empty and the title ends in the dash.
            this.Text = "Bảng điểm lớp môn học - " + _hoTen;
        }

        /// <summary>
        /// A node per term, newest first, with a node per course class below it. The Tag holds the
        /// yearObject or the LopMonHocObject.
        /// </summary>
        private void loadTree()
        {
            LT = new busLoadTree();
            // Clearing first keeps a rebuild from doubling the nodes.
            treeView1.Nodes.Clear();
            foreach (yearObject year in LT.listYear())
            {
                TreeNode node = treeView1.Nodes.Add(year.year);
                node.Tag = year;
                foreach (LopMonHocObject lmh in LT.listLopMonHoc(year.idNamhoc))
                    node.Nodes.Add(lmh.maLopMonHoc + " - " + lmh.TenLopMonHoc).Tag = lmh;
            }
            treeView1.ExpandAll();
        }

        private void btnAddClass_Click(object sender, EventArgs e)
        {
            new addClass().ShowDialog(this);
            loadTree();
        }

        private void btnLopMonHoc_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null)
                return;
            // A class node has its term as its parent, so selecting a class acts on that class's
            // term.
            if (node.Parent != null)
                node = node.Parent;
            // namhoc is static and is set before the dialog is created, since the dialog reads it.
            AddLopMonHoc.namhoc = ((yearObject)node.Tag).idNamhoc;
            new AddLopMonHoc().ShowDialog(this);
            loadTree();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Only class nodes have a parent; term nodes carry a yearObject, which the cast below
            // could not take.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
                return;
            LopMonHocObject lmh = (LopMonHocObject)treeView1.SelectedNode.Tag;
            new PreviewToPrint(lmh.idLMH.ToString(), 1).ShowDialog(this);
        }

        /// <summary>
        /// Docking starts from the control added last, so the panel, added after the tree, takes
        /// the top and the tree fills the rest. HideSelection off keeps the chosen node marked
        /// while a button has the focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.panel1 = new Panel();
            this.btnAddClass = new Button();
            this.btnLopMonHoc = new Button();
            this.btnPrint = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 1;
            this.panel1.Controls.Add(this.btnAddClass);
            this.panel1.Controls.Add(this.btnLopMonHoc);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(700, 44);
            this.panel1.TabIndex = 0;
            this.btnAddClass.Image = Properties.Resources.button_refresh;
            this.btnAddClass.Location = new Point(6, 6);
            this.btnAddClass.Name = "btnAddClass";
            this.btnAddClass.Size = new Size(210, 32);
            this.btnAddClass.Text = "Tải danh sách lớp môn học";
            this.btnAddClass.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAddClass.Click += new EventHandler(this.btnAddClass_Click);
            this.btnLopMonHoc.Image = Properties.Resources.button_save1;
            this.btnLopMonHoc.Location = new Point(222, 6);
            this.btnLopMonHoc.Name = "btnLopMonHoc";
            this.btnLopMonHoc.Size = new Size(210, 32);
            this.btnLopMonHoc.Text = "Lớp môn học của học kỳ";
            this.btnLopMonHoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnLopMonHoc.Click += new EventHandler(this.btnLopMonHoc_Click);
            this.btnPrint.Image = Properties.Resources.button_print;
            this.btnPrint.Location = new Point(438, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(160, 32);
            this.btnPrint.Text = "In bảng điểm";
            this.btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
