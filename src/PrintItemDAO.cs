/*
 * Stores and loads PrintItem rows through stored procedures run by the IDatabase given to the
 * constructor. Each PrintItem holds a page id, a name, an X/Y position and a size in integers, a
 * data field and a data source id. Save inserts when the Id is Guid.Empty, first assigning a new
 * Guid, and otherwise updates, filling parameter arrays by position. Get reuses SelectDynamic with
 * an id filter and maps the first row into an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class PrintItemDAO:GALRIVAN.Interface.IDAO<PrintItem>
    {
        #region Local Constaint
		        /// <summary>
		        /// Procedure names used by the methods below; the update path in Save runs the
		        /// "InsertUpdate" procedure named here.
		        /// </summary>
		        private const string SQL_PrintItem_INSERT = "usp_InsertPrintItem";
        private const string SQL_PrintItem_UPDATE = "usp_InsertUpdatePrintItem";
        private const string SQL_PrintItem_DELETE = "usp_DeletePrintItem";
        private const string SQL_PrintItem_DELETEDYNAMIC = "usp_DeletePrintItemDynamic";
        private const string SQL_PrintItem_SELECTAll = "usp_SelectPrintItemAll";
        private const string SQL_PrintItem_SELECTDYNAMIC = "usp_SelectPrintItemDynamic";
        #endregion

		#region Init Database Conection

		/// <summary>
		/// Every operation reaches the database only through this field, by way of the Database
		/// property.
		/// </summary>
		private IDatabase db = null;

		/// <summary>
		/// The IDatabase is stored without checks; a null value fails only when a method first uses
		/// Database.
		/// </summary>
		public PrintItemDAO(IDatabase db)
		{

			this.db = db;
		}

		/// <summary>
		/// Setting this sends later selects, saves, deletes and parameter creation to a different
		/// IDatabase.
		/// </summary>
		public IDatabase Database
		{
			get { return db; }
			set { db = value; }
		}

		#endregion

		#region Delete

		/// <summary>
		/// Deletes by the single Guid key, inside the caller's transaction, so a rollback there
		/// undoes the delete.
		/// </summary>
		public void Delete(Guid iDPrintItem, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@IDPrintItem" , DbType.Guid ,iDPrintItem)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure,SQL_PrintItem_DELETE, parameters);
          }

		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PrintItem_DELETEDYNAMIC, parameters);
          }

		/// <summary>
		/// Same delete as the overload above, run without a caller connection or transaction.
		/// </summary>
		public void DeleteDynamic(string where)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintItem_DELETEDYNAMIC, parameters);
          }

		#endregion

		#region Save

		public void Save(PrintItem entity, IDbConnection con, IDbTransaction ts)
          {


              PrintItem obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    // Id is set before the insert runs, so a failed insert still leaves a
                    // non-empty Id and a retry is routed to the update procedure.
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    // Positions 0 to 8 must match the order in GetInsertParameters; X, Y, Width
                    // and Height fill the four Int32 slots at indices 3 to 6.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDPrintPage;
                    parameters[2].Value = entity.PrintItemName;
                    parameters[3].Value = entity.X;
                    parameters[4].Value = entity.Y;
                    parameters[5].Value = entity.Width;
                    parameters[6].Value = entity.Height;
                    parameters[7].Value = entity.DataField;
                    parameters[8].Value = entity.IDPrintDataSource;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PrintItem_INSERT, parameters);
               }
               else
               {
                    // The update array has the same nine entries in the same order, so the index
                    // assignments mirror the insert branch.
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDPrintPage;
                    parameters[2].Value = entity.PrintItemName;
                    parameters[3].Value = entity.X;
                    parameters[4].Value = entity.Y;
                    parameters[5].Value = entity.Width;
                    parameters[6].Value = entity.Height;
                    parameters[7].Value = entity.DataField;
                    parameters[8].Value = entity.IDPrintDataSource;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PrintItem_UPDATE, parameters);
               }
          }

          /// <summary>
          /// Same insert-or-update logic, but each call runs outside any caller transaction.
          /// </summary>
          public void Save(PrintItem entity)
          {


              PrintItem obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDPrintPage;
                    parameters[2].Value = entity.PrintItemName;
                    parameters[3].Value = entity.X;
                    parameters[4].Value = entity.Y;
                    parameters[5].Value = entity.Width;
                    parameters[6].Value = entity.Height;
                    parameters[7].Value = entity.DataField;
                    parameters[8].Value = entity.IDPrintDataSource;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintItem_INSERT, parameters);
               }
               else
               {
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDPrintPage;
                    parameters[2].Value = entity.PrintItemName;
                    parameters[3].Value = entity.X;
                    parameters[4].Value = entity.Y;
                    parameters[5].Value = entity.Width;
                    parameters[6].Value = entity.Height;
                    parameters[7].Value = entity.DataField;
                    parameters[8].Value = entity.IDPrintDataSource;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintItem_UPDATE, parameters);
               }
          }

		#endregion

		#region CreateParameter
		/// <summary>
		/// A fresh array on every call keeps values from earlier saves out of this one. Types are
		/// fixed here, and Save supplies the values by index.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDPrintItem", DbType.Guid) ,
										Database.GetParameter("@IDPrintPage", DbType.Guid) ,
										Database.GetParameter("@PrintItemName", DbType.String) ,
																										  Database.GetParameter("@X", DbType.Int32) ,
																										  Database.GetParameter("@Y", DbType.Int32) ,
																										  Database.GetParameter("@Width", DbType.Int32) ,
																										  Database.GetParameter("@Height", DbType.Int32) ,
										Database.GetParameter("@DataField", DbType.String) ,
																										  Database.GetParameter("@IDPrintDataSource", DbType.Guid) ,
										   };
			return parameters;
		}

		/// <summary>
		/// Has the same layout as the insert list; changing either list means updating both lists
		/// and Save's indices.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDPrintItem", DbType.Guid) ,
										Database.GetParameter("@IDPrintPage", DbType.Guid) ,
										Database.GetParameter("@PrintItemName", DbType.String) ,
																										  Database.GetParameter("@X", DbType.Int32) ,
																										  Database.GetParameter("@Y", DbType.Int32) ,
																										  Database.GetParameter("@Width", DbType.Int32) ,
																										  Database.GetParameter("@Height", DbType.Int32) ,
										Database.GetParameter("@DataField", DbType.String) ,
																										  Database.GetParameter("@IDPrintDataSource", DbType.Guid) ,
										   };
			return parameters;
		}
		#endregion

		#region Select
		/// <summary>
		/// Returns every row in a DataSet table named "PrintItem".
		/// </summary>
		public DataSet SelectAll()
		{
		   string sql = SQL_PrintItem_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PrintItem");

		   return ds;
		}

		/// <summary>
		/// Reads through the caller's connection and transaction, so it sees that transaction's
		/// current state.
		/// </summary>
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
		   string sql = SQL_PrintItem_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PrintItem");

		   return ds;
		}

		/// <summary>
		/// The filter and sort strings are handed to the procedure as text; an empty order string,
		/// as Get passes, is allowed.
		/// </summary>
		public DataSet SelectDynamic(string where, string order)
		{
			string sql = SQL_PrintItem_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PrintItem",
			Database.GetParameter("@WhereCondition", DbType.String, where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));
			return ds;
		}

		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sql = SQL_PrintItem_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "PrintItem",
			Database.GetParameter("@WhereCondition", DbType.String, @where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));

			return ds;
		}

		/// <summary>
		/// Builds the filter IDPrintItem='&lt;guid&gt;' from the Guid's default string form. It
		/// needs at least one table in the result, maps only the first row, and returns null when
		/// nothing matches.
		/// </summary>
		public PrintItem Get(Guid id)
		{
		  DataTable dt = SelectDynamic(string.Format("IDPrintItem='{0}'", id), "").Tables[0];
		  PrintItem entity=null;
		  if(dt.Rows.Count>0)
		  {
			   entity=MappingLocalEntityDataRow.ToEntityPrintItem(dt.Rows[0]);
			   return entity;
		  }
          return null;
		}

		#endregion
    }
}
