using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiPL; Id is its key column IDLoaiPL.
    /// </summary>
    public class LoaiPL
    {
        public Guid Id { get; set; }
        public Guid IDLoaiDV { get; set; }
        public string TenLoaiPL { get; set; }
    }
}
