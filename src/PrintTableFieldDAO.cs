/*
 * Stores and loads PrintTableField rows, each tied to an IDPrintTable with a field name, index,
 * data field and width, by calling stored procedures through an injected IDatabase. Every method
 * builds IDbDataParameter values and hands them to Database, either on a caller-supplied
 * connection and transaction or without them. Save inserts when the entity's Id is Guid.Empty and
 * updates otherwise. Get goes through SelectDynamic with a where text built from the key.
 */
namespace GALRIVAN.Fensatro.DAO {
	using System;
    using GALRIVAN.Fensatro.Entities;
	using System.Data;
	using GALRIVAN.Interface;
    using GALRIVAN.Commons;
    using GALRIVAN.Fensatro.Mapping;
   /// PrintTableFieldDAO Class
   ///<summary>
   ///@generate CSharp P2TDACode.gst Database Read
   ///MS CodeTypeServices.CreateProvider
   ///</summary> 
	public class PrintTableFieldDAO : IDAO<PrintTableField> {
		#region var

		/// <summary>
		/// Stored procedure names for each operation. The update constant names an InsertUpdate
		/// procedure, and Save's non-empty-Id branch calls it.
		/// </summary>
		const string SQL_PrintTableField_INSERT	 = "usp_InsertPrintTableField";
		const string SQL_PrintTableField_UPDATE	 = "usp_InsertUpdatePrintTableField";
		const string SQL_PrintTableField_DELETE	 = "usp_DeletePrintTableField";
		const string SQL_PrintTableField_DELETEDYNAMIC	 = "usp_DeletePrintTableFieldDynamic";
		const string SQL_PrintTableField_SELECTAll = "usp_SelectPrintTableFieldAll";
		const string SQL_PrintTableField_SELECTDYNAMIC = "usp_SelectPrintTableFieldDynamic";

    	
		/// <summary>
		/// The single dependency; it is never checked for null, so a null db makes the first method
		/// call fail with NullReferenceException.
		/// </summary>
		private IDatabase db = null;

		public IDatabase Database {
			get { return db; }
			set { db = value; }
		}

		#endregion

        #region Constructor
        public PrintTableFieldDAO( IDatabase db ) {
			this.db = db;
		}
        #endregion
		
		#region Delete methods
		/// <summary>
		/// Single-key delete that exists only in the form taking a connection and transaction, so
		/// it always runs within the caller's transaction.
		/// </summary>
		public void Delete(Guid iDPrintTableField, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			IDbDataParameter[] param = {
				Database.GetParameter( "@IDPrintTableField", DbType.Guid, iDPrintTableField),
			};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTableField_DELETE, param);
		}
		
