using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table TinhTrangKhieuNai; Id is its key column IDTinhTrangKhieuNai.
    /// </summary>
    public class TinhTrangKhieuNai
    {
        public Guid Id { get; set; }
        public string TenTinhTrangKhieuNai { get; set; }
        public string GhiChu { get; set; }
    }
}
