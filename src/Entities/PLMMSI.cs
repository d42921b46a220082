/*
 * Holds one row of table PLMMSI as plain settable properties with no logic of its own.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLMMSI; Id is its key column IDPLMMSI.
    /// </summary>
    public class PLMMSI
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Named like HopDong's key column, so a HopDong's Id fits here.
        /// </summary>
        public Guid IDHopDong { get; set; }
        public DateTime NgayCapMa { get; set; }
        public string TenTau { get; set; }
        public string HoHieu { get; set; }
        public Guid IDLoaiPhuongTien { get; set; }
        public double TongDungTich { get; set; }
        /// <summary>
        /// SoNguoi is a double, like TongDungTich and ChieuDai, so it can hold a fraction.
        /// </summary>
        public double SoNguoi { get; set; }
        public Guid IDCQDangKy { get; set; }
        /// <summary>
        /// IMO and MMSI are strings, so any leading zeros are kept.
        /// </summary>
        public string IMO { get; set; }
        public string MMSI { get; set; }
        public double TienCap { get; set; }
        public string NguoiThue { get; set; }
        public string DiaChi { get; set; }
        /// <summary>
        /// DiaChiIDTinh and DiaChiLHKhanIDTinh each pair with the address string just above them,
        /// DiaChi and DiaChiLHKhan.
        /// </summary>
        public Guid DiaChiIDTinh { get; set; }
        public string DiaChiLHKhan { get; set; }
        public Guid DiaChiLHKhanIDTinh { get; set; }
        public string DienThoaiKhan { get; set; }
        public string FaxKhan { get; set; }
        public string GhiChu { get; set; }
        public string SoThongBaoCapMa { get; set; }
        /// <summary>
        /// Matches MucDich's key column name; IDLoaiPhuongTien likewise matches LoaiPhuongTien's
        /// key column.
        /// </summary>
        public Guid IDMucDich { get; set; }
        public double ChieuDai { get; set; }
        public Guid IDMauSacThanTau { get; set; }
        public Guid IDMauSacCabin { get; set; }
        public Guid IDCoQuanDangKiem { get; set; }
        public DateTime NgayCapChungNhanDangKiem { get; set; }
        public string PhuongTienCuuSinh { get; set; }
        public string Email { get; set; }
    }
}
