/*
 * Reads and writes subject-class rows in tbLopMonHocs and their student rows in tbSinhViens
 * through the DataEntities2 context. Every method creates a fresh context in the shared DR field
 * and saves its own changes. So when one method calls another, as updateClass, insertClass and
 * deleteClass do, the outer method works on whichever context exists after the inner call returns.
 * Write methods return 1 on success and 0 when anything throws, while the check and count methods
 * return raw row counts.
 */
using System;
using System.Linq;
using Project_AutoPoint.BussinesOject;


namespace Project_AutoPoint.DataAccess.subjectClassAndStudent
{
    public class ProcessSubjectClass
    {
        /// <summary>
        /// Replaced at the start of every method, so it only ever holds the context of the most
        /// recent call.
        /// </summary>
        DataEntities2 DR;
        public int updateClass(LopMonHocObject LMH)
        {
            // Runs first, outside the try and in its own context, so student rows get the new
            // class code saved before the class row; if the class update then fails, those student
            // changes stay saved.
            updateStudentFromClass(LMH);
            try
            {
                DR = new DataEntities2();
                // First throws when no class has this id, which ends in the 0 return.
                var lmh =DR.tbLopMonHocs.Where(_lmh=>_lmh.idLMH==LMH.idLMH).First();
                lmh.maKyThi = LMH.maKyThi;
                lmh.MaLopMonHoc = LMH.maLopMonHoc;
                lmh.TenLopMonHoc = LMH.TenLopMonHoc;
                lmh.HeSoDiemThanhPhan = LMH.HeSoDiem;
                lmh.SiSo = LMH.SiSo;
                DR.SaveChanges();
                return 1;
            }
            catch
            {
                return 0;
            }

        }
        public void updateStudentFromClass(LopMonHocObject LMH)
        {
            try
            {
                DR = new DataEntities2();
               // Every student whose idLopMonHoc matches gets the class's new code in maLopMonHoc,
               // so the student rows and the class row carry the same code.
               foreach (var sv in DR.tbSinhViens.Where(_sv => _sv.idLopMonHoc == LMH.idLMH))
                sv.maLopMonHoc = LMH.maLopMonHoc;
                DR.SaveChanges();
            }
            catch 
            {
               
            }

        }

        private int newIdLMH()
        {
            try
            {
                DR = new DataEntities2();
                // The result is the largest idLMH plus one, e.g. ids 3, 7 and 5 give 8; any
                // exception from the query gives 0 instead.
                var id = DR.tbLopMonHocs.OrderByDescending(_lmh => _lmh.Namhoc).Select(_lmh => _lmh.idLMH).Max();
                return id+1;
            }
            catch 
            {
                return 0;
            }
        }
        public int insertClass(LopMonHocObject LMH)
        {
            try
            {
                DR = new DataEntities2();
                tbLopMonHoc _lmh = new tbLopMonHoc();
                _lmh.maKyThi = LMH.maKyThi;
                _lmh.MaLopMonHoc = LMH.maLopMonHoc;
                _lmh.Namhoc = LMH.year;
                _lmh.TenLopMonHoc = LMH.TenLopMonHoc;
                _lmh.SiSo = LMH.SiSo;
                _lmh.HeSoDiemThanhPhan = LMH.HeSoDiem;
                // newIdLMH reassigns DR, so the AddTotbLopMonHocs and SaveChanges below run on the
                // context it created, not the one made above.
                _lmh.idLMH = newIdLMH();
                _lmh.DonVi = LMH.DonVi;
                DR.AddTotbLopMonHocs(_lmh);
                DR.SaveChanges();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public int deleteClass(int idLMH)
        {
            try
            {
                // Student rows are deleted first in their own save, and DR is recreated afterwards
                // because that call replaced it; if Single then throws on zero or several matches,
                // the method returns 0 but the students are already gone.
                deleteAllStudentClass(idLMH);
                DR = new DataEntities2();
                var lmh = (from _lmh in DR.tbLopMonHocs
                           where _lmh.idLMH == idLMH
                           select _lmh).Single();
                DR.tbLopMonHocs.DeleteObject(lmh);
                DR.SaveChanges();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public int checkLMH(LopMonHocObject LMH)
        {
            DR = new DataEntities2();
            // Counts every class with this code, including the class itself once stored;
            // checkUpdateLMH leaves out the row with the same idLMH for edits.
            var LMHcount = (from _lmh in DR.tbLopMonHocs
                            where _lmh.MaLopMonHoc == LMH.maLopMonHoc
                            select _lmh).Count();
            return LMHcount;
        }
        public int CountStudentClass(int idLMH)
        {
            try
            {
                // Returns 0 both for a class with no students and when the query throws.
                DR = new DataEntities2();
                var sv = (from _sv in DR.tbSinhViens
                          where _sv.idLopMonHoc == idLMH
                          select _sv).Count();
                return sv;
            }
            catch (Exception )
            {
                
                return 0;
            }
        }

        public int checkUpdateLMH(LopMonHocObject LMH)
        {
         DR=new DataEntities2();
         var LMHcount = (from _lmh in DR.tbLopMonHocs
                         where _lmh.MaLopMonHoc == LMH.maLopMonHoc && _lmh.idLMH!=LMH.idLMH
                         select _lmh).Count();
         return LMHcount;
        }
        public void deleteAllStudentClass(int idLMH)
        {
            try
            {
                DR = new DataEntities2();
                // Each matching row is marked deleted and all are removed in one SaveChanges;
                // failures are swallowed, so callers get no signal.
                var sv = from _sv in DR.tbSinhViens
                          where _sv.idLopMonHoc == idLMH
                          select _sv;
                foreach (var it in sv)
                {
                    DR.tbSinhViens.DeleteObject(it);
                }
                DR.SaveChanges();
            }
            catch (Exception)
            {
            }
        }

        internal int deleteStudentClass(int idsv)
        {
            try
            {
                DR = new DataEntities2();
                // Single needs exactly one student with this id; none or duplicates throw and
                // return 0.
                var sv = (from _sv in DR.tbSinhViens
                           where _sv.IdSinhVien == idsv
                           select _sv).Single();
                DR.tbSinhViens.DeleteObject(sv);
                DR.SaveChanges();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int updateCountClass(int _temidLMH,int p)
        {
            try
            {
                DR = new DataEntities2();
                // SiSo is overwritten with p as given; it is not recounted from tbSinhViens here.
                var lmh = DR.tbLopMonHocs.Where(_lmh => _lmh.idLMH == _temidLMH).First();
                lmh.SiSo = p;
                DR.SaveChanges();
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        internal string getDonVi(string maDV)
        {
            DR = new DataEntities2();
            // int.Parse sits outside the try, so a non-numeric maDV throws to the caller, while an
            // unknown Num only yields the fixed fallback text.
            int num = int.Parse(maDV);
            string _name ="";
            try
            {   
                var donvi=DR.Univesities.Where(dv => dv.Num == num).First();
                _name = donvi.Name;
            }
            catch
            {
                _name = "lỗi";
            }
            return _name;
        }
    }

}
