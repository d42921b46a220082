// Stand-in for the maker's SQL Server data layer, which cannot be had: IDatabase on MariaDB through
// the MySqlConnector package. Only the members that the DAOs call.
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using GALRIVAN.Interface;
using MySqlConnector;

namespace GALRIVAN.Data
{
    public class MariaDbDatabase : IDatabase
    {
        private const string Operand = @"N?'(?:[^']|'')*'|@\w+";
        private static readonly Regex StringChain = new Regex("(?:" + Operand + @")(?:\s*\+\s*(?:" + Operand + "))+");

        /// <summary>The private instance that db/start.sh starts.</summary>
        public const string DefaultConnectionString =
            "Server=127.0.0.1;Port=3307;Database=fensatro;User ID=fensatro;Password=fensatro";

        /// <summary>Connects as the setting FENSATRO_DB says, or else to the private instance.</summary>
        public MariaDbDatabase()
            : this(Environment.GetEnvironmentVariable("FENSATRO_DB") ?? DefaultConnectionString)
        {
        }

        public MariaDbDatabase(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public IDbDataParameter GetParameter(string name, DbType type)
        {
            return new MySqlParameter { ParameterName = name, DbType = type };
        }

        public IDbDataParameter GetParameter(string name, DbType type, object value)
        {
            IDbDataParameter parameter = GetParameter(name, type);
            parameter.Value = value;
            return parameter;
        }

        public IDbDataParameter GetParameter(string name, object value)
        {
            return new MySqlParameter(name, value);
        }

        public int ExecuteNonQuery(CommandType type, string sql, params IDbDataParameter[] parameters)
        {
            using (MySqlConnection con = Open())
            {
                return ExecuteNonQuery(con, null, type, sql, parameters);
            }
        }

        public int ExecuteNonQuery(IDbConnection con, IDbTransaction ts, CommandType type, string sql, params IDbDataParameter[] parameters)
        {
            using (MySqlCommand command = CreateCommand(con, ts, sql, type, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public DataSet ExecuteDataSet(string sql, CommandType type, int timeout, string tableName, params IDbDataParameter[] parameters)
        {
            using (MySqlConnection con = Open())
            {
                return ExecuteDataSet(con, null, sql, type, timeout, tableName, parameters);
            }
        }

        public DataSet ExecuteDataSet(IDbConnection con, IDbTransaction ts, string sql, CommandType type, int timeout, string tableName, params IDbDataParameter[] parameters)
        {
            DataSet data = new DataSet();
            using (MySqlCommand command = CreateCommand(con, ts, sql, type, parameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                command.CommandTimeout = timeout;
                adapter.Fill(data, tableName);
            }
            return data;
        }

        public Guid GetGUID()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// An open connection of its own, with MSSQL added to its sql_mode so that the DAOs' given
        /// T-SQL text (such as [User]) runs as written.
        /// </summary>
        private MySqlConnection Open()
        {
            MySqlConnection con = new MySqlConnection(ConnectionString);
            con.Open();
            using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',MSSQL')", con))
            {
                command.ExecuteNonQuery();
            }
            return con;
        }

        private static MySqlCommand CreateCommand(IDbConnection con, IDbTransaction ts, string sql, CommandType type, IDbDataParameter[] parameters)
        {
            // SQL Server joins strings with +, which MariaDB adds as numbers: such a chain of given text becomes CONCAT.
            if (type == CommandType.Text)
            {
                sql = StringChain.Replace(sql, m => !m.Value.Contains("'") ? m.Value
                    : "CONCAT(" + string.Join(", ", Regex.Matches(m.Value, Operand).Select(o => o.Value)) + ")");
            }
            MySqlCommand command = new MySqlCommand(sql, (MySqlConnection)con, (MySqlTransaction)ts);
            command.CommandType = type;
            foreach (IDbDataParameter parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
