using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLVTDHangHai; Id is its key column IDPLVTDHangHai.
    /// </summary>
    public class PLVTDHangHai
    {
        public Guid Id { get; set; }
        public Guid IDHopDong { get; set; }
        public string SoPL { get; set; }
        public DateTime NgayKy { get; set; }
        public string TenTau { get; set; }
        public string SoThueBao { get; set; }
        public double TienKyQuy { get; set; }
        public string GhiChu { get; set; }
        public DateTime NgayThanhLy { get; set; }
        public string LyDoThanhLy { get; set; }
    }
}
