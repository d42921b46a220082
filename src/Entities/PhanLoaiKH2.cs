using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PhanLoaiKH2; Id is its key column IDPhanLoaiKH2.
    /// </summary>
    public class PhanLoaiKH2
    {
        public Guid Id { get; set; }
        public string TenPhanLoaiKH2 { get; set; }
        public string GhiChu { get; set; }
    }
}
