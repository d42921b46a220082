using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table HinhThucDV; Id is its key column IDHinhThucDV.
    /// </summary>
    public class HinhThucDV
    {
        public Guid Id { get; set; }
        public string TenHinhThucDV { get; set; }
        public string GhiChu { get; set; }
    }
}
