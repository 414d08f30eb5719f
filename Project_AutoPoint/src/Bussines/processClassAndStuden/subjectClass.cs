/*
 * Inserts, updates and deletes subject classes and their student entries through
 * ProcessSubjectClass, creating a new instance on each call. Inserts and updates first run a check
 * query. Only when that check returns a value below 1 is the write performed; otherwise -1 is
 * returned and nothing is written.
 */
using Project_AutoPoint.DataAccess.subjectClassAndStudent;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.LoadMain;

namespace Project_AutoPoint.Bussines.processClassAndStuden
{
    /*
     * thêm sửa xóa lớp môn học cho sinh viên
     */
    public class subjectClass
    {
        private ProcessSubjectClass PSC;

        public int updateSubjectClass(
            LopMonHocObject LMH)
        {
            PSC = new ProcessSubjectClass();
          // A check result of 1 or more blocks the update, and the caller gets -1 instead of
          // updateClass's result.
          int _checkLMH= PSC.checkUpdateLMH(LMH);
          if (_checkLMH < 1)
          {
              return PSC.updateClass(LMH);
          }
          else
              return -1;
        }
        public int insertSubjectClass(LopMonHocObject LMH)
        {
            PSC = new ProcessSubjectClass();
            // Same rule as for updates: a checkLMH result of 1 or more returns -1 and skips
            // insertClass.
            int _id = PSC.checkLMH(LMH);
            if (_id < 1)
          return PSC.insertClass(LMH);
         else
             return -1;
        }
        public int deleteSubjectClass(int idLMH)
        {
            PSC = new ProcessSubjectClass();
            return PSC.deleteClass(idLMH);
        }
        /**
         * Xóa sinh viên trong môn hoc
         */
        internal int deleteStudentClass(string idsv)
        {
            PSC = new ProcessSubjectClass();
            // int.Parse throws FormatException when idsv is not numeric, and the delete is not
            // attempted.
            return PSC.deleteStudentClass(int.Parse(idsv));
        }
        internal void deleteAllStudentClass(int idlmh)
        {
            PSC = new ProcessSubjectClass();
            PSC.deleteAllStudentClass(idlmh);
        }

        internal int CountStudentClass(int idlmh)
        {
            PSC = new ProcessSubjectClass();
            return PSC.CountStudentClass(idlmh);
        }

        internal void updateSiso(string _temidLMH,int p)
        {
            PSC = new ProcessSubjectClass();
            // The class id arrives as a string and is parsed before p is passed on. A non-numeric
            // id throws before any update is made.
            int _idlmh = int.Parse(_temidLMH);

            PSC.updateCountClass(_idlmh, p);
        }

        internal string getDonVi(string maDV)
        {
            PSC = new ProcessSubjectClass();
            return PSC.getDonVi(maDV);
        }
    }
}
