/*
 * Persists TinhTrangKhieuNai entities, made of a key, TenTinhTrangKhieuNai and GhiChu, through
 * stored procedures called via an injected IDatabase. Save picks insert or update from the
 * entity's key, and Delete and DeleteDynamic remove rows by key or by a condition string.
 * SelectAll and SelectDynamic return DataSets, and Get turns the first matching row into an
 * entity. Each operation with a connection and transaction overload runs inside the caller's
 * transaction, while the other overload runs without one.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Commons;

namespace GALRIVAN.Fensatro.DAO
{
    public class TinhTrangKhieuNaiDAO : IDAO<TinhTrangKhieuNai>
    {
        #region Data Member

        /// <summary>
        /// One procedure name per operation. Save takes the insert name for new entities and the
        /// update name for existing ones.
        /// </summary>
        private const string SQL_TinhTrangKhieuNai_INSERT = "usp_InsertTinhTrangKhieuNai";
        private const string SQL_TinhTrangKhieuNai_UPDATE = "usp_InsertUpdateTinhTrangKhieuNai";
        private const string SQL_TinhTrangKhieuNai_DELETE = "usp_DeleteTinhTrangKhieuNai";
        private const string SQL_TinhTrangKhieuNai_DELETEDYNAMIC = "usp_DeleteTinhTrangKhieuNaiDynamic";
        private const string SQL_TinhTrangKhieuNai_SELECTAll = "usp_SelectTinhTrangKhieuNaiAll";
        private const string SQL_TinhTrangKhieuNai_SELECTDYNAMIC = "usp_SelectTinhTrangKhieuNaiDynamic";

        /// <summary>
        /// The IDatabase every method uses via the Database property. It is set by the constructor
        /// or the setter and is never checked for null before use.
        /// </summary>
        private IDatabase db = null;

        #endregion

        public TinhTrangKhieuNaiDAO(IDatabase db)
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

        public void Delete(System.Guid iDTinhTrangKhieuNai, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            	Database.GetParameter("@IDTinhTrangKhieuNai", DbType.Guid,iDTinhTrangKhieuNai),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_DELETE, parameters);
        }

        /// <summary>
        /// Sends the caller's condition text to the dynamic delete procedure. The text is not
        /// checked here, so its meaning, and the effect of an empty value, rest with the procedure.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// A Guid.Empty Id means a new record. A key from Database.GetGUID is assigned to the
        /// entity first, so the caller's object ends up with the inserted key. A non-empty Id
        /// updates the row with that key using the current TenTinhTrangKhieuNai and GhiChu.
        /// </summary>
        public void Save(TinhTrangKhieuNai entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Positions 0, 1 and 2 correspond to @IDTinhTrangKhieuNai, @TenTinhTrangKhieuNai
                // and @GhiChu as declared in GetInsertParameters. Reordering either side sends
                // values to the wrong parameters.
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenTinhTrangKhieuNai;
                    parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenTinhTrangKhieuNai;
                    parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Identical insert-or-update path to the overload above, run without a caller-supplied
        /// connection or transaction.
        /// </summary>
        public void Save(TinhTrangKhieuNai entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenTinhTrangKhieuNai;
                    parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenTinhTrangKhieuNai;
                    parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangKhieuNai_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Each call returns a new array with names and types only, and Save sets the values. The
        /// update helper declares the same three entries, so a schema change must be mirrored in
        /// both helpers and in both Save overloads.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDTinhTrangKhieuNai", DbType.Guid),
                    Database.GetParameter("@TenTinhTrangKhieuNai", DbType.String),
                    Database.GetParameter("@GhiChu", DbType.String),
            };
            return parameters;
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDTinhTrangKhieuNai", DbType.Guid),
                    Database.GetParameter("@TenTinhTrangKhieuNai", DbType.String),
                    Database.GetParameter("@GhiChu", DbType.String),
            };
            return parameters;
        }
        /// <summary>
        /// Returns every row from the all-rows procedure. The overload below does the same within
        /// the caller's connection and transaction.
        /// </summary>
        public DataSet SelectAll()
        {
            string sql = SQL_TinhTrangKhieuNai_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "TinhTrangKhieuNai");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_TinhTrangKhieuNai_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "TinhTrangKhieuNai");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_TinhTrangKhieuNai_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "TinhTrangKhieuNai",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_TinhTrangKhieuNai_SELECTDYNAMIC;

            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "TinhTrangKhieuNai",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        #endregion

            #region IDAO Provider method

        /// <summary>
        /// Looks up one entity by formatting a condition such as IDTinhTrangKhieuNai='&lt;id&gt;',
        /// using the Guid's default hyphenated text, and calling SelectDynamic. Only the first row
        /// of the first table is mapped, through ToEntityTinhTrangKhieuNai. An empty result gives
        /// null.
        /// </summary>
        public TinhTrangKhieuNai Get(Guid id)
        {
            DataTable dt= SelectDynamic(String.Format("IDTinhTrangKhieuNai='{0}'",id), "").Tables[0];
            if (dt.Rows.Count > 0) {
                TinhTrangKhieuNai gt = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityTinhTrangKhieuNai(dt.Rows[0]);
                return gt;
            }
            return null;
        }
            #endregion

        #endregion

    }
}
