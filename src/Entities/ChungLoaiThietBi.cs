using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table ChungLoaiThietBi; Id is its key column IDChungLoaiThietBi.
    /// </summary>
    public class ChungLoaiThietBi
    {
        public Guid Id { get; set; }
        public string TenChungLoaiThietBi { get; set; }
        public string GhiChu { get; set; }
    }
}
