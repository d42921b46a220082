/*
 * Handles storage of PLKyThuat records through stored procedures on a replaceable IDatabase,
 * covering save, delete by id or filter, and selection. Save inserts when the entity's key is
 * empty and updates otherwise. In both cases it fills six positional parameters whose order must
 * match the builder methods. Get looks up one record by building a filter string for SelectDynamic
 * and mapping the first returned row with MappingLocalEntityDataRow.
 */
using System;
using GALRIVAN.Interface;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
	public class PLKyThuatDAO:IDAO<PLKyThuat>
	{
		const string SQL_PLKyThuat_INSERT = "usp_InsertPLKyThuat";
		/// <summary>
		/// Existing entities are saved with this procedure; only entities with an empty key use the
		/// INSERT procedure.
		/// </summary>
		const string SQL_PLKyThuat_UPDATE = "usp_InsertUpdatePLKyThuat";
		const string SQL_PLKyThuat_DELETE = "usp_DeletePLKyThuat";
		const string SQL_PLKyThuat_DELETEDYNAMIC = "usp_DeletePLKyThuatDynamic";
		const string SQL_PLKyThuat_SELECTAll = "usp_SelectPLKyThuatAll";
		const string SQL_PLKyThuat_SELECTDYNAMIC = "usp_SelectPLKyThuatDynamic"; 
		/// <summary>
		/// This field is shared by all operations through the Database property. A null value is
		/// accepted here and only fails when a method first uses it.
		/// </summary>
		IDatabase db = null;
		public PLKyThuatDAO(IDatabase db)
		{
			this.db = db;
		}
		#region IDAO<PLKyThuat> Members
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
		public void Delete(Guid iDPLKyThuat, IDbConnection con, IDbTransaction ts)
		{
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKyThuat_DELETE,new IDbDataParameter[] {Database.GetParameter("@IDPLKyThuat",DbType.Guid ,iDPLKyThuat)});
		}
		public void DeleteDynamic(string @where, IDbConnection con, IDbTransaction ts)
		{
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKyThuat_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void DeleteDynamic(string @where)
		{
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKyThuat_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void Save(PLKyThuat entity, IDbConnection con, IDbTransaction ts)
		{
			// An empty Guid selects the insert path; any other value is assumed to belong to a
			// stored row.
			if (entity.Id == Guid.Empty)
			{
				// Assigning the key before executing means that a failed insert still leaves the
				// entity holding this id, so retrying Save would take the update branch.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				// Indexes 0 to 5 follow the builder order: @IDPLKyThuat, @IDHopDong, @TenTau,
				// @NgayHetHanHD, @TienDV, @GhiChu.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.TenTau;
				parameters[3].Value = entity.NgayHetHanHD;
				parameters[4].Value = entity.TienDV;
				parameters[5].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKyThuat_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.TenTau;
				parameters[3].Value = entity.NgayHetHanHD;
				parameters[4].Value = entity.TienDV;
				parameters[5].Value = entity.GhiChu;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKyThuat_UPDATE, parameters);
			}
		}
		/// <summary>
		/// This variant behaves like the transactional Save but lets Database choose the
		/// connection.
		/// </summary>
		public void Save(PLKyThuat entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.TenTau;
				parameters[3].Value = entity.NgayHetHanHD;
				parameters[4].Value = entity.TienDV;
				parameters[5].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKyThuat_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.TenTau;
				parameters[3].Value = entity.NgayHetHanHD;
				parameters[4].Value = entity.TienDV;
				parameters[5].Value = entity.GhiChu;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKyThuat_UPDATE, parameters);
			}
		}
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPLKyThuat", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@TenTau", DbType.String),
			Database.GetParameter("@NgayHetHanHD", DbType.DateTime),
			Database.GetParameter("@TienDV", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String)};
			return parameters;
		}
		/// <summary>
		/// Identical to the insert set. Adding a field means changing both builders and all four
		/// assignment blocks in Save.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPLKyThuat", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@TenTau", DbType.String),
			Database.GetParameter("@NgayHetHanHD", DbType.DateTime),
			Database.GetParameter("@TienDV", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String)};
			return parameters;
		}
		public DataSet SelectAll()
		{
			string sqlCommand = SQL_PLKyThuat_SELECTAll;
			// The same constant is used by both SelectAll overloads; they differ only in whether a
			// connection and transaction are passed.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PLKyThuat");
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PLKyThuat_SELECTAll;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PLKyThuat");
		}
		public DataSet SelectDynamic(string @where, string order)
		{
			string sqlCommand = SQL_PLKyThuat_SELECTDYNAMIC;
			// Both values are forwarded as string parameters, and the procedure applies them.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PLKyThuat",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PLKyThuat_SELECTDYNAMIC;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PLKyThuat",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		#endregion
		/// <summary>
		/// For an id, the filter reads IDPLKyThuat='&lt;guid in hyphenated form&gt;'. The empty
		/// order string leaves the sort to the procedure.
		/// </summary>
		public PLKyThuat Get(Guid id)
		{
			DataTable dt = SelectDynamic(string.Format("IDPLKyThuat='{0}'",id),"").Tables[0];
			// Zero rows gives null; if more than one row comes back, the extra rows are ignored.
			if (dt.Rows .Count > 0)
			{
				PLKyThuat entity = MappingLocalEntityDataRow.ToEntityPLKyThuat(dt.Rows[0]);
				return entity;
			}
			return null;
		}
	}
}
