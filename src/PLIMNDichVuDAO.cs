/*
 * Maps PLIMNDichVu entities to stored-procedure calls through an injected IDatabase, returning
 * query results as DataSets whose table is named PLIMNDichVu. Save sends four values (three typed
 * Guid and one string) to either the insert or the update procedure, depending on whether Id is
 * Guid.Empty. Most operations have one overload that runs on a caller-supplied connection and
 * transaction and one that does not. Get builds a where string from a key, runs SelectDynamic and
 * converts the first row into an entity through the mapping class.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using System.Data.SqlClient;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
	public class PLIMNDichVuDAO : IDAO<PLIMNDichVu>
	{
		#region Fields
		/// <summary>
		/// Procedure names used with CommandType.StoredProcedure; each must match the database's
		/// procedure name exactly.
		/// </summary>
		private const string SQL_PLIMNDichVu_INSERT = "usp_InsertPLIMNDichVu";
		private const string SQL_PLIMNDichVu_UPDATE = "usp_InsertUpdatePLIMNDichVu";
		private const string SQL_PLIMNDichVu_DELETE = "usp_DeletePLIMNDichVu";
		private const string SQL_PLIMNDichVu_DELETEDYNAMIC = "usp_DeletePLIMNDichVuDynamic";
		private const string SQL_PLIMNDichVu_SELECTAll = "usp_SelectPLIMNDichVuAll";
		private const string SQL_PLIMNDichVu_SELECTDYNAMIC = "usp_SelectPLIMNDichVuDynamic";

		/// <summary>
		/// Every method reaches the database only through this field, via the Database property, so
		/// replacing it redirects all later calls.
		/// </summary>
		private IDatabase db = null;
		#endregion
		#region Consstructors
		public PLIMNDichVuDAO(IDatabase db)
		{
			this.db = db;
		}
		#endregion

		#region IDAO<PLIMNDichVu> Members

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
		/// <param name="iDPLIMNDichVu"></param>
		public void Delete(Guid iDPLIMNDichVu, IDbConnection con, IDbTransaction ts)
		{
			// Removes the row whose @IDPLIMNDichVu matches, within the caller's connection and
			// transaction; no overload without them exists for this operation.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@IDPLIMNDichVu", DbType.Guid, iDPLIMNDichVu)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMNDichVu_DELETE, parameters);
		}


		/// <summary>
		/// Method  DELETEDYNAMIC
		/// </summary>
		/// <param name="where"></param>
		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
		{
			// The condition is passed as text in @WhereCondition, so its syntax must be accepted
			// by the dynamic delete procedure; an empty or overly broad condition is not checked
			// here.
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMNDichVu_DELETEDYNAMIC, parameters);
		}
		public void DeleteDynamic(string where)
		{
			IDbDataParameter[] parameters = new IDbDataParameter[] 	{
			    Database.GetParameter("@WhereCondition", DbType.String, where)
			};
			// Identical to the overload above, except that it calls the ExecuteNonQuery overload
			// without a connection or transaction.
			Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMNDichVu_DELETEDYNAMIC, parameters);
		}

        public void Save(PLIMNDichVu entity, IDbConnection con, IDbTransaction ts)
		{
			IDbDataParameter[] parameters;
		    // An Id equal to Guid.Empty selects the insert path: a key from Database.GetGUID is
		    // stored in entity.Id first, so the caller's object holds the new key even if the
		    // insert later fails, and saving it again would then go to the update procedure.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				// Positions follow GetInsertParameters: 0 @IDPLIMNDichVu, 1 @IDPLIMN, 2 @IMN, 3
				// @IDDichVu; adding a column means extending both the builder and these
				// assignments in the same order.
				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPLIMN;
				parameters[2].Value = entity.IMN;
				parameters[3].Value = entity.IDDichVu;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMNDichVu_INSERT, parameters);
			}
			else
			{
				// A non-empty Id always takes this branch, and no check is made that a matching
				// row exists before the update procedure runs.
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPLIMN;
				parameters[2].Value = entity.IMN;
				parameters[3].Value = entity.IDDichVu;

				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMNDichVu_UPDATE, parameters);
			}
		}

	    public void Save(PLIMNDichVu entity)
		{
			PLIMNDichVu obj = entity;
			IDbDataParameter[] parameters;
		    // Same decision and index mapping as the transactional Save above, through the
		    // ExecuteNonQuery call that takes no connection or transaction.
		    if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();

				parameters = GetInsertParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPLIMN;
				parameters[2].Value = entity.IMN;
				parameters[3].Value = entity.IDDichVu;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMNDichVu_INSERT, parameters);
			}
			else
			{
				parameters = GetUpdateParameters();
				parameters[0].Value = entity.Id;
				parameters[1].Value = entity.IDPLIMN;
				parameters[2].Value = entity.IMN;
				parameters[3].Value = entity.IDDichVu;

				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMNDichVu_UPDATE, parameters);
			}
		}

		/// <summary>
		/// Get the paramete datatypes for insert
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetInsertParameters()
		{
            // @IDPLIMN and @IDDichVu are typed Guid and @IMN is typed String, so the entity values
            // placed in those slots must suit those types.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDPLIMNDichVu", DbType.Guid)
					,Database.GetParameter("@IDPLIMN", DbType.Guid)
					,Database.GetParameter("@IMN", DbType.String)
					,Database.GetParameter("@IDDichVu", DbType.Guid)
			};

			return parameters;
		}

		/// <summary>
		/// Get the paramete datatypes for update
		/// </summary>
		/// <returns>return all parameters</returns>
		private IDbDataParameter[] GetUpdateParameters()
		{
            // Mirrors the insert list exactly, so the update branch can reuse the same four
            // indices.
            IDbDataParameter[] parameters = new IDbDataParameter[] 	{
					 Database.GetParameter("@IDPLIMNDichVu", DbType.Guid)
					,Database.GetParameter("@IDPLIMN", DbType.Guid)
					,Database.GetParameter("@IMN", DbType.String)
					,Database.GetParameter("@IDDichVu", DbType.Guid)
			};

			return parameters;
		}

		/// <summary>
		/// Method  SELECTALL
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectAll()
		{
			string procedureName = SQL_PLIMNDichVu_SELECTAll;
			// The returned DataSet names its table PLIMNDichVu; 360 is passed here as in every
			// select call in this class.
			DataSet dataSet = Database.ExecuteDataSet(procedureName, CommandType.StoredProcedure, 360, "PLIMNDichVu");
			
			return dataSet;
			
		}
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
			string procedureName = SQL_PLIMNDichVu_SELECTAll;
			DataSet dataSet = Database.ExecuteDataSet(con, ts, procedureName, CommandType.StoredProcedure, 360, "PLIMNDichVu");
			
			return dataSet;
			
		}
		/// <summary>
		/// Method SELECTDYNAMIC
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectDynamic(string where, string order)
		{
            // Sends the caller's where and order text unchanged as @WhereCondition and
            // @OrderByExpression.
            DataSet dataSet = Database.ExecuteDataSet(SQL_PLIMNDichVu_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "PLIMNDichVu",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
		{
            DataSet dataSet = Database.ExecuteDataSet(con, ts, SQL_PLIMNDichVu_SELECTDYNAMIC, CommandType.StoredProcedure,
                360, "PLIMNDichVu",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
            );
			return dataSet;
			
		}
		public PLIMNDichVu Get(Guid id) {
			// For a key such as 1b4e28ba-2fa1-11d2-883f-0016d3cca427 the condition becomes
			// IDPLIMNDichVu='1b4e28ba-2fa1-11d2-883f-0016d3cca427', with an empty order string.
			DataTable dataTable = SelectDynamic(String.Format("IDPLIMNDichVu='{0}'", id), "").Tables[0];
			// Several matching rows still yield just the first one; none yields null.
			if (dataTable.Rows.Count > 0) {
				PLIMNDichVu pLIMNDichVu = Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLIMNDichVu(dataTable.Rows[0]);
				return pLIMNDichVu;
			}
			return null;
		}
		#endregion
	}
}
