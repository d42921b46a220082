using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintTable; Id is its key column IDPrintTable.
    /// </summary>
    public class PrintTable
    {
        public Guid Id { get; set; }
        public Guid IDPrintPage { get; set; }
        public string PrintTableName { get; set; }
        public Guid IDPrintDataSource { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int RowHeight { get; set; }
    }
}
