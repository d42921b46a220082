using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Log; Id is its key column IDLog.
    /// </summary>
    public class Log
    {
        public Guid Id { get; set; }
        public Guid IDRow { get; set; }
        public string Table { get; set; }
        public Guid IDNguoiUpdate { get; set; }
        public DateTime NgayUpdate { get; set; }
        public string Username { get; set; }
    }
}
