using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table TinhTrangCV; Id is its key column IDTinhTrangCV.
    /// </summary>
    public class TinhTrangCV
    {
        public Guid Id { get; set; }
        public string TenTinhTrangCV { get; set; }
        public string GhiChu { get; set; }
    }
}
