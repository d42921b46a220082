/*
 * Reads and writes PLInmarsat records through named stored procedures on an injected IDatabase.
 * Each operation builds an IDbDataParameter array, fills it, and passes it with a procedure name
 * to Database.ExecuteNonQuery or ExecuteDataSet. Overloads that take an IDbConnection and
 * IDbTransaction pass them through, so the call joins the caller's transaction; the other
 * overloads leave connection handling to Database. Save chooses insert or update from whether the
 * entity's Id is Guid.Empty, and Get reuses SelectDynamic with a where text built from the id. The
 * only state is the one IDatabase reference.
 */
namespace GALRIVAN.Fensatro.DAO {
	using System;
    using GALRIVAN.Fensatro.Entities;
	using System.Data;
	using GALRIVAN.Interface;
    using GALRIVAN.Commons;
    using GALRIVAN.Fensatro.Mapping;
   /// PLInmarsatDAO Class
   ///<summary>
   ///@generate CSharp P2TDACode.gst Database Read
   ///MS CodeTypeServices.CreateProvider
   ///</summary> 
	public class PLInmarsatDAO : IDAO<PLInmarsat> {
		#region var

		/// <summary>
		/// Procedure names used by the methods below; changing one here changes which stored
		/// procedure every matching call runs. Save's update branch uses SQL_PLInmarsat_UPDATE,
		/// whose procedure name contains InsertUpdate.
		/// </summary>
		const string SQL_PLInmarsat_INSERT	 = "usp_InsertPLInmarsat";
		const string SQL_PLInmarsat_UPDATE	 = "usp_InsertUpdatePLInmarsat";
		const string SQL_PLInmarsat_DELETE	 = "usp_DeletePLInmarsat";
		const string SQL_PLInmarsat_DELETEDYNAMIC	 = "usp_DeletePLInmarsatDynamic";
		const string SQL_PLInmarsat_SELECTAll = "usp_SelectPLInmarsatAll";
		const string SQL_PLInmarsat_SELECTDYNAMIC = "usp_SelectPLInmarsatDynamic";

    	
		/// <summary>
		/// Every method reaches this through the Database property, so it must be non-null before
		/// any call, or the first GetParameter or Execute call throws NullReferenceException.
		/// </summary>
		private IDatabase db = null;

		/// <summary>
		/// The setter lets the IDatabase be replaced after construction; each later call builds its
		/// parameters and runs on whichever instance is set at that moment.
		/// </summary>
		public IDatabase Database {
			get { return db; }
			set { db = value; }
		}

		#endregion

        #region Constructor
        public PLInmarsatDAO( IDatabase db ) {
			this.db = db;
		}
        #endregion
		
		#region Delete methods
		/// <summary>
		/// Deletes one record by key inside the caller's connection and transaction; unlike
		/// DeleteDynamic, there is no overload that runs without them.
		/// </summary>
		public void Delete(Guid iDPLInmarsat, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			IDbDataParameter[] param = {
				Database.GetParameter( "@IDPLInmarsat", DbType.Guid, iDPLInmarsat),
			};
            Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLInmarsat_DELETE, param);
		}
		
		public void DeleteDynamic(string where) {
			IDbDataParameter[] param = {				
				Database.GetParameter( "@WhereCondition", DbType.String, where ),
			};
            Database.ExecuteNonQuery(CommandType.StoredProcedure, SQL_PLInmarsat_DELETEDYNAMIC,  param);
		}
		
