/*
 * Holds one row of table HopDong as plain settable properties with no checks of its own;
 * NgayThanhLy and NgayHetHan hold DateTime.MinValue until set.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table HopDong; Id is its key column IDHopDong.
    /// </summary>
    public class HopDong
    {
        public Guid Id { get; set; }
        /// <summary>
        /// IDLoaiDV and IDKhachHang carry the key column names of LoaiDV and KhachHang, and take
        /// those entities' Id values.
        /// </summary>
        public Guid IDLoaiDV { get; set; }
        public Guid IDKhachHang { get; set; }
        public string SoHopDong { get; set; }
        public Guid IDTienTe { get; set; }
        public double TyGia { get; set; }
        public DateTime NgayKy { get; set; }
        public Guid IDDonViKy { get; set; }
        public DateTime NgayThanhLy { get; set; }
        public string LyDoThanhLy { get; set; }
        public int DaGuiHoaDon { get; set; }
        public string GhiChu { get; set; }
        public double TienDV { get; set; }
        public string TenPhuongTien { get; set; }
        public DateTime NgayHetHan { get; set; }
    }
}
