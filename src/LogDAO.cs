/*
 * Persists Log rows through an injected IDatabase, each holding IDRow, Table, IDNguoiUpdate,
 * NgayUpdate and Username under its own key. Save inserts when the Id is empty, after generating a
 * key and storing it on the entity, and otherwise updates; both branches fill a six-item parameter
 * array by position. Deletes and selects come as overloads that either share a caller's connection
 * and transaction or pass neither. Get maps the first row found by key, and SelectCondition reads
 * rows filtered by a table name and a row key.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class LogDAO : IDAO<Log>
    {
        #region Members variable
            /// <summary>
            /// Procedure names used by the matching methods; SelectCondition names its procedure
            /// inline instead.
            /// </summary>
            private const string SQL_Log_INSERT		= "usp_InsertLog";
            private const string SQL_Log_UPDATE		= "usp_InsertUpdateLog";
            private const string SQL_Log_DELETE		= "usp_DeleteLog";
            private const string SQL_Log_DELETEDYNAMIC		= "usp_DeleteLogDynamic";
            private const string SQL_Log_SELECTAll		= "usp_SelectLogAll";
            private const string SQL_Log_SELECTDYNAMIC  = "usp_SelectLogDynamic";
            /// <summary>
            /// Reached through Database by every method, so replacing it affects all later calls.
            /// </summary>
            private IDatabase db				= null;
        #endregion

        #region Constructors
            public LogDAO(IDatabase db)
            {
                this.db = db;
            }
        #endregion
    
        #region	Interface Member Variables
            public IDatabase Database
            {
                get{return db;}
                set{db=value;}
            }
        #endregion

        #region Interface Methods
            /// <summary>
            /// Removes one log row by key; only a transactional overload exists.
            /// </summary>
            public void Delete(Guid iDLog, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLog", DbType.Guid, iDLog)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Log_DELETE, parameters);
            }

            /// <summary>
            /// Forwards the where text unchanged as a string parameter to the dynamic delete
            /// procedure.
            /// </summary>
            public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Log_DELETEDYNAMIC, parameters);
            }
            /// <summary>
            /// Same delete, with no connection or transaction passed.
            /// </summary>
            public void DeleteDynamic(string where)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Log_DELETEDYNAMIC, parameters);
            }

            /// <summary>
            /// Runs inside the caller's connection and transaction; Guid.Empty selects the insert
            /// path, and any other Id selects the update path.
            /// </summary>
            public void Save(Log entity, IDbConnection con, IDbTransaction ts)
            {
                Log aLog = entity;
                if (entity.Id == Guid.Empty)
                {
                    // Written back before the insert so the caller learns the key; it stays set
                    // even if the insert throws.
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        // Indices 0 to 5 are IDLog, IDRow, Table, IDNguoiUpdate, NgayUpdate and
                        // Username, the order GetInsertParameters creates.
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.IDRow;
                        parameters[2].Value	= entity.Table;
                        parameters[3].Value	= entity.IDNguoiUpdate;
                        parameters[4].Value	= entity.NgayUpdate;
                        parameters[5].Value	= entity.Username;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Log_INSERT, parameters);

                }
                else
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.IDRow;
                        parameters[2].Value	= entity.Table;
                        parameters[3].Value	= entity.IDNguoiUpdate;
                        parameters[4].Value	= entity.NgayUpdate;
                        parameters[5].Value	= entity.Username;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Log_UPDATE, parameters);

                }

            }

            /// <summary>
            /// Same branching as the transactional overload, but Database receives no connection or
            /// transaction.
            /// </summary>
            public void Save(Log entity)
            {
                Log aLog = entity;
                if (entity.Id == Guid.Empty)
                {
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.IDRow;
                        parameters[2].Value	= entity.Table;
                        parameters[3].Value	= entity.IDNguoiUpdate;
                        parameters[4].Value	= entity.NgayUpdate;
                        parameters[5].Value	= entity.Username;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Log_INSERT, parameters);
                }
                else
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.IDRow;
                        parameters[2].Value	= entity.Table;
                        parameters[3].Value	= entity.IDNguoiUpdate;
                        parameters[4].Value	= entity.NgayUpdate;
                        parameters[5].Value	= entity.Username;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Log_UPDATE, parameters);
                }

            }

            /// <summary>
            /// Parameters carry names and types only; Table is declared as AnsiString while
            /// Username is String, so the two are typed differently when sent.
            /// </summary>
            private IDbDataParameter[] GetInsertParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLog",	DbType.Guid),
                    Database.GetParameter("@IDRow",	DbType.Guid),
                    Database.GetParameter("@Table",	DbType.AnsiString),
                    Database.GetParameter("@IDNguoiUpdate",	DbType.Guid),
                    Database.GetParameter("@NgayUpdate",	DbType.DateTime),
                    Database.GetParameter("@Username",	DbType.String)
};

                return parameters;
            }

            /// <summary>
            /// Mirrors the insert builder; changing one list without the other, or without Save,
            /// shifts values into the wrong parameters.
            /// </summary>
            private IDbDataParameter[] GetUpdateParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLog",	DbType.Guid),
                    Database.GetParameter("@IDRow",	DbType.Guid),
                    Database.GetParameter("@Table",	DbType.AnsiString),
                    Database.GetParameter("@IDNguoiUpdate",	DbType.Guid),
                    Database.GetParameter("@NgayUpdate",	DbType.DateTime),
                    Database.GetParameter("@Username",	DbType.String)
};

                return parameters;
            }
            /// <summary>
            /// Reads every log row with an empty parameter array.
            /// </summary>
            public DataSet SelectAll()
            {
                string sql = SQL_Log_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Log", new IDbDataParameter[0]);
                return ds;
            }

            public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_Log_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Log", new IDbDataParameter[0]);
                return ds;
            }

            /// <summary>
            /// Where and order text go as two string parameters; Get passes an empty order.
            /// </summary>
            public DataSet SelectDynamic(string where, string order)
            {
                string sql = SQL_Log_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Log", parameters);
                return ds;
            }
            public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_Log_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Log", parameters);
                return ds;
            }


            /// <summary>
            /// For an id of 3f2504e0-4f89-11d3-9a0c-0305e82c3301 the where text is
            /// IDLog='3f2504e0-4f89-11d3-9a0c-0305e82c3301'; the first row of the first table is
            /// mapped, and null is returned when no row matches.
            /// </summary>
            public Log Get(Guid id)
            {
                DataTable dt = this.SelectDynamic(string.Format("IDLog='{0}'", id), "").Tables[0];
                if (dt.Rows.Count > 0)
                {
                    Log aLog = MappingLocalEntityDataRow.ToEntityLog(dt.Rows[0]);
                    return aLog;
                }
                return null;
            }
            
            /// <summary>
            /// Filters log rows by a table name and a row key, with no transactional overload;
            /// tableName is sent as String here, while Save sends Table as AnsiString.
            /// </summary>
            public DataSet SelectCondition(string tableName, Guid rowid)
            {
                string sql = "usp_extend_SelectLogCondition";
                IDbDataParameter[] parameters =
                    {
                        Database.GetParameter("@TableName", System.Data.DbType.String, tableName),
                        Database.GetParameter("@RowID", System.Data.DbType.Guid, rowid)
                    };

                DataSet ds = Database.ExecuteDataSet(sql, System.Data.CommandType.StoredProcedure, 360, "Log", parameters);
                return ds;
            }
        #endregion
        }
}