		/// <summary>
		/// Same parameter as the overload above, but it runs on the given connection and
		/// transaction, so the delete commits or rolls back together with the caller's other work.
		/// </summary>
		public void DeleteDynamic(string where, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			IDbDataParameter[] param = {				
				Database.GetParameter( "@WhereCondition", DbType.String, where ),
			};
			Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure, SQL_PLInmarsat_DELETEDYNAMIC,  param);
		}		
		#endregion
		
		#region Save methods

		/// <summary>
		/// An Id of Guid.Empty means a new record: a key is taken from Database.GetGUID and written
		/// onto the entity before the insert runs, so the caller sees the new Id afterwards.
		/// Because the Id is set first, an entity whose insert throws still carries that Id, and a
		/// later Save sends it to the update branch. Any other Id goes to the update procedure with
		/// the same twelve values.
		/// </summary>
		public void Save(PLInmarsat entity, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {
			PLInmarsat tp = (PLInmarsat) entity;
			if (entity.Id == System.Guid.Empty) {
				entity.Id = Database.GetGUID();
				IDbDataParameter[] param	= GetInsertParameters();
				// Indexes follow the order built in GetInsertParameters, from 0 for the key to 11
				// for LyDoThanhLy. Adding or moving a column means changing both parameter
				// builders and all four fill blocks in the two Save overloads together.
				param[0].Value = entity.Id;
				param[1].Value = entity.IDHopDong; 
				param[2].Value = entity.SoPL; 
				param[3].Value = entity.NgayKy; 
				param[4].Value = entity.TenTau; 
				param[5].Value = entity.IDChungLoaiThietBi; 
				param[6].Value = entity.Serial; 
				param[7].Value = entity.IMN; 
				param[8].Value = entity.TienKyQuy; 
				param[9].Value = entity.GhiChu; 
				param[10].Value = entity.NgayThanhLy; 
				param[11].Value = entity.LyDoThanhLy; 
				
				Database.ExecuteNonQuery(con, ts, CommandType.StoredProcedure,
					SQL_PLInmarsat_INSERT, param);
			} else {
				IDbDataParameter[] param	= GetUpdateParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDHopDong; 
				param[2].Value = entity.SoPL; 
				param[3].Value = entity.NgayKy; 
				param[4].Value = entity.TenTau; 
				param[5].Value = entity.IDChungLoaiThietBi; 
				param[6].Value = entity.Serial; 
				param[7].Value = entity.IMN; 
				param[8].Value = entity.TienKyQuy; 
				param[9].Value = entity.GhiChu; 
				param[10].Value = entity.NgayThanhLy; 
				param[11].Value = entity.LyDoThanhLy; 
				
				Database.ExecuteNonQuery(con,ts, CommandType.StoredProcedure,
					SQL_PLInmarsat_UPDATE, param);				
			}
		}
		/// <summary>
		/// Same insert-or-update choice as the overload above, but without a caller connection or
		/// transaction.
		/// </summary>
		public void Save(PLInmarsat entity) {
			PLInmarsat tp = (PLInmarsat) entity;
			if (entity.Id == System.Guid.Empty) {
				entity.Id = Database.GetGUID();
				IDbDataParameter[] param	= GetInsertParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDHopDong; 
				param[2].Value = entity.SoPL; 
				param[3].Value = entity.NgayKy; 
				param[4].Value = entity.TenTau; 
				param[5].Value = entity.IDChungLoaiThietBi; 
				param[6].Value = entity.Serial; 
				param[7].Value = entity.IMN; 
				param[8].Value = entity.TienKyQuy; 
				param[9].Value = entity.GhiChu; 
				param[10].Value = entity.NgayThanhLy; 
				param[11].Value = entity.LyDoThanhLy; 
				
				Database.ExecuteNonQuery(CommandType.StoredProcedure,
					SQL_PLInmarsat_INSERT, param);
			} else {
				IDbDataParameter[] param	= GetUpdateParameters();
				param[0].Value = entity.Id;
				param[1].Value = entity.IDHopDong; 
				param[2].Value = entity.SoPL; 
				param[3].Value = entity.NgayKy; 
				param[4].Value = entity.TenTau; 
				param[5].Value = entity.IDChungLoaiThietBi; 
				param[6].Value = entity.Serial; 
				param[7].Value = entity.IMN; 
				param[8].Value = entity.TienKyQuy; 
				param[9].Value = entity.GhiChu; 
				param[10].Value = entity.NgayThanhLy; 
				param[11].Value = entity.LyDoThanhLy; 
				
				Database.ExecuteNonQuery(CommandType.StoredProcedure,
					SQL_PLInmarsat_UPDATE, param);
			}
		}
		
		/// <summary>
		/// Builds twelve parameters that have names and types but no values, in the order Save
		/// fills them by index. A new array is made on each call, so saves never share parameter
		/// objects.
		/// </summary>
		private IDbDataParameter[] GetInsertParameters() {
			IDbDataParameter[] IDParameters = {
				Database.GetParameter("@IDPLInmarsat", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@SoPL", DbType.AnsiString),
			Database.GetParameter("@NgayKy", DbType.DateTime),
			Database.GetParameter("@TenTau", DbType.String),
			Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
			Database.GetParameter("@Serial", DbType.AnsiString),
			Database.GetParameter("@IMN", DbType.AnsiString),
			Database.GetParameter("@TienKyQuy", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String),
			Database.GetParameter("@NgayThanhLy", DbType.DateTime),
			Database.GetParameter("@LyDoThanhLy", DbType.String)
			
			};
			return IDParameters;
		}

		/// <summary>
		/// Holds the same names, types and order as GetInsertParameters; both must stay in step
		/// with the Save blocks that fill them by position.
		/// </summary>
		private IDbDataParameter[] GetUpdateParameters() {
			IDbDataParameter[] IDParameters = {
				Database.GetParameter("@IDPLInmarsat", DbType.Guid),
			Database.GetParameter("@IDHopDong", DbType.Guid),
			Database.GetParameter("@SoPL", DbType.AnsiString),
			Database.GetParameter("@NgayKy", DbType.DateTime),
			Database.GetParameter("@TenTau", DbType.String),
			Database.GetParameter("@IDChungLoaiThietBi", DbType.Guid),
			Database.GetParameter("@Serial", DbType.AnsiString),
			Database.GetParameter("@IMN", DbType.AnsiString),
			Database.GetParameter("@TienKyQuy", DbType.Double),
			Database.GetParameter("@GhiChu", DbType.String),
			Database.GetParameter("@NgayThanhLy", DbType.DateTime),
			Database.GetParameter("@LyDoThanhLy", DbType.String)
			
			};
			return IDParameters;
		}

		#endregion

		#region Select methods
		
		
        /// <summary>
        /// Runs the select-all procedure with an empty parameter array, passing 360 and the name
        /// PLInmarsat to ExecuteDataSet, as every select in this class does.
        /// </summary>
        public DataSet SelectAll() {
            IDbDataParameter[] param = {};
            string selectProcedure = SQL_PLInmarsat_SELECTAll;

            return Database.ExecuteDataSet(
                selectProcedure,
                CommandType.StoredProcedure,
                360,
                "PLInmarsat",
                param);
        }
		
		
		public DataSet SelectAll(IDbConnection con, IDbTransaction ts) {
            IDbDataParameter[] param = {};
            string selectProcedure = SQL_PLInmarsat_SELECTAll;

            return Database.ExecuteDataSet(con, ts,           
                selectProcedure,
                CommandType.StoredProcedure,
                360,
                "PLInmarsat",
                param);
		}
		
		public DataSet SelectDynamic(string where, string order) {			
			IDbDataParameter[] param = {
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order),
			};
            return Database.ExecuteDataSet(
                SQL_PLInmarsat_SELECTDYNAMIC, 
                CommandType.StoredProcedure, 360,
                "PLInmarsat", param);
		}
				
		public DataSet SelectDynamic(string where, string order, System.Data.IDbConnection con, System.Data.IDbTransaction ts) {			
			IDbDataParameter[] param = {
				Database.GetParameter("@WhereCondition", DbType.String, where),
				Database.GetParameter("@OrderByExpression", DbType.String, order),
			};

			return Database.ExecuteDataSet(con, ts, 
                SQL_PLInmarsat_SELECTDYNAMIC, 
                CommandType.StoredProcedure,
                360, 
                "PLInmarsat", param);
		}
        
        /// <summary>
        /// Lay PLInmarsat theo id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PLInmarsat Get(Guid id) {
            PLInmarsat vt = null;
            // A Guid formats with hyphens, so an id gives text such as
            // IDPLInmarsat='6f9619ff-8b86-d011-b42d-00cf4fc964ff'.
            string wc = string.Format("IDPLInmarsat='{0}'", id); 
            // Reads Tables[0], so the procedure must return at least one table. Only the first row
            // is mapped, and vt stays null when no row matches.
            DataTable tbl = SelectDynamic(wc, "").Tables[0];
            if (tbl.Rows.Count > 0) {
                vt = MappingLocalEntityDataRow.ToEntityPLInmarsat(tbl.Rows[0]);
            }
            return vt;
        }
		#endregion		
	}
}
