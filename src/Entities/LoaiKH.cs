using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiKH; Id is its key column IDLoaiKH.
    /// </summary>
    public class LoaiKH
    {
        public Guid Id { get; set; }
        public string TenLoaiKh { get; set; }
        public string GhiChu { get; set; }
        public string LinhVuc { get; set; }
    }
}
