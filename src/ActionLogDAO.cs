/*
 * Stores and reads ActionLog rows, which carry Username, ActionLogName and ActionLogTime under a
 * Guid key, by calling stored procedures through the IDatabase injected into the constructor. Save
 * sends an entity whose Id is Guid.Empty to the insert procedure, giving it a new Id first. Any
 * other entity goes to the update procedure. Both paths fill a positional parameter array from
 * GetInsertParameters or GetUpdateParameters. DeleteDynamic, Save, SelectAll and SelectDynamic
 * each have one overload that runs on a connection and transaction the caller supplies, and one
 * that leaves connection handling to Database. Get filters SelectDynamic to one Id and maps the
 * first row.
 */
using System;
using System.Data;

using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class ActionLogDAO : IDAO<ActionLog>
    {
        private const string SQL_ActionLog_INSERT = "usp_InsertActionLog";
		private const string SQL_ActionLog_UPDATE = "usp_InsertUpdateActionLog";
        private const string SQL_ActionLog_DELETE = "usp_DeleteActionLog";
        private const string SQL_ActionLog_DELETEDYNAMIC = "usp_DeleteActionLogDynamic";
        private const string SQL_ActionLog_SELECTAll = "usp_SelectActionLogAll";
        private const string SQL_ActionLog_SELECTDYNAMIC = "usp_SelectActionLogDynamic";
		
        /// <summary>
        /// Backing field for the Database property. Every method reads the property rather than
        /// this field, so assigning Database later redirects all subsequent calls to the new
        /// IDatabase.
        /// </summary>
        private IDatabase db = null;

        public ActionLogDAO(GALRIVAN.Interface.IDatabase db)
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
		/// Deletes one row by its Guid, but only on the caller's connection and inside the caller's
		/// transaction. Unlike the other operations, there is no overload that manages its own
		/// connection.
		/// </summary>
		public void Delete(Guid iDActionLog, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@IDActionLog", DbType.Guid, iDActionLog)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ActionLog_DELETE, coPars);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ActionLog_DELETEDYNAMIC, coPars);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] coPars = new IDbDataParameter[]
            { 
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ActionLog_DELETEDYNAMIC, coPars);
        }

        /// <summary>
        /// Inserts or updates depending on whether the entity already has an Id, using the caller's
        /// connection and transaction. The entity is changed in place when it receives a new Id.
        /// </summary>
        public void Save(ActionLog entity, IDbConnection con, IDbTransaction ts)
        {
            ActionLog temp = entity as ActionLog;
            IDbDataParameter[] coPars;
            // Guid.Empty selects the insert path, and any other Id goes to the update procedure. A
            // null entity throws NullReferenceException here, because this is the first member
            // read on it.
            if (entity.Id == Guid.Empty)
            {
    			// The new Id is written to the entity before the procedure runs, so the caller
    			// ends up holding the inserted key. If the call throws, the entity keeps that Id,
    			// and a later Save takes the update branch.
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                // Values are set by position, so indexes 0 to 3 must follow the order of
                // GetInsertParameters: Id, Username, ActionLogName, ActionLogTime.
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.Username;
                coPars[2].Value = entity.ActionLogName;
                coPars[3].Value = entity.ActionLogTime;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ActionLog_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.Username;
                coPars[2].Value = entity.ActionLogName;
                coPars[3].Value = entity.ActionLogTime;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ActionLog_UPDATE, coPars);
            }
        }
        
		public void Save(ActionLog entity)
        {
            ActionLog temp = entity as ActionLog;
            IDbDataParameter[] coPars;
            if (entity.Id == Guid.Empty)
            {
    			entity.Id=Database.GetGUID();
            	coPars = GetInsertParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.Username;
                coPars[2].Value = entity.ActionLogName;
                coPars[3].Value = entity.ActionLogTime;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ActionLog_INSERT, coPars);
            }
            else
            {
                coPars = GetUpdateParameters();
                coPars[0].Value = entity.Id;
                coPars[1].Value = entity.Username;
                coPars[2].Value = entity.ActionLogName;
                coPars[3].Value = entity.ActionLogTime;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ActionLog_UPDATE, coPars);
            }
        }

        /// <summary>
        /// Creates a new array of typed parameters without values on every call, so one Save never
        /// sees values left by another. Save fills the values by index afterwards.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDActionLog", DbType.Guid),
                 Database.GetParameter("@Username", DbType.String),
                 Database.GetParameter("@ActionLogName", DbType.String),
                 Database.GetParameter("@ActionLogTime", DbType.DateTime)
             };
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            return new IDbDataParameter[] { 
                 Database.GetParameter("@IDActionLog", DbType.Guid),
                 Database.GetParameter("@Username", DbType.String),
                 Database.GetParameter("@ActionLogName", DbType.String),
                 Database.GetParameter("@ActionLogTime", DbType.DateTime)
             };
        }
        
		public DataSet SelectAll()
        {
            string sqlCommand = SQL_ActionLog_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "ActionLog");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_ActionLog_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "ActionLog");
            return ds;
        }
        
		public DataSet SelectDynamic(string where, string order)
        {
            string sqlCommand = SQL_ActionLog_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "ActionLog"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sqlCommand = SQL_ActionLog_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "ActionLog"
                , Database.GetParameter("@WhereCondition", DbType.String, where)
                , Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
		
		 /// <summary>
		 /// Looks one entity up through SelectDynamic. For id 1b4e28ba-2fa1-11d2-883f-0016d3cca427
		 /// the filter becomes IDActionLog='1b4e28ba-2fa1-11d2-883f-0016d3cca427', because
		 /// concatenating a Guid uses its hyphenated ToString form.
		 /// </summary>
		 public ActionLog Get(Guid id)
        {
            DataTable dt = SelectDynamic("IDActionLog='" + id + "'", "").Tables[0];
            // No matching row gives null, and when several rows match only the first is mapped.
            if(dt.Rows.Count>0)
            {
                ActionLog t = Mapping.MappingLocalEntityDataRow.ToEntityActionLog(dt.Rows[0]);
                return t;
            }
            return null;
        }
        
		#endregion
    }
}
