using System;
using System.Linq;
using Project_AutoPoint.BussinesOject;

namespace Project_AutoPoint.DataAccess.subjectClassAndStudent
{
    public class clsProcessStudent
    {
        DataEntities2 DR;
        internal int UpdateInfo(SinhVienObject sinhVienObject)
        {
            try
            {
                DR = new DataEntities2();
                var sv = DR.tbSinhViens.Where(_sv => _sv.IdSinhVien == sinhVienObject.idSinhVien).First();
                sv.LopQuanLy = sinhVienObject.LopQuanLy;
                sv.MaSinhVien = sinhVienObject.maSinhVien;
                sv.NgaySinh = sinhVienObject.NgaySinh;
                sv.TenSinhVien = sinhVienObject.TenSinhVien;
                string[] ar = sinhVienObject.TenSinhVien.Split(' ');
                sv.tenSV = ar[ar.Length - 1] + sinhVienObject.TenSinhVien;
                
                DR.SaveChanges();
                return 1;
            }
            catch 
            {
                return 0;
            }

        }
        internal int InsertInfo(SinhVienObject sinhVienObject)
        {
            try
            {
                DR = new DataEntities2();
                tbSinhVien sv = new tbSinhVien();
                sv.IdSinhVien = getIdSv();
                sv.MaSinhVien = sinhVienObject.maSinhVien;
                sv.TenSinhVien = sinhVienObject.TenSinhVien;               
                sv.LopQuanLy = sinhVienObject.LopQuanLy;
                sv.NgaySinh = sinhVienObject.NgaySinh;
                sv.idThiCuoiKy = sinhVienObject.idThiCuoiKy;
                sv.idLopMonHoc = sinhVienObject.idLMH;               
                sv.tongDiemThanhPhan ="0.0-0.0-0.0";
                sv.DiemTong = 0;
                string[] ar = sinhVienObject.TenSinhVien.Split(' ');
                sv.tenSV = ar[ar.Length-1] + sinhVienObject.TenSinhVien;
                
                DR.AddTotbSinhViens(sv);
                DR.SaveChanges();
                return 1;
            }
            catch 
            {
                return 0;
            }
        }

        internal int checkStudent(SinhVienObject sinhVienObject)
        {
            DR = new DataEntities2();
            var LMH = (from _lmh in DR.tbSinhViens
                       where _lmh.MaSinhVien == sinhVienObject.maSinhVien &&
                       _lmh.idLopMonHoc==sinhVienObject.idLMH
                       select _lmh).Count();
            return LMH;
        }

        internal int checkUpdateStudent(SinhVienObject sinhVienObject)
        {
            DR = new DataEntities2();
            var LMH = (from _lmh in DR.tbSinhViens
                       where _lmh.MaSinhVien == sinhVienObject.maSinhVien 
                       && _lmh.IdSinhVien != sinhVienObject.idSinhVien
                       select _lmh).Count();
            return LMH;
        }
        private int getIdSv()
        {
            DR = new DataEntities2();
            int id = 0;
            try
            {
                id = DR.tbSinhViens.Max(_lmh => _lmh.IdSinhVien);
                id = id + 1;
            }
            catch
            {
                id = 0;
            }
            return id;
        }

        internal void updateSiSoStudent(int i,int _idlmh)
        {
            DR = new DataEntities2();
            try
            {
                var _lmh = DR.tbLopMonHocs.Where(_lmh1 => _lmh1.idLMH == _idlmh).First();
                _lmh.SiSo = i;
                DR.SaveChanges();
            }
            catch 
            {
           
            }
        }

    }
}
