/*
 * Reads and writes TinhTrangDonHang rows, each with a key, a name and a note, through stored
 * procedures run by the injected IDatabase. Save treats the empty Guid as an unsaved entity,
 * assigns it a key from Database.GetGUID and inserts; otherwise it updates. Both paths fill three
 * parameters by index. Selects return DataSets, and Get narrows SelectDynamic to one key and maps
 * the first row. DeleteDynamic, Save, SelectAll and SelectDynamic each also have an overload
 * taking the caller's connection and transaction, and Delete always takes them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Data access class for table TinhTrangDonHang
    /// </summary>
    public class TinhTrangDonHangDAO : IDAO<Entities.TinhTrangDonHang>
    {
        /// <summary>
        /// Backing field for Database. All methods go through the property, so replacing it
        /// redirects every later call.
        /// </summary>
        private IDatabase db = null;
        #region Constructor

        /// <summary>
        /// Stores the database without a null check. A null surfaces only when a method first calls
        /// through Database.
        /// </summary>
        public TinhTrangDonHangDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region MemberVariables and Properties

        /// <summary>
        /// Procedure names sent with CommandType.StoredProcedure, which must match the database
        /// exactly.
        /// </summary>
        private const string SQL_TinhTrangDonHang_INSERT = "usp_InsertTinhTrangDonHang";
        private const string SQL_TinhTrangDonHang_UPDATE = "usp_InsertUpdateTinhTrangDonHang";
        private const string SQL_TinhTrangDonHang_DELETE = "usp_DeleteTinhTrangDonHang";
        private const string SQL_TinhTrangDonHang_DELETEDYNAMIC = "usp_DeleteTinhTrangDonHangDynamic";
        private const string SQL_TinhTrangDonHang_SELECTAll = "usp_SelectTinhTrangDonHangAll";
        private const string SQL_TinhTrangDonHang_SELECTDYNAMIC = "usp_SelectTinhTrangDonHangDynamic";

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes one row by key within the caller's connection and transaction. Committing or
        /// rolling back is left to the caller.
        /// </summary>
        public void Delete(Guid iDTinhTrangDonHang, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTinhTrangDonHang", DbType.Guid, iDTinhTrangDonHang),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangDonHang_DELETE, prams);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangDonHang_DELETEDYNAMIC, prams);
        }

        /// <summary>
        /// Same as above, but without a connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangDonHang_DELETEDYNAMIC, prams);
        }

        /// <summary>
        /// For example, an entity with Id left at its default takes the insert branch and gets a
        /// new key from Database.GetGUID before the parameters are built. It keeps that key, so a
        /// later Save on the same object runs the update procedure.
        /// </summary>
        public void Save(Entities.TinhTrangDonHang entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == new Guid())
            {
                entity.Id = Database.GetGUID();
                // Index 0 is the key, 1 is TenTinhTrangDonHang and 2 is GhiChu, in the order
                // GetInsertParameters declares them.
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.TenTinhTrangDonHang;
                prams[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangDonHang_INSERT, prams);
            }
            else
            {
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.TenTinhTrangDonHang;
                prams[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TinhTrangDonHang_UPDATE, prams);
            }
        }

        /// <summary>
        /// Same logic as the transactional overload, but it calls ExecuteNonQuery without a
        /// connection or transaction.
        /// </summary>
        public void Save(Entities.TinhTrangDonHang entity)
        {
            if (entity.Id == new Guid())
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.TenTinhTrangDonHang;
                prams[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangDonHang_INSERT, prams);
            }
            else
            {
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.TenTinhTrangDonHang;
                prams[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangDonHang_UPDATE, prams);
            }
        }


        /// <summary>
        /// Returns a new, valueless parameter array on each call, so Save can fill it without
        /// affecting other commands.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTinhTrangDonHang", DbType.Guid),
					Database.GetParameter("@TenTinhTrangDonHang", DbType.String),
					Database.GetParameter("@GhiChu", DbType.String),
				};
            return prams;
        }

        /// <summary>
        /// Matches GetInsertParameters entry for entry, so the update branch uses the same indexes.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTinhTrangDonHang", DbType.Guid),
					Database.GetParameter("@TenTinhTrangDonHang", DbType.String),
					Database.GetParameter("@GhiChu", DbType.String),
				};
            return prams;
        }

        /// <summary>
        /// Runs the select-all procedure with no parameters, using the same 360 and table-name
        /// arguments as every select here.
        /// </summary>
        public DataSet SelectAll()
        {
            var query = SQL_TinhTrangDonHang_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query, CommandType.StoredProcedure, 360, "TinhTrangDonHang");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            var query = SQL_TinhTrangDonHang_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query, CommandType.StoredProcedure, 360, "TinhTrangDonHang");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_TinhTrangDonHang_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "TinhTrangDonHang"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_TinhTrangDonHang_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, spName, CommandType.StoredProcedure, 360, "TinhTrangDonHang"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Builds IDTinhTrangDonHang='…' from the Guid's default string and passes an empty order.
        /// It maps the first row of the first table, or returns null when no row matches.
        /// </summary>
        public Entities.TinhTrangDonHang Get(Guid id)
        {
            var dt = SelectDynamic(string.Format("IDTinhTrangDonHang='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                var entity = Mapping.MappingLocalEntityDataRow.ToEntityTinhTrangDonHang(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
