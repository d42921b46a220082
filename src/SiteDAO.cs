/*
 * Reads and writes Site rows, which carry TenSite, WebSevice and IsHead alongside a Guid key, by
 * calling stored procedures through the IDatabase given to the constructor. Save assigns a fresh
 * Id when the entity has none and routes it to the insert procedure, and otherwise routes it to
 * the update procedure. Either way it fills four positional parameters. Overloads that take a
 * connection and transaction let these calls join the caller's unit of work, while the others
 * leave connections to Database. Get narrows SelectDynamic to one Id and converts the first row
 * with the mapping helper.
 */
using System;
using System.Data;

using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class SiteDAO : IDAO<Site>
    {
        private const string SQL_Site_INSERT = "usp_InsertSite";
		private const string SQL_Site_UPDATE = "usp_InsertUpdateSite";
        private const string SQL_Site_DELETE = "usp_DeleteSite";
        private const string SQL_Site_DELETEDYNAMIC = "usp_DeleteSiteDynamic";
        private const string SQL_Site_SELECTAll = "usp_SelectSiteAll";
        private const string SQL_Site_SELECTDYNAMIC = "usp_SelectSiteDynamic";
		
        private IDatabase db = null;

        /// <summary>
        /// The IDatabase given here is the only one used until the Database property is reassigned.
        /// A null argument is stored as is and throws on the first call that uses Database.
        /// </summary>
        public SiteDAO(GALRIVAN.Interface.IDatabase db)
        {
            this.db = db;
        }

        #region IDAO Members
        
		public GALRIVAN.Interface.IDatabase Database
        {
            get { return this.db; }
            set { this.db = value; }
        }
        
		public void Delete(Guid iDSite, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@IDSite", DbType.Guid, iDSite)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Site_DELETE, coPars);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Site_DELETEDYNAMIC, coPars);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Site_DELETEDYNAMIC, coPars);
        }

        public void Save(Site entity, IDbConnection con, IDbTransaction ts)
        {
            Site temp = entity as Site;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenSite;
                coPars[2].Value = entity.WebSevice;
                // IsHead goes into the Int32 parameter at index 3, after the AnsiString @WebSevice
                // parameter at index 2.
                coPars[3].Value = entity.IsHead;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Site_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenSite;
                coPars[2].Value = entity.WebSevice;
                coPars[3].Value = entity.IsHead;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Site_UPDATE, coPars);
            }
        }
        
		/// <summary>
		/// Runs the same insert-or-update choice without a caller connection or transaction. The
		/// new Id is still assigned to the entity before the insert procedure runs.
		/// </summary>
		public void Save(Site entity)
        {
            Site temp = entity as Site;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenSite;
                coPars[2].Value = entity.WebSevice;
                coPars[3].Value = entity.IsHead;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Site_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.TenSite;
                coPars[2].Value = entity.WebSevice;
                coPars[3].Value = entity.IsHead;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Site_UPDATE, coPars);
            }
        }

        private IDbDataParameter[] GetInsertParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDSite", DbType.Guid),
                 Database.GetParameter("@TenSite", DbType.String),
                 Database.GetParameter("@WebSevice", DbType.AnsiString),
                 Database.GetParameter("@IsHead", DbType.Int32)
             };
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDSite", DbType.Guid),
                 Database.GetParameter("@TenSite", DbType.String),
                 Database.GetParameter("@WebSevice", DbType.AnsiString),
                 Database.GetParameter("@IsHead", DbType.Int32)
             };
        }
        
		public DataSet SelectAll()
        {
            string sqlCommand = SQL_Site_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "Site");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_Site_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "Site");
            return ds;
        }
        
		public DataSet SelectDynamic(string where, string order)
        {
            string sqlCommand = SQL_Site_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "Site"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        /// <summary>
        /// Runs the same query on the caller's connection and inside the caller's transaction, so
        /// it can see rows written earlier in that transaction.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_Site_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "Site"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
		
		 /// <summary>
		 /// An id of 1b4e28ba-2fa1-11d2-883f-0016d3cca427 produces the filter
		 /// IDSite='1b4e28ba-2fa1-11d2-883f-0016d3cca427'. That filter is passed to SelectDynamic
		 /// outside any caller transaction.
		 /// </summary>
		 public Site Get(Guid id)
        {
            DataTable dt = SelectDynamic("IDSite='" + id + "'", "").Tables[0];
            // Zero rows returns null. Otherwise only the first row is turned into a Site, even if
            // the filter matched more than one.
            if(dt.Rows.Count>0)
            {
                Site t = Mapping.MappingLocalEntityDataRow.ToEntitySite(dt.Rows[0]);
                return t;
            }
            return null;
        }
        
		#endregion
    }
}
