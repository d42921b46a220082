using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLKhac; Id is its key column IDPLKhac.
    /// </summary>
    public class PLKhac
    {
        public Guid Id { get; set; }
        public Guid IDHopdong { get; set; }
        public Guid IDLoaiDVKhac { get; set; }
        public string NoiDung { get; set; }
        public int DaGiaoHang { get; set; }
        public string GhiChu { get; set; }
    }
}
