using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Module; Id is its key column IDModule.
    /// </summary>
    public class Module
    {
        public Guid Id { get; set; }
        public string ModuleName { get; set; }
    }
}
