using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table NhaSXEPIRB; Id is its key column IDNhaSXEPIRB.
    /// </summary>
    public class NhaSXEPIRB
    {
        public Guid Id { get; set; }
        public string TenNhaSXEPIRB { get; set; }
        public string GhiChu { get; set; }
    }
}
