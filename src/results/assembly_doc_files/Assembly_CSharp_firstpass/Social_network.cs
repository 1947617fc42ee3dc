using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Data;
using System.Data.Common;

namespace DAO
{

	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[Serializable]
	public class Social_network : DAOData.Social_network
	{
		public Social_network() : base()
		{
		}

		public Social_network(long id) : base(id)
		{
		}

		public Social_network(long id, List<Fields> fields) : base(id, fields)
		{
		}

		protected internal Social_network(DataRow dr) : base(dr)
		{
		}

		public Social_network(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Social_network(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Social_network(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		protected internal Social_network(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		/// <summary>
		/// Gets the name of the table associated with this C# object (i.e. Social_network).
		/// </summary>
		/// <value>The name of the layer generated table.</value>
		public static string LgTableName => LayerGenTableName;

		/// <summary>
		/// Gets the name of the delimited table associated with this C# object (i.e. Social_network).
		/// </summary>
		/// <value>The name of the layer generated delimited table.</value>
		public static string LgTableNameDelimited => LayerGenTableNameDelimited;


		/// <summary>
		/// Determines if this object's underlying data is associated with a row in the database table.
		/// </summary>
		/// <returns>Will return true if there is a row in the database that this object refers to. False if the row was deleted or this data was never saved to the database (i.e. new object).</returns>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		/// <summary>
		/// Gets the name of the primary key field in the database (i.e. social_network).
		/// </summary>
		/// <value>System.String.</value>
		public static string LgPrimaryKeyName => LayerGenPrimaryKey;

		/// <summary>
		/// Indicates whether or not to use concurrency logic with the database table.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// An enum for all field names in the database (both internal and user defined).
		/// </summary>
		public enum Fields
		{
			Id,
			Id_savegame,
			Youtuber_id,
			Message,
			Photo_id,
			Date
		}


	}
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[Serializable]
	public class Social_networks : List<Social_network>
	{
		/// <summary>
		/// The concurrency setting for every C# object in this list.
		/// </summary>
		readonly Social_network.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Creates a new object that is backed by a database table.
		/// </summary>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		public Social_networks(Social_network.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Creates a new object that is backed by a database table.
		/// </summary>
		public Social_networks()
		{
			_concurrency = Social_network.ConcurrencyOptions.Ignore;
		}



		/// <summary>
		/// Extracts a database table's rows and adds them to this list.
		/// </summary>
		/// <param name="dataRows">An ADO.NET DataRowCollection.</param>
		protected void Load(DataRowCollection dataRows)
		{
			Clear();
			foreach (DataRow dataRow in dataRows)
			{
				Add(new Social_network(dataRow, _concurrency));
			}
		}

		/// <summary>
		/// Assigns a SQL statement which will load this list with all database rows.
		/// </summary>
		/// <param name="sql">The data defined by the SQL statement will be loaded into this list.</param>
		/// <param name="sqlParams">A variable length list of SQL parameters to add to the SQL statement, these will automatically be delimited with single quotes. NOTE: 
		/// TO MUCH USE OF THIS METHOD WILL CAUSE UNOPTIMIZED SQL STATEMENTS. YOU SHOULD NEVER USE THIS METHOD TO ADD PARAMTERS 
		/// THAT ARE NUMERIC. YOU SHOULD ONLY USE THIS METHOD FOR STRING PARAMETERS THAT CANNOT GET PASSED IN NORMALLY!</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dataSet = DAOData.Social_network.GetBySqlStatement(sql, sqlParams);
			if (dataSet != null)
				Load(dataSet.Rows);
		}


		/// <summary>
		/// Loads this list with all data from the underlying database table.
		/// </summary>
		public void GetAll()
		{
			DataTable dataSet = DAOData.Social_network.GetAll();
			if (dataSet != null)
				Load(dataSet.Rows);
		}


	}
}
