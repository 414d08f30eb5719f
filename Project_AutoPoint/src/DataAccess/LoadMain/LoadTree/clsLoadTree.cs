/*
 * Reads school years, class-subject records and students into business objects, and saves a new
 * component weighting for one class-subject. Each public method creates its own DataEntities2
 * context and stores it in DR, so the methods can be called in any order. Reads copy only the
 * mapped columns into the objects inside the query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Project_AutoPoint.BussinesOject ;

namespace Project_AutoPoint.DataAccess.LoadMain.LoadTree
{
    class clsLoadTree
    {
        /// <summary>
        /// Each method overwrites this field first, so it only holds the context of the latest
        /// call.
        /// </summary>
        DataEntities2 DR;
        private string getYear(int year)
        {
            return year.ToString();
            
        }
        public List<yearObject> LoadYear()
        {
            List<yearObject> lsyear = new List<yearObject>();
            DR = new DataEntities2();
            // Newest first by idNamhoc, so a year with a larger id sorts ahead whatever its
            // TenNamHoc text says.
            lsyear = DR.tbNamHocs.OrderByDescending(_year=>_year.idNamhoc).Select(_year=> new yearObject()
            {
                idNamhoc=_year.idNamhoc,
                year=_year.TenNamHoc,
                
            }).ToList();
            return lsyear;
        }

        public List<LopMonHocObject> LoadLopMonHoc()
        {
            List<LopMonHocObject> ls = new List<LopMonHocObject>();
            DR = new DataEntities2();
            // Distinct removes rows whose projected values all match. Sorting by year happens
            // after that, with the newest year first.
            ls = DR.tbLopMonHocs.Select(_lmh => new LopMonHocObject()
            {
               maLopMonHoc =_lmh.MaLopMonHoc,
               TenLopMonHoc=_lmh.TenLopMonHoc,
               year=_lmh.Namhoc,
               HeSoDiem=_lmh.HeSoDiemThanhPhan ,
               idLMH=_lmh.idLMH,
               maKyThi =_lmh.maKyThi,
               DonVi =_lmh.DonVi,
               SiSo=_lmh.SiSo ,
            }).Distinct().OrderByDescending(_lmh => _lmh.year).ToList();
            return ls;
        }

        public List<SinhVienObject> LoadSinhVien()
        {
            List<SinhVienObject> ls = new List<SinhVienObject>();
            DR = new DataEntities2();
            // The order comes from tenSV, a column that is not copied into the result.
            ls = DR.tbSinhViens.OrderBy(_sv => _sv.tenSV).Select(_sv => new SinhVienObject()
            {
                
                maLopMonHoc = _sv.maLopMonHoc,
                idSinhVien = _sv.IdSinhVien,
                TenSinhVien = _sv.TenSinhVien,
                LopQuanLy = _sv.LopQuanLy,
                maSinhVien = _sv.MaSinhVien,
                NgaySinh = _sv.NgaySinh,
                DiemThanhPhan = _sv.tongDiemThanhPhan,
                TongDiem=_sv.DiemTong,
                idLMH=_sv.idLopMonHoc.Value,
                idThiCuoiKy=_sv.idThiCuoiKy,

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
            // First throws when no record has this idLMH, so the id must already exist. Only
            // HeSoDiemThanhPhan changes before SaveChanges.
            tbLopMonHoc entity = DR.tbLopMonHocs.Where(_lmh => _lmh.idLMH == idlmh).First();
            entity.HeSoDiemThanhPhan = trongsoTP;
            DR.SaveChanges();
        }
        #endregion
    }
}
