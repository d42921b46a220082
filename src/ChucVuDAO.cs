/*
 * Turns ChucVu entities into stored-procedure calls through an injected IDatabase, returning query
 * results as DataSets whose table is named ChucVu. Save picks the insert or the update procedure
 * by whether Id is Guid.Empty. Most operations have two overloads: one runs on the caller's
 * connection and transaction, the other uses the Database overload that takes neither. Parameter
 * arrays come from two private builders and are filled by position, so the builders' order and
 * Save's indices must stay in step. Get reuses SelectDynamic with a generated where string and
 * maps the first row back to an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using System.Data.SqlClient;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
	public class ChucVuDAO : IDAO<ChucVu>
	{
		#region Fields
		/// <summary>
		/// Each constant is sent with CommandType.StoredProcedure, so its text must match a
		/// procedure name exactly; changing a procedure's name means editing only its constant
		/// here.
		/// </summary>
		private const string SQL_ChucVu_INSERT = "usp_InsertChucVu";
		private const string SQL_ChucVu_UPDATE = "usp_InsertUpdateChucVu";
		private const string SQL_ChucVu_DELETE = "usp_DeleteChucVu";
		private const string SQL_ChucVu_DELETEDYNAMIC = "usp_DeleteChucVuDynamic";
		private const string SQL_ChucVu_SELECTAll = "usp_SelectChucVuAll";
		private const string SQL_ChucVu_SELECTDYNAMIC = "usp_SelectChucVuDynamic";

		/// <summary>
		/// Set by the constructor and replaceable through the Database property; every method reads
		/// it at call time, so swapping it affects only later calls.
		/// </summary>
		private IDatabase db = null;
		#endregion
		#region Consstructors
		public ChucVuDAO(IDatabase db)
		{
			this.db = db;
		}
		#endregion

		#region IDAO<ChucVu> Members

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
		/// Method  DELETE
		/// </summary>
		/// <param name="iDChucVu"></param>
		public void Delete(Guid iDChucVu, IDbConnection con, IDbTransaction ts)
		{
			// Deletes one row by key inside the caller's connection and transaction; unlike the
			// other operations there is no overload without them.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@IDChucVu", DbType.Guid, iDChucVu)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucVu_DELETE, parameters);
		}


		/// <summary>
		/// Method  DELETEDYNAMIC
		/// </summary>
		/// <param name="where"></param>
		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
		{
			// The where text reaches the procedure as one string parameter, so which conditions
			// work depends on that procedure; Get builds conditions shaped like IDChucVu='<guid>'
			// for the select procedure.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucVu_DELETEDYNAMIC, parameters);
		}
		public void DeleteDynamic(string where)
		{
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			// Same procedure and parameter as the overload above, run through the Database call
			// that takes no connection or transaction.
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucVu_DELETEDYNAMIC, parameters);
		}

        public void Save(ChucVu entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
		    // Guid.Empty marks a new entity: a key from Database.GetGUID is written into entity.Id
		    // before the insert runs, so the caller sees it afterwards; if the insert fails, the
		    // entity keeps that Id and a later Save takes the update branch.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				// Slots are filled by position as GetInsertParameters orders them: 0 is @IDChucVu,
				// 1 @TenChucVu, 2 @GhiChu.
				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucVu;
				parameters[2].Value = entity.GhiChu;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucVu_INSERT, parameters);
			}
			else
			{
				// Any non-empty Id goes to the update procedure, whether or not a row with that Id
				// exists; the outcome then rests with the procedure.
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucVu;
				parameters[2].Value = entity.GhiChu;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_ChucVu_UPDATE, parameters);
			}
		}

	    public void Save(ChucVu entity)
		{
			ChucVu obj = entity;
			IDbDataParameter[] parameters;
		    // Same branching and positional filling as the transactional Save; only the
		    // ExecuteNonQuery overload differs.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucVu;
				parameters[2].Value = entity.GhiChu;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucVu_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.TenChucVu;
				parameters[2].Value = entity.GhiChu;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_ChucVu_UPDATE, parameters);
			}
		}

		/// <summary>
		/// Get the paramete datatypes for insert
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetInsertParameters()
		{
            // A new array is built on every call, so no two Saves share parameter objects; this
            // order fixes the indices Save writes to.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDChucVu", DbType.Guid)
					,Database.GetParameter("@TenChucVu", DbType.String)
					,Database.GetParameter("@GhiChu", DbType.String)
			};

			return parameters;
		}

		/// <summary>
		/// Get the paramete datatypes for update
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetUpdateParameters()
		{
            // Same names, types and order as the insert list, which is why both Save branches use
            // identical indices.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDChucVu", DbType.Guid)
					,Database.GetParameter("@TenChucVu", DbType.String)
					,Database.GetParameter("@GhiChu", DbType.String)
			};

			return parameters;
		}

		/// <summary>
		/// Method  SELECTALL
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectAll()
		{
			string procedureName = SQL_ChucVu_SELECTAll;
			// The result table is named ChucVu; the same 360 is passed in every select call in
			// this class.
			DataSet dataSet = Database.ExecuteDataSet(procedureName, CommandType.StoredProcedure, 360, "ChucVu");
			
			return dataSet;
			
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string procedureName = SQL_ChucVu_SELECTAll;
			DataSet dataSet = Database.ExecuteDataSet(con, ts, procedureName, CommandType.StoredProcedure, 360, "ChucVu");
			
			return dataSet;
			
		}
		/// <summary>
		/// Method SELECTDYNAMIC
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectDynamic(string where, string order)
		{
            // Where and order both go to the procedure as strings; Get passes an empty order
            // string.
            DataSet dataSet = Database.ExecuteDataSet(SQL_ChucVu_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "ChucVu",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
		{
            DataSet dataSet = Database.ExecuteDataSet(con, ts, SQL_ChucVu_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "ChucVu",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public ChucVu Get(Guid id) {
			// The condition uses the Guid's default text form, e.g.
			// IDChucVu='1b4e28ba-2fa1-11d2-883f-0016d3cca427', and only Tables[0] of the result is
			// read.
			DataTable dataTable = SelectDynamic(String.Format("IDChucVu='{0}'", id), "").Tables[0];
			// Only the first row is mapped; with no rows the method returns null rather than
			// throwing.
			if (dataTable.Rows.Count > 0) {
				ChucVu chucVu = Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityChucVu(dataTable.Rows[0]);
				return chucVu;
			}
			return null;
		}
		#endregion
	}
}
