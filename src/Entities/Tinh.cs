using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Tinh; Id is its key column IDTinh.
    /// </summary>
    public class Tinh
    {
        public Guid Id { get; set; }
        public string TenTinh { get; set; }
        public Guid IDQuocGia { get; set; }
    }
}
