/*
 * Runs print data sources and checks whether a field value is still unused, both through an
 * injected IDatabase. ExecuteDataSet turns each print parameter into a database parameter and runs
 * the source's SQL. CheckUnique first counts other rows in the table that match the value, then
 * also scans an optional in-memory list of values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GALRIVAN.Commons;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class GeneralDAO
    {
        private IDatabase db;

        public GeneralDAO(IDatabase db) { this.db = db; }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        public DataSet ExecuteDataSet( PrintDataSource dataSource)
        {
            List<IDbDataParameter> arrPara = new List<IDbDataParameter>();
            foreach (PrintParameter pra in dataSource.Parameters)
            {
                arrPara.Add(Database.GetParameter(pra.PrintParameterName, pra.Value));
            }
            // SQLType 0 runs the SQL as plain text and any other value runs it as a stored
            // procedure; the result table is named after the data source.
            return Database.ExecuteDataSet(dataSource.SQL, dataSource.SQLType == 0 ? CommandType.Text : CommandType.StoredProcedure, 360, dataSource.PrintDataSourceName, arrPara.ToArray());
        }

        public bool CheckUnique(string value, string fieldName, string tableName,string idField, Guid id, List<string> lsValues, string op)
        {
            const string sql = "Select count(*) from {0} where {1} {3} @Value and {2}<>@Id";
            const string sqlContains = "Select count(*) from {0} where {1} {3} N'%' + @Value + N'%' and {2}<>@Id";

            // Only the empty string returns true without querying; a null value still goes on to
            // the query.
            if (value == "") return true;
            string query = "";

            // An op of "=" gives an exact match. Any other op is placed before a pattern that
            // wraps @Value in %, so op LIKE with value ab matches any field containing ab.
            if (op == "=") query = string.Format(sql, tableName, fieldName, idField, op);
            else query = string.Format(sqlContains, tableName, fieldName, idField, op);

            DataSet ds = Database.ExecuteDataSet(query, CommandType.Text, 360, "CheckUnique",
                Database.GetParameter("@Value", DbType.String, value),
                Database.GetParameter("@Id", DbType.String, id.ToString()));
            // The row whose id equals the given id is left out by the <> condition, so a record
            // being edited does not clash with its own stored value.
            int count = Common.ParseInt("" + ds.Tables[0].Rows[0][0]);
            if (count > 0) return false;

            // A value that appears in the list also fails, even when the table has no match.
            if (lsValues != null)
            {
                foreach (string s in lsValues)
                {
                    if (s == value) return false;
                }
            }

            return true;
        }
    }
}
