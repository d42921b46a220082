using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintItem; Id is its key column IDPrintItem.
    /// </summary>
    public class PrintItem
    {
        public Guid Id { get; set; }
        public Guid IDPrintPage { get; set; }
        public string PrintItemName { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string DataField { get; set; }
        public Guid IDPrintDataSource { get; set; }
    }
}
