/*
 * Stores and reads Tinh records, each made of a key, a TenTinh string and an IDQuocGia key,
 * through stored procedures on an IDatabase. Save inserts when Id is Guid.Empty and updates
 * otherwise. Delete and DeleteDynamic remove rows, SelectAll, SelectDynamic and SelectByQuocGia
 * return DataSets, and Get maps one row back to a Tinh. DeleteDynamic, Save, SelectAll and
 * SelectDynamic each come in two overloads: one runs on a caller's connection and transaction, and
 * the other leaves the connection to the IDatabase. Parameters are filled by index, so their order
 * in the builders and in Save must stay in step.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Interface;
namespace GALRIVAN.Fensatro.DAO
{
    public class TinhDAO : IDAO<Tinh>
    {
        #region constanst variables
        /// <summary>
        /// Every command in this class runs with CommandType.StoredProcedure, so these constants
        /// must match procedure names in the database. SelectByQuocGia uses a procedure name
        /// written inline instead of a constant.
        /// </summary>
        private const string SQL_Tinh_INSERT = "usp_InsertTinh";
        private const string SQL_Tinh_UPDATE = "usp_InsertUpdateTinh";
        private const string SQL_Tinh_DELETE = "usp_DeleteTinh";
        private const string SQL_Tinh_DELETEDYNAMIC = "usp_DeleteTinhDynamic";
        private const string SQL_Tinh_SELECTAll = "usp_SelectTinhAll";
        private const string SQL_Tinh_SELECTDYNAMIC = "usp_SelectTinhDynamic";
        #endregion
        #region private variables
        /// <summary>
        /// The only state in the class. All methods read it through the Database property, so
        /// replacing it through the setter changes the target of every later call.
        /// </summary>
        IDatabase db = null;
        #endregion
        #region constructors function
        public TinhDAO(IDatabase db)
        {
            this.db = db;
        }
        #endregion
        #region public properties
        public GALRIVAN.Interface.IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion
        #region public methods
        public void Delete(Guid iDTinh, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras =
           {
              Database.GetParameter("@IDTinh",DbType.Guid,iDTinh),

              };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Tinh_DELETE, paras);
        }
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Tinh_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// Same as the overload above, but no connection or transaction is passed.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = 
            {
               Database.GetParameter("@WhereCondition",DbType.String,where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Tinh_DELETEDYNAMIC, paras);
        }
        /// <summary>
        /// A Guid.Empty Id marks a new entity. Database.GetGUID() supplies a key, which is written
        /// into entity.Id before the insert, so the caller's object carries it afterwards and a
        /// repeat Save updates that same row.
        /// </summary>
        public void Save(Tinh entity, IDbConnection con, IDbTransaction ts)
        {
            Tinh tinh = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                // Sets values by index: 0 is the key, 1 is TenTinh and 2 is IDQuocGia. These must
                // match the order GetInsertParameters creates them in.
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenTinh;
                paras[2].Value = entity.IDQuocGia;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Tinh_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenTinh;
                paras[2].Value = entity.IDQuocGia;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Tinh_UPDATE, paras);
            }

        }
        /// <summary>
        /// Uses the same insert-or-update rule and index layout as the transactional overload, but
        /// runs without a caller connection or transaction.
        /// </summary>
        public void Save(Tinh entity)
        {
            Tinh tinh = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] paras = GetInsertParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenTinh;
                paras[2].Value = entity.IDQuocGia;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Tinh_INSERT, paras);

            }
            else
            {
                IDbDataParameter[] paras = GetUpdateParameters();
                paras[0].Value = entity.Id;
                paras[1].Value = entity.TenTinh;
                paras[2].Value = entity.IDQuocGia;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Tinh_UPDATE, paras);
            }

        }
        #endregion
        #region private methods
        /// <summary>
        /// Creates new, valueless parameters on each call: two Guid-typed keys and one String.
        /// GetUpdateParameters repeats the same layout, so both Save branches use the same indexes.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            #region Code

            IDbDataParameter[] paras ={
 Database.GetParameter("@IDTinh",DbType.Guid),
Database.GetParameter("@TenTinh",DbType.String),
Database.GetParameter("@IDQuocGia",DbType.Guid),}
;
            return paras;
            #endregion
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            #region Code
            IDbDataParameter[] paras ={
 Database.GetParameter("@IDTinh",DbType.Guid),
   Database.GetParameter("@TenTinh",DbType.String),
   Database.GetParameter("@IDQuocGia",DbType.Guid),}
;
            return paras;
            #endregion
        }
        /// <summary>
        /// Passes an empty parameter array and names the result table Tinh. The 360 argument is the
        /// same one every select here uses.
        /// </summary>
        public DataSet SelectAll()
        {
            #region Code
            string sql = SQL_Tinh_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Tinh", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            #region Code
            string sql = SQL_Tinh_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Tinh", new IDbDataParameter[0]);
            return ds;
            #endregion
        }
        public DataSet SelectDynamic(string where, string order)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(SQL_Tinh_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Tinh",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_Tinh_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Tinh",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
            #endregion
        }

        /// <summary>
        /// Builds the filter IDTinh='&lt;guid&gt;' from the key in its default 8-4-4-4-12 hex form.
        /// It maps only the first row of the first table and returns null when nothing matches.
        /// </summary>
        public Tinh Get(Guid id)
        {
            DataTable dt = SelectDynamic(string.Format("IDTinh='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                Tinh entity = MappingLocalEntityDataRow.ToEntityTinh(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        /// <summary>
        /// Filters by the parent key, passed as a typed Guid parameter instead of a where string.
        /// The result table is named TINH in upper case, unlike the Tinh used by the other selects,
        /// so callers that look up a table by name need the matching spelling. There is no overload
        /// that takes a caller's connection or transaction.
        /// </summary>
        public DataSet SelectByQuocGia(Guid IDQuocGia)
        {
            #region Code
            DataSet ds = Database.ExecuteDataSet("usp_SelectTinhByQuocGia", CommandType.StoredProcedure, 360, "TINH",
                    Database.GetParameter("@IDQuocGia", DbType.Guid, IDQuocGia));
            return ds;
            #endregion
        }
        #endregion
    }
}
