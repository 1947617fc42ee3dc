/*
 * Shares one static SQLite connection, built and opened on the first request and reopened whenever
 * a later request finds it not open.
 */
using Mono.Data.Sqlite;
using System.Data;

namespace DAO
{
    public static class SingletonConnection
    {

        public static SqliteConnection connection = null;

        public static SqliteConnection getConnection(string connect_string)
        {
            // Only the first call's connect string is used; later calls ignore theirs.
            if (connection == null)
            {
                connection = new SqliteConnection(connect_string);
                connection.Open();
            }

            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            return connection;
        }
    }
}
