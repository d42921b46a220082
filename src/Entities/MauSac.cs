using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table MauSac; Id is its key column IDMauSac.
    /// </summary>
    public class MauSac
    {
        public Guid Id { get; set; }
        public string TenMauSac { get; set; }
        public string GhiChu { get; set; }
    }
}
