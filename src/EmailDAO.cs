/*
 * Persists Email entities through stored procedures named by the constants below, with every call
 * routed through the IDatabase held in Database. Most operations come in two forms. One takes a
 * caller's IDbConnection and IDbTransaction so the work runs inside that transaction. The other
 * omits them and goes through Database's own overloads. Save chooses insert or update from whether
 * the entity's Id is Guid.Empty, filling a freshly built parameter array by position. Get turns an
 * id into a where clause, reuses SelectDynamic and maps the first row back to an Email.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons;
namespace GALRIVAN.Fensatro.DAO
{
    public class EmailDAO : IDAO<Email>
    {

        /// <summary>
        /// Procedure names sent as command text with CommandType.StoredProcedure; each must equal a
        /// procedure name in the database for the call to succeed.
        /// </summary>
        const string SQL_Email_INSERT = "usp_InsertEmail";
        const string SQL_Email_UPDATE = "usp_InsertUpdateEmail";
        const string SQL_Email_DELETE = "usp_DeleteEmail";
        const string SQL_Email_DELETEDYNAMIC = "usp_DeleteEmailDynamic";

        const string SQL_Email_SELECTAll = "usp_SelectEmailAll";
        const string SQL_Email_SELECTDYNAMIC = "usp_SelectEmailDynamic";

        /// <summary>
        /// Every method reads this through the Database property at call time; if the constructor
        /// receives null, the first call throws when it dereferences Database.
        /// </summary>
        IDatabase db = null;
        public EmailDAO(IDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// The setter swaps the backend for all later calls on this instance, including the
        /// parameter-building helpers.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #region IDAO Members

        public void Delete(Guid iDEmail, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@IDEmail", DbType.Guid, iDEmail) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Email_DELETE, ipm);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Email_DELETEDYNAMIC, ipm);
        }

        /// <summary>
        /// Same call without con and ts, so it runs through Database's own overload rather than
        /// inside a caller's transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Email_DELETEDYNAMIC, ipm);
        }

        /// <summary>
        /// An Empty Id marks a new entity: a key from Database.GetGUID is written into entity.Id
        /// before the insert runs, so the caller sees the new key afterwards; if the insert throws,
        /// entity.Id keeps that value and a later Save takes the update branch.
        /// </summary>
        public void Save(Email entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                // Indexes 0 to 6 follow the order built in GetInsertParameters: 0 is @IDEmail and
                // 6 is @HTMLContent; reordering either side sends values to the wrong parameters.
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.IDLoaiDV;
                ipmIns[2].Value = entity.Subject;
                ipmIns[3].Value = entity.FromAddress;
                ipmIns[4].Value = entity.ToAddress;
                ipmIns[5].Value = entity.CC;
                ipmIns[6].Value = entity.HTMLContent;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Email_INSERT, ipmIns);
                
            }
            else
            {
                // A non-empty Id goes to the update procedure with the same seven values in the
                // same positions.
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.IDLoaiDV;
                ipmUp[2].Value = entity.Subject;
                ipmUp[3].Value = entity.FromAddress;
                ipmUp[4].Value = entity.ToAddress;
                ipmUp[5].Value = entity.CC;
                ipmUp[6].Value = entity.HTMLContent;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Email_UPDATE, ipmUp);
            }
        }


        /// <summary>
        /// Same branching and Id assignment as the overload above, executed without a caller
        /// connection or transaction.
        /// </summary>
        public void Save(Email entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.IDLoaiDV;
                ipmIns[2].Value = entity.Subject;
                ipmIns[3].Value = entity.FromAddress;
                ipmIns[4].Value = entity.ToAddress;
                ipmIns[5].Value = entity.CC;
                ipmIns[6].Value = entity.HTMLContent;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Email_INSERT, ipmIns);
            }
            else
            {
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.IDLoaiDV;
                ipmUp[2].Value = entity.Subject;
                ipmUp[3].Value = entity.FromAddress;
                ipmUp[4].Value = entity.ToAddress;
                ipmUp[5].Value = entity.CC;
                ipmUp[6].Value = entity.HTMLContent;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Email_UPDATE, ipmUp);
            }
        }

        /// <summary>
        /// Builds a new array on every call, so parameter objects are never shared between saves;
        /// values stay unset until Save fills them by index.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
            Database.GetParameter("@IDEmail", DbType.Guid),
			Database.GetParameter("@IDLoaiDV",DbType.Guid),
			Database.GetParameter("@Subject",DbType.String),
			Database.GetParameter("@FromAddress",DbType.String),
			Database.GetParameter("@ToAddress",DbType.String),
			Database.GetParameter("@CC",DbType.String),
			Database.GetParameter("@HTMLContent",DbType.String)

            };
            return ipms;
        }
        /// <summary>
        /// Same names, types and order as GetInsertParameters; the update branch of Save depends on
        /// that match.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
          Database.GetParameter("@IDEmail", DbType.Guid),
		  Database.GetParameter("@IDLoaiDV",DbType.Guid),
		  Database.GetParameter("@Subject",DbType.String),
		  Database.GetParameter("@FromAddress",DbType.String),
		  Database.GetParameter("@ToAddress",DbType.String),
		  Database.GetParameter("@CC",DbType.String),
		  Database.GetParameter("@HTMLContent",DbType.String)

            };
            return ipms;
        }

        /// <summary>
        /// Passes 360 and the "Email" string straight through to ExecuteDataSet along with the
        /// select-all procedure.
        /// </summary>
        public DataSet SelectAll()
        {
            DataSet ds = Database.ExecuteDataSet(SQL_Email_SELECTAll, CommandType.StoredProcedure, 360, "Email");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_Email_SELECTAll, CommandType.StoredProcedure, 360, "Email");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            DataSet ds = Database.ExecuteDataSet(SQL_Email_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Email",
                     Database.GetParameter("@WhereCondition", DbType.String, where),
                     Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_Email_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Email",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion
        /// <summary>
        /// The Guid is formatted in its default hyphenated form, so
        /// 0f8fad5b-d9cb-469f-a165-70867728950e becomes
        /// IDEmail='0f8fad5b-d9cb-469f-a165-70867728950e'. Only Tables[0] and its first row are
        /// read, and no rows gives null. It never joins a caller's transaction.
        /// </summary>
        public Email Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(string.Format("IDEmail='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                Email en = MappingLocalEntityDataRow.ToEntityEmail(dt.Rows[0]);
                return en;
            }

            return null;
        }

    }
}
