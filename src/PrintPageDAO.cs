/*
 * Stores and reads PrintPage entities through stored procedures on an injected IDatabase,
 * returning query results as DataSets whose table is named PrintPage. Save writes six positional
 * values, including an Int32 page index and a Binary image value, to either the insert or the
 * update procedure, depending on whether Id is Guid.Empty. Most operations have overloads with and
 * without a caller-supplied connection and transaction. Alongside the standard select methods,
 * SelectDynamicNoImage runs a separate procedure with the same where and order parameters and the
 * same table name. Get reads one entity by key through SelectDynamic.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using System.Data.SqlClient;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
	public class PrintPageDAO : IDAO<PrintPage>
	{
		#region Fields
		/// <summary>
		/// Each name is run with CommandType.StoredProcedure and must match a database procedure
		/// exactly; SQL_PrintPage_SELECTDYNAMICNOIMAGE is used only by the SelectDynamicNoImage
		/// overloads.
		/// </summary>
		private const string SQL_PrintPage_INSERT = "usp_InsertPrintPage";
		private const string SQL_PrintPage_UPDATE = "usp_InsertUpdatePrintPage";
		private const string SQL_PrintPage_DELETE = "usp_DeletePrintPage";
		private const string SQL_PrintPage_DELETEDYNAMIC = "usp_DeletePrintPageDynamic";
		private const string SQL_PrintPage_SELECTAll = "usp_SelectPrintPageAll";
		private const string SQL_PrintPage_SELECTDYNAMIC = "usp_SelectPrintPageDynamic";
        private const string SQL_PrintPage_SELECTDYNAMICNOIMAGE = "usp_extend_SelectPrintPageDynamicNoImage";

		/// <summary>
		/// All methods go through this field via the Database property; the constructor sets it and
		/// the setter can replace it for later calls.
		/// </summary>
		private IDatabase db = null;
		#endregion
		#region Consstructors
		public PrintPageDAO(IDatabase db)
		{
			this.db = db;
		}
		#endregion

		#region IDAO<PrintPage> Members

		public IDatabase Database
		{
			get
			{
				return db;
			}
			set
			{
				db = value;
			}
		}

		/// <summary>
		/// Method  DELETE
		/// </summary>
		/// <param name="iDPrintPage"></param>
		public void Delete(Guid iDPrintPage, IDbConnection con, IDbTransaction ts)
		{
			// Deletes by @IDPrintPage within the caller's connection and transaction; this
			// operation has no overload without them.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@IDPrintPage", DbType.Guid, iDPrintPage)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintPage_DELETE, parameters);
		}


		/// <summary>
		/// Method  DELETEDYNAMIC
		/// </summary>
		/// <param name="where"></param>
		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
		{
			// @WhereCondition carries the caller's text as one string, so the dynamic delete
			// procedure decides how that condition is applied.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintPage_DELETEDYNAMIC, parameters);
		}
		public void DeleteDynamic(string where)
		{
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			// Same as the overload above, through the ExecuteNonQuery call without a connection or
			// transaction.
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintPage_DELETEDYNAMIC, parameters);
		}

        public void Save(PrintPage entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
		    // Guid.Empty means new: entity.Id is set from Database.GetGUID before the insert
		    // executes, so a failed insert leaves the entity with a key and a second Save would
		    // choose the update procedure.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				// Index map from GetInsertParameters: 0 @IDPrintPage, 1 @IDPrintService, 2
				// @PrintPageName, 3 @PageIndex (Int32), 4 @ImagePath (Binary), 5
				// @IDPrintDataSource; inserting a slot shifts every later index.
				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPrintService;
				parameters[2].Value = entity.PrintPageName;
				parameters[3].Value = entity.PageIndex;
				parameters[4].Value = entity.ImagePath;
				parameters[5].Value = entity.IDPrintDataSource;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintPage_INSERT, parameters);
			}
			else
			{
				// A non-empty Id is sent to the update procedure without first checking that the
				// row exists.
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPrintService;
				parameters[2].Value = entity.PrintPageName;
				parameters[3].Value = entity.PageIndex;
				parameters[4].Value = entity.ImagePath;
				parameters[5].Value = entity.IDPrintDataSource;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintPage_UPDATE, parameters);
			}
		}

	    public void Save(PrintPage entity)
		{
			PrintPage obj = entity;
			IDbDataParameter[] parameters;
		    // Same branching and six-slot mapping as the transactional Save, using the
		    // ExecuteNonQuery call without a connection or transaction.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPrintService;
				parameters[2].Value = entity.PrintPageName;
				parameters[3].Value = entity.PageIndex;
				parameters[4].Value = entity.ImagePath;
				parameters[5].Value = entity.IDPrintDataSource;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintPage_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPrintService;
				parameters[2].Value = entity.PrintPageName;
				parameters[3].Value = entity.PageIndex;
				parameters[4].Value = entity.ImagePath;
				parameters[5].Value = entity.IDPrintDataSource;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintPage_UPDATE, parameters);
			}
		}

		/// <summary>
		/// Get the paramete datatypes for insert
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetInsertParameters()
		{
            // A fresh array on each call; @ImagePath is declared Binary and @PageIndex Int32, so
            // the values Save assigns to slots 4 and 3 must suit those types.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDPrintPage", DbType.Guid)
					,Database.GetParameter("@IDPrintService", DbType.Guid)
					,Database.GetParameter("@PrintPageName", DbType.String)
					,Database.GetParameter("@PageIndex", DbType.Int32)
					,Database.GetParameter("@ImagePath", DbType.Binary)
					,Database.GetParameter("@IDPrintDataSource", DbType.Guid)
			};

			return parameters;
		}

		/// <summary>
		/// Get the paramete datatypes for update
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetUpdateParameters()
		{
            // Same six names, types and order as the insert list, so both Save branches share one
            // index map.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDPrintPage", DbType.Guid)
					,Database.GetParameter("@IDPrintService", DbType.Guid)
					,Database.GetParameter("@PrintPageName", DbType.String)
					,Database.GetParameter("@PageIndex", DbType.Int32)
					,Database.GetParameter("@ImagePath", DbType.Binary)
					,Database.GetParameter("@IDPrintDataSource", DbType.Guid)
			};

			return parameters;
		}

		/// <summary>
		/// Method  SELECTALL
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectAll()
		{
			string procedureName = SQL_PrintPage_SELECTAll;
			// The result table is named PrintPage; every select call here passes the same 360.
			DataSet dataSet = Database.ExecuteDataSet(procedureName, CommandType.StoredProcedure, 360, "PrintPage");
			
			return dataSet;
			
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string procedureName = SQL_PrintPage_SELECTAll;
			DataSet dataSet = Database.ExecuteDataSet(con, ts, procedureName, CommandType.StoredProcedure, 360, "PrintPage");
			
			return dataSet;
			
		}
		/// <summary>
		/// Method SELECTDYNAMIC
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectDynamic(string where, string order)
		{
            // Where and order are passed through unchanged as strings; Get supplies an empty
            // order.
            DataSet dataSet = Database.ExecuteDataSet(SQL_PrintPage_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "PrintPage",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
		{
            DataSet dataSet = Database.ExecuteDataSet(con, ts, SQL_PrintPage_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "PrintPage",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public PrintPage Get(Guid id) {
			// The condition embeds the Guid's default text form, e.g.
			// IDPrintPage='1b4e28ba-2fa1-11d2-883f-0016d3cca427', and only Tables[0] is read.
			DataTable dataTable = SelectDynamic(String.Format("IDPrintPage='{0}'", id), "").Tables[0];
			// Only the first row becomes an entity; an empty table makes the method return null.
			if (dataTable.Rows.Count > 0) {
				PrintPage printPage = Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPrintPage(dataTable.Rows[0]);
				return printPage;
			}
			return null;
		}
        /// <summary>
        /// Takes the same parameters and table name as SelectDynamic but calls the NoImage
        /// procedure, so callers can read both results with the table name PrintPage.
        /// </summary>
        public DataSet SelectDynamicNoImage(string where, string order)
        {
            DataSet dataSet = Database.ExecuteDataSet(SQL_PrintPage_SELECTDYNAMICNOIMAGE, CommandType.StoredProcedure,
                360, "PrintPage",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
            return dataSet;
        }
        /// <summary>
        /// Transactional form of SelectDynamicNoImage, passing con and ts to ExecuteDataSet ahead
        /// of the procedure name.
        /// </summary>
        public DataSet SelectDynamicNoImage(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            DataSet dataSet = Database.ExecuteDataSet(con, ts, SQL_PrintPage_SELECTDYNAMICNOIMAGE, CommandType.StoredProcedure,
                360, "PrintPage",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
            return dataSet;
        }
		#endregion
	}
}
