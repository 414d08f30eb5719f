using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Project_AutoPoint.BussinesOject;

namespace Project_AutoPoint.DataAccess.LoadMain
{
    public class clsPrintTablePoint
    {
        DataEntities2 DR;
        /// <summary>
        /// The class's rows, with the highest No first. If the query fails, including an id that is
        /// not a number, the result is the empty list, never null.
        /// </summary>
        public List<LmhDiemObject> getPointLMH(string idlmh)
        {
            DR = new DataEntities2();
            List<LmhDiemObject> lmhDiems = new List<LmhDiemObject>();
            try
            {
                int id = int.Parse(idlmh);
                var query = (from _lmhD in DR.tbLopMH_Diem.Where(_lmhD => _lmhD.idLMH == id).OrderByDescending(_lmhD => _lmhD.No)
                             select new LmhDiemObject
                             {
                                 idLMH = _lmhD.idLMH,
                                 ListDiem = _lmhD.ListDiem,
                                 No = _lmhD.No,
                             });
                lmhDiems = query.ToList();
            }
            catch
            {

            }
            return lmhDiems;
        }
    }
}
