/*
 * Reads and writes LoaiCV records by running a fixed set of stored procedures through an IDatabase
 * held by the instance. Save chooses insert or update by whether the entity's Id is Guid.Empty,
 * fills a positional parameter array from GetInsertParameters or GetUpdateParameters, and executes
 * it. Get builds a where string, reuses SelectDynamic and maps the first row with
 * MappingLocalEntityDataRow. Delete and Get have one form each; the other operations have two, one
 * running on a connection and transaction the caller passes in and one leaving the connection to
 * IDatabase.
 */
using System;
using GALRIVAN.Interface;
using GALRIVAN.Commons;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
    /// 
    /// Data Access Object for a table.
    /// 
    public class LoaiCVDAO : IDAO<LoaiCV>
    {
        #region Const variables
        // Queries
        private const string SQL_LoaiCV_INSERT = "usp_InsertLoaiCV";
        /// <summary>
        /// Save sends updates to this procedure with the same three parameters, in the same order,
        /// as the insert procedure.
        /// </summary>
        private const string SQL_LoaiCV_UPDATE = "usp_InsertUpdateLoaiCV";
        private const string SQL_LoaiCV_DELETE = "usp_DeleteLoaiCV";
        private const string SQL_LoaiCV_DELETEDYNAMIC = "usp_DeleteLoaiCVDynamic";
        private const string SQL_LoaiCV_SELECTAll = "usp_SelectLoaiCVAll";
        private const string SQL_LoaiCV_SELECTDYNAMIC = "usp_SelectLoaiCVDynamic";

        #endregion

        #region Prop
        /// <summary>
        /// Every method reaches this through the Database property, so a value set through its
        /// setter is used by all later calls.
        /// </summary>
        private IDatabase db = null;
        #endregion

        #region Constructors
        public LoaiCVDAO(IDatabase db)
        {
            this.db = db;
        }

        public GALRIVAN.Interface.IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion

        #region Methods

        public void Delete(Guid iDLoaiCV, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDLoaiCV", DbType.Guid, iDLoaiCV)

                        };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiCV_DELETE, parameters);
        }

        ///  Delete a/some record(s) depend on a condition
        ///  
        /// This where condition
        /// 
        /// Connection
        /// Transaction
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The condition is sent as a string parameter to the dynamic-delete procedure rather
            // than being built into a command here.
            IDbDataParameter[] parameters =
                      {
                               Database.GetParameter("@WhereCondition", DbType.String, where)

                      };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiCV_DELETEDYNAMIC, parameters);
        }

        ///  Delete a/some record(s) depend on a condition
        ///  
        /// This where condition
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters =
                      {
                               Database.GetParameter("@WhereCondition", DbType.String, where)

                      };

            // Same delete, but the IDatabase overload used here is given no connection or
            // transaction by the caller.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiCV_DELETEDYNAMIC, parameters);
        }

        ///  Save (Insert / Update) a record
        /// 
        ///  Connection
        ///  Transaction
        public void Save(LoaiCV entity, IDbConnection con, IDbTransaction ts)
        {

            // Guid.Empty marks a new entity, which gets a fresh id and is inserted; any other id
            // is treated as an existing row and updated. The new id is written back onto the
            // passed entity, so after an insert the caller's object carries its key.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                // Indexes follow the order built in GetInsertParameters: 0 is the id, 1 TenLoaiCV,
                // 2 GhiChu; adding a column means changing the list and these assignments
                // together.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiCV;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiCV_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                // The update list has the same layout as the insert list, so the same index
                // mapping applies.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiCV;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiCV_UPDATE, parameters);
                #endregion
            }

        }

        ///  Save (Insert / Update) a record
        /// 
        public void Save(LoaiCV entity)
        {

            // Same insert-or-update choice as the overload above, run through the IDatabase calls
            // that take no connection or transaction.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiCV;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiCV_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiCV;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiCV_UPDATE, parameters);
                #endregion
            }

        }

        /// <summary>
        /// Builds new parameters without values on each call, so no array is shared between saves;
        /// Save sets the values by position afterwards.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters =
            {
               Database.GetParameter("@IDLoaiCV", DbType.Guid),
               Database.GetParameter("@TenLoaiCV", DbType.String),
               Database.GetParameter("@GhiChu", DbType.String),
         

            };

            return parameters;
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDLoaiCV", DbType.Guid),
                               Database.GetParameter("@TenLoaiCV", DbType.String),
                               Database.GetParameter("@GhiChu", DbType.String),

                        };

            return parameters;
        }

        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll()
        {
            string strSQL = SQL_LoaiCV_SELECTAll;
            // Runs the select-all procedure, passing the fixed value 360 and the table name LoaiCV
            // to ExecuteDataSet.
            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "LoaiCV");
            return myDataSet;
        }


        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string strSQL = SQL_LoaiCV_SELECTAll;
            // Same query, run on the caller's connection and transaction.
            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "LoaiCV");
            return myDataSet;
        }

        /// 
        ///  Search a/some record(s) depend on a condition
        /// 
        /// Condition
        public DataSet SelectDynamic(string where, string order)
        {
            string strSQL = SQL_LoaiCV_SELECTDYNAMIC;

            // The filter and the ordering text both go to the procedure as string parameters; Get
            // passes an empty order string.
            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "LoaiCV", parameters);
            return myDataSet;
        }

        /// 
        ///  Search a/some record(s) depend on a condition
        /// 
        /// This where condition
        /// 
        /// Connection
        /// Transaction
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string strSQL = SQL_LoaiCV_SELECTDYNAMIC;

            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "LoaiCV", parameters);
            return myDataSet;
        }

        /// 
        ///  Get a record by ID
        /// 
        /// The id
        public LoaiCV Get(Guid id)
        {
            // Formats the id into a quoted equality filter; for a Guid g it reads IDLoaiCV='g'
            // with g in its standard hyphenated text form. Tables[0] expects the returned set to
            // hold at least one table.
            DataTable dt = SelectDynamic(String.Format("IDLoaiCV='{0}'", id), "").Tables[0];
            // Only the first row is mapped even if several match; with no match the method returns
            // null.
            if (dt.Rows.Count > 0)
            {
                LoaiCV entity = MappingLocalEntityDataRow.ToEntityLoaiCV(dt.Rows[0]);
                return entity;
            }
            else
                return null;
        }


        #endregion


    }
}
