using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.BussinesOject ;

namespace Project_AutoPoint.DataAccess.LoadMain.LoadTree
{
    class clsLoadTree
    {
        DataEntities2 DR;
        private string getYear(int year)
        {
            return year.ToString();
            
        }
        public List<yearObject> LoadYear()
        {
            List<yearObject> lsyear = new List<yearObject>();
            DR = new DataEntities2();
            lsyear = DR.tbNamHocs.OrderByDescending(_user=>_user.idNamhoc).Select(_user=> new yearObject()
            {
                idNamhoc=_user.idNamhoc,
                year=_user.TenNamHoc,
                
            }).ToList();
            return lsyear;
        }

        public List<LopMonHocObject> LoadLopMonHoc()
        {
            List<LopMonHocObject> ls = new List<LopMonHocObject>();
            DR = new DataEntities2();
            ls = DR.tbLopMonHocs.Select(_user => new LopMonHocObject()
            {
               maLopMonHoc =_user.MaLopMonHoc,
               TenLopMonHoc=_user.TenLopMonHoc,
               year=_user.Namhoc,
               HeSoDiem=_user.HeSoDiemThanhPhan ,
               idLMH=_user.idLMH,
               maKyThi =_user.maKyThi,
               DonVi =_user.DonVi,
               SiSo=_user.SiSo ,
            }).Distinct().OrderByDescending(_lmh => _lmh.year).ToList();
            return ls;
        }

        public List<SinhVienObject> LoadSinhVien()
        {
            List<SinhVienObject> ls = new List<SinhVienObject>();
            DR = new DataEntities2();
            ls = DR.tbSinhViens.OrderBy(_user => _user.tenSV).Select(_user => new SinhVienObject()
            {
                
                maLopMonHoc = _user.maLopMonHoc,
                idSinhVien = _user.IdSinhVien,
                TenSinhVien = _user.TenSinhVien,
                LopQuanLy = _user.LopQuanLy,
                maSinhVien = _user.MaSinhVien,
                NgaySinh = _user.NgaySinh,
                DiemThanhPhan = _user.tongDiemThanhPhan,
                TongDiem=_user.DiemTong,
                idLMH=_user.idLopMonHoc.Value,
                idThiCuoiKy=_user.idThiCuoiKy,

            }).ToList();
            return ls;
        }

        string ConvertToString(double x)
        {
            return x.ToString();
        }
        #region update in here
        internal void SaveDiemThanhPhan(string trongsoTP, int idlmh)
        {
            DR = new DataEntities2();
            tbLopMonHoc entity = DR.tbLopMonHocs.Where(_user => _user.idLMH == idlmh).First();
            entity.HeSoDiemThanhPhan = trongsoTP;
            DR.SaveChanges();
        }
        #endregion
    }
}
