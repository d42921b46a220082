using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Sync; Id is its key column IDSync.
    /// </summary>
    public class Sync
    {
        public Guid Id { get; set; }
        public Guid IDSite { get; set; }
        public DateTime InTime { get; set; }
    }
}
