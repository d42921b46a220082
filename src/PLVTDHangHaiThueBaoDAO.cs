/*
 * Reads and writes PLVTDHangHaiThueBao rows through stored procedures run by the injected
 * IDatabase. Save inserts when the entity's Id is the empty Guid, first giving it a new key from
 * Database.GetGUID, and otherwise sends the same twelve values to the update procedure. Those
 * values are placed by index into arrays built by GetInsertParameters or GetUpdateParameters, so
 * the array order and the index assignments must agree. Selects return DataSets, and Get turns the
 * first row of a key-filtered SelectDynamic into an entity. Most operations have one overload that
 * runs on a caller-supplied connection and transaction and one that runs without them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Data access class for table PLVTDHangHaiThueBao
    /// </summary>
    public class PLVTDHangHaiThueBaoDAO : IDAO<Entities.PLVTDHangHaiThueBao>
    {
        /// <summary>
        /// Backing field for the Database property. Every method reads the database through that
        /// property, so assigning it later redirects all subsequent calls on this instance.
        /// </summary>
        private IDatabase db = null;
        #region Constructor

        /// <summary>
        /// Stores the database without checking it. A null here fails only later, with a
        /// NullReferenceException when a method calls through Database.
        /// </summary>
        public PLVTDHangHaiThueBaoDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region MemberVariables and Properties

        /// <summary>
        /// Stored procedure names used by the methods below. Each is sent with
        /// CommandType.StoredProcedure, so it must match a procedure name in the database exactly.
        /// </summary>
        private const string SQL_PLVTDHangHaiThueBao_INSERT = "usp_InsertPLVTDHangHaiThueBao";
        private const string SQL_PLVTDHangHaiThueBao_UPDATE = "usp_InsertUpdatePLVTDHangHaiThueBao";
        private const string SQL_PLVTDHangHaiThueBao_DELETE = "usp_DeletePLVTDHangHaiThueBao";
        private const string SQL_PLVTDHangHaiThueBao_DELETEDYNAMIC = "usp_DeletePLVTDHangHaiThueBaoDynamic";
        private const string SQL_PLVTDHangHaiThueBao_SELECTAll = "usp_SelectPLVTDHangHaiThueBaoAll";
        private const string SQL_PLVTDHangHaiThueBao_SELECTDYNAMIC = "usp_SelectPLVTDHangHaiThueBaoDynamic";

        /// <summary>
        /// The public setter lets the database be replaced after construction, and the change
        /// applies to every later call.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes one row by key inside the caller's connection and transaction. The caller owns
        /// both and must commit or roll back.
        /// </summary>
        public void Delete(Guid iDPLVTDHangHaiThueBao, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDPLVTDHangHaiThueBao", DbType.Guid, iDPLVTDHangHaiThueBao),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_DELETE, prams);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_DELETEDYNAMIC, prams);
        }

        /// <summary>
        /// Same as the overload above, but uses the ExecuteNonQuery overload that takes no
        /// connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_DELETEDYNAMIC, prams);
        }

        /// <summary>
        /// An Id equal to new Guid() marks an entity that has not been stored. For example, a new
        /// entity whose Id was never set takes the insert branch and leaves with the key from
        /// Database.GetGUID, so a second Save of the same object takes the update branch.
        /// </summary>
        public void Save(Entities.PLVTDHangHaiThueBao entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == new Guid())
            {
                // The key is assigned before the parameters are filled, so index 0 carries the new
                // key and the caller's object keeps it after the call.
                entity.Id = Database.GetGUID();
                // Indexes 0 to 11 follow the declaration order in GetInsertParameters. Adding or
                // moving a column means changing both places together.
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDPLVTDHangHai;
                prams[2].Value = entity.TenTau;
                prams[3].Value = entity.BienSoTau;
                prams[4].Value = entity.NgayCapPhepTanSo;
                prams[5].Value = entity.IDLoaiPhuongTien;
                prams[6].Value = entity.NguoiSuDung;
                prams[7].Value = entity.IDChucDanh;
                prams[8].Value = entity.SoThueBao;
                prams[9].Value = entity.IDHinhThucDichVu;
                prams[10].Value = entity.SoDTLienLacs;
                prams[11].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_INSERT, prams);
            }
            else
            {
                // The update parameters have the same names, types and order as the insert ones,
                // so the same index assignments apply.
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDPLVTDHangHai;
                prams[2].Value = entity.TenTau;
                prams[3].Value = entity.BienSoTau;
                prams[4].Value = entity.NgayCapPhepTanSo;
                prams[5].Value = entity.IDLoaiPhuongTien;
                prams[6].Value = entity.NguoiSuDung;
                prams[7].Value = entity.IDChucDanh;
                prams[8].Value = entity.SoThueBao;
                prams[9].Value = entity.IDHinhThucDichVu;
                prams[10].Value = entity.SoDTLienLacs;
                prams[11].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_UPDATE, prams);
            }
        }

        /// <summary>
        /// Mirrors the transactional Save, but runs each command through the ExecuteNonQuery
        /// overload without connection or transaction.
        /// </summary>
        public void Save(Entities.PLVTDHangHaiThueBao entity)
        {
            if (entity.Id == new Guid())
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDPLVTDHangHai;
                prams[2].Value = entity.TenTau;
                prams[3].Value = entity.BienSoTau;
                prams[4].Value = entity.NgayCapPhepTanSo;
                prams[5].Value = entity.IDLoaiPhuongTien;
                prams[6].Value = entity.NguoiSuDung;
                prams[7].Value = entity.IDChucDanh;
                prams[8].Value = entity.SoThueBao;
                prams[9].Value = entity.IDHinhThucDichVu;
                prams[10].Value = entity.SoDTLienLacs;
                prams[11].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_INSERT, prams);
            }
            else
            {
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDPLVTDHangHai;
                prams[2].Value = entity.TenTau;
                prams[3].Value = entity.BienSoTau;
                prams[4].Value = entity.NgayCapPhepTanSo;
                prams[5].Value = entity.IDLoaiPhuongTien;
                prams[6].Value = entity.NguoiSuDung;
                prams[7].Value = entity.IDChucDanh;
                prams[8].Value = entity.SoThueBao;
                prams[9].Value = entity.IDHinhThucDichVu;
                prams[10].Value = entity.SoDTLienLacs;
                prams[11].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHaiThueBao_UPDATE, prams);
            }
        }


        /// <summary>
        /// Builds fresh parameter objects with names and DbTypes only, and Save fills in their
        /// values. A new array is created on each call, so parameter objects are never shared
        /// between commands.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDPLVTDHangHaiThueBao", DbType.Guid),
					Database.GetParameter("@IDPLVTDHangHai", DbType.Guid),
					Database.GetParameter("@TenTau", DbType.String),
					Database.GetParameter("@BienSoTau", DbType.String),
					Database.GetParameter("@NgayCapPhepTanSo", DbType.DateTime),
					Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
					Database.GetParameter("@NguoiSuDung", DbType.String),
					Database.GetParameter("@IDChucDanh", DbType.Guid),
					Database.GetParameter("@SoThueBao", DbType.String),
					Database.GetParameter("@IDHinhThucDichVu", DbType.Guid),
					Database.GetParameter("@SoDTLienLacs", DbType.String),
					Database.GetParameter("@GhiChu", DbType.String),
				};
            return prams;
        }

        /// <summary>
        /// The list matches GetInsertParameters entry for entry. Keeping it separate lets each list
        /// change on its own if the two procedures' parameters diverge.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDPLVTDHangHaiThueBao", DbType.Guid),
					Database.GetParameter("@IDPLVTDHangHai", DbType.Guid),
					Database.GetParameter("@TenTau", DbType.String),
					Database.GetParameter("@BienSoTau", DbType.String),
					Database.GetParameter("@NgayCapPhepTanSo", DbType.DateTime),
					Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
					Database.GetParameter("@NguoiSuDung", DbType.String),
					Database.GetParameter("@IDChucDanh", DbType.Guid),
					Database.GetParameter("@SoThueBao", DbType.String),
					Database.GetParameter("@IDHinhThucDichVu", DbType.Guid),
					Database.GetParameter("@SoDTLienLacs", DbType.String),
					Database.GetParameter("@GhiChu", DbType.String),
				};
            return prams;
        }

        /// <summary>
        /// Runs the select-all procedure with no parameters. The 360 and the table name are the
        /// same arguments every select in this class passes to ExecuteDataSet.
        /// </summary>
        public DataSet SelectAll()
        {
            var query = SQL_PLVTDHangHaiThueBao_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query, CommandType.StoredProcedure, 360, "PLVTDHangHaiThueBao");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            var query = SQL_PLVTDHangHaiThueBao_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query, CommandType.StoredProcedure, 360, "PLVTDHangHaiThueBao");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_PLVTDHangHaiThueBao_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "PLVTDHangHaiThueBao"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_PLVTDHangHaiThueBao_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, spName, CommandType.StoredProcedure, 360, "PLVTDHangHaiThueBao"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Formats the Guid in its default hyphenated form inside single quotes, for example
        /// IDPLVTDHangHaiThueBao='…', and passes an empty order. It reads only the first table and
        /// maps only the first row, returning null when no row matches. It always uses the overload
        /// without connection or transaction.
        /// </summary>
        public Entities.PLVTDHangHaiThueBao Get(Guid id)
        {
            var dt = SelectDynamic(string.Format("IDPLVTDHangHaiThueBao='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                var entity = Mapping.MappingLocalEntityDataRow.ToEntityPLVTDHangHaiThueBao(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
