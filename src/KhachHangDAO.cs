/*
 * Reads and writes KhachHang rows through an injected IDatabase, and every call goes to a named
 * stored procedure with typed parameters. Save chooses between the insert and update procedures by
 * whether the entity's Id is Guid.Empty, and for inserts it first gets a new Id from the database.
 * Get formats an Id filter, sends it through SelectDynamic and maps the first returned row to an
 * entity. Most core operations come in pairs: one runs on a caller's connection and transaction so
 * several calls can share them, and the other leaves connection handling to the IDatabase. The
 * Extend region adds further queries (SelectCondition, SelectThongKe, SearchAdvance, SelectTinh)
 * and GetNextMaKH, which return raw results.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Holds no state except the database reference, which every method reads through the Database
    /// property.
    /// </summary>
    public class KhachHangDAO : IDAO<KhachHang>
    {
        #region Extend
        /// <summary>
        /// Binds the seven filter strings by position to the parameters declared below and returns
        /// the procedure's DataSet unchanged. How empty or partial filter values narrow the result
        /// is decided inside the procedure, not here.
        /// </summary>
        public DataSet SelectCondition(String tenLoaiKH, String maKH, String tenKH, String tenGDQuocTe,
                                        String diaChi, String tenTinh, String tenNguoiLienHe)
        {
            String qry = "usp_extend_SelectKhachHangCondition";
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@TenLoaiKH", DbType.String),
                Database.GetParameter("@MaKH", DbType.String),
                Database.GetParameter("@TenKH", DbType.String),
                Database.GetParameter("@TenGDQuocTe", DbType.String),
                Database.GetParameter("@DiaChi", DbType.String),
                Database.GetParameter("@TenTinh", DbType.String),
                Database.GetParameter("@TenNguoiLienHe", DbType.String)
            };

            // Each index follows the declaration order of the array above. Adding a parameter in
            // the middle of the array means shifting every index after it, or the values land on
            // the wrong names.
            parameters[0].Value = tenLoaiKH;
            parameters[1].Value = maKH;
            parameters[2].Value = tenKH;
            parameters[3].Value = tenGDQuocTe;
            parameters[4].Value = diaChi;
            parameters[5].Value = tenTinh;
            parameters[6].Value = tenNguoiLienHe;

            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KHACHHANG", parameters);
            return dt;
        }

        /// <summary>
        /// Takes four name filters and two from/to pairs: slnvTu..slnvDen as Int32 and
        /// doanhThuNamTu..doanhThuNamDen as Double. The pairs are sent unchanged, so only the
        /// procedure decides whether the bounds are inclusive and what an inverted pair returns.
        /// </summary>
        public DataSet SelectThongKe(String tenPhanLoaiKH1, String tenPhanLoaiKH2, String tenLoaiKH, String tenTinh,
                                        Int32 slnvTu, Int32 slnvDen, Double doanhThuNamTu, Double doanhThuNamDen)
        {
            String qry = "usp_extend_SelectKhachHangThongKe";
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@TenPhanLoaiKH1", DbType.String),
                Database.GetParameter("@TenPhanLoaiKH2", DbType.String),
                Database.GetParameter("@TenLoaiKH", DbType.String),
                Database.GetParameter("@TenTinh", DbType.String),
                Database.GetParameter("@SLNVTu", DbType.Int32),
                Database.GetParameter("@SLNVDen", DbType.Int32),
                Database.GetParameter("@DoanhThuNamTu", DbType.Double),
                Database.GetParameter("@DoanhThuNamDen", DbType.Double)
            };

            parameters[0].Value = tenPhanLoaiKH1;
            parameters[1].Value = tenPhanLoaiKH2;
            parameters[2].Value = tenLoaiKH;
            parameters[3].Value = tenTinh;
            // Indexes 4 to 7 carry the numeric bounds and must keep the From/To order of the
            // declarations above.
            parameters[4].Value = slnvTu;
            parameters[5].Value = slnvDen;
            parameters[6].Value = doanhThuNamTu;
            parameters[7].Value = doanhThuNamDen;

            DataSet ds = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KHACHHANG", parameters);
            return ds;
        }

        /// <summary>
        /// Six string filters are bound by position. The trailing comma after the last GetParameter
        /// is legal in a C# array initializer and adds no seventh element.
        /// </summary>
        public DataSet SearchAdvance(String maKH, String tenKH, String tenTau, String mmsi, String imn, String account)
        {
            String qry = "usp_extend_SelectKhachHangSearchAdvance";
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@MaKH", DbType.String),
                Database.GetParameter("@TenKH", DbType.String),
                Database.GetParameter("@TenTau", DbType.String),
                Database.GetParameter("@MMSI", DbType.String),
                Database.GetParameter("@IMN", DbType.String),
                Database.GetParameter("@Account", DbType.String),
            };

            parameters[0].Value = maKH;
            parameters[1].Value = tenKH;
            parameters[2].Value = tenTau;
            parameters[3].Value = mmsi;
            parameters[4].Value = imn;
            parameters[5].Value = account;

            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KHACHHANG", parameters);
            return dt;
        }

        /// <summary>
        /// Takes no parameters and returns the procedure's DataSet as it comes.
        /// </summary>
        public DataSet SelectTinh()
        {
            String qry = "usp_extend_SelectKhachHangTinh";
            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KHACHHANG");
            return dt;
        }

        /// <summary>
        /// Returns the MaKH column of the first row of the first table, or an empty string when
        /// that table has no rows. A DBNull in the column also comes back as an empty string
        /// through Convert.ToString. Tables[0] is indexed directly, so a result with no tables
        /// throws instead of returning empty.
        /// </summary>
        public String GetNextMaKH()
        {
            String qry = "usp_extend_GetNextMaKH";
            DataSet ds = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KHACHHANG");
            String maKH = "";
            if (ds.Tables[0].Rows.Count > 0)
                maKH = Convert.ToString(ds.Tables[0].Rows[0]["MaKH"]);
            return maKH;
        }
        #endregion


        /// <summary>
        /// Save chooses between INSERT and UPDATE. DELETE and DELETEDYNAMIC serve the two delete
        /// paths, and SELECTAll and SELECTDYNAMIC serve the select paths. Get also depends on
        /// SELECTDYNAMIC.
        /// </summary>
        private const string SQL_KhachHang_INSERT = "usp_InsertKhachHang";
        private const string SQL_KhachHang_UPDATE = "usp_InsertUpdateKhachHang";
        private const string SQL_KhachHang_DELETE = "usp_DeleteKhachHang";
        private const string SQL_KhachHang_DELETEDYNAMIC = "usp_DeleteKhachHangDynamic";
        private const string SQL_KhachHang_SELECTAll = "usp_SelectKhachHangAll";
        private const string SQL_KhachHang_SELECTDYNAMIC = "usp_SelectKhachHangDynamic";
        /// <summary>
        /// Set only by the constructor or the Database setter, and never checked for null. If it is
        /// null, the first method called throws NullReferenceException. Replacing it through the
        /// setter redirects every later call.
        /// </summary>
        private IDatabase db = null;

        public KhachHangDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }


        #region IDAO Members
        /// <summary>
        /// Deletes by Id only through the caller's connection and transaction; this class has no
        /// overload without them.
        /// </summary>
        public void Delete(Guid iDKhachHang, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@IDKhachHang", DbType.Guid, iDKhachHang)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhachHang_DELETE, parameters);
        }

        /// <summary>
        /// The where string is passed whole as a single String parameter value; what the procedure
        /// does with it is decided server-side.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhachHang_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Same call as the overload above, but through the IDatabase overload that takes no
        /// connection or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
            Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhachHang_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Guid.Empty marks a new row. An Id is obtained from Database.GetGUID and written back to
        /// the entity before the insert runs, so the caller can read entity.Id afterwards as the
        /// new key. Any other Id goes to the update procedure.
        /// </summary>
        public void Save(KhachHang entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == System.Guid.Empty)
            {
                // The Id is assigned before the insert executes. If the insert throws, the entity
                // still carries the new Id, and a second Save takes the update branch.
                entity.Id = this.Database.GetGUID();
                parameters = GetInsertParameters();

                // Values are set by index and must line up with the order in GetInsertParameters:
                // index 0 is the Id and index 22 is DoanhThuNam, 23 parameters in all.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiKH;
                parameters[2].Value = entity.MaKH;
                parameters[3].Value = entity.TenKH;
                parameters[4].Value = entity.TenGDQuocTe;
                parameters[5].Value = entity.DiaChi;
                parameters[6].Value = entity.DiaChiIDTinh;
                parameters[7].Value = entity.DiaChiHoaDon;
                parameters[8].Value = entity.DiaChiHDIDTinh;
                parameters[9].Value = entity.DienThoai;
                parameters[10].Value = entity.Fax;
                parameters[11].Value = entity.Email;
                parameters[12].Value = entity.MST;
                parameters[13].Value = entity.SoTK;
                parameters[14].Value = entity.NganHang;
                parameters[15].Value = entity.SoDKKinhDoanh;
                parameters[16].Value = entity.GhiChu;
                parameters[17].Value = entity.IDPhanLoaiKH1;
                parameters[18].Value = entity.IDPhanLoaiKH2;
                parameters[19].Value = entity.ChuQuan;
                parameters[20].Value = entity.Website;
                parameters[21].Value = entity.SLNhanVien;
                parameters[22].Value = entity.DoanhThuNam;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhachHang_INSERT, parameters);
            }
            else
            {
                // Binds the same 23 values in the same order, against the layout from
                // GetUpdateParameters.
                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiKH;
                parameters[2].Value = entity.MaKH;
                parameters[3].Value = entity.TenKH;
                parameters[4].Value = entity.TenGDQuocTe;
                parameters[5].Value = entity.DiaChi;
                parameters[6].Value = entity.DiaChiIDTinh;
                parameters[7].Value = entity.DiaChiHoaDon;
                parameters[8].Value = entity.DiaChiHDIDTinh;
                parameters[9].Value = entity.DienThoai;
                parameters[10].Value = entity.Fax;
                parameters[11].Value = entity.Email;
                parameters[12].Value = entity.MST;
                parameters[13].Value = entity.SoTK;
                parameters[14].Value = entity.NganHang;
                parameters[15].Value = entity.SoDKKinhDoanh;
                parameters[16].Value = entity.GhiChu;
                parameters[17].Value = entity.IDPhanLoaiKH1;
                parameters[18].Value = entity.IDPhanLoaiKH2;
                parameters[19].Value = entity.ChuQuan;
                parameters[20].Value = entity.Website;
                parameters[21].Value = entity.SLNhanVien;
                parameters[22].Value = entity.DoanhThuNam;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhachHang_UPDATE, parameters);
            }
        }
        /// <summary>
        /// Mirrors the transactional Save field for field and differs only in calling
        /// ExecuteNonQuery without a connection and transaction. A change to the field list must be
        /// repeated in all four branches of the two Save overloads.
        /// </summary>
        public void Save(KhachHang entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == System.Guid.Empty)
            {
                entity.Id = this.Database.GetGUID();
                parameters = GetInsertParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiKH;
                parameters[2].Value = entity.MaKH;
                parameters[3].Value = entity.TenKH;
                parameters[4].Value = entity.TenGDQuocTe;
                parameters[5].Value = entity.DiaChi;
                parameters[6].Value = entity.DiaChiIDTinh;
                parameters[7].Value = entity.DiaChiHoaDon;
                parameters[8].Value = entity.DiaChiHDIDTinh;
                parameters[9].Value = entity.DienThoai;
                parameters[10].Value = entity.Fax;
                parameters[11].Value = entity.Email;
                parameters[12].Value = entity.MST;
                parameters[13].Value = entity.SoTK;
                parameters[14].Value = entity.NganHang;
                parameters[15].Value = entity.SoDKKinhDoanh;
                parameters[16].Value = entity.GhiChu;
                parameters[17].Value = entity.IDPhanLoaiKH1;
                parameters[18].Value = entity.IDPhanLoaiKH2;
                parameters[19].Value = entity.ChuQuan;
                parameters[20].Value = entity.Website;
                parameters[21].Value = entity.SLNhanVien;
                parameters[22].Value = entity.DoanhThuNam;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhachHang_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();

                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiKH;
                parameters[2].Value = entity.MaKH;
                parameters[3].Value = entity.TenKH;
                parameters[4].Value = entity.TenGDQuocTe;
                parameters[5].Value = entity.DiaChi;
                parameters[6].Value = entity.DiaChiIDTinh;
                parameters[7].Value = entity.DiaChiHoaDon;
                parameters[8].Value = entity.DiaChiHDIDTinh;
                parameters[9].Value = entity.DienThoai;
                parameters[10].Value = entity.Fax;
                parameters[11].Value = entity.Email;
                parameters[12].Value = entity.MST;
                parameters[13].Value = entity.SoTK;
                parameters[14].Value = entity.NganHang;
                parameters[15].Value = entity.SoDKKinhDoanh;
                parameters[16].Value = entity.GhiChu;
                parameters[17].Value = entity.IDPhanLoaiKH1;
                parameters[18].Value = entity.IDPhanLoaiKH2;
                parameters[19].Value = entity.ChuQuan;
                parameters[20].Value = entity.Website;
                parameters[21].Value = entity.SLNhanVien;
                parameters[22].Value = entity.DoanhThuNam;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhachHang_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Builds a new array on each call, so no array is shared between saves; values are filled
        /// in by the caller. MaKH, DienThoai, Fax, Email and MST are declared AnsiString, the other
        /// text fields String, and the Id fields Guid.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDKhachHang", DbType.Guid),
                Database.GetParameter("@IDLoaiKH", DbType.Guid),
                Database.GetParameter("@MaKH", DbType.AnsiString),
                Database.GetParameter("@TenKH", DbType.String),
                Database.GetParameter("@TenGDQuocTe", DbType.String),
                Database.GetParameter("@DiaChi", DbType.String),
                Database.GetParameter("@DiaChiIDTinh", DbType.Guid),
                Database.GetParameter("@DiaChiHoaDon", DbType.String),
                Database.GetParameter("@DiaChiHDIDTinh", DbType.Guid),
                Database.GetParameter("@DienThoai", DbType.AnsiString),
                Database.GetParameter("@Fax", DbType.AnsiString),
                Database.GetParameter("@Email", DbType.AnsiString),
                Database.GetParameter("@MST", DbType.AnsiString),
                Database.GetParameter("@SoTK", DbType.String),
                Database.GetParameter("@NganHang", DbType.String),
                Database.GetParameter("@SoDKKinhDoanh", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String),
                Database.GetParameter("@IDPhanLoaiKH1", DbType.Guid),
                Database.GetParameter("@IDPhanLoaiKH2", DbType.Guid),
                Database.GetParameter("@ChuQuan", DbType.String),
                Database.GetParameter("@Website", DbType.String),
                Database.GetParameter("@SLNhanVien", DbType.Int32),
                Database.GetParameter("@DoanhThuNam", DbType.Double)
            };
            return parameters;
        }
        /// <summary>
        /// Identical in names, types and order to GetInsertParameters, so both Save branches can
        /// use the same index layout.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@IDKhachHang", DbType.Guid),
                Database.GetParameter("@IDLoaiKH", DbType.Guid),
                Database.GetParameter("@MaKH", DbType.AnsiString),
                Database.GetParameter("@TenKH", DbType.String),
                Database.GetParameter("@TenGDQuocTe", DbType.String),
                Database.GetParameter("@DiaChi", DbType.String),
                Database.GetParameter("@DiaChiIDTinh", DbType.Guid),
                Database.GetParameter("@DiaChiHoaDon", DbType.String),
                Database.GetParameter("@DiaChiHDIDTinh", DbType.Guid),
                Database.GetParameter("@DienThoai", DbType.AnsiString),
                Database.GetParameter("@Fax", DbType.AnsiString),
                Database.GetParameter("@Email", DbType.AnsiString),
                Database.GetParameter("@MST", DbType.AnsiString),
                Database.GetParameter("@SoTK", DbType.String),
                Database.GetParameter("@NganHang", DbType.String),
                Database.GetParameter("@SoDKKinhDoanh", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String),
                Database.GetParameter("@IDPhanLoaiKH1", DbType.Guid),
                Database.GetParameter("@IDPhanLoaiKH2", DbType.Guid),
                Database.GetParameter("@ChuQuan", DbType.String),
                Database.GetParameter("@Website", DbType.String),
                Database.GetParameter("@SLNhanVien", DbType.Int32),
                Database.GetParameter("@DoanhThuNam", DbType.Double)
            };
            return parameters;
        }
        /// <summary>
        /// Runs the select-all procedure with no parameters. The overload below runs the same query
        /// on the caller's connection and transaction.
        /// </summary>
        public DataSet SelectAll()
        {
            String qry = SQL_KhachHang_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KhachHang");
            return dt;
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String qry = SQL_KhachHang_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(con, ts, qry, CommandType.StoredProcedure, 360, "KhachHang");
            return dt;
        }
        /// <summary>
        /// Sends where and order as plain String parameter values. Get, for example, passes
        /// IDKhachHang='&lt;id&gt;' as where and an empty string as order.
        /// </summary>
        public DataSet SelectDynamic(String where, String order)
        {
            String qry = SQL_KhachHang_SELECTDYNAMIC;
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order),
            };
            DataSet dt = Database.ExecuteDataSet(qry, CommandType.StoredProcedure, 360, "KhachHang", parameters);
            return dt;
        }
        public DataSet SelectDynamic(String where, String order, IDbConnection con, IDbTransaction ts)
        {
            String qry = SQL_KhachHang_SELECTDYNAMIC;
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order),
            };
            DataSet dt = Database.ExecuteDataSet(con, ts, qry, CommandType.StoredProcedure, 360, "KhachHang", parameters);
            return dt;
        }

        /// <summary>
        /// Formats the Guid in its default hyphenated 36-character form inside single quotes and
        /// runs the non-transactional SelectDynamic, so the read happens outside any transaction
        /// the caller has open. Only the first row is mapped, through
        /// MappingLocalEntityDataRow.ToEntityKhachHang. When nothing matches, it returns null
        /// rather than throwing.
        /// </summary>
        public KhachHang Get(Guid id)
        {
            DataTable dt = SelectDynamic(String.Format("IDKhachHang='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                KhachHang obj = MappingLocalEntityDataRow.ToEntityKhachHang(dt.Rows[0]);
                return obj;
            }
            else
                return null;
        }
        #endregion
    }
}
