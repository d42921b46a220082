/*
 * Stores and reads ISP records through stored procedures on an IDatabase. Save looks at the
 * entity's Id: if it is Guid.Empty it inserts, otherwise it updates. Delete and DeleteDynamic
 * remove rows, SelectAll and SelectDynamic return DataSets, and Get maps one row back to an
 * entity. DeleteDynamic, Save, SelectAll and SelectDynamic each come in two overloads: one takes a
 * caller's connection and transaction so the command joins that unit of work, and the other leaves
 * connection handling to the IDatabase. Parameters are created by name but filled by index, so
 * their order in the private builders and in Save must agree.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Interface;
namespace GALRIVAN.Fensatro.DAO
{
    public class ISPDAO : IDAO<ISP>
    {
        #region constanst variables
        /// <summary>
        /// Every command in this class runs with CommandType.StoredProcedure, so these constants
        /// must match procedure names in the database.
        /// </summary>
        private const string SQL_ISP_INSERT = "usp_InsertISP";
        private const string SQL_ISP_UPDATE = "usp_InsertUpdateISP";
        private const string SQL_ISP_DELETE = "usp_DeleteISP";
        private const string SQL_ISP_DELETEDYNAMIC = "usp_DeleteISPDynamic";
        private const string SQL_ISP_SELECTAll = "usp_SelectISPAll";
        private const string SQL_ISP_SELECTDYNAMIC = "usp_SelectISPDynamic";
        #endregion
        #region private variables
        /// <summary>
        /// The only state in the class. Every method reads it through the Database property, so
        /// assigning a new IDatabase through the setter redirects all later calls.
        /// </summary>
        IDatabase db = null;
        #endregion
        #region constructors function
        public ISPDAO(IDatabase db)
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
        /// <summary>
        /// Deletes a single row by key. It runs only inside the caller's connection and
        /// transaction, because no overload without them exists here.
        /// </summary>
        public void Delete(Guid iDISP, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras =
           {
              Database.GetParameter("@IDISP",DbType.Guid,iDISP),

              };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ISP_DELETE, paras);
        }
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ISP_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// Same as the overload above, except that no connection or transaction is passed, so the
        /// IDatabase runs the command on its own.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ISP_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// An Id of Guid.Empty marks an unsaved entity. A new key from Database.GetGUID() is
        /// written back into entity.Id before the insert, so the caller sees the key afterwards. A
        /// second Save of the same object then takes the update branch.
        /// </summary>
        public void Save(ISP entity, IDbConnection con, IDbTransaction ts)
        {
            ISP isp = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                // Values are set by index, so 0, 1 and 2 must line up with @IDISP, @TenISP and
                // @GhiChu in the order GetInsertParameters creates them.
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenISP;
                paras[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ISP_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenISP;
                paras[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ISP_UPDATE, paras);
            }

        }
        /// <summary>
        /// Uses the same insert-or-update rule as the transactional overload, but passes no caller
        /// connection or transaction.
        /// </summary>
        public void Save(ISP entity)
        {
            ISP isp = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenISP;
                paras[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ISP_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenISP;
                paras[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ISP_UPDATE, paras);
            }

        }
        #endregion
        #region private methods
        /// <summary>
        /// Returns a new array of typed parameters with no values on each call, so Save calls never
        /// share parameter objects. GetUpdateParameters uses the same names in the same order.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            #region Code

            IDbDataParameter[] paras ={
 Database.GetParameter("@IDISP",DbType.Guid),
Database.GetParameter("@TenISP",DbType.String),
Database.GetParameter("@GhiChu",DbType.String),}
;
            return paras;
            #endregion
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            #region Code
            IDbDataParameter[] paras ={
 Database.GetParameter("@IDISP",DbType.Guid),
   Database.GetParameter("@TenISP",DbType.String),
   Database.GetParameter("@GhiChu",DbType.String),}
;
            return paras;
            #endregion
        }
        /// <summary>
        /// Passes an empty parameter array and names the result table ISP. The 360 argument is the
        /// same one every select in this class uses.
        /// </summary>
        public DataSet SelectAll()
        {
            #region Code
            string sql = SQL_ISP_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "ISP", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            #region Code
            string sql = SQL_ISP_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "ISP", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        public DataSet SelectDynamic(string where, string order)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(SQL_ISP_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "ISP",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_ISP_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "ISP",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }

        /// <summary>
        /// Formats the key into a where string, for example IDISP='&lt;guid&gt;' with the Guid in
        /// its default 8-4-4-4-12 hex form. It reads the first table of the result and maps only
        /// its first row, returning null when no row comes back.
        /// </summary>
        public ISP Get(Guid id)
        {
            DataTable dt = SelectDynamic(string.Format("IDISP='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                ISP entity = MappingLocalEntityDataRow.ToEntityISP(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
