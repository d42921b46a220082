using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiEPIRB; Id is its key column IDLoaiEPIRB.
    /// </summary>
    public class LoaiEPIRB
    {
        public Guid Id { get; set; }
        public string TenLoaiEPIRB { get; set; }
        public string GhiChu { get; set; }
    }
}
