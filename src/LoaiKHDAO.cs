/*
 * Reads and writes LoaiKH records by calling a named stored procedure through the IDatabase held
 * by the instance. Save checks for an empty Id to choose insert, which assigns a new key first, or
 * update. It copies four entity fields by position into a freshly built parameter array. Select
 * and delete methods each have a plain overload and one that takes the caller's connection and
 * transaction. Get reuses SelectDynamic with an id filter and maps the first row with
 * MappingLocalEntityDataRow.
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
    public class LoaiKHDAO : IDAO<LoaiKH>
    {
        #region Define Stored Procedure Name
		/// <summary>
		/// Names of the stored procedures; each one is used by exactly one method pair or single
		/// method below.
		/// </summary>
		private const string SQL_LoaiKH_INSERT = "usp_InsertLoaiKH";
		private const string SQL_LoaiKH_UPDATE = "usp_InsertUpdateLoaiKH";
        private const string SQL_LoaiKH_DELETE = "usp_DeleteLoaiKH";
        private const string SQL_LoaiKH_DELETEDYNAMIC = "usp_DeleteLoaiKHDynamic";
		private const string SQL_LoaiKH_SELECTAll = "usp_SelectLoaiKHAll";
		private const string SQL_LoaiKH_SELECTDYNAMIC = "usp_SelectLoaiKHDynamic";
        #endregion

        /// <summary>
        /// Shared by every method through the Database property; the setter can swap it after
        /// construction, and later calls then use the new instance.
        /// </summary>
        private IDatabase db = null;

        public LoaiKHDAO(IDatabase db)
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
        /// Deletes a single row by its key, inside the caller's transaction only; there is no
        /// overload without a connection.
        /// </summary>
        public void Delete(System.Guid iDLoaiKH, IDbConnection con, IDbTransaction ts) {
			IDbDataParameter[] paras = new IDbDataParameter[]{
				Database.GetParameter("@IDLoaiKH",DbType.Guid,iDLoaiKH)};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiKH_DELETE, paras);
		}

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiKH_DELETEDYNAMIC, paras);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiKH_DELETEDYNAMIC, paras);
        }

		/// <summary>
		/// The transactional twin of Save(LoaiKH); both must stay in step whenever a field is added
		/// or moved.
		/// </summary>
		public void Save(LoaiKH entity, IDbConnection con, IDbTransaction ts) {
			// Guid.Empty marks an unsaved entity; any other Id goes to the update procedure as it
			// is.
			if (entity.Id == Guid.Empty)
			{
				// Assigning the key before the insert lets the caller read entity.Id afterwards
				// and use it in later calls in the same transaction.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				// Positions match GetInsertParameters: 0 is the id, 1 is TenLoaiKh, 2 is GhiChu, 3
				// is LinhVuc; adding a field means extending both the list and these assignments.
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenLoaiKh;
				paras[2].Value = entity.GhiChu;
				paras[3].Value = entity.LinhVuc;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiKH_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenLoaiKh;
				paras[2].Value = entity.GhiChu;
				paras[3].Value = entity.LinhVuc;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiKH_UPDATE, paras);
			}
		}
		
		public void Save(LoaiKH entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenLoaiKh;
				paras[2].Value = entity.GhiChu;
				paras[3].Value = entity.LinhVuc;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiKH_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.TenLoaiKh;
				paras[2].Value = entity.GhiChu;
				paras[3].Value = entity.LinhVuc;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiKH_UPDATE, paras);
			}
		}

         /// <summary>
         /// Parameters are created without values and filled by index in Save; a new array is
         /// returned on every call.
         /// </summary>
         private IDbDataParameter[] GetInsertParameters()
         {
            IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDLoaiKH",DbType.Guid),
				 Database.GetParameter("@TenLoaiKh",DbType.String),
				 Database.GetParameter("@GhiChu",DbType.String),
				 Database.GetParameter("@LinhVuc",DbType.String) };
                return paras;
         }
         private IDbDataParameter[] GetUpdateParameters() {
			IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDLoaiKH",DbType.Guid),
				 Database.GetParameter("@TenLoaiKh",DbType.String),
				 Database.GetParameter("@GhiChu",DbType.String),
				 Database.GetParameter("@LinhVuc",DbType.String) };
			return paras;
		}
        
        #endregion
		#region Select Methods
         public DataSet SelectAll() {
            string sql = SQL_LoaiKH_SELECTAll;
			DataSet data = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiKH", new IDbDataParameter[] {  });
            return data;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts) {
            string sql = SQL_LoaiKH_SELECTAll;
			DataSet data = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiKH", new IDbDataParameter[] {  });
            return data;
        }


        /// <summary>
        /// Sends where and order as two string parameters; Get passes an empty order.
        /// </summary>
        public DataSet SelectDynamic(string where, string order) {
			DataSet data = Database.ExecuteDataSet(SQL_LoaiKH_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiKH", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts) {
			DataSet data = Database.ExecuteDataSet(con, ts, SQL_LoaiKH_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiKH", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }
		
        /// <summary>
        /// Yields null when nothing matches; if several rows come back, only the first is mapped.
        /// </summary>
        public LoaiKH Get(System.Guid id) {
            // With Guid's default hyphenated format, the filter reads IDLoaiKH='<id>'; Tables[0]
            // assumes the procedure returns a table.
            DataTable dt = SelectDynamic(string.Format("IDLoaiKH='{0}'", id),"").Tables[0];
            if (dt.Rows.Count > 0) return MappingLocalEntityDataRow.ToEntityLoaiKH(dt.Rows[0]);
            return null;
        }
        #endregion
    }
}
