/*
 * Maps one row of the cloth_owned SQLite table (key id, plus id_cloth and id_savegame) to an
 * object that can be loaded, edited, saved or deleted. Constructors either start an unsaved
 * object, load a row by id through Get, or copy a DataRow through Fill. Setters and SetNull mark
 * the object dirty and keep per-field null flags, which Save uses to choose between a value and
 * DBNull. Save issues an INSERT or an UPDATE depending on _isUpdate. All statements run on the
 * connection returned by DAO.SingletonConnection. When a concurrency option other than Ignore is
 * given, a byte snapshot taken after each load or save is compared with a fresh read of the row
 * before every UPDATE.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;

namespace DAOData {

[Serializable]
public abstract class Cloth_owned 
{
	protected const string LayerGenTableName = "cloth_owned";
	protected const string LayerGenTableNameDelimited = "[cloth_owned]";
	private const string LayerGenFieldNames = "[id_cloth],[id_savegame]";
	private const string LayerGenValueNames = @"@val1,@val2";

	/// <summary>
	/// Column name of the key. It is used as the Id entry of the name dictionary and to read the
	/// key straight from the reader in Get.
	/// </summary>
	protected const string LayerGenPrimaryKey = "id";

	private long _id;
	private long _id_savegame;
	private long _id_cloth;
	/// <summary>
	/// Set by every setter and by SetNull. While it is false, Save returns without touching the
	/// database.
	/// </summary>
	private bool _isDirty;
	private readonly string _connectionString;
    /// <summary>
    /// True when the object stands for an existing row, so Save issues UPDATE; false makes Save
    /// INSERT. Delete sets it back to false.
    /// </summary>
    protected bool _isUpdate;
    /// <summary>
    /// Set when only some columns were loaded. Save then refuses to write unless forced, because
    /// its UPDATE always writes both data columns.
    /// </summary>
    private bool _isReadOnly;
	
	/// <summary>
	/// Snapshot of Id, Id_savegame and Id_cloth as 24 bytes (three 8-byte longs). It is only taken
	/// when concurrency is not Ignore.
	/// </summary>
	private byte[] _concurrencyArray;
	private readonly DAO.Cloth_owned.ConcurrencyOptions _concurrency;

	/// <summary>
	/// Per-field null flags, all starting true. The long fields cannot hold null, so this flag
	/// alone decides whether Save writes DBNull or the value.
	/// </summary>
	private readonly Dictionary<DAO.Cloth_owned.Fields, bool> _nullDictionary;

	/// <summary>
	/// Maps each field to its column name, for building SELECT lists and looking up DataRow
	/// columns.
	/// </summary>
	private readonly Dictionary<DAO.Cloth_owned.Fields, string> _internalNameDictionary;
	
	/// <summary>
	/// Key used in the WHERE of UPDATE, refreshed after every load and save so the row is found
	/// under the key it was read with.
	/// </summary>
	private long _oldPrimaryKeyValue;

	/// <summary>
	/// Field initializers run before the constructor bodies, so this value is already set when the
	/// constructors copy it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();

    /// <summary>
    /// New unsaved object with concurrency ignored and _id left at 0. The first Save inserts.
    /// </summary>
    protected Cloth_owned() 
	{
		_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
        _isReadOnly = false;

		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		_oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Loads the row with this id. A missing row surfaces as a plain Exception carrying the SQL
    /// text, whose inner exception is RowNotFoundException, because Get rewraps everything it
    /// catches.
    /// </summary>
    protected Cloth_owned(long id) 
    {
		_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
        _isReadOnly = false;

		_connectionString = ConnectionString;

		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	
	//Partial Construction constructor
	protected Cloth_owned(long id, List<DAO.Cloth_owned.Fields> fields) 
	{
		_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
       
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	//used internally only
	protected Cloth_owned(DataRow dr) 
	{
		_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isReadOnly = false;

		_connectionString = ConnectionString;

		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Fill(dr);
		// Fill goes through the setters, which mark the object dirty, so the flag is cleared
		// afterwards.
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}

    /// <summary>
    /// Like the parameterless constructor, but with a chosen concurrency option. No snapshot exists
    /// until the first Save.
    /// </summary>
    protected Cloth_owned(DAO.Cloth_owned.ConcurrencyOptions concurrency) 
    {
		_concurrency = concurrency;
		_isUpdate = false;
		_isDirty = false;
        _isReadOnly = false;

		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		_oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Loads the full row by id, like the id-only constructor, but keeps the given concurrency
    /// option, so Get takes a snapshot when that option is not Ignore.
    /// </summary>
    protected Cloth_owned(long id, DAO.Cloth_owned.ConcurrencyOptions concurrency) 
    {
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
        _isReadOnly = false;

		_connectionString = ConnectionString;

		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	
	//Partial Construction constructor
	protected Cloth_owned(long id, List<DAO.Cloth_owned.Fields> fields, DAO.Cloth_owned.ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
       
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	//used internally only
	protected Cloth_owned(DataRow dr, DAO.Cloth_owned.ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;

		_connectionString = ConnectionString;

		_nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>
			{
				{DAO.Cloth_owned.Fields.Id, true},
				{DAO.Cloth_owned.Fields.Id_savegame, true},
				{DAO.Cloth_owned.Fields.Id_cloth, true},
			};

		_internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>
			{
				{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"},
				{DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"},
			};

		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}

    /// <summary>
    /// The setter is protected and leaves the null flag alone. Fill and Get clear it themselves
    /// after assigning.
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
	/// <summary>
	/// Assigning any value, including 0, clears the null flag, so Save writes the value rather than
	/// NULL.
	/// </summary>
	public virtual long Id_savegame
    {
        get { return _id_savegame; }
        set 
		{
            _id_savegame = value;
            _isDirty = true;
            UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
        }
    }
	public virtual long Id_cloth
    {
        get { return _id_cloth; }
        set 
		{
            _id_cloth = value;
            _isDirty = true;
            UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
        }
    }

    /// <summary>
    /// For each column there are three cases. A column missing from the table marks the object
    /// read-only and flags the field null. A DBNull value flags the field null. Any other value is
    /// unboxed with a cast to long, which throws if the column does not hold an Int64.
    /// </summary>
    protected void Fill(DataRow dr) 
	{
		if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id], dr))
		{
			if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id]] == DBNull.Value)
			{
				SetNull(DAO.Cloth_owned.Fields.Id);
			}
			else
			{
				Id = (long) dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id]];
				UnsetNull(DAO.Cloth_owned.Fields.Id);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Cloth_owned.Fields.Id);
		}
		if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame], dr))
		{
			if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame]] == DBNull.Value)
			{
				SetNull(DAO.Cloth_owned.Fields.Id_savegame);
			}
			else
			{
				Id_savegame = (long) dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame]];
				UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Cloth_owned.Fields.Id_savegame);
		}
		if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth], dr))
		{
			if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth]] == DBNull.Value)
			{
				SetNull(DAO.Cloth_owned.Fields.Id_cloth);
			}
			else
			{
				Id_cloth = (long) dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth]];
				UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Cloth_owned.Fields.Id_cloth);
		}

        // A snapshot of the values just read lets the next UPDATE detect changes made to the row
        // since this load.
        if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore) 
        {
            _concurrencyArray = GetSerializedObject(this);
        }
    }

	/// <summary>
	/// Linear scan over the reader's column names using ordinal, case-sensitive string equality.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader) 
	{
		for (int i = 0; i < reader.FieldCount; i++) 
		{
			if (reader.GetName(i) == fieldName) return true;
		}
		return false;
	}
	
	protected bool HasField(string fieldName, DataRow row) 
	{
		return (row.Table.Columns.Contains(fieldName));
	}
	
    /// <summary>
    /// Builds the column list starting from [id]. For example, id 5 with fields [Id_cloth] gives
    /// "SELECT [id],[id_cloth] FROM [cloth_owned] WHERE id=5". A null or empty list selects "*".
    /// </summary>
    protected void Get(long id, List<DAO.Cloth_owned.Fields> fields) 
    {
		string sqlFields = @"[id],";
		
		if (fields == null || fields.Count == 0) 
		{
			sqlFields = "*";
		}
		else
		{
			foreach (DAO.Cloth_owned.Fields field in fields)
			{
				sqlFields += "[" + _internalNameDictionary[field] + "],";
			}
			sqlFields = sqlFields.TrimEnd(',');
		}
		
		// The id is a long, so it is concatenated as a plain number.
		string sql = @"SELECT " + sqlFields + " FROM [cloth_owned] WHERE id=" + id;
		
		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		using (var cmd = new SqliteCommand()) 
		{
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			cmd.Connection = conn;
			try 
			{
				using (SqliteDataReader reader = cmd.ExecuteReader()) 
				{
					// Thrown inside the try, so callers receive it wrapped by the catch below.
					if (!reader.HasRows) 
					{
						throw new DAO.RowNotFoundException("cloth_owned: Could not find row with id of " + id);
					}

					// Each returned row overwrites the fields, so if several rows came back, the
					// values of the last one would remain.
					while (reader.Read()) 
					{
						// The id column is always in the select list, so it is read without a
						// HasField check.
						Id = (long) reader[LayerGenPrimaryKey];
						UnsetNull(DAO.Cloth_owned.Fields.Id);
						// Columns that were not selected, as well as NULL columns, are flagged
						// null.
						if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))) 
						{
							SetNull(DAO.Cloth_owned.Fields.Id_savegame);
						}
						else 
						{
							Id_savegame = (long) reader["id_savegame"];
							UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
						}
						if (!HasField("id_cloth", reader) || reader.IsDBNull(reader.GetOrdinal("id_cloth"))) 
						{
							SetNull(DAO.Cloth_owned.Fields.Id_cloth);
						}
						else 
						{
							Id_cloth = (long) reader["id_cloth"];
							UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
						}
					}

                    // The setters above marked the object dirty, so a freshly loaded object would
                    // otherwise count as modified.
                    _isDirty = false;
                    if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore) 
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
				}
			}
            catch (Exception e) 
            {
                // Any failure, including a missing row, is rethrown as a plain Exception whose
                // message carries the SQL and whose inner exception is the cause.
                throw new Exception("SQL: " + cmd.CommandText, e);
            }
		}
    }
    
    /// <summary>
    /// Full load: a null field list selects every column.
    /// </summary>
    private void Get(long id) 
    {
		Get(id, null);
	}

    private void UnsetNull(DAO.Cloth_owned.Fields field) 
    {
        _nullDictionary[field] = false;
    }

    /// <summary>
    /// Marks the object dirty so the next Save writes NULL for this field. The stored value itself
    /// is left unchanged.
    /// </summary>
    public void SetNull(DAO.Cloth_owned.Fields field) 
    {
        _isDirty = true;
        _nullDictionary[field] = true;
    }

    public bool IsNull(DAO.Cloth_owned.Fields field) 
    {
        return _nullDictionary[field];
    }
	
	/// <summary>
	/// Flags both data columns null but leaves their values and _id as they were.
	/// </summary>
	private void ResetToDefault() 
	{
		_nullDictionary[DAO.Cloth_owned.Fields.Id_savegame] = true;
		_nullDictionary[DAO.Cloth_owned.Fields.Id_cloth] = true;
		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Deletes by the current _id. Afterwards _isUpdate is false, so setting a field and calling
	/// Save inserts a new row with a new key.
	/// </summary>
	public void Delete() 
	{
	    string sql = @"DELETE FROM [cloth_owned] WHERE [id]=" + _id;
		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		using (var cmd = new SqliteCommand()) 
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			try 
			{
				cmd.ExecuteNonQuery();
			}
            catch (Exception e) 
            {
                throw new Exception("SQL: " + cmd.CommandText, e);
            }
		}
		ResetToDefault();
		_isDirty = false;
		_isUpdate = false;
	}
	
    public void Save() 
    {
        Save (false);
    }
	
    /// <summary>
    /// Does nothing when the object is clean. A read-only object throws unless forceSave is true.
    /// </summary>
    public void Save(bool forceSave) 
    {
        if (!_isDirty) 
        {
            return;
        }
        
        if (_isReadOnly && !forceSave) 
        {
            throw new DAO.ReadOnlyException("cloth_owned is in a read-only state because only partial fields have been loaded!");
        }

		if (!_isUpdate) 
		{
		    // The INSERT and last_insert_rowid run in one command, so ExecuteScalar returns the
		    // new row's key.
		    string _sql = @"INSERT INTO [cloth_owned] ([id_cloth],[id_savegame]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (var cmd = new SqliteCommand()) 
			{
				try 
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = _sql;
					cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_cloth) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_cloth});
					cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_savegame});
					Int64 count = (Int64)cmd.ExecuteScalar();
					_id = count;
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
					
				    if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore) 
				    {
					    _concurrencyArray = GetSerializedObject(this);
				    }
				}
                catch (Exception e) 
                {
                    // A message containing "is full" is handed to the disk-full handler instead of
                    // being rethrown. In that case the state updates above are skipped, so the
                    // object stays dirty and still not an update.
                    if (e.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException) e);
                    }
                    else 
                    {
                        throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
			}
		} 
		else 
		{
		    // The WHERE uses _oldPrimaryKeyValue, the key the row was last loaded or saved under.
		    string _sql = @"UPDATE [cloth_owned] SET [id_cloth]=@val1,[id_savegame]=@val2 WHERE id=@val3";
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			var cmd = new SqliteCommand();
			try 
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = _sql;
				cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_cloth) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_cloth});
				cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_savegame});
				cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);

                // The concurrency check runs before the write. OutOfSyncException passes through
                // the outer try, which has only a finally, so it reaches the caller unwrapped.
                if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore) 
                {
                    if (!IsDataEqual()) 
                    {
                        throw new DAO.OutOfSyncException("cloth_owned: Row is out of sync with database! Changes not written to database!");
                    }
                }

                try 
                {
				    cmd.ExecuteNonQuery();
					_oldPrimaryKeyValue = _id;

					_isUpdate = true;
					_isDirty = false;

					if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore) 
					{
						_concurrencyArray = GetSerializedObject(this);
					}
				}
                catch (Exception e) 
                {
                    if (e.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException) e);
                    }
                    else 
                    {
                        throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
			} 
			finally 
			{
				// This branch does not use a using block, so the command is disposed here on every
				// exit path.
				if (cmd != null) cmd.Dispose();
			}
		}
	}

#region Utility Methods

    /// <summary>
    /// Returns the whole table as a DataTable, or null if the query produced no table.
    /// </summary>
    internal static DataTable GetAll() 
    {
        return GetBySqlStatement("SELECT * FROM [cloth_owned]");
    }

    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) 
    {
        int modifier = 0;
        int valCount = 1;
        Dictionary<string, string> argumentDictionary = new Dictionary<string, string>();
        foreach (object o in sqlParams) 
        {
            if (o is string) 
            {
                // The quoted form is replaced first so its quotes disappear along with the
                // placeholder; otherwise the parameter would end up inside quotes.
                sql = sql.Replace("'{" + modifier + "}'", "@val" + valCount);
                sql = sql.Replace("{" + modifier + "}", "@val" + valCount);
                argumentDictionary.Add("@val" + valCount, (string)o);
                valCount++;
            } 
            else 
            {
                sql = sql.Replace("{" + modifier + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
            }
            modifier++;
        }

        SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
        using (var cmd = new SqliteCommand()) 
        {
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            
            foreach (var arg in argumentDictionary) 
            {
                cmd.Parameters.AddWithValue(arg.Key, arg.Value);
            }
            
            try 
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter()) 
                {
                    using (DataSet ds = new DataSet()) 
                    {
                        adapter.SelectCommand = cmd;
                        adapter.Fill(ds);
                        // A query that yields no result set leaves the DataSet with no tables, so
                        // null is returned.
                        if (ds.Tables.Count > 0) 
                        {
                            return ds.Tables[0];
                        }
                        return null;
                    }
                }
            }
            catch (Exception e) 
            {
                throw new Exception("SQL: " + cmd.CommandText, e);
            }
        }
    }

#endregion

#region Serialization

	/// <summary>
	/// Concatenates the three values, 8 bytes each in machine byte order, as Id, Id_savegame,
	/// Id_cloth. The null flags are not included, so a NULL field and 0 give the same bytes.
	/// </summary>
	private byte[] GetSerializedObject(DAOData.Cloth_owned cls) 
	{
		byte[] temp_Id = ObjectToByteArray(cls.Id);
		byte[] temp_Id_savegame = ObjectToByteArray(cls.Id_savegame);
		byte[] temp_Id_cloth = ObjectToByteArray(cls.Id_cloth);
		
		byte[] bret = new byte[temp_Id.Length + temp_Id_savegame.Length + temp_Id_cloth.Length];
		
		Array.Copy(temp_Id, 0, bret, 0, temp_Id.Length);
		Array.Copy(temp_Id_savegame, 0, bret, 0 + temp_Id.Length, temp_Id_savegame.Length);
		Array.Copy(temp_Id_cloth, 0, bret, 0 + temp_Id.Length + temp_Id_savegame.Length, temp_Id_cloth.Length);
		
		return bret;
	}
	
	/// <summary>
	/// Reads a fresh copy of the row by the current Id and compares its serialization byte by byte
	/// with the stored snapshot. Any difference means the row changed after this object last loaded
	/// or saved it.
	/// </summary>
	protected bool IsDataEqual() 
	{
		DAO.Cloth_owned test = new DAO.Cloth_owned(Id);
		byte[] testArray = (byte[])_concurrencyArray;
		byte[] currentArray = GetSerializedObject(test);
		//test will be the current object on disk, so compare the serialzations, to make sure they're equal
		if (testArray.Length != currentArray.Length) 
		{
			return false;
		}
		for (int i = 0; i < testArray.Length; i++) 
		{
			if (testArray[i] != currentArray[i]) 
			{
				return false;
			}
		}
		return true;
	}
	
    /// <summary>
    /// Every caller passes a long, so the result is always 8 bytes; a null argument would give an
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
} //end of dao class
} //end of namespace
