/*
 * Holds one row of table DonHang as plain settable properties; unset Guid, DateTime and double
 * members keep their default values rather than null.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table DonHang; Id is its key column IDDonHang.
    /// </summary>
    public class DonHang
    {
        public Guid Id { get; set; }
        public string SoDonHang { get; set; }
        public DateTime NgayTiepNhan { get; set; }
        /// <summary>
        /// Named like KhachHang's key column IDKhachHang, so a KhachHang's Id fits here.
        /// </summary>
        public Guid IDKhachHang { get; set; }
        public Guid IDLoaiDV { get; set; }
        public string NoiDung { get; set; }
        public Guid IDNguoiXuLy { get; set; }
        public Guid IDTinhTrangDonHang { get; set; }
        public string GhiChu { get; set; }
        public double Tien { get; set; }
        public double ChiPhi { get; set; }
        public Guid IDNguoiThucHien { get; set; }
    }
}
