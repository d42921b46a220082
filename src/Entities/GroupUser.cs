using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table GroupUser; Id is its key column IDGROUPUSER.
    /// </summary>
    public class GroupUser
    {
        public Guid Id { get; set; }
        public string GROUPUSERNAME { get; set; }
        public string NOTE { get; set; }
    }
}
