/*
 * Reads and writes LoaiDV rows through stored procedures on an IDatabase. Each operation builds
 * IDbDataParameter objects and hands them to ExecuteNonQuery or ExecuteDataSet, either on the
 * caller's connection and transaction or without them. Save picks the insert or update procedure
 * by whether Id is Guid.Empty, and fills a four-slot array by index. Get builds a where text from
 * the id, runs SelectDynamic and maps the first returned row through MappingLocalEntityDataRow, or
 * returns null.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiDVDAO : IDAO<LoaiDV>
    {
        #region CLASS_SQL_CONSTANTS
        /// <summary>
        /// These are procedure names, sent with CommandType.StoredProcedure.
        /// </summary>
        private const String SQL_LoaiDV_INSERT = "usp_InsertLoaiDV";
        private const String SQL_LoaiDV_UPDATE = "usp_InsertUpdateLoaiDV";
        private const String SQL_LoaiDV_DELETE = "usp_DeleteLoaiDV";
        private const String SQL_LoaiDV_DELETEDYNAMIC = "usp_DeleteLoaiDVDynamic";
        private const String SQL_LoaiDV_SELECTAll = "usp_SelectLoaiDVAll";
        private const String SQL_LoaiDV_SELECTDYNAMIC = "usp_SelectLoaiDVDynamic";
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Stores the IDatabase without checking it; a null value fails on the first call that uses
        /// Database.
        /// </summary>
        public LoaiDVDAO(IDatabase db) { this.db = db; }
        #endregion

        #region IDAO MEMBERS
        private IDatabase db = null;
        /// <summary>
        /// Every method reads the database through this property, so setting it later affects all
        /// calls after that point.
        /// </summary>
        public IDatabase Database { get { return db; } set { db = value; } }

        /// <summary>
        /// Deletes one LoaiDV by key inside the caller's connection and transaction.
        /// </summary>
        public void Delete(Guid iDLoaiDV, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@IDLoaiDV", DbType.Guid, iDLoaiDV)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDV_DELETE, parameters);
        }
        public void DeleteDynamic(String where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDV_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(String where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, @where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDV_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Inserts when Id is Guid.Empty and updates otherwise. Values go in by index, so indexes 0
        /// to 3 must stay aligned with the order of names in the two parameter builders.
        /// </summary>
        public void Save(LoaiDV entity, IDbConnection con, IDbTransaction ts)
        {
            LoaiDV en = entity;
            if (entity.Id == Guid.Empty)
            {
                // The generated Id is written onto the caller's entity before the procedure runs,
                // so it remains set even if the insert fails.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDV;
                parameters[2].Value = entity.GhiChu;
                // TablePhuLuc is sent as DbType.AnsiString, a non-Unicode string, unlike TenLoaiDV
                // and GhiChu, which use DbType.String.
                parameters[3].Value = entity.TablePhuLuc;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDV_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDV;
                parameters[2].Value = entity.GhiChu;
                parameters[3].Value = entity.TablePhuLuc;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDV_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Applies the same insert-or-update rule, using the IDatabase calls that take no
        /// connection or transaction.
        /// </summary>
        public void Save(LoaiDV entity)
        {
            LoaiDV en = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDV;
                parameters[2].Value = entity.GhiChu;
                parameters[3].Value = entity.TablePhuLuc;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDV_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenLoaiDV;
                parameters[2].Value = entity.GhiChu;
                parameters[3].Value = entity.TablePhuLuc;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDV_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Returns a new four-element array on each call, so Save never reuses parameter objects
        /// from an earlier call.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLoaiDV", DbType.Guid) 	,
                Database.GetParameter("@TenLoaiDV", DbType.String) 	,
                Database.GetParameter("@GhiChu", DbType.String) 	,
                Database.GetParameter("@TablePhuLuc", DbType.AnsiString) 	
            };
            return parameters;
        }

        /// <summary>
        /// Matches GetInsertParameters in names, types and order, so both Save branches use the
        /// same index mapping.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLoaiDV", DbType.Guid) 	,
                Database.GetParameter("@TenLoaiDV", DbType.String) 	,
                Database.GetParameter("@GhiChu", DbType.String) 	,
                Database.GetParameter("@TablePhuLuc", DbType.AnsiString) 	
            };
            return parameters;
        }

        /// <summary>
        /// Passes 360 and the name "LoaiDV" to ExecuteDataSet as given, as every select here does.
        /// </summary>
        public DataSet SelectAll()
        {
            String sqlCommand = SQL_LoaiDV_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "LoaiDV");
            return ds;
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_LoaiDV_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "LoaiDV");
            return ds;
        }
        public DataSet SelectDynamic(String where, String order)
        {
            String sqlCommand = SQL_LoaiDV_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "LoaiDV",
                Database.GetParameter("@WhereCondition", DbType.String, @where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(String where, String order, IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_LoaiDV_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "LoaiDV",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Formats the condition as IDLoaiDV='&lt;guid&gt;' with an empty order, reads only
        /// Tables[0], and returns its first row mapped to a LoaiDV, or null when there are no rows.
        /// </summary>
        public LoaiDV Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(String.Format("IDLoaiDV='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                LoaiDV en = MappingLocalEntityDataRow.ToEntityLoaiDV(dt.Rows[0]);
                return en;
            }
            return null;
        }
        #endregion
    }
}
