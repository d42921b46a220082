using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLKyThuat; Id is its key column IDPLKyThuat.
    /// </summary>
    public class PLKyThuat
    {
        public Guid Id { get; set; }
        public Guid IDHopDong { get; set; }
        public string TenTau { get; set; }
        public DateTime NgayHetHanHD { get; set; }
        public double TienDV { get; set; }
        public string GhiChu { get; set; }
    }
}
