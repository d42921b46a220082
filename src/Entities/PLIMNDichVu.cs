using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLIMNDichVu; Id is its key column IDPLIMNDichVu.
    /// </summary>
    public class PLIMNDichVu
    {
        public Guid Id { get; set; }
        public Guid IDPLIMN { get; set; }
        public string IMN { get; set; }
        public Guid IDDichVu { get; set; }
    }
}
