/*
 * Stores and reads Module records through stored procedures, with each call going through the
 * IDatabase held in db. Save chooses between the insert and update procedures by checking whether
 * the entity's Id is still Guid.Empty, and fills a new positional parameter array from one of two
 * builders. Reads return DataSets. Get narrows SelectDynamic to a single id and maps the first row
 * it finds. Most operations come in pairs: one runs on the caller's connection and transaction,
 * and the other leaves the connection to IDatabase.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class ModuleDAO : IDAO<Module>
    {
        /// <summary>
        /// These are stored procedure names, and each call here runs with
        /// CommandType.StoredProcedure, so they must match the database's procedure names exactly.
        /// </summary>
        private const string SQL_Module_INSERT = "usp_InsertModule";
		private const string SQL_Module_UPDATE = "usp_InsertUpdateModule";
		private const string SQL_Module_DELETE = "usp_DeleteModule";
        private const string SQL_Module_DELETEDYNAMIC = "usp_DeleteModuleDynamic";
        private const string SQL_Module_SELECTAll = "usp_SelectModuleAll";
		private const string SQL_Module_SELECTDYNAMIC = "usp_SelectModuleDynamic";

        #region IDAO Members

        /// <summary>
        /// This field is the class's only state. Each method reaches the database through it by way
        /// of the Database property, so assigning a new value redirects all later calls.
        /// </summary>
        private IDatabase db = null;

		/// <summary>
		/// There is no null check, so a null db shows up as a NullReferenceException on the first
		/// data call.
		/// </summary>
		public ModuleDAO(IDatabase db)
		{
			this.db=db;
		}

		public IDatabase Database
		{
			get{return db;}
			set{db=value;}
		}

        /// <summary>
        /// Runs on the caller's connection and transaction, so the delete commits or rolls back
        /// together with the rest of that unit of work.
        /// </summary>
        public void Delete(Guid iDModule, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@IDModule", DbType.Guid,iDModule)};
            Database.ExecuteNonQuery(con,ts,CommandType.StoredProcedure, SQL_Module_DELETE, paramsArray);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Module_DELETEDYNAMIC, paramsArray);
        }

        /// <summary>
        /// Same as the overload above, but the connection and transaction are left to the IDatabase
        /// overload that takes neither.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Module_DELETEDYNAMIC, paramsArray);
        }

        public void Save(Module entity, IDbConnection con, IDbTransaction ts)
        {
            Module entity1 =(Module) entity;
            IDbDataParameter[] paramsArray;
            // Guid.Empty marks an entity that has not been stored yet. Any other Id goes to the
            // update procedure, and nothing here checks that the row exists.
            if (entity.Id == Guid.Empty)
            {
                // The key is generated here rather than by the procedure, and it is written onto
                // the entity before the insert so it can be sent as @IDModule.
                entity.Id = Database.GetGUID();
                // Values are assigned by index, so indexes 0 and 1 must stay lined up with
                // @IDModule and @ModuleName in GetInsertParameters. Adding a column means changing
                // the builder and both Save overloads.
                paramsArray = this.GetInsertParameters();

                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.ModuleName;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Module_INSERT, paramsArray);
            }
            else
            {
			// Each call gets a new array, so values from one Save never carry over into the next.
			paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.ModuleName;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Module_UPDATE, paramsArray);
            }
        }

        /// <summary>
        /// If entity id is empty, using insert statement.
        /// Else, using update statement
        /// </summary>
        /// <param name="entity"></param>
        public void Save(Module entity)
        {
            Module entity1 =(Module) entity;
            IDbDataParameter[] paramsArray;
            if (entity.Id == Guid.Empty )
            {
                // The Id is set before ExecuteNonQuery runs, so entity.Id keeps the generated
                // value even if the insert throws.
                entity.Id = Database.GetGUID();
                paramsArray = this.GetInsertParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.ModuleName;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Module_INSERT, paramsArray);
            }
            else 
            {
                    paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.ModuleName;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Module_UPDATE, paramsArray);
            }
        }

		/// <summary>
		/// Creates the named, typed parameters without values; Save fills them by position straight
		/// afterwards.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDModule",DbType.Guid),
                                                                     Database.GetParameter("@ModuleName",DbType.String),

                                                                                                                             };
			return paramsArray;
		}

        
		/// <summary>
		/// Uses the same names, types and order as GetInsertParameters, and Save's update branch
		/// relies on that order.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDModule",DbType.Guid),
                                                                     Database.GetParameter("@ModuleName",DbType.String),
                                                                                                                             };
			return paramsArray;
		}

        /// <summary>
        /// Passes 360 and "Module" to ExecuteDataSet as given, with an empty parameter array.
        /// </summary>
        public DataSet SelectAll()
        {
            string query = SQL_Module_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "Module", new IDbDataParameter[0]);
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_Module_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "Module", new IDbDataParameter[0]);
            return ds;
        }

        /// <summary>
        /// Both the filter and the sort expression go to the procedure as plain string parameters.
        /// The caller composes them, as Get does.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string query = SQL_Module_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "Module", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_Module_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "Module", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        /// <summary>
        /// For the id 3f2504e0-4f89-11d3-9a0c-0305e82c3301, the filter becomes
        /// IDModule='3f2504e0-4f89-11d3-9a0c-0305e82c3301', because formatting a Guid gives its
        /// hyphenated form.
        /// </summary>
        public Module Get(Guid id)
        {
            // Indexing Tables[0] assumes the DataSet holds at least one table; if it holds none,
            // the indexer throws.
            DataTable dt = SelectDynamic(string.Format("IDModule='{0}'",id), "").Tables[0];
            // If several rows match, only the first is mapped. If none match, the method returns
            // null instead of throwing.
            if (dt.Rows.Count > 0)
            {
                Module entity= Mapping.MappingLocalEntityDataRow.ToEntityModule(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