		public void DeleteDynamic(string where) {
			IDbDataParameter[] param = {				
				Database.GetParameter( "@WhereCondition", DbType.String, where ),
			};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PrintTableField_DELETEDYNAMIC,  param);
		}
		
		/// <summary>
		/// Transactional form of the overload above; the delete takes effect or rolls back with the
		/// caller's transaction.
		/// </summary>
		public void DeleteDynamic(string where, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			IDbDataParameter[] param = {				
				Database.GetParameter( "@WhereCondition", DbType.String, where ),
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PrintTableField_DELETEDYNAMIC,  param);
		}		
		#endregion
		
		#region Save methods

		/// <summary>
		/// Guid.Empty selects the insert path, which first assigns Database.GetGUID to entity.Id so
		/// the caller gets the key. The assignment happens before the procedure runs, so an entity
		/// whose insert throws keeps the new Id and is updated on a later Save.
		/// </summary>
		public void Save(PrintTableField entity, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			PrintTableField tp = (PrintTableField) entity;
			if (entity.Id == System.Guid.Empty) {
				entity.Id = Database.GetGUID();
				IDbDataParameter[] param	= GetInsertParameters();
				// Positions 0 to 5 match the parameter builders: key, IDPrintTable,
				// TableFieldName, FieldIndex, DataField, Width. FieldIndex and Width are sent as
				// Int32.
				param[0].Value = entity.Id;
				param[1].Value = entity.IDPrintTable; 
				param[2].Value = entity.TableFieldName; 
				param[3].Value = entity.FieldIndex; 
				param[4].Value = entity.DataField; 
				param[5].Value = entity.Width; 
				
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
					SQL_PrintTableField_INSERT, param);
			} else {
				IDbDataParameter[] param	= GetUpdateParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDPrintTable; 
				param[2].Value = entity.TableFieldName; 
				param[3].Value = entity.FieldIndex; 
				param[4].Value = entity.DataField; 
				param[5].Value = entity.Width; 
				
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure,
					SQL_PrintTableField_UPDATE, param);				
			}
		}
		/// <summary>
		/// Same branching and parameter filling as the overload above, with Database choosing the
		/// connection.
		/// </summary>
		public void Save(PrintTableField entity) {
			PrintTableField tp = (PrintTableField) entity;
			if (entity.Id == System.Guid.Empty) {
				entity.Id = Database.GetGUID();
				IDbDataParameter[] param	= GetInsertParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDPrintTable; 
				param[2].Value = entity.TableFieldName; 
				param[3].Value = entity.FieldIndex; 
				param[4].Value = entity.DataField; 
				param[5].Value = entity.Width; 
				
				Database.ExecuteNonQuery(CommandType.StoredProcedure,
					SQL_PrintTableField_INSERT, param);
			} else {
				IDbDataParameter[] param	= GetUpdateParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDPrintTable; 
				param[2].Value = entity.TableFieldName; 
				param[3].Value = entity.FieldIndex; 
				param[4].Value = entity.DataField; 
				param[5].Value = entity.Width; 
				
				Database.ExecuteNonQuery(CommandType.StoredProcedure,
					SQL_PrintTableField_UPDATE, param);
			}
		}
		
		/// <summary>
		/// Six unvalued parameters in the fixed order that Save fills by position. A new array is
		/// built per call, so values set in one save never carry into another.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters() {
			IDbDataParameter[] IDParameters = {
				Database.GetParameter("@IDPrintTableField", DbType.Guid),
			Database.GetParameter("@IDPrintTable", DbType.Guid),
			Database.GetParameter("@TableFieldName", DbType.String),
			Database.GetParameter("@FieldIndex", DbType.Int32),
			Database.GetParameter("@DataField", DbType.String),
			Database.GetParameter("@Width", DbType.Int32)
			
			
			};
			return IDParameters;
		}

		/// <summary>
		/// Identical to GetInsertParameters; a column change has to be made in both builders and in
		/// every fill block.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters() {
			IDbDataParameter[] IDParameters = {
				Database.GetParameter("@IDPrintTableField", DbType.Guid),
			Database.GetParameter("@IDPrintTable", DbType.Guid),
			Database.GetParameter("@TableFieldName", DbType.String),
			Database.GetParameter("@FieldIndex", DbType.Int32),
			Database.GetParameter("@DataField", DbType.String),
			Database.GetParameter("@Width", DbType.Int32)
			
			
			};
			return IDParameters;
		}

		#endregion

		#region Select methods
		
		
        /// <summary>
        /// Empty parameter array; the value 360 and the name PrintTableField are the same arguments
        /// every select here passes to ExecuteDataSet.
        /// </summary>
        public DataSet SelectAll() {
            IDbDataParameter[] param = {};
            string selectProcedure = SQL_PrintTableField_SELECTAll;

            return Database.ExecuteDataSet(
                selectProcedure,
                CommandType.StoredProcedure,
                360,
                "PrintTableField",
                param);
        }
		
		
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts) {
            IDbDataParameter[] param = {};
            string selectProcedure = SQL_PrintTableField_SELECTAll;

            return Database.ExecuteDataSet(con, ts,           
                selectProcedure,
                CommandType.StoredProcedure,
                360,
                "PrintTableField",
                param);
		}
		
		public DataSet SelectDynamic(string where, string order) {			
			IDbDataParameter[] param = {
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order),
			};
            return Database.ExecuteDataSet(
                SQL_PrintTableField_SELECTDYNAMIC, 
                CommandType.StoredProcedure, 360,
                "PrintTableField", param);
		}
				
		public DataSet SelectDynamic(string where, string order, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {			
			IDbDataParameter[] param = {
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order),
			};

			return Database.ExecuteDataSet(con, ts, 
                SQL_PrintTableField_SELECTDYNAMIC, 
                CommandType.StoredProcedure,
                360, 
                "PrintTableField", param);
		}
        
        /// <summary>
        /// Lay PrintTableField theo id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PrintTableField Get(Guid id) {
            PrintTableField vt = null;
            // The Guid is formatted with hyphens inside quotes, for example
            // IDPrintTableField='6f9619ff-8b86-d011-b42d-00cf4fc964ff'.
            string wc = string.Format("IDPrintTableField='{0}'", id); 
            // Needs at least one result table. Only row 0 is mapped, so a second matching row is
            // ignored and no rows leaves the result null.
            DataTable tbl = SelectDynamic(wc, "").Tables[0];
            if (tbl.Rows.Count > 0) {
                vt = MappingLocalEntityDataRow.ToEntityPrintTableField(tbl.Rows[0]);
            }
            return vt;
        }
		#endregion		
	}
}
