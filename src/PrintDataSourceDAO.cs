/*
 * Persists PrintDataSource records by calling stored procedures through an IDatabase. Each record
 * is a Guid key, a name, a SQL string and an integer SQLType. Save inserts when Id is Guid.Empty,
 * assigning a new Guid first, and updates otherwise. Both branches fill the same four-slot
 * parameter layout from private builders. Deletes and selects pass caller-built where and order
 * text to dynamic procedures, most operations also take an optional caller connection and
 * transaction, and Get wraps SelectDynamic to return one mapped entity or null.
 */
using System;
using System.Data;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Implements IDAO&lt;PrintDataSource&gt;. Its sole state is the IDatabase reference, and all
    /// methods reach it through the Database property.
    /// </summary>
    public  class PrintDataSourceDAO : IDAO<PrintDataSource>
    {
        #region - Define -
        // Store Procedures Name
        private const string SQL_PrintDataSource_INSERT = "usp_InsertPrintDataSource";
        /// <summary>
        /// Used by Save for entities that already have an Id; it takes the same four parameters as
        /// the insert procedure.
        /// </summary>
        private const string SQL_PrintDataSource_UPDATE = "usp_InsertUpdatePrintDataSource";
        private const string SQL_PrintDataSource_DELETE = "usp_DeletePrintDataSource";
        /// <summary>
        /// Receives the where text as one string parameter, which the procedure applies itself.
        /// </summary>
        private const string SQL_PrintDataSource_DELETEDYNAMIC = "usp_DeletePrintDataSourceDynamic";
        private const string SQL_PrintDataSource_SELECTAll = "usp_SelectPrintDataSourceAll";
        private const string SQL_PrintDataSource_SELECTDYNAMIC = "usp_SelectPrintDataSourceDynamic";
        /// <summary>
        /// Assigned by the constructor and replaceable through Database; while it is null, every
        /// method throws when it first uses Database.
        /// </summary>
        private IDatabase db = null;
     
        #endregion

        #region - Constructor -

        /// <summary>
        /// No null check here; a null IDatabase surfaces only when a method is called.
        /// </summary>
        public PrintDataSourceDAO(IDatabase db)
        {
            this.db = db;
        }

        #endregion

        #region - Properties -

        /// <summary>
        /// A new value takes effect for every call after it, Get's internal SelectDynamic included.
        /// </summary>
        public IDatabase Database
        {
            get
            {
                return db;
            }
            set
            {
                db = value;
            }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Delete record from DB
        /// </summary>
        /// <param name="iDPrintDataSource">IDPrintDataSource</param>
        public void Delete(Guid iDPrintDataSource, IDbConnection con, IDbTransaction ts)
        {
            // The id is bound as a Guid parameter with its value; this procedure has no overload
            // without con and ts.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPrintDataSource", DbType.Guid, iDPrintDataSource),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_PrintDataSource_DELETE, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            // Part of the caller's transaction, so the deletion is committed or rolled back along
            // with it.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                SQL_PrintDataSource_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Delete record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
       public void DeleteDynamic(string where)
        {
            // Same delete without a caller connection or transaction, so it runs apart from any
            // transaction the caller holds.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@WhereCondition", DbType.String, where),
                };

            Database.ExecuteNonQuery(CommandType.StoredProcedure,
                SQL_PrintDataSource_DELETEDYNAMIC, parameters);
        }

        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">PrintDataSource entity</param>
        public void Save(PrintDataSource entity, IDbConnection con, IDbTransaction ts)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // An empty Id is replaced by Database.GetGUID before the insert, so the caller can
            // read the new key from the entity. The entity keeps it even if the insert throws, and
            // the next Save then updates instead.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                // Slots follow GetInsertParameters: 0 Id, 1 PrintDataSourceName, 2 SQL, 3 SQLType.
                // SQL is bound as a String parameter, and SQLType as Int32.
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PrintDataSourceName;
                                                 parameters[2].Value = entity.SQL;
                                                 parameters[3].Value = entity.SQLType;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_PrintDataSource_INSERT, parameters);
            }
            else
            {
                // A non-empty Id is passed straight to the update procedure, which handles the
                // case of no matching row.
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PrintDataSourceName;
                                                 parameters[2].Value = entity.SQL;
                                                 parameters[3].Value = entity.SQLType;
                

                Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
                                         SQL_PrintDataSource_UPDATE, parameters);
            }
        }
        
        /// <summary>
        /// Save entity into DB
        /// </summary>
        /// <param name="entity">PrintDataSource entity</param>
        public void Save(PrintDataSource entity)
        {
            // create dynamic parameters.
            IDbDataParameter[] parameters;

            // Same logic as the transactional Save without con and ts; any change to the field
            // mapping must be made in both overloads.
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Database.GetGUID();
                parameters = GetInsertParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PrintDataSourceName;
                                                 parameters[2].Value = entity.SQL;
                                                 parameters[3].Value = entity.SQLType;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_PrintDataSource_INSERT, parameters);
            }
            else
            {
                parameters = GetUpdateParameters();
                parameters[0].Value = entity.Id;
                parameters[1].Value = entity.PrintDataSourceName;
                                                 parameters[2].Value = entity.SQL;
                                                 parameters[3].Value = entity.SQLType;
                

                Database.ExecuteNonQuery(CommandType.StoredProcedure,
                                         SQL_PrintDataSource_UPDATE, parameters);
            }
        }

        /// <summary>
        /// Get InsertParameter from Stored Insert
        /// </summary>
        private IDbDataParameter[] GetInsertParameters()
        {
            // Four value-less parameters for Save to fill by position. The array is rebuilt on
            // each call, so saves never share parameter objects.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPrintDataSource", DbType.Guid),
                    Database.GetParameter("@PrintDataSourceName", DbType.String),
                                         Database.GetParameter("@SQL", DbType.String),
                                         Database.GetParameter("@SQLType", DbType.Int32),
                  
                };

            return parameters;
        }

        /// <summary>
        /// Get UpdateParameter from Stored Update
        /// </summary>
        private IDbDataParameter[] GetUpdateParameters()
        {
            // Kept identical to GetInsertParameters so that the update branch can reuse the same
            // slot indexes.
            IDbDataParameter[] parameters =
                {
                    Database.GetParameter("@IDPrintDataSource", DbType.Guid),
                    Database.GetParameter("@PrintDataSourceName", DbType.String),
                                         Database.GetParameter("@SQL", DbType.String),
                                         Database.GetParameter("@SQLType", DbType.Int32),
                  
                };

            return parameters;
        }
       
        /// <summary>
        /// Select all record from DB
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
            string commandText = SQL_PrintDataSource_SELECTAll;

            // No parameters, the fixed value 360 and the label "PrintDataSource" go to
            // ExecuteDataSet; the DataSet is returned unchanged.
            DataSet dsReturn = Database.ExecuteDataSet
                (commandText, CommandType.StoredProcedure, 360, "PrintDataSource", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select all record from DB with connection
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll(IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PrintDataSource_SELECTAll;

            // Same query on the caller's connection and transaction.
            DataSet dsReturn = Database.ExecuteDataSet
                (con, ts,commandText, CommandType.StoredProcedure, 360, "PrintDataSource", new IDbDataParameter[] { });

            return dsReturn;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>PrintDataSource collection</returns>
        public DataSet SelectDynamic(string where, string order)
        {
            string commandText = SQL_PrintDataSource_SELECTDYNAMIC;

            // where and order pass through unchanged as string parameters; Get supplies "" as
            // order.
            DataSet ds = Database.ExecuteDataSet(
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "PrintDataSource",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }

        /// <summary>
        /// Select Dynamic record from DB by query input
        /// </summary>
        /// <param name="where">where clause</param>
        /// <param name="order">order clause</param>
        /// <returns>PrintDataSource collection</returns>
        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            string commandText = SQL_PrintDataSource_SELECTDYNAMIC;

            // Transactional variant; Get does not call it, so Get reads outside a caller's
            // transaction.
            DataSet ds = Database.ExecuteDataSet(
                    con,ts,
                    commandText,
                    CommandType.StoredProcedure,
                    360,
                    "PrintDataSource",
                    new IDbDataParameter[] 
                    { 
                        Database.GetParameter("@WhereCondition",DbType.String,where),
                        Database.GetParameter("@OrderByExpression",DbType.String,order)
                    }
                );

            return ds;
        }
        /// <summary>
        /// Get record from DB by id
        /// </summary>
        /// <param name="id">IDPrintDataSource</param>
        /// <returns>PrintDataSource entity or null</returns>
        public PrintDataSource Get(Guid id)
        {
            // An id of 3f2504e0-4f89-11d3-9a0c-0305e82c3301 yields the where text
            // IDPrintDataSource='3f2504e0-4f89-11d3-9a0c-0305e82c3301', using Guid's default
            // hyphenated format. The first table of the result is read.
            DataTable tbl = SelectDynamic(string.Format("IDPrintDataSource='{0}'", id), "").Tables[0];
            // Only the first row is returned; with no rows the result is null.
            if (tbl.Rows.Count > 0)
            {
                // The row is converted by MappingLocalEntityDataRow.ToEntityPrintDataSource, whose
                // result the cast expects to be a PrintDataSource.
                PrintDataSource entity = (PrintDataSource)MappingLocalEntityDataRow.ToEntityPrintDataSource(tbl.Rows[0]);
                return entity;
            }
            return null;
        }

        #endregion
    }
}
