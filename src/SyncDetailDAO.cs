/*
 * Reads and writes SyncDetail records by running stored procedures through an IDatabase held by
 * the instance. Save picks insert or update by comparing the entity's Id with Guid.Empty, assigns
 * a new id for inserts, and copies seven fields by index into parameters built by
 * GetInsertParameters or GetUpdateParameters. Searches and deletes by condition send caller text
 * to dynamic procedures. Get reuses SelectDynamic and maps the first returned row. Apart from
 * Delete and Get, each operation has a form taking the caller's connection and transaction and one
 * without them.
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
    public class SyncDetailDAO : IDAO<SyncDetail>
    {
        #region Const variables
        // Queries
        private const string SQL_SyncDetail_INSERT = "usp_InsertSyncDetail";
        /// <summary>
        /// Updates use this procedure with the same seven parameters, in the same order, as
        /// inserts.
        /// </summary>
        private const string SQL_SyncDetail_UPDATE = "usp_InsertUpdateSyncDetail";
        private const string SQL_SyncDetail_DELETE = "usp_DeleteSyncDetail";
        private const string SQL_SyncDetail_DELETEDYNAMIC = "usp_DeleteSyncDetailDynamic";
        private const string SQL_SyncDetail_SELECTAll = "usp_SelectSyncDetailAll";
        private const string SQL_SyncDetail_SELECTDYNAMIC = "usp_SelectSyncDetailDynamic";

        #endregion

        #region Prop
        /// <summary>
        /// Read by every method through the Database property, so a value set later replaces it for
        /// all subsequent calls.
        /// </summary>
        private IDatabase db = null;
        #endregion

        #region Constructors
        public SyncDetailDAO(IDatabase db)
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

        public void Delete(Guid iDSyncDetail, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDSyncDetail", DbType.Guid, iDSyncDetail)

                        };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_SyncDetail_DELETE, parameters);
        }

        ///  Delete a/some record(s) depend on a condition
        ///  
        /// This where condition
        /// 
        /// Connection
        /// Transaction
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // Here @WhereCondition carries the filter for the delete, not a column value.
            IDbDataParameter[] parameters =
                      {
                               Database.GetParameter("@WhereCondition", DbType.String, where)

                      };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_SyncDetail_DELETEDYNAMIC, parameters);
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

            // Same dynamic delete without passing a connection or transaction to IDatabase.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_SyncDetail_DELETEDYNAMIC, parameters);
        }

        ///  Save (Insert / Update) a record
        /// 
        ///  Connection
        ///  Transaction
        public void Save(SyncDetail entity, IDbConnection con, IDbTransaction ts)
        {

            // Guid.Empty triggers an insert with an id from Database.GetGUID, written onto the
            // entity first so the caller keeps the new key. Any non-empty id is saved with the
            // update procedure.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                // Index order must match GetInsertParameters: 0 id, 1 IDSync, 2 IDRow, 3
                // UpdateTable, 4 UpdateType, 5 InOrder, 6 WhereCondition. Here index 6 stores the
                // entity's WhereCondition value as data.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDSync;
                parameters[2].Value = entity.IDRow;
                parameters[3].Value = entity.UpdateTable;
                parameters[4].Value = entity.UpdateType;
                parameters[5].Value = entity.InOrder;
                parameters[6].Value = entity.WhereCondition;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_SyncDetail_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                // Update parameters share the insert layout, so the same seven indexes apply.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDSync;
                parameters[2].Value = entity.IDRow;
                parameters[3].Value = entity.UpdateTable;
                parameters[4].Value = entity.UpdateType;
                parameters[5].Value = entity.InOrder;
                parameters[6].Value = entity.WhereCondition;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_SyncDetail_UPDATE, parameters);
                #endregion
            }

        }

        ///  Save (Insert / Update) a record
        /// 
        public void Save(SyncDetail entity)
        {

            // Same branch logic as the transactional Save, but through IDatabase calls that take
            // no connection or transaction.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDSync;
                parameters[2].Value = entity.IDRow;
                parameters[3].Value = entity.UpdateTable;
                parameters[4].Value = entity.UpdateType;
                parameters[5].Value = entity.InOrder;
                parameters[6].Value = entity.WhereCondition;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_SyncDetail_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDSync;
                parameters[2].Value = entity.IDRow;
                parameters[3].Value = entity.UpdateTable;
                parameters[4].Value = entity.UpdateType;
                parameters[5].Value = entity.InOrder;
                parameters[6].Value = entity.WhereCondition;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_SyncDetail_UPDATE, parameters);
                #endregion
            }

        }

        /// <summary>
        /// Fresh parameters without values are built per call. IDSync and IDRow are Guids,
        /// UpdateType and InOrder are Int32, and the two text fields are String.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters =
            {
               Database.GetParameter("@IDSyncDetail", DbType.Guid),
               Database.GetParameter("@IDSync", DbType.Guid),
               Database.GetParameter("@IDRow", DbType.Guid),
               Database.GetParameter("@UpdateTable", DbType.String),
               Database.GetParameter("@UpdateType", DbType.Int32),
               Database.GetParameter("@InOrder", DbType.Int32),
               Database.GetParameter("@WhereCondition", DbType.String),
         

            };

            return parameters;
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            // Must stay entry-for-entry identical in order to GetInsertParameters, because Save
            // fills both by the same indexes.
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDSyncDetail", DbType.Guid),
                               Database.GetParameter("@IDSync", DbType.Guid),
                               Database.GetParameter("@IDRow", DbType.Guid),
                               Database.GetParameter("@UpdateTable", DbType.String),
                               Database.GetParameter("@UpdateType", DbType.Int32),
                               Database.GetParameter("@InOrder", DbType.Int32),
                               Database.GetParameter("@WhereCondition", DbType.String),

                        };

            return parameters;
        }

        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll()
        {
            string strSQL = SQL_SyncDetail_SELECTAll;
            // Runs select-all with the fixed value 360 and the table name SyncDetail.
            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "SyncDetail");
            return myDataSet;
        }


        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string strSQL = SQL_SyncDetail_SELECTAll;
            // Same query on the caller's connection and transaction.
            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "SyncDetail");
            return myDataSet;
        }

        /// 
        ///  Search a/some record(s) depend on a condition
        /// 
        /// Condition
        public DataSet SelectDynamic(string where, string order)
        {
            string strSQL = SQL_SyncDetail_SELECTDYNAMIC;

            // The filter and the ordering go to the dynamic select as string parameters; an empty
            // ordering is what Get sends.
            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "SyncDetail", parameters);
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
            string strSQL = SQL_SyncDetail_SELECTDYNAMIC;

            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            // Same search on the caller's connection and transaction.
            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "SyncDetail", parameters);
            return myDataSet;
        }

        /// 
        ///  Get a record by ID
        /// 
        /// The id
        public SyncDetail Get(Guid id)
        {
            // For a Guid g the filter becomes IDSyncDetail='g', with g in hyphenated text form.
            // The search runs without a caller transaction, and Tables[0] expects at least one
            // table in the result.
            DataTable dt = SelectDynamic(String.Format("IDSyncDetail='{0}'", id), "").Tables[0];
            // Maps only the first matching row and returns null when the table is empty.
            if (dt.Rows.Count > 0)
            {
                SyncDetail entity = MappingLocalEntityDataRow.ToEntitySyncDetail(dt.Rows[0]);
                return entity;
            }
            else
                return null;
        }


        #endregion


    }
}
