using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table UserPermission; Id is its key column IDUserPermission.
    /// </summary>
    public class UserPermission
    {
        public Guid Id { get; set; }
        public Guid IDUser { get; set; }
        public Guid IDPermission { get; set; }
    }
}
