using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiPhuongTien; Id is its key column IDLoaiPhuongTien.
    /// </summary>
    public class LoaiPhuongTien
    {
        public Guid Id { get; set; }
        public string TenLoaiPhuongTien { get; set; }
        public string GhiChu { get; set; }
    }
}
