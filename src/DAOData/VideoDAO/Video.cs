using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace DAOData
{
	public abstract partial class Video
	{

		/// <summary>
		/// Returns all rows from the video table.
		/// </summary>
		internal static DataTable GetAll()
		{
						return GetBySqlStatement("SELECT * FROM [video]"); 
				}

		/// <summary>
		/// Retrieves data from the video table using the supplied SQL Statement and optional SQL parameters.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			int j = 0; //watches for a literal value {n}
			// Counts string arguments only. For example, ("a", 5, "b") maps {0} to @val1, {1} to
			// 5, and {2} to @val2.
			int k = 1; //used to differentiate parameters from one another @valn
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach (Object o in sqlParams)
			{
				if (o is string)
				{ //passed in a string param, remove quotes and convert to parameter value
					// The quoted form must be replaced first. Otherwise the next line would leave
					// '@valN' inside quotes, which SQLite reads as literal text.
					sql = sql.Replace("'{" + j + "}'", "@val" + k);
					// Every occurrence is replaced, so a repeated placeholder shares one
					// parameter.
					sql = sql.Replace("{" + j + "}", "@val" + k);
					parameters.Add("@val" + k, (string)o); // add the parameter to our list
					k++;
				}
				else
				{
					// Invariant culture keeps 1.5 as "1.5" whatever the locale.
					sql = sql.Replace("{" + j + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				j++;
			}

			SqliteConnection dbConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using( SqliteCommand dbCommand = new SqliteCommand() )
			{
				dbCommand.Connection = dbConnection;
				dbCommand.CommandType = CommandType.Text;
				dbCommand.CommandText = sql;
				foreach (KeyValuePair<string, string> param in parameters)
				{ //replace quoted strings with parameter values
					dbCommand.Parameters.AddWithValue(param.Key, param.Value);
				}
					
				try
				{
					using( SqliteDataAdapter adapter = new SqliteDataAdapter() ) 
					{
						using( DataSet dataSetResult = new DataSet() )
						{ 
							adapter.SelectCommand = dbCommand;
							adapter.Fill(dataSetResult);
							// A statement that returns no result set yields null.
							if(dataSetResult.Tables.Count > 0 )
								return dataSetResult.Tables[0];
						}
					}
				}
				catch ( Exception ex )
				{
					// Wraps the sql exception
					throw new Exception("SQL: " + dbCommand.CommandText, ex);
				}
			}
			
			return null; //failed to find results
		}
	}
}
