using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiDVCPlus; Id is its key column IDLoaiDVCPlus.
    /// </summary>
    public class LoaiDVCPlus
    {
        public Guid Id { get; set; }
        public string TenLoaiDVCPlus { get; set; }
        public string GhiChu { get; set; }
    }
}
