using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table TinhTrangDonHang; Id is its key column IDTinhTrangDonHang.
    /// </summary>
    public class TinhTrangDonHang
    {
        public Guid Id { get; set; }
        public string TenTinhTrangDonHang { get; set; }
        public string GhiChu { get; set; }
    }
}
