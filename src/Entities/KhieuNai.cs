using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table KhieuNai; Id is its key column IDKhieuNai.
    /// </summary>
    public class KhieuNai
    {
        public Guid Id { get; set; }
        public Guid IDKhachHang { get; set; }
        public Guid IDLoaiDV { get; set; }
        public Guid IDTinhTrang { get; set; }
        public string NoiDung { get; set; }
        public Guid IDNguoiThucHien { get; set; }
        public DateTime NgayTiepNhan { get; set; }
        public string NguoiLienHe { get; set; }
        public string NoiDungXuLy { get; set; }
        public string NguoiXuLy { get; set; }
    }
}
