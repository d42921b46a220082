/*
 * Persists PLCPlusAccount entities through stored procedures executed on an injected IDatabase.
 * Each entity carries seven values: its own key, two further Guid values and four strings. Save
 * either generates a key and calls the insert procedure, or calls the update-named procedure when
 * a key already exists. Both branches fill a positional parameter array whose layout is fixed by
 * GetInsertParameters or GetUpdateParameters. Reads return DataSets from the select-all or
 * dynamic-select procedure, and Get maps the first matching row through MappingLocalEntityDataRow.
 * Methods taking a connection and transaction let the caller group several commands; the others
 * leave connection handling to IDatabase.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class PLCPlusAccountDAO : IDAO<PLCPlusAccount>
    {
        #region Khai bao SqlStored
        const string SQL_PLCPlusAccount_INSERT = "usp_InsertPLCPlusAccount";
        /// <summary>
        /// Called only from Save when the entity already has a non-empty Id.
        /// </summary>
        const string SQL_PLCPlusAccount_UPDATE = "usp_InsertUpdatePLCPlusAccount";
        const string SQL_PLCPlusAccount_DELETE = "usp_DeletePLCPlusAccount";
        const string SQL_PLCPlusAccount_DELETEDYNAMIC = "usp_DeletePLCPlusAccountDynamic";

        const string SQL_PLCPlusAccount_SELECTAll = "usp_SelectPLCPlusAccountAll";
        const string SQL_PLCPlusAccount_SELECTDYNAMIC = "usp_SelectPLCPlusAccountDynamic";
        #endregion
        /// <summary>
        /// Shared by every method through the Database property; it is never null-checked, so a
        /// null here first fails as a NullReferenceException inside whichever method runs first.
        /// </summary>
        private IDatabase db = null;
        public PLCPlusAccountDAO(IDatabase db)
        {
            this.db = db;
        }
        /// <summary>
        /// Setting this changes the IDatabase used by all subsequent calls, including the ones that
        /// build parameters.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>
        /// Deletes a single row by key through the delete procedure; only this overload, which
        /// needs a connection and transaction, is provided.
        /// </summary>
        public void Delete(Guid iDPLCPlusAccount, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPLCPlusAccount", DbType.Guid, iDPLCPlusAccount)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCPlusAccount_DELETE, sqlParameters);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {            
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };     
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCPlusAccount_DELETEDYNAMIC, sqlParameters);            
        }

        /// <summary>
        /// Same delete-by-condition, but it uses the ExecuteNonQuery overload without a connection
        /// or transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCPlusAccount_DELETEDYNAMIC, sqlParameters);
        }

        public void Save(PLCPlusAccount entity, IDbConnection con, IDbTransaction ts)
        {
            // An Id of Guid.Empty means the entity is new. The generated Guid is assigned to the
            // entity before the insert, so the caller can read the stored key from the same object
            // afterwards.
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                // Positions 0 to 6 must line up with GetInsertParameters; reordering only one side
                // would, for example, send NoiDung into @Account or a string into a Guid-typed
                // parameter.
                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.IDLoaiDVCPlus;
                sqlParameters[2].Value = entity.IDPLCPlus;
                sqlParameters[3].Value = entity.Account;
                sqlParameters[4].Value = entity.NoiDung;
                sqlParameters[5].Value = entity.DNID;
                sqlParameters[6].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCPlusAccount_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                // An existing Id goes to the update procedure, with the same seven values in the
                // same order.
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.IDLoaiDVCPlus;
                sqlParameters[2].Value = entity.IDPLCPlus;
                sqlParameters[3].Value = entity.Account;
                sqlParameters[4].Value = entity.NoiDung;
                sqlParameters[5].Value = entity.DNID;
                sqlParameters[6].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLCPlusAccount_UPDATE, sqlParameters);
                #endregion
            }            
        }

        /// <summary>
        /// Same decision and parameter filling as the transactional Save, without passing a
        /// connection or transaction; any change to fields must be made in all four branches.
        /// </summary>
        public void Save(PLCPlusAccount entity)
        {
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.IDLoaiDVCPlus;
                sqlParameters[2].Value = entity.IDPLCPlus;
                sqlParameters[3].Value = entity.Account;
                sqlParameters[4].Value = entity.NoiDung;
                sqlParameters[5].Value = entity.DNID;
                sqlParameters[6].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCPlusAccount_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.IDLoaiDVCPlus;
                sqlParameters[2].Value = entity.IDPLCPlus;
                sqlParameters[3].Value = entity.Account;
                sqlParameters[4].Value = entity.NoiDung;
                sqlParameters[5].Value = entity.DNID;
                sqlParameters[6].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLCPlusAccount_UPDATE, sqlParameters);
                #endregion
            }
        }

        /// <summary>
        /// SqlParameters cho Insert
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Built anew on every call, so parameter objects and their values are never shared
            // between two Save calls.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPLCPlusAccount", DbType.Guid),
                Database.GetParameter("@IDLoaiDVCPlus", DbType.Guid),
                Database.GetParameter("@IDPLCPlus", DbType.Guid),
                Database.GetParameter("@Account", DbType.String),
                Database.GetParameter("@NoiDung", DbType.String),
                Database.GetParameter("@DNID", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String),
                
            };
            return parameters;
        }

        /// <summary>
        /// SqlParameters cho Update
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Must keep exactly the names and order of the insert list, because Save fills both
            // arrays by the same indexes.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPLCPlusAccount", DbType.Guid),
                Database.GetParameter("@IDLoaiDVCPlus", DbType.Guid),
                Database.GetParameter("@IDPLCPlus", DbType.Guid),
                Database.GetParameter("@Account", DbType.String),
                Database.GetParameter("@NoiDung", DbType.String),
                Database.GetParameter("@DNID", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String),    
        
            };
            return parameters;
        }

        /// <summary>
        /// Runs the select-all procedure; the 360 and "PLCPlusAccount" arguments are repeated
        /// unchanged in every read of this class.
        /// </summary>
        public System.Data.DataSet SelectAll()
        {
            String strSQL = SQL_PLCPlusAccount_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PLCPlusAccount");
            return ds;
        }

        public System.Data.DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_PLCPlusAccount_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL,
                CommandType.StoredProcedure, 360, "PLCPlusAccount");            
            return ds;
        }

        /// <summary>
        /// Sends where and order as two string parameters; an empty order string is what Get uses.
        /// </summary>
        public System.Data.DataSet SelectDynamic(string where, string order)
        {
            String strSQL = SQL_PLCPlusAccount_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PLCPlusAccount",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );
            return ds;
        }

        public System.Data.DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_PLCPlusAccount_SELECTDYNAMIC;
            // Identical to the overload above, except that the connection and transaction are
            // passed so the read can join the caller's transaction.
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "PLCPlusAccount",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );            
            return ds;
        }

        public PLCPlusAccount Get(Guid id)
        {
            // The id is formatted in the Guid's default text form, for example
            // IDPLCPlusAccount='3f2504e0-4f89-11d3-9a0c-0305e82c3301'. Only the first table of the
            // result is inspected.
            DataTable dt = SelectDynamic(string.Format("IDPLCPlusAccount='{0}'", id), "").Tables[0];
            // With zero rows the method returns null; with more than one, only the first row is
            // mapped.
            if (dt.Rows.Count > 0)
            {
                PLCPlusAccount entity = MappingLocalEntityDataRow.ToEntityPLCPlusAccount(dt.Rows[0]);
                return entity;
            }
            return null;
        }
    }
}
