/*
 * Supplies the data for a printed table of marks. getPointLMH picks a single stored mark row for a
 * class by its No value. getStuden returns one page of that class's students, sorted by name. Both
 * create a new data-access object on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Project_AutoPoint.DataAccess.LoadMain;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.LoadMain.LoadTree;

namespace Project_AutoPoint.Bussines.loadMain
{
    /**
     * Lớp biên dịch Biểu diểm thi
     */
    public class printTablePoint
    {
        private clsLoadTree LT;
        private clsPrintTablePoint PTP;
       
        public LmhDiemObject getPointLMH(string idlmh, int no)
        {
            try
            {
                PTP = new clsPrintTablePoint(); 
                List<LmhDiemObject> LD= PTP.getPointLMH(idlmh);
                // Keeps the row whose No and idLMH both match and returns the first one. Any
                // failure, such as no match or a non-numeric idlmh, returns an object with an
                // empty ListDiem instead of throwing.
                return (


                    from
        _PLMH in LD where (_PLMH.No == no) && (_PLMH.idLMH == int.Parse(idlmh))
                                   select _PLMH).First();
            }
            catch
            {

                return new LmhDiemObject { ListDiem = ""};
            }
        }
        /**
         * Lấy danh sách sinh viên trong biểu diễm thi
         */
        internal List<SinhVienObject> getStuden(string idlmh, int countPage, int skipRow)
        {
            LT = new clsLoadTree();
            List<SinhVienObject> SVO = new List<SinhVienObject>();
            // Sorts by name, descending, before paging. With skipRow 30 and countPage 30 this
            // gives the 31st to 60th students. DiemThanhPhan is copied whole into both
            // DiemThanhPhan and dtp1, without being split.
            var query = (from _sv in LT.LoadSinhVien()
                       where (_sv.idLMH == int.Parse(idlmh))
                       orderby(_sv.TenSinhVien) descending
                       select new SinhVienObject
                       {
                           maLopMonHoc = _sv.maLopMonHoc,
                           idSinhVien = _sv.idSinhVien,
                           DiemThanhPhan = _sv.DiemThanhPhan,
                           LopQuanLy = _sv.LopQuanLy,
                           maSinhVien = _sv.maSinhVien,
                           NgaySinh = _sv.NgaySinh,
                           TenSinhVien = _sv.TenSinhVien,
                           TongDiem = _sv.TongDiem,
                           dtp1 = _sv.DiemThanhPhan,
                       }).Skip(skipRow).Take(countPage);
            SVO = query.ToList();
            return SVO;
        }
    }
}
