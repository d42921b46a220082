/*
 * Persists CoQuan entities, each an Id with TenCoQuan and GhiChu values, through six named stored
 * procedures called on the injected IDatabase. Save picks the insert procedure for an entity whose
 * Id is Guid.Empty, assigning it a new Id first, and picks the update procedure otherwise. Both
 * paths fill a three-entry parameter array by position. DeleteDynamic, Save, SelectAll and
 * SelectDynamic each have an overload that joins the caller's connection and transaction and one
 * that does not. Get builds an Id filter for SelectDynamic and maps the first returned row.
 */
using System;
using System.Data;

using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class CoQuanDAO : IDAO<CoQuan>
    {
        /// <summary>
        /// These are the procedure names used by the commands below. Save's insert and update paths
        /// call different procedures even though they send the same three parameters.
        /// </summary>
        private const string SQL_CoQuan_INSERT = "usp_InsertCoQuan";
		private const string SQL_CoQuan_UPDATE = "usp_InsertUpdateCoQuan";
        private const string SQL_CoQuan_DELETE = "usp_DeleteCoQuan";
        private const string SQL_CoQuan_DELETEDYNAMIC = "usp_DeleteCoQuanDynamic";
        private const string SQL_CoQuan_SELECTAll = "usp_SelectCoQuanAll";
        private const string SQL_CoQuan_SELECTDYNAMIC = "usp_SelectCoQuanDynamic";
		
        private IDatabase db = null;

        public CoQuanDAO(GALRIVAN.Interface.IDatabase db)
        {
            this.db = db;
        }

        #region IDAO Members
        
		public GALRIVAN.Interface.IDatabase Database
        {
            get { return this.db; }
            set { this.db = value; }
        }
        
		public void Delete(Guid iDCoQuan, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@IDCoQuan", DbType.Guid, iDCoQuan)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_CoQuan_DELETE, coPars);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_CoQuan_DELETEDYNAMIC, coPars);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_CoQuan_DELETEDYNAMIC, coPars);
        }

        /// <summary>
        /// Writes the entity inside the caller's transaction. When the Id is Guid.Empty, the entity
        /// gets a new Id from Database before the insert runs, so its Id has already changed if the
        /// insert then fails.
        /// </summary>
        public void Save(CoQuan entity, IDbConnection con, IDbTransaction ts)
        {
            CoQuan temp = entity as CoQuan;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                // Only three values are sent: the Id, TenCoQuan and GhiChu, at indexes 0, 1 and 2
                // of the array from the matching builder.
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenCoQuan;
                coPars[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_CoQuan_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenCoQuan;
                coPars[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_CoQuan_UPDATE, coPars);
            }
        }
        
		/// <summary>
		/// Same branching as the overload above, but no connection or transaction is passed, so
		/// this write is not tied to any transaction the caller holds.
		/// </summary>
		public void Save(CoQuan entity)
        {
            CoQuan temp = entity as CoQuan;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenCoQuan;
                coPars[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_CoQuan_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenCoQuan;
                coPars[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_CoQuan_UPDATE, coPars);
            }
        }

        private IDbDataParameter[] GetInsertParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDCoQuan", DbType.Guid),
                 Database.GetParameter("@TenCoQuan", DbType.String),
                 Database.GetParameter("@GhiChu", DbType.String)
             };
        }

        /// <summary>
        /// Holds the same three parameters in the same order as the insert set, and both Save
        /// overloads rely on that order. Adding a column means changing both builders and both Save
        /// overloads together.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDCoQuan", DbType.Guid),
                 Database.GetParameter("@TenCoQuan", DbType.String),
                 Database.GetParameter("@GhiChu", DbType.String)
             };
        }
        
		public DataSet SelectAll()
        {
            string sqlCommand = SQL_CoQuan_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "CoQuan");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_CoQuan_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "CoQuan");
            return ds;
        }
        
		public DataSet SelectDynamic(string where, string order)
        {
            string sqlCommand = SQL_CoQuan_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "CoQuan"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_CoQuan_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "CoQuan"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
		
		 /// <summary>
		 /// Given the Guid 1b4e28ba-2fa1-11d2-883f-0016d3cca427, the filter text is
		 /// IDCoQuan='1b4e28ba-2fa1-11d2-883f-0016d3cca427' and the order is empty. The result is
		 /// null when no row comes back; otherwise it is the first row mapped to a CoQuan.
		 /// </summary>
		 public CoQuan Get(Guid id)
        {
            DataTable dt = SelectDynamic("IDCoQuan='" + id + "'", "").Tables[0];
            if(dt.Rows.Count>0)
            {
                CoQuan t = Mapping.MappingLocalEntityDataRow.ToEntityCoQuan(dt.Rows[0]);
                return t;
            }
            return null;
        }
        
		#endregion
    }
}
