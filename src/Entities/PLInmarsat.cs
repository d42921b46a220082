/*
 * Holds one row of table PLInmarsat as plain settable properties.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLInmarsat; Id is its key column IDPLInmarsat.
    /// </summary>
    public class PLInmarsat
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Named like HopDong's key column; IDChungLoaiThietBi likewise matches ChungLoaiThietBi's
        /// key column.
        /// </summary>
        public Guid IDHopDong { get; set; }
        public string SoPL { get; set; }
        public DateTime NgayKy { get; set; }
        public string TenTau { get; set; }
        public Guid IDChungLoaiThietBi { get; set; }
        public string Serial { get; set; }
        public string IMN { get; set; }
        public double TienKyQuy { get; set; }
        public string GhiChu { get; set; }
        /// <summary>
        /// Non-nullable, so until it is set it holds DateTime.MinValue.
        /// </summary>
        public DateTime NgayThanhLy { get; set; }
        public string LyDoThanhLy { get; set; }
    }
}
