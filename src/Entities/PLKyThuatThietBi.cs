using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLKyThuatThietBi; Id is its key column IDPLKyThuatThietBi.
    /// </summary>
    public class PLKyThuatThietBi
    {
        public Guid Id { get; set; }
        public Guid IDHopDong { get; set; }
        public Guid IDThietBi { get; set; }
        public Guid IDChungLoaiThietBi { get; set; }
        public string Serial { get; set; }
        public Guid IDNhaSXTB { get; set; }
        public string GhiChu { get; set; }
    }
}
