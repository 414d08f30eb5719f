using System.Linq;
using Project_AutoPoint.BussinesOject;
namespace Project_AutoPoint.DataAccess.user
{
    public class processUser
    {
        DataEntities2 DR;
        public int UpdateINform(UserOject userOject)
        {          
            try
            {
                DR = new DataEntities2();
                var _lmh = (from _sv in DR.tbUses
                            select _sv).First();
                _lmh.HoTen = userOject.HoTen;
                _lmh.MaGiaoVien = userOject.MaGiaoVien;
                _lmh.Link_Daotao = userOject.Link_Daotao;
                _lmh.TenCoSoDaoTao =userOject.CoSoDaoTao;
                DR.SaveChanges();
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        internal int UpdatePassword(string pass,string UserName)
        {
            try
            {
                DR = new DataEntities2();
                var _lmh = (from _sv in DR.tbUses
                            where _sv.UserName==UserName
                            select _sv).First();
                _lmh.Passwork = pass;
                DR.SaveChanges();
                return 1;
            }
            catch
            {
                return 0;
            }
        }
    }
}
