/*
 * Updates the account row in tbUses, both its profile fields and its password, each time in a new
 * context, returning 1 after saving or 0 on any exception.
 */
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
                // There is no filter, so the first row of tbUses is edited, whichever user that
                // is.
                var user = (from _user in DR.tbUses
                            select _user).First();
                user.HoTen = userOject.HoTen;
                user.MaGiaoVien = userOject.MaGiaoVien;
                user.Link_Daotao = userOject.Link_Daotao;
                user.TenCoSoDaoTao =userOject.CoSoDaoTao;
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
                var user = (from _user in DR.tbUses
                            where _user.UserName==UserName
                            select _user).First();
                // pass is stored exactly as passed in; First throws and returns 0 when no row has
                // this UserName.
                user.Passwork = pass;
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
