using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Permission; Id is its key column IDPermission.
    /// </summary>
    public class Permission
    {
        public Guid Id { get; set; }
        public string PermissionName { get; set; }
        public string FormName { get; set; }
        public string ControlName { get; set; }
        public Guid IDModule { get; set; }
        public int OnlyOwned { get; set; }
    }
}
