/*
 * Reads and writes LoaiDVKhac rows through the stored procedures named in the constants below, and
 * every call goes through the IDatabase held in db. Save chooses insert or update by checking
 * whether the entity's Id is Guid.Empty, then fills a positional parameter array built by
 * GetInsertParameters or GetUpdateParameters. Most select and delete calls come in two forms: one
 * hands on a caller's IDbConnection and IDbTransaction so it can join that work, and the other
 * leaves IDatabase to run the call on its own. Get builds a where text from the id, runs it
 * through SelectDynamic and maps the first returned row with MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiDVKhacDAO : IDAO<LoaiDVKhac>
    {
        /// <summary>
        /// Backing store for Database. Every method below reads it through that property, so
        /// setting Database after construction redirects all later calls.
        /// </summary>
        private IDatabase db = null;

        /// <summary>
        /// Stores the given IDatabase as is. No null check is made here, so a null db only fails
        /// when a method first calls Database.
        /// </summary>
        public LoaiDVKhacDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Constant for SP name

        /// <summary>
        /// Save sends updates to the procedure named in SQL_LoaiDVKhac_UPDATE. The insert and
        /// update calls both pass the same three parameters.
        /// </summary>
        private const string SQL_LoaiDVKhac_INSERT = "usp_InsertLoaiDVKhac";
        private const string SQL_LoaiDVKhac_UPDATE = "usp_InsertUpdateLoaiDVKhac";
        private const string SQL_LoaiDVKhac_DELETE = "usp_DeleteLoaiDVKhac";
        private const string SQL_LoaiDVKhac_DELETEDYNAMIC = "usp_DeleteLoaiDVKhacDynamic";
        private const string SQL_LoaiDVKhac_SELECTAll = "usp_SelectLoaiDVKhacAll";
        private const string SQL_LoaiDVKhac_SELECTDYNAMIC = "usp_SelectLoaiDVKhacDynamic";

        #endregion

        #region IDAO Members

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
        /// Method: Delete
        /// Purpose: Deletes data from database
        /// </summary>
        public void Delete(Guid iDLoaiDVKhac,IDbConnection con, IDbTransaction ts)
        {
            // Delete exists only in the connection-and-transaction form, so a key-based delete
            // always needs a caller-supplied connection and transaction. The key is sent as a
            // single Guid parameter.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLoaiDVKhac", DbType.Guid,iDLoaiDVKhac)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, LoaiDVKhacDAO.SQL_LoaiDVKhac_DELETE, parameters);
        }

        /// <summary>
        /// Method: DeleteDynamic
        /// Purpose: Dynamically Deletes data from database
        /// </summary>
        public void DeleteDynamic(string where,IDbConnection con, IDbTransaction ts)
        {
            // The where text is passed unchanged as one String parameter. This class builds no SQL
            // itself, so which rows are removed is decided by the procedure.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, LoaiDVKhacDAO.SQL_LoaiDVKhac_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Same as the overload above, but no connection or transaction is given, so IDatabase runs
        /// the call by itself.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery( CommandType.StoredProcedure, LoaiDVKhacDAO.SQL_LoaiDVKhac_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Method:Insert or update data
        /// </summary>
        /// <param name="entity">LoaiDVKhac</param>
        public void Save(LoaiDVKhac entity, IDbConnection con, IDbTransaction ts)
        {
            LoaiDVKhac obj = entity;
            // Guid.Empty marks an entity with no key yet and sends it down the insert path; any
            // other Id is updated. The new key is written onto the entity before the insert runs,
            // so the caller sees it afterwards. If the insert throws, the entity keeps that Id and
            // a later Save takes the update path.
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    // Indexes 0 to 2 follow the array order in GetInsertParameters: id, then
                    // TenLoaiDVKhac, then GhiChu. Reordering either side sends values to the wrong
                    // parameter.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiDVKhac;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVKhac_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiDVKhac;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiDVKhac_UPDATE, parameters);
                }
            }
        }
        /// <summary>
        /// Same branching and parameter filling as the overload above, but the procedure calls
        /// carry no connection or transaction.
        /// </summary>
        public void Save(LoaiDVKhac entity)
        {
            LoaiDVKhac obj = entity;
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiDVKhac;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_LoaiDVKhac_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiDVKhac;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiDVKhac_UPDATE, parameters);
                }
            }
        }

        /// <summary>
        /// Builds a new array on each call, holding names and types only; Save sets the values by
        /// position afterwards. GetUpdateParameters returns the same three entries in the same
        /// order, which lets Save assign the same indexes on both paths.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDLoaiDVKhac",DbType.Guid),
				Database.GetParameter("@TenLoaiDVKhac",DbType.String),
				Database.GetParameter("@GhiChu",DbType.String)
			};

            return parameters;
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDLoaiDVKhac",DbType.Guid),
				Database.GetParameter("@TenLoaiDVKhac",DbType.String),
				Database.GetParameter("@GhiChu",DbType.String)
			};

            return parameters;
        }

        // <summary>
        // method:Select All
        // </summary>        
        public DataSet SelectAll()
        {
            // Create the stored procedure name
            string sql = LoaiDVKhacDAO.SQL_LoaiDVKhac_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            // An empty parameter array is passed because the select-all procedure takes no
            // arguments. The two SelectAll forms differ only in whether the caller's connection
            // and transaction are handed on.
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiDVKhac", parameters);
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Create the stored procedure name
            string sql = LoaiDVKhacDAO.SQL_LoaiDVKhac_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiDVKhac", parameters);
        }

        /// <summary>
        /// Method: SelectLoaiDVKhacDynamic
        /// Purpose: Selects data dynamically from database
        /// </summary>        
        public DataSet SelectDynamic(string where, string order)
        {
            // where and order are passed straight through as String parameters, in that order, as
            // trailing arguments rather than through a named array.
            return Database.ExecuteDataSet(LoaiDVKhacDAO.SQL_LoaiDVKhac_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiDVKhac",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));

        }   
        public DataSet SelectDynamic(string where, string order,IDbConnection con, IDbTransaction ts)
        {
            return Database.ExecuteDataSet(con, ts, LoaiDVKhacDAO.SQL_LoaiDVKhac_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiDVKhac",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
        }    

        /// <summary>
        /// Method : Get
        /// Purpose: Select by ID and dynamic
        /// </summary>
        public LoaiDVKhac Get(Guid id)
        {
            // The Guid is written into the where text in its default hyphenated form. For example,
            // an id of 00000000-0000-0000-0000-000000000001 gives
            // IDLoaiDVKhac='00000000-0000-0000-0000-000000000001'. The order text is empty, the
            // overload without a connection or transaction is used, and only Tables[0] is read.
            DataTable dt = this.SelectDynamic(string.Format("IDLoaiDVKhac='{0}'", id), "").Tables[0];
            // Only the first row is mapped and any further rows are ignored. An empty table makes
            // Get return null rather than throw.
            if (dt.Rows.Count > 0)
            {
                LoaiDVKhac obj = MappingLocalEntityDataRow.ToEntityLoaiDVKhac(dt.Rows[0]);
                return obj;
            }
            return null;
        }
     

        #endregion
    }
}
