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
                var query = (from _user in DR.tbLopMH_Diem.Where(_user => _user.idLMH == id).OrderByDescending(_user => _user.No)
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
