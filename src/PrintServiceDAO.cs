/*
 * Stores and reads PrintService records through an IDatabase by calling the stored procedures
 * named in the constants, following the same pattern as the other DAO classes here. Save chooses
 * insert when Id is Guid.Empty, first writing a new key from Database.GetGUID into the entity, and
 * update otherwise. Both paths fill a two-slot parameter array, key first and PrintServiceName
 * second. Most operations have one overload that runs on a caller's connection and transaction and
 * one that leaves connection handling to IDatabase. Get builds a where clause from the key and
 * maps the first returned row, or returns null.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Holds no state besides the IDatabase in db, read through the Database property by every
    /// method.
    /// </summary>
    public class PrintServiceDAO : IDAO<PrintService>
    {
        #region Store Procedure	SQL

		/// <summary>
		/// Names of the stored procedures; the insert or update procedure is chosen by Save, and
		/// the dynamic ones take where and order text as string parameters.
		/// </summary>
		const string SQL_PrintService_INSERT = "usp_InsertPrintService";
        const string SQL_PrintService_UPDATE = "usp_InsertUpdatePrintService";
        const string SQL_PrintService_DELETE = "usp_DeletePrintService";
        const string SQL_PrintService_DELETEDYNAMIC = "usp_DeletePrintServiceDynamic";
        const string SQL_PrintService_SELECTAll = "usp_SelectPrintServiceAll";
        const string SQL_PrintService_SELECTDYNAMIC = "usp_SelectPrintServiceDynamic";
       
        #endregion

        /// <summary>
        /// If this is null, each method throws a NullReferenceException at its first Database call.
        /// </summary>
        IDatabase db = null;

        public PrintServiceDAO(IDatabase db)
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
        public void Delete(Guid iDPrintService, IDbConnection con, IDbTransaction ts)
        {
            // The key is passed as a typed Guid parameter on the caller's connection and
            // transaction.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@IDPrintService", DbType.Guid, iDPrintService)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintService_DELETE, parameters);
        }

        //Delete by where
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The whole where text is one string parameter; its effect, including on null or empty
            // input, is decided inside the dynamic delete procedure.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintService_DELETEDYNAMIC, parameters);
        }
        //Delete by where
        public void DeleteDynamic(string where)
        {
            // Passes no connection or transaction, so connection handling is left to IDatabase.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintService_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// For example, a PrintService whose Id is Guid.Empty gets a new key and goes to the insert
        /// procedure; one with any other Id goes to update, whether or not a row exists.
        /// </summary>
        public void Save(PrintService entity, IDbConnection con, IDbTransaction ts)
        {
            PrintService objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                // The key is set before the insert runs, so after a failed insert the entity keeps
                // it and a second Save would update instead.
                entity.Id = Database.GetGUID();
                // Slot 0 is the key and slot 1 the name, matching GetInsertParameters.
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.PrintServiceName;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,SQL_PrintService_INSERT, insertParameters);
            }
            else
            {
                // The update uses the same two slots, with the existing key in slot 0.
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.PrintServiceName;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,SQL_PrintService_UPDATE, updateParameters);
            }
        }


        /// <summary>
        /// Same logic as the transactional overload, with ExecuteNonQuery given no connection or
        /// transaction.
        /// </summary>
        public void Save(PrintService entity)
        {
            PrintService objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.PrintServiceName;
                Database.ExecuteNonQuery(CommandType.StoredProcedure,SQL_PrintService_INSERT, insertParameters);
            }
            else
            {
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.PrintServiceName;
                Database.ExecuteNonQuery(CommandType.StoredProcedure,SQL_PrintService_UPDATE, updateParameters);
            }
        }

        //Get Parameter
        private IDbDataParameter[] GetInsertParameters()
        {
            // A fresh unvalued array is built per call; names and types must match the insert
            // procedure.
            IDbDataParameter[] insertParameters = {
				Database.GetParameter("@IDPrintService", DbType.Guid),
				Database.GetParameter("@PrintServiceName", DbType.String)
			}; return insertParameters;
        }

        /// <summary>
        /// Same names and order as the insert array, which Save's update branch relies on by index.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] updateParameters = {
				Database.GetParameter("@IDPrintService", DbType.Guid),
				Database.GetParameter("@PrintServiceName", DbType.String)
			}; return updateParameters;
        }
        //Select All
		public DataSet SelectAll()
        {
            // The returned DataSet holds one table named PrintService.
            string sql = SQL_PrintService_SELECTAll;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PrintService");
        }

        //Select all
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Runs on the caller's connection and transaction, so it sees rows written earlier in
            // that transaction.
            string sql = SQL_PrintService_SELECTAll;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PrintService");
        } 
        //select by where and order
        public DataSet SelectDynamic(string where, string order)
        {
            // Where and order texts are passed to the procedure as string parameters; Get passes
            // an empty order.
            string sql = SQL_PrintService_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			};

            return   Database.ExecuteDataSet(sql,CommandType.StoredProcedure,360,"PrintService",parameters);

        }
         //select by where and order
        public DataSet SelectDynamic(string where, string order, IDbConnection con,IDbTransaction ts)
        {
            // Transactional form with the same parameters and table name.
            string sql = SQL_PrintService_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			}; return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PrintService", parameters);

        }
        

        #endregion

        #region Get Interface


        /// <summary>
        /// Formats the key into a where clause like IDPrintService='…', maps only the first
        /// returned row, and returns null when none match.
        /// </summary>
        public PrintService Get(Guid id)
        {
            // Tables[0] requires the dynamic select to return at least one result set.
            DataTable dt = SelectDynamic(string.Format("IDPrintService='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                PrintService item = MappingLocalEntityDataRow.ToEntityPrintService(dt.Rows[0]);
                return item;
            }
            return null;
        }

        #endregion 
      
    }
}
