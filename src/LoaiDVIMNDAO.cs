/*
 * Maps LoaiDVIMN entities to stored procedures for insert, update, delete and select. Most
 * operations come in two forms. One takes a connection and transaction so it can join the caller's
 * unit of work. The other leaves IDatabase to run the command on its own. Save chooses insert or
 * update by whether Id is empty. Get reads one row through SelectDynamic and turns it into an
 * entity with MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{

    public class LoaiDVIMNDAO : IDAO<LoaiDVIMN>
    {

        #region  Procedure
            private const string SQL_LoaiDVIMN_INSERT = "usp_InsertLoaiDVIMN";
            private const string SQL_LoaiDVIMN_UPDATE = "usp_InsertUpdateLoaiDVIMN";
            private const string SQL_LoaiDVIMN_DELETE = "usp_DeleteLoaiDVIMN";
            private const string SQL_LoaiDVIMN_DELETEDYNAMIC = "usp_DeleteLoaiDVIMNDynamic";
            private const string SQL_LoaiDVIMN_SELECTAll = "usp_SelectLoaiDVIMNAll";
            private const string SQL_LoaiDVIMN_SELECTDYNAMIC = "usp_SelectLoaiDVIMNDynamic";
        #endregion

        private IDatabase db = null;

        public LoaiDVIMNDAO(IDatabase db) { this.db = db; }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>
        /// Deletes by key through the delete procedure, on the caller's connection and inside its
        /// transaction.
        /// </summary>
        public void Delete(Guid iDLoaiDVIMN, IDbConnection con, IDbTransaction ts)
        {

            IDbDataParameter[] parameters =  {Database.GetParameter("@IDLoaiDVIMN", DbType.Guid,iDLoaiDVIMN)};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVIMN_DELETE, parameters);

        }

        /// <summary>
        /// The where text goes as a single string to the dynamic delete procedure, which decides
        /// which rows it removes.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {

            IDbDataParameter[] parameters =  {Database.GetParameter("@WhereCondition", DbType.String,where)};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVIMN_DELETEDYNAMIC, parameters);

        }

        /// <summary>
        /// Same delete as the overload above, without a caller-supplied connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {

            IDbDataParameter[] parameters =  {Database.GetParameter("@WhereCondition", DbType.String,where)};

            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVIMN_DELETEDYNAMIC, parameters);

        }

        public void Save(LoaiDVIMN entity, IDbConnection con, IDbTransaction ts)
        {

            IDbDataParameter[] parameters;

            // An empty Id marks a new entity. A GUID from the database is written back into
            // entity.Id before the insert, so the caller holds the new key afterward.
            if(entity.Id ==  Guid.Empty)
            {
                entity.Id = Database.GetGUID();

                parameters = GetInsertParameters();

                // Values are set by position, so they must follow the order GetInsertParameters
                // builds: Id, TenLoaiDVIMN, GhiChu.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDVIMN;
                parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVIMN_INSERT, parameters);
            }
            else
            {

                // Any non-empty Id goes to the update procedure with the same three values in the
                // same order.
                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDVIMN;
                parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVIMN_UPDATE, parameters);
            }

        }

        /// <summary>
        /// Same insert-or-update choice as the overload above, but without a caller-supplied
        /// connection or transaction.
        /// </summary>
        public void Save(LoaiDVIMN entity)
        {

            IDbDataParameter[] parameters;

            if(entity.Id ==  Guid.Empty)
            {
                entity.Id = Database.GetGUID();

                parameters = GetInsertParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDVIMN;
                parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVIMN_INSERT, parameters);
            }
            else
            {

                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDVIMN;
                parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVIMN_UPDATE, parameters);
            }

        }

        /// <summary>
        /// Builds new parameters without values on each call, so values set by one Save do not
        /// carry into another; Save relies on this order when indexing.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {

            IDbDataParameter[] parameters = {
                    Database.GetParameter("@IDLoaiDVIMN", DbType.Guid),
                    Database.GetParameter("@TenLoaiDVIMN", DbType.String),
                    Database.GetParameter("@GhiChu", DbType.String)
                };

            return parameters;
        }

        /// <summary>
        /// Holds the same three names and types in the same order as the insert set, so Save can
        /// fill both sets with identical index assignments.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {

            IDbDataParameter[] parameters = {
                    Database.GetParameter("@IDLoaiDVIMN", DbType.Guid),
                    Database.GetParameter("@TenLoaiDVIMN", DbType.String),
                    Database.GetParameter("@GhiChu", DbType.String)
                };

            return parameters;
        }

        /// <summary>
        /// Returns every row from the select-all procedure in a table named LoaiDVIMN.
        /// </summary>
        public DataSet SelectAll()
        {
            string sql = SQL_LoaiDVIMN_SELECTAll;

            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiDVIMN");
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_LoaiDVIMN_SELECTAll;

            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiDVIMN");
        }

        /// <summary>
        /// Passes the where and order text unchanged to the dynamic select procedure; Get calls it
        /// with an empty order string.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {

            string sql = SQL_LoaiDVIMN_SELECTDYNAMIC;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiDVIMN", 
                Database.GetParameter("@WhereCondition", System.Data.DbType.String, where),
                Database.GetParameter("@OrderByExpression", System.Data.DbType.String, order));
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {

            string sql = SQL_LoaiDVIMN_SELECTDYNAMIC;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiDVIMN", 
                Database.GetParameter("@WhereCondition", System.Data.DbType.String, where),
                Database.GetParameter("@OrderByExpression", System.Data.DbType.String, order));

        }

        public LoaiDVIMN Get(Guid id)
        {
            // The id is formatted into the where text as a quoted GUID, in the form
            // IDLoaiDVIMN='<guid>'.
            DataTable dt = this.SelectDynamic(string.Format("IDLoaiDVIMN='{0}'", id), "").Tables[0];

            // Only the first row is mapped; with no rows the method returns null instead of
            // throwing.
            if (dt.Rows.Count > 0)
            {
                return MappingLocalEntityDataRow.ToEntityLoaiDVIMN(dt.Rows[0]);
            }
            return null;

        }

    }
}
