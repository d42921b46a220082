/*
 * Reads and writes TienDichVu rows through stored procedures run by the injected IDatabase. Each
 * row carries a key, an IDLoaiPL reference, a date and an amount sent as a double. Save chooses
 * insert or update by whether Id is the empty Guid, generating the key first when inserting, and
 * fills four parameters by index from GetInsertParameters or GetUpdateParameters. Select methods
 * return DataSets, and Get filters SelectDynamic by key and maps the first row. SelectCondition
 * runs a further procedure, named inline, with no parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Data access class for table TienDichVu
    /// </summary>
    public class TienDichVuDAO : IDAO<Entities.TienDichVu>
    {
        /// <summary>
        /// Backing field for Database. Methods read through the property, so a later assignment
        /// affects all following calls.
        /// </summary>
        private IDatabase db = null;

        #region Constructor

        public TienDichVuDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region MemberVariables and Properties

        /// <summary>
        /// Procedure names for the standard operations. SelectCondition's procedure is not among
        /// them and is named inside that method.
        /// </summary>
        private const string SQL_TienDichVu_INSERT = "usp_InsertTienDichVu";
        private const string SQL_TienDichVu_UPDATE = "usp_InsertUpdateTienDichVu";
        private const string SQL_TienDichVu_DELETE = "usp_DeleteTienDichVu";
        private const string SQL_TienDichVu_DELETEDYNAMIC = "usp_DeleteTienDichVuDynamic";
        private const string SQL_TienDichVu_SELECTAll = "usp_SelectTienDichVuAll";
        private const string SQL_TienDichVu_SELECTDYNAMIC = "usp_SelectTienDichVuDynamic";

        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }

        #endregion

        #region Public method

        /// <summary>
        /// Runs the condition procedure with no parameters and no connection or transaction, and
        /// returns the DataSet that ExecuteDataSet builds for it.
        /// </summary>
        public DataSet SelectCondition()
        {
            string spName = "usp_extend_SelectTienDichVuCondition";
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "TienDichVu");
            return ds;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Deletes one row by key within the caller's connection and transaction, which the caller
        /// commits or rolls back.
        /// </summary>
        public void Delete(Guid iDTienDichVu, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTienDichVu", DbType.Guid, iDTienDichVu),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienDichVu_DELETE, prams);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienDichVu_DELETEDYNAMIC, prams);
        }

        public void DeleteDynamic(string where)
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@WhereCondition", DbType.String, where),
				};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienDichVu_DELETEDYNAMIC, prams);
        }

        /// <summary>
        /// An Id equal to new Guid() means the entity has not been stored. The Id is replaced by
        /// Database.GetGUID before the insert, so the caller's entity holds the new key and a
        /// repeat Save updates instead.
        /// </summary>
        public void Save(Entities.TienDichVu entity, IDbConnection con, IDbTransaction ts)
        {
            if (entity.Id == new Guid())
            {
                entity.Id = Database.GetGUID();
                // Index 0 is the key, 1 is IDLoaiPL, 2 is Ngay and 3 is TienDV, matching the order
                // in GetInsertParameters. The two must change together.
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDLoaiPL;
                prams[2].Value = entity.Ngay;
                prams[3].Value = entity.TienDV;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienDichVu_INSERT, prams);
            }
            else
            {
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDLoaiPL;
                prams[2].Value = entity.Ngay;
                prams[3].Value = entity.TienDV;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_TienDichVu_UPDATE, prams);
            }
        }

        /// <summary>
        /// Same branching as the overload above, using the ExecuteNonQuery overload without
        /// connection or transaction.
        /// </summary>
        public void Save(Entities.TienDichVu entity)
        {
            if (entity.Id == new Guid())
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] prams = GetInsertParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDLoaiPL;
                prams[2].Value = entity.Ngay;
                prams[3].Value = entity.TienDV;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienDichVu_INSERT, prams);
            }
            else
            {
                IDbDataParameter[] prams = GetUpdateParameters();
                prams[0].Value = entity.Id;
                prams[1].Value = entity.IDLoaiPL;
                prams[2].Value = entity.Ngay;
                prams[3].Value = entity.TienDV;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_TienDichVu_UPDATE, prams);
            }
        }


        /// <summary>
        /// Creates new parameters without values on each call. TienDV is typed DbType.Double, so
        /// the amount is sent as a floating-point number.
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTienDichVu", DbType.Guid),
					Database.GetParameter("@IDLoaiPL", DbType.Guid),
					Database.GetParameter("@Ngay", DbType.DateTime),
					Database.GetParameter("@TienDV", DbType.Double),
				};
            return prams;
        }

        /// <summary>
        /// Same names, types and order as GetInsertParameters, kept separate so the two procedure
        /// signatures can differ.
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            IDbDataParameter[] prams =
                {
					Database.GetParameter("@IDTienDichVu", DbType.Guid),
					Database.GetParameter("@IDLoaiPL", DbType.Guid),
					Database.GetParameter("@Ngay", DbType.DateTime),
					Database.GetParameter("@TienDV", DbType.Double),
				};
            return prams;
        }

        /// <summary>
        /// Runs the select-all procedure with the same 360 and table-name arguments as the other
        /// selects here.
        /// </summary>
        public DataSet SelectAll()
        {
            var query = SQL_TienDichVu_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(query, CommandType.StoredProcedure, 360, "TienDichVu");
            return ds;
        }

        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            var query = SQL_TienDichVu_SELECTAll;
            DataSet ds = Database.ExecuteDataSet(con, ts, query, CommandType.StoredProcedure, 360, "TienDichVu");
            return ds;
        }

        public DataSet SelectDynamic(string where, string order)
        {
            string spName = SQL_TienDichVu_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(spName, CommandType.StoredProcedure, 360, "TienDichVu"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string spName = SQL_TienDichVu_SELECTDYNAMIC;
            DataSet ds = Database.ExecuteDataSet(con, ts, spName, CommandType.StoredProcedure, 360, "TienDichVu"
                                , Database.GetParameter("@WhereCondition", DbType.String, where), Database.GetParameter("@OrderByExpression", DbType.String, order));
            return ds;
        }

        /// <summary>
        /// Quotes the key's default Guid string into an IDTienDichVu filter and sends an empty
        /// order. It maps the first row of the first table, and null means no row matched.
        /// </summary>
        public Entities.TienDichVu Get(Guid id)
        {
            var dt = SelectDynamic(string.Format("IDTienDichVu='{0}'", id), "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                var entity = Mapping.MappingLocalEntityDataRow.ToEntityTienDichVu(dt.Rows[0]);
                return entity;
            }
            return null;
        }
        #endregion
    }
}
