/*
 * Stores and loads PLInmarsatIMN rows through stored procedures called via an IDatabase. The nine
 * entity fields travel as a positional parameter array, and reads return DataSets or one mapped
 * entity. Writes, deletes and reads each have a variant that takes the caller's connection and
 * transaction and one that passes neither. Save decides between the insert and update procedures
 * from whether Id is Guid.Empty, and both branches fill arrays from identical private builders.
 * Get builds a where string from a Guid, runs SelectDynamic and maps the first row found.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Implements IDAO&lt;PLInmarsatIMN&gt;. The only instance state is the IDatabase reference,
    /// and all methods go through the Database property to reach it.
    /// </summary>
    public  class PLInmarsatIMNDAO : IDAO<PLInmarsatIMN>
    {
        #region - Define -
        // Store Procedures Name
        private const string SQL_PLInmarsatIMN_INSERT = "usp_InsertPLInmarsatIMN";
        /// <summary>
        /// Save's update branch uses this procedure, with the same nine parameters as the insert
        /// procedure.
        /// </summary>
        private const string SQL_PLInmarsatIMN_UPDATE = "usp_InsertUpdatePLInmarsatIMN";
        private const string SQL_PLInmarsatIMN_DELETE = "usp_DeletePLInmarsatIMN";
        /// <summary>
        /// The dynamic delete and select procedures receive where and order text as plain string
        /// parameters; the procedure itself decides how that text is used.
        /// </summary>
        private const string SQL_PLInmarsatIMN_DELETEDYNAMIC = "usp_DeletePLInmarsatIMNDynamic";
        private const string SQL_PLInmarsatIMN_SELECTAll = "usp_SelectPLInmarsatIMNAll";
        private const string SQL_PLInmarsatIMN_SELECTDYNAMIC = "usp_SelectPLInmarsatIMNDynamic";
        /// <summary>
        /// Assigned in the constructor and replaceable through Database; any method called while it
        /// is null throws on its first Database access.
        /// </summary>
        private IDatabase db = null;
     
        #endregion

        #region - Constructor -

        /// <summary>
        /// Stores the given IDatabase without checking it, so a null argument only fails later,
        /// when a method first touches Database.
        /// </summary>
        public PLInmarsatIMNDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region - Properties -

        /// <summary>
        /// Setting this redirects every later call, including Get's internal SelectDynamic, to the
        /// new IDatabase.
        /// </summary>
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

        #endregion

        #region - Methods -

        /// <summary>
        /// Delete record from DB
        /// </summary>
        /// <param name="iDPLInmarsatIMN">IDPLInmarsatIMN</param>
        public void Delete(Guid iDPLInmarsatIMN, IDbConnection con, IDbTransaction ts)
        {
            // Delete by id exists only with a caller connection and transaction. The Guid
            // parameter is created with its value already set.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPLInmarsatIMN", DbType.Guid, iDPLInmarsatIMN),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_PLInmarsatIMN_DELETE, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // Runs inside the caller's transaction, so the rows removed by the where text are
            // committed or rolled back with the rest of that transaction.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_PLInmarsatIMN_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
       public void DeleteDynamic(string where)
        {
            // Same procedure as above without con and ts, so this delete is not part of the
            // caller's transaction.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(CommandType.StoredProcedure,
                SQL_PLInmarsatIMN_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">PLInmarsatIMN entity</param>
        public void Save(PLInmarsatIMN entity, IDbConnection con, IDbTransaction ts)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // An empty Id means a new row. The id is generated by Database.GetGUID and stored on
            // the entity before the insert, so the caller sees it afterwards. If the insert
            // throws, the id stays set, and a repeated Save goes to the update procedure.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // The nine assignments must follow GetInsertParameters exactly: 0 Id, 1
                // TenPhuongTien, 2 IDLoaiPhuongTien, 3 IDChungLoaiThietBi, 4 Serial, 5 IMN, 6
                // IDLoaiDVIMN, 7 GhiChu, 8 IDPLInmarsat. Swapping two Guid fields would not fail
                // at runtime but would store the values in the wrong columns.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenPhuongTien;
                                                 parameters[2].Value = entity.IDLoaiPhuongTien;
                                                 parameters[3].Value = entity.IDChungLoaiThietBi;
                                                 parameters[4].Value = entity.Serial;
                                                 parameters[5].Value = entity.IMN;
                                                 parameters[6].Value = entity.IDLoaiDVIMN;
                                                 parameters[7].Value = entity.GhiChu;
                                                 parameters[8].Value = entity.IDPLInmarsat;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_PLInmarsatIMN_INSERT, parameters);
            }
            else
            {
                // The existing Id is sent as is; whether a matching row exists is left to the
                // update procedure.
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenPhuongTien;
                                                 parameters[2].Value = entity.IDLoaiPhuongTien;
                                                 parameters[3].Value = entity.IDChungLoaiThietBi;
                                                 parameters[4].Value = entity.Serial;
                                                 parameters[5].Value = entity.IMN;
                                                 parameters[6].Value = entity.IDLoaiDVIMN;
                                                 parameters[7].Value = entity.GhiChu;
                                                 parameters[8].Value = entity.IDPLInmarsat;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_PLInmarsatIMN_UPDATE, parameters);
            }
        }
        
        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">PLInmarsatIMN entity</param>
        public void Save(PLInmarsatIMN entity)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // Mirrors the transactional Save index for index, but calls ExecuteNonQuery without
            // con and ts. A change to the field list must be made in both overloads.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenPhuongTien;
                                                 parameters[2].Value = entity.IDLoaiPhuongTien;
                                                 parameters[3].Value = entity.IDChungLoaiThietBi;
                                                 parameters[4].Value = entity.Serial;
                                                 parameters[5].Value = entity.IMN;
                                                 parameters[6].Value = entity.IDLoaiDVIMN;
                                                 parameters[7].Value = entity.GhiChu;
                                                 parameters[8].Value = entity.IDPLInmarsat;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_PLInmarsatIMN_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.TenPhuongTien;
                                                 parameters[2].Value = entity.IDLoaiPhuongTien;
                                                 parameters[3].Value = entity.IDChungLoaiThietBi;
                                                 parameters[4].Value = entity.Serial;
                                                 parameters[5].Value = entity.IMN;
                                                 parameters[6].Value = entity.IDLoaiDVIMN;
                                                 parameters[7].Value = entity.GhiChu;
                                                 parameters[8].Value = entity.IDPLInmarsat;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_PLInmarsatIMN_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Get InsertParameter from Stored Insert
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Parameters are created without values for Save to fill by index. Four are Guid
            // (IDLoaiPhuongTien, IDChungLoaiThietBi, IDLoaiDVIMN, IDPLInmarsat) besides the key,
            // and four are String. A fresh array per call means no parameter object is shared
            // between saves.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPLInmarsatIMN", DbType.Guid),
                    Database.GetParameter("@TenPhuongTien", DbType.String),
                                         Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
                                         Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
                                         Database.GetParameter("@Serial", DbType.String),
                                         Database.GetParameter("@IMN", DbType.String),
                                         Database.GetParameter("@IDLoaiDVIMN", DbType.Guid),
                                         Database.GetParameter("@GhiChu", DbType.String),
                                         Database.GetParameter("@IDPLInmarsat", DbType.Guid),
                  
                };

            return parameters;
        }

        /// <summary>
        /// Get UpdateParameter from Stored Update
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Must stay identical to GetInsertParameters, because both Save branches use the same
            // index positions.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPLInmarsatIMN", DbType.Guid),
                    Database.GetParameter("@TenPhuongTien", DbType.String),
                                         Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
                                         Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
                                         Database.GetParameter("@Serial", DbType.String),
                                         Database.GetParameter("@IMN", DbType.String),
                                         Database.GetParameter("@IDLoaiDVIMN", DbType.Guid),
                                         Database.GetParameter("@GhiChu", DbType.String),
                                         Database.GetParameter("@IDPLInmarsat", DbType.Guid),
                  
                };

            return parameters;
        }
       
        /// <summary>
        /// Select all record from DB
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
            string commandText = SQL_PLInmarsatIMN_SELECTAll;

            // Calls ExecuteDataSet with no parameters, the fixed value 360 and the label
            // "PLInmarsatIMN", and returns the resulting DataSet as is.
            DataSet dsReturn = Database.ExecuteDataSet
                (commandText, CommandType.StoredProcedure, 360, "PLInmarsatIMN", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select all record from DB with connection
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PLInmarsatIMN_SELECTAll;

            // Same query as SelectAll(), but run on the caller's connection and transaction, so
            // rows written earlier in that transaction are read in the same transactional context.
            DataSet dsReturn = Database.ExecuteDataSet
                (con, ts,commandText, CommandType.StoredProcedure, 360, "PLInmarsatIMN", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>PLInmarsatIMN collection</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string commandText = SQL_PLInmarsatIMN_SELECTDYNAMIC;

            // where and order are passed through unchanged as two string parameters; an empty
            // order string is what Get supplies.
            DataSet ds = Database.ExecuteDataSet(
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "PLInmarsatIMN",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>PLInmarsatIMN collection</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PLInmarsatIMN_SELECTDYNAMIC;

            // Transactional form of SelectDynamic; Get does not use it, so Get reads outside any
            // caller transaction.
            DataSet ds = Database.ExecuteDataSet(
                    con,ts,
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "PLInmarsatIMN",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }
        /// <summary>
        /// Get record from DB by id
        /// </summary>
        /// <param name="id">IDPLInmarsatIMN</param>
        /// <returns>PLInmarsatIMN entity or null</returns>
        public PLInmarsatIMN Get(Guid id)
        {
            // For the id 3f2504e0-4f89-11d3-9a0c-0305e82c3301 the where text becomes
            // IDPLInmarsatIMN='3f2504e0-4f89-11d3-9a0c-0305e82c3301', in Guid's default hyphenated
            // format. The first table of the DataSet is taken.
            DataTable tbl = SelectDynamic(string.Format("IDPLInmarsatIMN='{0}'", id), "").Tables[0];
            // Rows after the first are ignored, and an empty table gives null.
            if (tbl.Rows.Count > 0)
            {
                // The row is converted by MappingLocalEntityDataRow.ToEntityPLInmarsatIMN, and the
                // cast requires that result to be a PLInmarsatIMN.
                PLInmarsatIMN entity = (PLInmarsatIMN)MappingLocalEntityDataRow.ToEntityPLInmarsatIMN(tbl.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
}
