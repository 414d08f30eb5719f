/*
 * Maintains student rows in tbSinhViens for a subject class, along with the class head count in
 * tbLopMonHocs. Each method opens a new DataEntities2 context in DR, inserts take their id from
 * getIdSv, and both insert and update rebuild tenSV from the name. Write methods return 1 or 0,
 * and the checks return counts.
 */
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
                // First throws if the id is not found, which returns 0.
                var sv = DR.tbSinhViens.Where(_sv => _sv.IdSinhVien == sinhVienObject.idSinhVien).First();
                sv.LopQuanLy = sinhVienObject.LopQuanLy;
                sv.MaSinhVien = sinhVienObject.maSinhVien;
                sv.NgaySinh = sinhVienObject.NgaySinh;
                sv.TenSinhVien = sinhVienObject.TenSinhVien;
                string[] ar = sinhVienObject.TenSinhVien.Split(' ');
                // tenSV is the last space-separated word followed by the full name: "A B C" gives
                // "CA B C"; a null name throws and returns 0.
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
                // getIdSv replaces DR with its own context before the row is added, so the add and
                // the save happen on that context.
                sv.IdSinhVien = getIdSv();
                sv.MaSinhVien = sinhVienObject.maSinhVien;
                sv.TenSinhVien = sinhVienObject.TenSinhVien;               
                sv.LopQuanLy = sinhVienObject.LopQuanLy;
                sv.NgaySinh = sinhVienObject.NgaySinh;
                sv.idThiCuoiKy = sinhVienObject.idThiCuoiKy;
                sv.idLopMonHoc = sinhVienObject.idLMH;               
                // A new student starts with three zero component marks joined by dashes and a
                // total of 0.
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
            // Checks for a duplicate within one class by matching the same student code and the
            // same idLopMonHoc.
            var count = (from _sv in DR.tbSinhViens
                       where _sv.MaSinhVien == sinhVienObject.maSinhVien &&
                       _sv.idLopMonHoc==sinhVienObject.idLMH
                       select _sv).Count();
            return count;
        }

        internal int checkUpdateStudent(SinhVienObject sinhVienObject)
        {
            DR = new DataEntities2();
            // Unlike checkStudent, this ignores the class: any other row in any class with the
            // same code counts.
            var count = (from _sv in DR.tbSinhViens
                       where _sv.MaSinhVien == sinhVienObject.maSinhVien 
                       && _sv.IdSinhVien != sinhVienObject.idSinhVien
                       select _sv).Count();
            return count;
        }
        private int getIdSv()
        {
            DR = new DataEntities2();
            int id = 0;
            try
            {
                // The new id is the highest IdSinhVien plus one; any exception gives 0.
                id = DR.tbSinhViens.Max(_sv => _sv.IdSinhVien);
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
            // Sets SiSo to the supplied i; errors, including an unknown class id, are swallowed.
            DR = new DataEntities2();
            try
            {
                var lmh = DR.tbLopMonHocs.Where(_lmh => _lmh.idLMH == _idlmh).First();
                lmh.SiSo = i;
                DR.SaveChanges();
            }
            catch 
            {
           
            }
        }

    }
}
