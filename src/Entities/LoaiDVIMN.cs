using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiDVIMN; Id is its key column IDLoaiDVIMN.
    /// </summary>
    public class LoaiDVIMN
    {
        public Guid Id { get; set; }
        public string TenLoaiDVIMN { get; set; }
        public string GhiChu { get; set; }
    }
}
