/*
 * Passes user profile and password updates to processUser. Each call creates a new instance and
 * returns its integer result.
 */
using Project_AutoPoint.DataAccess.user;
using Project_AutoPoint.BussinesOject;

namespace Project_AutoPoint.Bussines.user
{
    public class users
    {
        private processUser PU;
        internal int UpdateUser(UserOject userOject)
        {
            PU = new processUser();
            return PU.UpdateINform(userOject);
        }

        public int UpdatePass(string pass,string usename)
        {
            PU = new processUser();
            return PU.UpdatePassword(pass,usename);
        }
    }
}
