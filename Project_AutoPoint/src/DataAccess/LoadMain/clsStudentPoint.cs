/*
 * Writes a student's total and component points onto an existing tbSinhVien row. It also stores a
 * class's ListDiem string in the tbLopMH_Diem row for an idLMH and No pair, inserting that row if
 * it is absent. Both write methods put a new DataEntities2 in the shared DR field, and chekInsert
 * reads that field.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using Project_AutoPoint.BussinesOject;
using System.Data;

namespace Project_AutoPoint.DataAccess.LoadMain
{
    public class clsStudentPoint
    {
        DataEntities2 DR;

        /// <summary>
        /// If no student has this id, or the save fails, nothing is saved and the error reaches the
        /// caller.
        /// </summary>
        internal void UpdateStudentPoint(SinhVienObject sinhVienObject)
        {
            try
            {
                DR = new DataEntities2();
                tbSinhVien tbSinhVien = DR.tbSinhViens.Where(sv => sinhVienObject.idSinhVien == sv.IdSinhVien).First();

                tbSinhVien.DiemTong = sinhVienObject.TongDiem;
                tbSinhVien.tongDiemThanhPhan = sinhVienObject.DiemThanhPhan;
                DR.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        internal void InsertListPoint(string listPoint, int idlmh,int no)
        {
            DR = new DataEntities2();
            // Insert or update: a count of 0 adds a new row, and otherwise only the first matching
            // row's ListDiem is replaced. For example, with idlmh 5 and no 2 already stored, only
            // the text changes.
            if (chekInsert(idlmh, no)== 0)
            {
                tbLopMH_Diem tbLopMH_Diem = new tbLopMH_Diem()
                {
                    idLMH=idlmh,
                    ListDiem=listPoint,
                    No=no,
                };
                DR.tbLopMH_Diem.AddObject(tbLopMH_Diem);
                DR.SaveChanges();
            }
            else
            {
                tbLopMH_Diem tbLopMH_Diem = DR.tbLopMH_Diem.Where(_lmhD => _lmhD.idLMH == idlmh && _lmhD.No == no).First();
                tbLopMH_Diem.ListDiem = listPoint;
                DR.SaveChanges();
            }
        }

        /// <summary>
        /// Relies on DR having been set by InsertListPoint first. It counts the rows matching both
        /// idLMH and No.
        /// </summary>
        private int chekInsert(int idlmh,int no)
        {
            int demsv = DR.tbLopMH_Diem.Where(_lmhD => _lmhD.idLMH == idlmh&&_lmhD.No==no).Count();
            return demsv;
        }
    }
}
