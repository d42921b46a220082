using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table ChucVu; Id is its key column IDChucVu.
    /// </summary>
    public class ChucVu
    {
        public Guid Id { get; set; }
        public string TenChucVu { get; set; }
        public string GhiChu { get; set; }
    }
}
