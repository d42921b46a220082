using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table ChucDanh; Id is its key column IDChucDanh.
    /// </summary>
    public class ChucDanh
    {
        public Guid Id { get; set; }
        public string TenChucDanh { get; set; }
        public string GhiChu { get; set; }
    }
}
