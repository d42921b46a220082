/*
 * Maps LoaiEPIRB entities to stored procedures through an injected IDatabase: insert or update
 * chosen from the Id, delete by key or where string, and reads returned as DataSets. Save fills a
 * three-item parameter array by index, so its order must match the private builders. Paired
 * overloads either run inside a caller's connection and transaction or pass neither. Get builds a
 * where string and maps the first row back to an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiEPIRBDAO : IDAO<LoaiEPIRB>
    {
        #region Members variable
            /// <summary>
            /// Procedure names for each operation; every method below takes its procedure name from
            /// these constants.
            /// </summary>
            private const string SQL_LoaiEPIRB_INSERT		= "usp_InsertLoaiEPIRB";
            private const string SQL_LoaiEPIRB_UPDATE		= "usp_InsertUpdateLoaiEPIRB";
            private const string SQL_LoaiEPIRB_DELETE		= "usp_DeleteLoaiEPIRB";
            private const string SQL_LoaiEPIRB_DELETEDYNAMIC		= "usp_DeleteLoaiEPIRBDynamic";
            private const string SQL_LoaiEPIRB_SELECTAll		= "usp_SelectLoaiEPIRBAll";
            private const string SQL_LoaiEPIRB_SELECTDYNAMIC  = "usp_SelectLoaiEPIRBDynamic";
            /// <summary>
            /// Shared by all methods through the Database property; replacing it redirects every
            /// later call.
            /// </summary>
            private IDatabase db				= null;
        #endregion

        #region Constructors
            public LoaiEPIRBDAO(IDatabase db)
            {
                this.db = db;
            }
        #endregion
    
        #region	Interface Member Variables
            public IDatabase Database
            {
                get{return db;}
                set{db=value;}
            }
        #endregion

        #region Interface Methods
            /// <summary>
            /// Single-row delete by key, available only with a caller's connection and transaction.
            /// </summary>
            public void Delete(Guid iDLoaiEPIRB, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLoaiEPIRB", DbType.Guid, iDLoaiEPIRB)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiEPIRB_DELETE, parameters);
            }

            /// <summary>
            /// The where text is forwarded as a string parameter, and the procedure decides how it
            /// is applied.
            /// </summary>
            public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiEPIRB_DELETEDYNAMIC, parameters);
            }
            public void DeleteDynamic(string where)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiEPIRB_DELETEDYNAMIC, parameters);
            }

            /// <summary>
            /// Guid.Empty in Id means a new row: a key is generated, stored on the entity, and the
            /// insert procedure runs; any other Id runs the update procedure.
            /// </summary>
            public void Save(LoaiEPIRB entity, IDbConnection con, IDbTransaction ts)
            {
                LoaiEPIRB aLoaiEPIRB = entity;
                if (entity.Id == Guid.Empty)
                {
                    // Assigned before the call so the caller can read the key afterwards; a failed
                    // insert still leaves it set, which sends the next Save to the update branch.
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        // Position 0 is the key, 1 TenLoaiEPIRB and 2 GhiChu, matching the builder
                        // order.
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.TenLoaiEPIRB;
                        parameters[2].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiEPIRB_INSERT, parameters);

                }
                else
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.TenLoaiEPIRB;
                        parameters[2].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_LoaiEPIRB_UPDATE, parameters);

                }

            }

            /// <summary>
            /// Same branching as above, with no connection or transaction handed to Database.
            /// </summary>
            public void Save(LoaiEPIRB entity)
            {
                LoaiEPIRB aLoaiEPIRB = entity;
                if (entity.Id == Guid.Empty)
                {
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.TenLoaiEPIRB;
                        parameters[2].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiEPIRB_INSERT, parameters);
                }
                else
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.TenLoaiEPIRB;
                        parameters[2].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_LoaiEPIRB_UPDATE, parameters);
                }

            }

            /// <summary>
            /// Name and type only; values are set by index in Save, so reordering this list breaks
            /// both Save overloads.
            /// </summary>
            private IDbDataParameter[] GetInsertParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLoaiEPIRB",	DbType.Guid),
                    Database.GetParameter("@TenLoaiEPIRB",	DbType.String),
                    Database.GetParameter("@GhiChu",	DbType.String)
};

                return parameters;
            }

            /// <summary>
            /// Same names, types and order as the insert builder.
            /// </summary>
            private IDbDataParameter[] GetUpdateParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDLoaiEPIRB",	DbType.Guid),
                    Database.GetParameter("@TenLoaiEPIRB",	DbType.String),
                    Database.GetParameter("@GhiChu",	DbType.String)
};

                return parameters;
            }
            /// <summary>
            /// Passes an empty parameter array to the select-all procedure.
            /// </summary>
            public DataSet SelectAll()
            {
                string sql = SQL_LoaiEPIRB_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiEPIRB", new IDbDataParameter[0]);
                return ds;
            }

            public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_LoaiEPIRB_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiEPIRB", new IDbDataParameter[0]);
                return ds;
            }

            /// <summary>
            /// Where and order strings go to the dynamic select procedure as two parameters.
            /// </summary>
            public DataSet SelectDynamic(string where, string order)
            {
                string sql = SQL_LoaiEPIRB_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "LoaiEPIRB", parameters);
                return ds;
            }
            public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_LoaiEPIRB_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "LoaiEPIRB", parameters);
                return ds;
            }


            /// <summary>
            /// An id such as 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes the where text
            /// IDLoaiEPIRB='3f2504e0-4f89-11d3-9a0c-0305e82c3301'. The first row of Tables[0] is
            /// mapped, or null is returned when there are no rows; no connection or transaction is
            /// passed.
            /// </summary>
            public LoaiEPIRB Get(Guid id)
            {
                DataTable dt = this.SelectDynamic(string.Format("IDLoaiEPIRB='{0}'", id), "").Tables[0];
                if (dt.Rows.Count > 0)
                {
                    LoaiEPIRB aLoaiEPIRB = MappingLocalEntityDataRow.ToEntityLoaiEPIRB(dt.Rows[0]);
                    return aLoaiEPIRB;
                }
                return null;
            }
            
            
        #endregion
        }
}
