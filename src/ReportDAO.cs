/*
 * Exposes one summary report as a DataSet while implementing IDAO<object>. BaoCaoTongHop passes a
 * from/to date range to its stored procedure. Save, Delete and SelectAll throw
 * NotSupportedException.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class ReportDAO : IDAO<object>
    {
        
        private IDatabase db = null;

        public ReportDAO(IDatabase db) { this.db = db; }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>
        /// Both bounds go as DateTime parameters, and the procedure alone decides whether they are
        /// inclusive; the result table is named BaoCaoTongHop.
        /// </summary>
        public DataSet BaoCaoTongHop(DateTime from, DateTime to)
        {
            string sql = "usp_extend_Report_BaoCaoTongHop";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "BaoCaoTongHop", 
                Database.GetParameter("@From", System.Data.DbType.DateTime, from),
                Database.GetParameter("@To", System.Data.DbType.DateTime, to));
        }

        /// <summary>
        /// Callers that hold this as an IDAO&lt;object&gt; get an exception here rather than a
        /// silent no-op.
        /// </summary>
        public void Save(object t, IDbConnection con, IDbTransaction ts)
        {
            throw new NotSupportedException();
        }

        public void Delete(Guid id, IDbConnection con, IDbTransaction ts)
        {
            throw new NotSupportedException();
        }

        public DataSet SelectAll()
        {
            throw new NotSupportedException();
        }
    }
}
