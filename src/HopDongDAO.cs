/*
 * Reads and writes contract records (HopDong) through stored procedures, running every call on the
 * IDatabase passed to the constructor and reached through the Database property. Methods that take
 * an IDbConnection and IDbTransaction run on the caller's connection, so several writes can share
 * one transaction; their twins without those arguments leave connection handling to Database. Save
 * picks insert or update from whether the entity's Id is Guid.Empty, then fills a fixed 15-slot
 * parameter array by index. The statistics queries bind their filters as named parameters and
 * return the procedure's DataSet unchanged. Get reuses SelectDynamic and maps the first returned
 * row to an entity.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Implements IDAO&lt;HopDong&gt;. Its only state is the IDatabase reference held in db, so
    /// every method's behaviour depends on whatever that object currently is.
    /// </summary>
    public class HopDongDAO : IDAO<HopDong>
    {
        #region SQL Statements

        /// <summary>
        /// Names of the stored procedures behind the CRUD methods. Both Save overloads send the
        /// same 15 parameters to the insert name and to the update name, so both procedures must
        /// accept that same parameter list.
        /// </summary>
        private const string SQL_HopDong_INSERT = "usp_InsertHopDong";
        private const string SQL_HopDong_UPDATE = "usp_InsertUpdateHopDong";
        private const string SQL_HopDong_DELETE = "usp_DeleteHopDong";
        /// <summary>
        /// Takes a single raw where-condition string, which DeleteDynamic passes through verbatim.
        /// </summary>
        private const string SQL_HopDong_DELETEDYNAMIC = "usp_DeleteHopDongDynamic";
        private const string SQL_HopDong_SELECTAll = "usp_SelectHopDongAll";
        private const string SQL_HopDong_SELECTDYNAMIC = "usp_SelectHopDongDynamic";
        
        /// <summary>
        /// Select condition
        /// </summary>
        /// <param name="tenLoaiKH"></param>
        /// <param name="maKH"></param>
        /// <param name="tenKH"></param>
        /// <param name="soHD"></param>
        /// <param name="soPL"></param>
        /// <param name="tenLoaiDV"></param>
        /// <param name="ngayKy"></param>
        /// <returns></returns>
        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string soPL, string tenLoaiDV, string ngayKy)
        {
            // Every filter, including the signing date ngayKy, is bound as DbType.String, so the
            // date reaches the procedure as text rather than as a DateTime. The values are passed
            // as given, with no trimming or null checks here.
            string sql = "usp_extend_SelectHopDongCondition";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenLoaiKH", DbType.String, tenLoaiKH),
                Database.GetParameter("@MaKH", DbType.String, maKH),
                Database.GetParameter("@TenKH", DbType.String, tenKH),
                Database.GetParameter("@SoHD", DbType.String, soHD),
                Database.GetParameter("@SoPL", DbType.String, soPL),
                Database.GetParameter("@TenLoaiDV", DbType.String, tenLoaiDV),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy));
        }

        /// <summary>
        /// Select condition
        /// </summary>
        /// <param name="tenLoaiKH"></param>
        /// <param name="maKH"></param>
        /// <param name="tenKH"></param>
        /// <param name="soHD"></param>
        /// <param name="ngayKy"></param>
        /// <param name="dynamic"></param>
        /// <returns></returns>
        public DataSet SelectPLCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string ngayKy, string dynamic, string plName)
        {
            // The procedure name is assembled from plName, so plName must be the exact fragment of
            // an existing procedure. For example, plName "PLVT02" yields
            // "usp_extend_SelectPLVT02Condition". Whatever procedure it names must accept these
            // six parameters, including @Dynamic.
            string sql = "usp_extend_Select" + plName + "Condition";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenLoaiKH", DbType.String, tenLoaiKH),
                Database.GetParameter("@MaKH", DbType.String, maKH),
                Database.GetParameter("@TenKH", DbType.String, tenKH),
                Database.GetParameter("@SoHD", DbType.String, soHD),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        }
        #region PL MMSI
        
        /// <summary>
        /// The two capacity bounds are the only non-string filters in this class's statistics
        /// queries and are bound as DbType.Double. Because double cannot be null, a caller always
        /// sends a number for both; any meaning of an "open" range is left to the values chosen and
        /// the procedure.
        /// </summary>
        public DataSet SelectPLMMSIThongKe(
            string ngayCapMa,
            string tenLoaiPhuongTien,
            string tenMucDich, 
            double tongDungTichTu,
            double tongDungTichDen, 
            string tenCoQuanDangKiem, 
            string tenCoQuanDangKy, 
            string dynamic)
        {
            // @TenMucDich is added before @TenLoaiPhuongTien, the reverse of the method's argument
            // order. Each parameter carries its own name, so keep the names in step with the
            // procedure when editing.
            string sql = "usp_extend_SelectPLMMSIThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@NgayCapMa", DbType.String, ngayCapMa),
                Database.GetParameter("@TenMucDich", DbType.String, tenMucDich),
                Database.GetParameter("@TenLoaiPhuongTien", DbType.String, tenLoaiPhuongTien),
                Database.GetParameter("@TongDungTichTu", DbType.Double, tongDungTichTu),
                Database.GetParameter("@TongDungTichDen", DbType.Double, tongDungTichDen),
                Database.GetParameter("@TenCoQuanDangKiem", DbType.String, tenCoQuanDangKiem),
                Database.GetParameter("@TenCoQuanDangKy", DbType.String, tenCoQuanDangKy),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        } 
        
        #endregion
        #region PL IMN
        
        /// <summary>
        /// Same pattern as the other statistics queries, with nine string filters. The three date
        /// filters ngayCapSo, ngayHoaMang and ngayHuyHoaMang are sent as text, not DateTime.
        /// </summary>
        public DataSet SelectPLIMNThongKe(
            string tenLoaiPhuongTien,
            string GMDSS,
            string tenISP,
            string tenChungLoaiThietBi,
            string tenLoaiThietBi, 
            string ngayCapSo, 
            string ngayHoaMang, 
            string ngayHuyHoaMang,
            string dynamic)
        {
            string sql = "usp_extend_SelectPLIMNThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenLoaiPhuongTien", DbType.String, tenLoaiPhuongTien),
                Database.GetParameter("@GMDSS", DbType.String, GMDSS),
                Database.GetParameter("@TenISP", DbType.String, tenISP),
                Database.GetParameter("@TenChungLoaiThietBi", DbType.String, tenChungLoaiThietBi),
                Database.GetParameter("@TenLoaiThietBi", DbType.String, tenLoaiThietBi),
                Database.GetParameter("@NgayCapSo", DbType.String, ngayCapSo),
                Database.GetParameter("@NgayHoaMang", DbType.String, ngayHoaMang),
                Database.GetParameter("@NgayHuyHoaMang", DbType.String, ngayHuyHoaMang),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));

        } 
        
        #endregion
        #region PL VT02

        /// <summary>
        /// Four string filters, with both dates sent as text. The parameter shape is identical to
        /// SelectPLVTHangHaiThongKe and SelectAccountThongKe; the three differ only in the
        /// procedure they call.
        /// </summary>
        public DataSet SelectPLVT02ThongKe(
            string tenDonViKy,
            string ngayKy,
            string ngayThanhLy,
            string dynamic)
        {
            string sql = "usp_extend_SelectPLVT02ThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenDonViKy", DbType.String, tenDonViKy),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@NgayThanhLy", DbType.String, ngayThanhLy),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        }

        #endregion

        #region PL Khac
        
        /// <summary>
        /// Adds guiHoaDon to the VT02 filter set. Here it is bound as a string, whereas Save stores
        /// DaGuiHoaDon as Int32, so the caller's text must be something the procedure can compare
        /// against that column.
        /// </summary>
        public DataSet SelectPLKhacThongKe(
            string tenDonViKy,
            string ngayKy,
            string ngayThanhLy,
            string guiHoaDon,
            string dynamic)
        {
            string sql = "usp_extend_SelectPLKhacThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenDonViKy", DbType.String, tenDonViKy),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@NgayThanhLy", DbType.String, ngayThanhLy),
                Database.GetParameter("@GuiHoaDon", DbType.String, guiHoaDon),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        } 
        
        #endregion

        #region PL Ky Thuat Thiet Bi

        /// <summary>
        /// Widest of the string-only date queries. It adds ngayHetHan, matching the NgayHetHan
        /// column that Save writes as a DateTime, but here it is sent as text.
        /// </summary>
        public DataSet SelectPLKyThuatThietBiThongKe(
            string tenDonViKy,
            string ngayKy,
            string ngayHetHan,
            string ngayThanhLy,
            string guiHoaDon,
            string dynamic)
        {
            string sql = "usp_extend_SelectPLKyThuatThietBiThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenDonViKy", DbType.String, tenDonViKy),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@NgayHetHan", DbType.String, ngayHetHan),
                Database.GetParameter("@NgayThanhLy", DbType.String, ngayThanhLy),
                Database.GetParameter("@GuiHoaDon", DbType.String, guiHoaDon),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        } 
        
        #endregion

        #region PL VT Hang Hai

        /// <summary>
        /// Same four parameters as SelectPLVT02ThongKe; only the procedure name differs.
        /// </summary>
        public DataSet SelectPLVTHangHaiThongKe(
            string tenDonViKy,
            string ngayKy,
            string ngayThanhLy,
            string dynamic)
        {
            string sql = "usp_extend_SelectPLVTHangHaiThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenDonViKy", DbType.String, tenDonViKy),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@NgayThanhLy", DbType.String, ngayThanhLy),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        }
        #endregion
        #region PL Account
        
        /// <summary>
        /// Same four parameters as SelectPLVT02ThongKe; only the procedure name differs.
        /// </summary>
        public DataSet SelectAccountThongKe(
            string tenDonViKy,
            string ngayKy,
            string ngayThanhLy,
            string dynamic)
        {
            string sql = "usp_extend_SelectAccountThongKe";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HOPDONG",
                Database.GetParameter("@TenDonViKy", DbType.String, tenDonViKy),
                Database.GetParameter("@NgayKy", DbType.String, ngayKy),
                Database.GetParameter("@NgayThanhLy", DbType.String, ngayThanhLy),
                Database.GetParameter("@Dynamic", DbType.String, dynamic));
        }
        #endregion
        #endregion

        #region Special case
        /// <summary>
        /// Select Loai DV
        /// </summary>
        /// <returns></returns>
        public DataSet SelectLoaiDV()
        {
            // Takes no parameters and returns whatever the procedure selects. It uses the same
            // call shape as SelectAll, outside any caller transaction.
            string sql = "usp_extend_SelectHopDongLoaiDV";
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HopDong");
        }
        #endregion

        #region IDAO Members

        #region Constructors
        /// <summary>
        /// Backing field for Database. It stays null until the constructor runs, and every method
        /// dereferences it indirectly through the property.
        /// </summary>
        private IDatabase db = null;
	    /// <summary>
	    /// Stores db as given, with no null check. If db is null, any later method throws
	    /// NullReferenceException as soon as it reaches Database.
	    /// </summary>
	    public HopDongDAO(IDatabase db)
        { 
	        this.db = db;
        }
	    #endregion

        #region Properties
        /// <summary>
        /// Reassigning this property switches the backend for all subsequent calls on this
        /// instance, because no method caches the IDatabase.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Deletes one contract by its Guid key on the caller's connection and transaction. The
        /// return value of ExecuteNonQuery is discarded, so deleting an id that does not exist goes
        /// unreported here.
        /// </summary>
        public void Delete(Guid iDHopDong, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters ={
                Database.GetParameter("@IDHopDong", DbType.Guid,iDHopDong)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HopDong_DELETE, parameters);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters ={
                Database.GetParameter("@WhereCondition", DbType.String,where)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HopDong_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Same delete as the overload above but run through Database's own connection handling,
        /// outside any caller transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters ={
                Database.GetParameter("@WhereCondition", DbType.String,where)};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HopDong_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Insert-or-update inside the caller's transaction. The branch depends only on entity.Id,
        /// not on whether a row with that id exists.
        /// </summary>
        public void Save(HopDong entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            // Guid.Empty is the marker for a new entity; any other Id takes the update branch.
            if (entity.Id == Guid.Empty)
            {
                // The new id is written onto the entity before the insert runs. The caller can
                // read it after return, but if ExecuteNonQuery throws, the entity keeps this Id
                // and a retried Save would take the update branch instead.
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Slots are filled by position and must match the order in GetInsertParameters: 0
                // is @IDHopDong, 6 is @NgayKy, 10 is @DaGuiHoaDon, 14 is @NgayHetHan. Reordering
                // either list sends values to the wrong parameters without any error here.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiDV;
                parameters[2].Value = entity.IDKhachHang;
                parameters[3].Value = entity.SoHopDong;
                parameters[4].Value = entity.IDTienTe;
                parameters[5].Value = entity.TyGia;
                parameters[6].Value = entity.NgayKy;
                parameters[7].Value = entity.IDDonViKy;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.DaGuiHoaDon;
                parameters[11].Value = entity.GhiChu;
                parameters[12].Value = entity.TienDV;
                parameters[13].Value = entity.TenPhuongTien;
                parameters[14].Value = entity.NgayHetHan;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HopDong_INSERT, parameters);
            }
            else
            {
                // Fills the same 15 values in the same order from GetUpdateParameters. Any column
                // added must be added to both branches of both Save overloads.
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiDV;
                parameters[2].Value = entity.IDKhachHang;
                parameters[3].Value = entity.SoHopDong;
                parameters[4].Value = entity.IDTienTe;
                parameters[5].Value = entity.TyGia;
                parameters[6].Value = entity.NgayKy;
                parameters[7].Value = entity.IDDonViKy;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.DaGuiHoaDon;
                parameters[11].Value = entity.GhiChu;
                parameters[12].Value = entity.TienDV;
                parameters[13].Value = entity.TenPhuongTien;
                parameters[14].Value = entity.NgayHetHan;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_HopDong_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Same logic as the transactional Save, but both procedures run through Database's own
        /// connection handling. It cannot be rolled back together with other writes.
        /// </summary>
        public void Save(HopDong entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiDV;
                parameters[2].Value = entity.IDKhachHang;
                parameters[3].Value = entity.SoHopDong;
                parameters[4].Value = entity.IDTienTe;
                parameters[5].Value = entity.TyGia;
                parameters[6].Value = entity.NgayKy;
                parameters[7].Value = entity.IDDonViKy;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.DaGuiHoaDon;
                parameters[11].Value = entity.GhiChu;
                parameters[12].Value = entity.TienDV;
                parameters[13].Value = entity.TenPhuongTien;
                parameters[14].Value = entity.NgayHetHan;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HopDong_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDLoaiDV;
                parameters[2].Value = entity.IDKhachHang;
                parameters[3].Value = entity.SoHopDong;
                parameters[4].Value = entity.IDTienTe;
                parameters[5].Value = entity.TyGia;
                parameters[6].Value = entity.NgayKy;
                parameters[7].Value = entity.IDDonViKy;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.DaGuiHoaDon;
                parameters[11].Value = entity.GhiChu;
                parameters[12].Value = entity.TienDV;
                parameters[13].Value = entity.TenPhuongTien;
                parameters[14].Value = entity.NgayHetHan;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_HopDong_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Builds a fresh array on each call, since Save writes Value into every element and
        /// sharing one array would carry values between calls. SoHopDong is AnsiString and
        /// DaGuiHoaDon is Int32, so the entity values must convert to those types.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                    Database.GetParameter("@IDHopDong", DbType.Guid),
                    Database.GetParameter("@IDLoaiDV", DbType.Guid),
                    Database.GetParameter("@IDKhachHang", DbType.Guid),
                    Database.GetParameter("@SoHopDong", DbType.AnsiString),
                    Database.GetParameter("@IDTienTe", DbType.Guid),
                    Database.GetParameter("@TyGia", DbType.Double),
                    Database.GetParameter("@NgayKy", DbType.DateTime),
                    Database.GetParameter("@IDDonViKy", DbType.Guid),
                    Database.GetParameter("@NgayThanhLy", DbType.DateTime),
                    Database.GetParameter("@LyDoThanhLy", DbType.String),
                    Database.GetParameter("@DaGuiHoaDon", DbType.Int32),
                    Database.GetParameter("@GhiChu", DbType.String),
                    Database.GetParameter("@TienDV", DbType.Double),
                    Database.GetParameter("@TenPhuongTien", DbType.String),
                    Database.GetParameter("@NgayHetHan", DbType.DateTime)};
            return parameters;
        }

        /// <summary>
        /// Identical to GetInsertParameters, element for element. The two lists and the index
        /// assignments in both Save overloads must be changed together.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]{
                    Database.GetParameter("@IDHopDong", DbType.Guid),
                    Database.GetParameter("@IDLoaiDV", DbType.Guid),
                    Database.GetParameter("@IDKhachHang", DbType.Guid),
                    Database.GetParameter("@SoHopDong", DbType.AnsiString),
                    Database.GetParameter("@IDTienTe", DbType.Guid),
                    Database.GetParameter("@TyGia", DbType.Double),
                    Database.GetParameter("@NgayKy", DbType.DateTime),
                    Database.GetParameter("@IDDonViKy", DbType.Guid),
                    Database.GetParameter("@NgayThanhLy", DbType.DateTime),
                    Database.GetParameter("@LyDoThanhLy", DbType.String),
                    Database.GetParameter("@DaGuiHoaDon", DbType.Int32),
                    Database.GetParameter("@GhiChu", DbType.String),
                    Database.GetParameter("@TienDV", DbType.Double),
                    Database.GetParameter("@TenPhuongTien", DbType.String),
                    Database.GetParameter("@NgayHetHan", DbType.DateTime)};
            return parameters;
        }

        /// <summary>
        /// Get all HopDong on DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            // Returns every contract row in one DataSet with no filter or paging.
            string sql = SQL_HopDong_SELECTAll;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HopDong");
        }

        /// <summary>
        /// Same as SelectAll but reads on the caller's connection and transaction, so it can see
        /// rows written earlier in that transaction.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_HopDong_SELECTAll;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "HopDong");
        }

        /// <summary>
        /// where and order are passed verbatim. Get passes an empty order string, leaving any
        /// ordering to the procedure.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            string sql = SQL_HopDong_SELECTDYNAMIC;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "HopDong",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
        }

        /// <summary>
        /// Transactional twin of SelectDynamic(where, order), taking the same verbatim strings.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_HopDong_SELECTDYNAMIC;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "HopDong",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
        }

        /// <summary>
        /// Get HopDong by Id (Guid)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public HopDong Get(Guid id)
        {
            // The where text uses the Guid's default "D" format, e.g.
            // IDHopDong='3f2504e0-4f89-11d3-9a0c-0305e82c3301'. Tables[0] assumes the procedure
            // returns at least one result set, and if several rows match, only the first is
            // mapped.
            DataTable dtResult = SelectDynamic(string.Format("IDHopDong='{0}'",id), "").Tables[0];
            if (dtResult.Rows.Count > 0)
            {
                HopDong result = MappingLocalEntityDataRow.ToEntityHopDong(dtResult.Rows[0]);
                return result;
            }
            // A null result means no row matched; callers must check for it before using the
            // entity.
            return null;
        }
        #endregion
        #endregion
    }
}
