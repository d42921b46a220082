/*
 * Persists LogError entities through stored procedures run on an injected IDatabase. Save checks
 * whether the entity's Id is still Guid.Empty to choose between the insert procedure and the
 * update-named procedure. It fills a positional parameter array built by GetInsertParameters or
 * GetUpdateParameters. SelectAll and SelectDynamic return DataSets, and Get narrows SelectDynamic
 * to one id and maps the first row into an entity. Most operations come in pairs: one takes the
 * caller's connection and transaction so it can join a larger unit of work, the other calls the
 * IDatabase overload that takes neither.
 */
using System;

using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;


namespace GALRIVAN.Fensatro.DAO
{
    public class LogErrorDAO : IDAO<LogError>
    {
        #region Khai bao SqlStored
        /// <summary>
        /// Every method refers to these procedure names only through these constants, so a
        /// procedure renamed in the database needs only its constant changed here.
        /// </summary>
        const string SQL_LogError_INSERT = "usp_InsertLogError";
        /// <summary>
        /// Used only by Save's branch for entities that already carry a non-empty Id.
        /// </summary>
        const string SQL_LogError_UPDATE = "usp_InsertUpdateLogError";
        const string SQL_LogError_DELETE = "usp_DeleteLogError";
        const string SQL_LogError_DELETEDYNAMIC = "usp_DeleteLogErrorDynamic";

        const string SQL_LogError_SELECTAll = "usp_SelectLogErrorAll";
        const string SQL_LogError_SELECTDYNAMIC = "usp_SelectLogErrorDynamic";
        #endregion
        /// <summary>
        /// Every method reaches this through the Database property, and nothing checks it for null,
        /// so a null passed to the constructor shows up as a NullReferenceException on the first
        /// call.
        /// </summary>
        private IDatabase db = null;
        public LogErrorDAO(IDatabase db)
        {
            this.db = db;
        }
        /// <summary>
        /// Reassigning this redirects all later calls, including the parameter factories, to the
        /// new IDatabase instance.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>
        /// Removes one row by its key; only this overload exists, so callers must supply a
        /// connection and transaction, which go straight to ExecuteNonQuery.
        /// </summary>
        public void Delete(Guid iDLogError, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLogError", DbType.Guid, iDLogError)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LogError_DELETE, sqlParameters);
        }

        /// <summary>
        /// The whole where text travels as one string parameter; the stored procedure, not this
        /// method, decides how it is applied.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {            
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };     
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LogError_DELETEDYNAMIC, sqlParameters);            
        }

        /// <summary>
        /// Same as the overload above, but it uses the ExecuteNonQuery overload that takes no
        /// connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LogError_DELETEDYNAMIC, sqlParameters);
        }

        public void Save(LogError entity, IDbConnection con, IDbTransaction ts)
        {
            // Guid.Empty marks a new entity. The id is generated and written back onto the entity
            // before the insert, so after Save returns, the caller's object holds the key that was
            // stored.
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                // Indexes 0 to 4 must follow the order in GetInsertParameters; if that list were
                // reordered without these lines, Username could end up in @IDUser.
                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.InDate;
                sqlParameters[2].Value = entity.IDUser;
                sqlParameters[3].Value = entity.Username;
                sqlParameters[4].Value = entity.Message;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LogError_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                // A non-empty Id sends the same five values, in the same order, to the update
                // procedure.
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.InDate;
                sqlParameters[2].Value = entity.IDUser;
                sqlParameters[3].Value = entity.Username;
                sqlParameters[4].Value = entity.Message;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LogError_UPDATE, sqlParameters);
                #endregion
            }            
        }

        /// <summary>
        /// Mirrors the transactional Save step for step, but calls ExecuteNonQuery without a
        /// connection or transaction; keep both overloads in step with the parameter factories.
        /// </summary>
        public void Save(LogError entity)
        {
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.InDate;
                sqlParameters[2].Value = entity.IDUser;
                sqlParameters[3].Value = entity.Username;
                sqlParameters[4].Value = entity.Message;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LogError_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.InDate;
                sqlParameters[2].Value = entity.IDUser;
                sqlParameters[3].Value = entity.Username;
                sqlParameters[4].Value = entity.Message;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LogError_UPDATE, sqlParameters);
                #endregion
            }
        }

        /// <summary>
        /// SqlParameters cho Insert
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // A fresh array is built on each call, so values set by one Save are never seen by the
            // next.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLogError", DbType.Guid),
                Database.GetParameter("@InDate", DbType.DateTime),
                Database.GetParameter("@IDUser", DbType.Guid),
                Database.GetParameter("@Username", DbType.String),
                Database.GetParameter("@Message", DbType.String),
                
            };
            return parameters;
        }

        /// <summary>
        /// SqlParameters cho Update
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // The names and order match the insert list exactly; both are positional, so a column
            // added to one must also be added to the other and to both Save overloads.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLogError", DbType.Guid),
                Database.GetParameter("@InDate", DbType.DateTime),
                Database.GetParameter("@IDUser", DbType.Guid),
                Database.GetParameter("@Username", DbType.String),
                Database.GetParameter("@Message", DbType.String),    
        
            };
            return parameters;
        }

        /// <summary>
        /// Returns the full result of the select-all procedure; every read in this class passes the
        /// same 360 and "LogError" arguments.
        /// </summary>
        public System.Data.DataSet SelectAll()
        {
            String strSQL = SQL_LogError_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "LogError");
            return ds;
        }

        public System.Data.DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_LogError_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL,
                CommandType.StoredProcedure, 360, "LogError");            
            return ds;
        }

        /// <summary>
        /// Both where and order are sent as string parameters; Get passes an empty order string.
        /// </summary>
        public System.Data.DataSet SelectDynamic(string where, string order)
        {
            String strSQL = SQL_LogError_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "LogError",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );
            return ds;
        }

        public System.Data.DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_LogError_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "LogError",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );            
            return ds;
        }

        public LogError Get(Guid id)
        {
            // The condition uses the Guid's default text form, for example
            // IDLogError='3f2504e0-4f89-11d3-9a0c-0305e82c3301'. Only Tables[0] is read, so this
            // relies on the procedure returning at least one result set.
            DataTable dt = SelectDynamic(string.Format("IDLogError='{0}'", id), "").Tables[0];
            // No match gives null rather than an exception; if several rows match, only the first
            // is mapped.
            if (dt.Rows.Count > 0)
            {
                LogError entity = MappingLocalEntityDataRow.ToEntityLogError(dt.Rows[0]);
                return entity;
            }
            return null;
        }
    }
}
