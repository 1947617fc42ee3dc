/*
 * Maps rows of the action_card_owned SQLite table to objects holding an id key and four long
 * columns. Records can be loaded by key, from a DataRow or by ad-hoc SQL, and written back with
 * Save and Delete. Each constructor builds the same per-field null map and column-name map, then
 * either leaves a blank record for insertion or loads one through Get or Fill. Property setters
 * and SetNull mark the object dirty, and Save chooses INSERT or UPDATE by whether the record came
 * from the database. When a concurrency option other than Ignore is chosen, a byte snapshot of the
 * loaded values is kept and checked against a fresh read before each UPDATE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Action_card_owned.Fields;
using ConcurrencyOptions = DAO.Action_card_owned.ConcurrencyOptions;


namespace DAOData
{
/// <summary>
/// This is an Object that represents a record in the action_card_owned table
/// </summary>
[Serializable]
public abstract class Action_card_owned
{
	#region Builtin methods (GetByPrimaryKey,GetList,GetMaxPrimaryKey,Reload,Delete,Save)

	protected const string LayerGenTableName = @"action_card_owned";
	protected const string LayerGenTableNameDelimited = @"[action_card_owned]";
	private const string LayerGenFieldNames = @"[active],[card_read],[id_card],[id_savegame]";
	private const string LayerGenValueNames = @"@val1,@val2,@val3,@val4";
	/// <summary>
	/// Name of the key column, used as the map entry for Fields.Id and as the column Get reads the
	/// key from.
	/// </summary>
	protected const string LayerGenPrimaryKey = @"id";
	private long _id;
	private long _id_card;
	private long _id_savegame;
	private long _card_read;
	private long _active;

	/// <summary>
	/// Raised by every property setter and by SetNull; Save does nothing while it is false.
	/// </summary>
	private bool _isDirty;
	private readonly string _connectionString;
	/// <summary>
	/// False for a record not yet in the table, so Save inserts; true once loaded or inserted, so
	/// Save updates. Delete sets it back to false.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// True when only some columns were loaded, either through a non-empty field list or a DataRow
	/// lacking a column; Save then refuses to write unless forced.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Snapshot of the five values as last read or written, taken only when concurrency is not
	/// Ignore; IsDataEqual compares it with the row now in the database.
	/// </summary>
	private byte[] _concurrencyArray;
	private readonly ConcurrencyOptions _concurrency;
	/// <summary>
	/// True means the field is written as NULL and reported by IsNull; every field starts true and
	/// each setter clears its own entry.
	/// </summary>
	private readonly Dictionary<Fields, bool> _nullDictionary;
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	/// <summary>
	/// Key bound into the UPDATE's WHERE clause; it is refreshed after each load, insert and
	/// successful update.
	/// </summary>
	private long _oldPrimaryKeyValue;


    /// <summary>
    /// Field initializers run before constructor bodies, so this value is ready when the
    /// constructors copy it into _connectionString.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();
	//Builtin methods
	#region User Constructors
	protected Action_card_owned()
	{
		// Blank record for insertion: every field is flagged null, the key stays 0 and concurrency
		// is Ignore, so the first Save runs an INSERT and binds NULL for any field never set.
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate=false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		 // With _id still 0 this records 0; the insert path in Save replaces it with the generated
		 // key.
		 _oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Loads every column of the row with this key; a missing row reaches the caller as an
	/// Exception whose inner exception is DAO.RowNotFoundException.
	/// </summary>
	protected Action_card_owned(long id)
	{
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate=true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		// Get must run after both maps are built, because it calls SetNull and UnsetNull, which
		// index _nullDictionary; it also clears the _isDirty that its setter calls raise.
		Get(id);
		 _oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Loads only the listed columns plus id. A non-empty list makes the object read-only, because
	/// the unloaded columns are flagged null and a full UPDATE would write NULL over them. A null
	/// or empty list loads everything.
	/// </summary>
	protected Action_card_owned(long id, List<Fields> fields)
	{
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate=true;
		_isDirty = false;
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		Get(id, fields);
		 _oldPrimaryKeyValue = _id;
	}

    /// <summary>
    /// Builds the object from a row already fetched, for example from GetBySqlStatement; _isDirty
    /// is cleared after Fill because Fill goes through the setters.
    /// </summary>
    protected Action_card_owned(DataRow dr)
    {
        _concurrency = ConcurrencyOptions.Ignore;
        _isUpdate = true;
		// Fill may still turn this on if the row's table lacks any of the five columns.
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
        Fill(dr);
        _isDirty = false;
		 _oldPrimaryKeyValue = _id;
    }

	/// <summary>
	/// Same as the parameterless constructor but with the chosen concurrency; no snapshot exists
	/// until Save inserts the row and takes one.
	/// </summary>
	protected Action_card_owned(ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;
		_isUpdate=false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		 _oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Same load as the single-key constructor; with a concurrency option other than Ignore, Get
	/// also stores the snapshot.
	/// </summary>
	protected Action_card_owned(long id, ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;
		_isUpdate=true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		Get(id);
		 _oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Partial load as above, plus the chosen concurrency option for the snapshot.
	/// </summary>
	protected Action_card_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;
		_isUpdate=true;
		_isDirty = false;
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
		Get(id, fields);
		 _oldPrimaryKeyValue = _id;
	}

    /// <summary>
    /// DataRow load as above; Fill takes the snapshot when concurrency is not Ignore.
    /// </summary>
    protected Action_card_owned(DataRow dr, ConcurrencyOptions concurrency)
    {
        _concurrency = concurrency;
        _isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
        _nullDictionary = new Dictionary<Fields, bool>();
        _nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_card, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Card_read, true);
		_nullDictionary.Add(Fields.Active, true);
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_card, "id_card");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Card_read, "card_read");
		_internalNameDictionary.Add(Fields.Active, "active");
        Fill(dr);
        _isDirty = false;
		 _oldPrimaryKeyValue = _id;
    }
	#endregion User Constructors

	/// <summary>
	/// The setter is protected and marks the object dirty but leaves the null flag alone, so Fill
	/// and Get clear Fields.Id themselves.
	/// </summary>
	public virtual long Id
	{
		get { return _id; }
		protected set
		{
			_id = value;
			_isDirty = true;
		}
	}

	public virtual long Id_card
	{
		get { return _id_card; }
		set
		{
			// Assigning any value, including 0, clears the null flag so Save binds the value
			// instead of NULL.
			_id_card = value;
			_isDirty = true;
			UnsetNull(Fields.Id_card);
		}
	}

	public virtual long Id_savegame
	{
		get { return _id_savegame; }
		set
		{
			_id_savegame = value;
			_isDirty = true;
			UnsetNull(Fields.Id_savegame);
		}
	}

	public virtual long Card_read
	{
		get { return _card_read; }
		set
		{
			_card_read = value;
			_isDirty = true;
			UnsetNull(Fields.Card_read);
		}
	}

	public virtual long Active
	{
		get { return _active; }
		set
		{
			_active = value;
			_isDirty = true;
			UnsetNull(Fields.Active);
		}
	}

	/// <summary>
	/// Copies each column present in the row's table. A DBNull value flags the field null; a column
	/// missing from the table flags it null and makes the object read-only. Values are unboxed
	/// straight to long, so the row must hold Int64 values.
	/// </summary>
	protected void Fill(DataRow dr)
	{
		if(HasField(_internalNameDictionary[Fields.Id], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id]].Equals(DBNull.Value))
			{
		    	SetNull(Fields.Id);
		    }
		    else
		    {
		    	// Id goes through the protected setter, which does not touch the null map, so the
		    	// flag is cleared on the next line.
		    	this.Id = (long)dr[_internalNameDictionary[Fields.Id]];
		    	UnsetNull(Fields.Id);
		    }
        }
        else
        {
			// For a row from a query selecting only id_card, this branch runs for the other four
			// fields and Save(false) will then throw.
			_isReadOnly = true;
			SetNull(Fields.Id);
		}
		if(HasField(_internalNameDictionary[Fields.Id_card], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id_card]].Equals(DBNull.Value))
			{
		    	SetNull(Fields.Id_card);
		    }
		    else
		    {
		    	this.Id_card = (long)dr[_internalNameDictionary[Fields.Id_card]];
		    	UnsetNull(Fields.Id_card);
		    }
        }
        else
        {
			_isReadOnly = true;
			SetNull(Fields.Id_card);
		}
		if(HasField(_internalNameDictionary[Fields.Id_savegame], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id_savegame]].Equals(DBNull.Value))
			{
		    	SetNull(Fields.Id_savegame);
		    }
		    else
		    {
		    	this.Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
		    	UnsetNull(Fields.Id_savegame);
		    }
        }
        else
        {
			_isReadOnly = true;
			SetNull(Fields.Id_savegame);
		}
		if(HasField(_internalNameDictionary[Fields.Card_read], dr))
		{
			if(dr[_internalNameDictionary[Fields.Card_read]].Equals(DBNull.Value))
			{
		    	SetNull(Fields.Card_read);
		    }
		    else
		    {
		    	this.Card_read = (long)dr[_internalNameDictionary[Fields.Card_read]];
		    	UnsetNull(Fields.Card_read);
		    }
        }
        else
        {
			_isReadOnly = true;
			SetNull(Fields.Card_read);
		}
		if(HasField(_internalNameDictionary[Fields.Active], dr))
		{
			if(dr[_internalNameDictionary[Fields.Active]].Equals(DBNull.Value))
			{
		    	SetNull(Fields.Active);
		    }
		    else
		    {
		    	this.Active = (long)dr[_internalNameDictionary[Fields.Active]];
		    	UnsetNull(Fields.Active);
		    }
        }
        else
        {
			_isReadOnly = true;
			SetNull(Fields.Active);
		}
        // Taken after all five fields are set, so the snapshot reflects the row exactly as loaded.
        if (_concurrency != ConcurrencyOptions.Ignore)
        {
            _concurrencyArray = GetSerializedObject(this);
        }
    }
    /// <summary>
    /// Linear, case-sensitive scan of the reader's column names, needed because a partial SELECT
    /// returns only some columns.
    /// </summary>
    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
        for (int i = 0; i < reader.FieldCount; i++)
        {
            if (reader.GetName(i) == fieldName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The DataRow version checks the owning table's column collection instead.
    /// </summary>
    protected bool HasField(string fieldName, DataRow row)
    {
        return row.Table.Columns.Contains(fieldName);
    }
	#region Data access
	/// <summary>
	/// Builds the column list. A null or empty list selects *; otherwise id is always first, then
	/// each listed column. For fields [Active, Id_card] the list is [id],[active],[id_card] once
	/// the trailing comma is trimmed.
	/// </summary>
	protected void Get(long id, List<Fields> fields)
	{
		string fieldList = String.Format("[{0}],", _internalNameDictionary[Fields.Id]);
		if (fields == null || fields.Count == 0)
		{
			fieldList = "*";
		}
		else
		{
			foreach (Fields ff in fields)
			{
				fieldList += String.Format("[{0}],", _internalNameDictionary[ff]);
			}
			fieldList = fieldList.TrimEnd(new char[] {','});
		}
		//build sql statement
		string sqlCommand = "SELECT " + fieldList + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
		// The command is disposed by the using block, but the connection comes from
		// DAO.SingletonConnection and is not closed here.
		var _connection = DAO.SingletonConnection.getConnection(_connectionString);
		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sqlCommand;
			cmd.Connection = _connection;
    		try
    		{
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // This exception is thrown inside the try, so callers receive it wrapped as
                    // the inner exception of the generic Exception built in the catch below.
                    if (!reader.HasRows)
                    {
                        throw new DAO.RowNotFoundException("action_card_owned: Could not find row with id of " + id);
                    }

                    while (reader.Read()) // this will actually only loop once because we are selecting on primary key
                    {
                        Id = (long) (reader[LayerGenPrimaryKey]);
                        UnsetNull(Fields.Id);
                        // A column absent from a partial SELECT is treated the same as a NULL
                        // value.
                        if (!HasField("id_card", reader) || reader.IsDBNull(reader.GetOrdinal("id_card")))
                        {
                            SetNull(Fields.Id_card);
                        }
                        else
                        {
                            Id_card = (long) (reader["id_card"]);
                            UnsetNull(Fields.Id_card);
                        }
                        if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                        {
                            SetNull(Fields.Id_savegame);
                        }
                        else
                        {
                            Id_savegame = (long) (reader["id_savegame"]);
                            UnsetNull(Fields.Id_savegame);
                        }
                        if (!HasField("card_read", reader) || reader.IsDBNull(reader.GetOrdinal("card_read")))
                        {
                            SetNull(Fields.Card_read);
                        }
                        else
                        {
                            Card_read = (long) (reader["card_read"]);
                            UnsetNull(Fields.Card_read);
                        }
                        if (!HasField("active", reader) || reader.IsDBNull(reader.GetOrdinal("active")))
                        {
                            SetNull(Fields.Active);
                        }
                        else
                        {
                            Active = (long) (reader["active"]);
                            UnsetNull(Fields.Active);
                        }
                    }

                    // The setters above marked the object dirty; clearing it here means a freshly
                    // loaded object is not written back until something changes.
                    _isDirty = false;
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                }
            }
            catch (Exception _ex)
			{
				// Wraps any failure with the SQL text that was run, keeping the original as the
				// inner exception.
				throw new Exception("SQL: " + cmd.CommandText, _ex);
			}
		}
	}
	private void Get(long id)
	{
		Get(id, null);
	}

	/// <summary>
	/// Does not mark the object dirty, since it runs beside a setter or during loading.
	/// </summary>
	private void UnsetNull(Fields field)
	{
		_nullDictionary[field] = false;
	}

	/// <summary>
	/// Public way to store NULL in a column; it marks the object dirty so the next Save writes
	/// NULL. The stored long stays in memory but Save ignores it while the field is flagged.
	/// </summary>
	public void SetNull(Fields field)
	{
		_isDirty = true;
		_nullDictionary[field] = true;
	}

	public bool IsNull(Fields field)
	{
		return _nullDictionary[field];
	}

	/// <summary>
	/// Flags the four data columns null and records the current key; after Delete, a later Save
	/// inserts a row with NULL in any column not set again.
	/// </summary>
	private void ResetToDefault()
	{
		_nullDictionary[Fields.Id_card] = true;
		_nullDictionary[Fields.Id_savegame] = true;
		_nullDictionary[Fields.Card_read] = true;
		_nullDictionary[Fields.Active] = true;
		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Deletes by the current _id; a key matching no row affects nothing and raises no error here.
	/// Afterwards the object is clean with _isUpdate false, so it behaves like a new record.
	/// </summary>
	public void Delete()
	{
		//build sql statement
		string sqlCommand = "DELETE FROM [action_card_owned] WHERE [id]=" + _id;
		var _connection = DAO.SingletonConnection.getConnection(_connectionString);
		using(SqliteCommand cmd = new SqliteCommand())
		{
			cmd.Connection = _connection;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sqlCommand;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception _ex)
			{
				throw new Exception("SQL: " + cmd.CommandText, _ex);
			}
		}
		ResetToDefault();
		_isDirty = false;
		_isUpdate = false;
	}
	public void Save()
	{
		Save(false);
	}
	public void Save(bool forceSave)
	{
		// Nothing is written unless a setter or SetNull has run since the last load or save.
		if (!_isDirty)
		{
			// nothing to save
			return;
		}
		// forceSave bypasses the read-only guard, writing NULL for any column that was not loaded.
		if (_isReadOnly && !forceSave)
		{
			throw new DAO.ReadOnlyException("action_card_owned is in a read-only state because only partial fields have been loaded!");
		}
		if (! _isUpdate)
		{
			//build sql statement
			string sqlCommand;
            // The trailing SELECT last_insert_rowid() makes ExecuteScalar return the key SQLite
            // assigned. id is not in the column list, so a key set through Id is not inserted.
            sqlCommand = "INSERT INTO [action_card_owned] ([active],[card_read],[id_card],[id_savegame]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
			var _connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				try
				{
					cmd.Connection = _connection;
					cmd.CommandType = CommandType.Text;
	                cmd.CommandText = sqlCommand;
					// Each parameter is bound to DBNull when its field is flagged null, otherwise
					// to the stored long.
					cmd.Parameters.Add(IsNull(Fields.Active) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _active});
	                cmd.Parameters.Add(IsNull(Fields.Card_read) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _card_read});
	                cmd.Parameters.Add(IsNull(Fields.Id_card) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_card});
	                cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _id_savegame});
					object _result = cmd.ExecuteScalar();
			        // The cast assumes the scalar comes back as a boxed long.
			        _id = (long)_result;
	                _oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
	                if (_concurrency != ConcurrencyOptions.Ignore)
	                {
	                    _concurrencyArray = GetSerializedObject(this);
	                }
				}
				catch (Exception _ex)
				{
					// Errors whose message contains "is full" go to
					// SqliteDatabase.HandleDiskFullException instead of being rethrown; since the
					// failing call came before the assignments above, _id and _isDirty keep their
					// old values.
					if (_ex.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException)_ex);
                    }
					else
                    {
                        throw new Exception("SQL: " + cmd.CommandText, _ex);
                    }
				}
			}
		}
		else
		{
			//build sql statement
			string sqlCommand;
			// @val5 is bound to _oldPrimaryKeyValue, so the row updated is the one loaded or last
			// saved.
			sqlCommand = "UPDATE [action_card_owned] SET [active]=@val1,[card_read]=@val2,[id_card]=@val3,[id_savegame]=@val4 WHERE id=@val5";
			var _connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = _connection;
				cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlCommand;
				cmd.Parameters.Add(IsNull(Fields.Active) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _active});
                cmd.Parameters.Add(IsNull(Fields.Card_read) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _card_read});
                cmd.Parameters.Add(IsNull(Fields.Id_card) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_card});
                cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _id_savegame});
                cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
                // The check runs before the try, so DAO.OutOfSyncException reaches the caller
                // unwrapped and nothing is written.
                if (_concurrency != ConcurrencyOptions.Ignore)
                {
                    if (!IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException("action_card_owned: Row is out of sync with database! Changes not written to database!");
                    }
                }
				try
				{
					cmd.ExecuteNonQuery();
			        // The new snapshot and cleared flag make the next Save a no-op until something
			        // changes again.
			        _oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
	                if (_concurrency != ConcurrencyOptions.Ignore)
	                {
	                    _concurrencyArray = GetSerializedObject(this);
	                }
				}
                catch (Exception _ex)
                {
                    if (_ex.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException)_ex);
                    }
                    else
                    {
                        throw new Exception("SQL: " + cmd.CommandText, _ex);
                    }
                }
            }
		}
	}

	/// <summary>
	/// Returns every row of the table as a DataTable whose rows can be passed to the DataRow
	/// constructors.
	/// </summary>
	internal static DataTable GetAll()
	{
		return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited + "");
	}

	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
        int i = 0;
        int paramterCounter = 1;
        Dictionary<string, string> sqlLiteReplacements = new Dictionary<string, string>();
        foreach (object o in sqlParams)
        {
            //Sqlite Part
            if (o is string)
            {
                sql = sql.Replace("'{" + i + "}'", "@val" + paramterCounter);
                sql = sql.Replace("{" + i + "}", "@val" + paramterCounter);
                
                sqlLiteReplacements.Add("@val" + paramterCounter, (string) o);
                paramterCounter += 1;
            }

            else
            {
                sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
            }

            i++;
        }
        // The method is static, so it reads the connection string from Universal directly instead
        // of from an instance field.
        var _connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

        using (SqliteCommand cmdSqlite = new SqliteCommand())
        {
            cmdSqlite.Connection = _connection;
            cmdSqlite.CommandType = CommandType.Text;
            cmdSqlite.CommandText = sql;
            foreach (var kvp in sqlLiteReplacements)
                cmdSqlite.Parameters.AddWithValue(kvp.Key, kvp.Value);
            try
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                {
                    using (DataSet ds = new DataSet())
                    {
                        adapter.SelectCommand = cmdSqlite;
                        adapter.Fill(ds);
                        // Returns the first result table, or null further down when the query
                        // produced none.
                        if (ds.Tables.Count > 0)
                        {
                            return ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                throw new Exception("SQL: " + cmdSqlite.CommandText, _ex);
            }
        }

        return null;
	}

    /// <summary>
    /// Concatenates the five values as 8-byte blocks in the order Id, Id_card, Id_savegame,
    /// Card_read, Active, giving 40 bytes. Null flags are not included, so a null field contributes
    /// whatever long it holds.
    /// </summary>
    private byte[] GetSerializedObject(Action_card_owned cls)
    {
        byte[] Id = ObjectToByteArray(cls.Id);
        byte[] Id_card = ObjectToByteArray(cls.Id_card);
        byte[] Id_savegame = ObjectToByteArray(cls.Id_savegame);
        byte[] Card_read = ObjectToByteArray(cls.Card_read);
        byte[] Active = ObjectToByteArray(cls.Active);
        byte[] b = new byte[Id.Length + Id_card.Length + Id_savegame.Length + Card_read.Length + Active.Length];
        Array.Copy(Id, 0, b, 0, Id.Length);
		Array.Copy(Id_card, 0, b, 0 + Id.Length, Id_card.Length);
		Array.Copy(Id_savegame, 0, b, 0 + Id.Length + Id_card.Length, Id_savegame.Length);
		Array.Copy(Card_read, 0, b, 0 + Id.Length + Id_card.Length + Id_savegame.Length, Card_read.Length);
		Array.Copy(Active, 0, b, 0 + Id.Length + Id_card.Length + Id_savegame.Length + Card_read.Length, Active.Length);
        return b;
    }

    /// <summary>
    /// Loads the row with the current Id afresh through DAO.Action_card_owned and compares its
    /// bytes with _concurrencyArray. A different length or any differing byte means the row changed
    /// since it was loaded or saved. _concurrencyArray is set whenever concurrency is not Ignore.
    /// </summary>
    protected bool IsDataEqual()
    {
        DAO.Action_card_owned cls = new DAO.Action_card_owned(Id);
        byte[] buffer1 = _concurrencyArray;
        byte[] buffer2 = GetSerializedObject(cls);
        
        if (buffer1.Length != buffer2.Length)
        {
            return false;
        }
        for (int i = 0; i < buffer1.Length; i++)
        {
            if(buffer1[i] != buffer2[i])
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Uses Convert.ToInt64 and BitConverter, which follows the machine's byte order; both
    /// snapshots are built the same way, so comparisons stay consistent. A null argument yields an
    /// empty array.
    /// </summary>
    private byte[] ObjectToByteArray(Object obj)
    {
        if(obj == null)
        {
            return new byte[0];
        }
        return BitConverter.GetBytes(Convert.ToInt64(obj));
    }
	#endregion
	#endregion
}

}
