using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table QuocGia; Id is its key column IDQuocGia.
    /// </summary>
    public class QuocGia
    {
        public Guid Id { get; set; }
        public string TenQuocGia { get; set; }
    }
}
