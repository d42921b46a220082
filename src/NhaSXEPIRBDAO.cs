/*
 * Reads and writes NhaSXEPIRB rows only through named stored procedures, and every call goes
 * through the injected IDatabase. Most operations come in two overloads. One takes an open
 * IDbConnection and IDbTransaction so that several calls can share a unit of work. The other lets
 * IDatabase run the command by itself. Delete by id has only the connection form, and Get has only
 * the plain form. Save chooses insert or update by checking whether the entity's Id is Guid.Empty.
 * Get is built on SelectDynamic with a generated where clause, and it maps the first row back
 * through MappingLocalEntityDataRow.
 */
#region

using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

#endregion

namespace GALRIVAN.Fensatro.DAO
{
    public class NhaSXEPIRBDAO : IDAO<NhaSXEPIRB>
    {
        private const string SQL_NhaSXEPIRB_INSERT = "usp_InsertNhaSXEPIRB";
        /// <summary>
        /// Only Save's update branch uses this procedure, and it receives the same three-item
        /// parameter list that the insert gets.
        /// </summary>
        private const string SQL_NhaSXEPIRB_UPDATE = "usp_InsertUpdateNhaSXEPIRB";
        private const string SQL_NhaSXEPIRB_DELETE = "usp_DeleteNhaSXEPIRB";
        private const string SQL_NhaSXEPIRB_DELETEDYNAMIC = "usp_DeleteNhaSXEPIRBDynamic";
        private const string SQL_NhaSXEPIRB_SELECTAll = "usp_SelectNhaSXEPIRBAll";
        private const string SQL_NhaSXEPIRB_SELECTDYNAMIC = "usp_SelectNhaSXEPIRBDynamic";

        #region Constructor

        public NhaSXEPIRBDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region ---------- BEGIN PRIVATE ZONE ----------

        /// <summary>
        /// The field is null until the constructor assigns it. Every method reaches it through
        /// Database, so a DAO built with a null IDatabase throws on its first call.
        /// </summary>
        private IDatabase db = null;

        #endregion ---------- END PRIVATE ZONE ----------
        #region ---------- BEGIN OVERRIDE METHOD ZONE ----------

        /// <summary>
        /// The property can be set after construction, so each later call uses whichever IDatabase
        /// was assigned last.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

       
        public void Delete(Guid iDNhaSXEPIRB, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = {Database.GetParameter("@IDNhaSXEPIRB", DbType.Guid, iDNhaSXEPIRB)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXEPIRB_DELETE, parameters);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = {Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXEPIRB_DELETEDYNAMIC, parameters);
        }
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_NhaSXEPIRB_DELETEDYNAMIC, parameters);
        }


        /// <summary>
        /// The Id check picks the procedure. Guid.Empty means a new row, and any other value is
        /// sent to the update procedure.
        /// </summary>
        public void Save(NhaSXEPIRB entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;

            if (entity.Id == Guid.Empty)
            {
                // The new key is written onto the caller's entity before the insert runs, so the
                // caller can read it afterward. It also stays set if ExecuteNonQuery throws.
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // The indexes follow the order in GetInsertParameters: 0 is @IDNhaSXEPIRB, 1 is
                // @TenNhaSXEPIRB and 2 is @GhiChu. If either side is reordered, values go to the
                // wrong parameter.
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.TenNhaSXEPIRB ; parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXEPIRB_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.TenNhaSXEPIRB ; parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXEPIRB_UPDATE, parameters);
            }
        }

        /// <summary>
        /// This overload branches the same way as the one above, but its commands run without a
        /// caller connection or transaction.
        /// </summary>
        public void Save(NhaSXEPIRB entity)
        {
            IDbDataParameter[] parameters;

            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.TenNhaSXEPIRB ; parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NhaSXEPIRB_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.TenNhaSXEPIRB ; parameters[2].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NhaSXEPIRB_UPDATE, parameters);
            }
        }

        /// <summary>
        /// It builds the parameters with names and types only, and Save fills in the values by
        /// position afterward.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] parameters =
                {Database.GetParameter("@IDNhaSXEPIRB", DbType.Guid),
Database.GetParameter("@TenNhaSXEPIRB", DbType.String),
Database.GetParameter("@GhiChu", DbType.String)};
            return parameters;
        }

        /// <summary>
        /// The list is identical to GetInsertParameters. Any change here needs a matching change in
        /// the update branches of both Save overloads.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters =
                {Database.GetParameter("@IDNhaSXEPIRB", DbType.Guid),
Database.GetParameter("@TenNhaSXEPIRB", DbType.String),
Database.GetParameter("@GhiChu", DbType.String)};
            return parameters;
        }

        public DataSet SelectAll()
        {
            string commandText = SQL_NhaSXEPIRB_SELECTAll;
            // Every select in this class passes the same 360 and "NhaSXEPIRB" arguments to
            // ExecuteDataSet.
            DataSet dt = Database.ExecuteDataSet(commandText, CommandType.StoredProcedure, 360, "NhaSXEPIRB");
            return dt;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_NhaSXEPIRB_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(con, ts, commandText, CommandType.StoredProcedure, 360, "NhaSXEPIRB");
            return dt;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string commandText = SQL_NhaSXEPIRB_SELECTDYNAMIC;
            DataSet dt = Database.ExecuteDataSet(commandText, CommandType.StoredProcedure, 360, "NhaSXEPIRB",
                                                 Database.GetParameter("@WhereCondition", DbType.String, where),
                                                 Database.GetParameter("@OrderByExpression", DbType.String, order));
            return dt;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_NhaSXEPIRB_SELECTDYNAMIC;
            DataSet dt = Database.ExecuteDataSet(con, ts, commandText, CommandType.StoredProcedure, 360, "NhaSXEPIRB",
                                                 Database.GetParameter("@WhereCondition", DbType.String, where),
                                                 Database.GetParameter("@OrderByExpression", DbType.String, order));

            return dt;
        }

        public NhaSXEPIRB Get(Guid id)
        {
            // For id 1b4e28ba-2fa1-11d2-883f-0016d3cca427 the clause becomes
            // IDNhaSXEPIRB='1b4e28ba-2fa1-11d2-883f-0016d3cca427', using the Guid's default
            // hyphenated text. Only Tables[0] is read.
            DataTable dt = SelectDynamic(string.Format("IDNhaSXEPIRB='{0}'", id), "").Tables[0];
            // Only the first row is mapped, and any further rows are ignored. An empty result
            // returns null instead of throwing.
            if (dt.Rows.Count > 0)
            {
                NhaSXEPIRB entity = MappingLocalEntityDataRow.ToEntityNhaSXEPIRB(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion ---------- END OVERRIDE METHOD ZONE ----------
    }
}
