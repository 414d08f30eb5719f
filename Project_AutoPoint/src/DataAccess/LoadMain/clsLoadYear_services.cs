/*
 * Checks whether a year id is still unused and adds a new tbNamHoc row with an id and name. Each
 * method opens its own DataEntities2 context in the DR field.
 */
using System;
using System.Linq;

namespace Project_AutoPoint.DataAccess.LoadMain
{
    public class clsLoadYear_services
    {
        DataEntities2 DR;
        internal bool CheckYear(string idNamHoc)
        {
            int count = 0;
            try
            {
                DR = new DataEntities2();

                count = DR.tbNamHocs.Where(_year => _year.idNamhoc == idNamHoc).Count();
                // True means no row has this id. False covers both an existing row and a failed
                // query, so callers cannot tell them apart.
                if (count > 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does not check the id itself. Any failure while adding or saving returns false instead
        /// of throwing.
        /// </summary>
        internal bool AddNewYear(string tenNamHoc,string IdNamHoc)
        {
            try
            {
                DR = new DataEntities2();
                tbNamHoc obj = new tbNamHoc()
                {
                    idNamhoc=IdNamHoc,
                    TenNamHoc=tenNamHoc
                };
                DR.tbNamHocs.AddObject(obj);
                DR.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                
                return false;
            }
        }
    }
}
