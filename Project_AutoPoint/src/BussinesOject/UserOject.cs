namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// The lecturer who uses the program.
    /// </summary>
    public class UserOject
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string HoTen { get; set; }
        public string MaGiaoVien { get; set; }
        public string CoSoDaoTao { get; set; }
        public string Link_Daotao { get; set; }
    }
}
