/*
 * Maps EPIRB entities to stored-procedure calls through an injected IDatabase: insert or update,
 * delete by key or by a where string, and reads returned as DataSets. Save picks insert or update
 * from the entity's Id. Both paths fill a nine-item parameter array built by a private helper, and
 * the values are assigned by index, so the helper's order must match those assignments. Most
 * operations come in pairs: one takes a caller's connection and transaction so several calls can
 * share them, the other passes neither. Get builds a where string and maps the first returned row
 * back to an entity.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class EPIRBDAO : IDAO<EPIRB>
    {
        #region Members variable
            /// <summary>
            /// Names of the stored procedures used by the methods below; renaming a procedure in
            /// the database means changing only the matching constant here.
            /// </summary>
            private const string SQL_EPIRB_INSERT		= "usp_InsertEPIRB";
            private const string SQL_EPIRB_UPDATE		= "usp_InsertUpdateEPIRB";
            private const string SQL_EPIRB_DELETE		= "usp_DeleteEPIRB";
            private const string SQL_EPIRB_DELETEDYNAMIC		= "usp_DeleteEPIRBDynamic";
            private const string SQL_EPIRB_SELECTAll		= "usp_SelectEPIRBAll";
            private const string SQL_EPIRB_SELECTDYNAMIC  = "usp_SelectEPIRBDynamic";
            /// <summary>
            /// Set by the constructor and replaceable through Database; every method reads it
            /// through that property, so a replacement affects all later calls.
            /// </summary>
            private IDatabase db				= null;
        #endregion

        #region Constructors
            public EPIRBDAO(IDatabase db)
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
            /// Deletes a single row by key inside the caller's connection and transaction; this
            /// class has no overload without them.
            /// </summary>
            public void Delete(Guid iDEPIRB, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDEPIRB", DbType.Guid, iDEPIRB)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_EPIRB_DELETE, parameters);
            }

            /// <summary>
            /// Passes the where text as one string parameter to the dynamic delete procedure; how
            /// that text is applied is decided by the procedure, not by this class.
            /// </summary>
            public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_EPIRB_DELETEDYNAMIC, parameters);
            }
            /// <summary>
            /// Same call with no connection or transaction, for use outside a shared unit of work.
            /// </summary>
            public void DeleteDynamic(string where)
            {
                IDbDataParameter[] parameters = {
                    Database.GetParameter("@WhereCondition", DbType.String, where)};
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_EPIRB_DELETEDYNAMIC, parameters);
            }

            /// <summary>
            /// Inserts when Id is Guid.Empty and updates otherwise, running inside the caller's
            /// connection and transaction.
            /// </summary>
            public void Save(EPIRB entity, IDbConnection con, IDbTransaction ts)
            {
                EPIRB aEPIRB = entity;
                if (entity.Id == Guid.Empty)
                {
                    // The new key is written into the entity before the insert, so the caller sees
                    // it afterwards; if the insert then fails, the entity keeps that Id and a
                    // later Save takes the update branch.
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        // Indices follow the order in GetInsertParameters: 0 is the key, 1 Code,
                        // on through 8 GhiChu; adding a column means changing the builder and
                        // these assignments in both Save overloads.
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.Code;
                        parameters[2].Value	= entity.IDPLMMSI;
                        parameters[3].Value	= entity.IDChungLoaiTB;
                        parameters[4].Value	= entity.Serial;
                        parameters[5].Value	= entity.IDNhaSXTB;
                        parameters[6].Value	= entity.NgayHetHanPin;
                        parameters[7].Value	= entity.NgayHetHanThietBiPhong;
                        parameters[8].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_EPIRB_INSERT, parameters);

                }
                else
                {
                    // The update path sends the same nine values, in the same order, to the
                    // procedure named by SQL_EPIRB_UPDATE.
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.Code;
                        parameters[2].Value	= entity.IDPLMMSI;
                        parameters[3].Value	= entity.IDChungLoaiTB;
                        parameters[4].Value	= entity.Serial;
                        parameters[5].Value	= entity.IDNhaSXTB;
                        parameters[6].Value	= entity.NgayHetHanPin;
                        parameters[7].Value	= entity.NgayHetHanThietBiPhong;
                        parameters[8].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_EPIRB_UPDATE, parameters);

                }

            }

            /// <summary>
            /// Same decision as the overload above, but the calls pass no connection or transaction
            /// to Database.
            /// </summary>
            public void Save(EPIRB entity)
            {
                EPIRB aEPIRB = entity;
                if (entity.Id == Guid.Empty)
                {
                    entity.Id = Database.GetGUID();
                    IDbDataParameter[] parameters = GetInsertParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.Code;
                        parameters[2].Value	= entity.IDPLMMSI;
                        parameters[3].Value	= entity.IDChungLoaiTB;
                        parameters[4].Value	= entity.Serial;
                        parameters[5].Value	= entity.IDNhaSXTB;
                        parameters[6].Value	= entity.NgayHetHanPin;
                        parameters[7].Value	= entity.NgayHetHanThietBiPhong;
                        parameters[8].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_EPIRB_INSERT, parameters);
                }
                else
                {
                    IDbDataParameter[] parameters = GetUpdateParameters();
                        parameters[0].Value	= entity.Id;
                        parameters[1].Value	= entity.Code;
                        parameters[2].Value	= entity.IDPLMMSI;
                        parameters[3].Value	= entity.IDChungLoaiTB;
                        parameters[4].Value	= entity.Serial;
                        parameters[5].Value	= entity.IDNhaSXTB;
                        parameters[6].Value	= entity.NgayHetHanPin;
                        parameters[7].Value	= entity.NgayHetHanThietBiPhong;
                        parameters[8].Value	= entity.GhiChu;
                    Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_EPIRB_UPDATE, parameters);
                }

            }

            /// <summary>
            /// Builds fresh parameters with names and types only; Save fills the values by
            /// position, so the order of this array is part of its contract with Save.
            /// </summary>
            private IDbDataParameter[] GetInsertParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDEPIRB",	DbType.Guid),
                    Database.GetParameter("@Code",	DbType.String),
                    Database.GetParameter("@IDPLMMSI",	DbType.Guid),
                    Database.GetParameter("@IDChungLoaiTB",	DbType.Guid),
                    Database.GetParameter("@Serial",	DbType.String),
                    Database.GetParameter("@IDNhaSXTB",	DbType.Guid),
                    Database.GetParameter("@NgayHetHanPin",	DbType.DateTime),
                    Database.GetParameter("@NgayHetHanThietBiPhong",	DbType.DateTime),
                    Database.GetParameter("@GhiChu",	DbType.String)
};

                return parameters;
            }

            /// <summary>
            /// Has the same names, types and order as GetInsertParameters; each array is consumed
            /// by index in Save.
            /// </summary>
            private IDbDataParameter[] GetUpdateParameters()
            {
                IDbDataParameter[] parameters= {
                    Database.GetParameter("@IDEPIRB",	DbType.Guid),
                    Database.GetParameter("@Code",	DbType.String),
                    Database.GetParameter("@IDPLMMSI",	DbType.Guid),
                    Database.GetParameter("@IDChungLoaiTB",	DbType.Guid),
                    Database.GetParameter("@Serial",	DbType.String),
                    Database.GetParameter("@IDNhaSXTB",	DbType.Guid),
                    Database.GetParameter("@NgayHetHanPin",	DbType.DateTime),
                    Database.GetParameter("@NgayHetHanThietBiPhong",	DbType.DateTime),
                    Database.GetParameter("@GhiChu",	DbType.String)
};

                return parameters;
            }
            /// <summary>
            /// Runs the select-all procedure with an empty parameter array; the 360 and "EPIRB"
            /// arguments are the same ones every read in this class passes.
            /// </summary>
            public DataSet SelectAll()
            {
                string sql = SQL_EPIRB_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "EPIRB", new IDbDataParameter[0]);
                return ds;
            }

            /// <summary>
            /// Same read, inside the caller's connection and transaction.
            /// </summary>
            public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_EPIRB_SELECTAll;

                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "EPIRB", new IDbDataParameter[0]);
                return ds;
            }

            /// <summary>
            /// Sends the where and order text as two string parameters; Get calls this overload
            /// with an empty order.
            /// </summary>
            public DataSet SelectDynamic(string where, string order)
            {
                string sql = SQL_EPIRB_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "EPIRB", parameters);
                return ds;
            }
            public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
            {
                string sql = SQL_EPIRB_SELECTDYNAMIC;

                IDbDataParameter[] parameters= {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order)
};
                DataSet ds = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "EPIRB", parameters);
                return ds;
            }


            /// <summary>
            /// Returns the first matching row mapped to an entity, or null when none match. For
            /// example, an id of 3f2504e0-4f89-11d3-9a0c-0305e82c3301 yields the where text
            /// IDEPIRB='3f2504e0-4f89-11d3-9a0c-0305e82c3301', since a Guid formats with hyphens by
            /// default.
            /// </summary>
            public EPIRB Get(Guid id)
            {
                // Uses the overload without a connection or transaction and reads Tables[0]
                // directly, so the returned DataSet must contain at least one table.
                DataTable dt = this.SelectDynamic(string.Format("IDEPIRB='{0}'", id), "").Tables[0];
                if (dt.Rows.Count > 0)
                {
                    EPIRB aEPIRB = MappingLocalEntityDataRow.ToEntityEPIRB(dt.Rows[0]);
                    return aEPIRB;
                }
                return null;
            }
            
            /// <summary>
            /// Reads rows filtered by the IDPLMMSI key through a procedure named inline rather than
            /// in the constants above; there is no transactional overload.
            /// </summary>
            public DataSet SelectCondition(Guid idPLMMSI)
            {
                string sql = "usp_extend_SelectEPIRBCondition";
                IDbDataParameter[] parameters =
                    {
                        Database.GetParameter("@IDPLMMSI", System.Data.DbType.Guid, idPLMMSI)
                    };

                DataSet ds = Database.ExecuteDataSet(sql, System.Data.CommandType.StoredProcedure, 360, "EPIRB", parameters);
                return ds;
            }
        #endregion
        }
}
