using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiDVKhac; Id is its key column IDLoaiDVKhac.
    /// </summary>
    public class LoaiDVKhac
    {
        public Guid Id { get; set; }
        public string TenLoaiDVKhac { get; set; }
        public string GhiChu { get; set; }
    }
}
