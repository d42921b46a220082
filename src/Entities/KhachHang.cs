/*
 * Holds one row of table KhachHang; Program fills one, saves it through KhachHangDAO and reads it
 * back by its Id.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table KhachHang; Id is its key column IDKhachHang.
    /// </summary>
    public class KhachHang
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Program sets this to a saved LoaiKH's Id; the name matches LoaiKH's key column IDLoaiKH.
        /// </summary>
        public Guid IDLoaiKH { get; set; }
        /// <summary>
        /// Program stores "0041" here; as a string, the leading zeros are kept.
        /// </summary>
        public string MaKH { get; set; }
        public string TenKH { get; set; }
        public string TenGDQuocTe { get; set; }
        public string DiaChi { get; set; }
        public Guid DiaChiIDTinh { get; set; }
        public string DiaChiHoaDon { get; set; }
        public Guid DiaChiHDIDTinh { get; set; }
        public string DienThoai { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string MST { get; set; }
        public string SoTK { get; set; }
        public string NganHang { get; set; }
        public string SoDKKinhDoanh { get; set; }
        public string GhiChu { get; set; }
        public Guid IDPhanLoaiKH1 { get; set; }
        public Guid IDPhanLoaiKH2 { get; set; }
        public string ChuQuan { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// SLNhanVien is an int and DoanhThuNam a double; Program stores 120 and 2500000.
        /// </summary>
        public int SLNhanVien { get; set; }
        public double DoanhThuNam { get; set; }
    }
}
