/*
 * Holds one row of table NguoiLienHe as plain settable properties.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table NguoiLienHe; Id is its key column IDNguoiLienHe.
    /// </summary>
    public class NguoiLienHe
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Named like KhachHang's key column, so a KhachHang's Id fits here; if it is never set, it
        /// is Guid.Empty.
        /// </summary>
        public Guid IDKhachHang { get; set; }
        public string Title { get; set; }
        public string HoTen { get; set; }
        /// <summary>
        /// IDChucVu, IDPhongBan and IDLoaiLienHe likewise match the key column names of ChucVu,
        /// PhongBan and LoaiLienHe.
        /// </summary>
        public Guid IDChucVu { get; set; }
        public Guid IDPhongBan { get; set; }
        public DateTime NgaySinh { get; set; }
        public string DienThoaiCoQuan { get; set; }
        public string Fax { get; set; }
        public string DienThoaiNha { get; set; }
        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public Guid IDLoaiLienHe { get; set; }
        public string GhiChu { get; set; }
    }
}
