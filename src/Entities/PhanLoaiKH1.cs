using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PhanLoaiKH1; Id is its key column IDPhanLoaiKH1.
    /// </summary>
    public class PhanLoaiKH1
    {
        public Guid Id { get; set; }
        public string TenPhanLoaiKH1 { get; set; }
        public string GhiChu { get; set; }
    }
}
