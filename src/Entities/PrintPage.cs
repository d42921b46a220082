using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintPage; Id is its key column IDPrintPage.
    /// </summary>
    public class PrintPage
    {
        public Guid Id { get; set; }
        public Guid IDPrintService { get; set; }
        public string PrintPageName { get; set; }
        public int PageIndex { get; set; }
        public byte[] ImagePath { get; set; }
        public Guid IDPrintDataSource { get; set; }
    }
}
