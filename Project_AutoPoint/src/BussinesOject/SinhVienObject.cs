/*
 * Carries one student of a course class as the score screens list him: who he is, which class he
 * is in, his component scores as text, and the weighted total both as a number and as display
 * text.
 */
using System;

namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// A student of a course class with the scores stored for him.
    /// </summary>
    public class SinhVienObject
    {
        public int idSinhVien { get; set; }
        public int idLMH { get; set; }
        public string maLopMonHoc { get; set; }
        public string maSinhVien { get; set; }
        public string TenSinhVien { get; set; }
        public DateTime? NgaySinh { get; set; }
        public string LopQuanLy { get; set; }
        public string idThiCuoiKy { get; set; }
        public string DiemThanhPhan { get; set; }
        public string DiemThanhPhan1 { get; set; }
        public string dtp1 { get; set; }
        public double TongDiem { get; set; }
        public string show_TongDiem { get; set; }
    }
}
