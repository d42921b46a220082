/*
 * Maps DonHang entities to stored procedures through an IDatabase, building IDbDataParameter
 * objects and passing them to ExecuteNonQuery or ExecuteDataSet. Save chooses the insert or update
 * procedure by whether the entity's Id is still Guid.Empty, and fills a fresh twelve-slot
 * parameter array by position. Deletes, saves and selects come in pairs. One overload runs on a
 * connection and transaction the caller supplies, so it can join a larger unit of work; the other
 * uses the IDatabase calls that take neither. Get reuses SelectDynamic with a where text built
 * from the id and maps the first row through MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class DonHangDAO : IDAO<DonHang>
    {
        #region CLASS_SQL_CONSTANTS
        /// <summary>
        /// Every call below passes CommandType.StoredProcedure, so these strings are procedure
        /// names, not SQL text.
        /// </summary>
        private const String SQL_DonHang_INSERT = "usp_InsertDonHang";
        private const String SQL_DonHang_UPDATE = "usp_InsertUpdateDonHang";
        private const String SQL_DonHang_DELETE = "usp_DeleteDonHang";
        private const String SQL_DonHang_DELETEDYNAMIC = "usp_DeleteDonHangDynamic";
        private const String SQL_DonHang_SELECTAll = "usp_SelectDonHangAll";
        private const String SQL_DonHang_SELECTDYNAMIC = "usp_SelectDonHangDynamic";
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Only stores the IDatabase; a null db is not rejected here and first fails when a member
        /// reads Database.
        /// </summary>
        public DonHangDAO(IDatabase db) { this.db = db; }
        #endregion

        #region IDAO MEMBERS
        /// <summary>
        /// Members read this through the Database property at call time, so assigning Database
        /// later redirects every subsequent call.
        /// </summary>
        private IDatabase db = null;
        public IDatabase Database { get { return db; } set { db = value; } }

        /// <summary>
        /// Removes one row by key within the caller's connection and transaction; the key is sent
        /// typed as DbType.Guid.
        /// </summary>
        public void Delete(Guid iDDonHang, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@IDDonHang", DbType.Guid, iDDonHang)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DonHang_DELETE, parameters);
        }
        public void DeleteDynamic(String where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DonHang_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(String where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
				Database.GetParameter("@WhereCondition", DbType.String, @where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_DonHang_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Inserts when Id is Guid.Empty, otherwise updates. The twelve values are written into the
        /// array by index, so each index must match the position of its name in GetInsertParameters
        /// or GetUpdateParameters, or a value lands under the wrong name and type.
        /// </summary>
        public void Save(DonHang entity, IDbConnection con, IDbTransaction ts)
        {
            DonHang en = entity;
            if (entity.Id == Guid.Empty)
            {
                // The new Id is stored on the caller's entity before the insert runs, so the
                // caller can read it afterwards. If the insert then throws, the entity keeps that
                // Id, and a repeated Save takes the update branch.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.SoDonHang;
                parameters[2].Value = entity.NgayTiepNhan;
                parameters[3].Value = entity.IDKhachHang;
                parameters[4].Value = entity.IDLoaiDV;
                parameters[5].Value = entity.NoiDung;
                parameters[6].Value = entity.IDNguoiXuLy;
                parameters[7].Value = entity.IDTinhTrangDonHang;
                parameters[8].Value = entity.GhiChu;
                // Tien and ChiPhi are sent as DbType.Double, the type declared for them in the
                // parameter lists.
                parameters[9].Value = entity.Tien;
                parameters[10].Value = entity.ChiPhi;
                parameters[11].Value = entity.IDNguoiThucHien;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DonHang_INSERT, parameters);
            }
            else
            {
                // An entity that already has an Id goes to the procedure named by
                // SQL_DonHang_UPDATE, and its Id is left as it is.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.SoDonHang;
                parameters[2].Value = entity.NgayTiepNhan;
                parameters[3].Value = entity.IDKhachHang;
                parameters[4].Value = entity.IDLoaiDV;
                parameters[5].Value = entity.NoiDung;
                parameters[6].Value = entity.IDNguoiXuLy;
                parameters[7].Value = entity.IDTinhTrangDonHang;
                parameters[8].Value = entity.GhiChu;
                parameters[9].Value = entity.Tien;
                parameters[10].Value = entity.ChiPhi;
                parameters[11].Value = entity.IDNguoiThucHien;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_DonHang_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Applies the same insert-or-update rule as the overload above, but through the IDatabase
        /// calls that take no connection or transaction.
        /// </summary>
        public void Save(DonHang entity)
        {
            DonHang en = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.SoDonHang;
                parameters[2].Value = entity.NgayTiepNhan;
                parameters[3].Value = entity.IDKhachHang;
                parameters[4].Value = entity.IDLoaiDV;
                parameters[5].Value = entity.NoiDung;
                parameters[6].Value = entity.IDNguoiXuLy;
                parameters[7].Value = entity.IDTinhTrangDonHang;
                parameters[8].Value = entity.GhiChu;
                parameters[9].Value = entity.Tien;
                parameters[10].Value = entity.ChiPhi;
                parameters[11].Value = entity.IDNguoiThucHien;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_DonHang_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.SoDonHang;
                parameters[2].Value = entity.NgayTiepNhan;
                parameters[3].Value = entity.IDKhachHang;
                parameters[4].Value = entity.IDLoaiDV;
                parameters[5].Value = entity.NoiDung;
                parameters[6].Value = entity.IDNguoiXuLy;
                parameters[7].Value = entity.IDTinhTrangDonHang;
                parameters[8].Value = entity.GhiChu;
                parameters[9].Value = entity.Tien;
                parameters[10].Value = entity.ChiPhi;
                parameters[11].Value = entity.IDNguoiThucHien;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_DonHang_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Builds a new array on each call, so no parameter object is shared between saves. Its
        /// twelve entries are in the fixed order that Save relies on.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDDonHang", DbType.Guid) 	,
                Database.GetParameter("@SoDonHang", DbType.String) 	,
                Database.GetParameter("@NgayTiepNhan", DbType.DateTime) 	,
                Database.GetParameter("@IDKhachHang", DbType.Guid) 	,
                Database.GetParameter("@IDLoaiDV", DbType.Guid) 	,
                Database.GetParameter("@NoiDung", DbType.String) 	,
                Database.GetParameter("@IDNguoiXuLy", DbType.Guid) 	,
                Database.GetParameter("@IDTinhTrangDonHang", DbType.Guid) 	,
                Database.GetParameter("@GhiChu", DbType.String) 	,
                Database.GetParameter("@Tien", DbType.Double) 	,
                Database.GetParameter("@ChiPhi", DbType.Double) 	,
                Database.GetParameter("@IDNguoiThucHien", DbType.Guid) 	
            };
            return parameters;
        }

        /// <summary>
        /// Has the same names, types and order as GetInsertParameters, so both Save branches use
        /// one index mapping. Changing either list means changing the Save branch that fills it.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDDonHang", DbType.Guid) 	,
                Database.GetParameter("@SoDonHang", DbType.String) 	,
                Database.GetParameter("@NgayTiepNhan", DbType.DateTime) 	,
                Database.GetParameter("@IDKhachHang", DbType.Guid) 	,
                Database.GetParameter("@IDLoaiDV", DbType.Guid) 	,
                Database.GetParameter("@NoiDung", DbType.String) 	,
                Database.GetParameter("@IDNguoiXuLy", DbType.Guid) 	,
                Database.GetParameter("@IDTinhTrangDonHang", DbType.Guid) 	,
                Database.GetParameter("@GhiChu", DbType.String) 	,
                Database.GetParameter("@Tien", DbType.Double) 	,
                Database.GetParameter("@ChiPhi", DbType.Double) 	,
                Database.GetParameter("@IDNguoiThucHien", DbType.Guid) 	
            };
            return parameters;
        }

        /// <summary>
        /// The value 360 and the name "DonHang" are handed to ExecuteDataSet as given; every select
        /// in this class passes the same pair.
        /// </summary>
        public DataSet SelectAll()
        {
            String sqlCommand = SQL_DonHang_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "DonHang");
            return ds;
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_DonHang_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "DonHang");
            return ds;
        }
        public DataSet SelectDynamic(String where, String order)
        {
            String sqlCommand = SQL_DonHang_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "DonHang",
                Database.GetParameter("@WhereCondition", DbType.String, @where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }
        public DataSet SelectDynamic(String where, String order, IDbConnection con, IDbTransaction ts)
        {
            String sqlCommand = SQL_DonHang_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "DonHang",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// An id of 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes the condition
        /// IDDonHang='3f2504e0-4f89-11d3-9a0c-0305e82c3301', with an empty order. Only Tables[0] is
        /// read, and null is returned when it has no rows.
        /// </summary>
        public DonHang Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(String.Format("IDDonHang='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first row is mapped; any further rows in the table are not read.
                DonHang en = MappingLocalEntityDataRow.ToEntityDonHang(dt.Rows[0]);
                return en;
            }
            return null;
        }
        #endregion

        public DataSet SelectCondition(String @tenLoaiKH, String @maKH, String @tenKH, String @tenLoaiDV, String @tenNguoiXuLy, String @ngay, String @dynamic)
        {
            String sqlCommand = "usp_extend_SelectDonHangCondition";
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "DonHang",
                    Database.GetParameter("@TenLoaiKH", DbType.String, @tenLoaiKH)
                    , Database.GetParameter("@MaKH", DbType.String, @maKH)
                    , Database.GetParameter("@TenKH", DbType.String, @tenKH)
                    , Database.GetParameter("@TenLoaiDV", DbType.String, @tenLoaiDV)
                    , Database.GetParameter("@TenNguoiXuLy", DbType.String, @tenNguoiXuLy)
                    , Database.GetParameter("@Ngay", DbType.String, @ngay)
                    , Database.GetParameter("@Dynamic", DbType.String, @dynamic));
            return ds;
        }

        public DataSet SelectThongKe(String soDonHang, String tenKH, String maKH, String ngayTiepNhan, String @dynamic)
        {
            String sqlCommand = "usp_extend_SelectDonHangThongKe";
            DataSet ds = Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "DonHang",
                Database.GetParameter("@SoDonHang", DbType.String, soDonHang)
                , Database.GetParameter("@MaKH", DbType.String, maKH)
                , Database.GetParameter("@TenKH", DbType.String, tenKH)
                , Database.GetParameter("@NgayTiepNhan", DbType.String, ngayTiepNhan)
                , Database.GetParameter("@Dynamic", DbType.String, @dynamic));
            return ds;
        }
    }
}
