/*
 * Builds the year list, subject-class rows and student score rows for a tree view, on top of
 * clsLoadTree. Each public method creates a fresh clsLoadTree, loads the full set it needs and
 * then filters and reshapes it in memory. A class's stored weight string (dash-separated, such as
 * "0.3-0.7-0") is split into a mid-term weight and a final-exam weight. A student's dash-separated
 * component marks are split into two values and combined into a weighted total. SaveDiemThanhPhan
 * sends a new weight string back to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.LoadMain.LoadTree;

namespace Project_AutoPoint.Bussines.loadMain.LoadTree
{
    /*
     * BusLoadTree là business trả về kết quả cho Treeview
     */
    public class busLoadTree
    {
        /// <summary>
        /// Every method that uses this field first assigns a new clsLoadTree to it, so no loaded
        /// data carries over from one call to the next.
        /// </summary>
        private clsLoadTree LT;
        public List<yearObject> listYear()
        {
            LT = new clsLoadTree();
            // Sorts newest first by the year value. getNameYear relies on this list to look up a
            // name from an id.
            return LT.LoadYear().OrderByDescending(e => e.year).ToList();
        }
        /// <summary>
        /// Any failure, including no year with this id, gives an empty name rather than being
        /// thrown.
        /// </summary>
        public string getNameYear(string year)
        {
            try
            {
                List<yearObject> YO = listYear();
                return YO.Where(_year => _year.idNamhoc == year).Select(_year => _year.year).First();
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// The final-exam weight is the complement of the mid-term weight, so "0.3" and "0.3-0.7-0"
        /// give "0.7". An empty or unparsable weight gives "1", putting full weight on the final.
        /// </summary>
        private string getDiemCuoiKy(string diemGiuaKy)
        {
            try
            {
                if (diemGiuaKy != "")
                {
                    double dgk = 1 - double.Parse(diemGiuaKy.Split('-')[0]);
                    return dgk.ToString();
                }
                return "1";
            }
            catch
            {
                return "1";
            }
        }
        /// <summary>
        /// Returns the first weight of the input ("0.3-0.7-0" gives "0.3") when it parses as a
        /// number, otherwise "0". Paired with getDiemCuoiKy, an empty weight becomes 0 and 1, which
        /// still sum to 1.
        /// </summary>
        private string getDiemGiuaKy(string diemGiuaKy)
        {
            try
            {
                string dgk = diemGiuaKy.Split('-')[0];
                // The parse only checks that the first part is numeric. The original substring is
                // returned as it was written, not reformatted.
                double.Parse(dgk);
                return dgk;
            }
            catch
            {
                return "0";
            }
            
        }
        public List<LopMonHocObject> listLopMonHoc(string namhoc)
        {
            LT = new clsLoadTree();
            List<LopMonHocObject> LMH = new List<LopMonHocObject>();
            // Keeps the classes whose year equals namhoc. Both weight fields are derived from the
            // same raw HeSoDiem string, so the pair always sums to 1.
            var lopmonhoc = from _lmh in LT.LoadLopMonHoc()
                            where _lmh.year == namhoc
                            select new LopMonHocObject
                            {
                                maLopMonHoc = _lmh.maLopMonHoc,
                                TenLopMonHoc = _lmh.TenLopMonHoc,
                                year = _lmh.year,
                                HeSoDiem = getDiemGiuaKy(_lmh.HeSoDiem),
                                HeSoDiemCuoiKy = getDiemCuoiKy(_lmh.HeSoDiem),
                                idLMH = _lmh.idLMH,
                                maKyThi = _lmh.maKyThi,
                                SiSo = _lmh.SiSo
                            };
            LMH = lopmonhoc.ToList();
            return LMH;

        }
        /// <summary>
        /// Gives a weighted total in which the final mark gets the rest of the weight. For example,
        /// weight "0.3" with marks "6" and "8" gives 0.3*6 + 0.7*8, about 7.4. A non-numeric weight
        /// or mark throws FormatException, which is not caught here.
        /// </summary>
        private double getDiemTong(string trongso, string diem1, string diem2)
        {
            double diem = 0;
            double trong_so_1 = double.Parse(trongso);
            double trong_so_ck = 1 - trong_so_1;
            double d1 = double.Parse(diem1);
            double d2 = double.Parse(diem2);
            diem = trong_so_1 * d1 + trong_so_ck * d2;
            return diem;
        }
        public List<SinhVienObject> listSinhVien(string idLopMonHoc, string trongso)
        {
            LT = new clsLoadTree();
            List<SinhVienObject> SVO = new List<SinhVienObject>();
            // The total uses the trongso passed in by the caller, not the class's stored weight.
            // An empty mark string gives marks "0" and "0" and a total of 0.
            var query = from _sv in LT.LoadSinhVien()
                      where _sv.idLMH == int.Parse(idLopMonHoc)
                      select new SinhVienObject
                      {
                          maLopMonHoc = _sv.maLopMonHoc,
                          idSinhVien = _sv.idSinhVien,
                          DiemThanhPhan = diemthanhphan(_sv.DiemThanhPhan, 0),
                          DiemThanhPhan1 = diemthanhphan(_sv.DiemThanhPhan, 1),
                          LopQuanLy = _sv.LopQuanLy,
                          maSinhVien = _sv.maSinhVien,
                          NgaySinh = _sv.NgaySinh,
                          TenSinhVien = _sv.TenSinhVien,
                          show_TongDiem = getDiemTong(trongso,diemthanhphan(_sv.DiemThanhPhan,0), diemthanhphan(_sv.DiemThanhPhan, 1)).ToString()
                      };
            SVO = query.ToList();
            return SVO;
        }
        /// <summary>
        /// Returns the i-th dash-separated part, so "7-8" with i = 1 gives "8". An empty string
        /// gives "0". A non-empty string with fewer than i+1 parts throws IndexOutOfRangeException.
        /// </summary>
        private string diemthanhphan(string x, int i)
        {
            if (x != "")
            {
                string[] diemtp = x.Split('-');
                return diemtp[i];
            }
            else
                return "0";
        }
        public LopMonHocObject GetLopMonHocbyIdLMH(string idlmh)
        {
            LT = new clsLoadTree();
            // First throws InvalidOperationException when no class has this id, and int.Parse
            // throws when idlmh is not numeric. Unlike listLopMonHoc, this also copies DonVi.
            var lmh = (from _lmh in LT.LoadLopMonHoc()
                      where (_lmh.idLMH == int.Parse(idlmh))
                      select new LopMonHocObject
                      {
                          maLopMonHoc = _lmh.maLopMonHoc,
                          TenLopMonHoc = _lmh.TenLopMonHoc,
                          year = _lmh.year,
                          HeSoDiem = getDiemGiuaKy(_lmh.HeSoDiem),
                          HeSoDiemCuoiKy = getDiemCuoiKy(_lmh.HeSoDiem),
                          idLMH = _lmh.idLMH,
                          maKyThi = _lmh.maKyThi,
                          SiSo = _lmh.SiSo,
                          DonVi = _lmh.DonVi
                      }).First();
            return lmh;
        }

        internal void SaveDiemThanhPhan(string trongsoTP, int idlmh)
        {
            LT = new clsLoadTree();
            LT.SaveDiemThanhPhan(trongsoTP, idlmh);
        }
    }
}
