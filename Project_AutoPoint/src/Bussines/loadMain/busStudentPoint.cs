using System.Collections.Generic;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.Bussines.processClassAndStuden;

namespace Project_AutoPoint.Bussines.loadMain
{
    /// <summary>
    /// The students of a class's score sheet, one page at a time, with the total that the sheet
    /// prints.
    /// </summary>
    public class busStudentPoint
    {
        private printTablePoint PTP;
        private subjectClass SC;

        /// <summary>
        /// The class's number of students; the caller divides it by countPage into pages.
        /// </summary>
        internal int getCount(string idlmh, int countPage)
        {
            SC = new subjectClass();
            return SC.CountStudentClass(int.Parse(idlmh));
        }

        /// <summary>
        /// One page of the class as printTablePoint.getStuden gives it. The component scores are
        /// stored as "a-b-c" and weighted in that order, so "6-8-0" with 0.3, 0.7 and 0 gives 7.4.
        /// </summary>
        internal List<SinhVienObject> GetListStudent(string idlmh, double dtp1, double dtp2, double dtp3, int countPage, int skipRow)
        {
            PTP = new printTablePoint();
            double[] trongso = { dtp1, dtp2, dtp3 };
            List<SinhVienObject> SVO = PTP.getStuden(idlmh, countPage, skipRow);
            foreach (SinhVienObject sv in SVO)
            {
                string[] diem = sv.DiemThanhPhan.Split('-');
                sv.TongDiem = 0;
                for (int i = 0; i < diem.Length && i < trongso.Length; i++)
                    sv.TongDiem += trongso[i] * double.Parse(diem[i]);
            }
            return SVO;
        }
    }
}
