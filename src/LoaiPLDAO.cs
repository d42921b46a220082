/*
 * Reads and writes LoaiPL rows through an IDatabase by calling stored procedures, with one
 * procedure name per operation kept in private constants. Save decides between insert and update
 * by testing the entity's Id against Guid.Empty, then fills a positional parameter array that also
 * carries the IDLoaiDV key. Most operations exist both with a caller-supplied connection and
 * transaction and without them. Get filters on IDLoaiPL through SelectDynamic and maps the first
 * row. SelectCondition runs one more procedure, named inline rather than through a constant, with
 * no parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    #region LoaiPLDAO
    /// <summary>
    /// 	Class thao tác dữ liệu entity LoaiPL của database
    /// </summary>
    public class LoaiPLDAO : IDAO<LoaiPL>
    {
            /// <summary>
            /// Goes through the Database property like the other methods, so it works even though
            /// it appears before the field and constructor; it returns the result as a table named
            /// LoaiPL.
            /// </summary>
            public DataSet SelectCondition()
            {
                string sql = "usp_extend_SelectLoaiPLCondition";

                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiPL");
                return dsReturn;
            }
        #region Member Variables
        /// <summary>
        /// Handle that every member reads through Database; if the constructor receives null, the
        /// first call fails with a NullReferenceException.
        /// </summary>
        IDatabase db = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name = "db"></param>
        public LoaiPLDAO(IDatabase db)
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
            // Replacing the handle here affects every later call, SelectCondition included.
            set { db = value; }
        }
        #endregion
        #region Implementation of IDAO
        //Stored Procedure constants
        private const string SQL_LoaiPL_INSERT = "usp_InsertLoaiPL";
        /// <summary>
        /// Used only by Save's update branch, which handles entities that already have a non-empty
        /// Id.
        /// </summary>
        private const string SQL_LoaiPL_UPDATE = "usp_InsertUpdateLoaiPL";
        private const string SQL_LoaiPL_DELETE = "usp_DeleteLoaiPL";
        private const string SQL_LoaiPL_DELETEDYNAMIC = "usp_DeleteLoaiPLDynamic";
        private const string SQL_LoaiPL_SELECTAll = "usp_SelectLoaiPLAll";
        private const string SQL_LoaiPL_SELECTDYNAMIC = "usp_SelectLoaiPLDynamic";

        /// <summary>
	/// Hàm xóa dữ liệu entity LoaiPL
	/// </summary>
        public void Delete(Guid iDLoaiPL,IDbConnection con, IDbTransaction ts)
        {
                // Delete by key exists only in this transactional form; the key is sent as the
                // Guid parameter @IDLoaiPL.
                IDbDataParameter[] parameters = 
                {
                    Database.GetParameter("@IDLoaiPL",DbType.Guid,iDLoaiPL),};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPL_DELETE, parameters);
        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiPL
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where,IDbConnection con, IDbTransaction ts)
        {
                // The where string is sent unchanged as @WhereCondition; this class adds no
                // quoting or validation.
                IDbDataParameter[] parameters = {Database.GetParameter("@WhereCondition",DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPL_DELETEDYNAMIC, parameters);
           

        }

        /// <summary>
	/// Hàm xóa dữ liệu trong table LoaiPL
	/// </summary>
        /// <param name = "where">Điều kiện xóa</param>
        public void DeleteDynamic(string where)
        {
                // Without a connection or transaction, the IDatabase decides what this delete runs
                // on.
                IDbDataParameter[] parameters = { Database.GetParameter("@WhereCondition", DbType.String, where) };
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiPL_DELETEDYNAMIC, parameters);
            
        }

        /// <summary>
	/// Ham cap nhat entity LoaiPL
	/// </summary>
        public void Save(LoaiPL entity,IDbConnection con, IDbTransaction ts)
        {
            // Guid.Empty means the entity has not been stored yet: a new key from Database.GetGUID
            // is stored on the entity first, so the caller sees it after Save returns, and the
            // insert sends that key.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                // Slots are filled by index: 0 is the row key, 1 is IDLoaiDV and 2 is TenLoaiPL,
                // matching the creation order in GetInsertParameters; reordering either side would
                // send values under the wrong names.
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.IDLoaiDV;
parameters[2].Value = entity.TenLoaiPL;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPL_INSERT, parameters);
            }
            else
            {
                // The update branch sends the same three values in the same slots, keyed by the Id
                // the entity already holds.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.IDLoaiDV;
parameters[2].Value = entity.TenLoaiPL;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPL_UPDATE, parameters);
            }
        }

        /// <summary>
	/// Ham cap nhat entity LoaiPL
	/// </summary>
        public void Save(LoaiPL entity)
        {
            // Same logic as the overload above, but the statements are not run on a caller's
            // connection or transaction.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();     

                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.IDLoaiDV;
parameters[2].Value = entity.TenLoaiPL;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiPL_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
parameters[1].Value = entity.IDLoaiDV;
parameters[2].Value = entity.TenLoaiPL;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiPL_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Creates a new array of named, typed parameters with no values on each call; both keys
        /// are DbType.Guid and the name is DbType.String.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiPL",DbType.Guid),
                Database.GetParameter("@IDLoaiDV",DbType.Guid),
                Database.GetParameter("@TenLoaiPL",DbType.String)};

            return parameters;
        }
        /// <summary>
        /// Identical layout to GetInsertParameters, so Save can fill either array with the same
        /// indexes.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDLoaiPL",DbType.Guid),
                Database.GetParameter("@IDLoaiDV",DbType.Guid),
                Database.GetParameter("@TenLoaiPL",DbType.String)};

            return parameters;
        }
        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll()
        {
            // No parameters; the returned DataSet holds a table named LoaiPL, and 360 is passed
            // through exactly as in the other selects.
            string sql = SQL_LoaiPL_SELECTAll;

                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiPL");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn dữ liệu trả về DataSet
	/// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_LoaiPL_SELECTAll;

            // Same query on the caller's connection and transaction, so it reads within that
            // transaction.
            DataSet dsReturn = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "LoaiPL");
            return dsReturn;
        }

        /// <summary>
	/// Hàm truy vấn có điều kiện trả về DataSet
	/// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_LoaiPL_SELECTDYNAMIC;

                // Passes the filter and order text to the procedure unchanged as two string
                // parameters; Get supplies an empty order.
                DataSet dsReturn = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiPL",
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
            string sql = SQL_LoaiPL_SELECTDYNAMIC;

            DataSet dsReturn = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiPL",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
            return dsReturn;
        }

        public LoaiPL Get(Guid id)
        {
            // An id that formats as aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee becomes the condition
            // IDLoaiPL='aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee'; only the first table of the result
            // is used.
            DataTable dtSource = SelectDynamic(String.Format("IDLoaiPL='{0}'", id), "").Tables[0];
            // Null is returned when nothing matches; if several rows match, only the first is
            // mapped.
            if (dtSource.Rows.Count > 0)
            {
                LoaiPL entity = MappingLocalEntityDataRow.ToEntityLoaiPL(dtSource.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
    #endregion
}
