/*
 * Manages PhanLoaiKH1 records, which carry a key, TenPhanLoaiKH1 and GhiChu, by calling stored
 * procedures through a settable IDatabase. Save picks insert or update from whether the key is
 * empty, then fills three positional parameters in builder order. Get reads one record through
 * SelectDynamic with a key filter and maps the first row.
 */
using System;
using GALRIVAN.Interface;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
	public class PhanLoaiKH1DAO:IDAO<PhanLoaiKH1>
	{
		const string SQL_PhanLoaiKH1_INSERT = "usp_InsertPhanLoaiKH1";
		/// <summary>
		/// This procedure handles Save for entities that already have a key; the INSERT constant is
		/// used only for new ones.
		/// </summary>
		const string SQL_PhanLoaiKH1_UPDATE = "usp_InsertUpdatePhanLoaiKH1";
		const string SQL_PhanLoaiKH1_DELETE = "usp_DeletePhanLoaiKH1";
		const string SQL_PhanLoaiKH1_DELETEDYNAMIC = "usp_DeletePhanLoaiKH1Dynamic";
		const string SQL_PhanLoaiKH1_SELECTAll = "usp_SelectPhanLoaiKH1All";
		const string SQL_PhanLoaiKH1_SELECTDYNAMIC = "usp_SelectPhanLoaiKH1Dynamic"; 
		/// <summary>
		/// All methods reach the database through this field via the Database property. The
		/// constructor stores the value without checking it.
		/// </summary>
		IDatabase db = null;
		public PhanLoaiKH1DAO(IDatabase db)
		{
			this.db = db;
		}
		#region IDAO<PhanLoaiKH1> Members
		public IDatabase Database
		{
			get
			{
				return db;
			}
			set
			{
				db = value;
			}
		}
		/// <summary>
		/// The delete by key runs only inside the caller's connection and transaction.
		/// </summary>
		public void Delete(Guid iDPhanLoaiKH1, IDbConnection con, IDbTransaction ts)
		{
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH1_DELETE,new IDbDataParameter[] {Database.GetParameter("@IDPhanLoaiKH1",DbType.Guid ,iDPhanLoaiKH1)});
		}
		public void DeleteDynamic(string @where, IDbConnection con, IDbTransaction ts)
		{
			// The filter string goes through unchanged as @WhereCondition.
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH1_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void DeleteDynamic(string @where)
		{
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH1_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void Save(PhanLoaiKH1 entity, IDbConnection con, IDbTransaction ts)
		{
			// An empty Guid means the entity is new, so it is inserted; otherwise it is updated.
			if (entity.Id == Guid.Empty)
			{
				// The new key is set on the entity before the insert executes, so it stays on the
				// entity even if the insert throws.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				// Positions follow GetInsertParameters: 0 is @IDPhanLoaiKH1, 1 is @TenPhanLoaiKH1,
				// 2 is @GhiChu.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenPhanLoaiKH1;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH1_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenPhanLoaiKH1;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhanLoaiKH1_UPDATE, parameters);
			}
		}
		/// <summary>
		/// This is the same logic without a caller connection; Database supplies whatever
		/// connection it uses.
		/// </summary>
		public void Save(PhanLoaiKH1 entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenPhanLoaiKH1;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH1_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenPhanLoaiKH1;
				parameters[2].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhanLoaiKH1_UPDATE, parameters);
			}
		}
		/// <summary>
		/// A new three-parameter array is built per call with types set and values left empty for
		/// Save to fill.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPhanLoaiKH1", DbType.Guid),
			Database.GetParameter("@TenPhanLoaiKH1", DbType.String),
			Database.GetParameter("@GhiChu", DbType.String)};
			return parameters;
		}
		/// <summary>
		/// The update parameters mirror the insert set exactly, which keeps the shared indexes
		/// valid in both branches.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPhanLoaiKH1", DbType.Guid),
			Database.GetParameter("@TenPhanLoaiKH1", DbType.String),
			Database.GetParameter("@GhiChu", DbType.String)};
			return parameters;
		}
		public DataSet SelectAll()
		{
			string sqlCommand = SQL_PhanLoaiKH1_SELECTAll;
			// Every row is returned through the ALL procedure with the same extra arguments as the
			// other selects.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PhanLoaiKH1");
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PhanLoaiKH1_SELECTAll;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PhanLoaiKH1");
		}
		public DataSet SelectDynamic(string @where, string order)
		{
			string sqlCommand = SQL_PhanLoaiKH1_SELECTDYNAMIC;
			// The where and order text are passed as parameters, leaving filtering and sorting to
			// the procedure.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PhanLoaiKH1",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PhanLoaiKH1_SELECTDYNAMIC;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PhanLoaiKH1",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		#endregion
		public PhanLoaiKH1 Get(Guid id)
		{
			// The filter is built from the Guid's default text form, for example
			// IDPhanLoaiKH1='1b4e28ba-2fa1-11d2-883f-0016d3cca427'.
			DataTable dt = SelectDynamic(string.Format("IDPhanLoaiKH1='{0}'",id),"").Tables[0];
			// Returns null when nothing matches; otherwise only the first row is mapped.
			if (dt.Rows .Count > 0)
			{
				PhanLoaiKH1 entity = MappingLocalEntityDataRow.ToEntityPhanLoaiKH1(dt.Rows[0]);
				return entity;
			}
			return null;
		}
	}
}
