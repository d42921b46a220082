/*
 * Persists PhanLoaiKH2 rows, each with three values (its key, TenPhanLoaiKH2 and GhiChu), through
 * stored procedures run by the IDatabase passed to the constructor. Save checks the Id: when it is
 * Guid.Empty, Save generates a key and calls the insert procedure, and otherwise it calls the
 * update procedure. In both cases it fills a new three-slot parameter array by index. SelectAll
 * and SelectDynamic return DataSets, and Get builds a key filter for SelectDynamic and maps the
 * first returned row. Each overload that takes a connection and transaction runs inside the
 * caller's unit of work.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class PhanLoaiKH2DAO : IDAO<PhanLoaiKH2>
    {
        /// <summary>
        /// These name stored procedures, not SQL text. Each command below is sent with
        /// CommandType.StoredProcedure.
        /// </summary>
        private const string SQL_PhanLoaiKH2_INSERT = "usp_InsertPhanLoaiKH2";
		private const string SQL_PhanLoaiKH2_UPDATE = "usp_InsertUpdatePhanLoaiKH2";
		private const string SQL_PhanLoaiKH2_DELETE = "usp_DeletePhanLoaiKH2";
        private const string SQL_PhanLoaiKH2_DELETEDYNAMIC = "usp_DeletePhanLoaiKH2Dynamic";
        private const string SQL_PhanLoaiKH2_SELECTAll = "usp_SelectPhanLoaiKH2All";
		private const string SQL_PhanLoaiKH2_SELECTDYNAMIC = "usp_SelectPhanLoaiKH2Dynamic";

        #region IDAO Members

        /// <summary>
        /// This is the only state the class holds, and every call is read through the Database
        /// property.
        /// </summary>
        private IDatabase db = null;

		/// <summary>
		/// A null db is accepted here and fails only when the first method dereferences Database.
		/// </summary>
		public PhanLoaiKH2DAO(IDatabase db)
		{
			this.db=db;
		}

		/// <summary>
		/// The setter lets a caller swap the database after construction; calls already made are
		/// not affected.
		/// </summary>
		public IDatabase Database
		{
			get{return db;}
			set{db=value;}
		}

        public void Delete(Guid iDPhanLoaiKH2, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@IDPhanLoaiKH2", DbType.Guid,iDPhanLoaiKH2)};
            Database.ExecuteNonQuery(con,ts,CommandType.StoredProcedure, SQL_PhanLoaiKH2_DELETE, paramsArray);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH2_DELETEDYNAMIC, paramsArray);
        }

        /// <summary>
        /// This form has no caller transaction, so the delete cannot be rolled back together with
        /// other work done in one.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paramsArray = new IDbDataParameter[1] {Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH2_DELETEDYNAMIC, paramsArray);
        }

        public void Save(PhanLoaiKH2 entity, IDbConnection con, IDbTransaction ts)
        {
            PhanLoaiKH2 entity1 =(PhanLoaiKH2) entity;
            IDbDataParameter[] paramsArray;
            // Only Guid.Empty takes the insert path. A non-empty Id that is not in the table is
            // still sent to the update procedure.
            if (entity.Id == Guid.Empty)
            {
                // The new key is assigned to entity.Id before the parameters are built, so the
                // value at index 0 is the generated key.
                entity.Id = Database.GetGUID();
                // Indexes 0, 1 and 2 correspond to @IDPhanLoaiKH2, @TenPhanLoaiKH2 and @GhiChu in
                // GetInsertParameters; reordering that list would put values into the wrong
                // parameters.
                paramsArray = this.GetInsertParameters();

                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.TenPhanLoaiKH2;
                    paramsArray[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH2_INSERT, paramsArray);
            }
            else
            {
			// The update builder must keep the same three-slot order, because the lines below fill
			// it by the same indexes.
			paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.TenPhanLoaiKH2;
                    paramsArray[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH2_UPDATE, paramsArray);
            }
        }

        /// <summary>
        /// If entity id is empty, using insert statement.
        /// Else, using update statement
        /// </summary>
        /// <param name="entity"></param>
        public void Save(PhanLoaiKH2 entity)
        {
            PhanLoaiKH2 entity1 =(PhanLoaiKH2) entity;
            IDbDataParameter[] paramsArray;
            // This follows the same Empty-versus-set rule as the transactional overload, but runs
            // without a caller connection.
            if (entity.Id == Guid.Empty )
            {
                // entity.Id is changed before the insert executes, so it stays set if
                // ExecuteNonQuery throws.
                entity.Id = Database.GetGUID();
                paramsArray = this.GetInsertParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.TenPhanLoaiKH2;
                    paramsArray[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH2_INSERT, paramsArray);
            }
            else 
            {
                    // A new array is built on each call, so two Saves never share parameter
                    // objects.
                    paramsArray=GetUpdateParameters();
                    paramsArray[0].Value = entity.Id;
                    paramsArray[1].Value = entity.TenPhanLoaiKH2;
                    paramsArray[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH2_UPDATE, paramsArray);
            }
        }

		/// <summary>
		/// Gives each parameter a name and a DbType but no value; the caller sets Value afterwards.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDPhanLoaiKH2",DbType.Guid),
                                                                     Database.GetParameter("@TenPhanLoaiKH2",DbType.String),
                                                                     Database.GetParameter("@GhiChu",DbType.String),

                                                                                                                             };
			return paramsArray;
		}

        
		/// <summary>
		/// Matches GetInsertParameters slot for slot. If a column is added to one, add it to the
		/// other and to both Save overloads.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] paramsArray=new IDbDataParameter[]{

                                                                     Database.GetParameter("@IDPhanLoaiKH2",DbType.Guid),
                                                                     Database.GetParameter("@TenPhanLoaiKH2",DbType.String),
                                                                     Database.GetParameter("@GhiChu",DbType.String),
                                                                                                                             };
			return paramsArray;
		}

        /// <summary>
        /// Sends an empty parameter array and passes 360 and "PhanLoaiKH2" to ExecuteDataSet as
        /// given.
        /// </summary>
        public DataSet SelectAll()
        {
            string query = SQL_PhanLoaiKH2_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "PhanLoaiKH2", new IDbDataParameter[0]);
            return ds;
        }

        /// <summary>
        /// Reads inside the caller's transaction, which lets it see rows written earlier in that
        /// same transaction.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_PhanLoaiKH2_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "PhanLoaiKH2", new IDbDataParameter[0]);
            return ds;
        }

        /// <summary>
        /// Nothing is escaped or checked here; the where and order strings are bound as parameters
        /// exactly as received.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string query = SQL_PhanLoaiKH2_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(query,
                                             CommandType.StoredProcedure,
                                             360, "PhanLoaiKH2", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        /// <summary>
        /// Same as the method above, but runs on the caller's connection and transaction.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_PhanLoaiKH2_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, query,
                                             CommandType.StoredProcedure,
                                             360, "PhanLoaiKH2", new IDbDataParameter[2] { 
                                                      Database.GetParameter("@WhereCondition", DbType.String, where),
                                                      Database.GetParameter("@OrderByExpression", DbType.String, order)
                                                  });
            return ds;
        }

        public PhanLoaiKH2 Get(Guid id)
        {
            // With id 3f2504e0-4f89-11d3-9a0c-0305e82c3301, the where text becomes
            // IDPhanLoaiKH2='3f2504e0-4f89-11d3-9a0c-0305e82c3301'. This call runs outside any
            // caller transaction.
            DataTable dt = SelectDynamic(string.Format("IDPhanLoaiKH2='{0}'",id), "").Tables[0];
            // Tables[0] throws if the DataSet has no tables; an empty table falls through to
            // return null.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is converted, by the mapping helper, even if the filter
                // matched more than one.
                PhanLoaiKH2 entity= Mapping.MappingLocalEntityDataRow.ToEntityPhanLoaiKH2(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
