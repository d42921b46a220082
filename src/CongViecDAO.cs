/*
 * Turns CongViec entities into stored-procedure calls through an injected IDatabase, and returns
 * query results as DataSets whose table is named "CongViec". Save picks insert or update by
 * checking whether the entity's Id is Guid.Empty, and Delete and DeleteDynamic remove rows by id
 * or by a where string. Most operations come in pairs: one passes a caller's connection and
 * transaction through to Database, and the other calls the IDatabase overload without them. Get
 * builds a where string from an id, runs SelectDynamic and maps the first row back to an entity.
 * Every method reads Database, so it has to hold an IDatabase before any call.
 */
using System;
using System.Data;


namespace GALRIVAN.Fensatro.DAO
{
	#region Using
	using GALRIVAN.Interface;
	using GALRIVAN.Commons;
	using GALRIVAN.Fensatro.Entities;
	using GALRIVAN.Fensatro.Mapping;
	#endregion
	

	/// <summary>
	/// Implements IDAO&lt;CongViec&gt; by building parameter arrays through Database.GetParameter
	/// and handing them, together with a procedure name, to Database.
	/// </summary>
	public class CongViecDAO : IDAO<CongViec>
	{
		#region DB Info
		/// <summary>
		/// Stored procedure names used by the methods below; Save sends SQL_CongViec_UPDATE for
		/// entities that already have an Id.
		/// </summary>
		private const string SQL_CongViec_INSERT = "usp_InsertCongViec";
		private const string SQL_CongViec_UPDATE = "usp_InsertUpdateCongViec";
		private const string SQL_CongViec_DELETE = "usp_DeleteCongViec";
		private const string SQL_CongViec_DELETEDYNAMIC = "usp_DeleteCongViecDynamic";
		private const string SQL_CongViec_SELECTAll = "usp_SelectCongViecAll";
		private const string SQL_CongViec_SELECTDYNAMIC = "usp_SelectCongViecDynamic";
		#endregion
		
		#region Contructor and Database Access Object
		/// <summary>
		/// Khởi tạo đối tơng CongViecDAO
		/// </summary>
		/// <param name="db">Nguồn dữ liệu</param>
		public CongViecDAO(IDatabase db)
		{
			this.db = db;
		}
		
		
		/// <summary>
		/// Starts as null and is set by the constructor or the Database setter; every method goes
		/// through the Database property, so replacing it redirects all later calls.
		/// </summary>
		private IDatabase db = null;
		
		/// <summary>
		/// Lấy các giá trị của Database
		/// </summary>
		public IDatabase Database
		{
			get
			{
				return db;
			}
			set
			{
				db  =value;
			}
		}
		#endregion
		
		#region Methods
		
