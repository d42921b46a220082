/*
 * Stores and reads PrintTable records through stored procedures on an IDatabase. A record carries
 * its own key, the keys of a print page and a print data source, a name, and the integers X, Y and
 * RowHeight. Save uses Guid.Empty in Id to choose between inserting and updating. Delete and
 * DeleteDynamic remove rows, SelectAll and SelectDynamic return DataSets, and Get maps one row
 * back to a PrintTable. DeleteDynamic, Save, SelectAll and SelectDynamic each come in two
 * overloads: one runs on a caller-supplied connection and transaction, and the other lets the
 * IDatabase manage the connection. Because parameters are filled by index, the seven-entry order
 * in the builders is the contract Save depends on.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Interface;
namespace GALRIVAN.Fensatro.DAO
{
    public class PrintTableDAO : IDAO<PrintTable>
    {
        #region constanst variables
        /// <summary>
        /// Every command in this class runs with CommandType.StoredProcedure, so these constants
        /// must match procedure names in the database.
        /// </summary>
        private const string SQL_PrintTable_INSERT = "usp_InsertPrintTable";
        private const string SQL_PrintTable_UPDATE = "usp_InsertUpdatePrintTable";
        private const string SQL_PrintTable_DELETE = "usp_DeletePrintTable";
        private const string SQL_PrintTable_DELETEDYNAMIC = "usp_DeletePrintTableDynamic";
        private const string SQL_PrintTable_SELECTAll = "usp_SelectPrintTableAll";
        private const string SQL_PrintTable_SELECTDYNAMIC = "usp_SelectPrintTableDynamic";
        #endregion
        #region private variables
        /// <summary>
        /// The only state in the class. Every method reaches it through the Database property, so a
        /// new value assigned through the setter affects all later calls.
        /// </summary>
        IDatabase db = null;
        #endregion
        #region constructors function
        public PrintTableDAO(IDatabase db)
        {
            this.db = db;
        }
        #endregion
        #region public properties
        public GALRIVAN.Interface.IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion
        #region public methods
        public void Delete(Guid iDPrintTable, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras =
           {
              Database.GetParameter("@IDPrintTable",DbType.Guid,iDPrintTable),

              };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTable_DELETE, paras);
        }
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTable_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// Same as the overload above, but no connection or transaction is passed, so the IDatabase
        /// runs the command by itself.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintTable_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// An entity whose Id is Guid.Empty gets a new key from Database.GetGUID(), stored into
        /// entity.Id before the insert runs. The caller's object therefore keeps that key, and
        /// saving it again goes down the update path.
        /// </summary>
        public void Save(PrintTable entity, IDbConnection con, IDbTransaction ts)
        {
            PrintTable printtable = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                // Fills values by position: 0 is the key, 1 the page key, 2 the name, 3 the data
                // source key, and 4 to 6 are X, Y and RowHeight. If a parameter is added or moved
                // in GetInsertParameters, these indexes must shift with it.
                paras[0].Value = entity.Id;
                paras[1].Value = entity.IDPrintPage;
                paras[2].Value = entity.PrintTableName;
                paras[3].Value = entity.IDPrintDataSource;
                paras[4].Value = entity.X;
                paras[5].Value = entity.Y;
                paras[6].Value = entity.RowHeight;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTable_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                // Uses the same index layout as the insert branch, because GetUpdateParameters
                // builds the identical seven parameters in the identical order.
                paras[0].Value = entity.Id;
                paras[1].Value = entity.IDPrintPage;
                paras[2].Value = entity.PrintTableName;
                paras[3].Value = entity.IDPrintDataSource;
                paras[4].Value = entity.X;
                paras[5].Value = entity.Y;
                paras[6].Value = entity.RowHeight;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTable_UPDATE, paras);
            }

        }
        /// <summary>
        /// Uses the same insert-or-update rule and the same index layout as the transactional
        /// overload, but runs without a caller connection or transaction.
        /// </summary>
        public void Save(PrintTable entity)
        {
            PrintTable printtable = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.IDPrintPage;
                paras[2].Value = entity.PrintTableName;
                paras[3].Value = entity.IDPrintDataSource;
                paras[4].Value = entity.X;
                paras[5].Value = entity.Y;
                paras[6].Value = entity.RowHeight;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintTable_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.IDPrintPage;
                paras[2].Value = entity.PrintTableName;
                paras[3].Value = entity.IDPrintDataSource;
                paras[4].Value = entity.X;
                paras[5].Value = entity.Y;
                paras[6].Value = entity.RowHeight;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintTable_UPDATE, paras);
            }

        }
        #endregion
        #region private methods
        /// <summary>
        /// Creates a new array of seven valueless parameters on each call. The three keys are typed
        /// Guid, the name is String, and X, Y and RowHeight are Int32, so the entity values placed
        /// in them need to fit those types.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            #region Code

            IDbDataParameter[] paras ={
 Database.GetParameter("@IDPrintTable",DbType.Guid),
Database.GetParameter("@IDPrintPage",DbType.Guid),
Database.GetParameter("@PrintTableName",DbType.String),
Database.GetParameter("@IDPrintDataSource",DbType.Guid),
Database.GetParameter("@X",DbType.Int32),
Database.GetParameter("@Y",DbType.Int32),
Database.GetParameter("@RowHeight",DbType.Int32),}
;
            return paras;
            #endregion
        }
        /// <summary>
        /// Has the same names, types and order as GetInsertParameters, so both Save branches can
        /// fill values with the same indexes.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            #region Code
            IDbDataParameter[] paras ={
 Database.GetParameter("@IDPrintTable",DbType.Guid),
   Database.GetParameter("@IDPrintPage",DbType.Guid),
   Database.GetParameter("@PrintTableName",DbType.String),
   Database.GetParameter("@IDPrintDataSource",DbType.Guid),
   Database.GetParameter("@X",DbType.Int32),
   Database.GetParameter("@Y",DbType.Int32),
   Database.GetParameter("@RowHeight",DbType.Int32),}
;
            return paras;
            #endregion
        }
        /// <summary>
        /// Passes no parameters (an empty array) and names the result table PrintTable. The 360
        /// argument matches the other selects in this class.
        /// </summary>
        public DataSet SelectAll()
        {
            #region Code
            string sql = SQL_PrintTable_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PrintTable", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        /// <summary>
        /// Same as SelectAll, but runs on the caller's connection and transaction so the read sees
        /// that transaction's work.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            #region Code
            string sql = SQL_PrintTable_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PrintTable", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        public DataSet SelectDynamic(string where, string order)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(SQL_PrintTable_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PrintTable",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }
        /// <summary>
        /// Same as the overload above, run on the caller's connection and transaction.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_PrintTable_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PrintTable",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }

        /// <summary>
        /// Formats the key as IDPrintTable='&lt;guid&gt;', with the Guid in its default 8-4-4-4-12
        /// hex form, and calls SelectDynamic without a sort. Only the first row of the first table
        /// is mapped, and null is returned when the table is empty.
        /// </summary>
        public PrintTable Get(Guid id)
        {
            DataTable dt = SelectDynamic(string.Format("IDPrintTable='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                PrintTable entity = MappingLocalEntityDataRow.ToEntityPrintTable(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
