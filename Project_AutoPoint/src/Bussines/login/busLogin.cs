/*
 * Passes user add and lookup calls to clsLogin. Each call creates a new clsLogin and returns its
 * result unchanged.
 */
using System.Collections.Generic;
using Project_AutoPoint.DataAccess.login;
using Project_AutoPoint.BussinesOject;
using Project_AutoPoint.DataAccess.user;

namespace Project_AutoPoint.Bussines.login
{
    public class busLogin
    {
        private clsLogin LG;
        public void AddUser(UserOject user)
        {
            LG = new clsLogin();
            LG.AddUser(user);
        }
        public UserOject GetUserByMaGV(string maGV)
        {
            LG = new clsLogin();
            return LG.GetUserByMaGV(maGV);
        }
        public List<UserOject> GetListGV()
        {
            LG = new clsLogin();
            return LG.GetListGV();
        }
    }
}
