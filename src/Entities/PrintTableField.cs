using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintTableField; Id is its key column IDPrintTableField.
    /// </summary>
    public class PrintTableField
    {
        public Guid Id { get; set; }
        public Guid IDPrintTable { get; set; }
        public string TableFieldName { get; set; }
        public int FieldIndex { get; set; }
        public string DataField { get; set; }
        public int Width { get; set; }
    }
}
