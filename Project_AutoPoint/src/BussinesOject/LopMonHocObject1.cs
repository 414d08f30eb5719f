namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// A row of the web service's class list on screen addClass.
    /// </summary>
    public class LopMonHocObject1 : LopMonHocObject
    {
    }
}
