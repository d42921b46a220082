using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table TienDichVu; Id is its key column IDTienDichVu.
    /// </summary>
    public class TienDichVu
    {
        public Guid Id { get; set; }
        public Guid IDLoaiPL { get; set; }
        public DateTime Ngay { get; set; }
        public double TienDV { get; set; }
    }
}
