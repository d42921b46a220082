using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiLienHe; Id is its key column IDLoaiLienHe.
    /// </summary>
    public class LoaiLienHe
    {
        public Guid Id { get; set; }
        public string TenLoaiLienHe { get; set; }
        public string GhiChu { get; set; }
    }
}
