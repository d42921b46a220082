/*
 * Stores and reads NhaSXTB records through stored procedures, with every call going through the
 * IDatabase exposed by Database. Save inserts when Id is Guid.Empty, after assigning a key from
 * Database.GetGUID, and otherwise updates. Both paths fill a three-slot parameter array by
 * position. Each write and select has a form that joins a caller's connection and transaction and
 * one that does not. Get turns an id into a where clause for SelectDynamic and maps the first
 * returned row.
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
    public class NhaSXTBDAO : IDAO<NhaSXTB>
    {

        const string SQL_NhaSXTB_INSERT = "usp_InsertNhaSXTB";
        const string SQL_NhaSXTB_UPDATE = "usp_InsertUpdateNhaSXTB";
        const string SQL_NhaSXTB_DELETE = "usp_DeleteNhaSXTB";
        const string SQL_NhaSXTB_DELETEDYNAMIC = "usp_DeleteNhaSXTBDynamic";

        const string SQL_NhaSXTB_SELECTAll = "usp_SelectNhaSXTBAll";
        const string SQL_NhaSXTB_SELECTDYNAMIC = "usp_SelectNhaSXTBDynamic";

        /// <summary>
        /// Read by every method through Database; a null here makes the first call throw.
        /// </summary>
        IDatabase db = null;
        public NhaSXTBDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #region IDAO Members

        public void Delete(Guid iDNhaSXTB, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@IDNhaSXTB", DbType.Guid, iDNhaSXTB) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXTB_DELETE, ipm);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXTB_DELETEDYNAMIC, ipm);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NhaSXTB_DELETEDYNAMIC, ipm);
        }

        /// <summary>
        /// entity.Id is overwritten before the insert executes, so the caller's object carries the
        /// new key even if that insert then fails.
        /// </summary>
        public void Save(NhaSXTB entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                // Slots 0, 1 and 2 map to @IDNhaSXTB, @TenNhaSXTB and @GhiChu as built in
                // GetInsertParameters; the update branch uses the same mapping.
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.TenNhaSXTB;
                ipmIns[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXTB_INSERT, ipmIns);
                
            }
            else
            {
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.TenNhaSXTB;
                ipmUp[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NhaSXTB_UPDATE, ipmUp);
            }
        }


        /// <summary>
        /// Same decision as the overload above, executed without a caller connection or
        /// transaction.
        /// </summary>
        public void Save(NhaSXTB entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.TenNhaSXTB;
                ipmIns[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NhaSXTB_INSERT, ipmIns);
            }
            else
            {
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.TenNhaSXTB;
                ipmUp[2].Value = entity.GhiChu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NhaSXTB_UPDATE, ipmUp);
            }
        }

        /// <summary>
        /// A fresh array per call, with Value left for Save to set.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
            Database.GetParameter("@IDNhaSXTB", DbType.Guid),
			Database.GetParameter("@TenNhaSXTB",DbType.String),
			Database.GetParameter("@GhiChu",DbType.String)

            };
            return ipms;
        }
        /// <summary>
        /// Must keep the same order as GetInsertParameters, because Save fills both by index.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
          Database.GetParameter("@IDNhaSXTB", DbType.Guid),
		  Database.GetParameter("@TenNhaSXTB",DbType.String),
		  Database.GetParameter("@GhiChu",DbType.String)

            };
            return ipms;
        }

        /// <summary>
        /// 360 and the "NhaSXTB" string are handed unchanged to ExecuteDataSet.
        /// </summary>
        public DataSet SelectAll()
        {
            DataSet ds = Database.ExecuteDataSet(SQL_NhaSXTB_SELECTAll, CommandType.StoredProcedure, 360, "NhaSXTB");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_NhaSXTB_SELECTAll, CommandType.StoredProcedure, 360, "NhaSXTB");
            return ds;
        }

        /// <summary>
        /// Get calls this overload with an empty order string.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            DataSet ds = Database.ExecuteDataSet(SQL_NhaSXTB_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "NhaSXTB",
                     Database.GetParameter("@WhereCondition", DbType.String, where),
                     Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_NhaSXTB_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "NhaSXTB",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion
        /// <summary>
        /// For id 0f8fad5b-d9cb-469f-a165-70867728950e the where text becomes
        /// IDNhaSXTB='0f8fad5b-d9cb-469f-a165-70867728950e'. The method returns null when Tables[0]
        /// has no rows, and otherwise maps only the first row.
        /// </summary>
        public NhaSXTB Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(string.Format("IDNhaSXTB='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                NhaSXTB en = MappingLocalEntityDataRow.ToEntityNhaSXTB(dt.Rows[0]);
                return en;
            }

            return null;
        }

    }
}
