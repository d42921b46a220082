/*
 * Reads and writes rows of the MauSac table only through named stored procedures on an IDatabase.
 * Most operations come in two forms: one runs on a caller-supplied connection and transaction, the
 * other on neither. Save picks the insert or update procedure by whether the entity's Id is
 * Guid.Empty, then fills a positional parameter array built by a private helper. Get is layered on
 * SelectDynamic and maps one row. The IDatabase from the constructor, or set later, is the shared
 * state behind every call.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Tha hiện các thao tác trên bảng MauSac
    /// </summary>
    public class MauSacDAO : IDAO<MauSac>
    {
        #region Stored Procedure - MauSac

        /// <summary>
        /// Procedure names passed with CommandType.StoredProcedure; the update path calls the
        /// procedure named usp_InsertUpdateMauSac, and these strings must match the names in the
        /// database.
        /// </summary>
        private const string SQL_MauSac_INSERT = "usp_InsertMauSac";
        private const string SQL_MauSac_UPDATE = "usp_InsertUpdateMauSac";
        private const string SQL_MauSac_DELETE = "usp_DeleteMauSac";
        private const string SQL_MauSac_DELETEDYNAMIC = "usp_DeleteMauSacDynamic";
        private const string SQL_MauSac_SELECTAll = "usp_SelectMauSacAll";
        private const string SQL_MauSac_SELECTDYNAMIC = "usp_SelectMauSacDynamic";

        #endregion Stored Procedure - MauSac

        /// <summary>
        /// Backing store for Database; if it is null, any method fails at its first Database call
        /// with a NullReferenceException.
        /// </summary>
        private IDatabase db = null;

        public MauSacDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Properties
        /// <summary>
        /// Settable, so the IDatabase can be swapped after construction; each call uses whichever
        /// instance is set at that moment.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion Properties

        #region Delete 
        /// <summary>
        /// Hàm dùng để xoá
        /// </summary>
        public void Delete(Guid iDMauSac, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDMauSac", DbType.Guid, iDMauSac),
			};

            // Passes the caller's connection and transaction through, so the delete can be grouped
            // with the caller's other statements.
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MauSac_DELETE, parameters);
        }

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text reaches the procedure unchanged as one string; empty or null values
            // are passed as given, and what they delete is up to the procedure.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MauSac_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_MauSac_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(MauSac entity, IDbConnection con, IDbTransaction ts)
        {
            // Guid.Empty marks an entity not yet stored: a MauSac whose Id is Guid.Empty takes the
            // insert path, while one loaded by Get carries a real Id and takes the update path.
            if (entity.Id == Guid.Empty)
            {
                // The new Id is written onto the caller's entity before the insert, so after Save
                // returns, the object carries its key and a second Save goes to the update path.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                // Values are set by index, so 0, 1 and 2 must line up with @IDMauSac, @TenMauSac
                // and @GhiChu in GetInsertParameters; reordering either side sends values to the
                // wrong parameters.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenMauSac;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MauSac_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenMauSac;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_MauSac_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(MauSac entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenMauSac;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_MauSac_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenMauSac;
                parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_MauSac_UPDATE, parameters);
            }
        }
        #endregion Save

        #region Get Parameters - MauSac

        /// <summary>
        /// Hàm lấy dữ liệu gửi vào procedure insert
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Parameters are created without values for Save to fill; building a fresh array on
            // each call keeps one Save from seeing another's values.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDMauSac", DbType.Guid),
				Database.GetParameter("@TenMauSac", DbType.String),
				Database.GetParameter("@GhiChu", DbType.String),
			};

            return parameters;
        }

        /// <summary>
        /// Hàm lấy dữ liệu gửi vào procedure update
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDMauSac", DbType.Guid),
				Database.GetParameter("@TenMauSac", DbType.String),
				Database.GetParameter("@GhiChu", DbType.String),
			};

            return parameters;
        }

        #endregion Get Parameters - MauSac

        #region Select
        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll()
        {
            string sql = SQL_MauSac_SELECTAll;
            var dataSet = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "MauSac");

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_MauSac_SELECTAll;
            var dataSet = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "MauSac");

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            // The where and order strings are sent as two named String parameters; Get passes an
            // empty order string here.
            var dataSet = Database.ExecuteDataSet(SQL_MauSac_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "MauSac",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            var dataSet = Database.ExecuteDataSet(con, ts, SQL_MauSac_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "MauSac",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng lấy dòng dữ liệu theo mã chính
        /// </summary>
        public MauSac Get(Guid id)
        {
            // Builds the filter from the Guid's default hyphenated text, e.g.
            // IDMauSac='1b4e28ba-2fa1-11d2-883f-0016d3cca427'; Tables[0] assumes the procedure
            // returns at least one result set.
            var dt = this.SelectDynamic(string.Format("IDMauSac='{0}'", id), "").Tables[0];

            if (dt.Rows.Count > 0)
            {
                MauSac entity = MappingLocalEntityDataRow.ToEntityMauSac(dt.Rows[0]);

                return entity;
            }

            // Null, not an exception, signals that no row matched, so callers must check the
            // result.
            return null;
        }
        #endregion Select
    }
}
