/*
 * Holds one row of table CongViec as plain settable properties with no logic of its own; until
 * set, Guid members hold Guid.Empty, dates DateTime.MinValue and numbers 0.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table CongViec; Id is its key column IDCongViec.
    /// </summary>
    public class CongViec
    {
        public Guid Id { get; set; }
        public string ChuDe { get; set; }
        public Guid IDKhachHangLQ { get; set; }
        public int MucUuTien { get; set; }
        /// <summary>
        /// Named like LoaiCV's key column IDLoaiCV, so a LoaiCV's Id fits here.
        /// </summary>
        public Guid IDLoaiCV { get; set; }
        public Guid IDTinhTrang { get; set; }
        public DateTime NgayBatDau { get; set; }
        public DateTime NgayKetThuc { get; set; }
        public DateTime NgayHetHan { get; set; }
        public Guid IDNguoiLap { get; set; }
        public Guid IDNguoiThucHien { get; set; }
        public string GhiChu { get; set; }
        public Guid IDCongViecMe { get; set; }
        public string NoiDung { get; set; }
        public double TienDo { get; set; }
        public Guid IDLienQuan { get; set; }
        public int LoaiLQ { get; set; }
    }
}
