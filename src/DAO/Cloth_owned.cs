/*
 * Wraps the DAOData.Cloth_owned record type, whose fields are Id, Id_savegame and Id_cloth, and
 * collects such records in the Cloth_owneds list. The list fetches a DataTable through the DAOData
 * static queries, then Load turns each row into a record that carries the list's single
 * concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO {
[Serializable]
public class Cloth_owned : DAOData.Cloth_owned	
{
	public Cloth_owned() : base() { }
	public Cloth_owned(long id) : base(id) { }
	public Cloth_owned(long id, List<Fields> fields) : base(id, fields) { }	//used within DAO only
	protected internal Cloth_owned(DataRow dr) : base(dr) { }  // used within DAO only

	public Cloth_owned(ConcurrencyOptions concurrency) : base(concurrency) { }
	public Cloth_owned(long id, ConcurrencyOptions concurrency) : base (id, concurrency) { }
	public Cloth_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }	//used within DAO only
	protected internal Cloth_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }  // used within DAO only

    /// <summary>
    /// Public static views of the base class's table name, delimited table name and primary key,
    /// usable when writing SQL for GetBySqlStatement.
    /// </summary>
    public static string LgTableName { get { return LayerGenTableName; } }
    public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

    //used only within DAO
    protected internal bool IsUpdate()
    {
        return _isUpdate;
    }

    public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

    /// <summary>
    /// Passed through to the base constructors; a Cloth_owneds built without arguments uses Ignore.
    /// </summary>
    public enum ConcurrencyOptions
    {
        Ignore = 0,
        Strict = 1,
    }

    public enum Fields
    {
        Id = 0,
        Id_savegame = 1,
        Id_cloth = 2,
    }

} //end class

[Serializable]
public class Cloth_owneds : List<DAO.Cloth_owned> 
{

	/// <summary>
	/// Set once per collection and handed to every record that Load creates, so all records in one
	/// list share it.
	/// </summary>
	private readonly DAO.Cloth_owned.ConcurrencyOptions _concurrency;

	public Cloth_owneds(DAO.Cloth_owned.ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
	}

	public Cloth_owneds() 
	{
		_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
	}

	protected void Load(DataRowCollection dataRows) 
	{
		// Clearing first makes a second load replace the list's contents instead of appending to
		// them.
		this.Clear();
		foreach (DataRow dr in dataRows) 
		{
			this.Add(new DAO.Cloth_owned(dr, _concurrency));
		}
	}

    public void GetBySqlStatement(string sql, params object[] sqlParams) {
        DataTable dt = DAOData.Cloth_owned.GetBySqlStatement(sql, sqlParams);
        // When the query yields null, Load is skipped and the list keeps whatever it held before.
        if (dt != null) {
            Load(dt.Rows);
        }
    }
	
	public void GetAll() 
	{
		DataTable dt = DAOData.Cloth_owned.GetAll();
		if (dt != null) 
		{
			Load(dt.Rows);
		}
    }
} //end of class
} //end namespace
