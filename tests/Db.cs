using GALRIVAN.Data;
using MySqlConnector;
using Xunit;

// The tests share one database, and some read whole tables.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALRIVAN.Fensatro.DAO.Tests
{
    /// <summary>
    /// The database that the setting FENSATRO_DB names; db/start.sh starts and loads it.
    /// </summary>
    internal static class Db
    {
        public static readonly MariaDbDatabase Database = new MariaDbDatabase();

        /// <summary>An open connection for the DAOs' transactional overloads.</summary>
        public static MySqlConnection Open()
        {
            MySqlConnection con = new MySqlConnection(Database.ConnectionString);
            con.Open();
            return con;
        }
    }
}
