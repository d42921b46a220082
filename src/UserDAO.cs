/*
 * Reads and writes User records through IDatabase, mostly by calling stored procedures. Save
 * inserts when Id is Guid.Empty, first giving the entity a new key, and otherwise updates. In both
 * cases it copies fourteen fields by position into a parameter array built by GetInsertParameters
 * or GetUpdateParameters. Most reads and deletes come in two overloads, one bound to a caller's
 * connection and transaction. Beyond the generic methods, the class lists distinct departments
 * with inline SQL, filters users by four text criteria, and looks up a user by username and
 * password, each returning a DataSet.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Class DAO - Database Access Methods
    /// </summary>
    public class UserDAO : IDAO<User>
    {
        #region Define Stored Procedure Name
		/// <summary>
		/// One stored procedure for each generic operation; the extra methods at the end name their
		/// procedures or SQL inline.
		/// </summary>
		private const string SQL_User_INSERT = "usp_InsertUser";
		private const string SQL_User_UPDATE = "usp_InsertUpdateUser";
        private const string SQL_User_DELETE = "usp_DeleteUser";
        private const string SQL_User_DELETEDYNAMIC = "usp_DeleteUserDynamic";
		private const string SQL_User_SELECTAll = "usp_SelectUserAll";
		private const string SQL_User_SELECTDYNAMIC = "usp_SelectUserDynamic";
        #endregion

        /// <summary>
        /// Every method reaches this through Database, except SelectUserCondition and Login, which
        /// read the field directly; both paths give the same object.
        /// </summary>
        private IDatabase db = null;

        public UserDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #region CRUD
        /// <summary>
        /// Removes one user by key, only within the caller's connection and transaction.
        /// </summary>
        public void Delete(System.Guid iDUser, IDbConnection con, IDbTransaction ts) {
			IDbDataParameter[] paras = new IDbDataParameter[]{
				Database.GetParameter("@IDUser",DbType.Guid,iDUser)};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_User_DELETE, paras);
		}

        /// <summary>
        /// The filter goes as a single string parameter, and the stored procedure interprets it.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_User_DELETEDYNAMIC, paras);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] paras = new IDbDataParameter[] { 
                    Database.GetParameter("@WhereCondition",DbType.String, where)
					};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_User_DELETEDYNAMIC, paras);
        }

		/// <summary>
		/// Joins the caller's transaction and otherwise matches Save(User) below; any field change
		/// has to be made in all four branches.
		/// </summary>
		public void Save(User entity, IDbConnection con, IDbTransaction ts) {
			// An empty Id selects the insert path; any other value goes to the update procedure
			// unchanged.
			if (entity.Id == Guid.Empty)
			{
				// Giving the entity its key before the insert lets the caller use entity.Id
				// straight after Save, for example to save related rows in the same transaction.
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				// Indices 0 to 13 follow the order in GetInsertParameters: id, credentials,
				// personal and contact fields, IDCity at 7, Note at 11, IDGroupUser at 12,
				// AdminGroup at 13; moving one entry there means renumbering here.
				paras[0].Value = entity.Id;
				paras[1].Value = entity.Username;
				paras[2].Value = entity.Password;
				paras[3].Value = entity.Name;
				paras[4].Value = entity.Department;
				paras[5].Value = entity.Position;
				paras[6].Value = entity.Address;
				paras[7].Value = entity.IDCity;
				paras[8].Value = entity.Phone;
				paras[9].Value = entity.BankAccount;
				paras[10].Value = entity.Email;
				paras[11].Value = entity.Note;
				paras[12].Value = entity.IDGroupUser;
				paras[13].Value = entity.AdminGroup;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_User_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.Username;
				paras[2].Value = entity.Password;
				paras[3].Value = entity.Name;
				paras[4].Value = entity.Department;
				paras[5].Value = entity.Position;
				paras[6].Value = entity.Address;
				paras[7].Value = entity.IDCity;
				paras[8].Value = entity.Phone;
				paras[9].Value = entity.BankAccount;
				paras[10].Value = entity.Email;
				paras[11].Value = entity.Note;
				paras[12].Value = entity.IDGroupUser;
				paras[13].Value = entity.AdminGroup;
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_User_UPDATE, paras);
			}
		}
		
		/// <summary>
		/// Runs without a caller transaction and leaves connection handling to IDatabase; the
		/// branch logic is the same as the transactional overload.
		/// </summary>
		public void Save(User entity)
		{
			if (entity.Id == Guid.Empty)
			{
				entity.Id = Database.GetGUID();
				IDbDataParameter[] paras = GetInsertParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.Username;
				paras[2].Value = entity.Password;
				paras[3].Value = entity.Name;
				paras[4].Value = entity.Department;
				paras[5].Value = entity.Position;
				paras[6].Value = entity.Address;
				paras[7].Value = entity.IDCity;
				paras[8].Value = entity.Phone;
				paras[9].Value = entity.BankAccount;
				paras[10].Value = entity.Email;
				paras[11].Value = entity.Note;
				paras[12].Value = entity.IDGroupUser;
				paras[13].Value = entity.AdminGroup;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_User_INSERT, paras);
			}
			else
			{
				IDbDataParameter[] paras = GetUpdateParameters();
				paras[0].Value = entity.Id;
				paras[1].Value = entity.Username;
				paras[2].Value = entity.Password;
				paras[3].Value = entity.Name;
				paras[4].Value = entity.Department;
				paras[5].Value = entity.Position;
				paras[6].Value = entity.Address;
				paras[7].Value = entity.IDCity;
				paras[8].Value = entity.Phone;
				paras[9].Value = entity.BankAccount;
				paras[10].Value = entity.Email;
				paras[11].Value = entity.Note;
				paras[12].Value = entity.IDGroupUser;
				paras[13].Value = entity.AdminGroup;
				Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_User_UPDATE, paras);
			}
		}

         /// <summary>
         /// Builds fourteen unset parameters. IDCity and IDGroupUser are Guid, Phone is AnsiString
         /// rather than String, and AdminGroup is Int32, so the matching entity values must convert
         /// to those types. GetUpdateParameters must keep the same order.
         /// </summary>
         private IDbDataParameter[] GetInsertParameters()
         {
            IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDUser",DbType.Guid),
				 Database.GetParameter("@Username",DbType.String),
				 Database.GetParameter("@Password",DbType.String),
				 Database.GetParameter("@Name",DbType.String),
				 Database.GetParameter("@Department",DbType.String),
				 Database.GetParameter("@Position",DbType.String),
				 Database.GetParameter("@Address",DbType.String),
				 Database.GetParameter("@IDCity",DbType.Guid),
				 Database.GetParameter("@Phone",DbType.AnsiString),
				 Database.GetParameter("@BankAccount",DbType.String),
				 Database.GetParameter("@Email",DbType.String),
				 Database.GetParameter("@Note",DbType.String),
				 Database.GetParameter("@IDGroupUser",DbType.Guid),
				 Database.GetParameter("@AdminGroup",DbType.Int32) };
                return paras;
         }
         private IDbDataParameter[] GetUpdateParameters() {
			IDbDataParameter[] paras = new IDbDataParameter[] {	
				 Database.GetParameter("@IDUser",DbType.Guid),
				 Database.GetParameter("@Username",DbType.String),
				 Database.GetParameter("@Password",DbType.String),
				 Database.GetParameter("@Name",DbType.String),
				 Database.GetParameter("@Department",DbType.String),
				 Database.GetParameter("@Position",DbType.String),
				 Database.GetParameter("@Address",DbType.String),
				 Database.GetParameter("@IDCity",DbType.Guid),
				 Database.GetParameter("@Phone",DbType.AnsiString),
				 Database.GetParameter("@BankAccount",DbType.String),
				 Database.GetParameter("@Email",DbType.String),
				 Database.GetParameter("@Note",DbType.String),
				 Database.GetParameter("@IDGroupUser",DbType.Guid),
				 Database.GetParameter("@AdminGroup",DbType.Int32) };
			return paras;
		}
        
        #endregion
		#region Select Methods
         public DataSet SelectAll() {
            string sql = SQL_User_SELECTAll;
			// Passes an empty parameter array, because the All procedure takes no arguments.
			DataSet data = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {  });
            return data;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts) {
            string sql = SQL_User_SELECTAll;
			DataSet data = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {  });
            return data;
        }


        /// <summary>
        /// Both where and order go as string parameters; Get uses this with an empty order.
        /// </summary>
        public DataSet SelectDynamic(string where, string order) {
			DataSet data = Database.ExecuteDataSet(SQL_User_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts) {
			DataSet data = Database.ExecuteDataSet(con, ts, SQL_User_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {
				Database.GetParameter("@WhereCondition",DbType.String, where),
                Database.GetParameter("@OrderByExpression",DbType.String, order)
            });
            return data;
        }
		
        /// <summary>
        /// Returns null if no row matches, and otherwise maps only the first row.
        /// </summary>
        public User Get(System.Guid id) {
            // The Guid is formatted with hyphens inside quotes, producing IDUser='<id>' as the
            // filter.
            DataTable dt = SelectDynamic(string.Format("IDUser='{0}'", id),"").Tables[0];
            if (dt.Rows.Count > 0) return MappingLocalEntityDataRow.ToEntityUser(dt.Rows[0]);
            return null;
        }
        // additional methods

        /// <summary>
        /// Select all department by distinct
        /// </summary>
        public DataSet SelectDepartmentAll()
        {
            // User is a reserved word in SQL Server, so the table name is bracketed; distinct
            // gives one row per department value, with no ordering requested.
            string sql = "Select distinct Department from [User]";
            // Runs as CommandType.Text with no parameters, unlike the other methods, which call
            // stored procedures.
            DataSet data = Database.ExecuteDataSet(sql, CommandType.Text, 360, "User", new IDbDataParameter[] { });
            return data;
        }

        /// <summary>
        /// Each of the four criteria is sent as its own string parameter, and the stored procedure
        /// decides how empty or null criteria are matched.
        /// </summary>
        public DataSet SelectUserCondition(string groupUserName, string userName, string name, string department)
        {
            DataSet data = Database.ExecuteDataSet("usp_extend_SelectUserCondition", CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {
                db.GetParameter("@GroupUserName", DbType.String, groupUserName),
                db.GetParameter("@UserName", DbType.String, userName),
                db.GetParameter("@Name", DbType.String, name),
                db.GetParameter("@Department", DbType.String, department) });
            return data;
        }

        /// <summary>
        /// Returns whatever rows the login procedure yields for the pair, and the caller decides
        /// the outcome from those rows.
        /// </summary>
        public DataSet Login(string username, string password)
        {
            DataSet data = Database.ExecuteDataSet("usp_extend_UserLogin", CommandType.StoredProcedure, 360, "User", new IDbDataParameter[] {
                db.GetParameter("@Username", DbType.String, username),
                db.GetParameter("@Password", DbType.String, password) });
            return data;
        }
		#endregion
    }
}
