using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table TienTe; Id is its key column IDTienTe.
    /// </summary>
    public class TienTe
    {
        public Guid Id { get; set; }
        public string TenTienTe { get; set; }
    }
}
