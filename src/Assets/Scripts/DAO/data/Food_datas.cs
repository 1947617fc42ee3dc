using System;
using System.Collections.Generic;
using System.Data;

namespace DAO 
{
/// <summary>
/// Food_datas represents a collection of Food_data objects which
/// correspond to a collection of records in the database.  You can add, remove
/// and dynamically query the database using the 'GetBySqlStatement' method
/// 
/// Create on: 7/10/2013
/// </summary>
[Serializable]
public class Food_datas : List<Food_data>
{
	private readonly Food_data.ConcurrencyOptions _concurrency;

	/// <summary>
	/// Optional constructor that allows specification of concurrency
	/// </summary>
	public Food_datas(Food_data.ConcurrencyOptions concurrency)
	: base()
	{
		_concurrency = concurrency;
	}
	
	/// <summary>
	/// Default constructor - ignore optimistic concurrency
	/// </summary>
	public Food_datas()
	: base()
	{
		_concurrency = Food_data.ConcurrencyOptions.Ignore;
	}
	
	/// <summary>
	/// A helper method that iterates each data row and adds a
	/// Food_data based on the contents of the data row to this collection.
	/// </summary>
	protected void Load(DataRowCollection dataRows) 
	{
		this.Clear();
		foreach (DataRow row in dataRows) 
		{
			Add(new Food_data(row, _concurrency));
		}
	}
	

	/// <summary>
	/// GetBySqlStatement Dynamic sql query against 'Foods' table.  Replaces entire collection.
	/// Create on: 7/10/2013
	/// </summary>
	public void GetBySqlStatement(string sql, params object[] sqlParams) 
	{
		DataTable dataTable = Food_data.GetBySqlStatement(sql, sqlParams);
		if (dataTable != null) 
		{
			this.Load(dataTable.Rows);
		}
	}

	/// <summary>
	/// GetAll - Select all rows.  Replaces entire collection.
	/// Create on: 7/10/2013
	/// </summary>
	public void GetAll()
	{
		DataTable dataTable = Food_data.GetAll();
		if (dataTable != null)
		{
			this.Load(dataTable.Rows);
		}
	}
}
}
