/*
 * Declares four [Serializable] data classes made only of auto-properties, with no logic or
 * validation, so unset strings stay null and unset doubles stay zero.
 */
using System;

namespace BusinessObject
{
    [Serializable]
    public class ObjectGiangVien
    {
        public string id { get; set; }
        public string MaGV { get; set; }
        public string HoTen { get; set; }
        public string HoTenSortCode { get; set; }
    }
    [Serializable]
    public class ObjectLopMonhoc
    {
        public string idLMH { get; set; }
        public string MaLMH { get; set; }
        public string TenMonHoc { get; set; }
        public string MaKyThi { get; set; }
        /// <summary>
        /// TrongSo is stored as a string, so any arithmetic on it needs parsing by the caller.
        /// </summary>
        public string TrongSo { get; set; }
        public string DonVi { get; set; }
    }

    [Serializable]
    public class ObjectNamhoc {
        public string idNamhoc { get; set; }
        public string TenNamhoc { get; set; }
    }
    [Serializable]
    public class ObjectStuden{
        public string maSV { get; set; }
        public string TenSV { get; set; }
        public string ngaysinh { get; set; }
        public string Lop { get; set; }
        /// <summary>
        /// The two score members are the only doubles here; each defaults to 0, which cannot be
        /// told apart from a real zero score.
        /// </summary>
        public double diemThanhphan { get; set; }
        public double diemCuoiKy { get; set; }
        public string IdThiCuoiKy { get; set; }
    }
}
