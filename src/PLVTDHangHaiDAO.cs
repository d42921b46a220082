/*
 * Reads and writes PLVTDHangHai rows by running named stored procedures through the IDatabase
 * passed to the constructor. Save chooses between insert and update by checking whether the
 * entity's Id is Guid.Empty, and fills fresh, positionally ordered parameter arrays built by
 * GetInsertParameters or GetUpdateParameters. Several operations come in two overloads: one joins
 * the caller's open connection and transaction, and the other leaves the connection to IDatabase.
 * Get is built on SelectDynamic, filtering on the id column and mapping the first returned row
 * into an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class PLVTDHangHaiDAO:GALRIVAN.Interface.IDAO<PLVTDHangHai>
    {
        #region Local Constaint
		        /// <summary>
		        /// Procedure names run by the methods below; Save's update branch runs the one held
		        /// in the UPDATE constant, not a plain update name.
		        /// </summary>
		        private const string SQL_PLVTDHangHai_INSERT = "usp_InsertPLVTDHangHai";
        private const string SQL_PLVTDHangHai_UPDATE = "usp_InsertUpdatePLVTDHangHai";
        private const string SQL_PLVTDHangHai_DELETE = "usp_DeletePLVTDHangHai";
        private const string SQL_PLVTDHangHai_DELETEDYNAMIC = "usp_DeletePLVTDHangHaiDynamic";
        private const string SQL_PLVTDHangHai_SELECTAll = "usp_SelectPLVTDHangHaiAll";
        private const string SQL_PLVTDHangHai_SELECTDYNAMIC = "usp_SelectPLVTDHangHaiDynamic";
        #endregion

		#region Init Database Conection

		/// <summary>
		/// Shared by every method through the Database property; it stays null until the
		/// constructor or setter assigns it.
		/// </summary>
		private IDatabase db = null;

		/// <summary>
		/// No null check here, so a null db only shows up as a NullReferenceException on the first
		/// call that goes through Database.
		/// </summary>
		public PLVTDHangHaiDAO(IDatabase db)
		{

			this.db = db;
		}

		/// <summary>
		/// All queries and parameter creation read db through this property, so setting it sends
		/// every later call to the new IDatabase.
		/// </summary>
		public IDatabase Database
		{
			get { return db; }
			set { db = value; }
		}

		#endregion

		#region Delete

		/// <summary>
		/// Runs inside the caller's connection and transaction, so the delete commits or rolls back
		/// with the rest of that unit of work.
		/// </summary>
		public void Delete(Guid iDPLVTDHangHai, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@IDPLVTDHangHai" , DbType.Guid ,iDPLVTDHangHai)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure,SQL_PLVTDHangHai_DELETE, parameters);
          }

		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PLVTDHangHai_DELETEDYNAMIC, parameters);
          }

		/// <summary>
		/// Same delete as the overload above, but with no caller connection or transaction, so it
		/// runs on its own.
		/// </summary>
		public void DeleteDynamic(string where)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHai_DELETEDYNAMIC, parameters);
          }

		#endregion

		#region Save

		/// <summary>
		/// New entities are recognised by Id == Guid.Empty. For example, a fresh entity gets an Id
		/// from GetGUID, and that value goes into parameters[0] and stays on the entity after the
		/// call, so saving the same object again takes the update branch.
		/// </summary>
		public void Save(PLVTDHangHai entity, IDbConnection con, IDbTransaction ts)
          {


              PLVTDHangHai obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    // The id is assigned before the insert runs, so if the insert throws, the
                    // entity keeps the generated Id and a second Save goes down the update path.
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    // Indices 0 to 9 must follow the order in GetInsertParameters; for example,
                    // index 6 (TienKyQuy) lands in the Double parameter.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.SoPL;
                    parameters[3].Value = entity.NgayKy;
                    parameters[4].Value = entity.TenTau;
                    parameters[5].Value = entity.SoThueBao;
                    parameters[6].Value = entity.TienKyQuy;
                    parameters[7].Value = entity.GhiChu;
                    parameters[8].Value = entity.NgayThanhLy;
                    parameters[9].Value = entity.LyDoThanhLy;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PLVTDHangHai_INSERT, parameters);
               }
               else
               {
                    // Uses the same ten positions as the insert branch, because
                    // GetUpdateParameters lists the same names in the same order.
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.SoPL;
                    parameters[3].Value = entity.NgayKy;
                    parameters[4].Value = entity.TenTau;
                    parameters[5].Value = entity.SoThueBao;
                    parameters[6].Value = entity.TienKyQuy;
                    parameters[7].Value = entity.GhiChu;
                    parameters[8].Value = entity.NgayThanhLy;
                    parameters[9].Value = entity.LyDoThanhLy;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_PLVTDHangHai_UPDATE, parameters);
               }
          }

          /// <summary>
          /// Same insert-or-update decision without a caller transaction, so this write is not tied
          /// to any other statement.
          /// </summary>
          public void Save(PLVTDHangHai entity)
          {


              PLVTDHangHai obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.SoPL;
                    parameters[3].Value = entity.NgayKy;
                    parameters[4].Value = entity.TenTau;
                    parameters[5].Value = entity.SoThueBao;
                    parameters[6].Value = entity.TienKyQuy;
                    parameters[7].Value = entity.GhiChu;
                    parameters[8].Value = entity.NgayThanhLy;
                    parameters[9].Value = entity.LyDoThanhLy;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHai_INSERT, parameters);
               }
               else
               {
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.SoPL;
                    parameters[3].Value = entity.NgayKy;
                    parameters[4].Value = entity.TenTau;
                    parameters[5].Value = entity.SoThueBao;
                    parameters[6].Value = entity.TienKyQuy;
                    parameters[7].Value = entity.GhiChu;
                    parameters[8].Value = entity.NgayThanhLy;
                    parameters[9].Value = entity.LyDoThanhLy;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVTDHangHai_UPDATE, parameters);
               }
          }

		#endregion

		#region CreateParameter
		/// <summary>
		/// A new array is built on each call, so values set by one Save never carry over into the
		/// next. Entries are only typed here, and Save assigns their values by index.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDPLVTDHangHai", DbType.Guid) ,
										Database.GetParameter("@IDHopDong", DbType.Guid) ,
										Database.GetParameter("@SoPL", DbType.AnsiString) ,
										Database.GetParameter("@NgayKy", DbType.DateTime) ,
										Database.GetParameter("@TenTau", DbType.String) ,
										Database.GetParameter("@SoThueBao", DbType.AnsiString) ,
										Database.GetParameter("@TienKyQuy", DbType.Double) ,
										Database.GetParameter("@GhiChu", DbType.String) ,
										Database.GetParameter("@NgayThanhLy", DbType.DateTime) ,
										Database.GetParameter("@LyDoThanhLy", DbType.String) ,
										   };
			return parameters;
		}

		/// <summary>
		/// Has the same layout as the insert list; any change to one list must be matched in the
		/// other and in Save's index assignments.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDPLVTDHangHai", DbType.Guid) ,
										Database.GetParameter("@IDHopDong", DbType.Guid) ,
										Database.GetParameter("@SoPL", DbType.AnsiString) ,
										Database.GetParameter("@NgayKy", DbType.DateTime) ,
										Database.GetParameter("@TenTau", DbType.String) ,
										Database.GetParameter("@SoThueBao", DbType.AnsiString) ,
										Database.GetParameter("@TienKyQuy", DbType.Double) ,
										Database.GetParameter("@GhiChu", DbType.String) ,
										Database.GetParameter("@NgayThanhLy", DbType.DateTime) ,
										Database.GetParameter("@LyDoThanhLy", DbType.String) ,
										   };
			return parameters;
		}
		#endregion

		#region Select
		/// <summary>
		/// Returns the rows in a DataSet whose table is named "PLVTDHangHai", which is the same
		/// table name the select methods below use.
		/// </summary>
		public DataSet SelectAll()
		{
		   string sql = SQL_PLVTDHangHai_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PLVTDHangHai");

		   return ds;
		}

		/// <summary>
		/// Because it runs on the caller's connection and transaction, it reads data as that
		/// transaction currently sees it.
		/// </summary>
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
		   string sql = SQL_PLVTDHangHai_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PLVTDHangHai");

		   return ds;
		}

		/// <summary>
		/// Both strings go to the procedure as text parameters; Get passes an empty order string
		/// when it only needs a filter.
		/// </summary>
		public DataSet SelectDynamic(string where, string order)
		{
			string sql = SQL_PLVTDHangHai_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PLVTDHangHai",
			Database.GetParameter("@WhereCondition", DbType.String, where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));
			return ds;
		}

		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sql = SQL_PLVTDHangHai_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "PLVTDHangHai",
			Database.GetParameter("@WhereCondition", DbType.String, @where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));

			return ds;
		}

		/// <summary>
		/// Formats the id into a filter such as
		/// IDPLVTDHangHai='xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx' using Guid's default hyphenated
		/// form. Tables[0] requires the procedure to return at least one result set. Only the first
		/// row is mapped, and null is returned when no row matches.
		/// </summary>
		public PLVTDHangHai Get(Guid id)
		{
		  DataTable dt = SelectDynamic(string.Format("IDPLVTDHangHai='{0}'", id), "").Tables[0];
		  PLVTDHangHai entity=null;
		  if(dt.Rows.Count>0)
		  {
			   entity=MappingLocalEntityDataRow.ToEntityPLVTDHangHai(dt.Rows[0]);
			   return entity;
		  }
          return null;
		}

		#endregion
    }
}
