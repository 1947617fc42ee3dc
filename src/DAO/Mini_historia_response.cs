/*
 * Defines a record type that derives from the DAOData base and only forwards its constructors to
 * it, plus static accessors for the base's table name, delimited table name and primary key name.
 * A companion list type fills itself from query results. Its query methods get a DataTable from
 * the base's static methods and turn each row into a record built with the list's concurrency
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Mono.Data.Sqlite;

	
namespace DAO
{
	[Serializable]
	public class Mini_historia_response : DAOData.Mini_historia_response
	{
		public Mini_historia_response() : base()
		{
		}
		
		public Mini_historia_response( long id ) : base( id )
		{
		}
		
		public Mini_historia_response( long id, List<Fields> fields ) : base( id, fields )
		{
		}
		
		protected internal Mini_historia_response( DataRow dr ) : base( dr )
		{
		}
		
		public Mini_historia_response(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		
		public Mini_historia_response( long id, ConcurrencyOptions concurrency ) : base( id, concurrency )
		{
		}
		
		public Mini_historia_response( long id, List<Fields> fields, ConcurrencyOptions concurrency ) : base( id, fields, concurrency )
		{
		}
		
		protected internal Mini_historia_response( DataRow dr, ConcurrencyOptions concurrency ) : base( dr, concurrency )
		{
		}

	    public static string LgTableName
	    {
	        get
	        {
	            return LayerGenTableName;
	        }
	    }
			
		/// <summary>
		/// Wraps the tablename in delimiters
		/// (i.e. [mini_historia_response])
		/// </summary>
	    public static string LgTableNameDelimited
	    {
	        get
	        {
				return LayerGenTableNameDelimited;
	        }
	    }
		
		/// <summary>
		/// Gives same-assembly and derived code read access to the base's _isUpdate flag.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		
		#region Custom Code

        #endregion Custom Code

        #region Primary Key
       
		public static string LgPrimaryKeyName
		{
		    get
		    {
                return LayerGenPrimaryKey;
		    }
		}
		
		#endregion Primary Key

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Each member has a fixed number from 0 to 3. Constructors that take a List&lt;Fields&gt;
		/// pass the list to the base unchanged.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_minihistoria = 1,
			Date_response = 2,
			Response = 3
		}

	}
	
	[Serializable]
	public class Mini_historia_responses : List<Mini_historia_response>
	{
		/// <summary>
		/// Set once in a constructor and passed to every record that Load creates.
		/// </summary>
		private readonly Mini_historia_response.ConcurrencyOptions _concurrency;
		
		public Mini_historia_responses( Mini_historia_response.ConcurrencyOptions concurrency )
		{
			_concurrency = concurrency;
		}
		
		public Mini_historia_responses()
		{
			// Without an argument the list uses Ignore.
			_concurrency = Mini_historia_response.ConcurrencyOptions.Ignore;
		}
		
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means each query replaces the earlier results. An empty row
			// collection leaves the list empty.
			Clear();
			foreach (DataRow dr in dataRows)
			{
				Add(new Mini_historia_response(dr, _concurrency));
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// The SQL text and sqlParams go to the base as given.
			DataTable table = DAOData.Mini_historia_response.GetBySqlStatement(sql, sqlParams);
			// If the base returns null, Load is skipped, so the list keeps whatever it held
			// before.
			if (table != null)
			{
				Load(table.Rows);
			}
		}
		
		/// <summary>
		/// Gets all rows from the Mini_historia_response table.
		/// </summary>
		public void GetAll()
		{
			DataTable table = DAOData.Mini_historia_response.GetAll();
			if (table != null)
			{
				Load(table.Rows);
			}
		}
	}
}
