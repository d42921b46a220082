/*
 * Reads and writes LoaiThietBi rows through an IDatabase, calling stored procedures whose names
 * are held in private constants. Save chooses insert or update from whether the entity's Id is
 * Guid.Empty, and fills a four-slot parameter array by index, including the IDChungLoaiThietBi
 * key. Most operations come both with a caller-supplied connection and transaction and without
 * them, the latter leaving the connection to the IDatabase. Get turns an id into an IDLoaiThietBi
 * filter, runs it through SelectDynamic and maps the first matching row to an entity, or returns
 * null.
 */
using System;
using System.Data;
using System.Data.Common;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    #region LoaiThietBiDAO
    /// <summary>
    /// 	Class thao tác dữ liệu entity LoaiThietBi của database
    /// </summary>
    public class LoaiThietBiDAO : IDAO<LoaiThietBi>
    {
        #region Member Variables
        /// <summary>
        /// Shared database handle, read by every method through Database; a null constructor
        /// argument makes the first call fail with a NullReferenceException.
        /// </summary>
        IDatabase db = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name = "db"></param>
        public LoaiThietBiDAO(IDatabase db)
        {
            this.db = db;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Provide database access
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            // Assigning a different IDatabase here switches all later calls to it.
            set { db = value; }
        }
        #endregion
        #region Implementation of IDAO
        //Stored Procedure constants
        private const string SQL_LoaiThietBi_INSERT = "usp_InsertLoaiThietBi";
        /// <summary>
        /// Only Save's update branch calls this procedure, and only for entities whose Id is not
        /// Guid.Empty.
        /// </summary>
        private const string SQL_LoaiThietBi_UPDATE = "usp_InsertUpdateLoaiThietBi";
        private const string SQL_LoaiThietBi_DELETE = "usp_DeleteLoaiThietBi";
        private const string SQL_LoaiThietBi_DELETEDYNAMIC = "usp_DeleteLoaiThietBiDynamic";
        private const string SQL_LoaiThietBi_SELECTAll = "usp_SelectLoaiThietBiAll";
        private const string SQL_LoaiThietBi_SELECTDYNAMIC = "usp_SelectLoaiThietBiDynamic";

        /// <summary>
	/// Hàm xóa dữ liệu entity LoaiThietBi
	/// </summary>
        public void Delete(Guid iDLoaiThietBi,IDbConnection con, IDbTransaction ts)
        {
                // Key-based delete runs only on the caller's connection and transaction; this
                // class has no overload without them.
                IDbDataParameter[] parameters = 
                {
                    Database.GetParameter("@IDLoaiThietBi",DbType.Guid,iDLoaiThietBi),};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiThietBi_DELETE, parameters);
        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiThietBi
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where,IDbConnection con, IDbTransaction ts)
        {
                // The condition string reaches the procedure unchanged as @WhereCondition; nothing
                // here validates it.
                IDbDataParameter[] parameters = {Database.GetParameter("@WhereCondition",DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiThietBi_DELETEDYNAMIC, parameters);
           

        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiThietBi
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where)
        {
                // Same delete without a connection or transaction, leaving the IDatabase to choose
                // the connection.
                IDbDataParameter[] parameters = { Database.GetParameter("@WhereCondition", DbType.String, where) };
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiThietBi_DELETEDYNAMIC, parameters);
            
        }

        /// <summary>
	/// Ham cap nhat entity LoaiThietBi
	/// </summary>
        public void Save(LoaiThietBi entity,IDbConnection con, IDbTransaction ts)
        {
            // An empty Id means a new row: Database.GetGUID supplies the key, which is stored on
            // the entity before the insert, so the caller holds it once Save returns.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                // Filled by position to match GetInsertParameters: 0 @IDLoaiThietBi, 1
                // @TenLoaiThietBi, 2 @GhiChu, 3 @IDChungLoaiThietBi.
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiThietBi;
parameters[2].Value = entity.GhiChu;
// The fourth slot is the second Guid parameter; it sits after the two strings, so a new column has
// to be added at the same index here, in both Save overloads and in both parameter builders.
parameters[3].Value = entity.IDChungLoaiThietBi;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiThietBi_INSERT, parameters);
            }
            else
            {
                // Existing entities send the same four values in the same slots, keyed by their
                // current Id.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiThietBi;
parameters[2].Value = entity.GhiChu;
parameters[3].Value = entity.IDChungLoaiThietBi;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiThietBi_UPDATE, parameters);
            }
        }

        /// <summary>
	/// Ham cap nhat entity LoaiThietBi
	/// </summary>
        public void Save(LoaiThietBi entity)
        {
            // Same branching as the transactional overload, but the calls run without a caller
            // connection or transaction.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiThietBi;
parameters[2].Value = entity.GhiChu;
parameters[3].Value = entity.IDChungLoaiThietBi;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiThietBi_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiThietBi;
parameters[2].Value = entity.GhiChu;
parameters[3].Value = entity.IDChungLoaiThietBi;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiThietBi_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Returns a new, value-less array of four named and typed parameters on each call; Save
        /// supplies the values by index.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiThietBi",DbType.Guid),
                Database.GetParameter("@TenLoaiThietBi",DbType.String),
                Database.GetParameter("@GhiChu",DbType.String),
                Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid)};

            return parameters;
        }
        /// <summary>
        /// Mirrors GetInsertParameters exactly, because both Save overloads fill either array with
        /// the same four indexes.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiThietBi",DbType.Guid),
                Database.GetParameter("@TenLoaiThietBi",DbType.String),
                Database.GetParameter("@GhiChu",DbType.String),
                Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid)};

            return parameters;
        }
        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll()
        {
            // Runs with no parameters and names the returned table LoaiThietBi; 360 is passed the
            // same way in every select here.
            string sql = SQL_LoaiThietBi_SELECTAll;

                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiThietBi");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_LoaiThietBi_SELECTAll;

            // Same query on the caller's connection and transaction, so it reads inside that
            // transaction.
            DataSet dsReturn = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "LoaiThietBi");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn có điều kiện trả về DataSet
	/// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_LoaiThietBi_SELECTDYNAMIC;

                // The filter and order strings are passed unchanged as string parameters; Get
                // supplies an empty order.
                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiThietBi",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
                    );
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn có điều kiện trả về DataSet
	/// </summary>
        public DataSet SelectDynamic(string where, string order,IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_LoaiThietBi_SELECTDYNAMIC;

            DataSet dsReturn = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiThietBi",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
            return dsReturn;
        }

        public LoaiThietBi Get(Guid id)
        {
            // For an id that formats as aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee, the condition
            // becomes IDLoaiThietBi='aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee', and only Tables[0] of
            // the result is read.
            DataTable dtSource = SelectDynamic(String.Format("IDLoaiThietBi='{0}'", id), "").Tables[0];
            // No matching row gives null; with several matches only the first row is mapped by
            // ToEntityLoaiThietBi.
            if (dtSource.Rows.Count > 0)
            {
                LoaiThietBi entity = MappingLocalEntityDataRow.ToEntityLoaiThietBi(dtSource.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
    #endregion
}
