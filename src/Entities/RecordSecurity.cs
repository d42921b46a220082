using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table RecordSecurity; Id is its key column IDRecordSecurity.
    /// </summary>
    public class RecordSecurity
    {
        public Guid Id { get; set; }
        public Guid RSIDRow { get; set; }
        public string RSTable { get; set; }
        public Guid RSIDGroupUser { get; set; }
        public int RSSecurityLevel { get; set; }
    }
}
