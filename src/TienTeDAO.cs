/*
 * Stores TienTe entities, each an Id and a TenTienTe value, through stored procedures invoked on
 * the injected IDatabase. Save chooses insert or update from whether the Id is Guid.Empty and
 * fills a two-entry parameter array by index. Most operations have a second overload that runs on
 * the caller's connection and transaction. Get builds an Id filter for SelectDynamic and maps the
 * first returned row, or returns null when none comes back.
 */
using System;
using System.Data;

using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class TienTeDAO : IDAO<TienTe>
    {
        private const string SQL_TienTe_INSERT = "usp_InsertTienTe";
		private const string SQL_TienTe_UPDATE = "usp_InsertUpdateTienTe";
        private const string SQL_TienTe_DELETE = "usp_DeleteTienTe";
        private const string SQL_TienTe_DELETEDYNAMIC = "usp_DeleteTienTeDynamic";
        private const string SQL_TienTe_SELECTAll = "usp_SelectTienTeAll";
        private const string SQL_TienTe_SELECTDYNAMIC = "usp_SelectTienTeDynamic";
		
        /// <summary>
        /// Read only through the Database property, which also allows this field to be replaced
        /// after construction.
        /// </summary>
        private IDatabase db = null;

        public TienTeDAO(GALRIVAN.Interface.IDatabase db)
        {
            this.db = db;
        }

        #region IDAO Members
        
		public GALRIVAN.Interface.IDatabase Database
        {
            get { return this.db; }
            set { this.db = value; }
        }
        
		/// <summary>
		/// Removes the single row keyed by iDTienTe, as part of the transaction the caller passes
		/// in.
		/// </summary>
		public void Delete(Guid iDTienTe, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@IDTienTe", DbType.Guid, iDTienTe)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienTe_DELETE, coPars);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienTe_DELETEDYNAMIC, coPars);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienTe_DELETEDYNAMIC, coPars);
        }

        public void Save(TienTe entity, IDbConnection con, IDbTransaction ts)
        {
            TienTe temp = entity as TienTe;
            IDbDataParameter[] coPars;
            // Guid.Empty means the entity has no key yet, so it is inserted under a new Id; any
            // other Id is updated. Passing null fails on this Id read.
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                // Index 0 takes the Id and index 1 takes TenTienTe, matching the two-entry order
                // built in GetInsertParameters.
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenTienTe;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienTe_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenTienTe;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienTe_UPDATE, coPars);
            }
        }
        
		public void Save(TienTe entity)
        {
            TienTe temp = entity as TienTe;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenTienTe;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienTe_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenTienTe;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienTe_UPDATE, coPars);
            }
        }

        /// <summary>
        /// Both builders return a fresh two-entry array with the key first. If one changes, the
        /// other and both Save overloads must change with it, because Save fills the arrays by
        /// position.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDTienTe", DbType.Guid),
                 Database.GetParameter("@TenTienTe", DbType.String)
             };
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDTienTe", DbType.Guid),
                 Database.GetParameter("@TenTienTe", DbType.String)
             };
        }
        
		public DataSet SelectAll()
        {
            string sqlCommand = SQL_TienTe_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "TienTe");
            return ds;
        }

        /// <summary>
        /// Reads all rows on the caller's connection and transaction, so uncommitted writes made
        /// through the same transaction are visible.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_TienTe_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "TienTe");
            return ds;
        }
        
		public DataSet SelectDynamic(string where, string order)
        {
            string sqlCommand = SQL_TienTe_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "TienTe"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_TienTe_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "TienTe"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
		
		 /// <summary>
		 /// For the Guid 1b4e28ba-2fa1-11d2-883f-0016d3cca427, the filter sent is
		 /// IDTienTe='1b4e28ba-2fa1-11d2-883f-0016d3cca427', with no order expression.
		 /// </summary>
		 public TienTe Get(Guid id)
        {
            // Reading Tables[0] requires the procedure to return a result set even when nothing
            // matches.
            DataTable dt = SelectDynamic("IDTienTe='" + id + "'", "").Tables[0];
            // An empty table yields null; otherwise the first row is mapped to a TienTe.
            if(dt.Rows.Count>0)
            {
                TienTe t = Mapping.MappingLocalEntityDataRow.ToEntityTienTe(dt.Rows[0]);
                return t;
            }
            return null;
        }
        
		#endregion
    }
}
