using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintParameter; Id is its key column IDPrintParameter.
    /// </summary>
    public class PrintParameter
    {
        public Guid Id { get; set; }
        public Guid IDPrintDataSource { get; set; }
        public string PrintParameterName { get; set; }
        public string PrintParameterType { get; set; }
        public string Value { get; set; }
    }
}
