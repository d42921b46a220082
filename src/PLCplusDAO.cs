/*
 * Stores, updates, deletes and reads PLCplus records by calling stored procedures through an
 * IDatabase that is supplied at construction and can be replaced through the Database property.
 * Save chooses between insert and update by checking whether the entity already has a key. It
 * fills a freshly built parameter array by position, so the field order in Save must match the
 * builders. Most operations have two overloads: one runs on a connection and transaction the
 * caller passes in, the other leaves the connection to Database. Get builds a filter from an id,
 * runs it through SelectDynamic and maps the first matching row.
 */
using System;
using GALRIVAN.Interface;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
	public class PLCplusDAO:IDAO<PLCplus>
	{
		/// <summary>
		/// Each constant is sent with CommandType.StoredProcedure, so it is a procedure name rather
		/// than SQL text.
		/// </summary>
		const string SQL_PLCplus_INSERT = "usp_InsertPLCplus";
		/// <summary>
		/// The update branch of Save runs this procedure; new entities go through the INSERT
		/// procedure instead.
		/// </summary>
		const string SQL_PLCplus_UPDATE = "usp_InsertUpdatePLCplus";
		const string SQL_PLCplus_DELETE = "usp_DeletePLCplus";
		const string SQL_PLCplus_DELETEDYNAMIC = "usp_DeletePLCplusDynamic";
		const string SQL_PLCplus_SELECTAll = "usp_SelectPLCplusAll";
		const string SQL_PLCplus_SELECTDYNAMIC = "usp_SelectPLCplusDynamic"; 
		/// <summary>
		/// Every method reads this field through the Database property. The constructor does not
		/// check for null, so a null database makes the first call throw NullReferenceException.
		/// </summary>
		IDatabase db = null;
		public PLCplusDAO(IDatabase db)
		{
			this.db = db;
		}
		#region IDAO<PLCplus> Members
		public IDatabase Database
		{
			get
			{
				return db;
			}
			// No method caches the database, so calls made after this setter runs use the new
			// instance.
			set
			{
				db = value;
			}
		}
		/// <summary>
		/// Deletion by id is only offered with a caller-supplied connection and transaction; the
		/// key travels as a single Guid parameter.
		/// </summary>
		public void Delete(Guid iDPLCplus, IDbConnection con, IDbTransaction ts)
		{
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCplus_DELETE,new IDbDataParameter[] {Database.GetParameter("@IDPLCplus",DbType.Guid ,iDPLCplus)});
		}
		public void DeleteDynamic(string @where, IDbConnection con, IDbTransaction ts)
		{
			// The where text is forwarded unchanged as @WhereCondition; this method adds no
			// condition of its own.
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCplus_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void DeleteDynamic(string @where)
		{
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCplus_DELETEDYNAMIC,new IDbDataParameter[] {Database.GetParameter("@WhereCondition", DbType.String, @where)});
		}
		public void Save(PLCplus entity, IDbConnection con, IDbTransaction ts)
		{
			// Guid.Empty marks an entity that has not been stored yet, so it takes the insert
			// path; any other id is treated as an existing record.
			if (entity.Id == Guid.Empty)
			{
				// The key is written onto the entity before the insert runs, so the caller can
				// read it after Save returns. If the insert throws, the entity keeps this id, and
				// a second Save takes the update branch.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				// Positions must match GetInsertParameters: 0 is @IDPLCplus and 7 is @LyDoThanhLy.
				// Reordering one list without the other would send values under the wrong
				// parameter names.
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.SoPL;
				parameters[3].Value = entity.NgayKy;
				parameters[4].Value = entity.TienKyQuy;
				parameters[5].Value = entity.GhiChu;
				parameters[6].Value = entity.NgayThanhLy;
				parameters[7].Value = entity.LyDoThanhLy;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCplus_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.SoPL;
				parameters[3].Value = entity.NgayKy;
				parameters[4].Value = entity.TienKyQuy;
				parameters[5].Value = entity.GhiChu;
				parameters[6].Value = entity.NgayThanhLy;
				parameters[7].Value = entity.LyDoThanhLy;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCplus_UPDATE, parameters);
			}
		}
		/// <summary>
		/// This overload does the same as the one above but passes no connection or transaction, so
		/// Database decides how the command runs.
		/// </summary>
		public void Save(PLCplus entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.SoPL;
				parameters[3].Value = entity.NgayKy;
				parameters[4].Value = entity.TienKyQuy;
				parameters[5].Value = entity.GhiChu;
				parameters[6].Value = entity.NgayThanhLy;
				parameters[7].Value = entity.LyDoThanhLy;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCplus_INSERT, parameters);
			}
			else
			{
				IDbDataParameter[] parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDHopDong;
				parameters[2].Value = entity.SoPL;
				parameters[3].Value = entity.NgayKy;
				parameters[4].Value = entity.TienKyQuy;
				parameters[5].Value = entity.GhiChu;
				parameters[6].Value = entity.NgayThanhLy;
				parameters[7].Value = entity.LyDoThanhLy;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCplus_UPDATE, parameters);
			}
		}
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPLCplus", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@SoPL", DbType.AnsiString),
			Database.GetParameter("@NgayKy", DbType.DateTime),
			Database.GetParameter("@TienKyQuy", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String),
			Database.GetParameter("@NgayThanhLy", DbType.DateTime),
			Database.GetParameter("@LyDoThanhLy", DbType.String)};
			return parameters;
		}
		/// <summary>
		/// This list has the same names, types and order as the insert list, and Save's index-based
		/// assignments depend on both keeping that order.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters = new IDbDataParameter[]{
			Database.GetParameter("@IDPLCplus", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@SoPL", DbType.AnsiString),
			Database.GetParameter("@NgayKy", DbType.DateTime),
			Database.GetParameter("@TienKyQuy", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String),
			Database.GetParameter("@NgayThanhLy", DbType.DateTime),
			Database.GetParameter("@LyDoThanhLy", DbType.String)};
			return parameters;
		}
		public DataSet SelectAll()
		{
			string sqlCommand = SQL_PLCplus_SELECTAll;
			// Returns every row. The values 360 and "PLCplus" are passed straight to
			// ExecuteDataSet.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PLCplus");
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PLCplus_SELECTAll;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PLCplus");
		}
		public DataSet SelectDynamic(string @where, string order)
		{
			string sqlCommand = SQL_PLCplus_SELECTDYNAMIC;
			// The filter and sort text go to the procedure as @WhereCondition and
			// @OrderByExpression; Get passes an empty sort.
			return Database.ExecuteDataSet(sqlCommand, CommandType.StoredProcedure, 360, "PLCplus",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sqlCommand = SQL_PLCplus_SELECTDYNAMIC;
			return Database.ExecuteDataSet(con, ts, sqlCommand, CommandType.StoredProcedure, 360, "PLCplus",
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order));
		}
		#endregion
		/// <summary>
		/// The Guid is formatted in its default hyphenated form, giving a filter such as
		/// IDPLCplus='1b4e28ba-2fa1-11d2-883f-0016d3cca427'. The lookup runs without a caller
		/// transaction.
		/// </summary>
		public PLCplus Get(Guid id)
		{
			DataTable dt = SelectDynamic(string.Format("IDPLCplus='{0}'",id),"").Tables[0];
			// When no row matches, Get returns null; when several rows match, only the first is
			// mapped.
			if (dt.Rows .Count > 0)
			{
				PLCplus entity = MappingLocalEntityDataRow.ToEntityPLCplus(dt.Rows[0]);
				return entity;
			}
			return null;
		}
	}
}
