/*
 * Reads and writes ChungLoaiThietBi rows by calling named stored procedures through an IDatabase.
 * Entity fields become positional parameters, and query results come back as DataSets or as a
 * single mapped entity. Most operations have two overloads: one runs on a connection and
 * transaction the caller supplies, the other passes none to the IDatabase. Save chooses insert or
 * update by checking whether the entity's Id is Guid.Empty, and fills parameter arrays that two
 * private helpers build fresh on each call. Get reuses SelectDynamic with a where string built
 * from the id and maps the first returned row.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Implements IDAO&lt;ChungLoaiThietBi&gt;. Its only instance state is the IDatabase reference,
    /// and every method reaches it through the Database property rather than the field.
    /// </summary>
    public  class ChungLoaiThietBiDAO : IDAO<ChungLoaiThietBi>
    {
        #region - Define -
        // Store Procedures Name
        private const string SQL_ChungLoaiThietBi_INSERT = "usp_InsertChungLoaiThietBi";
        /// <summary>
        /// The update branch of Save calls this procedure. Its parameter list is identical to the
        /// insert one, name for name and type for type.
        /// </summary>
        private const string SQL_ChungLoaiThietBi_UPDATE = "usp_InsertUpdateChungLoaiThietBi";
        private const string SQL_ChungLoaiThietBi_DELETE = "usp_DeleteChungLoaiThietBi";
        /// <summary>
        /// The two dynamic procedures take caller-built where and order text as single string
        /// parameters, and the procedure decides how to apply that text.
        /// </summary>
        private const string SQL_ChungLoaiThietBi_DELETEDYNAMIC = "usp_DeleteChungLoaiThietBiDynamic";
        private const string SQL_ChungLoaiThietBi_SELECTAll = "usp_SelectChungLoaiThietBiAll";
        private const string SQL_ChungLoaiThietBi_SELECTDYNAMIC = "usp_SelectChungLoaiThietBiDynamic";
        /// <summary>
        /// Set by the constructor and replaceable through Database; while it is null, every method
        /// throws on its first Database access.
        /// </summary>
        private IDatabase db = null;
     
        #endregion

        #region - Constructor -

        public ChungLoaiThietBiDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region - Properties -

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

        #endregion

        #region - Methods -

        /// <summary>
        /// Delete record from DB
        /// </summary>
        /// <param name="iDChungLoaiThietBi">IDChungLoaiThietBi</param>
        public void Delete(Guid iDChungLoaiThietBi, IDbConnection con, IDbTransaction ts)
        {
            // Delete by id has only a transactional overload. The id goes in as a Guid parameter
            // that already carries its value.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid, iDChungLoaiThietBi),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_ChungLoaiThietBi_DELETE, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_ChungLoaiThietBi_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
       public void DeleteDynamic(string where)
        {
            // Same procedure and parameter as the overload above, but no caller connection or
            // transaction is passed, so connection handling is left to this ExecuteNonQuery
            // overload.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(CommandType.StoredProcedure,
                SQL_ChungLoaiThietBi_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">ChungLoaiThietBi entity</param>
        public void Save(ChungLoaiThietBi entity, IDbConnection con, IDbTransaction ts)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // Guid.Empty marks a new entity. A fresh id from Database.GetGUID is written into the
            // entity before the insert runs, so the caller can read it afterwards. If the insert
            // throws, the entity keeps that id, and a later Save takes the update branch.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // The indexes follow the order in GetInsertParameters: 0 is the id, 1 is
                // TenChungLoaiThietBi, 2 is GhiChu. A new column must be added to the builder and
                // at the same index in both Save overloads.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenChungLoaiThietBi;
                                                 parameters[2].Value = entity.GhiChu;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_ChungLoaiThietBi_INSERT, parameters);
            }
            else
            {
                // A non-empty id is sent unchanged to the update procedure; nothing here checks
                // that a row with that id exists.
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenChungLoaiThietBi;
                                                 parameters[2].Value = entity.GhiChu;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_ChungLoaiThietBi_UPDATE, parameters);
            }
        }
        
        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">ChungLoaiThietBi entity</param>
        public void Save(ChungLoaiThietBi entity)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // Same branching and index order as the transactional Save, with no con or ts passed
            // to ExecuteNonQuery.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenChungLoaiThietBi;
                                                 parameters[2].Value = entity.GhiChu;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_ChungLoaiThietBi_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenChungLoaiThietBi;
                                                 parameters[2].Value = entity.GhiChu;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_ChungLoaiThietBi_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Get InsertParameter from Stored Insert
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // The parameters are created without values, and Save fills them by position. A new
            // array on each call keeps one Save's values out of another's.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
                    Database.GetParameter("@TenChungLoaiThietBi", DbType.String),
                                         Database.GetParameter("@GhiChu", DbType.String),
                  
                };

            return parameters;
        }

        /// <summary>
        /// Get UpdateParameter from Stored Update
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Kept identical to GetInsertParameters so that both Save branches can assign by the
            // same indexes.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
                    Database.GetParameter("@TenChungLoaiThietBi", DbType.String),
                                         Database.GetParameter("@GhiChu", DbType.String),
                  
                };

            return parameters;
        }
       
        /// <summary>
        /// Select all record from DB
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
            string commandText = SQL_ChungLoaiThietBi_SELECTAll;

            // Passes an empty parameter array, the fixed value 360 and the label
            // "ChungLoaiThietBi" to ExecuteDataSet, and returns its DataSet unchanged.
            DataSet dsReturn = Database.ExecuteDataSet
                (commandText, CommandType.StoredProcedure, 360, "ChungLoaiThietBi", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select all record from DB with connection
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_ChungLoaiThietBi_SELECTAll;

            DataSet dsReturn = Database.ExecuteDataSet
                (con, ts,commandText, CommandType.StoredProcedure, 360, "ChungLoaiThietBi", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>ChungLoaiThietBi collection</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string commandText = SQL_ChungLoaiThietBi_SELECTDYNAMIC;

            // The where and order strings go through untouched as two string parameters; Get
            // passes "" for order.
            DataSet ds = Database.ExecuteDataSet(
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "ChungLoaiThietBi",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>ChungLoaiThietBi collection</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_ChungLoaiThietBi_SELECTDYNAMIC;

            DataSet ds = Database.ExecuteDataSet(
                    con,ts,
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "ChungLoaiThietBi",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }
        /// <summary>
        /// Get record from DB by id
        /// </summary>
        /// <param name="id">IDChungLoaiThietBi</param>
        /// <returns>ChungLoaiThietBi entity or null</returns>
        public ChungLoaiThietBi Get(Guid id)
        {
            // For the id 3f2504e0-4f89-11d3-9a0c-0305e82c3301, string.Format gives
            // IDChungLoaiThietBi='3f2504e0-4f89-11d3-9a0c-0305e82c3301', using Guid's default
            // hyphenated form. This call uses the SelectDynamic overload without con and ts, and
            // reads the first table of the result.
            DataTable tbl = SelectDynamic(string.Format("IDChungLoaiThietBi='{0}'", id), "").Tables[0];
            // Only the first row is used; when there are no rows the method returns null instead
            // of throwing.
            if (tbl.Rows.Count > 0)
            {
                // MappingLocalEntityDataRow converts the row, and the cast expects its result to
                // be a ChungLoaiThietBi.
                ChungLoaiThietBi entity = (ChungLoaiThietBi)MappingLocalEntityDataRow.ToEntityChungLoaiThietBi(tbl.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
}
