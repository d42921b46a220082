/*
 * Reads and writes LoaiTau rows through an injected IDatabase, and every call goes to a named
 * stored procedure. Save inserts when the entity's Id is Guid.Empty: it first gets an Id from
 * Database.GetGUID and stores it on the entity. Otherwise it updates. Get formats an Id filter,
 * runs it through SelectDynamic and maps the first row. Paired overloads either take the caller's
 * connection and transaction or leave connection handling to the IDatabase.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Same pattern as KhachHangDAO, with three bound fields and no extra queries.
    /// </summary>
    public class LoaiTauDAO : IDAO<LoaiTau>
    {
        /// <summary>
        /// Save chooses between INSERT and UPDATE by Id, the two delete paths use DELETE and
        /// DELETEDYNAMIC, and Get relies on SELECTDYNAMIC.
        /// </summary>
        private const string SQL_LoaiTau_INSERT = "usp_InsertLoaiTau";
        private const string SQL_LoaiTau_UPDATE = "usp_InsertUpdateLoaiTau";
        private const string SQL_LoaiTau_DELETE = "usp_DeleteLoaiTau";
        private const string SQL_LoaiTau_DELETEDYNAMIC = "usp_DeleteLoaiTauDynamic";
        private const string SQL_LoaiTau_SELECTAll = "usp_SelectLoaiTauAll";
        private const string SQL_LoaiTau_SELECTDYNAMIC = "usp_SelectLoaiTauDynamic";
        /// <summary>
        /// Never checked for null. Every method reads it through the Database property, so a null
        /// reference makes the first call throw, and the setter redirects later calls.
        /// </summary>
        private IDatabase db = null;

        public LoaiTauDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }


        #region IDAO Members
        /// <summary>
        /// Deletes by Id only on the caller's connection and transaction; there is no overload
        /// without them.
        /// </summary>
        public void Delete(Guid iDLoaiTau, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@IDLoaiTau", DbType.Guid, iDLoaiTau)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiTau_DELETE, parameters);
        }

        /// <summary>
        /// The where string goes to the procedure as one String parameter value.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiTau_DELETEDYNAMIC, parameters);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiTau_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Guid.Empty selects the insert branch. A new Id is set on the entity before the insert
        /// executes, so a failed insert leaves the entity holding that Id, and a later Save would
        /// update instead. Any other Id goes to usp_InsertUpdateLoaiTau.
        /// </summary>
        public void Save(LoaiTau entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == System.Guid.Empty)
            {
                entity.Id = this.Database.GetGUID();
                parameters = GetInsertParameters();

                // Indexes 0 to 2 must follow the declaration order in GetInsertParameters: Id,
                // TenLoaiTau, GhiChu.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiTau;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiTau_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiTau;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiTau_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Same branching as above, through the IDatabase overloads without a caller connection or
        /// transaction. A new field has to be bound in all four branches.
        /// </summary>
        public void Save(LoaiTau entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == System.Guid.Empty)
            {
                entity.Id = this.Database.GetGUID();
                parameters = GetInsertParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiTau;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiTau_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiTau;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiTau_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Returns a new array on each call. The update list matches it name for name, so both Save
        /// branches share one index layout.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiTau", DbType.Guid),
                Database.GetParameter("@TenLoaiTau", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String)
            };
            return parameters;
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiTau", DbType.Guid),
                Database.GetParameter("@TenLoaiTau", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String)
            };
            return parameters;
        }
        public DataSet SelectAll()
        {
            String qry = SQL_LoaiTau_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "LoaiTau");
            return dt;
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String qry = SQL_LoaiTau_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(con, ts, qry, CommandType.StoredProcedure, 360, "LoaiTau");
            return dt;
        }
        /// <summary>
        /// Sends where and order as String parameter values. Get supplies IDLoaiTau='&lt;id&gt;' as
        /// where and an empty order.
        /// </summary>
        public DataSet SelectDynamic(String where, String order)
        {
            String qry = SQL_LoaiTau_SELECTDYNAMIC;
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order),
            };
            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "LoaiTau", parameters);
            return dt;
        }
        public DataSet SelectDynamic(String where, String order, IDbConnection con, IDbTransaction ts)
        {
            String qry = SQL_LoaiTau_SELECTDYNAMIC;
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order),
            };
            DataSet dt = Database.ExecuteDataSet(con, ts, qry, CommandType.StoredProcedure, 360, "LoaiTau", parameters);
            return dt;
        }

        /// <summary>
        /// Uses the Guid's default hyphenated text inside quotes and maps only the first row
        /// through MappingLocalEntityDataRow.ToEntityLoaiTau. It returns null when no row matches.
        /// It calls the non-transactional SelectDynamic, so it reads outside any caller
        /// transaction.
        /// </summary>
        public LoaiTau Get(Guid id)
        {
            DataTable dt = SelectDynamic(String.Format("IDLoaiTau='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                LoaiTau obj = MappingLocalEntityDataRow.ToEntityLoaiTau(dt.Rows[0]);
                return obj;
            }
            else
                return null;
        }
        #endregion
    }
}
