/*
 * Manages UserPermission rows, each linking a user id to a permission id, by running stored
 * procedures through the IDatabase given to the constructor. Save decides between insert and
 * update from whether Id is Guid.Empty, generating the Id before an insert. Select, delete and
 * save methods come in overloads with and without a caller-supplied connection and transaction.
 * SelectCondition runs an extra procedure that takes a user id and a form name.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class UserPermissionDAO:GALRIVAN.Interface.IDAO<UserPermission>
    {
        #region Local Constaint
		        /// <summary>
		        /// Stored procedure names used below; Save's update branch runs the "InsertUpdate"
		        /// procedure named here.
		        /// </summary>
		        private const string SQL_UserPermission_INSERT = "usp_InsertUserPermission";
        private const string SQL_UserPermission_UPDATE = "usp_InsertUpdateUserPermission";
        private const string SQL_UserPermission_DELETE = "usp_DeleteUserPermission";
        private const string SQL_UserPermission_DELETEDYNAMIC = "usp_DeleteUserPermissionDynamic";
        private const string SQL_UserPermission_SELECTAll = "usp_SelectUserPermissionAll";
        private const string SQL_UserPermission_SELECTDYNAMIC = "usp_SelectUserPermissionDynamic";
        #endregion

		#region Init Database Conection

		/// <summary>
		/// The single IDatabase used by all methods, read through the Database property.
		/// </summary>
		private IDatabase db = null;

		/// <summary>
		/// No validation is done here; a null db only fails when the first operation uses it.
		/// </summary>
		public UserPermissionDAO(IDatabase db)
		{

			this.db = db;
		}

		/// <summary>
		/// Setting this redirects every later call, including how parameters are created, to
		/// another IDatabase.
		/// </summary>
		public IDatabase Database
		{
			get { return db; }
			set { db = value; }
		}

		#endregion

		#region Delete

		/// <summary>
		/// Deletes one row by Guid inside the caller's transaction, so it commits or rolls back
		/// with that transaction.
		/// </summary>
		public void Delete(Guid iDUserPermission, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@IDUserPermission" , DbType.Guid ,iDUserPermission)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure,SQL_UserPermission_DELETE, parameters);
          }

		public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_UserPermission_DELETEDYNAMIC, parameters);
          }

		/// <summary>
		/// Same as the overload above, run without a caller connection or transaction.
		/// </summary>
		public void DeleteDynamic(string where)
          {
               IDbDataParameter[] parameters = new IDbDataParameter[] {
                   Database.GetParameter("@WhereCondition" ,DbType.String , where)};
               Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_UserPermission_DELETEDYNAMIC, parameters);
          }

		#endregion

		#region Save

		/// <summary>
		/// An Id of Guid.Empty means insert. For example, a new link gets a GetGUID value in
		/// parameters[0], alongside IDUser and IDPermission, and keeps that Id afterwards, so a
		/// second Save on the same object updates it.
		/// </summary>
		public void Save(UserPermission entity, IDbConnection con, IDbTransaction ts)
          {


              UserPermission obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    // Because the Id is assigned before execution, an insert that throws leaves
                    // the entity with an Id, and the next Save takes the update branch.
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDUser;
                    parameters[2].Value = entity.IDPermission;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_UserPermission_INSERT, parameters);
               }
               else
               {
                    // Fills the same three positions, because the update list has the same order
                    // as the insert list.
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDUser;
                    parameters[2].Value = entity.IDPermission;
                    Database.ExecuteNonQuery(con, ts,CommandType.StoredProcedure, SQL_UserPermission_UPDATE, parameters);
               }
          }

          /// <summary>
          /// Same branching, but each write runs without a caller transaction.
          /// </summary>
          public void Save(UserPermission entity)
          {


              UserPermission obj = entity;
               IDbDataParameter[] parameters;
               if (entity.Id == System.Guid.Empty)
               {
                    entity.Id = Database.GetGUID();
                    parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDUser;
                    parameters[2].Value = entity.IDPermission;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_UserPermission_INSERT, parameters);
               }
               else
               {
                    parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDUser;
                    parameters[2].Value = entity.IDPermission;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_UserPermission_UPDATE, parameters);
               }
          }

		#endregion

		#region CreateParameter
		/// <summary>
		/// A fresh array per call, typed but without values; Save sets the values by index, so the
		/// order here fixes indices 0 to 2.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDUserPermission", DbType.Guid) ,
																										  Database.GetParameter("@IDUser", DbType.Guid) ,
																										  Database.GetParameter("@IDPermission", DbType.Guid) ,
										   };
			return parameters;
		}

		/// <summary>
		/// Must stay identical in order to GetInsertParameters, because Save fills both arrays with
		/// the same indices.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters()
		{
			IDbDataParameter[] parameters ={
							  Database.GetParameter("@IDUserPermission", DbType.Guid) ,
																										  Database.GetParameter("@IDUser", DbType.Guid) ,
																										  Database.GetParameter("@IDPermission", DbType.Guid) ,
										   };
			return parameters;
		}
		#endregion

		#region Select
		/// <summary>
		/// Returns all rows in a DataSet table named "UserPermission".
		/// </summary>
		public DataSet SelectAll()
		{
		   string sql = SQL_UserPermission_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "UserPermission");

		   return ds;
		}

		/// <summary>
		/// Runs on the caller's connection and transaction, reading data as that transaction sees
		/// it.
		/// </summary>
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
		{
		   string sql = SQL_UserPermission_SELECTAll;
		   DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "UserPermission");

		   return ds;
		}

		/// <summary>
		/// Filter and sort text go to the procedure unchanged as string parameters.
		/// </summary>
		public DataSet SelectDynamic(string where, string order)
		{
			string sql = SQL_UserPermission_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "UserPermission",
			Database.GetParameter("@WhereCondition", DbType.String, where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));
			return ds;
		}

		public DataSet SelectDynamic(string @where, string order, IDbConnection con, IDbTransaction ts)
		{
			string sql = SQL_UserPermission_SELECTDYNAMIC;
			DataSet ds = Database.ExecuteDataSet(con, ts,sql, CommandType.StoredProcedure, 360, "UserPermission",
			Database.GetParameter("@WhereCondition", DbType.String, @where),
			Database.GetParameter("@OrderByExpression", DbType.String, order));

			return ds;
		}

		/// <summary>
		/// Filters on IDUserPermission='&lt;guid&gt;' using the Guid's default format. It reads
		/// Tables[0], maps only the first row, and returns null when no row matches.
		/// </summary>
		public UserPermission Get(Guid id)
		{
		  DataTable dt = SelectDynamic(string.Format("IDUserPermission='{0}'", id), "").Tables[0];
		  UserPermission entity=null;
		  if(dt.Rows.Count>0)
		  {
			   entity=MappingLocalEntityDataRow.ToEntityUserPermission(dt.Rows[0]);
			   return entity;
		  }
          return null;
		}

        /// <summary>
        /// Uses a literal procedure name rather than one of the constants above, and runs without a
        /// caller transaction. The user id is passed as a Guid and the form name as a string.
        /// </summary>
        public DataSet SelectCondition(Guid idUser, String formName)
        {
            string sql = "usp_extend_SelectUserPermissionCondition";
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "UserPermission",
                Database.GetParameter("@IDUser", DbType.Guid, idUser),
                Database.GetParameter("@FormName", DbType.String, formName));
            return ds;
        }

		#endregion
    }
}
