// Stand-in for the maker's framework (GALRIVAN.Interface), which cannot be had:
// only the members that the DAOs call.
using System;
using System.Data;

namespace GALRIVAN.Interface
{
    public interface IDatabase
    {
        IDbDataParameter GetParameter(string name, DbType type);
        IDbDataParameter GetParameter(string name, DbType type, object value);
        IDbDataParameter GetParameter(string name, object value);

        int ExecuteNonQuery(CommandType type, string sql, params IDbDataParameter[] parameters);
        int ExecuteNonQuery(IDbConnection con, IDbTransaction ts, CommandType type, string sql, params IDbDataParameter[] parameters);

        DataSet ExecuteDataSet(string sql, CommandType type, int timeout, string tableName, params IDbDataParameter[] parameters);
        DataSet ExecuteDataSet(IDbConnection con, IDbTransaction ts, string sql, CommandType type, int timeout, string tableName, params IDbDataParameter[] parameters);

        /// <summary>The key for every insert.</summary>
        Guid GetGUID();
    }
}
