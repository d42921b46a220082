/*
 * Stores and reads Sync records, each holding a key, an IDSite Guid and an InTime DateTime,
 * through stored procedures reached via an injected IDatabase. Writes go through Save, which
 * inserts when the entity has no key yet and updates otherwise, and through Delete and
 * DeleteDynamic. Reads return DataSets from SelectAll and SelectDynamic, or one mapped entity from
 * Get, which sits on top of SelectDynamic. Overloads that take a connection and transaction let
 * callers group these calls in one transaction.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Commons;

namespace GALRIVAN.Fensatro.DAO
{
    public class SyncDAO : IDAO<Sync>
    {
        #region Data Member

        /// <summary>
        /// Procedure names for each operation. Changing one here changes which procedure that
        /// operation calls.
        /// </summary>
        private const string SQL_Sync_INSERT = "usp_InsertSync";
        private const string SQL_Sync_UPDATE = "usp_InsertUpdateSync";
        private const string SQL_Sync_DELETE = "usp_DeleteSync";
        private const string SQL_Sync_DELETEDYNAMIC = "usp_DeleteSyncDynamic";
        private const string SQL_Sync_SELECTAll = "usp_SelectSyncAll";
        private const string SQL_Sync_SELECTDYNAMIC = "usp_SelectSyncDynamic";

        /// <summary>
        /// Shared by all methods through the Database property. It can be replaced at any time
        /// through the setter, and later calls then use the new instance.
        /// </summary>
        private IDatabase db = null;

        #endregion

        public SyncDAO(IDatabase db)
        {
            this.db = db;
        }

        #region IDAO interface Implementation

            #region IDAO Properties Implementation

            public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

            #endregion

            #region IDAO Method implementation

        public void Delete(System.Guid iDSync, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            	Database.GetParameter("@IDSync", DbType.Guid,iDSync),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Sync_DELETE, parameters);
        }

        /// <summary>
        /// The condition text is handed to the delete procedure as one string parameter. Which rows
        /// go, and what an empty condition does, depends entirely on that procedure.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Sync_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Sync_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// When Id is Guid.Empty, a new key from Database.GetGUID is stored on the entity before
        /// the insert runs, so the caller can read the key afterwards. Otherwise the existing key,
        /// IDSite and InTime go to the update procedure.
        /// </summary>
        public void Save(Sync entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Index order must match GetInsertParameters: 0 is @IDSync, 1 is @IDSite (Guid), 2
                // is @InTime (DateTime).
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDSite;
                    parameters[2].Value = entity.InTime;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Sync_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDSite;
                    parameters[2].Value = entity.InTime;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Sync_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Same branching as the transactional Save, but without a caller-supplied connection or
        /// transaction.
        /// </summary>
        public void Save(Sync entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDSite;
                    parameters[2].Value = entity.InTime;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Sync_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDSite;
                    parameters[2].Value = entity.InTime;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Sync_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Creates a fresh array whose names and DbTypes are fixed, leaving values for Save to
        /// assign by index. GetUpdateParameters lists the same parameters in the same order, and
        /// both must stay aligned with the Save overloads.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDSync", DbType.Guid),
                    Database.GetParameter("@IDSite", DbType.Guid),
                    Database.GetParameter("@InTime", DbType.DateTime),
            };
            return parameters;
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDSync", DbType.Guid),
                    Database.GetParameter("@IDSite", DbType.Guid),
                    Database.GetParameter("@InTime", DbType.DateTime),
            };
            return parameters;
        }
        public DataSet SelectAll()
        {
            string sql = SQL_Sync_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Sync");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_Sync_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Sync");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_Sync_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Sync",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_Sync_SELECTDYNAMIC;

            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Sync",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        #endregion

            #region IDAO Provider method

        /// <summary>
        /// Builds a condition of the form IDSync='&lt;id&gt;' from the Guid's default text form and
        /// queries with no ordering. It returns the first row of the first result table, mapped by
        /// ToEntitySync, or null when the table is empty.
        /// </summary>
        public Sync Get(Guid id)
        {
            DataTable dt= SelectDynamic(String.Format("IDSync='{0}'",id), "").Tables[0];
            if (dt.Rows.Count > 0) {
                Sync gt = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntitySync(dt.Rows[0]);
                return gt;
            }
            return null;
        }
            #endregion

        #endregion

    }
}
