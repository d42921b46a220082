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
	/// Data access for TinhTrangCV rows through the stored procedures named below. Every operation
	/// goes through the Database property, so it must be set before any call.
	/// </summary>
	public class TinhTrangCVDAO : IDAO<TinhTrangCV>
	{
		#region DB Info
		private const string SQL_TinhTrangCV_INSERT = "usp_InsertTinhTrangCV";
		private const string SQL_TinhTrangCV_UPDATE = "usp_InsertUpdateTinhTrangCV";
		private const string SQL_TinhTrangCV_DELETE = "usp_DeleteTinhTrangCV";
		private const string SQL_TinhTrangCV_DELETEDYNAMIC = "usp_DeleteTinhTrangCVDynamic";
		private const string SQL_TinhTrangCV_SELECTAll = "usp_SelectTinhTrangCVAll";
		private const string SQL_TinhTrangCV_SELECTDYNAMIC = "usp_SelectTinhTrangCVDynamic";
		#endregion
		
		#region Contructor and Database Access Object
		/// <summary>
		/// Khởi tạo đối tơng TinhTrangCVDAO
		/// </summary>
		/// <param name="db">Nguồn dữ liệu</param>
		public TinhTrangCVDAO(IDatabase db)
		{
			// There is no null check here. A null db only fails at the first call, with a
			// NullReferenceException on Database.
			this.db = db;
		}
		
		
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
			// Replacing the database affects every later call, because parameters and commands are
			// built from it each time.
			set
			{
				db  =value;
			}
		}
		#endregion
		
		#region Methods
		
		#region Delete Methods
		/// <summary>
		/// Xóa một Tình trạng công việc.
		/// </summary>
		/// <param name="iDTinhTrangCV">Đối tợng cần xóa</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void Delete(Guid iDTinhTrangCV, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDTinhTrangCV",DbType.Guid,iDTinhTrangCV)
			};
			// Runs on the caller's connection and transaction, so the delete commits or rolls back
			// with them.
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_TinhTrangCV_DELETE, prm);
		}
		
		/// <summary>
		/// Xóa danh sách theo điều kiện
		/// </summary>
		/// <param name="where">Biểu thức Where</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition",DbType.String,where)
			};
			// The whole condition travels as one string in @WhereCondition.
			Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_TinhTrangCV_DELETEDYNAMIC, prm);
		}
		
		/// <summary>
		/// Xóa danh sách theo điều kiện
		/// </summary>
		/// <param name="where">Biểu thức Where</param>
		public void DeleteDynamic(string where)
		{
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition",DbType.String,where)
			};
			// Same as the overload above, but without a caller connection or transaction.
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TinhTrangCV_DELETEDYNAMIC, prm);
		}
		#endregion Delete Methods
		
		
		#region Save Methods
		/// <summary>
		/// Lu Tình trạng công việc
		/// </summary>
		/// <param name="entity">Đối tợng cần lu</param>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		public void Save(TinhTrangCV entity, IDbConnection con, IDbTransaction ts)
		{
			// An empty Id marks a new record, which gets a fresh Guid and goes to the insert
			// procedure. Any other Id goes to the update procedure.
			if (entity.Id == Guid.Empty)
			{
				// The Id is written to the entity before the insert runs. If the insert throws,
				// the entity keeps the new Id, and a second Save then takes the update path.
				entity.Id = Database.GetGUID();// IDTinhTrangCV
				
				// Indexes 0 to 2 must follow the order in GetInsertParameters.
				IDbDataParameter[] prm = GetInsertParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.TenTinhTrangCV;
				prm[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_TinhTrangCV_INSERT, prm);
			}
			else
			{
				IDbDataParameter[] prm = GetUpdateParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.TenTinhTrangCV;
				prm[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_TinhTrangCV_UPDATE, prm);
			}
		}
		
		/// <summary>
		/// Lu Tình trạng công việc
		/// </summary>
		/// <param name="entity">Đối tợng cần lu</param>
		public void Save(TinhTrangCV entity)
		{
			// Same rules as the transactional overload, but the command runs outside any caller
			// transaction.
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();// IDTinhTrangCV
				
				IDbDataParameter[] prm = GetInsertParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.TenTinhTrangCV;
				prm[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_TinhTrangCV_INSERT, prm);
			}
			else
			{
				IDbDataParameter[] prm = GetUpdateParameters();
				prm[0].Value = entity.Id;
				prm[1].Value = entity.TenTinhTrangCV;
				prm[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_TinhTrangCV_UPDATE, prm);
			}
		}

		#region GetInsertParameters
		/// <summary>
		/// Lấy danh sách tham số Insert
		/// </summary>
		/// <returns>Danh sách tham số</returns>
		private IDbDataParameter[] GetInsertParameters()
		{
			// This order defines the prm indexes used in Save. Names and DbType must match the
			// procedure's parameters.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDTinhTrangCV",DbType.Guid),
				Database.GetParameter("@TenTinhTrangCV",DbType.String),
				Database.GetParameter("@GhiChu",DbType.String)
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
			// Kept identical to the insert list, so both Save branches fill the same indexes.
			IDbDataParameter[] prm = new IDbDataParameter[]
			{
				Database.GetParameter("@IDTinhTrangCV",DbType.Guid),
				Database.GetParameter("@TenTinhTrangCV",DbType.String),
				Database.GetParameter("@GhiChu",DbType.String)
			};
			return prm;
		}
		#endregion
		#endregion Save Methods
		
		#region Select Methods
		#region SelectAll
		/// <summary>
		/// Lấy về danh sách tất cả Tình trạng công việc
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectAll()
		{
			string sSQL = SQL_TinhTrangCV_SELECTAll;
			// Every select in this class passes 360 and the table name "TinhTrangCV" in the same
			// positions.
			DataSet ds = Database.ExecuteDataSet(sSQL,CommandType.StoredProcedure,360,"TinhTrangCV");
			return ds;
		}
		
		/// <summary>
		/// Lấy về danh sách tất cả Tình trạng công việc thuộc về kết nối, transaction
		/// </summary>
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		/// <returns>DataSet</returns>
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string sSQL = SQL_TinhTrangCV_SELECTAll;
			DataSet ds = Database.ExecuteDataSet(con,ts,sSQL,CommandType.StoredProcedure,360,"TinhTrangCV");
			return ds;
		}
		#endregion SelectAll
		
		#region SelectDynamic
		public DataSet SelectDynamic(string where,string order)
		{
			string sSQL = SQL_TinhTrangCV_SELECTDYNAMIC;
			// Get passes an empty string for @OrderByExpression.
			DataSet ds = Database.ExecuteDataSet(sSQL, CommandType.StoredProcedure, 360, "TinhTrangCV",
				Database.GetParameter("@WhereCondition",DbType.String,where),
				Database.GetParameter("@OrderByExpression",DbType.String,order));
			return ds;
		}
		/// <param name="con">Đối tợng kết nối</param>
		/// <param name="ts">Đối tợng transaction</param>
		/// <returns>DataSet</returns>
		public DataSet SelectDynamic(string where,string order,IDbConnection con, IDbTransaction ts)
		{
			string sSQL = SQL_TinhTrangCV_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(con,ts,sSQL, CommandType.StoredProcedure, 360, "TinhTrangCV",
				Database.GetParameter("@WhereCondition",DbType.String,where),
				Database.GetParameter("@OrderByExpression",DbType.String,order));
			return ds;
		}
		#endregion SelectDynamic
		#endregion Select Methods
		
		#region Get Methods
		/// <summary>
		/// Lấy về một Tình trạng công việc
		/// </summary>
		/// <param name="id">Mã Tình trạng công việc</param>
		/// <returns>Một đối tợng TinhTrangCV</returns>
		public TinhTrangCV Get(Guid id)
		{
			// The Guid is formatted in its default hyphenated form inside single quotes. Tables[0]
			// assumes the procedure always returns at least one table.
			DataTable tbl = SelectDynamic(string.Format("IDTinhTrangCV='{0}'", id),"").Tables[0];
			// Only the first row is mapped. No match returns null rather than throwing.
			if (tbl.Rows.Count>0) return tbl.Rows[0].ToEntityTinhTrangCV();
			else return null;
		}
		#endregion Get Methods

		#endregion
	}
}
