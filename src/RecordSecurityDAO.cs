/*
 * Stores and loads RecordSecurity rows, each linking an RSIDRow and RSTable to an RSIDGroupUser
 * with an integer RSSecurityLevel, through stored procedures on an IDatabase. Save chooses the
 * insert or update procedure by whether Id is Guid.Empty, filling a fresh five-slot parameter
 * array by index. Every delete, save and select has one overload that runs on the caller's
 * connection and transaction and one that does not. Get narrows SelectDynamic to one key and maps
 * the first row through MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class RecordSecurityDAO : IDAO<RecordSecurity>
    {
        #region CLASS_SQL_CONSTANTS
        /// <summary>
        /// Procedure names, always executed with CommandType.StoredProcedure.
        /// </summary>
        private const String SQL_RecordSecurity_INSERT = "usp_InsertRecordSecurity";
        private const String SQL_RecordSecurity_UPDATE = "usp_InsertUpdateRecordSecurity";
        private const String SQL_RecordSecurity_DELETE = "usp_DeleteRecordSecurity";
        private const String SQL_RecordSecurity_DELETEDYNAMIC = "usp_DeleteRecordSecurityDynamic";
        private const String SQL_RecordSecurity_SELECTAll = "usp_SelectRecordSecurityAll";
        private const String SQL_RecordSecurity_SELECTDYNAMIC = "usp_SelectRecordSecurityDynamic";
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Keeps the given IDatabase as is; nothing is opened or validated here.
        /// </summary>
        public RecordSecurityDAO(IDatabase db) { this.db = db; }
        #endregion

        #region IDAO MEMBERS
        private IDatabase db = null;
        /// <summary>
        /// Every member goes through this property, so replacing it redirects later calls without
        /// rebuilding the object.
        /// </summary>
        public IDatabase Database { get { return db; } set { db = value; } }

        /// <summary>
        /// Deletes one RecordSecurity by its key within the caller's connection and transaction.
        /// </summary>
        public void Delete(Guid iDRecordSecurity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@IDRecordSecurity", DbType.Guid, iDRecordSecurity)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_RecordSecurity_DELETE, parameters);
        }
        public void DeleteDynamic(String where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_RecordSecurity_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(String where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, @where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_RecordSecurity_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Inserts when Id is Guid.Empty, otherwise updates. Indexes 0 to 4 must follow the order
        /// in GetInsertParameters and GetUpdateParameters: key, RSIDRow, RSTable, RSIDGroupUser,
        /// RSSecurityLevel.
        /// </summary>
        public void Save(RecordSecurity entity, IDbConnection con, IDbTransaction ts)
        {
            RecordSecurity en = entity;
            if (entity.Id == Guid.Empty)
            {
                // The new key is placed on the caller's entity before the insert executes, so
                // after a failed insert the entity still carries it, and a second Save would take
                // the update branch.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.RSIDRow;
                parameters[2].Value = entity.RSTable;
                parameters[3].Value = entity.RSIDGroupUser;
                // RSSecurityLevel is declared DbType.Int32 in both builders, so its value is sent
                // as a 32-bit integer parameter.
                parameters[4].Value = entity.RSSecurityLevel;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_RecordSecurity_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.RSIDRow;
                parameters[2].Value = entity.RSTable;
                parameters[3].Value = entity.RSIDGroupUser;
                parameters[4].Value = entity.RSSecurityLevel;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_RecordSecurity_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Uses the same insert-or-update rule, through the IDatabase calls that take no connection
        /// or transaction.
        /// </summary>
        public void Save(RecordSecurity entity)
        {
            RecordSecurity en = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.RSIDRow;
                parameters[2].Value = entity.RSTable;
                parameters[3].Value = entity.RSIDGroupUser;
                parameters[4].Value = entity.RSSecurityLevel;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_RecordSecurity_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.RSIDRow;
                parameters[2].Value = entity.RSTable;
                parameters[3].Value = entity.RSIDGroupUser;
                parameters[4].Value = entity.RSSecurityLevel;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_RecordSecurity_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Returns a new five-element array per call; RSIDRow and RSIDGroupUser are Guid parameters
        /// and RSTable is a Unicode string.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDRecordSecurity", DbType.Guid) 	,
                Database.GetParameter("@RSIDRow", DbType.Guid) 	,
                Database.GetParameter("@RSTable", DbType.String) 	,
                Database.GetParameter("@RSIDGroupUser", DbType.Guid) 	,
                Database.GetParameter("@RSSecurityLevel", DbType.Int32) 	
            };
            return parameters;
        }

        /// <summary>
        /// Has the same names, types and order as GetInsertParameters, which the update branches of
        /// Save rely on by index.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDRecordSecurity", DbType.Guid) 	,
                Database.GetParameter("@RSIDRow", DbType.Guid) 	,
                Database.GetParameter("@RSTable", DbType.String) 	,
                Database.GetParameter("@RSIDGroupUser", DbType.Guid) 	,
                Database.GetParameter("@RSSecurityLevel", DbType.Int32) 	
            };
            return parameters;
        }

        /// <summary>
        /// Hands 360 and the name "RecordSecurity" to ExecuteDataSet as given, like every select
        /// here.
        /// </summary>
        public DataSet SelectAll()
        {
            String sqlCommand = SQL_RecordSecurity_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "RecordSecurity");
            return ds;
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_RecordSecurity_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "RecordSecurity");
            return ds;
        }
        public DataSet SelectDynamic(String where, String order)
        {
            String sqlCommand = SQL_RecordSecurity_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "RecordSecurity",
                Database.GetParameter("@WhereCondition", DbType.String, @where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(String where, String order, IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_RecordSecurity_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "RecordSecurity",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Builds IDRecordSecurity='&lt;guid&gt;' from the id with an empty order, and reads only
        /// the first table of the result.
        /// </summary>
        public RecordSecurity Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(String.Format("IDRecordSecurity='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first row is mapped; when the table is empty, null is returned instead.
                RecordSecurity en = MappingLocalEntityDataRow.ToEntityRecordSecurity(dt.Rows[0]);
                return en;
            }
            return null;
        }
        #endregion
    }
}
