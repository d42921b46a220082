/*
 * Reads and writes LoaiLienHe rows through an IDatabase by calling stored procedures whose names
 * are kept in private constants. Save picks insert or update from whether the entity's Id is
 * Guid.Empty, then fills a parameter array from GetInsertParameters or GetUpdateParameters by
 * position. Most operations come in two forms: one that runs on a connection and transaction the
 * caller passes in, and one that leaves the connection to the IDatabase. Get builds an
 * IDLoaiLienHe filter, sends it through SelectDynamic and maps the first row it gets back into an
 * entity.
 */
using System;
using System.Data;
using System.Data.Common;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    #region LoaiLienHeDAO
    /// <summary>
    /// 	Class thao tác dữ liệu entity LoaiLienHe của database
    /// </summary>
    public class LoaiLienHeDAO : IDAO<LoaiLienHe>
    {
        #region Member Variables
        /// <summary>
        /// Database handle used by every method; if the constructor gets null, the first call
        /// through Database fails with a NullReferenceException.
        /// </summary>
        IDatabase db = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name = "db"></param>
        public LoaiLienHeDAO(IDatabase db)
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
            // Setting this redirects all later calls, because every method reads the handle
            // through this property rather than keeping its own copy.
            set { db = value; }
        }
        #endregion
        #region Implementation of IDAO
        //Stored Procedure constants
        private const string SQL_LoaiLienHe_INSERT = "usp_InsertLoaiLienHe";
        /// <summary>
        /// Save uses this procedure only in its update branch, that is, only for entities whose Id
        /// is not Guid.Empty.
        /// </summary>
        private const string SQL_LoaiLienHe_UPDATE = "usp_InsertUpdateLoaiLienHe";
        private const string SQL_LoaiLienHe_DELETE = "usp_DeleteLoaiLienHe";
        private const string SQL_LoaiLienHe_DELETEDYNAMIC = "usp_DeleteLoaiLienHeDynamic";
        private const string SQL_LoaiLienHe_SELECTAll = "usp_SelectLoaiLienHeAll";
        private const string SQL_LoaiLienHe_SELECTDYNAMIC = "usp_SelectLoaiLienHeDynamic";

        /// <summary>
	/// Hàm xóa dữ liệu entity LoaiLienHe
	/// </summary>
        public void Delete(Guid iDLoaiLienHe,IDbConnection con, IDbTransaction ts)
        {
                // Deletes one row by key, and only on the caller's connection and transaction,
                // since this class has no Delete overload without them.
                IDbDataParameter[] parameters = 
                {
                    Database.GetParameter("@IDLoaiLienHe",DbType.Guid,iDLoaiLienHe),};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiLienHe_DELETE, parameters);
        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiLienHe
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where,IDbConnection con, IDbTransaction ts)
        {
                // The where text is passed unchanged as the single @WhereCondition string
                // parameter; nothing here checks or quotes it.
                IDbDataParameter[] parameters = {Database.GetParameter("@WhereCondition",DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiLienHe_DELETEDYNAMIC, parameters);
           

        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiLienHe
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where)
        {
                // Same call without a connection or transaction, so the IDatabase chooses what the
                // delete runs on.
                IDbDataParameter[] parameters = { Database.GetParameter("@WhereCondition", DbType.String, where) };
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiLienHe_DELETEDYNAMIC, parameters);
            
        }

        /// <summary>
	/// Ham cap nhat entity LoaiLienHe
	/// </summary>
        public void Save(LoaiLienHe entity,IDbConnection con, IDbTransaction ts)
        {
            // An empty Id marks a new entity: a GUID from Database.GetGUID is written back into
            // the entity before the insert, so the caller can read the new key after Save returns;
            // any other Id takes the update path.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                // Values are set by index, so positions 0 to 2 must match the creation order in
                // GetInsertParameters: @IDLoaiLienHe, @TenLoaiLienHe, @GhiChu.
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiLienHe;
parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiLienHe_INSERT, parameters);
            }
            else
            {
                // The update branch fills the same three-slot layout from the entity's current Id,
                // TenLoaiLienHe and GhiChu.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiLienHe;
parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiLienHe_UPDATE, parameters);
            }
        }

        /// <summary>
	/// Ham cap nhat entity LoaiLienHe
	/// </summary>
        public void Save(LoaiLienHe entity)
        {
            // Same insert-or-update choice as the overload above, with the IDatabase supplying the
            // connection instead of the caller.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiLienHe;
parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiLienHe_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.TenLoaiLienHe;
parameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiLienHe_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Returns a new array on each call, holding names and types but no values; Save fills the
        /// values in by index.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiLienHe",DbType.Guid),
                Database.GetParameter("@TenLoaiLienHe",DbType.String),
                Database.GetParameter("@GhiChu",DbType.String)};

            return parameters;
        }
        /// <summary>
        /// Same names, types and order as GetInsertParameters; both Save overloads fill either
        /// array with identical indexes, so a change here has to be mirrored there and in Save.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiLienHe",DbType.Guid),
                Database.GetParameter("@TenLoaiLienHe",DbType.String),
                Database.GetParameter("@GhiChu",DbType.String)};

            return parameters;
        }
        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll()
        {
            // Runs the select-all procedure with no parameters and names the result table
            // LoaiLienHe; the same 360 is passed to ExecuteDataSet in every select in this class.
            string sql = SQL_LoaiLienHe_SELECTAll;

                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiLienHe");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_LoaiLienHe_SELECTAll;

            // Same query on the caller's connection and transaction, so it can read rows written
            // earlier in that transaction.
            DataSet dsReturn = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "LoaiLienHe");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn có điều kiện trả về DataSet
	/// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_LoaiLienHe_SELECTDYNAMIC;

                // Both strings go to the procedure unchanged as string parameters; Get calls this
                // overload with an empty order.
                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiLienHe",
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
            string sql = SQL_LoaiLienHe_SELECTDYNAMIC;

            DataSet dsReturn = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiLienHe",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
            return dsReturn;
        }

        public LoaiLienHe Get(Guid id)
        {
            // For example, an id whose default string form is aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee
            // produces the condition IDLoaiLienHe='aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee'; only
            // Tables[0] of the result is read.
            DataTable dtSource = SelectDynamic(String.Format("IDLoaiLienHe='{0}'", id), "").Tables[0];
            // Only the first row is mapped even when several match, and an empty table makes Get
            // return null rather than throw.
            if (dtSource.Rows.Count > 0)
            {
                LoaiLienHe entity = MappingLocalEntityDataRow.ToEntityLoaiLienHe(dtSource.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
    #endregion
}
