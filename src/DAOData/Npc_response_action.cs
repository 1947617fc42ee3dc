/*
 * Maps one row of the npc_response_action SQLite table onto an object that can be loaded, edited,
 * inserted, updated and deleted. Rows come in by id through Get, which builds a SELECT and reads
 * it with a data reader, or from an existing DataRow through Fill. Both paths route values through
 * the property setters and then clear the dirty flag. Setters mark the object dirty and update the
 * field's entry in _nullDictionary, and Save turns those flags into DBNull or typed parameters for
 * an INSERT (when _isUpdate is false) or an UPDATE keyed on _oldPrimaryKeyValue. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of the field values is taken
 * after each load or save and compared with a fresh read before an update; static GetAll and
 * GetBySqlStatement return DataTables instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace DAOData
{
  [Serializable]
  public abstract class Npc_response_action
  {
    protected const string LayerGenTableName = "npc_response_action";
    protected const string LayerGenTableNameDelimited = "[npc_response_action]";
    private const string LayerGenFieldNames = "[dispersion_affinity],[inc_affinity_constant],[inc_affinity_per_day],[inc_relation],[inc_social_life],[min_affinity],[name]";
    private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
    protected const string LayerGenPrimaryKey = "id";
    /// <summary>
    /// Backing fields for the columns; each has a matching entry in _nullDictionary that says
    /// whether the value is to be treated as NULL.
    /// </summary>
    private long _id;
    private string _name;
    private long _min_affinity;
    private long _dispersion_affinity;
    private long _inc_affinity_per_day;
    private long _inc_affinity_constant;
    private long _inc_social_life;
    private long _inc_relation;
    /// <summary>
    /// Set by every property setter and by SetNull; cleared after a load, save or delete. Save does
    /// nothing while it is false.
    /// </summary>
    private bool _isDirty;
    /// <summary>
    /// Field initializers run before any constructor body, so this value is ready when the
    /// constructors copy it into _connectionString.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();
    private readonly string _connectionString;
    /// <summary>
    /// False means the next Save inserts a new row, true means it updates the row identified by
    /// _oldPrimaryKeyValue.
    /// </summary>
    protected bool _isUpdate;
    /// <summary>
    /// True when only some columns were loaded (a non-empty field list, or a DataRow missing a
    /// column); Save then refuses to write unless forced.
    /// </summary>
    private bool _isReadOnly;
    /// <summary>
    /// Snapshot of the field values from the last load or save, built by GetSerializedObject; only
    /// filled when _concurrency is not Ignore.
    /// </summary>
    private byte[] _concurrencyArray;
    private readonly DAO.Npc_response_action.ConcurrencyOptions _concurrency;
    /// <summary>
    /// Key used in the UPDATE's WHERE clause, captured after load and after each save, so the row
    /// is found by the key it was read or written with.
    /// </summary>
    private long _oldPrimaryKeyValue;

    /// <summary>
    /// Every field starts out flagged as null, so a new object inserts NULL for each column that
    /// was never assigned. Example: set only Name on a fresh object and Save binds the name plus
    /// DBNull for the six integer columns, even though their backing fields hold 0.
    /// </summary>
    private readonly Dictionary<DAO.Npc_response_action.Fields, bool> _nullDictionary = new Dictionary<DAO.Npc_response_action.Fields, bool>
    {
              {DAO.Npc_response_action.Fields.Id,true},
              {DAO.Npc_response_action.Fields.Name,true},
              {DAO.Npc_response_action.Fields.Min_affinity,true},
              {DAO.Npc_response_action.Fields.Dispersion_affinity,true},
              {DAO.Npc_response_action.Fields.Inc_affinity_per_day,true},
              {DAO.Npc_response_action.Fields.Inc_affinity_constant,true},
              {DAO.Npc_response_action.Fields.Inc_social_life,true},
              {DAO.Npc_response_action.Fields.Inc_relation,true},
    };

    /// <summary>
    /// Translates each Fields value to its column name, used when building the SELECT list in Get
    /// and when probing DataRow columns in Fill.
    /// </summary>
    private readonly Dictionary<DAO.Npc_response_action.Fields, string> _internalNameDictionary = new Dictionary<DAO.Npc_response_action.Fields, string>
    {
              {DAO.Npc_response_action.Fields.Id, LayerGenPrimaryKey},
              {DAO.Npc_response_action.Fields.Name, "name"},
              {DAO.Npc_response_action.Fields.Min_affinity, "min_affinity"},
              {DAO.Npc_response_action.Fields.Dispersion_affinity, "dispersion_affinity"},
              {DAO.Npc_response_action.Fields.Inc_affinity_per_day, "inc_affinity_per_day"},
              {DAO.Npc_response_action.Fields.Inc_affinity_constant, "inc_affinity_constant"},
              {DAO.Npc_response_action.Fields.Inc_social_life, "inc_social_life"},
              {DAO.Npc_response_action.Fields.Inc_relation, "inc_relation"},
    };

    /// <summary>
    /// New-object constructor: _isUpdate is false so the first Save inserts, and
    /// _oldPrimaryKeyValue takes the default id of 0 until the insert assigns one.
    /// </summary>
    protected Npc_response_action()
    {
      _concurrency = DAO.Npc_response_action.ConcurrencyOptions.Ignore;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Loads the row by id; throws (wrapped by Get) if no row matches.
    /// </summary>
    protected Npc_response_action(long id)
    {
      _concurrency = DAO.Npc_response_action.ConcurrencyOptions.Ignore;
      // Must be set before Get so Save later issues an UPDATE; _connectionString must also be
      // assigned first because Get connects with it.
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      Get(id);
      // Taken after Get so it holds the id actually read from the database.
      _oldPrimaryKeyValue = _id;
    }

    protected Npc_response_action(long id, List<DAO.Npc_response_action.Fields> fields)
    {
      _concurrency = DAO.Npc_response_action.ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isDirty = false;
      // The null-conditional gives null for a null list and null > 0 is false, so only a non-empty
      // list marks the object read-only; null or empty loads every column.
      _isReadOnly = fields?.Count > 0;
      _connectionString = ConnectionString;
      Get(id, fields);
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Builds from a row already fetched elsewhere, for example one row of the table returned by
    /// GetAll.
    /// </summary>
    protected Npc_response_action(DataRow dr)
    {
      _concurrency = DAO.Npc_response_action.ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      Fill(dr);
      // Fill goes through the property setters, which set _isDirty, so it is cleared only after
      // Fill finishes.
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    protected Npc_response_action(DAO.Npc_response_action.ConcurrencyOptions concurrency)
    {
      // Set before any load so Get or Fill know whether to take the concurrency snapshot.
      _concurrency = concurrency;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _oldPrimaryKeyValue = _id;
    }

    protected Npc_response_action(long id, DAO.Npc_response_action.ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      Get(id);
      _oldPrimaryKeyValue = _id;
    }

    protected Npc_response_action(long id, List<DAO.Npc_response_action.Fields> fields, DAO.Npc_response_action.ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = fields?.Count > 0;
      _connectionString = ConnectionString;
      Get(id, fields);
      _oldPrimaryKeyValue = _id;
    }

    protected Npc_response_action(DataRow dr, DAO.Npc_response_action.ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      Fill(dr);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// The setter is protected; outside code cannot change the key, and Save's UPDATE never writes
    /// the id column.
    /// </summary>
    public virtual long Id
    {
      get
      {
        return _id;
      }
      protected set
      {
        _id = value;
        _isDirty = true;
      }
    }

    public virtual string Name
    {
      get
      {
        return _name;
      }
      set
      {
        // A null assignment flags Name as null so Save binds DBNull; any other value clears the
        // flag.
        _name = value;
        _isDirty = true;
        if (value == null)
          SetNull(DAO.Npc_response_action.Fields.Name);
        else
          UnsetNull(DAO.Npc_response_action.Fields.Name);
      }
    }

    /// <summary>
    /// A long cannot be null, so assigning always clears the null flag; only SetNull makes the
    /// column NULL again. The remaining integer properties follow the same pattern.
    /// </summary>
    public virtual long Min_affinity
    {
      get
      {
        return _min_affinity;
      }
      set
      {
        _min_affinity = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Min_affinity);
      }
    }

    public virtual long Dispersion_affinity
    {
      get
      {
        return _dispersion_affinity;
      }
      set
      {
        _dispersion_affinity = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
      }
    }

    public virtual long Inc_affinity_per_day
    {
      get
      {
        return _inc_affinity_per_day;
      }
      set
      {
        _inc_affinity_per_day = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
      }
    }

    public virtual long Inc_affinity_constant
    {
      get
      {
        return _inc_affinity_constant;
      }
      set
      {
        _inc_affinity_constant = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
      }
    }

    public virtual long Inc_social_life
    {
      get
      {
        return _inc_social_life;
      }
      set
      {
        _inc_social_life = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Inc_social_life);
      }
    }

    public virtual long Inc_relation
    {
      get
      {
        return _inc_relation;
      }
      set
      {
        _inc_relation = value;
        _isDirty = true;
        UnsetNull(DAO.Npc_response_action.Fields.Inc_relation);
      }
    }

    /// <summary>
    /// Copies each column of the row into the object, one field at a time. A column present with
    /// DBNull flags the field null; a missing column flags it null and also marks the object
    /// read-only, because saving would overwrite that column with NULL.
    /// </summary>
    protected void Fill(DataRow dr)
    {
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Id], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Id]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Id);
        else
        {
          // The unboxing cast needs the cell to hold an Int64; a cell of any other numeric type
          // throws InvalidCastException.
          Id = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Id]];
          UnsetNull(DAO.Npc_response_action.Fields.Id);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Id);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Name], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Name]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Name);
        else
        {
          Name = (string)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Name]];
          UnsetNull(DAO.Npc_response_action.Fields.Name);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Name);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Min_affinity], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Min_affinity]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Min_affinity);
        else
        {
          Min_affinity = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Min_affinity]];
          UnsetNull(DAO.Npc_response_action.Fields.Min_affinity);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Min_affinity);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Dispersion_affinity], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Dispersion_affinity]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
        else
        {
          Dispersion_affinity = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Dispersion_affinity]];
          UnsetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_per_day], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_per_day]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
        else
        {
          Inc_affinity_per_day = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_per_day]];
          UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_constant], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_constant]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
        else
        {
          Inc_affinity_constant = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_affinity_constant]];
          UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_social_life], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_social_life]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Inc_social_life);
        else
        {
          Inc_social_life = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_social_life]];
          UnsetNull(DAO.Npc_response_action.Fields.Inc_social_life);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Inc_social_life);
      }
      if (HasField(_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_relation], dr))
      {
        if (dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_relation]] == System.DBNull.Value)
          SetNull(DAO.Npc_response_action.Fields.Inc_relation);
        else
        {
          Inc_relation = (long)dr[_internalNameDictionary[DAO.Npc_response_action.Fields.Inc_relation]];
          UnsetNull(DAO.Npc_response_action.Fields.Inc_relation);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Npc_response_action.Fields.Inc_relation);
      }
      // Snapshot taken after all fields are set, so it reflects the loaded row.
      if (_concurrency != DAO.Npc_response_action.ConcurrencyOptions.Ignore)
          _concurrencyArray = GetSerializedObject(this);
    }

    /// <summary>
    /// Linear scan of the reader's column names using ordinal, case-sensitive string equality.
    /// </summary>
    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
      for (int i = 0; i < reader.FieldCount; i++)
      {
        if (reader.GetName(i) == fieldName)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Check if a field exists, works with SQL joins and views.
    /// </summary>
    protected bool HasField(string fieldName, System.Data.DataRow row)
    {
      // Lets Fill cope with rows from joins or views that carry only some of this table's columns.
      return row.Table.Columns.Contains(fieldName);
    }

    /// <summary>
    /// Builds the column list from the requested fields, always prefixed with the key. Example:
    /// fields [Name, Min_affinity] and id 5 give "SELECT [id],[name],[min_affinity] FROM
    /// [npc_response_action] WHERE id=5"; a null or empty list selects *.
    /// </summary>
    protected void Get(long id, List<DAO.Npc_response_action.Fields> fields)
    {
      string strFieldNameList = "[" + LayerGenPrimaryKey + "],";
      if (fields == null || fields.Count == 0)
      {
        strFieldNameList = "*";
      }
      else
      {
        foreach (DAO.Npc_response_action.Fields field in fields)
        {
          strFieldNameList = strFieldNameList + "[" + _internalNameDictionary[field] + "],";
        }
        // Removes the trailing comma left by the loop.
        strFieldNameList = strFieldNameList.TrimEnd(',');
      }
      string strSQL = "SELECT " + strFieldNameList + 
          " FROM [npc_response_action] WHERE id=" + id;

      // The connection comes from a shared provider and is not disposed here; only the command is.
      SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      using(SqliteCommand cmd = new SqliteCommand())
      {
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = strSQL;
        cmd.Connection = conn;

        try
        {
          using (SqliteDataReader reader = cmd.ExecuteReader())
          {
            // This exception is thrown inside the try, so callers receive it as the inner
            // exception of the generic "SQL: " exception raised by the catch below.
            if (!reader.HasRows)
              throw new DAO.RowNotFoundException("npc_response_action: Could not find row with id of " + id);

            // Sets the values of each field in the data reader to the internal variables.
            while (reader.Read())
            {
              // The key is read unconditionally because the SELECT always includes it.
              Id = (long)reader[LayerGenPrimaryKey];
              UnsetNull(DAO.Npc_response_action.Fields.Id);
              // Columns left out of a partial SELECT are treated the same as NULL columns, which
              // is why such objects are made read-only.
              if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
              {
                SetNull(DAO.Npc_response_action.Fields.Name);
              }
              else
              {
                Name = (string)reader["name"];
                UnsetNull(DAO.Npc_response_action.Fields.Name);
              }
              if (!HasField("min_affinity", reader) || reader.IsDBNull(reader.GetOrdinal("min_affinity")))
              {
                SetNull(DAO.Npc_response_action.Fields.Min_affinity);
              }
              else
              {
                Min_affinity = (long)reader["min_affinity"];
                UnsetNull(DAO.Npc_response_action.Fields.Min_affinity);
              }
              if (!HasField("dispersion_affinity", reader) || reader.IsDBNull(reader.GetOrdinal("dispersion_affinity")))
              {
                SetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
              }
              else
              {
                Dispersion_affinity = (long)reader["dispersion_affinity"];
                UnsetNull(DAO.Npc_response_action.Fields.Dispersion_affinity);
              }
              if (!HasField("inc_affinity_per_day", reader) || reader.IsDBNull(reader.GetOrdinal("inc_affinity_per_day")))
              {
                SetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
              }
              else
              {
                Inc_affinity_per_day = (long)reader["inc_affinity_per_day"];
                UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day);
              }
              if (!HasField("inc_affinity_constant", reader) || reader.IsDBNull(reader.GetOrdinal("inc_affinity_constant")))
              {
                SetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
              }
              else
              {
                Inc_affinity_constant = (long)reader["inc_affinity_constant"];
                UnsetNull(DAO.Npc_response_action.Fields.Inc_affinity_constant);
              }
              if (!HasField("inc_social_life", reader) || reader.IsDBNull(reader.GetOrdinal("inc_social_life")))
              {
                SetNull(DAO.Npc_response_action.Fields.Inc_social_life);
              }
              else
              {
                Inc_social_life = (long)reader["inc_social_life"];
                UnsetNull(DAO.Npc_response_action.Fields.Inc_social_life);
              }
              if (!HasField("inc_relation", reader) || reader.IsDBNull(reader.GetOrdinal("inc_relation")))
              {
                SetNull(DAO.Npc_response_action.Fields.Inc_relation);
              }
              else
              {
                Inc_relation = (long)reader["inc_relation"];
                UnsetNull(DAO.Npc_response_action.Fields.Inc_relation);
              }
            }
            
            // The setters above raised _isDirty; a freshly loaded object starts clean.
            _isDirty = false;
            if (_concurrency != DAO.Npc_response_action.ConcurrencyOptions.Ignore)
              _concurrencyArray = GetSerializedObject(this);
          }
        }
        catch (Exception ex)
        {
          // Wraps any failure, including a missing row, with the SQL text to aid diagnosis.
          throw new Exception("SQL: " + cmd.CommandText, ex);
        }
      }
    }
    /// <summary>
    /// Full load of every column.
    /// </summary>
    private void Get(long id)
    {
      Get(id, null);
    }

    /// <summary>
    /// Does not touch _isDirty; callers are setters or loaders that manage it themselves.
    /// </summary>
    private void UnsetNull(DAO.Npc_response_action.Fields field)
    {
      _nullDictionary[field] = false;
    }

    /// <summary>
    /// Public so callers can write NULL to a column; it marks the object dirty so the next Save
    /// writes it.
    /// </summary>
    public void SetNull(DAO.Npc_response_action.Fields field)
    {
      _isDirty = true;
      _nullDictionary[field] = true;
    }

    /// <summary>
    /// True means Save will bind DBNull for this field instead of its backing value.
    /// </summary>
    public bool IsNull(DAO.Npc_response_action.Fields field)
    {
      return _nullDictionary[field];
    }

    /// <summary>
    /// Marks every non-key field as null again.
    /// </summary>
    private void ResetToDefault()
    {
              // The Id flag is left as it is, and the backing values are not cleared; only the
              // null flags change.
              _nullDictionary[DAO.Npc_response_action.Fields.Name] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Min_affinity] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Dispersion_affinity] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Inc_affinity_per_day] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Inc_affinity_constant] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Inc_social_life] = true;
              _nullDictionary[DAO.Npc_response_action.Fields.Inc_relation] = true;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Delete the row from the database.
    /// </summary>
    public void Delete()
    {
      // Deletes by the current _id; the id is a long, so the concatenation yields a numeric
      // literal.
      string strSQL = "DELETE FROM [npc_response_action] WHERE [id]=" + _id;

      SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      using(SqliteCommand cmd = new SqliteCommand())
      {
        cmd.Connection = conn;
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = strSQL;
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          throw new Exception("SQL: " + cmd.CommandText, ex);
        }

        // Runs only when the DELETE succeeded; a failure throws before reaching here and leaves
        // the object's state unchanged.
        ResetToDefault();
      }

      // With _isUpdate false the object behaves like a new one: after a property is set, Save
      // inserts a fresh row with that value and NULL for the columns still flagged by
      // ResetToDefault.
      _isDirty = false;
      _isUpdate = false;
    }

    /// <summary>
    /// Saves the row in the database. Insert a new row if it is a new object.
    /// </summary>
    public void Save()
    {
      // Non-forced save; throws on a partially loaded object.
      Save(false);
    }

    public void Save(bool forceSave)
    {
      // An unchanged object is a no-op, including one just loaded or saved.
      if (_isDirty == false)
        return;

      // forceSave lets a partially loaded object write anyway; columns it never loaded are flagged
      // null and are written as NULL.
      if (_isReadOnly && forceSave == false)
        throw new DAO.ReadOnlyException("npc_response_action is in a read-only state because only partial fields have been loaded!");

      if(_isUpdate == false)
      {
        SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
        using(SqliteCommand cmd = new SqliteCommand())
        {
          try
          {
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            // The trailing SELECT last_insert_rowid() returns the new row's key from the same
            // command, read by ExecuteScalar below.
            cmd.CommandText = "INSERT INTO [npc_response_action] ([dispersion_affinity],[inc_affinity_constant],[inc_affinity_per_day],[inc_relation],[inc_social_life],[min_affinity],[name]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";

            // Each parameter binds DBNull when the field is flagged null, otherwise its backing
            // value; @val1..@val7 follow the alphabetical column order above.
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Dispersion_affinity)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _dispersion_affinity });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_affinity_constant)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _inc_affinity_constant });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _inc_affinity_per_day });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_relation)) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _inc_relation });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_social_life)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _inc_social_life });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Min_affinity)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _min_affinity });
            cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Name)) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _name });

            Object objID = cmd.ExecuteScalar();
            // SQLite returns the rowid as Int64, so the unboxing cast matches. Assigning _id
            // directly, not through Id, keeps the object from being marked dirty again.
            _id = (long)objID;

            _oldPrimaryKeyValue = _id;

            _isUpdate = true;
            _isDirty = false;

            // Fresh snapshot so a later update compares against what was just written.
            if (_concurrency != DAO.Npc_response_action.ConcurrencyOptions.Ignore)
              _concurrencyArray = GetSerializedObject(this);
          }
          catch (Exception ex)
          {
            // Failures whose message contains "is full" are passed to
            // SqliteDatabase.HandleDiskFullException instead of being rethrown here; other
            // failures are wrapped with the SQL text.
            if (ex.Message.Contains("is full"))
            {
              SqliteDatabase.HandleDiskFullException((SqliteException)ex);
            }
            else
            {
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
          }
        }
      }
      else
      {
        SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
        // Created without a using block; the finally below disposes it on every path, including
        // the OutOfSyncException thrown before execution.
        SqliteCommand cmd = new SqliteCommand();
        try
        {
          cmd.Connection = conn;
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = "UPDATE [npc_response_action] SET [dispersion_affinity]=@val1,[inc_affinity_constant]=@val2,[inc_affinity_per_day]=@val3,[inc_relation]=@val4,[inc_social_life]=@val5,[min_affinity]=@val6,[name]=@val7 WHERE id=@val8";

          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Dispersion_affinity)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _dispersion_affinity });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_affinity_constant)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _inc_affinity_constant });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_affinity_per_day)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _inc_affinity_per_day });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_relation)) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _inc_relation });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Inc_social_life)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _inc_social_life });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Min_affinity)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _min_affinity });
          cmd.Parameters.Add((IsNull(DAO.Npc_response_action.Fields.Name)) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _name });

          // Locates the row by the key captured at load or last save rather than the current Id.
          cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

          // Checked before executing, so nothing is written when the stored row has changed since
          // the snapshot; this exception lies outside the inner catch and reaches the caller
          // unwrapped.
          if (_concurrency != DAO.Npc_response_action.ConcurrencyOptions.Ignore && IsDataEqual() == false)
            throw new DAO.OutOfSyncException("npc_response_action: Row is out of sync with database! Changes not written to database!");

          try
          {
            cmd.ExecuteNonQuery();

            // Refreshes the stored key and clean state only after the UPDATE succeeded.
            _oldPrimaryKeyValue = _id;

            _isUpdate = true;
            _isDirty = false;

          if (_concurrency != DAO.Npc_response_action.ConcurrencyOptions.Ignore)
            _concurrencyArray = GetSerializedObject(this);
        }
        catch (Exception ex)
        {
          if (ex.Message.Contains("is full"))
          {
            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
          }
          else
          {
            throw new Exception("SQL: " + cmd.CommandText, ex);
          }
        }
        }
        finally
        {
          if (cmd != null)
          {
            cmd.Dispose();
          }
        }
      }
    }
    

    /// <summary>
    /// Returns every row and column of the table as a DataTable, or null if no table came back.
    /// </summary>
    internal static DataTable GetAll()
    {
      const string strSQL = "SELECT * FROM [npc_response_action]";

      return GetBySqlStatement(strSQL);
    }

    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
    {
      int ctr = 0;
      int valCtr = 1;
      Dictionary<string,string> strDic = new Dictionary<string,string>();
      foreach(object param in sqlParams)
      {
        if (param is string)
        {
          sql = sql.Replace("\'{" + ctr + "}\'", "@val" + valCtr);
          sql = sql.Replace("{" + ctr + "}", "@val" + valCtr);
          strDic.Add("@val" + valCtr, (string)param);
          valCtr++;
        }
        else
        {
          sql = sql.Replace("{" + ctr + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
        }
        ctr++;
      }

      // Static, so it reads the connection string directly rather than from an instance.
      SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
      using(SqliteCommand cmd = new SqliteCommand())
      {
        cmd.Connection = conn;
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
        foreach(KeyValuePair<string,string> entry in strDic)
        {
          cmd.Parameters.AddWithValue(entry.Key, entry.Value);
        }

        try
        {
          using (SqliteDataAdapter da = new SqliteDataAdapter())
          using (DataSet ds = new DataSet())
          {
            da.SelectCommand = cmd;
            da.Fill(ds);
            // Only the first result table is returned; later statements' results are dropped.
            if (ds.Tables.Count > 0)
              return ds.Tables[0];
          }
        }
        catch (Exception ex)
        {
          throw new Exception("SQL: " + cmd.CommandText, ex);
        }
      }
      // Reached when the query produced no result table.
      return null;
    }

    /// <summary>
    /// Concatenates the encodings of all eight values in a fixed order: id, name, then the six
    /// integers. Example: with Name "abc" each long takes 8 bytes and the name 4 + 3, for 7 * 8 + 7
    /// = 63 bytes; a null Name adds nothing, giving 56. Null flags are not part of the snapshot,
    /// only the backing values.
    /// </summary>
    private byte[] GetSerializedObject(Npc_response_action cls)
    {
      byte[] a = ObjectToByteArray(cls.Id);
      byte[] b = ObjectToByteArray(cls.Name);
      byte[] c = ObjectToByteArray(cls.Min_affinity);
      byte[] d = ObjectToByteArray(cls.Dispersion_affinity);
      byte[] e = ObjectToByteArray(cls.Inc_affinity_per_day);
      byte[] f = ObjectToByteArray(cls.Inc_affinity_constant);
      byte[] g = ObjectToByteArray(cls.Inc_social_life);
      byte[] h = ObjectToByteArray(cls.Inc_relation);

      byte[] res = new byte[a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length];
      System.Array.Copy(a, 0, res, 0, a.Length);
      System.Array.Copy(b, 0, res, 0 + a.Length, b.Length);
      System.Array.Copy(c, 0, res, 0 + a.Length + b.Length, c.Length);
      System.Array.Copy(d, 0, res, 0 + a.Length + b.Length + c.Length, d.Length);
      System.Array.Copy(e, 0, res, 0 + a.Length + b.Length + c.Length + d.Length, e.Length);
      System.Array.Copy(f, 0, res, 0 + a.Length + b.Length + c.Length + d.Length + e.Length, f.Length);
      System.Array.Copy(g, 0, res, 0 + a.Length + b.Length + c.Length + d.Length + e.Length + f.Length, g.Length);
      System.Array.Copy(h, 0, res, 0 + a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length, h.Length);

      return res;
    }

    /// <summary>
    /// Re-reads the row by the current Id into a new instance and compares its encoding byte for
    /// byte with _concurrencyArray. It relies on that snapshot having been taken by Get, Fill or an
    /// earlier Save, and any failure of the re-read propagates out of Save.
    /// </summary>
    protected bool IsDataEqual()
    {
      DAO.Npc_response_action cls = new DAO.Npc_response_action(this.Id);

      byte[] objA = _concurrencyArray;
      byte[] objB = GetSerializedObject(cls);

      // Different lengths mean a string value changed length, so the contents need not be
      // compared.
      if (objA.Length != objB.Length)
        return false;

      for (int i = 0; i < objA.Length; ++i)
      {
        if (objA[i] != objB[i])
          return false;
      }
      return true;
    }

    /// <summary>
    /// Null encodes to zero bytes, a long to its 8 BitConverter bytes, and anything else to a
    /// 4-byte length prefix followed by the UTF-8 bytes of ToString(). The prefix keeps adjacent
    /// strings from running together in the concatenated snapshot.
    /// </summary>
    private byte[] ObjectToByteArray(object obj)
    {
      if (obj == null)
        return new byte[0];

      if (obj is long)
        return BitConverter.GetBytes((long)obj);

      byte[] text = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
      byte[] res = new byte[text.Length + 4];
      System.Array.Copy(BitConverter.GetBytes(text.Length), 0, res, 0, 4);
      System.Array.Copy(text, 0, res, 4, text.Length);
      return res;
    }
  }
}
