/*
 * Reads and writes HinhThucDV records through the injected IDatabase, with one stored procedure
 * for each operation. Save decides between insert and update from whether the entity's Id is
 * Guid.Empty. It then fills a positional parameter array and runs it as a non-query. Most
 * operations come in pairs: one overload runs on a caller's connection and transaction, and the
 * other leaves connection handling to IDatabase. Get is built on SelectDynamic, filtering by the
 * id column and mapping the first row returned.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Class DAO - Database Access Methods
    /// </summary>
    public class HinhThucDVDAO : IDAO<HinhThucDV>
    {
        #region Define Stored Procedure Name
		/// <summary>
		/// Each CRUD or select method below calls exactly one of these stored procedure names.
		/// </summary>
		private const string SQL_HinhThucDV_INSERT = "usp_InsertHinhThucDV";
		private const string SQL_HinhThucDV_UPDATE = "usp_InsertUpdateHinhThucDV";
        private const string SQL_HinhThucDV_DELETE = "usp_DeleteHinhThucDV";
        private const string SQL_HinhThucDV_DELETEDYNAMIC = "usp_DeleteHinhThucDVDynamic";
		private const string SQL_HinhThucDV_SELECTAll = "usp_SelectHinhThucDVAll";
		private const string SQL_HinhThucDV_SELECTDYNAMIC = "usp_SelectHinhThucDVDynamic";
        #endregion

        /// <summary>
        /// Set by the constructor and replaceable through Database; every method dereferences it,
        /// so it must be non-null before any call.
        /// </summary>
        private IDatabase db = null;

        public HinhThucDVDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #region CRUD
        /// <summary>
        /// Only a transactional overload exists here, so a delete by key always needs a connection
        /// and transaction from the caller.
        /// </summary>
        public void Delete(System.Guid iDHinhThucDV, IDbConnection con, IDbTransaction ts) {
			IDbDataParameter[] paras = new IDbDataParameter[]{
				Database.GetParameter("@IDHinhThucDV",DbType.Guid,iDHinhThucDV)};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HinhThucDV_DELETE, paras);
		}

        /// <summary>
        /// The where text is sent unchanged as a single string parameter; the stored procedure
        /// decides how it is applied.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HinhThucDV_DELETEDYNAMIC, paras);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HinhThucDV_DELETEDYNAMIC, paras);
        }

		/// <summary>
		/// Same logic as the single-argument Save below, but it joins the caller's transaction; a
		/// change to either branch needs mirroring in the other overload.
		/// </summary>
		public void Save(HinhThucDV entity, IDbConnection con, IDbTransaction ts) {
			if (entity.Id == Guid.Empty)
			{
				// The new key is written back to the entity before the insert, so after Save
				// returns the caller holds the inserted id.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				// Indices follow GetInsertParameters: 0 is the id, 1 is TenHinhThucDV, 2 is
				// GhiChu; reordering that list without changing these lines would send values to
				// the wrong parameters.
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenHinhThucDV;
				paras[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HinhThucDV_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenHinhThucDV;
				paras[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HinhThucDV_UPDATE, paras);
			}
		}
		
		public void Save(HinhThucDV entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenHinhThucDV;
				paras[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HinhThucDV_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenHinhThucDV;
				paras[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HinhThucDV_UPDATE, paras);
			}
		}

         /// <summary>
         /// Builds a new array with no values on each call, so Save can fill it freely;
         /// GetUpdateParameters must keep the same order.
         /// </summary>
         private IDbDataParameter[] GetInsertParameters()
         {
            IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDHinhThucDV",DbType.Guid),
				 Database.GetParameter("@TenHinhThucDV",DbType.String),
				 Database.GetParameter("@GhiChu",DbType.String) };
                return paras;
         }
         private IDbDataParameter[] GetUpdateParameters() {
			IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDHinhThucDV",DbType.Guid),
				 Database.GetParameter("@TenHinhThucDV",DbType.String),
				 Database.GetParameter("@GhiChu",DbType.String) };
			return paras;
		}
        
        #endregion
		#region Select Methods
         public DataSet SelectAll() {
            string sql = SQL_HinhThucDV_SELECTAll;
			DataSet data = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HinhThucDV", new IDbDataParameter[] {  });
            return data;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts) {
            string sql = SQL_HinhThucDV_SELECTAll;
			DataSet data = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "HinhThucDV", new IDbDataParameter[] {  });
            return data;
        }


        public DataSet SelectDynamic(string where, string order) {
			DataSet data = Database.ExecuteDataSet(SQL_HinhThucDV_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "HinhThucDV", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts) {
			DataSet data = Database.ExecuteDataSet(con, ts, SQL_HinhThucDV_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "HinhThucDV", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }
		
        /// <summary>
        /// Returns null when no row matches, and maps only the first row when several match.
        /// </summary>
        public HinhThucDV Get(System.Guid id) {
            // A Guid formats as 32 hex digits with hyphens, so the filter becomes
            // IDHinhThucDV='<id>'; the empty order is passed straight through, and Tables[0]
            // expects at least one result table.
            DataTable dt = SelectDynamic(string.Format("IDHinhThucDV='{0}'", id),"").Tables[0];
            if (dt.Rows.Count > 0) return MappingLocalEntityDataRow.ToEntityHinhThucDV(dt.Rows[0]);
            return null;
        }
        #endregion
    }
}
