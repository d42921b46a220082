/*
 * Stores and loads rows that link a group-user id to a permission id, and each row has its own
 * GUID key. Every operation calls a named stored procedure through the IDatabase kept in one
 * field. Each write and select comes in two forms: one takes the caller's connection and
 * transaction, and the other lets IDatabase run the command alone. Save treats an empty Id as new,
 * assigns a key, and sends three positional GUID parameters. Get turns an id into a where text for
 * SelectDynamic and maps the first returned row.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons.Helper;

namespace GALRIVAN.Fensatro.DAO
{
    public class GroupUserPermissionDAO : IDAO<GroupUserPermission>
    {       
        #region SQL

        /// <summary>
        /// These must equal the procedure names in the database, since all commands are issued as
        /// CommandType.StoredProcedure.
        /// </summary>
        private const string SQL_GroupUserPermission_INSERT = "usp_InsertGroupUserPermission";
        private const string SQL_GroupUserPermission_UPDATE = "usp_InsertUpdateGroupUserPermission";
        private const string SQL_GroupUserPermission_DELETE = "usp_DeleteGroupUserPermission";
        private const string SQL_GroupUserPermission_DELETEDYNAMIC = "usp_DeleteGroupUserPermissionDynamic";
        private const string SQL_GroupUserPermission_SELECTAll = "usp_SelectGroupUserPermissionAll";
        private const string SQL_GroupUserPermission_SELECTDYNAMIC = "usp_SelectGroupUserPermissionDynamic";

        
        #endregion

        #region Private Fields
        
        /// <summary>
        /// Every method reads this field through the Database property. A null value makes the
        /// first Database call in any method throw.
        /// </summary>
        private IDatabase db = null;

        #endregion


        #region Constructors

        /// <summary>
        /// The instance is stored as given. Nothing is opened or checked until a method runs.
        /// </summary>
        public GroupUserPermissionDAO(IDatabase db)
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
			// A new value applies to every later call on this DAO.
			set { db = value;}
        }
        
        #endregion

        #region Custom methods
        
        /// <summary>
        /// delete a row in database
        /// </summary>
        /// <param name="iDGroupUserPermission">id of the row to be deleted</param>
        public void Delete(Guid iDGroupUserPermission,IDbConnection con, IDbTransaction ts)
        {
            // The key is bound at creation, and its name must match the delete procedure's
            // parameter.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                Database.GetParameter("@IDGroupUserPermission", DbType.Guid, iDGroupUserPermission)
            };

            // Runs inside the caller's transaction, so the delete is undone if that transaction
            // rolls back.
            Database.ExecuteNonQuery(con, ts, 
				CommandType.StoredProcedure , SQL_GroupUserPermission_DELETE, pars);
        }
        /// <summary>
        /// delete rows in database with dynamic condition 
        /// </summary>
        /// <param name="where">where expression</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The condition goes to the procedure as plain text in one string parameter.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts,
				CommandType.StoredProcedure, SQL_GroupUserPermission_DELETEDYNAMIC, pars);
            
        }
        
        /// <summary>
        /// Same as the overload above, but it runs without a caller connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(
				CommandType.StoredProcedure, SQL_GroupUserPermission_DELETEDYNAMIC, pars);
            
        }
        /// <summary>
        /// Save a new row or update an existing row in database
        /// </summary>
        /// <param name="entity">POCOClass instance, that represents data row</param>
        public void Save(GroupUserPermission entity, IDbConnection con, IDbTransaction ts)
        {
            // Guid.Empty means the entity has not been saved before. A new id from
            // Database.GetGUID is stored on the entity before the insert, so the caller can read
            // it afterwards.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                // Positions follow GetInsertParameters: 0 row id, 1 group-user id, 2 permission
                // id. All three are GUIDs.
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDGroupUser;
                pars[2].Value = entity.IDPermission;
                
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUserPermission_INSERT, pars);     
                
            }
            else
            {
                // An existing Id sends the same three values, in the same order, to the update
                // procedure.
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDGroupUser;
                pars[2].Value = entity.IDPermission;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUserPermission_UPDATE, pars);
            }
        }

        /// <summary>
        /// Same logic as the overload above, with each command run on its own rather than in a
        /// caller's transaction.
        /// </summary>
        public void Save(GroupUserPermission entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDGroupUser;
                pars[2].Value = entity.IDPermission;
                                
                Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_GroupUserPermission_INSERT, pars);     
            }
            else
            {
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDGroupUser;
                pars[2].Value = entity.IDPermission;
                
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_GroupUserPermission_UPDATE, pars);
            }
        }

        /// <summary>
        /// Get insert parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Values are left unset here and filled by index in Save, so the order of entries must
            // match the assignments there.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDGroupUserPermission", DbType.Guid),
				Database.GetParameter("@IDGroupUser", DbType.Guid),
				Database.GetParameter("@IDPermission", DbType.Guid)
            };
            return param;
        }

        /// <summary>
        /// Get update parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Built the same way as the insert parameters, and a new array is made on every call.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDGroupUserPermission", DbType.Guid),
				Database.GetParameter("@IDGroupUser", DbType.Guid),
				Database.GetParameter("@IDPermission", DbType.Guid)
            };
            return param;
        }

		/// <summary>
		/// Runs the select-all procedure with no parameters. It hands 360 and the name
		/// "GroupUserPermission" to ExecuteDataSet.
		/// </summary>
		public System.Data.DataSet SelectAll()
        {
			string  storedProcName = SQL_GroupUserPermission_SELECTAll;
			
			DataSet ds = Database.ExecuteDataSet(storedProcName, CommandType.StoredProcedure, 360, "GroupUserPermission");
			return ds;
        }
        
        /// <summary>
        /// Select rows from database 
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
			string  storedProcName = SQL_GroupUserPermission_SELECTAll;
			
			// Makes the same select inside the caller's connection and transaction.
			DataSet ds = Database.ExecuteDataSet(con, ts, storedProcName, CommandType.StoredProcedure, 360, "GroupUserPermission");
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
            // Both the where text and the order text travel as string parameters. An empty order
            // string is what Get sends.
            DataSet ds = Database.ExecuteDataSet(SQL_GroupUserPermission_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "GroupUserPermission",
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
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_GroupUserPermission_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "GroupUserPermission", 
            	Database.GetParameter("@WhereCondition", DbType.String, where), 
				Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// The where text embeds the Guid in its default form, e.g.
        /// IDGroupUserPermission='3f2504e0-4f89-11d3-9a0c-0305e82c3301'.
        /// </summary>
        public GroupUserPermission Get(Guid id)
        {
            // Uses the overload without a transaction and reads only the first table.
            DataTable dt = SelectDynamic(string.Format("IDGroupUserPermission='{0}'", id), "").Tables[0];
            // With no match, Get returns null. If several rows come back, the rest are ignored.
            if (dt.Rows.Count > 0)
            {
                GroupUserPermission entity = MappingLocalEntityDataRow.ToEntityGroupUserPermission(dt.Rows[0]);
                
                return entity;
            }
            return null;
        }
        #endregion
        
       
    }
}
