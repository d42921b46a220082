using System;
using System.Collections.Generic;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PrintDataSource; Id is its key column IDPrintDataSource.
    /// </summary>
    public class PrintDataSource
    {
        public Guid Id { get; set; }
        public string PrintDataSourceName { get; set; }
        public string SQL { get; set; }
        public int SQLType { get; set; }

        /// <summary>The parameters that GeneralDAO.ExecuteDataSet hands to SQL.</summary>
        public List<PrintParameter> Parameters { get; set; } = new List<PrintParameter>();
    }
}
