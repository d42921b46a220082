/*
 * Stores and fetches PLKyThuatThietBi rows, each of which carries its own key plus several Guid
 * references, a serial and a note, by calling the stored procedures named in the constants through
 * the IDatabase in db. Save inserts when the entity's Id is Guid.Empty, first giving it a key from
 * Database.GetGUID, and otherwise updates. In both cases it fills a seven-entry parameter array
 * strictly by position. Most operations come in two forms, one joining a caller's IDbConnection
 * and IDbTransaction and one leaving IDatabase to run alone. Get feeds an id-based where text to
 * SelectDynamic and maps the first resulting row through MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.DAO
{
    public class PLKyThuatThietBiDAO : IDAO<PLKyThuatThietBi>
    {
        /// <summary>
        /// The only place the IDatabase is kept. All methods go through the Database property, so
        /// assigning that property later changes where every following call is sent.
        /// </summary>
        private IDatabase db = null;

        /// <summary>
        /// Saves the given IDatabase unchecked. A null argument is accepted here and only fails at
        /// the first call made through Database.
        /// </summary>
        public PLKyThuatThietBiDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Constant for SP name

        /// <summary>
        /// Procedure names per operation. Save's update branch calls the name in
        /// SQL_PLKyThuatThietBi_UPDATE, passing the same seven parameters as the insert.
        /// </summary>
        private const string SQL_PLKyThuatThietBi_INSERT = "usp_InsertPLKyThuatThietBi";
        private const string SQL_PLKyThuatThietBi_UPDATE = "usp_InsertUpdatePLKyThuatThietBi";
        private const string SQL_PLKyThuatThietBi_DELETE = "usp_DeletePLKyThuatThietBi";
        private const string SQL_PLKyThuatThietBi_DELETEDYNAMIC = "usp_DeletePLKyThuatThietBiDynamic";
        private const string SQL_PLKyThuatThietBi_SELECTAll = "usp_SelectPLKyThuatThietBiAll";
        private const string SQL_PLKyThuatThietBi_SELECTDYNAMIC = "usp_SelectPLKyThuatThietBiDynamic";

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
        public void Delete(Guid iDPLKyThuatThietBi, IDbConnection con, IDbTransaction ts)
        {
            // Deleting by key is offered only with a connection and transaction from the caller.
            // The key is sent as a lone Guid parameter.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPLKyThuatThietBi", DbType.Guid,iDPLKyThuatThietBi)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_DELETE, parameters);
        }

        /// <summary>
        /// Method: DeleteDynamic
        /// Purpose: Dynamically Deletes data from database
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text is forwarded untouched as one String parameter. This class composes
            // no SQL, so the procedure alone determines the rows removed.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Same delete as the overload above, but with no connection or transaction, so IDatabase
        /// handles the call by itself.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String,where)
            };
            Database.ExecuteNonQuery( CommandType.StoredProcedure, PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Method:Insert or update data
        /// </summary>
        /// <param name="entity">PLKyThuatThietBi</param>
        public void Save(PLKyThuatThietBi entity, IDbConnection con, IDbTransaction ts)
        {
            PLKyThuatThietBi obj = entity;
            // Guid.Empty marks an unsaved entity, which is inserted; any other Id leads to an
            // update. The key is assigned to the entity before the insert executes, so the caller
            // sees it when Save returns. It also remains if the insert throws, so saving the same
            // object again would update rather than insert.
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    // Indexes 0 to 6 must line up with GetInsertParameters: the id, IDHopDong,
                    // IDThietBi, IDChungLoaiThietBi, Serial, IDNhaSXTB, GhiChu. Inserting or
                    // moving an entry there shifts every later index here.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.IDThietBi;
                    parameters[3].Value = entity.IDChungLoaiThietBi;
                    parameters[4].Value = entity.Serial;
                    parameters[5].Value = entity.IDNhaSXTB;
                    parameters[6].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure, SQL_PLKyThuatThietBi_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    // Same seven positions as the insert branch, since GetUpdateParameters lists
                    // its entries in the same order. Any change to one list has to be made to the
                    // other and to all four Save blocks.
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.IDThietBi;
                    parameters[3].Value = entity.IDChungLoaiThietBi;
                    parameters[4].Value = entity.Serial;
                    parameters[5].Value = entity.IDNhaSXTB;
                    parameters[6].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLKyThuatThietBi_UPDATE, parameters);
                }
            }
        }
        /// <summary>
        /// Follows the overload above line for line, but ExecuteNonQuery runs without a connection
        /// or transaction.
        /// </summary>
        public void Save(PLKyThuatThietBi entity)
        {
            PLKyThuatThietBi obj = entity;
            if (entity.Id == Guid.Empty)
            {
                {
                    //Phat sinh khoa chinh la Guid
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.IDThietBi;
                    parameters[3].Value = entity.IDChungLoaiThietBi;
                    parameters[4].Value = entity.Serial;
                    parameters[5].Value = entity.IDNhaSXTB;
                    parameters[6].Value = entity.GhiChu;
                    Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_PLKyThuatThietBi_INSERT, parameters);
                }
            }
            else
            {
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                    parameters[0].Value = entity.Id;
                    parameters[1].Value = entity.IDHopDong;
                    parameters[2].Value = entity.IDThietBi;
                    parameters[3].Value = entity.IDChungLoaiThietBi;
                    parameters[4].Value = entity.Serial;
                    parameters[5].Value = entity.IDNhaSXTB;
                    parameters[6].Value = entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLKyThuatThietBi_UPDATE, parameters);
                }
            }
        }

        /// <summary>
        /// Creates a new array each call with names and types but no values. Serial is typed
        /// AnsiString while GhiChu is String, and the other five entries are Guid. A value assigned
        /// by Save must suit the type at its position.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDPLKyThuatThietBi",DbType.Guid),
				Database.GetParameter("@IDHopDong",DbType.Guid),
				Database.GetParameter("@IDThietBi",DbType.Guid),
				Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid),
				Database.GetParameter("@Serial",DbType.AnsiString),
				Database.GetParameter("@IDNhaSXTB",DbType.Guid),
				Database.GetParameter("@GhiChu",DbType.String)
			};

            return parameters;
        }

        /// <summary>
        /// Returns entries identical to GetInsertParameters in the same order. Save relies on this
        /// by using the same indexes for both the insert and the update branch.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
		    IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDPLKyThuatThietBi",DbType.Guid),
				Database.GetParameter("@IDHopDong",DbType.Guid),
				Database.GetParameter("@IDThietBi",DbType.Guid),
				Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid),
				Database.GetParameter("@Serial",DbType.AnsiString),
				Database.GetParameter("@IDNhaSXTB",DbType.Guid),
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
            string sql = PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            // The select-all procedure gets an empty argument list. This form and the one below
            // differ only in whether the caller's connection and transaction are passed on.
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "PLKyThuatThietBi", parameters);
        }
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Create the stored procedure name
            string sql = PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_SELECTAll;

            //Create the sql parameter
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
			};
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "PLKyThuatThietBi", parameters);
        }

        /// <summary>
        /// Method: SelectPLKyThuatThietBiDynamic
        /// Purpose: Selects data dynamically from database
        /// </summary>        
        public DataSet SelectDynamic(string where, string order)
        {
            // where and order are sent as two String parameters, in that order, written inline as
            // trailing arguments instead of through an array.
            return Database.ExecuteDataSet(PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PLKyThuatThietBi",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));

        }   
        public DataSet SelectDynamic(string where, string order,IDbConnection con, IDbTransaction ts)
        {
            // Same query as the overload above, with the caller's connection and transaction
            // passed first so the read can take part in that transaction.
            return Database.ExecuteDataSet(con, ts, PLKyThuatThietBiDAO.SQL_PLKyThuatThietBi_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PLKyThuatThietBi",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order));
        }    

        /// <summary>
        /// Method : Get
        /// Purpose: Select by ID and dynamic
        /// </summary>
        public PLKyThuatThietBi Get(Guid id)
        {
            // Guid's default hyphenated form is used in the where text: an id of
            // 00000000-0000-0000-0000-000000000001 produces
            // IDPLKyThuatThietBi='00000000-0000-0000-0000-000000000001'. The order is empty, the
            // overload without a connection or transaction is called, and only the first table is
            // used.
            DataTable dt = this.SelectDynamic(string.Format("IDPLKyThuatThietBi='{0}'", id), "").Tables[0];
            // Only row zero is turned into an entity and any extra rows are ignored. With no rows,
            // Get returns null instead of throwing.
            if (dt.Rows.Count > 0)
            {
                PLKyThuatThietBi obj = MappingLocalEntityDataRow.ToEntityPLKyThuatThietBi(dt.Rows[0]);
                return obj;
            }
            return null;
        }
     

        #endregion
    }
}
