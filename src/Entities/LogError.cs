using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table LogError; Id is its key column IDLogError.
    /// </summary>
    public class LogError
    {
        public Guid Id { get; set; }
        public DateTime InDate { get; set; }
        public Guid IDUser { get; set; }
        public string Username { get; set; }
        public string Message { get; set; }
    }
}
