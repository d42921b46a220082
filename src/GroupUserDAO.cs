/*
 * Reads and writes GroupUser records through stored procedures, using an injected IDatabase. Save
 * inserts or updates, Delete and DeleteDynamic remove rows, and SelectAll, SelectDynamic and Get
 * read rows back as DataSets or as one entity. Most operations come in two overloads: one takes
 * the caller's connection and transaction so it can join a wider unit of work, and the other takes
 * neither. Save chooses insert or update by whether the entity's Id is Guid.Empty, then fills a
 * positional parameter array built by a private helper. Get is built on SelectDynamic plus a row
 * mapper.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Commons;

namespace GALRIVAN.Fensatro.DAO
{
    public class GroupUserDAO : IDAO<GroupUser>
    {
        #region Data Member

        /// <summary>
        /// Every operation gets its procedure name from these constants. The update path calls the
        /// procedure named by SQL_GroupUser_UPDATE, so a renamed procedure only needs its constant
        /// changed here.
        /// </summary>
        private const string SQL_GroupUser_INSERT = "usp_InsertGroupUser";
        private const string SQL_GroupUser_UPDATE = "usp_InsertUpdateGroupUser";
        private const string SQL_GroupUser_DELETE = "usp_DeleteGroupUser";
        private const string SQL_GroupUser_DELETEDYNAMIC = "usp_DeleteGroupUserDynamic";
        private const string SQL_GroupUser_SELECTAll = "usp_SelectGroupUserAll";
        private const string SQL_GroupUser_SELECTDYNAMIC = "usp_SelectGroupUserDynamic";

        /// <summary>
        /// Every method reaches this through the Database property. Only the constructor and the
        /// property setter assign it, and no method checks it for null, so a call made while it is
        /// null fails on its first Database access.
        /// </summary>
        private IDatabase db = null;

        #endregion

        public GroupUserDAO(IDatabase db)
        {
            this.db = db;
        }

        #region IDAO interface Implementation

            #region IDAO Properties Implementation

            public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

            #endregion

            #region IDAO Method implementation

        /// <summary>
        /// Removes one row by its key, inside the caller's connection and transaction. Unlike
        /// DeleteDynamic, this class has no overload without them.
        /// </summary>
        public void Delete(System.Guid iDGROUPUSER, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            	Database.GetParameter("@IDGROUPUSER", DbType.Guid,iDGROUPUSER),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUser_DELETE, parameters);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUser_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where),
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_GroupUser_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// An entity whose Id is Guid.Empty first gets a key from Database.GetGUID, written back
        /// onto the entity, so after the insert the caller's object carries the stored key. Any
        /// other Id sends the same three values to the update procedure.
        /// </summary>
        public void Save(GroupUser entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Values are set by index, so 0, 1 and 2 must keep the order GetInsertParameters
                // declares: key, GROUPUSERNAME, NOTE.
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.GROUPUSERNAME;
                    parameters[2].Value = entity.NOTE;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUser_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.GROUPUSERNAME;
                    parameters[2].Value = entity.NOTE;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_GroupUser_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Same insert-or-update choice and key assignment as the overload above, run without a
        /// caller-supplied connection or transaction.
        /// </summary>
        public void Save(GroupUser entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.GROUPUSERNAME;
                    parameters[2].Value = entity.NOTE;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_GroupUser_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.GROUPUSERNAME;
                    parameters[2].Value = entity.NOTE;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_GroupUser_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Returns a new array on each call, holding names and types but no values; Save fills the
        /// values afterwards. GetUpdateParameters declares the same three entries, so any new
        /// column has to be added to both helpers and to both Save overloads at matching indexes.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDGROUPUSER", DbType.Guid),
                    Database.GetParameter("@GROUPUSERNAME", DbType.String),
                    Database.GetParameter("@NOTE", DbType.String),
            };
            return parameters;
        }
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDGROUPUSER", DbType.Guid),
                    Database.GetParameter("@GROUPUSERNAME", DbType.String),
                    Database.GetParameter("@NOTE", DbType.String),
            };
            return parameters;
        }
        public DataSet SelectAll()
        {
            // Reads every row through the all-rows procedure. The transactional overload below
            // passes the same name and arguments plus the caller's connection and transaction.
            string sql = SQL_GroupUser_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "GroupUser");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_GroupUser_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "GroupUser");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            // The where and order strings go to the procedure as @WhereCondition and
            // @OrderByExpression. Get calls this with an empty order string.
            string sql = SQL_GroupUser_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "GroupUser",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_GroupUser_SELECTDYNAMIC;

            DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "GroupUser",
            	Database.GetParameter("@WhereCondition", DbType.String,where),
                	Database.GetParameter("@OrderByExpression", DbType.String,order)
            );
            return ds;
        }

        #endregion

            #region IDAO Provider method

        /// <summary>
        /// Finds one entity by key. It formats a condition such as IDGroupUser='&lt;id&gt;', with
        /// the Guid in its default hyphenated form, and runs it through SelectDynamic with no
        /// ordering. The first row of the first table is mapped by ToEntityGroupUser. If no row
        /// matches it returns null, and if several match only the first is used.
        /// </summary>
        public GroupUser Get(Guid id)
        {
            DataTable dt= SelectDynamic(String.Format("IDGroupUser='{0}'",id), "").Tables[0];
            if (dt.Rows.Count > 0) {
                GroupUser gt = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityGroupUser(dt.Rows[0]);
                return gt;
            }
            return null;
        }
            #endregion

        #endregion

    }
}
