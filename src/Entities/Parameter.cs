using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table Parameter; Id is its key column IDParameter.
    /// </summary>
    public class Parameter
    {
        public Guid Id { get; set; }
        public string ParameterName { get; set; }
        public string Value { get; set; }
    }
}
