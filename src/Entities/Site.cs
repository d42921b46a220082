using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Site; Id is its key column IDSite.
    /// </summary>
    public class Site
    {
        public Guid Id { get; set; }
        public string TenSite { get; set; }
        public string WebSevice { get; set; }
        public int IsHead { get; set; }
    }
}
