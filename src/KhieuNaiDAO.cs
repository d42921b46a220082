/*
 * Wraps a set of stored procedures for the KhieuNai entity behind IDAO<KhieuNai>. It deletes by id
 * or by a where-condition string, saves by inserting or updating depending on whether Id is empty,
 * and reads rows into DataSets whose table is named "KhieuNai". Each operation builds an
 * IDbDataParameter array through the injected IDatabase and hands it to ExecuteNonQuery or
 * ExecuteDataSet. Most operations come in pairs: one overload takes a connection and transaction
 * so the caller can group several calls, and the other lets IDatabase run the command on its own.
 * Get reuses SelectDynamic and maps the first row through MappingLocalEntityDataRow.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    public class KhieuNaiDAO : IDAO<KhieuNai>
    {
        #region Stored Procedures Names

        /// <summary>
        /// Procedure run by Save when the entity's Id is Guid.Empty, after a new id has been
        /// assigned.
        /// </summary>
        private const string SQL_KhieuNai_INSERT = "usp_InsertKhieuNai";
        /// <summary>
        /// Procedure run by Save for any entity whose Id is already set; it receives the same ten
        /// parameters as the insert.
        /// </summary>
        private const string SQL_KhieuNai_UPDATE = "usp_InsertUpdateKhieuNai";
        private const string SQL_KhieuNai_DELETE = "usp_DeleteKhieuNai";
        private const string SQL_KhieuNai_DELETEDYNAMIC = "usp_DeleteKhieuNaiDynamic";
        private const string SQL_KhieuNai_SELECTAll = "usp_SelectKhieuNaiAll";
        private const string SQL_KhieuNai_SELECTDYNAMIC = "usp_SelectKhieuNaiDynamic";

        #endregion

        /// <summary>
        /// Shared by every method through the Database property; the constructor stores it without
        /// a null check, so a null here only fails when a method first calls into it.
        /// </summary>
        private IDatabase db = null;

        public KhieuNaiDAO(IDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// Methods read Database at call time, so assigning a new IDatabase here changes where the
        /// next call goes.
        /// </summary>
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #region IDAO<KhieuNai> Members

        /// <summary>
        /// Removes one row by its IDKhieuNai, running on the caller's connection and inside the
        /// caller's transaction.
        /// </summary>
        public void Delete(Guid iDKhieuNai, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            Database.GetParameter("@IDKhieuNai", DbType.Guid, iDKhieuNai)
                      
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhieuNai_DELETE, parameters);
        }

        /// <summary>
        /// The where string is passed through unchanged as a parameter value; an empty or null
        /// string is handed to the procedure as is.
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhieuNai_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Same as the overload above, but the IDatabase overload without connection arguments
        /// supplies its own connection.
        /// </summary>
        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
            Database.GetParameter("@WhereCondition", DbType.String, where)
            };
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhieuNai_DELETEDYNAMIC, parameters);
        }

        #region ISave<KhieuNai> Members

        /// <summary>
        /// Chooses insert or update from entity.Id. Example: a new entity with Id Guid.Empty gets a
        /// GUID from Database.GetGUID, written back to the entity before the insert, so the caller
        /// can read the new id afterwards. Because the id is set before ExecuteNonQuery, an insert
        /// that throws leaves the entity with a non-empty Id, and a second Save would take the
        /// update branch.
        /// </summary>
        public void Save(KhieuNai entity, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                //auto generate id khi insert
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Values are assigned by position, so indexes 0 to 9 must match the order in
                // GetInsertParameters; adding a column means changing both places.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDKhachHang;
                parameters[2].Value = entity.IDLoaiDV;
                parameters[3].Value = entity.IDTinhTrang;
                parameters[4].Value = entity.NoiDung;
                parameters[5].Value = entity.IDNguoiThucHien;
                parameters[6].Value = entity.NgayTiepNhan;
                parameters[7].Value = entity.NguoiLienHe;
                parameters[8].Value = entity.NoiDungXuLy;
                parameters[9].Value = entity.NguoiXuLy;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhieuNai_INSERT, parameters);
            }
            else
            {
                // Update branch fills the array from GetUpdateParameters in the same positional
                // order as the insert branch.
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDKhachHang;
                parameters[2].Value = entity.IDLoaiDV;
                parameters[3].Value = entity.IDTinhTrang;
                parameters[4].Value = entity.NoiDung;
                parameters[5].Value = entity.IDNguoiThucHien;
                parameters[6].Value = entity.NgayTiepNhan;
                parameters[7].Value = entity.NguoiLienHe;
                parameters[8].Value = entity.NoiDungXuLy;
                parameters[9].Value = entity.NguoiXuLy;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_KhieuNai_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Same insert-or-update logic as the transactional overload, using IDatabase's own
        /// connection instead of the caller's.
        /// </summary>
        public void Save(KhieuNai entity)
        {
            IDbDataParameter[] parameters;
            if (entity.Id == Guid.Empty)
            {
                //auto generate id khi insert
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDKhachHang;
                parameters[2].Value = entity.IDLoaiDV;
                parameters[3].Value = entity.IDTinhTrang;
                parameters[4].Value = entity.NoiDung;
                parameters[5].Value = entity.IDNguoiThucHien;
                parameters[6].Value = entity.NgayTiepNhan;
                parameters[7].Value = entity.NguoiLienHe;
                parameters[8].Value = entity.NoiDungXuLy;
                parameters[9].Value = entity.NguoiXuLy;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhieuNai_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.IDKhachHang;
                parameters[2].Value = entity.IDLoaiDV;
                parameters[3].Value = entity.IDTinhTrang;
                parameters[4].Value = entity.NoiDung;
                parameters[5].Value = entity.IDNguoiThucHien;
                parameters[6].Value = entity.NgayTiepNhan;
                parameters[7].Value = entity.NguoiLienHe;
                parameters[8].Value = entity.NoiDungXuLy;
                parameters[9].Value = entity.NguoiXuLy;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_KhieuNai_UPDATE, parameters);
            }
        }

        #endregion

        #region "Common Methods"

        #region "GetParameter"

        /// <summary>
        /// Get parameter array
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Builds a fresh array on every call with no values set; Save fills the values by
            // index, so no parameter state is shared between calls.
            IDbDataParameter[] parameters =
            {
            Database.GetParameter("@IDKhieuNai", DbType.Guid),
            Database.GetParameter("@IDKhachHang", DbType.Guid),
            Database.GetParameter("@IDLoaiDV", DbType.Guid),
            Database.GetParameter("@IDTinhTrang", DbType.Guid),
            Database.GetParameter("@NoiDung", DbType.String),
            Database.GetParameter("@IDNguoiThucHien", DbType.Guid),
            Database.GetParameter("@NgayTiepNhan", DbType.DateTime),
            Database.GetParameter("@NguoiLienHe", DbType.String),
            Database.GetParameter("@NoiDungXuLy", DbType.String),
            Database.GetParameter("@NguoiXuLy", DbType.String)

            };
            return parameters;
        }

        /// <summary>
        /// Get parameter array
        /// </summary>
        /// <returns></returns>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Same names, types and order as the insert list; the two lists are built separately,
            // so editing one does not change the other.
            IDbDataParameter[] parameters =
            {
            Database.GetParameter("@IDKhieuNai", DbType.Guid),
            Database.GetParameter("@IDKhachHang", DbType.Guid),
            Database.GetParameter("@IDLoaiDV", DbType.Guid),
            Database.GetParameter("@IDTinhTrang", DbType.Guid),
            Database.GetParameter("@NoiDung", DbType.String),
            Database.GetParameter("@IDNguoiThucHien", DbType.Guid),
            Database.GetParameter("@NgayTiepNhan", DbType.DateTime),
            Database.GetParameter("@NguoiLienHe", DbType.String),
            Database.GetParameter("@NoiDungXuLy", DbType.String),
            Database.GetParameter("@NguoiXuLy", DbType.String)

            };
            return parameters;
        }

        #endregion

        #endregion

        #endregion

        #region IDAOSelect Members

        #region Select Method

        /// <summary>
        /// Select all record from KhieuNai table
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string query = SQL_KhieuNai_SELECTAll;
            // Result is returned as a DataSet whose table is named "KhieuNai".
            DataSet res = Database.ExecuteDataSet(query, CommandType.StoredProcedure, 360, "KhieuNai");
            return res;
        }

        /// <summary>
        /// Same query as SelectAll, but runs on the caller's connection and transaction so it can
        /// see uncommitted changes in that transaction.
        /// </summary>
        public DataSet SelectAll( IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_KhieuNai_SELECTAll;
            DataSet res = Database.ExecuteDataSet(con, ts, query, CommandType.StoredProcedure, 360, "KhieuNai");
            return res;
        }

        /// <summary>
        /// Select records from KhieuNai table by condition and order
        /// </summary>
        /// <returns></returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string query = SQL_KhieuNai_SELECTDYNAMIC;
            // Both the filter and the sort expression are passed as string parameters, and the
            // procedure decides how to apply them.
            DataSet res = Database.ExecuteDataSet(query, CommandType.StoredProcedure, 360, "KhieuNai", new IDbDataParameter[] {
            Database.GetParameter("@WhereCondition", DbType.String, @where), Database.GetParameter("@OrderByExpression", DbType.String, order) });
            return res;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string query = SQL_KhieuNai_SELECTDYNAMIC;
            // Transactional form of SelectDynamic with the same two parameters.
            DataSet res = Database.ExecuteDataSet(con, ts, query, CommandType.StoredProcedure, 360, "KhieuNai", new IDbDataParameter[] {
            Database.GetParameter("@WhereCondition", DbType.String, @where), Database.GetParameter("@OrderByExpression", DbType.String, order) });
            return res;
        }

        /// <summary>
        /// Select one record from KhieuNai table by id
        /// </summary>
        /// <returns></returns>
        public KhieuNai Get(Guid id)
        {
            // Builds the filter IDKhieuNai='<guid>' from the id's default string form, for example
            // IDKhieuNai='3f2504e0-4f89-11d3-9a0c-0305e82c3301', and passes an empty order string.
            DataSet ds = SelectDynamic(String.Format("IDKhieuNai='{0}'", id), "");

            // Assumes the procedure returns at least one table; with no table, Tables[0] throws.
            DataTable dt = ds.Tables[0];
            // No rows gives null; if several rows match, only the first is mapped.
            if (dt.Rows.Count > 0)
            {
                KhieuNai khieuNai = MappingLocalEntityDataRow.ToEntityKhieuNai(dt.Rows[0]);
                return khieuNai;
            }
            else
                return null;
        }
		
		public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV,
            string tenTinhTrangKhieuNai, string tenNguoiThucHien, string ngay, string dynamic)
        {
            string query = "usp_extend_SelectKhieuNaiCondition";
            // Each argument maps to a parameter of matching name, and the trailing comma in the
            // array initializer adds no extra element.
            DataSet res=Database.ExecuteDataSet(query, CommandType.StoredProcedure,360,"KhieuNai", new IDbDataParameter[]{
                    Database.GetParameter("@TenLoaiKH",DbType.String,tenLoaiKH),
                    Database.GetParameter("@MaKH",DbType.String,maKH),
                    Database.GetParameter("@TenKH",DbType.String,tenKH),
                    Database.GetParameter("@TenLoaiDV",DbType.String,tenLoaiDV),
                    Database.GetParameter("@TenTinhTrangKhieuNai",DbType.String,tenTinhTrangKhieuNai),
                    Database.GetParameter("@TenNguoiThucHien",DbType.String,tenNguoiThucHien),
                    Database.GetParameter("@Ngay",DbType.String,ngay),
                    Database.GetParameter("@Dynamic",DbType.String,dynamic),
            });
            return res;
        }
           public DataSet SelectThongKe(string tenKH, string maKH, string ngayTiepNhan, string dynamic)
        {
            string query = "usp_extend_SelectKhieuNaiThongKe";
            DataSet res = Database.ExecuteDataSet(query, CommandType.StoredProcedure,360, "KhieuNai", new IDbDataParameter[]{                   
                    Database.GetParameter("@MaKH",DbType.String,maKH),
                    Database.GetParameter("@TenKH",DbType.String,tenKH),
                    Database.GetParameter("@NgayTiepNhan",DbType.String,ngayTiepNhan),
                    Database.GetParameter("@Dynamic",DbType.String,dynamic),
            });
            // Returns the DataSet as produced, with its table named "KhieuNai" like the other
            // selects.
            return res;
        }
        #endregion

        #endregion
    }
}
