/*
 * Stores and reads the LoaiDVCPlus entity through six stored procedures, sending all work to the
 * IDatabase kept in db and exposed as Database. Save uses Guid.Empty to decide between insert and
 * update. It then sets a freshly built three-parameter array by position before executing.
 * DeleteDynamic, Save, SelectAll and SelectDynamic come in two overloads: one bound to a caller's
 * connection and transaction and one with neither. Delete requires that pair and Get never uses
 * it. Get turns the key into a WHERE string for SelectDynamic and maps the first row it receives,
 * or returns null.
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
    #region LoaiDVCPlusDAO
    ///<summary>
	/// LoaiDVCPlusDAO
    /// Description: Data Access Class for entity "LoaiDVCPlus".
	///</summary>	
	public class LoaiDVCPlusDAO : IDAO<LoaiDVCPlus>
	{
        /// <summary>
        /// Each constant names the stored procedure behind one kind of call. The insert and update
        /// constants serve the two Save branches.
        /// </summary>
        const string SQL_LoaiDVCPlus_INSERT = "usp_InsertLoaiDVCPlus";
        const string SQL_LoaiDVCPlus_UPDATE = "usp_InsertUpdateLoaiDVCPlus";
        const string SQL_LoaiDVCPlus_DELETE = "usp_DeleteLoaiDVCPlus";
        const string SQL_LoaiDVCPlus_DELETEDYNAMIC = "usp_DeleteLoaiDVCPlusDynamic";
        const string SQL_LoaiDVCPlus_SELECTAll = "usp_SelectLoaiDVCPlusAll";
        const string SQL_LoaiDVCPlus_SELECTDYNAMIC = "usp_SelectLoaiDVCPlusDynamic";
        /// <summary>
        /// The single IDatabase used by all methods through Database. Assigning the property later
        /// changes the target of every following call.
        /// </summary>
        IDatabase db = null;

        #region Constructor
        /// <summary>
        /// No null check is made here, so a missing IDatabase only shows up at the first database
        /// call.
        /// </summary>
        public LoaiDVCPlusDAO(IDatabase db)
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
        /// Delete LoaiDVCPlus
        /// </summary> 
        /// <param name="iDLoaiDVCPlus">LoaiDVCPlus identity.</param> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
        public void Delete(System.Guid iDLoaiDVCPlus, IDbConnection con, IDbTransaction ts)
        {
            // One Guid parameter, @IDLoaiDVCPlus, carries the key, and its name has to match the
            // delete procedure's parameter.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDLoaiDVCPlus", DbType.Guid, iDLoaiDVCPlus),
			}; 
			// Executes on the supplied connection and transaction, tying the delete to the
			// caller's commit or rollback.
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_LoaiDVCPlus_DELETE, parameters);
        }

        /// <summary>
        /// Delete LoaiDVCPlus dynamic
        /// </summary> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param> 
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The caller's where text goes through untouched as @WhereCondition, so it alone
            // decides what the dynamic delete procedure removes.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVCPlus_DELETEDYNAMIC, parameters);

        }

        /// <summary>
        /// Delete LoaiDVCPlus dynamic
        /// </summary> 
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            // Same single parameter as the transactional overload, executed through the
            // ExecuteNonQuery form without connection or transaction.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVCPlus_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Save LoaiDVCPlus
        /// </summary>        
        /// <param name="entity">Entity "LoaiDVCPlus" object.</param>
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
		public void Save(LoaiDVCPlus entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
			// Guid.Empty marks an unsaved entity and leads to insert. Any other Id leads to update
			// with that Id as the key.
			if (entity.Id == Guid.Empty)
			{
                // The key is assigned to the caller's object before executing, so it is visible
                // after return. If the insert throws, the object keeps the key and a second Save
                // would update instead of insert.
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				// Positions 0, 1 and 2 correspond to @IDLoaiDVCPlus, @TenLoaiDVCPlus and @GhiChu
				// as GetInsertParameters creates them. Both places must change together.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenLoaiDVCPlus;
				parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVCPlus_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenLoaiDVCPlus;
				parameters[2].Value = entity.GhiChu;
                // Shares the caller's connection and transaction, just like the insert branch
                // above.
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVCPlus_UPDATE, parameters);
			}
		}

        /// <summary>
        /// Save LoaiDVCPlus
        /// </summary>        
        /// <param name="entity">Entity "LoaiDVCPlus" object.</param>
        public void Save(LoaiDVCPlus entity)
		{
			IDbDataParameter[] parameters;
			if (entity.Id == Guid.Empty)
			{
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenLoaiDVCPlus;
				parameters[2].Value = entity.GhiChu;
				// Without connection or transaction arguments, this write stands outside any
				// caller's transaction.
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVCPlus_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenLoaiDVCPlus;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVCPlus_UPDATE, parameters);
			}

		}

        
		/// <summary>
		/// Creates new, value-less parameters on every call, so no values remain from an earlier
		/// Save. Save fills them by index right after.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDLoaiDVCPlus", DbType.Guid), 
				Database.GetParameter("@TenLoaiDVCPlus", DbType.String), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

		/// <summary>
		/// Returns the same names, types and order as GetInsertParameters, so both Save branches
		/// can assign indexes 0 to 2 identically.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDLoaiDVCPlus", DbType.Guid), 
				Database.GetParameter("@TenLoaiDVCPlus", DbType.String), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

        #endregion Save

        #region SelectAll
        /// <summary>
        /// SelectAll LoaiDVCPlus
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll()
        {            
            string spName = SQL_LoaiDVCPlus_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "LoaiDVCPlus");
            return ds;
        }

        /// <summary>
        /// SelectAll LoaiDVCPlus transaction
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_LoaiDVCPlus_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "LoaiDVCPlus");
            return ds;
        }

        /// <summary>
        /// SelectDynamic LoaiDVCPlus
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_LoaiDVCPlus_SELECTDYNAMIC;
            // Both texts are passed as string parameters, @WhereCondition and @OrderByExpression.
            // Get calls this overload with an empty order.
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "LoaiDVCPlus",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        /// <summary>
        /// SelectDynamic LoaiDVCPlus transaction
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_LoaiDVCPlus_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "LoaiDVCPlus",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion SelectAll

        #region Get
        /// <summary>
        /// GetBy LoaiDVCPlus
        /// </summary>
        /// <param name="id">LoaiDVCPlus identity.</param>
        /// <returns>LoaiDVCPlus object.</returns>
        public LoaiDVCPlus Get(System.Guid id)
        {
            // The Guid is formatted in its default hyphenated form. For example, id
            // 12345678-aaaa-bbbb-cccc-1234567890ab yields
            // IDLoaiDVCPlus='12345678-aaaa-bbbb-cccc-1234567890ab'.
            string where = string.Format("IDLoaiDVCPlus='{0}'", id);
            // Calls the overload without connection or transaction, so Get does not take part in a
            // caller's transaction. It reads only Tables[0].
            DataTable dt = this.SelectDynamic(where, "").Tables[0];
            // Zero rows means null is returned. With several rows only the first reaches
            // ToEntityLoaiDVCPlus.
            if (dt.Rows.Count > 0)
            {
                LoaiDVCPlus entity = dt.Rows[0].ToEntityLoaiDVCPlus();
                return entity;
            }
            return null;
        }
        #endregion Get

        #endregion Methods
	} 
	#endregion
}
