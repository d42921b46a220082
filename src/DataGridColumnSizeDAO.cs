/*
 * Reads and writes rows holding a user id, form name, grid name, column name, column text, order,
 * size and visible flag, by calling stored procedures through the IDatabase held in one field.
 * Most operations come in two overloads. One runs on a connection and transaction supplied by the
 * caller, so several calls can share one unit of work; the other lets IDatabase run the command by
 * itself. Save chooses insert or update by whether the entity's Id is Guid.Empty, and fills a
 * nine-slot parameter array by position. Get builds a where text from an id, runs SelectDynamic
 * and maps the first row back into an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons.Helper;

namespace GALRIVAN.Fensatro.DAO
{
    public class DataGridColumnSizeDAO : IDAO<DataGridColumnSize>
    {       
        #region SQL

        /// <summary>
        /// Every command below runs with CommandType.StoredProcedure, so these strings must match
        /// procedure names in the database exactly. Save's update branch uses the procedure named
        /// in SQL_DataGridColumnSize_UPDATE.
        /// </summary>
        private const string SQL_DataGridColumnSize_INSERT = "usp_InsertDataGridColumnSize";
        private const string SQL_DataGridColumnSize_UPDATE = "usp_InsertUpdateDataGridColumnSize";
        private const string SQL_DataGridColumnSize_DELETE = "usp_DeleteDataGridColumnSize";
        private const string SQL_DataGridColumnSize_DELETEDYNAMIC = "usp_DeleteDataGridColumnSizeDynamic";
        private const string SQL_DataGridColumnSize_SELECTAll = "usp_SelectDataGridColumnSizeAll";
        private const string SQL_DataGridColumnSize_SELECTDYNAMIC = "usp_SelectDataGridColumnSizeDynamic";

        
        #endregion

        #region Private Fields
        
        /// <summary>
        /// Every method reaches this field through the Database property. It is null until the
        /// constructor or the setter assigns it, and any call made while it is null throws at its
        /// first Database access.
        /// </summary>
        private IDatabase db = null;

        #endregion


        #region Constructors

        /// <summary>
        /// The argument is stored without a check, so a null value only shows up when a method
        /// first uses Database.
        /// </summary>
        public DataGridColumnSizeDAO(IDatabase db)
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
			// Replacing the instance affects all later calls, including those made through the
			// parameterless overloads.
			set { db = value;}
        }
        
        #endregion

        #region Custom methods
        
        /// <summary>
        /// delete a row in database
        /// </summary>
        /// <param name="iDDataGridColumnSize">id of the row to be deleted</param>
        public void Delete(Guid iDDataGridColumnSize,IDbConnection con, IDbTransaction ts)
        {
            // The single GUID parameter gets its value when it is created, whereas Save creates
            // its parameters empty and fills them afterwards.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                Database.GetParameter("@IDDataGridColumnSize", DbType.Guid, iDDataGridColumnSize)
            };

            // Runs on the caller's connection and transaction, so the delete commits or rolls back
            // with the rest of that transaction.
            Database.ExecuteNonQuery(con, ts, 
				CommandType.StoredProcedure , SQL_DataGridColumnSize_DELETE, pars);
        }
        /// <summary>
        /// delete rows in database with dynamic condition 
        /// </summary>
        /// <param name="where">where expression</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text is sent as one string parameter, and the stored procedure decides how
            // it is applied.
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts,
				CommandType.StoredProcedure, SQL_DataGridColumnSize_DELETEDYNAMIC, pars);
            
        }
        
        /// <summary>
        /// Same as the overload above, but it takes no connection or transaction, so the delete
        /// runs as its own call through IDatabase.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] pars = new IDbDataParameter[]{
                  Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(
				CommandType.StoredProcedure, SQL_DataGridColumnSize_DELETEDYNAMIC, pars);
            
        }
        /// <summary>
        /// Save a new row or update an existing row in database
        /// </summary>
        /// <param name="entity">POCOClass instance, that represents data row</param>
        public void Save(DataGridColumnSize entity, IDbConnection con, IDbTransaction ts)
        {
            // An empty Id marks a new entity, and any other Id goes to the update procedure. Save
            // returns nothing, so the caller's object is the only place the new key appears.
            if (entity.Id == Guid.Empty)
            {
                // The id is written to the entity before the command runs. If the command throws,
                // the entity keeps this id, and a later Save of the same object takes the update
                // branch.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                // Slots are filled by position and must follow GetInsertParameters: 0 id, 1 user,
                // 2 form, 3 grid, 4 column name, 5 column text, 6 order, 7 size, 8 visible.
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDUser;
                pars[2].Value = entity.FormName;
                pars[3].Value = entity.DataGridViewName;
                pars[4].Value = entity.ColumnName;
                pars[5].Value = entity.ColumnText;
                pars[6].Value = entity.ColumnOrder;
                pars[7].Value = entity.ColumnSize;
                // ColumnVisible goes into a parameter declared as DbType.Int32.
                pars[8].Value = entity.ColumnVisible;
                
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DataGridColumnSize_INSERT, pars);     
                
            }
            else
            {
                // Fills the same nine slots in the same order, using the array built by
                // GetUpdateParameters.
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDUser;
                pars[2].Value = entity.FormName;
                pars[3].Value = entity.DataGridViewName;
                pars[4].Value = entity.ColumnName;
                pars[5].Value = entity.ColumnText;
                pars[6].Value = entity.ColumnOrder;
                pars[7].Value = entity.ColumnSize;
                pars[8].Value = entity.ColumnVisible;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DataGridColumnSize_UPDATE, pars);
            }
        }

        /// <summary>
        /// Makes the same insert-or-update choice as the overload above. Here the commands run
        /// without a caller connection or transaction.
        /// </summary>
        public void Save(DataGridColumnSize entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] pars = GetInsertParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDUser;
                pars[2].Value = entity.FormName;
                pars[3].Value = entity.DataGridViewName;
                pars[4].Value = entity.ColumnName;
                pars[5].Value = entity.ColumnText;
                pars[6].Value = entity.ColumnOrder;
                pars[7].Value = entity.ColumnSize;
                pars[8].Value = entity.ColumnVisible;
                                
                Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_DataGridColumnSize_INSERT, pars);     
            }
            else
            {
                IDbDataParameter[] pars = GetUpdateParameters();
                pars[0].Value = entity.Id;
                pars[1].Value = entity.IDUser;
                pars[2].Value = entity.FormName;
                pars[3].Value = entity.DataGridViewName;
                pars[4].Value = entity.ColumnName;
                pars[5].Value = entity.ColumnText;
                pars[6].Value = entity.ColumnOrder;
                pars[7].Value = entity.ColumnSize;
                pars[8].Value = entity.ColumnVisible;
                
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_DataGridColumnSize_UPDATE, pars);
            }
        }

        /// <summary>
        /// Get insert parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // The parameters are created without values because both Save overloads fill them by
            // index. Reordering or inserting an entry here shifts every index used there.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDDataGridColumnSize", DbType.Guid),
				Database.GetParameter("@IDUser", DbType.Guid),
				Database.GetParameter("@FormName", DbType.String),
				Database.GetParameter("@DataGridViewName", DbType.String),
				Database.GetParameter("@ColumnName", DbType.String),
				Database.GetParameter("@ColumnText", DbType.String),
				Database.GetParameter("@ColumnOrder", DbType.Int32),
				Database.GetParameter("@ColumnSize", DbType.Int32),
				Database.GetParameter("@ColumnVisible", DbType.Int32)
            };
            return param;
        }

        /// <summary>
        /// Get update parameters
        /// </summary>
        /// <returns>IDbDataParameter</returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Uses the same names, types and order as GetInsertParameters. A new array is built on
            // each call, so no parameter objects are shared between commands.
            IDbDataParameter[] param = new IDbDataParameter[]{
				Database.GetParameter("@IDDataGridColumnSize", DbType.Guid),
				Database.GetParameter("@IDUser", DbType.Guid),
				Database.GetParameter("@FormName", DbType.String),
				Database.GetParameter("@DataGridViewName", DbType.String),
				Database.GetParameter("@ColumnName", DbType.String),
				Database.GetParameter("@ColumnText", DbType.String),
				Database.GetParameter("@ColumnOrder", DbType.Int32),
				Database.GetParameter("@ColumnSize", DbType.Int32),
				Database.GetParameter("@ColumnVisible", DbType.Int32)
            };
            return param;
        }

		/// <summary>
		/// Calls the select-all procedure with no parameters, passing 360 and the name
		/// "DataGridColumnSize" to ExecuteDataSet, and returns the DataSet unchanged.
		/// </summary>
		public System.Data.DataSet SelectAll()
        {
			string  storedProcName = SQL_DataGridColumnSize_SELECTAll;
			
			DataSet ds = Database.ExecuteDataSet(storedProcName, CommandType.StoredProcedure, 360, "DataGridColumnSize");
			return ds;
        }
        
        /// <summary>
        /// Select rows from database 
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
			string  storedProcName = SQL_DataGridColumnSize_SELECTAll;
			
			// Makes the same call inside the caller's connection and transaction.
			DataSet ds = Database.ExecuteDataSet(con, ts, storedProcName, CommandType.StoredProcedure, 360, "DataGridColumnSize");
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
            // The where text and the order text are both sent as string parameters. Get passes an
            // empty order string.
            DataSet ds = Database.ExecuteDataSet(SQL_DataGridColumnSize_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "DataGridColumnSize",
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
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_DataGridColumnSize_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "DataGridColumnSize", 
            	Database.GetParameter("@WhereCondition", DbType.String, where), 
				Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Example: for id 3f2504e0-4f89-11d3-9a0c-0305e82c3301, the where text is
        /// IDDataGridColumnSize='3f2504e0-4f89-11d3-9a0c-0305e82c3301', which uses the Guid's
        /// default hyphenated form.
        /// </summary>
        public DataGridColumnSize Get(Guid id)
        {
            // Calls the parameterless SelectDynamic, so the lookup never joins a caller's
            // transaction. Only the first table of the result is read.
            DataTable dt = SelectDynamic(string.Format("IDDataGridColumnSize='{0}'", id), "").Tables[0];
            // With no rows, Get returns null. With more than one row, only the first is mapped.
            if (dt.Rows.Count > 0)
            {
                DataGridColumnSize entity = MappingLocalEntityDataRow.ToEntityDataGridColumnSize(dt.Rows[0]);
                
                return entity;
            }
            return null;
        }
        #endregion
        
       
    }
}
