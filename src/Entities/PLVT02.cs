using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLVT02; Id is its key column IDPLVT02.
    /// </summary>
    public class PLVT02
    {
        public Guid Id { get; set; }
        public Guid IDHopDong { get; set; }
        public string SoPL { get; set; }
        public DateTime NgayKy { get; set; }
        public string TenTau { get; set; }
        public string IMN { get; set; }
        public double TienKyQuy { get; set; }
        public string GhiChu { get; set; }
        public DateTime NgayThanhLy { get; set; }
        public string LyDoThanhLy { get; set; }
        public string IMNs { get; set; }
    }
}
