using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table SyncDetail; Id is its key column IDSyncDetail.
    /// </summary>
    public class SyncDetail
    {
        public Guid Id { get; set; }
        public Guid IDSync { get; set; }
        public Guid IDRow { get; set; }
        public string UpdateTable { get; set; }
        public int UpdateType { get; set; }
        public int InOrder { get; set; }
        public string WhereCondition { get; set; }
    }
}
