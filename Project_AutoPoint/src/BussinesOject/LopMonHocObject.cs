namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// A course class of a term, as the grids, the score sheet and the data layer pass it on.
    /// </summary>
    public class LopMonHocObject
    {
        public int idLMH { get; set; }
        public string maLopMonHoc { get; set; }
        public string TenLopMonHoc { get; set; }
        public string year { get; set; }
        public string HeSoDiem { get; set; }
        public string HeSoDiemCuoiKy { get; set; }
        public string maKyThi { get; set; }
        public int SiSo { get; set; }
        public string DonVi { get; set; }
    }
}
