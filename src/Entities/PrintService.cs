using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintService; Id is its key column IDPrintService.
    /// </summary>
    public class PrintService
    {
        public Guid Id { get; set; }
        public string PrintServiceName { get; set; }
    }
}
