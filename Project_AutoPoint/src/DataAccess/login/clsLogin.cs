/*
 * Reads and writes teacher accounts in tbUses, with a fresh DataEntities2 context per call. Each
 * lookup copies a row into a UserOject: name, password, user name, training site, link and teacher
 * code. AddUser inserts a new row or updates an existing one, matching on UserName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Project_AutoPoint.BussinesOject;
using System.Windows.Forms;
namespace Project_AutoPoint.DataAccess.login
{
    public class clsLogin
    {
        DataEntities2 DR;
        

        #region user
        public UserOject GetUserByMaGV(string maGV)
        {

            IQueryable<UserOject> listUser;
               
                DR = new DataEntities2();
                // This only builds the query. FirstOrDefault below runs it and returns null when
                // no row has this teacher code, or the first row when several do.
                listUser = DR.tbUses.Where(_user => _user.MaGiaoVien  == maGV).Select(_user => new UserOject()
                {
                    HoTen = _user.HoTen,
                    Password= _user.Passwork,
                    UserName=_user.UserName,
                    CoSoDaoTao = _user.TenCoSoDaoTao,
                    Link_Daotao = _user.Link_Daotao,
                    MaGiaoVien=_user.MaGiaoVien
                });
                return listUser.FirstOrDefault();
            
        }

        /// <summary>
        /// Add new User
        /// </summary>
        /// <param name="userInsert">UserOjbect</param>
        public void AddUser(UserOject userInsert)
        {
            tbUser tUser;
            try
            {
                DR = new DataEntities2();
                // A match on UserName means an update. Only HoTen and Passwork are overwritten, so
                // MaGiaoVien keeps its stored value.
                tUser = DR.tbUses.Where(e => e.UserName == userInsert.UserName).FirstOrDefault();
                if (tUser != null)
                {
                    tUser.HoTen = userInsert.HoTen;
                    tUser.Passwork = userInsert.Password;

                    DR.SaveChanges();
                    
                }
                else
                {

                    tUser = new tbUser();
                    tUser.HoTen = userInsert.HoTen;
                    tUser.UserName = userInsert.UserName;
                    tUser.MaGiaoVien  = userInsert.MaGiaoVien;
                        tUser.Passwork = userInsert.Password;

                        // AddTotbUses makes the context track the new row, and SaveChanges then
                        // inserts it.
                        DR.AddTotbUses(tUser);
                        DR.SaveChanges();
                }
            }
           
               
            catch (Exception exception)
            {
                // Failures from the lookup, the update or the insert all end here, rethrown with a
                // fixed message and the cause kept as the inner exception.
                throw new Exception("Lỗi thêm mới người dùng", exception);
            }
        }
        #endregion
        public List<UserOject> GetListGV()
        {
            IQueryable<UserOject> ListUser;
           
                DR = new DataEntities2();
                ListUser = DR.tbUses.Select(_user => new UserOject()
                {
                    HoTen = _user.HoTen,
                    Password = _user.Passwork,
                    UserName = _user.UserName,
                    CoSoDaoTao = _user.TenCoSoDaoTao,
                    Link_Daotao = _user.Link_Daotao,
                    MaGiaoVien=_user.MaGiaoVien
                });
                // Returns every row without filtering or ordering, each one mapped the same way as
                // in GetUserByMaGV.
                return ListUser.ToList();
           
        }
    }
}
