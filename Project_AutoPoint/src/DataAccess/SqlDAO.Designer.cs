namespace Project_AutoPoint.DataAccess {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Doc for Class tbLopMH_Diem.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="tbLopMH_Diem")]
    public class tbLopMH_Diem : EntityObject {
        /// <summary>
        /// Create a new tbLopMH_Diem object.
        /// </summary>
        /// <param name="no">Initial value of the No property.</param>
        /// <param name="listDiem">Initial value of the ListDiem property.</param>
        /// <param name="idLMH">Initial value of the idLMH property.</param>
        public static tbLopMH_Diem CreatetbLopMH_Diem(int no, string listDiem, int idLMH) {
            tbLopMH_Diem etbLopMH_Diem = new tbLopMH_Diem();
            etbLopMH_Diem.No = no;
            etbLopMH_Diem.ListDiem = listDiem;
            etbLopMH_Diem.idLMH = idLMH;
            return etbLopMH_Diem;
        }
        /// <summary>
        /// No Doc for Property No.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int No {
            get {
                return this._No;
            }
            set {
                if ((this._No != value)) {
                    this.ReportPropertyChanging("No");
                    this._No = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("No");
                }
            }
        }
        private int _No;
        /// <summary>
        /// No Doc for Property ListDiem.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ListDiem {
            get {
                return this._ListDiem;
            }
            set {
                this.ReportPropertyChanging("ListDiem");
                this._ListDiem = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ListDiem");
            }
        }
        private string _ListDiem;
        /// <summary>
        /// No Doc for Property idLMH.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int idLMH {
            get {
                return this._idLMH;
            }
            set {
                if ((this._idLMH != value)) {
                    this.ReportPropertyChanging("idLMH");
                    this._idLMH = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("idLMH");
                }
            }
        }
        private int _idLMH;
    }
    /// <summary>
    /// No Doc for Class tbLopMonHoc.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="tbLopMonHoc")]
    public class tbLopMonHoc : EntityObject {
        /// <summary>
        /// Create a new tbLopMonHoc object.
        /// </summary>
        /// <param name="siSo">Initial value of the SiSo property.</param>
        /// <param name="idLMH">Initial value of the idLMH property.</param>
        /// <param name="daVaoDiem">Initial value of the DaVaoDiem property.</param>
        public static tbLopMonHoc CreatetbLopMonHoc(int siSo, int idLMH, bool daVaoDiem) {
            tbLopMonHoc etbLopMonHoc = new tbLopMonHoc();
            etbLopMonHoc.SiSo = siSo;
            etbLopMonHoc.idLMH = idLMH;
            etbLopMonHoc.DaVaoDiem = daVaoDiem;
            return etbLopMonHoc;
        }
        /// <summary>
        /// No Doc for Property MaLopMonHoc.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MaLopMonHoc {
            get {
                return this._MaLopMonHoc;
            }
            set {
                this.ReportPropertyChanging("MaLopMonHoc");
                this._MaLopMonHoc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MaLopMonHoc");
            }
        }
        private string _MaLopMonHoc;
        /// <summary>
        /// No Doc for Property TenLopMonHoc.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TenLopMonHoc {
            get {
                return this._TenLopMonHoc;
            }
            set {
                this.ReportPropertyChanging("TenLopMonHoc");
                this._TenLopMonHoc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TenLopMonHoc");
            }
        }
        private string _TenLopMonHoc;
        /// <summary>
        /// No Doc for Property Namhoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Namhoc {
            get {
                return this._Namhoc;
            }
            set {
                this.ReportPropertyChanging("Namhoc");
                this._Namhoc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Namhoc");
            }
        }
        private string _Namhoc;
        /// <summary>
        /// No Doc for Property HeSoDiemThanhPhan.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string HeSoDiemThanhPhan {
            get {
                return this._HeSoDiemThanhPhan;
            }
            set {
                this.ReportPropertyChanging("HeSoDiemThanhPhan");
                this._HeSoDiemThanhPhan = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HeSoDiemThanhPhan");
            }
        }
        private string _HeSoDiemThanhPhan;
        /// <summary>
        /// No Doc for Property SiSo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SiSo {
            get {
                return this._SiSo;
            }
            set {
                this.ReportPropertyChanging("SiSo");
                this._SiSo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SiSo");
            }
        }
        private int _SiSo;
        /// <summary>
        /// No Doc for Property maKyThi.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string maKyThi {
            get {
                return this._maKyThi;
            }
            set {
                this.ReportPropertyChanging("maKyThi");
                this._maKyThi = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("maKyThi");
            }
        }
        private string _maKyThi;
        /// <summary>
        /// No Doc for Property idLMH.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int idLMH {
            get {
                return this._idLMH;
            }
            set {
                if ((this._idLMH != value)) {
                    this.ReportPropertyChanging("idLMH");
                    this._idLMH = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("idLMH");
                }
            }
        }
        private int _idLMH;
        /// <summary>
        /// No Doc for Property DaVaoDiem.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DaVaoDiem {
            get {
                return this._DaVaoDiem;
            }
            set {
                this.ReportPropertyChanging("DaVaoDiem");
                this._DaVaoDiem = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DaVaoDiem");
            }
        }
        private bool _DaVaoDiem;
        /// <summary>
        /// No Doc for Property Image.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] Image {
            get {
                return StructuralObject.GetValidValue(this._Image);
            }
            set {
                this.ReportPropertyChanging("Image");
                this._Image = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Image");
            }
        }
        private byte[] _Image;
        /// <summary>
        /// No Doc for Property DonVi.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DonVi {
            get {
                return this._DonVi;
            }
            set {
                this.ReportPropertyChanging("DonVi");
                this._DonVi = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DonVi");
            }
        }
        private string _DonVi;
        /// <summary>
        /// No Doc for Property IdMonHoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IdMonHoc {
            get {
                return this._IdMonHoc;
            }
            set {
                this.ReportPropertyChanging("IdMonHoc");
                this._IdMonHoc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IdMonHoc");
            }
        }
        private string _IdMonHoc;
    }
    /// <summary>
    /// No Doc for Class tbNamHoc.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="tbNamHoc")]
    public class tbNamHoc : EntityObject {
        /// <summary>
        /// Create a new tbNamHoc object.
        /// </summary>
        /// <param name="idNamhoc">Initial value of the idNamhoc property.</param>
        /// <param name="tenNamHoc">Initial value of the TenNamHoc property.</param>
        public static tbNamHoc CreatetbNamHoc(string idNamhoc, string tenNamHoc) {
            tbNamHoc etbNamHoc = new tbNamHoc();
            etbNamHoc.idNamhoc = idNamhoc;
            etbNamHoc.TenNamHoc = tenNamHoc;
            return etbNamHoc;
        }
        /// <summary>
        /// No Doc for Property idNamhoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string idNamhoc {
            get {
                return this._idNamhoc;
            }
            set {
                if ((this._idNamhoc != value)) {
                    this.ReportPropertyChanging("idNamhoc");
                    this._idNamhoc = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("idNamhoc");
                }
            }
        }
        private string _idNamhoc;
        /// <summary>
        /// No Doc for Property TenNamHoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string TenNamHoc {
            get {
                return this._TenNamHoc;
            }
            set {
                this.ReportPropertyChanging("TenNamHoc");
                this._TenNamHoc = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TenNamHoc");
            }
        }
        private string _TenNamHoc;
    }
    /// <summary>
    /// No Doc for Class tbSinhVien.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="tbSinhVien")]
    public class tbSinhVien : EntityObject {
        /// <summary>
        /// Create a new tbSinhVien object.
        /// </summary>
        /// <param name="maSinhVien">Initial value of the MaSinhVien property.</param>
        /// <param name="tenSinhVien">Initial value of the TenSinhVien property.</param>
        /// <param name="diemTong">Initial value of the DiemTong property.</param>
        /// <param name="idSinhVien">Initial value of the IdSinhVien property.</param>
        public static tbSinhVien CreatetbSinhVien(string maSinhVien, string tenSinhVien, double diemTong, int idSinhVien) {
            tbSinhVien etbSinhVien = new tbSinhVien();
            etbSinhVien.MaSinhVien = maSinhVien;
            etbSinhVien.TenSinhVien = tenSinhVien;
            etbSinhVien.DiemTong = diemTong;
            etbSinhVien.IdSinhVien = idSinhVien;
            return etbSinhVien;
        }
        /// <summary>
        /// No Doc for Property MaSinhVien.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string MaSinhVien {
            get {
                return this._MaSinhVien;
            }
            set {
                this.ReportPropertyChanging("MaSinhVien");
                this._MaSinhVien = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MaSinhVien");
            }
        }
        private string _MaSinhVien;
        /// <summary>
        /// No Doc for Property TenSinhVien.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string TenSinhVien {
            get {
                return this._TenSinhVien;
            }
            set {
                this.ReportPropertyChanging("TenSinhVien");
                this._TenSinhVien = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TenSinhVien");
            }
        }
        private string _TenSinhVien;
        /// <summary>
        /// No Doc for Property NgaySinh.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> NgaySinh {
            get {
                return this._NgaySinh;
            }
            set {
                this.ReportPropertyChanging("NgaySinh");
                this._NgaySinh = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NgaySinh");
            }
        }
        private Nullable<global::System.DateTime> _NgaySinh;
        /// <summary>
        /// No Doc for Property LopQuanLy.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string LopQuanLy {
            get {
                return this._LopQuanLy;
            }
            set {
                this.ReportPropertyChanging("LopQuanLy");
                this._LopQuanLy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LopQuanLy");
            }
        }
        private string _LopQuanLy;
        /// <summary>
        /// No Doc for Property maLopMonHoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string maLopMonHoc {
            get {
                return this._maLopMonHoc;
            }
            set {
                this.ReportPropertyChanging("maLopMonHoc");
                this._maLopMonHoc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("maLopMonHoc");
            }
        }
        private string _maLopMonHoc;
        /// <summary>
        /// No Doc for Property tongDiemThanhPhan.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tongDiemThanhPhan {
            get {
                return this._tongDiemThanhPhan;
            }
            set {
                this.ReportPropertyChanging("tongDiemThanhPhan");
                this._tongDiemThanhPhan = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("tongDiemThanhPhan");
            }
        }
        private string _tongDiemThanhPhan;
        /// <summary>
        /// No Doc for Property DiemTong.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double DiemTong {
            get {
                return this._DiemTong;
            }
            set {
                this.ReportPropertyChanging("DiemTong");
                this._DiemTong = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DiemTong");
            }
        }
        private double _DiemTong;
        /// <summary>
        /// No Doc for Property idLopMonHoc.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> idLopMonHoc {
            get {
                return this._idLopMonHoc;
            }
            set {
                this.ReportPropertyChanging("idLopMonHoc");
                this._idLopMonHoc = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idLopMonHoc");
            }
        }
        private Nullable<int> _idLopMonHoc;
        /// <summary>
        /// No Doc for Property IdSinhVien.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdSinhVien {
            get {
                return this._IdSinhVien;
            }
            set {
                if ((this._IdSinhVien != value)) {
                    this.ReportPropertyChanging("IdSinhVien");
                    this._IdSinhVien = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdSinhVien");
                }
            }
        }
        private int _IdSinhVien;
        /// <summary>
        /// No Doc for Property tenSV.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tenSV {
            get {
                return this._tenSV;
            }
            set {
                this.ReportPropertyChanging("tenSV");
                this._tenSV = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("tenSV");
            }
        }
        private string _tenSV;
        /// <summary>
        /// No Doc for Property idThiCuoiKy.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string idThiCuoiKy {
            get {
                return this._idThiCuoiKy;
            }
            set {
                this.ReportPropertyChanging("idThiCuoiKy");
                this._idThiCuoiKy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("idThiCuoiKy");
            }
        }
        private string _idThiCuoiKy;
    }
    /// <summary>
    /// No Doc for Class tbUser.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="tbUser")]
    public class tbUser : EntityObject {
        /// <summary>
        /// Create a new tbUser object.
        /// </summary>
        /// <param name="userName">Initial value of the UserName property.</param>
        public static tbUser CreatetbUser(string userName) {
            tbUser etbUser = new tbUser();
            etbUser.UserName = userName;
            return etbUser;
        }
        /// <summary>
        /// No Doc for Property UserName.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string UserName {
            get {
                return this._UserName;
            }
            set {
                if ((this._UserName != value)) {
                    this.ReportPropertyChanging("UserName");
                    this._UserName = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("UserName");
                }
            }
        }
        private string _UserName;
        /// <summary>
        /// No Doc for Property Passwork.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Passwork {
            get {
                return this._Passwork;
            }
            set {
                this.ReportPropertyChanging("Passwork");
                this._Passwork = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Passwork");
            }
        }
        private string _Passwork;
        /// <summary>
        /// No Doc for Property HoTen.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string HoTen {
            get {
                return this._HoTen;
            }
            set {
                this.ReportPropertyChanging("HoTen");
                this._HoTen = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HoTen");
            }
        }
        private string _HoTen;
        /// <summary>
        /// No Doc for Property Link_Daotao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Link_Daotao {
            get {
                return this._Link_Daotao;
            }
            set {
                this.ReportPropertyChanging("Link_Daotao");
                this._Link_Daotao = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Link_Daotao");
            }
        }
        private string _Link_Daotao;
        /// <summary>
        /// No Doc for Property TenCoSoDaoTao.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TenCoSoDaoTao {
            get {
                return this._TenCoSoDaoTao;
            }
            set {
                this.ReportPropertyChanging("TenCoSoDaoTao");
                this._TenCoSoDaoTao = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TenCoSoDaoTao");
            }
        }
        private string _TenCoSoDaoTao;
        /// <summary>
        /// No Doc for Property MaGiaoVien.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MaGiaoVien {
            get {
                return this._MaGiaoVien;
            }
            set {
                this.ReportPropertyChanging("MaGiaoVien");
                this._MaGiaoVien = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MaGiaoVien");
            }
        }
        private string _MaGiaoVien;
    }
    /// <summary>
    /// No Doc for Class Univesity.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DataModel", Name="Univesity")]
    public class Univesity : EntityObject {
        /// <summary>
        /// Create a new Univesity object.
        /// </summary>
        /// <param name="num">Initial value of the Num property.</param>
        public static Univesity CreateUnivesity(int num) {
            Univesity eUnivesity = new Univesity();
            eUnivesity.Num = num;
            return eUnivesity;
        }
        /// <summary>
        /// No Doc for Property Num.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Num {
            get {
                return this._Num;
            }
            set {
                if ((this._Num != value)) {
                    this.ReportPropertyChanging("Num");
                    this._Num = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Num");
                }
            }
        }
        private int _Num;
        /// <summary>
        /// No Doc for Property Name.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    }
}
