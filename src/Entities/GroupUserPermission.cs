using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table GroupUserPermission; Id is its key column IDGroupUserPermission.
    /// </summary>
    public class GroupUserPermission
    {
        public Guid Id { get; set; }
        public Guid IDGroupUser { get; set; }
        public Guid IDPermission { get; set; }
    }
}
