using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table ActionLog; Id is its key column IDActionLog.
    /// </summary>
    public class ActionLog
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string ActionLogName { get; set; }
        public DateTime ActionLogTime { get; set; }
    }
}
