using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiDV; Id is its key column IDLoaiDV.
    /// </summary>
    public class LoaiDV
    {
        public Guid Id { get; set; }
        public string TenLoaiDV { get; set; }
        public string GhiChu { get; set; }
        public string TablePhuLuc { get; set; }
    }
}
