using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiTau; Id is its key column IDLoaiTau.
    /// </summary>
    public class LoaiTau
    {
        public Guid Id { get; set; }
        public string TenLoaiTau { get; set; }
        public string GhiChu { get; set; }
    }
}
