/*
 * Stores, deletes and loads rows of the Parameter table through stored procedures run by an
 * IDatabase, mostly with an overload taking a caller's connection and transaction. Save sends an
 * entity's Id, ParameterName and Value to the insert procedure when the Id is still Guid.Empty,
 * generating the Id first, and to the update procedure otherwise. Reads return raw DataSets,
 * except Get, which filters SelectDynamic by IDParameter and maps one row to a Parameter.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
namespace GALRIVAN.Fensatro.DAO
{
    ///	<summary>
    /// Tha hiện các thao tác trên bảng Parameter
    /// </summary>
    public class ParameterDAO : IDAO<Parameter>
    {
        #region Stored Procedure - Parameter

        private const string SQL_Parameter_INSERT = "usp_InsertParameter";
        private const string SQL_Parameter_UPDATE = "usp_InsertUpdateParameter";
        private const string SQL_Parameter_DELETE = "usp_DeleteParameter";
        private const string SQL_Parameter_DELETEDYNAMIC = "usp_DeleteParameterDynamic";
        private const string SQL_Parameter_SELECTAll = "usp_SelectParameterAll";
        private const string SQL_Parameter_SELECTDYNAMIC = "usp_SelectParameterDynamic";

        #endregion Stored Procedure - Parameter

        private IDatabase db = null;

        /// <summary>
        /// Does not check db; the instance is kept as given and used by every later call through
        /// Database.
        /// </summary>
        public ParameterDAO(IDatabase db)
        {
            this.db = db;
        }

        #region Properties
        public IDatabase Database
        {
            get { return db; }
            set { db = value; }
        }
        #endregion Properties

        #region Delete 
        /// <summary>
        /// Hàm dùng để xoá
        /// </summary>
        public void Delete(Guid iDParameter, IDbConnection con, IDbTransaction ts)
        {
            // Removes one row by key; there is no overload without connection and transaction, so
            // callers must supply both.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDParameter", DbType.Guid, iDParameter),
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Parameter_DELETE, parameters);
        }

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // Where is wrapped as a single String parameter named @WhereCondition; the procedure,
            // not this class, interprets it.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Parameter_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Hàm dùng để xoá theo điều kiện
        /// </summary>
        public void DeleteDynamic(string where)
        {
            // For use outside a transaction: ExecuteNonQuery is called without connection or
            // transaction arguments.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@WhereCondition", DbType.String, where),
			};

            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Parameter_DELETEDYNAMIC, parameters);
        }
        #endregion Delete

        #region Save
        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(Parameter entity, IDbConnection con, IDbTransaction ts)
        {
            // The branch rests solely on Id: an entity whose Id has been set back to Guid.Empty is
            // inserted as a new row with a fresh Id rather than updating its old row.
            if (entity.Id == Guid.Empty)
            {
                // The Id comes from Database.GetGUID and is assigned before the parameters are
                // filled, because slot 0 reads entity.Id.
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.ParameterName;
                // Value goes to @Value, which both helper arrays declare as DbType.String.
                parameters[2].Value = entity.Value;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Parameter_INSERT, parameters);
            }
            else
            {
                // The update sends the existing Id unchanged, so the row it targets is the one
                // keyed by that Id.
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.ParameterName;
                parameters[2].Value = entity.Value;
                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_Parameter_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Hàm dùng để lưu
        /// </summary>
        public void Save(Parameter entity)
        {
            // Same branching as the transactional overload; keep the two in step when adding a
            // column, since each fills the parameters by index itself.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                IDbDataParameter[] parameters = this.GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.ParameterName;
                parameters[2].Value = entity.Value;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Parameter_INSERT, parameters);
            }
            else
            {
                IDbDataParameter[] parameters = this.GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.ParameterName;
                parameters[2].Value = entity.Value;
                Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_Parameter_UPDATE, parameters);
            }
        }
        #endregion Save

        #region Get Parameters - Parameter

        /// <summary>
        /// Hàm lấy dữ liệu gửi vào procedure insert
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Order here fixes the indexes Save uses (0 @IDParameter, 1 @ParameterName, 2 @Value);
            // adding a parameter means extending both Save overloads.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDParameter", DbType.Guid),
				Database.GetParameter("@ParameterName", DbType.String),
				Database.GetParameter("@Value", DbType.String),
			};

            return parameters;
        }

        /// <summary>
        /// Hàm lấy dữ liệu gửi vào procedure update
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Identical to the insert list, so either helper's array fits the same index
            // assignments in Save.
            IDbDataParameter[] parameters = new IDbDataParameter[]
			{
				Database.GetParameter("@IDParameter", DbType.Guid),
				Database.GetParameter("@ParameterName", DbType.String),
				Database.GetParameter("@Value", DbType.String),
			};

            return parameters;
        }

        #endregion Get Parameters - Parameter
        #region Select
        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll()
        {
            string sql = SQL_Parameter_SELECTAll;
            // Takes no filter; the whole result of the procedure comes back in one DataSet without
            // mapping to entities.
            var dataSet = Database.ExecuteDataSet(sql, CommandType.StoredProcedure, 360, "Parameter");

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load toàn bộ dữ liệu
        /// </summary>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string sql = SQL_Parameter_SELECTAll;
            var dataSet = Database.ExecuteDataSet(con, ts, sql, CommandType.StoredProcedure, 360, "Parameter");

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            // Two named String parameters carry the filter and the sort text; Get calls this with
            // an empty sort.
            var dataSet = Database.ExecuteDataSet(SQL_Parameter_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Parameter",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng load dữ liệu theo điều kiện
        /// </summary>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            var dataSet = Database.ExecuteDataSet(con, ts, SQL_Parameter_SELECTDYNAMIC, CommandType.StoredProcedure, 360, "Parameter",
                Database.GetParameter("@WhereCondition", DbType.String, where),
                Database.GetParameter("@OrderByExpression", DbType.String, order)
                );

            return dataSet;
        }

        /// <summary>
        /// Hàm dùng lấy dòng dữ liệu theo mã chính
        /// </summary>
        public Parameter Get(Guid id)
        {
            // The filter text quotes the Guid in its default hyphenated form, e.g.
            // IDParameter='1b4e28ba-2fa1-11d2-883f-0016d3cca427'; Tables[0] expects the procedure
            // to return a result set.
            var dt = this.SelectDynamic(string.Format("IDParameter='{0}'", id), "").Tables[0];

            // Zero rows yields null; with several rows, only the first is mapped by
            // MappingLocalEntityDataRow.
            if (dt.Rows.Count > 0)
            {
                Parameter entity = MappingLocalEntityDataRow.ToEntityParameter(dt.Rows[0]);

                return entity;
            }

            return null;
        }
        #endregion Select
    }
}
