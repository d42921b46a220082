using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table ISP; Id is its key column IDISP.
    /// </summary>
    public class ISP
    {
        public Guid Id { get; set; }
        public string TenISP { get; set; }
        public string GhiChu { get; set; }
    }
}
