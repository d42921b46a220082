/*
 * Holds one row of table PLIMN as plain settable properties.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLIMN; Id is its key column IDPLIMN.
    /// </summary>
    public class PLIMN
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Named like HopDong's key column, so a HopDong's Id fits here.
        /// </summary>
        public Guid IDHopDong { get; set; }
        public string GMDSS { get; set; }
        /// <summary>
        /// IDISP and IDChungLoaiThietBi match the key column names of ISP and ChungLoaiThietBi.
        /// </summary>
        public Guid IDISP { get; set; }
        public Guid IDLoaiThietbi { get; set; }
        public Guid IDChungLoaiThietBi { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// NgayCap, NgayHoaMang and NgayHuyHoaMang are non-nullable, so an unset date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime NgayCap { get; set; }
        public DateTime NgayHoaMang { get; set; }
        public DateTime NgayHuyHoaMang { get; set; }
        public double TienCap { get; set; }
        public string GhiChu { get; set; }
        public string SoThongBaoCapMa { get; set; }
        public string TenPhuongTien { get; set; }
        public Guid IDLoaiPhuongTien { get; set; }
        public string DichVu { get; set; }
    }
}
