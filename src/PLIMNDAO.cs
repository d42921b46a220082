/*
 * Persists PLIMN records through stored procedures reached via the IDatabase in Database. Each
 * record has sixteen fields, including several Guid references, three dates and a Double amount.
 * Save picks insert when Id is Guid.Empty, after writing a key from Database.GetGUID back to the
 * entity, and update otherwise; both paths assign the fields into a parameter array by position.
 * GetInsertParameters and GetUpdateParameters define that position-to-name-and-type list, so they
 * and the Save bodies must change together. Selects and deletes come in transactional and
 * connection-less forms, and Get builds on the connection-less SelectDynamic.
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
    public class PLIMNDAO : IDAO<PLIMN>
    {

        /// <summary>
        /// Command texts used with CommandType.StoredProcedure; each must equal a procedure name in
        /// the database.
        /// </summary>
        const string SQL_PLIMN_INSERT = "usp_InsertPLIMN";
        const string SQL_PLIMN_UPDATE = "usp_InsertUpdatePLIMN";
        const string SQL_PLIMN_DELETE = "usp_DeletePLIMN";
        const string SQL_PLIMN_DELETEDYNAMIC = "usp_DeletePLIMNDynamic";

        const string SQL_PLIMN_SELECTAll = "usp_SelectPLIMNAll";
        const string SQL_PLIMN_SELECTDYNAMIC = "usp_SelectPLIMNDynamic";

        /// <summary>
        /// Read at call time by every method through Database, including the parameter builders; a
        /// null value makes the first call throw.
        /// </summary>
        IDatabase db = null;
        public PLIMNDAO(IDatabase db)
        {
            this.db = db;
        }

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #region IDAO Members

        public void Delete(Guid iDPLIMN, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@IDPLIMN", DbType.Guid, iDPLIMN) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMN_DELETE, ipm);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMN_DELETEDYNAMIC, ipm);
        }

        /// <summary>
        /// Connection-less variant; it does not take part in any caller transaction.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] ipm = new IDbDataParameter[] { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMN_DELETEDYNAMIC, ipm);
        }

        /// <summary>
        /// A new key replaces Guid.Empty in entity.Id before the insert executes, so the entity
        /// keeps it even if the insert fails, and a second Save would then take the update branch.
        /// </summary>
        public void Save(PLIMN entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                // Index map: 0 @IDPLIMN, 1 @IDHopDong, 2 @GMDSS, 3 @IDISP, 4 @IDLoaiThietbi, 5
                // @IDChungLoaiThietBi, 6 @Serial, 7 to 9 the three DateTime parameters, 10
                // @TienCap, 11 to 13 string parameters, 14 @IDLoaiPhuongTien, 15 @DichVu.
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.IDHopDong;
                ipmIns[2].Value = entity.GMDSS;
                ipmIns[3].Value = entity.IDISP;
                ipmIns[4].Value = entity.IDLoaiThietbi;
                ipmIns[5].Value = entity.IDChungLoaiThietBi;
                ipmIns[6].Value = entity.Serial;
                // Indexes 7 to 9 were declared DbType.DateTime and index 10 DbType.Double; the
                // entity values are assigned as they are, so any conversion happens in the data
                // provider when the command runs.
                ipmIns[7].Value = entity.NgayCap;
                ipmIns[8].Value = entity.NgayHoaMang;
                ipmIns[9].Value = entity.NgayHuyHoaMang;
                ipmIns[10].Value = entity.TienCap;
                ipmIns[11].Value = entity.GhiChu;
                ipmIns[12].Value = entity.SoThongBaoCapMa;
                ipmIns[13].Value = entity.TenPhuongTien;
                ipmIns[14].Value = entity.IDLoaiPhuongTien;
                ipmIns[15].Value = entity.DichVu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMN_INSERT, ipmIns);
                
            }
            else
            {
                // A non-empty Id sends the same sixteen values in the same positions to the update
                // procedure.
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.IDHopDong;
                ipmUp[2].Value = entity.GMDSS;
                ipmUp[3].Value = entity.IDISP;
                ipmUp[4].Value = entity.IDLoaiThietbi;
                ipmUp[5].Value = entity.IDChungLoaiThietBi;
                ipmUp[6].Value = entity.Serial;
                ipmUp[7].Value = entity.NgayCap;
                ipmUp[8].Value = entity.NgayHoaMang;
                ipmUp[9].Value = entity.NgayHuyHoaMang;
                ipmUp[10].Value = entity.TienCap;
                ipmUp[11].Value = entity.GhiChu;
                ipmUp[12].Value = entity.SoThongBaoCapMa;
                ipmUp[13].Value = entity.TenPhuongTien;
                ipmUp[14].Value = entity.IDLoaiPhuongTien;
                ipmUp[15].Value = entity.DichVu;

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLIMN_UPDATE, ipmUp);
            }
        }


        /// <summary>
        /// Same branching and Id assignment as the overload above, but without a caller connection
        /// or transaction.
        /// </summary>
        public void Save(PLIMN entity)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] ipmIns = GetInsertParameters();
                ipmIns[0].Value = entity.Id;
                ipmIns[1].Value = entity.IDHopDong;
                ipmIns[2].Value = entity.GMDSS;
                ipmIns[3].Value = entity.IDISP;
                ipmIns[4].Value = entity.IDLoaiThietbi;
                ipmIns[5].Value = entity.IDChungLoaiThietBi;
                ipmIns[6].Value = entity.Serial;
                ipmIns[7].Value = entity.NgayCap;
                ipmIns[8].Value = entity.NgayHoaMang;
                ipmIns[9].Value = entity.NgayHuyHoaMang;
                ipmIns[10].Value = entity.TienCap;
                ipmIns[11].Value = entity.GhiChu;
                ipmIns[12].Value = entity.SoThongBaoCapMa;
                ipmIns[13].Value = entity.TenPhuongTien;
                ipmIns[14].Value = entity.IDLoaiPhuongTien;
                ipmIns[15].Value = entity.DichVu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMN_INSERT, ipmIns);
            }
            else
            {
                IDbDataParameter[] ipmUp = GetUpdateParameters();
                ipmUp[0].Value = entity.Id;
                ipmUp[1].Value = entity.IDHopDong;
                ipmUp[2].Value = entity.GMDSS;
                ipmUp[3].Value = entity.IDISP;
                ipmUp[4].Value = entity.IDLoaiThietbi;
                ipmUp[5].Value = entity.IDChungLoaiThietBi;
                ipmUp[6].Value = entity.Serial;
                ipmUp[7].Value = entity.NgayCap;
                ipmUp[8].Value = entity.NgayHoaMang;
                ipmUp[9].Value = entity.NgayHuyHoaMang;
                ipmUp[10].Value = entity.TienCap;
                ipmUp[11].Value = entity.GhiChu;
                ipmUp[12].Value = entity.SoThongBaoCapMa;
                ipmUp[13].Value = entity.TenPhuongTien;
                ipmUp[14].Value = entity.IDLoaiPhuongTien;
                ipmUp[15].Value = entity.DichVu;

                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLIMN_UPDATE, ipmUp);
            }
        }

        private IDbDataParameter[] GetInsertParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
            Database.GetParameter("@IDPLIMN", DbType.Guid),
			Database.GetParameter("@IDHopDong",DbType.Guid),
			Database.GetParameter("@GMDSS",DbType.AnsiString),
			Database.GetParameter("@IDISP",DbType.Guid),
			Database.GetParameter("@IDLoaiThietbi",DbType.Guid),
			Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid),
			Database.GetParameter("@Serial",DbType.AnsiString),
			Database.GetParameter("@NgayCap", DbType.DateTime),
			Database.GetParameter("@NgayHoaMang", DbType.DateTime),
			Database.GetParameter("@NgayHuyHoaMang", DbType.DateTime),
			Database.GetParameter("@TienCap",DbType.Double),
			Database.GetParameter("@GhiChu",DbType.String),
			Database.GetParameter("@SoThongBaoCapMa",DbType.String),
			Database.GetParameter("@TenPhuongTien",DbType.String),
			Database.GetParameter("@IDLoaiPhuongTien",DbType.Guid),
			Database.GetParameter("@DichVu",DbType.String)

            };
            return ipms;
        }
        /// <summary>
        /// Must list the same sixteen names, types and order as GetInsertParameters, because the
        /// update branch of Save fills it by the same indexes.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {

            IDbDataParameter[] ipms = new IDbDataParameter[] {
          Database.GetParameter("@IDPLIMN", DbType.Guid),
		  Database.GetParameter("@IDHopDong",DbType.Guid),
		  Database.GetParameter("@GMDSS",DbType.AnsiString),
		  Database.GetParameter("@IDISP",DbType.Guid),
		  Database.GetParameter("@IDLoaiThietbi",DbType.Guid),
		  Database.GetParameter("@IDChungLoaiThietBi",DbType.Guid),
		  Database.GetParameter("@Serial",DbType.AnsiString),
		  Database.GetParameter("@NgayCap", DbType.DateTime),
		  Database.GetParameter("@NgayHoaMang", DbType.DateTime),
		  Database.GetParameter("@NgayHuyHoaMang", DbType.DateTime),
		  Database.GetParameter("@TienCap",DbType.Double),
		  Database.GetParameter("@GhiChu",DbType.String),
		  Database.GetParameter("@SoThongBaoCapMa",DbType.String),
		  Database.GetParameter("@TenPhuongTien",DbType.String),
		  Database.GetParameter("@IDLoaiPhuongTien",DbType.Guid),
		  Database.GetParameter("@DichVu",DbType.String)

            };
            return ipms;
        }

        /// <summary>
        /// 360 and the "PLIMN" string are handed to ExecuteDataSet unchanged.
        /// </summary>
        public DataSet SelectAll()
        {
            DataSet ds = Database.ExecuteDataSet(SQL_PLIMN_SELECTAll, CommandType.StoredProcedure, 360, "PLIMN");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_PLIMN_SELECTAll, CommandType.StoredProcedure, 360, "PLIMN");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            DataSet ds = Database.ExecuteDataSet(SQL_PLIMN_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PLIMN",
                     Database.GetParameter("@WhereCondition", DbType.String, where),
                     Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            DataSet ds = Database.ExecuteDataSet(con, ts, SQL_PLIMN_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "PLIMN",
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                    Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        #endregion
        /// <summary>
        /// With id 0f8fad5b-d9cb-469f-a165-70867728950e the where text is
        /// IDPLIMN='0f8fad5b-d9cb-469f-a165-70867728950e'. Only the first row of Tables[0] is
        /// mapped, and an empty table returns null.
        /// </summary>
        public PLIMN Get(Guid id)
        {
            DataTable dt = this.SelectDynamic(string.Format("IDPLIMN='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                PLIMN en = MappingLocalEntityDataRow.ToEntityPLIMN(dt.Rows[0]);
                return en;
            }

            return null;
        }

    }
}
