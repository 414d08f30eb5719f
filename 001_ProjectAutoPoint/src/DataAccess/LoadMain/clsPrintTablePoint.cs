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
        /// Rows come back with the highest No first. If the query fails, the result is the empty
        /// list, never null.
        /// </summary>
        public List<LmhDiemObject> getPointLMH(string idlmh)
        {
            DR = new DataEntities2();
            List<LmhDiemObject> lmhDiems = new List<LmhDiemObject>();
            try
            {
                var query = (from _user in DR.tbLopMH_Diem.OrderByDescending(_user => _user.No)
                             select new LmhDiemObject
                             {
                                 idLMH = _user.idLMH,
                                 ListDiem = _user.ListDiem,
                                 No = _user.No,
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