		#region Delete Methods
		/// <summary>
		/// Xóa một Công việc.
		/// </summary>
		/// <param name="iDCongViec">Đối tợng cần xóa</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void Delete(Guid iDCongViec, IDbConnection con, IDbTransaction ts)
		{
			// The parameter name and type must match what the delete procedure declares; the Guid
			// goes in as the only parameter.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDCongViec",DbType.Guid,iDCongViec)
			};
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_CongViec_DELETE, prm);
		}
		
		/// <summary>
		/// Xóa danh sách theo điều kiện
		/// </summary>
		/// <param name="where">Biểu thức Where</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
		{
			// The where text is passed as one string parameter, so the stored procedure decides
			// how it is applied; this class does not parse or check it.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition",DbType.String,where)
			};
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_CongViec_DELETEDYNAMIC, prm);
		}
		
		/// <summary>
		/// Xóa danh sách theo điều kiện
		/// </summary>
		/// <param name="where">Biểu thức Where</param>
		public void DeleteDynamic(string where)
		{
			// Same single @WhereCondition parameter as the transactional overload, sent through
			// the IDatabase call that takes no connection or transaction.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition",DbType.String,where)
			};
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_CongViec_DELETEDYNAMIC, prm);
		}
		#endregion Delete Methods
		
		
		#region Save Methods
		/// <summary>
		/// Lu Công việc
		/// </summary>
		/// <param name="entity">Đối tợng cần lu</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void Save(CongViec entity, IDbConnection con, IDbTransaction ts)
		{
			// Guid.Empty marks an unsaved entity. The new key is written into entity.Id before the
			// insert runs, so the caller can read it after Save returns. If the insert throws, the
			// Id is already set, and a second Save of the same object takes the update branch.
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();// IDCongViec
				
				IDbDataParameter[] prm = GetInsertParameters();
				// Indexes follow the order in GetInsertParameters, so prm[0] is @IDCongViec,
				// prm[3] is @MucUuTien (Int32) and prm[14] is @TienDo (Double). Adding or
				// reordering a column means changing both lists.
				prm[0].Value = entity.Id;
				prm[1].Value = entity.ChuDe;
				prm[2].Value = entity.IDKhachHangLQ;
				prm[3].Value = entity.MucUuTien;
				prm[4].Value = entity.IDLoaiCV;
				prm[5].Value = entity.IDTinhTrang;
				prm[6].Value = entity.NgayBatDau;
				prm[7].Value = entity.NgayKetThuc;
				prm[8].Value = entity.NgayHetHan;
				prm[9].Value = entity.IDNguoiLap;
				prm[10].Value = entity.IDNguoiThucHien;
				prm[11].Value = entity.GhiChu;
				prm[12].Value = entity.IDCongViecMe;
				prm[13].Value = entity.NoiDung;
				prm[14].Value = entity.TienDo;
				prm[15].Value = entity.IDLienQuan;
				prm[16].Value = entity.LoaiLQ;
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_CongViec_INSERT, prm);
			}
			else
			{
				// Assigns the same 17 values in the same order, against the array from
				// GetUpdateParameters; the Id already on the entity selects the row.
				IDbDataParameter[] prm = GetUpdateParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.ChuDe;
				prm[2].Value = entity.IDKhachHangLQ;
				prm[3].Value = entity.MucUuTien;
				prm[4].Value = entity.IDLoaiCV;
				prm[5].Value = entity.IDTinhTrang;
				prm[6].Value = entity.NgayBatDau;
				prm[7].Value = entity.NgayKetThuc;
				prm[8].Value = entity.NgayHetHan;
				prm[9].Value = entity.IDNguoiLap;
				prm[10].Value = entity.IDNguoiThucHien;
				prm[11].Value = entity.GhiChu;
				prm[12].Value = entity.IDCongViecMe;
				prm[13].Value = entity.NoiDung;
				prm[14].Value = entity.TienDo;
				prm[15].Value = entity.IDLienQuan;
				prm[16].Value = entity.LoaiLQ;
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_CongViec_UPDATE, prm);
			}
		}
		
		/// <summary>
		/// Lu Công việc
		/// </summary>
		/// <param name="entity">Đối tợng cần lu</param>
		public void Save(CongViec entity)
		{
			// Same branching and value mapping as the overload above, but every call goes through
			// the IDatabase overloads that take no connection or transaction.
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();// IDCongViec
				
				IDbDataParameter[] prm = GetInsertParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.ChuDe;
				prm[2].Value = entity.IDKhachHangLQ;
				prm[3].Value = entity.MucUuTien;
				prm[4].Value = entity.IDLoaiCV;
				prm[5].Value = entity.IDTinhTrang;
				prm[6].Value = entity.NgayBatDau;
				prm[7].Value = entity.NgayKetThuc;
				prm[8].Value = entity.NgayHetHan;
				prm[9].Value = entity.IDNguoiLap;
				prm[10].Value = entity.IDNguoiThucHien;
				prm[11].Value = entity.GhiChu;
				prm[12].Value = entity.IDCongViecMe;
				prm[13].Value = entity.NoiDung;
				prm[14].Value = entity.TienDo;
				prm[15].Value = entity.IDLienQuan;
				prm[16].Value = entity.LoaiLQ;
				Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_CongViec_INSERT, prm);
			}
			else
			{
				IDbDataParameter[] prm = GetUpdateParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.ChuDe;
				prm[2].Value = entity.IDKhachHangLQ;
				prm[3].Value = entity.MucUuTien;
				prm[4].Value = entity.IDLoaiCV;
				prm[5].Value = entity.IDTinhTrang;
				prm[6].Value = entity.NgayBatDau;
				prm[7].Value = entity.NgayKetThuc;
				prm[8].Value = entity.NgayHetHan;
				prm[9].Value = entity.IDNguoiLap;
				prm[10].Value = entity.IDNguoiThucHien;
				prm[11].Value = entity.GhiChu;
				prm[12].Value = entity.IDCongViecMe;
				prm[13].Value = entity.NoiDung;
				prm[14].Value = entity.TienDo;
				prm[15].Value = entity.IDLienQuan;
				prm[16].Value = entity.LoaiLQ;
				Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_CongViec_UPDATE, prm);
			}
		}

		#region GetInsertParameters
		/// <summary>
		/// Lấy danh sách tham số Insert
		/// </summary>
		/// <returns>Danh sách tham số</returns>
		private IDbDataParameter[] GetInsertParameters()
		{
			// Builds a fresh array of 17 typed parameters with no values on each call, so values
			// set during one Save are never seen by another.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDCongViec",DbType.Guid),
				Database.GetParameter("@ChuDe",DbType.String),
				Database.GetParameter("@IDKhachHangLQ",DbType.Guid),
				Database.GetParameter("@MucUuTien",DbType.Int32),
				Database.GetParameter("@IDLoaiCV",DbType.Guid),
				Database.GetParameter("@IDTinhTrang",DbType.Guid),
				Database.GetParameter("@NgayBatDau",DbType.DateTime),
				Database.GetParameter("@NgayKetThuc",DbType.DateTime),
				Database.GetParameter("@NgayHetHan",DbType.DateTime),
				Database.GetParameter("@IDNguoiLap",DbType.Guid),
				Database.GetParameter("@IDNguoiThucHien",DbType.Guid),
				Database.GetParameter("@GhiChu",DbType.String),
				Database.GetParameter("@IDCongViecMe",DbType.Guid),
				Database.GetParameter("@NoiDung",DbType.String),
				Database.GetParameter("@TienDo",DbType.Double),
				Database.GetParameter("@IDLienQuan",DbType.Guid),
				Database.GetParameter("@LoaiLQ",DbType.Int32)
			};
			return prm;
		}
		#endregion
		
		#region GetUpdateParameters
		/// <summary>
		/// Lấy danh sách tham số Update
		/// </summary>
		/// <returns>Danh sách tham số</returns>
		private IDbDataParameter[] GetUpdateParameters()
		{
			// Same names, types and order as GetInsertParameters; Save depends on this order when
			// it fills the array by index.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDCongViec",DbType.Guid),
				Database.GetParameter("@ChuDe",DbType.String),
				Database.GetParameter("@IDKhachHangLQ",DbType.Guid),
				Database.GetParameter("@MucUuTien",DbType.Int32),
				Database.GetParameter("@IDLoaiCV",DbType.Guid),
				Database.GetParameter("@IDTinhTrang",DbType.Guid),
				Database.GetParameter("@NgayBatDau",DbType.DateTime),
				Database.GetParameter("@NgayKetThuc",DbType.DateTime),
				Database.GetParameter("@NgayHetHan",DbType.DateTime),
				Database.GetParameter("@IDNguoiLap",DbType.Guid),
				Database.GetParameter("@IDNguoiThucHien",DbType.Guid),
				Database.GetParameter("@GhiChu",DbType.String),
				Database.GetParameter("@IDCongViecMe",DbType.Guid),
				Database.GetParameter("@NoiDung",DbType.String),
				Database.GetParameter("@TienDo",DbType.Double),
				Database.GetParameter("@IDLienQuan",DbType.Guid),
				Database.GetParameter("@LoaiLQ",DbType.Int32)
			};
			return prm;
		}
		#endregion
		#endregion Save Methods
		
		#region Select Methods
		#region SelectAll
		/// <summary>
		/// Lấy về danh sách tất cả Công việc
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectAll()
		{
			string sSQL = SQL_CongViec_SELECTAll;
			// Every select in this class passes 360 and the table name "CongViec" to
			// ExecuteDataSet, so callers can find the result under that table name.
			DataSet ds = Database.ExecuteDataSet(sSQL,CommandType.StoredProcedure,360,"CongViec");
			return ds;
		}
		
		/// <summary>
		/// Lấy về danh sách tất cả Công việc thuộc về kết nối, transaction
		/// </summary>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		/// <returns>DataSet</returns>
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string sSQL = SQL_CongViec_SELECTAll;
			DataSet ds = Database.ExecuteDataSet(con,ts,sSQL,CommandType.StoredProcedure,360,"CongViec");
			return ds;
		}
		#endregion SelectAll
		
		#region SelectDynamic
		/// <summary>
		/// Sends where and order as two string parameters to the dynamic select procedure; Get
		/// calls this with an empty order string.
		/// </summary>
		public DataSet SelectDynamic(string where,string order)
		{
			string sSQL = SQL_CongViec_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(sSQL, CommandType.StoredProcedure, 360, "CongViec",
				Database.GetParameter("@WhereCondition",DbType.String,where),
				Database.GetParameter("@OrderByExpression",DbType.String,order));
			return ds;
		}
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		/// <returns>DataSet</returns>
		public DataSet SelectDynamic(string where,string order,IDbConnection con, IDbTransaction ts)
		{
			string sSQL = SQL_CongViec_SELECTDYNAMIC;
			// Same call as the overload above, plus the caller's connection and transaction.
			DataSet ds = Database.ExecuteDataSet(con,ts,sSQL, CommandType.StoredProcedure, 360, "CongViec",
				Database.GetParameter("@WhereCondition",DbType.String,where),
				Database.GetParameter("@OrderByExpression",DbType.String,order));
			return ds;
		}
		#endregion SelectDynamic
		#endregion Select Methods
		
		#region Get Methods
		/// <summary>
		/// Lấy về một Công việc
		/// </summary>
		/// <param name="id">Mã Công việc</param>
		/// <returns>Một đối tợng CongViec</returns>
		public CongViec Get(Guid id)
		{
			// Formats the id into a where string such as
			// IDCongViec='xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx' using Guid's default format, then
			// reads Tables[0], which assumes the procedure returns at least one table. No rows
			// gives null, and if several rows match, only the first is mapped.
			DataTable tbl = SelectDynamic(string.Format("IDCongViec='{0}'", id),"").Tables[0];
			if (tbl.Rows.Count>0) return tbl.Rows[0].ToEntityCongViec();
			else return null;
		}
		#endregion Get Methods


		#region extended
		

		/// <summary>
		/// Passes idUser as a Guid and every other filter as a string, including mucUuTien and
		/// ngay, even though Save sends MucUuTien as Int32. How empty or null filters are treated
		/// is left to the procedure.
		/// </summary>
		public DataSet SelectCondition(Guid idUser, string tenLoaiKH, string maKH, string tenKH,
			string tenLoaiCV, string tenTinhTrangCV, string mucUuTien, string tenNguoiThucHien, string tenNguoiLap,
			string ngay, string dynamic)
		{
			// The procedure name is written inline here and not kept with the constants at the top
			// of the class.
			string sSQL = "usp_extend_SelectCongViecCondition";
			DataSet ds = Database.ExecuteDataSet(sSQL, CommandType.StoredProcedure, 360, "CongViec",
				Database.GetParameter("@IDUser", DbType.Guid, idUser),
				Database.GetParameter("@TenLoaiKH", DbType.String, tenLoaiKH),
				Database.GetParameter("@MaKH", DbType.String, maKH),
				Database.GetParameter("@TenKH", DbType.String, tenKH),
				Database.GetParameter("@TenLoaiCV", DbType.String, tenLoaiCV),
				Database.GetParameter("@TenTinhTrangCV", DbType.String, tenTinhTrangCV),
				Database.GetParameter("@MucUuTien", DbType.String, mucUuTien),
				Database.GetParameter("@TenNguoiThucHien", DbType.String, tenNguoiThucHien),
				Database.GetParameter("@TenNguoiLap", DbType.String, tenNguoiLap),
				Database.GetParameter("@Ngay", DbType.String, ngay),
				Database.GetParameter("@Dynamic", DbType.String, dynamic)
				);
			return ds;
		}
		#endregion
		#endregion
	}
}
