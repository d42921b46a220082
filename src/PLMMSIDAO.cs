/*
 * Saves and loads PLMMSI records through stored procedures run by the injected IDatabase. Each
 * save sends 29 positional parameters keyed by IDPLMMSI. Save chooses the insert or update
 * procedure by checking whether the entity's Id is Guid.Empty. It then fills the array from
 * GetInsertParameters or GetUpdateParameters by index, so the order of those lists must match
 * Save's four assignment lines. Most operations have one overload that joins a caller's connection
 * and transaction and one that lets IDatabase run alone. Delete by id exists only in the joined
 * form. Get reuses SelectDynamic with a generated where clause, and SelectPhuongTienCuuSinh runs
 * one extra parameterless procedure.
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
    public class PLMMSIDAO : IDAO<PLMMSI>
    {
        /// <summary>
        /// Both Save overloads use this procedure for entities whose Id is still Guid.Empty.
        /// </summary>
        private const string SQL_PLMMSI_INSERT = "usp_InsertPLMMSI";
        /// <summary>
        /// Both Save overloads use this procedure for entities that already carry a non-empty Id.
        /// </summary>
        private const string SQL_PLMMSI_UPDATE = "usp_InsertUpdatePLMMSI";
        private const string SQL_PLMMSI_DELETE = "usp_DeletePLMMSI";
        /// <summary>
        /// The DeleteDynamic overloads run this procedure with the caller's where text.
        /// </summary>
        private const string SQL_PLMMSI_DELETEDYNAMIC = "usp_DeletePLMMSIDynamic";
        private const string SQL_PLMMSI_SELECTAll = "usp_SelectPLMMSIAll";
        private const string SQL_PLMMSI_SELECTDYNAMIC = "usp_SelectPLMMSIDynamic";
        
       /// <summary>
       /// Runs a separate procedure with no parameters. It has no connection or transaction
       /// overload, so it always uses IDatabase's own path. It passes the same 360 and "PLMMSI"
       /// arguments as the other selects.
       /// </summary>
       public DataSet SelectPhuongTienCuuSinh()
        {
            string commandText = "usp_extend_SelectMMSIPhuongTienCuuSinh";
            DataSet dt = Database.ExecuteDataSet(commandText, CommandType.StoredProcedure, 360, "PLMMSI");
            return dt;
        }
        #region Constructor

        public PLMMSIDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region ---------- BEGIN PRIVATE ZONE ----------

        /// <summary>
        /// The field is null until the constructor assigns it. Every method reaches it through
        /// Database, so constructing the DAO with null makes the first call throw.
        /// </summary>
        private IDatabase db = null;

        #endregion ---------- END PRIVATE ZONE ----------
        #region ---------- BEGIN OVERRIDE METHOD ZONE ----------

        /// <summary>
        /// The property can be reassigned at any time, and each later call uses the IDatabase set
        /// most recently.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

       
        /// <summary>
        /// Removes one row by key inside the caller's transaction. No overload of Delete runs
        /// without a connection and transaction.
        /// </summary>
        public void Delete(Guid iDPLMMSI, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = {Database.GetParameter("@IDPLMMSI", DbType.Guid, iDPLMMSI)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLMMSI_DELETE, parameters);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = {Database.GetParameter("@WhereCondition", DbType.String, where)};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLMMSI_DELETEDYNAMIC, parameters);
        }
        /// <summary>
        /// Runs the same procedure without a caller connection, so it is not joined to any
        /// transaction used by the other overloads.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = { Database.GetParameter("@WhereCondition", DbType.String, where) };
            Database.ExecuteNonQuery( CommandType.StoredProcedure, SQL_PLMMSI_DELETEDYNAMIC, parameters);
        }


        /// <summary>
        /// Choosing on Guid.Empty means a caller who wants an insert must leave Id unset. Any
        /// non-empty Id, even one never stored, goes to the update procedure.
        /// </summary>
        public void Save(PLMMSI entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;

            if (entity.Id == Guid.Empty)
            {
                // The new key is written onto the caller's entity before the insert runs, so the
                // caller sees it afterward. It also remains set if ExecuteNonQuery throws.
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Each index matches a position in GetInsertParameters. For example, parameters[0]
                // is @IDPLMMSI, parameters[10] is @MMSI and gets entity.MMSI, and parameters[28]
                // is @Email. Adding a column means appending it at the same position in both
                // builders and in all four assignment lines.
                parameters[0].Value = entity.Id ;   parameters[1].Value = entity.IDHopDong ; parameters[2].Value = entity.NgayCapMa ; parameters[3].Value = entity.TenTau ; parameters[4].Value = entity.HoHieu ; parameters[5].Value = entity.IDLoaiPhuongTien ; parameters[6].Value = entity.TongDungTich ; parameters[7].Value = entity.SoNguoi ; parameters[8].Value = entity.IDCQDangKy ; parameters[9].Value = entity.IMO ; parameters[10].Value = entity.MMSI ; parameters[11].Value = entity.TienCap ; parameters[12].Value = entity.NguoiThue ; parameters[13].Value = entity.DiaChi ; parameters[14].Value = entity.DiaChiIDTinh ; parameters[15].Value = entity.DiaChiLHKhan ; parameters[16].Value = entity.DiaChiLHKhanIDTinh ; parameters[17].Value = entity.DienThoaiKhan ; parameters[18].Value = entity.FaxKhan ; parameters[19].Value = entity.GhiChu ; parameters[20].Value = entity.SoThongBaoCapMa ; parameters[21].Value = entity.IDMucDich ; parameters[22].Value = entity.ChieuDai ; parameters[23].Value = entity.IDMauSacThanTau ; parameters[24].Value = entity.IDMauSacCabin ; parameters[25].Value = entity.IDCoQuanDangKiem ; parameters[26].Value = entity.NgayCapChungNhanDangKiem ; parameters[27].Value = entity.PhuongTienCuuSinh ; parameters[28].Value = entity.Email;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLMMSI_INSERT, parameters);
            }
            else
            {
                // The update list has the same 29 names in the same order as the insert list, so
                // the same 0 to 28 mapping applies.
                parameters = GetUpdateParameters();
                // This line must stay index-for-index identical to the insert line above, because
                // both fill arrays of the same shape.
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.IDHopDong ; parameters[2].Value = entity.NgayCapMa ; parameters[3].Value = entity.TenTau ; parameters[4].Value = entity.HoHieu ; parameters[5].Value = entity.IDLoaiPhuongTien ; parameters[6].Value = entity.TongDungTich ; parameters[7].Value = entity.SoNguoi ; parameters[8].Value = entity.IDCQDangKy ; parameters[9].Value = entity.IMO ; parameters[10].Value = entity.MMSI ; parameters[11].Value = entity.TienCap ; parameters[12].Value = entity.NguoiThue ; parameters[13].Value = entity.DiaChi ; parameters[14].Value = entity.DiaChiIDTinh ; parameters[15].Value = entity.DiaChiLHKhan ; parameters[16].Value = entity.DiaChiLHKhanIDTinh ; parameters[17].Value = entity.DienThoaiKhan ; parameters[18].Value = entity.FaxKhan ; parameters[19].Value = entity.GhiChu ; parameters[20].Value = entity.SoThongBaoCapMa ; parameters[21].Value = entity.IDMucDich ; parameters[22].Value = entity.ChieuDai ; parameters[23].Value = entity.IDMauSacThanTau ; parameters[24].Value = entity.IDMauSacCabin ; parameters[25].Value = entity.IDCoQuanDangKiem ; parameters[26].Value = entity.NgayCapChungNhanDangKiem ; parameters[27].Value = entity.PhuongTienCuuSinh ; parameters[28].Value = entity.Email;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLMMSI_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Uses the same Guid.Empty branching and the same 29-slot mapping as the overload above.
        /// The commands run without a caller connection or transaction.
        /// </summary>
        public void Save(PLMMSI entity)
        {
            IDbDataParameter[] parameters;

            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // This is a copy of the assignment line in the other Save overload, and all four
                // copies must change together.
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.IDHopDong ; parameters[2].Value = entity.NgayCapMa ; parameters[3].Value = entity.TenTau ; parameters[4].Value = entity.HoHieu ; parameters[5].Value = entity.IDLoaiPhuongTien ; parameters[6].Value = entity.TongDungTich ; parameters[7].Value = entity.SoNguoi ; parameters[8].Value = entity.IDCQDangKy ; parameters[9].Value = entity.IMO ; parameters[10].Value = entity.MMSI ; parameters[11].Value = entity.TienCap ; parameters[12].Value = entity.NguoiThue ; parameters[13].Value = entity.DiaChi ; parameters[14].Value = entity.DiaChiIDTinh ; parameters[15].Value = entity.DiaChiLHKhan ; parameters[16].Value = entity.DiaChiLHKhanIDTinh ; parameters[17].Value = entity.DienThoaiKhan ; parameters[18].Value = entity.FaxKhan ; parameters[19].Value = entity.GhiChu ; parameters[20].Value = entity.SoThongBaoCapMa ; parameters[21].Value = entity.IDMucDich ; parameters[22].Value = entity.ChieuDai ; parameters[23].Value = entity.IDMauSacThanTau ; parameters[24].Value = entity.IDMauSacCabin ; parameters[25].Value = entity.IDCoQuanDangKiem ; parameters[26].Value = entity.NgayCapChungNhanDangKiem ; parameters[27].Value = entity.PhuongTienCuuSinh ; parameters[28].Value = entity.Email;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLMMSI_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;   parameters[1].Value = entity.IDHopDong ; parameters[2].Value = entity.NgayCapMa ; parameters[3].Value = entity.TenTau ; parameters[4].Value = entity.HoHieu ; parameters[5].Value = entity.IDLoaiPhuongTien ; parameters[6].Value = entity.TongDungTich ; parameters[7].Value = entity.SoNguoi ; parameters[8].Value = entity.IDCQDangKy ; parameters[9].Value = entity.IMO ; parameters[10].Value = entity.MMSI ; parameters[11].Value = entity.TienCap ; parameters[12].Value = entity.NguoiThue ; parameters[13].Value = entity.DiaChi ; parameters[14].Value = entity.DiaChiIDTinh ; parameters[15].Value = entity.DiaChiLHKhan ; parameters[16].Value = entity.DiaChiLHKhanIDTinh ; parameters[17].Value = entity.DienThoaiKhan ; parameters[18].Value = entity.FaxKhan ; parameters[19].Value = entity.GhiChu ; parameters[20].Value = entity.SoThongBaoCapMa ; parameters[21].Value = entity.IDMucDich ; parameters[22].Value = entity.ChieuDai ; parameters[23].Value = entity.IDMauSacThanTau ; parameters[24].Value = entity.IDMauSacCabin ; parameters[25].Value = entity.IDCoQuanDangKiem ; parameters[26].Value = entity.NgayCapChungNhanDangKiem ; parameters[27].Value = entity.PhuongTienCuuSinh ; parameters[28].Value = entity.Email;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLMMSI_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Builds typed parameters without values. Save assigns the values afterward by index, so
        /// the position of each entry is part of the contract.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Text fields are split between String (for example @TenTau, @NguoiThue, @Email) and
            // AnsiString (@IMO, @MMSI, @DienThoaiKhan, @FaxKhan). @TongDungTich, @SoNguoi,
            // @TienCap and @ChieuDai are Double, and @NgayCapMa and @NgayCapChungNhanDangKiem are
            // DateTime. The key columns are Guid.
            IDbDataParameter[] parameters =
                {Database.GetParameter("@IDPLMMSI", DbType.Guid),
Database.GetParameter("@IDHopDong", DbType.Guid),
Database.GetParameter("@NgayCapMa", DbType.DateTime),
Database.GetParameter("@TenTau", DbType.String),
Database.GetParameter("@HoHieu", DbType.String),
Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
Database.GetParameter("@TongDungTich", DbType.Double),
Database.GetParameter("@SoNguoi", DbType.Double),
Database.GetParameter("@IDCQDangKy", DbType.Guid),
Database.GetParameter("@IMO", DbType.AnsiString),
Database.GetParameter("@MMSI", DbType.AnsiString),
Database.GetParameter("@TienCap", DbType.Double),
Database.GetParameter("@NguoiThue", DbType.String),
Database.GetParameter("@DiaChi", DbType.String),
Database.GetParameter("@DiaChiIDTinh", DbType.Guid),
Database.GetParameter("@DiaChiLHKhan", DbType.String),
Database.GetParameter("@DiaChiLHKhanIDTinh", DbType.Guid),
Database.GetParameter("@DienThoaiKhan", DbType.AnsiString),
Database.GetParameter("@FaxKhan", DbType.AnsiString),
Database.GetParameter("@GhiChu", DbType.String),
Database.GetParameter("@SoThongBaoCapMa", DbType.String),
Database.GetParameter("@IDMucDich", DbType.Guid),
Database.GetParameter("@ChieuDai", DbType.Double),
Database.GetParameter("@IDMauSacThanTau", DbType.Guid),
Database.GetParameter("@IDMauSacCabin", DbType.Guid),
Database.GetParameter("@IDCoQuanDangKiem", DbType.Guid),
Database.GetParameter("@NgayCapChungNhanDangKiem", DbType.DateTime),
Database.GetParameter("@PhuongTienCuuSinh", DbType.String),
Database.GetParameter("@Email", DbType.String)};
            return parameters;
        }

        /// <summary>
        /// The list is identical to GetInsertParameters. A new or reordered entry here needs the
        /// same change in the update branches of both Save overloads.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] parameters =
                {Database.GetParameter("@IDPLMMSI", DbType.Guid),
Database.GetParameter("@IDHopDong", DbType.Guid),
Database.GetParameter("@NgayCapMa", DbType.DateTime),
Database.GetParameter("@TenTau", DbType.String),
Database.GetParameter("@HoHieu", DbType.String),
Database.GetParameter("@IDLoaiPhuongTien", DbType.Guid),
Database.GetParameter("@TongDungTich", DbType.Double),
Database.GetParameter("@SoNguoi", DbType.Double),
Database.GetParameter("@IDCQDangKy", DbType.Guid),
Database.GetParameter("@IMO", DbType.AnsiString),
Database.GetParameter("@MMSI", DbType.AnsiString),
Database.GetParameter("@TienCap", DbType.Double),
Database.GetParameter("@NguoiThue", DbType.String),
Database.GetParameter("@DiaChi", DbType.String),
Database.GetParameter("@DiaChiIDTinh", DbType.Guid),
Database.GetParameter("@DiaChiLHKhan", DbType.String),
Database.GetParameter("@DiaChiLHKhanIDTinh", DbType.Guid),
Database.GetParameter("@DienThoaiKhan", DbType.AnsiString),
Database.GetParameter("@FaxKhan", DbType.AnsiString),
Database.GetParameter("@GhiChu", DbType.String),
Database.GetParameter("@SoThongBaoCapMa", DbType.String),
Database.GetParameter("@IDMucDich", DbType.Guid),
Database.GetParameter("@ChieuDai", DbType.Double),
Database.GetParameter("@IDMauSacThanTau", DbType.Guid),
Database.GetParameter("@IDMauSacCabin", DbType.Guid),
Database.GetParameter("@IDCoQuanDangKiem", DbType.Guid),
Database.GetParameter("@NgayCapChungNhanDangKiem", DbType.DateTime),
Database.GetParameter("@PhuongTienCuuSinh", DbType.String),
Database.GetParameter("@Email", DbType.String)};
            return parameters;
        }

        public DataSet SelectAll()
        {
            string commandText = SQL_PLMMSI_SELECTAll;
            // Every select in this class passes the same 360 and "PLMMSI" arguments to
            // ExecuteDataSet.
            DataSet dt = Database.ExecuteDataSet(commandText, CommandType.StoredProcedure, 360, "PLMMSI");
            return dt;
        }

        /// <summary>
        /// Same procedure as SelectAll, but run on the caller's connection and transaction.
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PLMMSI_SELECTAll;
            DataSet dt = Database.ExecuteDataSet(con, ts, commandText, CommandType.StoredProcedure, 360, "PLMMSI");
            return dt;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string commandText = SQL_PLMMSI_SELECTDYNAMIC;
            DataSet dt = Database.ExecuteDataSet(commandText, CommandType.StoredProcedure, 360, "PLMMSI",
                                                 Database.GetParameter("@WhereCondition", DbType.String, where),
                                                 Database.GetParameter("@OrderByExpression", DbType.String, order));
            return dt;
        }

        /// <summary>
        /// Same as the overload above, but joined to the caller's connection and transaction.
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PLMMSI_SELECTDYNAMIC;
            DataSet dt = Database.ExecuteDataSet(con, ts, commandText, CommandType.StoredProcedure, 360, "PLMMSI",
                                                 Database.GetParameter("@WhereCondition", DbType.String, where),
                                                 Database.GetParameter("@OrderByExpression", DbType.String, order));

            return dt;
        }

        public PLMMSI Get(Guid id)
        {
            // For id 1b4e28ba-2fa1-11d2-883f-0016d3cca427 the clause becomes
            // IDPLMMSI='1b4e28ba-2fa1-11d2-883f-0016d3cca427'. Get always uses the overload
            // without a connection, and it reads only Tables[0].
            DataTable dt = SelectDynamic(string.Format("IDPLMMSI='{0}'", id), "").Tables[0];
            // Only the first row is mapped through MappingLocalEntityDataRow, and any further rows
            // are ignored.
            if (dt.Rows.Count > 0)
            {
                PLMMSI entity = MappingLocalEntityDataRow.ToEntityPLMMSI(dt.Rows[0]);
                return entity;
            }
            // An empty result returns null, so callers must check for null before using the
            // entity.
            return null;
        }
        #endregion ---------- END OVERRIDE METHOD ZONE ----------
    }
}
