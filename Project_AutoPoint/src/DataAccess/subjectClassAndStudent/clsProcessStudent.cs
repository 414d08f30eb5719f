using System;
using System.Linq;
using Project_AutoPoint.BussinesOject;

namespace Project_AutoPoint.DataAccess.subjectClassAndStudent
{
    public class clsProcessStudent
    {
        DataEntities2 DR2;
        internal int UpdateInfo(SinhVienObject sinhVienObject)
        {
            try
            {
                DR2 = new DataEntities2();
                var sv = DR2.tbSinhViens.Where(_sv => _sv.IdSinhVien == sinhVienObject.idSinhVien).First();
                sv.LopQuanLy = sinhVienObject.LopQuanLy;
                sv.MaSinhVien = sinhVienObject.maSinhVien;
                sv.NgaySinh = sinhVienObject.NgaySinh;
                sv.TenSinhVien = sinhVienObject.TenSinhVien;
                string[] ar = sinhVienObject.TenSinhVien.Split(' ');
                sv.tenSV = ar[ar.Length - 1] + sinhVienObject.TenSinhVien;
                
                DR2.SaveChanges();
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
                DR2 = new DataEntities2();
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
                
                DR2.AddTotbSinhViens(sv);
                DR2.SaveChanges();
                return 1;
            }
            catch 
            {
                return 0;
            }
        }

        internal int checkStudent(SinhVienObject sinhVienObject)
        {
            DR2 = new DataEntities2();
            var LMH = (from _lmh in DR2.tbSinhViens
                       where _lmh.MaSinhVien == sinhVienObject.maSinhVien &&
                       _lmh.idLopMonHoc==sinhVienObject.idLMH
                       select _lmh).Count();
            return LMH;
        }

        internal int checkUpdateStudent(SinhVienObject sinhVienObject)
        {
            DR2 = new DataEntities2();
            var LMH = (from _lmh in DR2.tbSinhViens
                       where _lmh.MaSinhVien == sinhVienObject.maSinhVien 
                       && _lmh.IdSinhVien != sinhVienObject.idSinhVien
                       select _lmh).Count();
            return LMH;
        }
        private int getIdSv()
        {
            DR2 = new DataEntities2();
            int id = 0;
            try
            {
                id = DR2.tbSinhViens.Max(_lmh => _lmh.IdSinhVien);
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
            DR2 = new DataEntities2();
            try
            {
                var _lmh = DR2.tbLopMonHocs.Where(_lmh1 => _lmh1.idLMH == _idlmh).First();
                _lmh.SiSo = i;
                DR2.SaveChanges();
            }
            catch 
            {
           
            }
        }

    }
}
