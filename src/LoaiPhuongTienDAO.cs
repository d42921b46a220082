/*
 * Loads and stores LoaiPhuongTien rows by calling the stored procedures whose names are held in
 * the constants, always through the IDatabase kept in db. Save assigns a key from Database.GetGUID
 * when the entity's Id is Guid.Empty and inserts; otherwise it updates. In both cases it fills a
 * three-entry parameter array by position. Paired overloads either forward a caller's
 * IDbConnection and IDbTransaction or let IDatabase run the call unaided. Get turns an id into a
 * where text for SelectDynamic and maps the first row returned with MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiPhuongTienDAO : IDAO<LoaiPhuongTien>
    {
        /// <summary>
        /// Held only here and read by every method through the Database property. Replacing it
        /// through the setter changes which IDatabase later calls use.
        /// </summary>
        private IDatabase db = null;

        /// <summary>
        /// Keeps the passed IDatabase without checking it. A null value surfaces only when a method
        /// first calls through Database.
        /// </summary>
        public LoaiPhuongTienDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Constant for SP name

        /// <summary>
        /// Procedure names for each operation. Updates from Save go to the name in
        /// SQL_LoaiPhuongTien_UPDATE with the same parameter list the insert uses.
        /// </summary>
        private const string SQL_LoaiPhuongTien_INSERT = "usp_InsertLoaiPhuongTien";
        private const string SQL_LoaiPhuongTien_UPDATE = "usp_InsertUpdateLoaiPhuongTien";
        private const string SQL_LoaiPhuongTien_DELETE = "usp_DeleteLoaiPhuongTien";
        private const string SQL_LoaiPhuongTien_DELETEDYNAMIC = "usp_DeleteLoaiPhuongTienDynamic";
        private const string SQL_LoaiPhuongTien_SELECTAll = "usp_SelectLoaiPhuongTienAll";
        private const string SQL_LoaiPhuongTien_SELECTDYNAMIC = "usp_SelectLoaiPhuongTienDynamic";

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
        public void Delete(Guid iDLoaiPhuongTien,IDbConnection con, IDbTransaction ts)
        {
            // There is no Delete overload without a connection and transaction, so deleting by key
            // always needs both from the caller. The key travels as one Guid parameter.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid,iDLoaiPhuongTien)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, LoaiPhuongTienDAO.SQL_LoaiPhuongTien_DELETE, parameters);
        }

        /// <summary>
        /// Method: DeleteDynamic
        /// Purpose: Dynamically Deletes data from database
        /// </summary>
        public void DeleteDynamic(string where,IDbConnection con, IDbTransaction ts)
        {
            // The where text reaches the procedure unchanged as a single String parameter. No SQL
            // is composed here, so the procedure alone decides which rows go.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, LoaiPhuongTienDAO.SQL_LoaiPhuongTien_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Variant of the overload above without a connection or transaction, leaving IDatabase to
        /// run the delete on its own.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery( CommandType.StoredProcedure, LoaiPhuongTienDAO.SQL_LoaiPhuongTien_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Method:Insert or update data
        /// </summary>
        /// <param name="entity">LoaiPhuongTien</param>
        public void Save(LoaiPhuongTien entity, IDbConnection con, IDbTransaction ts)
        {
            LoaiPhuongTien obj = entity;
            // An Id of Guid.Empty means the entity has not been stored yet, so it is inserted; any
            // other Id is updated. Because the key is set on the entity before the insert
            // executes, the caller's object carries it afterwards. The key also stays set if the
            // insert throws, so a retry through Save would update instead of insert.
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    // Positions 0, 1 and 2 must match the entry order in GetInsertParameters: the
                    // id, TenLoaiPhuongTien, then GhiChu. Changing the order in one place but not
                    // the other misassigns values.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiPhuongTien;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPhuongTien_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiPhuongTien;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiPhuongTien_UPDATE, parameters);
                }
            }
        }
        /// <summary>
        /// Mirrors the overload above step for step, except that ExecuteNonQuery is called without
        /// a connection or transaction.
        /// </summary>
        public void Save(LoaiPhuongTien entity)
        {
            LoaiPhuongTien obj = entity;
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiPhuongTien;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_LoaiPhuongTien_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.TenLoaiPhuongTien;
                    parameters[2].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiPhuongTien_UPDATE, parameters);
                }
            }
        }

        /// <summary>
        /// Returns a newly built array that names and types each parameter but leaves values unset
        /// for Save to fill. GetUpdateParameters produces identical entries in identical order,
        /// which is why Save can use the same indexes on both paths.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDLoaiPhuongTien",DbType.Guid),
				Database.GetParameter("@TenLoaiPhuongTien",DbType.String),
				Database.GetParameter("@GhiChu",DbType.String)
			};

            return parameters;
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDLoaiPhuongTien",DbType.Guid),
				Database.GetParameter("@TenLoaiPhuongTien",DbType.String),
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
            string sql = LoaiPhuongTienDAO.SQL_LoaiPhuongTien_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            // No arguments go to the select-all procedure, hence the empty array. The second
            // SelectAll differs only by forwarding the caller's connection and transaction.
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiPhuongTien", parameters);
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Create the stored procedure name
            string sql = LoaiPhuongTienDAO.SQL_LoaiPhuongTien_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiPhuongTien", parameters);
        }

        /// <summary>
        /// Method: SelectLoaiPhuongTienDynamic
        /// Purpose: Selects data dynamically from database
        /// </summary>        
        public DataSet SelectDynamic(string where, string order)
        {
            // where and order go to the procedure as two String parameters, in that order, passed
            // directly as trailing arguments.
            return Database.ExecuteDataSet(LoaiPhuongTienDAO.SQL_LoaiPhuongTien_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiPhuongTien",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));

        }   
        public DataSet SelectDynamic(string where, string order,IDbConnection con, IDbTransaction ts)
        {
            return Database.ExecuteDataSet(con, ts, LoaiPhuongTienDAO.SQL_LoaiPhuongTien_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "LoaiPhuongTien",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
        }    

        /// <summary>
        /// Method : Get
        /// Purpose: Select by ID and dynamic
        /// </summary>
        public LoaiPhuongTien Get(Guid id)
        {
            // The id is formatted with Guid's default hyphenated form, so
            // 00000000-0000-0000-0000-000000000001 becomes
            // IDLoaiPhuongTien='00000000-0000-0000-0000-000000000001'. An empty order is passed,
            // the call uses the overload without a transaction, and only the first table is kept.
            DataTable dt = this.SelectDynamic(string.Format("IDLoaiPhuongTien='{0}'", id), "").Tables[0];
            // When no row comes back, Get returns null. When several come back, only the first is
            // mapped and the rest are discarded.
            if (dt.Rows.Count > 0)
            {
                LoaiPhuongTien obj = MappingLocalEntityDataRow.ToEntityLoaiPhuongTien(dt.Rows[0]);
                return obj;
            }
            return null;
        }
     

        #endregion
    }
}
