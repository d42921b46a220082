using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table NhaSXTB; Id is its key column IDNhaSXTB.
    /// </summary>
    public class NhaSXTB
    {
        public Guid Id { get; set; }
        public string TenNhaSXTB { get; set; }
        public string GhiChu { get; set; }
    }
}
