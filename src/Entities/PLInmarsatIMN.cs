using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLInmarsatIMN; Id is its key column IDPLInmarsatIMN.
    /// </summary>
    public class PLInmarsatIMN
    {
        public Guid Id { get; set; }
        public string TenPhuongTien { get; set; }
        public Guid IDLoaiPhuongTien { get; set; }
        public Guid IDChungLoaiThietBi { get; set; }
        public string Serial { get; set; }
        public string IMN { get; set; }
        public Guid IDLoaiDVIMN { get; set; }
        public string GhiChu { get; set; }
        public Guid IDPLInmarsat { get; set; }
    }
}
