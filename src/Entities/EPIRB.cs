using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table EPIRB; Id is its key column IDEPIRB.
    /// </summary>
    public class EPIRB
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public Guid IDPLMMSI { get; set; }
        public Guid IDChungLoaiTB { get; set; }
        public string Serial { get; set; }
        public Guid IDNhaSXTB { get; set; }
        public DateTime NgayHetHanPin { get; set; }
        public DateTime NgayHetHanThietBiPhong { get; set; }
        public string GhiChu { get; set; }
    }
}
