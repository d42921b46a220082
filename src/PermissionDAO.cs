/*
 * Maps Permission entities (a permission name, form name, control name, module Guid and an
 * OnlyOwned value) to stored procedures run through an IDatabase. Save inserts when Id is
 * Guid.Empty, assigning a generated Id first, and updates otherwise, filling a six-slot positional
 * parameter array. Deletes go by key or by a where string. Reads return DataSets, and Get narrows
 * SelectDynamic to one IDPermission and converts the first row with MappingLocalEntityDataRow.
 * Each operation except delete by key also has an overload taking the caller's connection and
 * transaction.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
    ///	<summary>
    /// Tha hiện các thao tác trên bảng Permission
    /// </summary>
     public class PermissionDAO : IDAO<Permission>
	{
		#region Stored Procedure - Permission

		/// <summary>
		/// Procedure names only; both Save overloads send the same six parameters to the update
		/// procedure as to the insert procedure.
		/// </summary>
		private const string SQL_Permission_INSERT = "usp_InsertPermission";
		private const string SQL_Permission_UPDATE = "usp_InsertUpdatePermission";
		private const string SQL_Permission_DELETE = "usp_DeletePermission";
		private const string SQL_Permission_DELETEDYNAMIC = "usp_DeletePermissionDynamic";
		private const string SQL_Permission_SELECTAll = "usp_SelectPermissionAll";
		private const string SQL_Permission_SELECTDYNAMIC= "usp_SelectPermissionDynamic";

        #endregion Stored Procedure - Permission
        /// <summary>
        /// Holds the IDatabase given to the constructor or later set through Database; it is shared
        /// by all calls on this instance.
        /// </summary>
        private IDatabase db = null;

        public PermissionDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Properties
        public IDatabase Database 
        {
            get { return db; }
            set { db = value; }
        }   
        #endregion Properties

        #region Delete 
        /// <summary>
		/// Hàm dùng để xoá
		/// </summary>
        public void Delete(Guid iDPermission, IDbConnection con, IDbTransaction ts)
		{
			// Single-key delete; it runs only with a caller's connection and transaction, since no
			// overload without them exists here.
			IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDPermission", DbType.Guid, iDPermission),
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Permission_DELETE, parameters);
		}

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // @WhereCondition carries the caller's text unchanged; an empty string is sent as is,
            // and its effect is up to the procedure.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Permission_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Permission_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(Permission entity, IDbConnection con, IDbTransaction ts)
		{
            // Guid.Empty chooses insert: an entity with Id Guid.Empty gets a generated Id and goes
            // to usp_InsertPermission, while one with a stored Id goes to
            // usp_InsertUpdatePermission with that Id.
            if(entity.Id ==Guid.Empty)
            {
                // Assigned onto the caller's object, so after the insert the entity holds its new
                // key, and a repeat Save updates rather than inserting again.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                // Slots must match GetInsertParameters: 0 Id, 1 PermissionName, 2 FormName, 3
                // ControlName, 4 IDModule, 5 OnlyOwned; a shifted index sends a value under the
                // wrong name and type.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PermissionName;
                parameters[2].Value = entity.FormName;
                parameters[3].Value = entity.ControlName;
                // IDModule goes to a Guid-typed parameter and OnlyOwned to an Int32-typed one, as
                // the helpers declare them.
                parameters[4].Value = entity.IDModule;
                parameters[5].Value = entity.OnlyOwned;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Permission_INSERT, parameters);
            }
            else
            {
                // The update reuses the same slot layout, so the two branches differ only in the
                // helper and the procedure name.
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PermissionName;
                parameters[2].Value = entity.FormName;
                parameters[3].Value = entity.ControlName;
                parameters[4].Value = entity.IDModule;
                parameters[5].Value = entity.OnlyOwned;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Permission_UPDATE, parameters);
            }
		}

        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(Permission entity)
		{
            // Follows the transactional Save exactly, except that ExecuteNonQuery is called
            // without connection and transaction; column changes must be made in both overloads.
            if(entity.Id ==Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PermissionName;
                parameters[2].Value = entity.FormName;
                parameters[3].Value = entity.ControlName;
                parameters[4].Value = entity.IDModule;
                parameters[5].Value = entity.OnlyOwned;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Permission_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PermissionName;
                parameters[2].Value = entity.FormName;
                parameters[3].Value = entity.ControlName;
                parameters[4].Value = entity.IDModule;
                parameters[5].Value = entity.OnlyOwned;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Permission_UPDATE, parameters);
            }
		}
        #endregion Save

        #region Get Parameters - Permission

        /// <summary>
		/// Hàm lấy dữ liệu gửi vào procedure insert
		/// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Creates parameters without values for Save to fill; a new array on each call means
            // no parameter object is shared between saves.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDPermission", DbType.Guid),
				Database.GetParameter("@PermissionName", DbType.String),
				Database.GetParameter("@FormName", DbType.String),
				Database.GetParameter("@ControlName", DbType.String),
				Database.GetParameter("@IDModule", DbType.Guid),
				Database.GetParameter("@OnlyOwned", DbType.Int32),
			};

            return parameters;
        }

        /// <summary>
		/// Hàm lấy dữ liệu gửi vào procedure update
		/// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Same six names and types as the insert list; keep the two lists identical, since
            // Save uses one set of indexes for both.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDPermission", DbType.Guid),
				Database.GetParameter("@PermissionName", DbType.String),
				Database.GetParameter("@FormName", DbType.String),
				Database.GetParameter("@ControlName", DbType.String),
				Database.GetParameter("@IDModule", DbType.Guid),
				Database.GetParameter("@OnlyOwned", DbType.Int32),
			};

            return parameters;
        }

        #endregion Get Parameters - Permission

        #region Select
        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll()
		{
			string sql = SQL_Permission_SELECTAll;
			// Returns the DataSet from the IDatabase directly; rows are not turned into Permission
			// objects here.
			var dataSet = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Permission");

			return dataSet;
		}

        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_Permission_SELECTAll;
            var dataSet = Database.ExecuteDataSet(con,ts, sql, CommandType.StoredProcedure, 360, "Permission");

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
		{
		    // The where and order strings are sent as two String parameters; Get passes an empty
		    // order string.
		    var dataSet = Database.ExecuteDataSet(SQL_Permission_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Permission",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

			return dataSet;
		}
        
        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con ,IDbTransaction ts)
        {
            // Same query run on the caller's connection and transaction, for reads made alongside
            // that caller's other statements.
            var dataSet = Database.ExecuteDataSet(con,ts, SQL_Permission_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Permission",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

            return dataSet;
        }
        
        /// <summary>
        /// Hàm dùng lấy dòng dữ liệu theo mã chính
        /// </summary>
        public Permission Get(Guid id)
        {
            // Builds IDPermission='<id>' from the Guid's default text, e.g.
            // IDPermission='1b4e28ba-2fa1-11d2-883f-0016d3cca427'; Tables[0] assumes at least one
            // result set comes back.
            var dt = this.SelectDynamic(string.Format("IDPermission='{0}'", id), "").Tables[0];

            if (dt.Rows.Count > 0)
            {
                // Only row 0 is converted; any further rows are ignored.
                Permission entity = MappingLocalEntityDataRow.ToEntityPermission(dt.Rows[0]);

                return entity;
            }

            // No match returns null rather than throwing, so callers must test for null.
            return null;
        }
        #endregion Select
    }
}
