/*
 * Rewrites numbered placeholders in a SQL string, then runs it as a non-query on a shared SQLite
 * connection and returns the count the provider reports. String arguments become bound parameters,
 * and other values are written into the SQL text.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System;

namespace DAO
{
    public static class SQL
    {
        public static string DBPATH = string.Empty;

        public static int ExecuteNonQuery(string sql, params object[] sqlParams)
        {

            int counter = 0;
            int counter2 = 1;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Iterate through SQL Parameters

			foreach (object obj in sqlParams)
			{
				// The quoted form '{x}' is replaced first so its quotes are removed. For example,
				// "SET a='{0}' WHERE id={1}" with ("x", 5) becomes "SET a=@val1 WHERE id=5".
				if (obj is string)
				{
					// Parameter Qualifier [ '{x}' ] so we single quote the string
					sql = sql.Replace("'{" + counter + "}'", "@val" + counter2);
					// Parameter Qualifier [ {x} ] so we DO NOT single quote the string
					sql = sql.Replace("{" + counter + "}", "@val" + counter2);
					dict.Add("@val" + counter2, (string)obj);
					++counter2;
				}
				else
				{
					// Invariant culture keeps decimals such as 1.5 written with a dot whatever the
					// machine locale.
					sql = sql.Replace("{" + counter + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				counter += 1;
			}
            // Only the command sits in the using block, so the shared connection stays open after
            // the call.
            SqliteConnection cn = SingletonConnection.getConnection(DAOData.Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {

                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> kvp in dict)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }

                return cmd.ExecuteNonQuery();
            }
        }
    }
}
