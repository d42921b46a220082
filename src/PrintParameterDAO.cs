/*
 * Reads and writes PrintParameter rows through stored procedures via the injected IDatabase. Each
 * row has five values: its own key, the IDPrintDataSource key, PrintParameterName,
 * PrintParameterType and Value. Save generates a key and inserts when Id is Guid.Empty, and
 * otherwise updates. In both cases it fills a new five-slot parameter array in the fixed order set
 * by the two builder methods. SelectAll and SelectDynamic return DataSets, and Get uses
 * SelectDynamic with a key filter and maps the first row into a PrintParameter. Methods that take
 * a connection and transaction run inside the caller's work, and the other methods leave the
 * connection to IDatabase.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class PrintParameterDAO : IDAO<PrintParameter>
    {
        /// <summary>
        /// These are stored procedure names. The commands are built with
        /// CommandType.StoredProcedure, so a renamed procedure must be renamed here too.
        /// </summary>
        private const string SQL_PrintParameter_INSERT = "usp_InsertPrintParameter";
		private const string SQL_PrintParameter_UPDATE = "usp_InsertUpdatePrintParameter";
		private const string SQL_PrintParameter_DELETE = "usp_DeletePrintParameter";
        private const string SQL_PrintParameter_DELETEDYNAMIC = "usp_DeletePrintParameterDynamic";
        private const string SQL_PrintParameter_SELECTAll = "usp_SelectPrintParameterAll";
		private const string SQL_PrintParameter_SELECTDYNAMIC = "usp_SelectPrintParameterDynamic";

        #region IDAO Members

        /// <summary>
        /// All database access goes through this field, read through the Database property.
        /// </summary>
        private IDatabase db = null;

		/// <summary>
		/// Stores the given IDatabase without checking it; a null value fails on the first call
		/// through Database.
		/// </summary>
		public PrintParameterDAO(IDatabase db)
		{
			this.db=db;
		}

		/// <summary>
		/// Reassigning this property affects every later call on this instance.
		/// </summary>
		public IDatabase Database
		{
			get{return db;}
			set{db=value;}
		}

        public void Delete(Guid iDPrintParameter, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@IDPrintParameter", DbType.Guid,iDPrintParameter)};
            Database.ExecuteNonQuery(con,ts,CommandType.StoredProcedure, SQL_PrintParameter_DELETE, paramsArray);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintParameter_DELETEDYNAMIC, paramsArray);
        }

        /// <summary>
        /// This delete uses the IDatabase overload without a caller transaction, so a later
        /// rollback elsewhere does not undo it.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintParameter_DELETEDYNAMIC, paramsArray);
        }

        public void Save(PrintParameter entity, IDbConnection con, IDbTransaction ts)
        {
            PrintParameter entity1 =(PrintParameter) entity;
            IDbDataParameter[] paramsArray;
            // Guid.Empty marks an unsaved PrintParameter. Any other Id takes the update path, even
            // if no matching row exists.
            if (entity.Id == Guid.Empty)
            {
                // The key comes from Database.GetGUID and is stored on the entity before the
                // insert, so the same value goes out as @IDPrintParameter.
                entity.Id = Database.GetGUID();
                // Positions 0 to 4 map to @IDPrintParameter, @IDPrintDataSource,
                // @PrintParameterName, @PrintParameterType and @Value, in that order.
                paramsArray = this.GetInsertParameters();

                    paramsArray[0].Value = entity.Id;
                    // IDPrintDataSource is bound with DbType.Guid, unlike the three string fields
                    // that follow.
                    paramsArray[1].Value = entity.IDPrintDataSource;
                    paramsArray[2].Value = entity.PrintParameterName;
                    paramsArray[3].Value = entity.PrintParameterType;
                    // Slot 4 is the @Value parameter, which receives the entity's Value property;
                    // it is not the Value of a parameter object.
                    paramsArray[4].Value = entity.Value;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintParameter_INSERT, paramsArray);
            }
            else
            {
			// The update array has the same five slots in the same order, which the index
			// assignments below rely on.
			paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.IDPrintDataSource;
                    paramsArray[2].Value = entity.PrintParameterName;
                    paramsArray[3].Value = entity.PrintParameterType;
                    paramsArray[4].Value = entity.Value;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintParameter_UPDATE, paramsArray);
            }
        }

        /// <summary>
        /// If entity id is empty, using insert statement.
        /// Else, using update statement
        /// </summary>
        /// <param name="entity"></param>
        public void Save(PrintParameter entity)
        {
            PrintParameter entity1 =(PrintParameter) entity;
            IDbDataParameter[] paramsArray;
            // This is the same insert-or-update decision as the transactional overload, but it
            // runs without a caller connection.
            if (entity.Id == Guid.Empty )
            {
                // entity.Id is already set when ExecuteNonQuery runs, so it stays set even if the
                // insert throws.
                entity.Id = Database.GetGUID();
                paramsArray = this.GetInsertParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.IDPrintDataSource;
                    paramsArray[2].Value = entity.PrintParameterName;
                    paramsArray[3].Value = entity.PrintParameterType;
                    paramsArray[4].Value = entity.Value;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintParameter_INSERT, paramsArray);
            }
            else 
            {
                    // Each call builds a new array, so parameter objects and their values are not
                    // reused between Saves.
                    paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.IDPrintDataSource;
                    paramsArray[2].Value = entity.PrintParameterName;
                    paramsArray[3].Value = entity.PrintParameterType;
                    paramsArray[4].Value = entity.Value;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintParameter_UPDATE, paramsArray);
            }
        }

		/// <summary>
		/// Returns five named, typed parameters with no values; Save assigns values by index
		/// straight afterwards.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDPrintParameter",DbType.Guid),
                                                                     Database.GetParameter("@IDPrintDataSource",DbType.Guid),
                                                                     Database.GetParameter("@PrintParameterName",DbType.String),
                                                                     Database.GetParameter("@PrintParameterType",DbType.String),
                                                                     Database.GetParameter("@Value",DbType.String),

                                                                                                                             };
			return paramsArray;
		}

        
		/// <summary>
		/// Kept in the same order as GetInsertParameters. A change to one list needs the same
		/// change in the other and in both Save overloads.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDPrintParameter",DbType.Guid),
                                                                     Database.GetParameter("@IDPrintDataSource",DbType.Guid),
                                                                     Database.GetParameter("@PrintParameterName",DbType.String),
                                                                     Database.GetParameter("@PrintParameterType",DbType.String),
                                                                     Database.GetParameter("@Value",DbType.String),
                                                                                                                             };
			return paramsArray;
		}

        /// <summary>
        /// Passes an empty parameter array, and 360 and "PrintParameter" go to ExecuteDataSet as
        /// given.
        /// </summary>
        public DataSet SelectAll()
        {
            string query = SQL_PrintParameter_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "PrintParameter", new IDbDataParameter[0]);
            return ds;
        }

        /// <summary>
        /// Runs on the caller's connection and transaction, so it reads within that same unit of
        /// work.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_PrintParameter_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "PrintParameter", new IDbDataParameter[0]);
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string query = SQL_PrintParameter_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "PrintParameter", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        /// <summary>
        /// Same as the method above, but uses the caller's connection and transaction.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_PrintParameter_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "PrintParameter", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        public PrintParameter Get(Guid id)
        {
            // For id 3f2504e0-4f89-11d3-9a0c-0305e82c3301, the where text becomes
            // IDPrintParameter='3f2504e0-4f89-11d3-9a0c-0305e82c3301', with an empty order string.
            // Tables[0] throws if the DataSet holds no tables.
            DataTable dt = SelectDynamic(string.Format("IDPrintParameter='{0}'",id), "").Tables[0];
            // A matching row leads to the mapping below, and a table with no rows falls through to
            // null.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is converted by the mapping helper, even if the filter
                // returned several.
                PrintParameter entity= Mapping.MappingLocalEntityDataRow.ToEntityPrintParameter(dt.Rows[0]);
                return entity;
            }
            // A missing row gives null rather than an exception, so callers need to check the
            // result.
            return null;
        }
        #endregion
    }
}
