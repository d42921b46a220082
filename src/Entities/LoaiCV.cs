using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiCV; Id is its key column IDLoaiCV.
    /// </summary>
    public class LoaiCV
    {
        public Guid Id { get; set; }
        public string TenLoaiCV { get; set; }
        public string GhiChu { get; set; }
    }
}
