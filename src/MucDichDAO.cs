/*
 * Keeps rows with a GUID key, a TenMucDich text and a GhiChu text in the database by calling
 * stored procedures through one IDatabase field. Writes and selects each have one overload that
 * runs inside the caller's connection and transaction, and one that runs alone through IDatabase.
 * Save inserts when Id is Guid.Empty, after first giving the entity a new key, and updates
 * otherwise; both paths fill three parameters by position. Get finds a single row by id through
 * SelectDynamic and maps it to an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons.Helper;

namespace GALRIVAN.Fensatro.DAO
{
    public class MucDichDAO : IDAO<MucDich>
    {       
        #region SQL

        /// <summary>
        /// All commands use CommandType.StoredProcedure, so each string must match a database
        /// procedure name exactly.
        /// </summary>
        private const string SQL_MucDich_INSERT = "usp_InsertMucDich";
        private const string SQL_MucDich_UPDATE = "usp_InsertUpdateMucDich";
        private const string SQL_MucDich_DELETE = "usp_DeleteMucDich";
        private const string SQL_MucDich_DELETEDYNAMIC = "usp_DeleteMucDichDynamic";
        private const string SQL_MucDich_SELECTAll = "usp_SelectMucDichAll";
        private const string SQL_MucDich_SELECTDYNAMIC = "usp_SelectMucDichDynamic";

        
        #endregion

        #region Private Fields
        
        /// <summary>
        /// Every method uses this field through Database, and a null value makes the first such
        /// call throw.
        /// </summary>
        private IDatabase db = null;

        #endregion


        #region Constructors

        /// <summary>
        /// Stores the given instance without a check.
        /// </summary>
        public MucDichDAO(IDatabase db)
        {
            this.db = db;
        }
		
        #endregion

        #region Properties

        /// <summary>
        /// Database instance
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
			// A replacement is used by every later call.
			set { db = value;}
        }
        
        #endregion

        #region Custom methods
        
        /// <summary>
        /// delete a row in database
        /// </summary>
        /// <param name="iDMucDich">id of the row to be deleted</param>
        public void Delete(Guid iDMucDich,IDbConnection con, IDbTransaction ts)
        {
            // The id parameter is created with its value already set, and its name must match the
            // delete procedure's parameter.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                Database.GetParameter("@IDMucDich", DbType.Guid, iDMucDich)
            };

            // Runs on the caller's connection and transaction, so the delete shares that
            // transaction's outcome.
            Database.ExecuteNonQuery(con, ts, 
				CommandType.StoredProcedure , SQL_MucDich_DELETE, pars);
        }
        /// <summary>
        /// delete rows in database with dynamic condition 
        /// </summary>
        /// <param name="where">where expression</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text is passed unchanged in one string parameter.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts,
				CommandType.StoredProcedure, SQL_MucDich_DELETEDYNAMIC, pars);
            
        }
        
        /// <summary>
        /// Same delete as the overload above, without a caller transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(
				CommandType.StoredProcedure, SQL_MucDich_DELETEDYNAMIC, pars);
            
        }
        /// <summary>
        /// Save a new row or update an existing row in database
        /// </summary>
        /// <param name="entity">POCOClass instance, that represents data row</param>
        public void Save(MucDich entity, IDbConnection con, IDbTransaction ts)
        {
            // An empty Id selects the insert path, where the key is written to the entity before
            // the command. A failed insert therefore leaves the entity holding that key.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                // Order must follow GetInsertParameters: 0 id, 1 TenMucDich, 2 GhiChu.
                pars[0].Value = entity.Id;
                pars[1].Value = entity.TenMucDich;
                pars[2].Value = entity.GhiChu;
                
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MucDich_INSERT, pars);     
                
            }
            else
            {
                // The update path fills the same three slots in the same order.
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.TenMucDich;
                pars[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MucDich_UPDATE, pars);
            }
        }

        /// <summary>
        /// Same choice as the overload above, with each command run on its own.
        /// </summary>
        public void Save(MucDich entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.TenMucDich;
                pars[2].Value = entity.GhiChu;
                                
                Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_MucDich_INSERT, pars);     
            }
            else
            {
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.TenMucDich;
                pars[2].Value = entity.GhiChu;
                
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_MucDich_UPDATE, pars);
            }
        }

        /// <summary>
        /// Get insert parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Values are assigned later by index in Save, so changing the order here means
            // changing every assignment there.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDMucDich", DbType.Guid),
				Database.GetParameter("@TenMucDich", DbType.String),
				Database.GetParameter("@GhiChu", DbType.String)
            };
            return param;
        }

        /// <summary>
        /// Get update parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Identical layout to the insert parameters, and a new array is built on each call.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDMucDich", DbType.Guid),
				Database.GetParameter("@TenMucDich", DbType.String),
				Database.GetParameter("@GhiChu", DbType.String)
            };
            return param;
        }

		public System.Data.DataSet SelectAll()
        {
			string  storedProcName = SQL_MucDich_SELECTAll;
			
			// Calls the select-all procedure with no parameters, passing 360 and "MucDich" to
			// ExecuteDataSet.
			DataSet ds = Database.ExecuteDataSet(storedProcName, CommandType.StoredProcedure, 360, "MucDich");
			return ds;
        }
        
        /// <summary>
        /// Select rows from database 
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
			string  storedProcName = SQL_MucDich_SELECTAll;
			
			// Makes the same select inside the caller's transaction.
			DataSet ds = Database.ExecuteDataSet(con, ts, storedProcName, CommandType.StoredProcedure, 360, "MucDich");
			return ds;
        }

        /// <summary>
        /// Select rows from database with dynamic condition
        /// </summary>
        /// <param name="where">where: expression for where clause</param>
        /// <param name="order">order: expression for order clause</param>
        /// <returns>Dataset</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            // Sends the where text and the order text as two string parameters.
            DataSet ds = Database.ExecuteDataSet(SQL_MucDich_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "MucDich",
						Database.GetParameter("@WhereCondition", DbType.String, where), 
						Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        
        /// <summary>
        /// Select rows from database with dynamic condition
        /// </summary>
        /// <param name="where">where: expressiong for where clause</param>
        /// <param name="order">order: expressiong for order clause</param>
        /// <returns>DataSet</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_MucDich_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "MucDich", 
            	Database.GetParameter("@WhereCondition", DbType.String, where), 
				Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public MucDich Get(Guid id)
        {
            // Example: an id of 3f2504e0-4f89-11d3-9a0c-0305e82c3301 gives the where text
            // IDMucDich='3f2504e0-4f89-11d3-9a0c-0305e82c3301' with an empty order, and only the
            // first table is read.
            DataTable dt = SelectDynamic(string.Format("IDMucDich='{0}'", id), "").Tables[0];
            // Returns null when nothing matches, and maps only the first row otherwise.
            if (dt.Rows.Count > 0)
            {
                MucDich entity = MappingLocalEntityDataRow.ToEntityMucDich(dt.Rows[0]);
                
                return entity;
            }
            return null;
        }
        #endregion
        
       
    }
}
