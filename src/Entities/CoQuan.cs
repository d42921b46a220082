using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table CoQuan; Id is its key column IDCoQuan.
    /// </summary>
    public class CoQuan
    {
        public Guid Id { get; set; }
        public string TenCoQuan { get; set; }
        public string GhiChu { get; set; }
    }
}
