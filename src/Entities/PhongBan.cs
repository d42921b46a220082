using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PhongBan; Id is its key column IDPhongBan.
    /// </summary>
    public class PhongBan
    {
        public Guid Id { get; set; }
        public string TenPhongBan { get; set; }
        public string GhiChu { get; set; }
    }
}
