/*
 * Persists PhongBan entities, each holding a key and two strings, through stored procedures on an
 * injected IDatabase. Save uses an Id equal to Guid.Empty to tell a new entity from an existing
 * one. It fills a three-slot parameter array from GetInsertParameters or GetUpdateParameters and
 * runs the matching procedure. SelectAll and SelectDynamic return DataSets, and Get wraps
 * SelectDynamic with a key condition and maps the first row. Paired overloads either pass the
 * caller's connection and transaction or let IDatabase handle the connection.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class PhongBanDAO : IDAO<PhongBan>
    {
        #region Khai bao SqlStored
        const string SQL_PhongBan_INSERT = "usp_InsertPhongBan";
        /// <summary>
        /// Used only by Save for entities that already have a non-empty Id.
        /// </summary>
        const string SQL_PhongBan_UPDATE = "usp_InsertUpdatePhongBan";
        const string SQL_PhongBan_DELETE = "usp_DeletePhongBan";
        const string SQL_PhongBan_DELETEDYNAMIC = "usp_DeletePhongBanDynamic";

        const string SQL_PhongBan_SELECTAll = "usp_SelectPhongBanAll";
        const string SQL_PhongBan_SELECTDYNAMIC = "usp_SelectPhongBanDynamic";
        #endregion
        /// <summary>
        /// All methods read this through the Database property; because it is not null-checked, a
        /// null fails at the first database call.
        /// </summary>
        private IDatabase db = null;
        public PhongBanDAO(IDatabase db)
        {
            this.db = db;
        }
        /// <summary>
        /// A new value takes effect for every later call, including the parameter factories.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>
        /// Single-row delete by key; only the connection-and-transaction form exists.
        /// </summary>
        public void Delete(Guid iDPhongBan, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPhongBan", DbType.Guid, iDPhongBan)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhongBan_DELETE, sqlParameters);
        }

        /// <summary>
        /// The condition text is forwarded as a single string parameter and is interpreted by the
        /// stored procedure.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {            
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };     
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhongBan_DELETEDYNAMIC, sqlParameters);            
        }

        /// <summary>
        /// Non-transactional form of the delete above.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] sqlParameters = new IDbDataParameter[]
            {
                Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhongBan_DELETEDYNAMIC, sqlParameters);
        }

        public void Save(PhongBan entity, IDbConnection con, IDbTransaction ts)
        {
            // Guid.Empty marks a new entity; the generated key is stored on the entity first, so
            // the caller sees it after Save returns.
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                // Slots 0 to 2 follow GetInsertParameters; if that order changed alone, GhiChu
                // could land in @TenPhongBan.
                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.TenPhongBan;
                sqlParameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhongBan_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                // Existing entities send the same three values to the update procedure.
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.TenPhongBan;
                sqlParameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PhongBan_UPDATE, sqlParameters);
                #endregion
            }            
        }

        /// <summary>
        /// Same branching as the transactional Save, but it uses the ExecuteNonQuery overload
        /// without a connection or transaction.
        /// </summary>
        public void Save(PhongBan entity)
        {
            if (entity.Id == Guid.Empty)
            {
                #region Kiem tra tu dong tang
                entity.Id = Database.GetGUID();
                #endregion

                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetInsertParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.TenPhongBan;
                sqlParameters[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhongBan_INSERT, sqlParameters);
                #endregion
            }
            else
            {
                #region Parameter Gan gia tri va Save
                IDbDataParameter[] sqlParameters = GetUpdateParameters();

                sqlParameters[0].Value = entity.Id;
                sqlParameters[1].Value = entity.TenPhongBan;
                sqlParameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PhongBan_UPDATE, sqlParameters);
                #endregion
            }
        }

        /// <summary>
        /// SqlParameters cho Insert
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // A new array is created per call, so each Save gets its own parameter objects.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPhongBan", DbType.Guid),
                Database.GetParameter("@TenPhongBan", DbType.String),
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
            // Must match the insert list in names and order, because both Save overloads fill
            // slots 0 to 2 by position.
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                Database.GetParameter("@IDPhongBan", DbType.Guid),
                Database.GetParameter("@TenPhongBan", DbType.String),
                Database.GetParameter("@GhiChu", DbType.String),    
        
            };
            return parameters;
        }

        /// <summary>
        /// Every read here passes the same 360 and "PhongBan" arguments to ExecuteDataSet.
        /// </summary>
        public System.Data.DataSet SelectAll()
        {
            String strSQL = SQL_PhongBan_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PhongBan");
            return ds;
        }

        public System.Data.DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_PhongBan_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL,
                CommandType.StoredProcedure, 360, "PhongBan");            
            return ds;
        }

        /// <summary>
        /// Where and order go to the procedure as string parameters; Get supplies an empty order.
        /// </summary>
        public System.Data.DataSet SelectDynamic(string where, string order)
        {
            String strSQL = SQL_PhongBan_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(strSQL, CommandType.StoredProcedure, 360, "PhongBan",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );
            return ds;
        }

        public System.Data.DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            String strSQL = SQL_PhongBan_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, strSQL, CommandType.StoredProcedure, 360, "PhongBan",                
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );            
            return ds;
        }

        public PhongBan Get(Guid id)
        {
            // The condition uses the Guid's default text form, for example
            // IDPhongBan='3f2504e0-4f89-11d3-9a0c-0305e82c3301'; only Tables[0] is examined.
            DataTable dt = SelectDynamic(string.Format("IDPhongBan='{0}'", id), "").Tables[0];
            // Returns null when nothing matches; when several rows match, only the first is
            // mapped.
            if (dt.Rows.Count > 0)
            {
                PhongBan entity = MappingLocalEntityDataRow.ToEntityPhongBan(dt.Rows[0]);
                return entity;
            }
            return null;
        }
    }
}
