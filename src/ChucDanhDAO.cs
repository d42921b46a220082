/*
 * Connects the ChucDanh entity to six stored procedures through the IDatabase held in the db
 * field. Every method reaches that field through the Database property. Save uses Guid.Empty to
 * choose between insert and update, fills a new three-element parameter array by position, and
 * runs the matching procedure. DeleteDynamic, Save, SelectAll and SelectDynamic each have one
 * overload that runs on a caller's connection and transaction and one that takes neither. Delete
 * only takes them and Get never does. Get builds a WHERE text from the key, reuses SelectDynamic
 * and maps the first returned row.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN;
#endregion

namespace GALRIVAN.Fensatro.DAO
{
    #region ChucDanhDAO
    ///<summary>
	/// ChucDanhDAO
    /// Description: Data Access Class for entity "ChucDanh".
	///</summary>	
	public class ChucDanhDAO : IDAO<ChucDanh>
	{
        /// <summary>
        /// Stored procedure names for every SQL call in the class, so a procedure renamed in the
        /// database needs changing only here.
        /// </summary>
        const string SQL_ChucDanh_INSERT = "usp_InsertChucDanh";
        const string SQL_ChucDanh_UPDATE = "usp_InsertUpdateChucDanh";
        const string SQL_ChucDanh_DELETE = "usp_DeleteChucDanh";
        const string SQL_ChucDanh_DELETEDYNAMIC = "usp_DeleteChucDanhDynamic";
        const string SQL_ChucDanh_SELECTAll = "usp_SelectChucDanhAll";
        const string SQL_ChucDanh_SELECTDYNAMIC = "usp_SelectChucDanhDynamic";
        /// <summary>
        /// Shared by every method through Database. It starts as the constructor's argument, and
        /// setting the property redirects all later calls.
        /// </summary>
        IDatabase db = null;

        #region Constructor
        /// <summary>
        /// The IDatabase is stored without a check, so a null value only fails when a method first
        /// calls through Database.
        /// </summary>
        public ChucDanhDAO(IDatabase db)
        {
            this.db = db;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Property IDatabase
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion

        #region Methods

        #region Delete
        /// <summary>
        /// Delete ChucDanh
        /// </summary> 
        /// <param name="iDChucDanh">ChucDanh identity.</param> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
        public void Delete(System.Guid iDChucDanh, IDbConnection con, IDbTransaction ts)
        {
            // The key travels as a single Guid parameter, @IDChucDanh, and that name must match
            // the procedure's declaration.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDChucDanh", DbType.Guid, iDChucDanh),
			}; 
			// Runs on the caller's connection inside its transaction, so the delete commits or
			// rolls back with the rest of that work.
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_ChucDanh_DELETE, parameters);
        }

        /// <summary>
        /// Delete ChucDanh dynamic
        /// </summary> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param> 
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text is sent unchanged as one string parameter, so its content alone
            // decides which rows the dynamic delete procedure targets.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucDanh_DELETEDYNAMIC, parameters);

        }

        /// <summary>
        /// Delete ChucDanh dynamic
        /// </summary> 
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            // Same parameter as the overload above, but run through the ExecuteNonQuery form that
            // takes no connection or transaction.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucDanh_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Save ChucDanh
        /// </summary>        
        /// <param name="entity">Entity "ChucDanh" object.</param>
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
		public void Save(ChucDanh entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
			// An Id equal to Guid.Empty selects the insert branch with a newly generated key. Any
			// other Id selects the update branch and is used as the key.
			if (entity.Id == Guid.Empty)
			{
                // The generated Id is written into the caller's entity before the call, so the
                // caller can read it afterwards. If the call throws, the entity keeps the new Id
                // and a later Save takes the update branch.
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				// Indexes 0 to 2 follow the order in which GetInsertParameters creates
				// @IDChucDanh, @TenChucDanh and @GhiChu. Reordering one side without the other
				// sends values to the wrong parameters.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucDanh;
				parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucDanh_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucDanh;
				parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucDanh_UPDATE, parameters);
			}
		}

        /// <summary>
        /// Save ChucDanh
        /// </summary>        
        /// <param name="entity">Entity "ChucDanh" object.</param>
        public void Save(ChucDanh entity)
		{
			IDbDataParameter[] parameters;
			if (entity.Id == Guid.Empty)
			{
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucDanh;
				parameters[2].Value = entity.GhiChu;
				// No connection or transaction is passed, so this write is not part of any
				// caller's transaction.
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucDanh_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucDanh;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucDanh_UPDATE, parameters);
			}

		}

        
		/// <summary>
		/// A new array is built on each call, so values set by one Save never carry into the next.
		/// The parameters are created without values and Save fills them by index.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDChucDanh", DbType.Guid), 
				Database.GetParameter("@TenChucDanh", DbType.String), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

		/// <summary>
		/// Builds the same three parameters in the same order as GetInsertParameters, which is why
		/// both Save branches assign identical indexes.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDChucDanh", DbType.Guid), 
				Database.GetParameter("@TenChucDanh", DbType.String), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

        #endregion Save

        #region SelectAll
        /// <summary>
        /// SelectAll ChucDanh
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll()
        {            
            string spName = SQL_ChucDanh_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "ChucDanh");
            return ds;
        }

        /// <summary>
        /// SelectAll ChucDanh transaction
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_ChucDanh_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "ChucDanh");
            return ds;
        }

        /// <summary>
        /// SelectDynamic ChucDanh
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_ChucDanh_SELECTDYNAMIC;
            // The where and order texts reach the dynamic select procedure as @WhereCondition and
            // @OrderByExpression. Get calls this overload with an empty order.
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "ChucDanh",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        /// <summary>
        /// SelectDynamic ChucDanh transaction
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_ChucDanh_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "ChucDanh",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion SelectAll

        #region Get
        /// <summary>
        /// GetBy ChucDanh
        /// </summary>
        /// <param name="id">ChucDanh identity.</param>
        /// <returns>ChucDanh object.</returns>
        public ChucDanh Get(System.Guid id)
        {
            // string.Format writes the Guid in its default hyphenated form. For example,
            // 12345678-aaaa-bbbb-cccc-1234567890ab becomes
            // IDChucDanh='12345678-aaaa-bbbb-cccc-1234567890ab'.
            string where = string.Format("IDChucDanh='{0}'", id);
            // Uses the overload without connection or transaction, so Get never reads inside a
            // caller's transaction. Only the first table of the DataSet is read.
            DataTable dt = this.SelectDynamic(where, "").Tables[0];
            // When no row matches, Get returns null rather than throwing. When several rows come
            // back, only the first is mapped.
            if (dt.Rows.Count > 0)
            {
                ChucDanh entity = dt.Rows[0].ToEntityChucDanh();
                return entity;
            }
            return null;
        }
        #endregion Get

        #endregion Methods
	} 
	#endregion
}
