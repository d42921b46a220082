/*
 * Handles persistence of the PLKhac entity through six stored procedures, with every call going to
 * the IDatabase in db via the Database property. Save generates a key when the entity's Id is
 * Guid.Empty and inserts, otherwise it updates. In both cases it fills a six-element parameter
 * array by position: three Guids, two strings and one Int32. DeleteDynamic, Save, SelectAll and
 * SelectDynamic each have a version bound to a caller's connection and transaction and a version
 * without. Delete exists only in the bound form and Get only in the unbound one. Get reuses
 * SelectDynamic with a WHERE built from the key.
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
    #region PLKhacDAO
    ///<summary>
	/// PLKhacDAO
    /// Description: Data Access Class for entity "PLKhac".
	///</summary>	
	public class PLKhacDAO : IDAO<PLKhac>
	{
        /// <summary>
        /// Procedure names used by every method. The insert and update names correspond to the two
        /// branches of Save.
        /// </summary>
        const string SQL_PLKhac_INSERT = "usp_InsertPLKhac";
        const string SQL_PLKhac_UPDATE = "usp_InsertUpdatePLKhac";
        const string SQL_PLKhac_DELETE = "usp_DeletePLKhac";
        const string SQL_PLKhac_DELETEDYNAMIC = "usp_DeletePLKhacDynamic";
        const string SQL_PLKhac_SELECTAll = "usp_SelectPLKhacAll";
        const string SQL_PLKhac_SELECTDYNAMIC = "usp_SelectPLKhacDynamic";
        /// <summary>
        /// Held for the lifetime of the object and reached only through Database. Reassigning it
        /// changes where all subsequent calls go.
        /// </summary>
        IDatabase db = null;

        #region Constructor
        /// <summary>
        /// The argument is kept as given, so a null IDatabase is only noticed when the first method
        /// runs.
        /// </summary>
        public PLKhacDAO(IDatabase db)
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
        /// Delete PLKhac
        /// </summary> 
        /// <param name="iDPLKhac">PLKhac identity.</param> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
        public void Delete(System.Guid iDPLKhac, IDbConnection con, IDbTransaction ts)
        {
            // The key is sent as one Guid parameter named @IDPLKhac, which must match the delete
            // procedure's declaration.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDPLKhac", DbType.Guid, iDPLKhac),
			}; 
			// Bound to the caller's connection and transaction, so the delete succeeds or rolls
			// back with that transaction.
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_PLKhac_DELETE, parameters);
        }

        /// <summary>
        /// Delete PLKhac dynamic
        /// </summary> 
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param> 
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where string passes through unaltered as @WhereCondition, and its text alone
            // determines which rows the dynamic delete affects.
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKhac_DELETEDYNAMIC, parameters);

        }

        /// <summary>
        /// Delete PLKhac dynamic
        /// </summary> 
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@WhereCondition", DbType.String,where),
			}; 
            // Same parameter as the overload above, sent through the ExecuteNonQuery form without
            // connection or transaction.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKhac_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Save PLKhac
        /// </summary>        
        /// <param name="entity">Entity "PLKhac" object.</param>
        /// <param name="con">Connection Object.</param>
        /// <param name="ts">Transaction Object.</param>
		public void Save(PLKhac entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
			// Guid.Empty means the entity has no stored key yet, so it is inserted. Any other Id
			// is treated as an existing key and updated.
			if (entity.Id == Guid.Empty)
			{
                // The generated key lands in the caller's entity before the call runs, so the
                // caller sees it afterwards. If the call throws, the entity still carries it and a
                // retry goes to the update branch.
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				// Indexes 0 to 5 must line up with GetInsertParameters: @IDPLKhac, @IDHopdong,
				// @IDLoaiDVKhac, @NoiDung, @DaGiaoHang and @GhiChu. Adding a field means extending
				// both the array and these assignments in the same position.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopdong;
				parameters[2].Value = entity.IDLoaiDVKhac;
				parameters[3].Value = entity.NoiDung;
				// DaGiaoHang is assigned to a parameter declared as DbType.Int32.
				parameters[4].Value = entity.DaGiaoHang;
				parameters[5].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKhac_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopdong;
				parameters[2].Value = entity.IDLoaiDVKhac;
				parameters[3].Value = entity.NoiDung;
				parameters[4].Value = entity.DaGiaoHang;
				parameters[5].Value = entity.GhiChu;
                // Runs on the caller's connection and transaction, matching the insert branch.
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKhac_UPDATE, parameters);
			}
		}

        /// <summary>
        /// Save PLKhac
        /// </summary>        
        /// <param name="entity">Entity "PLKhac" object.</param>
        public void Save(PLKhac entity)
		{
			IDbDataParameter[] parameters;
			if (entity.Id == Guid.Empty)
			{
                entity.Id = Database.GetGUID();
				parameters = GetInsertParameters();						
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopdong;
				parameters[2].Value = entity.IDLoaiDVKhac;
				parameters[3].Value = entity.NoiDung;
				parameters[4].Value = entity.DaGiaoHang;
				parameters[5].Value = entity.GhiChu;
				// No connection or transaction is given, so the insert does not join any caller's
				// transaction.
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKhac_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();											
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopdong;
				parameters[2].Value = entity.IDLoaiDVKhac;
				parameters[3].Value = entity.NoiDung;
				parameters[4].Value = entity.DaGiaoHang;
				parameters[5].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKhac_UPDATE, parameters);
			}

		}

        
		/// <summary>
		/// A new array of six value-less parameters is created per call, so nothing from an earlier
		/// Save remains. Save sets each value by index.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDPLKhac", DbType.Guid), 
				Database.GetParameter("@IDHopdong", DbType.Guid), 
				Database.GetParameter("@IDLoaiDVKhac", DbType.Guid), 
				Database.GetParameter("@NoiDung", DbType.String), 
				Database.GetParameter("@DaGiaoHang", DbType.Int32), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

		/// <summary>
		/// Identical in names, types and order to GetInsertParameters, which lets both Save
		/// branches share the same index assignments.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
            IDbDataParameter[] parameters = new IDbDataParameter[] 
			{
				Database.GetParameter("@IDPLKhac", DbType.Guid), 
				Database.GetParameter("@IDHopdong", DbType.Guid), 
				Database.GetParameter("@IDLoaiDVKhac", DbType.Guid), 
				Database.GetParameter("@NoiDung", DbType.String), 
				Database.GetParameter("@DaGiaoHang", DbType.Int32), 
				Database.GetParameter("@GhiChu", DbType.String) 
			}; 
			return parameters;
		}

        #endregion Save

        #region SelectAll
        /// <summary>
        /// SelectAll PLKhac
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll()
        {            
            string spName = SQL_PLKhac_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "PLKhac");
            return ds;
        }

        /// <summary>
        /// SelectAll PLKhac transaction
        /// </summary>
        /// <returns>DataSet.</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_PLKhac_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "PLKhac");
            return ds;
        }

        /// <summary>
        /// SelectDynamic PLKhac
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_PLKhac_SELECTDYNAMIC;
            // @WhereCondition and @OrderByExpression are passed as strings to the dynamic select
            // procedure. Get supplies an empty order.
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "PLKhac",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        /// <summary>
        /// SelectDynamic PLKhac transaction
        /// </summary>
        /// <param name="order">order by</param>
        /// <param name="where">where condition</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_PLKhac_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con,ts,spName, CommandType.StoredProcedure, 360, "PLKhac",
                      Database.GetParameter("@WhereCondition", DbType.String, where),
                      Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion SelectAll

        #region Get
        /// <summary>
        /// GetBy PLKhac
        /// </summary>
        /// <param name="id">PLKhac identity.</param>
        /// <returns>PLKhac object.</returns>
        public PLKhac Get(System.Guid id)
        {
            // The Guid is written in its default hyphenated form. For example,
            // 12345678-aaaa-bbbb-cccc-1234567890ab gives
            // IDPLKhac='12345678-aaaa-bbbb-cccc-1234567890ab'.
            string where = string.Format("IDPLKhac='{0}'", id);
            // Goes through the overload without connection or transaction, so the lookup is
            // outside any caller's transaction. Only the first table is read.
            DataTable dt = this.SelectDynamic(where, "").Tables[0];
            // An empty result gives null. If more than one row matches, only the first is mapped
            // by ToEntityPLKhac.
            if (dt.Rows.Count > 0)
            {
                PLKhac entity = dt.Rows[0].ToEntityPLKhac();
                return entity;
            }
            return null;
        }
        #endregion Get

        #endregion Methods
	} 
	#endregion
}
