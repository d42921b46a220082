using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LoaiThietBi; Id is its key column IDLoaiThietBi.
    /// </summary>
    public class LoaiThietBi
    {
        public Guid Id { get; set; }
        public string TenLoaiThietBi { get; set; }
        public string GhiChu { get; set; }
        public Guid IDChungLoaiThietBi { get; set; }
    }
}
