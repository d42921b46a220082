/*
 * Reads and writes PLVT02 records through stored procedures run by an IDatabase held by the
 * instance. Save decides between insert and update by testing the entity's Id against Guid.Empty,
 * then copies eleven entity fields by position into an array from GetInsertParameters or
 * GetUpdateParameters before executing. Selections return DataSets. Get turns an id into a where
 * string for SelectDynamic and converts the first row with MappingLocalEntityDataRow. Delete and
 * Get have one form each. The other operations each come as a pair, one taking the caller's
 * connection and transaction and one that does not.
 */
using System;
using GALRIVAN.Interface;
using GALRIVAN.Commons;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
    /// 
    /// Data Access Object for a table.
    /// 
    public class PLVT02DAO : IDAO<PLVT02>
    {
        #region Const variables
        // Queries
        private const string SQL_PLVT02_INSERT = "usp_InsertPLVT02";
        /// <summary>
        /// Updates go to this procedure with the same eleven parameters, in the same order, as the
        /// insert.
        /// </summary>
        private const string SQL_PLVT02_UPDATE = "usp_InsertUpdatePLVT02";
        private const string SQL_PLVT02_DELETE = "usp_DeletePLVT02";
        private const string SQL_PLVT02_DELETEDYNAMIC = "usp_DeletePLVT02Dynamic";
        private const string SQL_PLVT02_SELECTAll = "usp_SelectPLVT02All";
        private const string SQL_PLVT02_SELECTDYNAMIC = "usp_SelectPLVT02Dynamic";

        #endregion

        #region Prop
        /// <summary>
        /// All methods go through the Database property, so replacing the value through its setter
        /// changes the target of every later call.
        /// </summary>
        private IDatabase db = null;
        #endregion

        #region Constructors
        public PLVT02DAO(IDatabase db)
        {
            this.db = db;
        }

        public GALRIVAN.Interface.IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion

        #region Methods

        public void Delete(Guid iDPLVT02, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDPLVT02", DbType.Guid, iDPLVT02)

                        };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVT02_DELETE, parameters);
        }

        ///  Delete a/some record(s) depend on a condition
        ///  
        /// This where condition
        /// 
        /// Connection
        /// Transaction
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text reaches the procedure only as a string parameter value.
            IDbDataParameter[] parameters =
                      {
                               Database.GetParameter("@WhereCondition", DbType.String, where)

                      };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVT02_DELETEDYNAMIC, parameters);
        }

        ///  Delete a/some record(s) depend on a condition
        ///  
        /// This where condition
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters =
                      {
                               Database.GetParameter("@WhereCondition", DbType.String, where)

                      };

            // Same dynamic delete, but no connection or transaction is handed to IDatabase here.
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVT02_DELETEDYNAMIC, parameters);
        }

        ///  Save (Insert / Update) a record
        /// 
        ///  Connection
        ///  Transaction
        public void Save(PLVT02 entity, IDbConnection con, IDbTransaction ts)
        {

            // An Id of Guid.Empty means the record is new: a key is taken from Database.GetGUID
            // and stored on the entity before the insert, so the caller sees the new id
            // afterwards. Any other Id leads to an update.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                // Positions must match GetInsertParameters: 0 id, 1 IDHopDong, 2 SoPL, 3 NgayKy, 4
                // TenTau, 5 IMN, 6 TienKyQuy, 7 GhiChu, 8 NgayThanhLy, 9 LyDoThanhLy, 10 IMNs.
                // Reordering either side without the other puts values into the wrong parameters.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDHopDong;
                parameters[2].Value = entity.SoPL;
                parameters[3].Value = entity.NgayKy;
                parameters[4].Value = entity.TenTau;
                parameters[5].Value = entity.IMN;
                parameters[6].Value = entity.TienKyQuy;
                parameters[7].Value = entity.GhiChu;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.IMNs;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVT02_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                // GetUpdateParameters has the same eleven entries in the same order, so these
                // indexes mean the same fields as in the insert branch.
                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDHopDong;
                parameters[2].Value = entity.SoPL;
                parameters[3].Value = entity.NgayKy;
                parameters[4].Value = entity.TenTau;
                parameters[5].Value = entity.IMN;
                parameters[6].Value = entity.TienKyQuy;
                parameters[7].Value = entity.GhiChu;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.IMNs;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLVT02_UPDATE, parameters);
                #endregion
            }

        }

        ///  Save (Insert / Update) a record
        /// 
        public void Save(PLVT02 entity)
        {

            // Same insert-or-update logic as the overload above, using the IDatabase calls that
            // take no connection or transaction.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                #region Insert

                IDbDataParameter[] parameters = GetInsertParameters();

                // The same index-to-field mapping as the transactional insert; all four assignment
                // blocks in this class must change together with the parameter lists.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDHopDong;
                parameters[2].Value = entity.SoPL;
                parameters[3].Value = entity.NgayKy;
                parameters[4].Value = entity.TenTau;
                parameters[5].Value = entity.IMN;
                parameters[6].Value = entity.TienKyQuy;
                parameters[7].Value = entity.GhiChu;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.IMNs;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVT02_INSERT, parameters);
                #endregion
            }
            else
            {
                #region Update

                IDbDataParameter[] parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDHopDong;
                parameters[2].Value = entity.SoPL;
                parameters[3].Value = entity.NgayKy;
                parameters[4].Value = entity.TenTau;
                parameters[5].Value = entity.IMN;
                parameters[6].Value = entity.TienKyQuy;
                parameters[7].Value = entity.GhiChu;
                parameters[8].Value = entity.NgayThanhLy;
                parameters[9].Value = entity.LyDoThanhLy;
                parameters[10].Value = entity.IMNs;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLVT02_UPDATE, parameters);
                #endregion
            }

        }

        /// <summary>
        /// Creates fresh parameters without values on every call. SoPL and IMN are declared
        /// AnsiString while IMNs and the other text fields are String; both dates are DateTime and
        /// TienKyQuy is Double.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters =
            {
               Database.GetParameter("@IDPLVT02", DbType.Guid),
               Database.GetParameter("@IDHopDong", DbType.Guid),
               Database.GetParameter("@SoPL", DbType.AnsiString),
               Database.GetParameter("@NgayKy", DbType.DateTime),
               Database.GetParameter("@TenTau", DbType.String),
               Database.GetParameter("@IMN", DbType.AnsiString),
               Database.GetParameter("@TienKyQuy", DbType.Double),
               Database.GetParameter("@GhiChu", DbType.String),
               Database.GetParameter("@NgayThanhLy", DbType.DateTime),
               Database.GetParameter("@LyDoThanhLy", DbType.String),
               Database.GetParameter("@IMNs", DbType.String),
         

            };

            return parameters;
        }

        private IDbDataParameter[] GetUpdateParameters()
        {
            // Mirrors GetInsertParameters entry for entry; a column added to one list has to be
            // added at the same position in the other.
            IDbDataParameter[] parameters =
                        {
                               Database.GetParameter("@IDPLVT02", DbType.Guid),
                               Database.GetParameter("@IDHopDong", DbType.Guid),
                               Database.GetParameter("@SoPL", DbType.AnsiString),
                               Database.GetParameter("@NgayKy", DbType.DateTime),
                               Database.GetParameter("@TenTau", DbType.String),
                               Database.GetParameter("@IMN", DbType.AnsiString),
                               Database.GetParameter("@TienKyQuy", DbType.Double),
                               Database.GetParameter("@GhiChu", DbType.String),
                               Database.GetParameter("@NgayThanhLy", DbType.DateTime),
                               Database.GetParameter("@LyDoThanhLy", DbType.String),
                               Database.GetParameter("@IMNs", DbType.String),

                        };

            return parameters;
        }

        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll()
        {
            string strSQL = SQL_PLVT02_SELECTAll;
            // Runs the select-all procedure with the fixed value 360 and the table name PLVT02.
            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PLVT02");
            return myDataSet;
        }


        /// 
        ///  Get all records
        /// 
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string strSQL = SQL_PLVT02_SELECTAll;
            // Same query, run on the caller's connection and transaction.
            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "PLVT02");
            return myDataSet;
        }

        /// 
        ///  Search a/some record(s) depend on a condition
        /// 
        /// Condition
        public DataSet SelectDynamic(string where, string order)
        {
            string strSQL = SQL_PLVT02_SELECTDYNAMIC;

            // Filter and ordering are passed as two string parameters; Get supplies an empty
            // ordering.
            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            DataSet myDataSet = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PLVT02", parameters);
            return myDataSet;
        }

        /// 
        ///  Search a/some record(s) depend on a condition
        /// 
        /// This where condition
        /// 
        /// Connection
        /// Transaction
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string strSQL = SQL_PLVT02_SELECTDYNAMIC;

            IDbDataParameter[] parameters =
                                {
                                       Database.GetParameter("@WhereCondition", DbType.String, where),
                                       Database.GetParameter("@OrderByExpression", DbType.String, order)
                                };

            // Same dynamic search on the caller's connection and transaction, with the same 360
            // value and table name.
            DataSet myDataSet = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "PLVT02", parameters);
            return myDataSet;
        }

        /// 
        ///  Get a record by ID
        /// 
        /// The id
        public PLVT02 Get(Guid id)
        {
            // Builds a quoted equality filter such as IDPLVT02='g' for a Guid g in hyphenated text
            // form, and runs it through the overload of SelectDynamic that takes no connection or
            // transaction. Tables[0] expects at least one table in the result.
            DataTable dt = SelectDynamic(String.Format("IDPLVT02='{0}'", id), "").Tables[0];
            // When rows exist only the first is mapped; an empty table gives null.
            if (dt.Rows.Count > 0)
            {
                PLVT02 entity = MappingLocalEntityDataRow.ToEntityPLVT02(dt.Rows[0]);
                return entity;
            }
            else
                return null;
        }


        #endregion


    }
}
