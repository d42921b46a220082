using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table MucDich; Id is its key column IDMucDich.
    /// </summary>
    public class MucDich
    {
        public Guid Id { get; set; }
        public string TenMucDich { get; set; }
        public string GhiChu { get; set; }
    }
}
