/*
 * Stores and reads QuocGia records through an IDatabase by calling the stored procedures named in
 * the constants. Save inserts when Id is Guid.Empty, after writing a new key from Database.GetGUID
 * into the entity, and updates otherwise. Both paths fill a two-slot parameter array, key first
 * and TenQuocGia second. Deletes, saves and selects each have an overload for a caller's
 * connection and transaction and one that leaves connection handling to IDatabase. Get turns the
 * key into a where clause for the dynamic select and maps the first row, or returns null.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// The only state is the IDatabase in db, read through the Database property by every method.
    /// </summary>
    public class QuocGiaDAO : IDAO<QuocGia>
    {
        #region Store Procedure	SQL

		/// <summary>
		/// Stored procedure names; Save chooses insert or update, and the dynamic procedures
		/// receive where and order text as string parameters.
		/// </summary>
		const string SQL_QuocGia_INSERT = "usp_InsertQuocGia";
        const string SQL_QuocGia_UPDATE = "usp_InsertUpdateQuocGia";
        const string SQL_QuocGia_DELETE = "usp_DeleteQuocGia";
        const string SQL_QuocGia_DELETEDYNAMIC = "usp_DeleteQuocGiaDynamic";
        const string SQL_QuocGia_SELECTAll = "usp_SelectQuocGiaAll";
        const string SQL_QuocGia_SELECTDYNAMIC = "usp_SelectQuocGiaDynamic";
       
        #endregion

        /// <summary>
        /// A null value here makes every method throw a NullReferenceException at its first
        /// Database call.
        /// </summary>
        IDatabase db = null;

        public QuocGiaDAO(IDatabase db)
        {
            this.db = db;
        }
         #region IDAO Members

        /// <summary>
        /// Database 
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
		 
        //Delete
        public void Delete(Guid iDQuocGia, IDbConnection con, IDbTransaction ts)
        {
            // Deletes one row by key, bound as a typed Guid parameter, inside the caller's
            // transaction.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@IDQuocGia", DbType.Guid, iDQuocGia)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_QuocGia_DELETE, parameters);
        }

        //Delete by where
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text is passed unchanged as one string parameter; what it matches,
            // including on null or empty input, is up to the procedure.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_QuocGia_DELETEDYNAMIC, parameters);
        }
        //Delete by where
        public void DeleteDynamic(string where)
        {
            // No connection or transaction is passed, so IDatabase handles the connection.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_QuocGia_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Guid.Empty marks a new record; every other Id takes the update path, even if no row has
        /// that key.
        /// </summary>
        public void Save(QuocGia entity, IDbConnection con, IDbTransaction ts)
        {
            QuocGia objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                // The key is assigned before the insert runs, so after a failure the entity keeps
                // it and a repeated Save goes to update.
                entity.Id = Database.GetGUID();
                // Slot 0 holds the key and slot 1 TenQuocGia, matching the order in
                // GetInsertParameters.
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.TenQuocGia;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,SQL_QuocGia_INSERT, insertParameters);
            }
            else
            {
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.TenQuocGia;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,SQL_QuocGia_UPDATE, updateParameters);
            }
        }


        /// <summary>
        /// Same choice as the overload above, without a caller connection or transaction.
        /// </summary>
        public void Save(QuocGia entity)
        {
            QuocGia objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.TenQuocGia;
                Database.ExecuteNonQuery(CommandType.StoredProcedure,SQL_QuocGia_INSERT, insertParameters);
            }
            else
            {
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.TenQuocGia;
                Database.ExecuteNonQuery(CommandType.StoredProcedure,SQL_QuocGia_UPDATE, updateParameters);
            }
        }

        //Get Parameter
        private IDbDataParameter[] GetInsertParameters()
        {
            // Built new on every call with no values; names and types must match the insert
            // procedure.
            IDbDataParameter[] insertParameters = {
				Database.GetParameter("@IDQuocGia", DbType.Guid),
				Database.GetParameter("@TenQuocGia", DbType.String)
			}; return insertParameters;
        }

        /// <summary>
        /// Same layout as the insert array, which the update branch of Save fills by index.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] updateParameters = {
				Database.GetParameter("@IDQuocGia", DbType.Guid),
				Database.GetParameter("@TenQuocGia", DbType.String)
			}; return updateParameters;
        }
        //Select All
		public DataSet SelectAll()
        {
            // The resulting DataSet names its table QuocGia.
            string sql = SQL_QuocGia_SELECTAll;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "QuocGia");
        }

        //Select all
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Runs inside the caller's transaction, so rows written earlier in it are visible.
            string sql = SQL_QuocGia_SELECTAll;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "QuocGia");
        } 
        //select by where and order
        public DataSet SelectDynamic(string where, string order)
        {
            // Where and order go through as string parameters; Get passes an empty order.
            string sql = SQL_QuocGia_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			};

            return   Database.ExecuteDataSet(sql,CommandType.StoredProcedure,360,"QuocGia",parameters);

        }
         //select by where and order
        public DataSet SelectDynamic(string where, string order, IDbConnection con,IDbTransaction ts)
        {
            // Transactional form with the same parameters and table name.
            string sql = SQL_QuocGia_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			}; return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "QuocGia", parameters);

        }
        

        #endregion

        #region Get Interface


        /// <summary>
        /// Builds a where clause like IDQuocGia='…' from the key's default string form, then
        /// returns the first mapped row or null.
        /// </summary>
        public QuocGia Get(Guid id)
        {
            // Tables[0] requires the dynamic select to return at least one result set.
            DataTable dt = SelectDynamic(string.Format("IDQuocGia='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // If several rows match, only the first is mapped.
                QuocGia item = MappingLocalEntityDataRow.ToEntityQuocGia(dt.Rows[0]);
                return item;
            }
            return null;
        }

        #endregion 
      
    }
}
