/*
 * Passes year checks and year inserts to clsLoadYear_services. Each call creates a new instance
 * and returns its boolean result unchanged.
 */
using Project_AutoPoint.DataAccess.LoadMain;

namespace Project_AutoPoint.Bussines.loadMain
{
    public class loadYear_services
    {
        private clsLoadYear_services LYS;
        internal bool CheckYear(string idNamHoc)
        {
            LYS = new clsLoadYear_services();
            if (LYS.CheckYear(idNamHoc))
                return true;
            else
                return false;
        }

        internal bool AddNewYear(string tenNamHoc,string IdNamHoc)
        {
            LYS = new clsLoadYear_services();
            return LYS.AddNewYear(tenNamHoc,IdNamHoc);
        }
    }
}
