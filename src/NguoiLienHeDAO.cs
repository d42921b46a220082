/*
 * Persists NguoiLienHe rows through an IDatabase by calling the stored procedures named in the
 * constants below. Save chooses insert when the entity's Id is Guid.Empty, writing a new key from
 * Database.GetGUID into the entity first, and update otherwise. Both paths fill a freshly built
 * fourteen-slot parameter array whose positions must match the procedure signatures. Most
 * operations come in two overloads: one runs on a caller's connection and transaction so several
 * calls can share one unit of work, the other leaves connection handling to IDatabase. Get and
 * SelectCondition read through select procedures and return a mapped entity or a DataSet whose
 * table is named NguoiLienHe.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// The only state is the IDatabase held in db, so one instance can serve any number of calls as
    /// long as Database is set.
    /// </summary>
    public class NguoiLienHeDAO : IDAO<NguoiLienHe>
    {
        #region Store Procedure	SQL

        /// <summary>
        /// Save picks between the insert and update procedures; the two dynamic procedures receive
        /// caller-built where and order text as plain string parameters.
        /// </summary>
        const string SQL_NguoiLienHe_INSERT = "usp_InsertNguoiLienHe";
        const string SQL_NguoiLienHe_UPDATE = "usp_InsertUpdateNguoiLienHe";
        const string SQL_NguoiLienHe_DELETE = "usp_DeleteNguoiLienHe";
        const string SQL_NguoiLienHe_DELETEDYNAMIC = "usp_DeleteNguoiLienHeDynamic";
        const string SQL_NguoiLienHe_SELECTAll = "usp_SelectNguoiLienHeAll";
        const string SQL_NguoiLienHe_SELECTDYNAMIC = "usp_SelectNguoiLienHeDynamic";

        #endregion

        /// <summary>
        /// Backing field for Database; every method reaches it through that property, so if it is
        /// null each call throws a NullReferenceException at the first GetParameter or Execute
        /// call.
        /// </summary>
        IDatabase db = null;

        public NguoiLienHeDAO(IDatabase db)
        {
            this.db = db;
        }
        #region IDAO Members

        /// <summary>
        /// Database 
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            // Replacing the database redirects all later calls at once, because parameter arrays
            // are rebuilt from the current Database on every call and nothing else is kept.
            set { db = value; }
        }

        //Delete
        public void Delete(Guid iDNguoiLienHe, IDbConnection con, IDbTransaction ts)
        {
            // The key is bound as a typed Guid parameter, and the delete runs on the caller's
            // connection and transaction.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@IDNguoiLienHe", DbType.Guid, iDNguoiLienHe)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NguoiLienHe_DELETE, parameters);
        }

        //Delete by where
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // The where text goes through whole as one string parameter; how it is applied, and
            // what a null or empty value removes, is decided inside the dynamic delete procedure.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NguoiLienHe_DELETEDYNAMIC, parameters);
        }
        //Delete by where
        public void DeleteDynamic(string where)
        {
            // Same dynamic delete, but it passes no connection or transaction and leaves
            // connection handling to IDatabase.
            IDbDataParameter[] parameters = {
				Database.GetParameter("@WhereCondition", DbType.String,where)
			};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NguoiLienHe_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// An Id equal to Guid.Empty means insert; any other Id, even one with no matching row,
        /// goes to the update procedure.
        /// </summary>
        public void Save(NguoiLienHe entity, IDbConnection con, IDbTransaction ts)
        {
            NguoiLienHe objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                // The new key is written into the entity before the insert runs, so the caller
                // sees it afterwards; if the insert fails the entity still holds that key, and a
                // repeated Save would take the update branch.
                entity.Id = Database.GetGUID();
                // Indexes 0 to 13 must line up with the order in GetInsertParameters, so adding or
                // moving a column means changing the array and these assignments together.
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.IDKhachHang;
                insertParameters[2].Value = entity.Title;
                insertParameters[3].Value = entity.HoTen;
                insertParameters[4].Value = entity.IDChucVu;
                insertParameters[5].Value = entity.IDPhongBan;
                insertParameters[6].Value = entity.NgaySinh;
                insertParameters[7].Value = entity.DienThoaiCoQuan;
                insertParameters[8].Value = entity.Fax;
                insertParameters[9].Value = entity.DienThoaiNha;
                insertParameters[10].Value = entity.MobilePhone;
                insertParameters[11].Value = entity.Email;
                insertParameters[12].Value = entity.IDLoaiLienHe;
                insertParameters[13].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NguoiLienHe_INSERT, insertParameters);
            }
            else
            {
                // The update uses the same fourteen positions as the insert, with index 0 carrying
                // the existing key.
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.IDKhachHang;
                updateParameters[2].Value = entity.Title;
                updateParameters[3].Value = entity.HoTen;
                updateParameters[4].Value = entity.IDChucVu;
                updateParameters[5].Value = entity.IDPhongBan;
                updateParameters[6].Value = entity.NgaySinh;
                updateParameters[7].Value = entity.DienThoaiCoQuan;
                updateParameters[8].Value = entity.Fax;
                updateParameters[9].Value = entity.DienThoaiNha;
                updateParameters[10].Value = entity.MobilePhone;
                updateParameters[11].Value = entity.Email;
                updateParameters[12].Value = entity.IDLoaiLienHe;
                updateParameters[13].Value = entity.GhiChu;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_NguoiLienHe_UPDATE, updateParameters);
            }
        }


        /// <summary>
        /// Same insert-or-update choice as the overload above, but with no connection or
        /// transaction passed to ExecuteNonQuery.
        /// </summary>
        public void Save(NguoiLienHe entity)
        {
            NguoiLienHe objSave = entity;
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] insertParameters = GetInsertParameters();
                insertParameters[0].Value = entity.Id;
                insertParameters[1].Value = entity.IDKhachHang;
                insertParameters[2].Value = entity.Title;
                insertParameters[3].Value = entity.HoTen;
                insertParameters[4].Value = entity.IDChucVu;
                insertParameters[5].Value = entity.IDPhongBan;
                insertParameters[6].Value = entity.NgaySinh;
                insertParameters[7].Value = entity.DienThoaiCoQuan;
                insertParameters[8].Value = entity.Fax;
                insertParameters[9].Value = entity.DienThoaiNha;
                insertParameters[10].Value = entity.MobilePhone;
                insertParameters[11].Value = entity.Email;
                insertParameters[12].Value = entity.IDLoaiLienHe;
                insertParameters[13].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NguoiLienHe_INSERT, insertParameters);
            }
            else
            {
                IDbDataParameter[] updateParameters = GetUpdateParameters();
                updateParameters[0].Value = entity.Id;
                updateParameters[1].Value = entity.IDKhachHang;
                updateParameters[2].Value = entity.Title;
                updateParameters[3].Value = entity.HoTen;
                updateParameters[4].Value = entity.IDChucVu;
                updateParameters[5].Value = entity.IDPhongBan;
                updateParameters[6].Value = entity.NgaySinh;
                updateParameters[7].Value = entity.DienThoaiCoQuan;
                updateParameters[8].Value = entity.Fax;
                updateParameters[9].Value = entity.DienThoaiNha;
                updateParameters[10].Value = entity.MobilePhone;
                updateParameters[11].Value = entity.Email;
                updateParameters[12].Value = entity.IDLoaiLienHe;
                updateParameters[13].Value = entity.GhiChu;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_NguoiLienHe_UPDATE, updateParameters);
            }
        }

        //Get Parameter
        private IDbDataParameter[] GetInsertParameters()
        {
            // A new array with no values is built on each call, so values set by one Save never
            // carry into the next; names and DbTypes must match the insert procedure's parameters.
            IDbDataParameter[] insertParameters = {
				Database.GetParameter("@IDNguoiLienHe", DbType.Guid),
				Database.GetParameter("@IDKhachHang", DbType.Guid),
				Database.GetParameter("@Title", DbType.String),
				Database.GetParameter("@HoTen", DbType.String),
				Database.GetParameter("@IDChucVu", DbType.Guid),
				Database.GetParameter("@IDPhongBan", DbType.Guid),
				Database.GetParameter("@NgaySinh", DbType.DateTime),
				Database.GetParameter("@DienThoaiCoQuan", DbType.String),
				Database.GetParameter("@Fax", DbType.String),
				Database.GetParameter("@DienThoaiNha", DbType.String),
				Database.GetParameter("@MobilePhone", DbType.String),
				Database.GetParameter("@Email", DbType.String),
				Database.GetParameter("@IDLoaiLienHe", DbType.Guid),
				Database.GetParameter("@GhiChu", DbType.String)
			}; return insertParameters;
        }

        /// <summary>
        /// Same names, types and order as GetInsertParameters; the update branch of Save relies on
        /// that order by index.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] updateParameters = {
				Database.GetParameter("@IDNguoiLienHe", DbType.Guid),
				Database.GetParameter("@IDKhachHang", DbType.Guid),
				Database.GetParameter("@Title", DbType.String),
				Database.GetParameter("@HoTen", DbType.String),
				Database.GetParameter("@IDChucVu", DbType.Guid),
				Database.GetParameter("@IDPhongBan", DbType.Guid),
				Database.GetParameter("@NgaySinh", DbType.DateTime),
				Database.GetParameter("@DienThoaiCoQuan", DbType.String),
				Database.GetParameter("@Fax", DbType.String),
				Database.GetParameter("@DienThoaiNha", DbType.String),
				Database.GetParameter("@MobilePhone", DbType.String),
				Database.GetParameter("@Email", DbType.String),
				Database.GetParameter("@IDLoaiLienHe", DbType.Guid),
				Database.GetParameter("@GhiChu", DbType.String)
			}; return updateParameters;
        }
        //Select All
        public DataSet SelectAll()
        {
            // Runs the select-all procedure with no parameters; the returned DataSet holds a table
            // named NguoiLienHe.
            string sql = SQL_NguoiLienHe_SELECTAll;
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "NguoiLienHe");
        }

        //Select all
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            // Same query, run on the caller's connection and transaction, so it sees rows already
            // written in that transaction.
            string sql = SQL_NguoiLienHe_SELECTAll;
            return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "NguoiLienHe");
        }
        //select by where and order
        public DataSet SelectDynamic(string where, string order)
        {
            // Both the where and order texts are passed as string parameters; Get passes an empty
            // order.
            string sql = SQL_NguoiLienHe_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			};

            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "NguoiLienHe", parameters);

        }
        //select by where and order
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            // Transactional form of SelectDynamic, with the same two parameters and the same table
            // name.
            string sql = SQL_NguoiLienHe_SELECTDYNAMIC;
            IDbDataParameter[] parameters ={
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order)
			}; return Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "NguoiLienHe", parameters);

        }


        #endregion

        #region Get Interface


        /// <summary>
        /// Looks up by key by formatting the Guid into a where clause such as IDNguoiLienHe='…' in
        /// its default hyphenated 36-character form, then maps at most one row, or returns null
        /// when nothing matches.
        /// </summary>
        public NguoiLienHe Get(Guid id)
        {
            // Tables[0] requires the dynamic select to return at least one result set.
            DataTable dt = SelectDynamic(string.Format("IDNguoiLienHe='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // If more than one row matches, only the first is mapped.
                NguoiLienHe item = MappingLocalEntityDataRow.ToEntityNguoiLienHe(dt.Rows[0]);
                return item;
            }
            return null;
        }

        #endregion 
        #region Extend

        #region Select

        /// <summary>
        /// Filters by one IDKhachHang through a separate procedure named inline rather than among
        /// the constants above; the Guid is bound as a typed parameter and the result table is
        /// named NguoiLienHe.
        /// </summary>
        public DataSet SelectCondition(Guid idKhachHang)
        {
            string sql = "usp_extend_SelectNguoiLienCondition";
            IDbDataParameter[] parameters ={ Database.GetParameter("@IDKhachHang",DbType.Guid,idKhachHang)};
            return Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "NguoiLienHe", parameters);

        }
        #endregion
        #endregion
    }
}
