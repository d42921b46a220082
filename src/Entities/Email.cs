using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Email; Id is its key column IDEmail.
    /// </summary>
    public class Email
    {
        public Guid Id { get; set; }
        public Guid IDLoaiDV { get; set; }
        public string Subject { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string CC { get; set; }
        public string HTMLContent { get; set; }
    }
}
