/*
 * Maps one row of the SQLite table youtuber_skill to an object and back: constructors load a row
 * by id (all or some columns) or copy it from a DataRow, property setters track changes, and Save
 * writes them with an INSERT or an UPDATE. Each column's null state lives in a dictionary separate
 * from the backing fields, and the dirty, update and read-only flags decide what Save does. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of the loaded values is kept,
 * and before an UPDATE it is compared with a fresh read of the row. Static helpers run ad hoc
 * SELECTs that return a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using Fields = DAO.Youtuber_skill.Fields;
using ConcurrencyOptions = DAO.Youtuber_skill.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base for one youtuber_skill row; the concrete DAO.Youtuber_skill is what
	/// IsDataEqual instantiates to reread the row, and the Fields and ConcurrencyOptions types come
	/// from that class through the using aliases.
	/// </summary>
	[Serializable()]
	public abstract class Youtuber_skill
	{
	    protected const string LayerGenTableName = "youtuber_skill";
	    protected const string LayerGenTableNameDelimited = "[youtuber_skill]";
	    private const string LayerGenFieldNames = "[id_youtuber],[skill_amount],[skill_cap],[skill_type]";
	    private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
	
	    /// <summary>
	    /// Column name read from the data reader in Get; it is also the column the WHERE clauses of
	    /// Get, Delete and the UPDATE test.
	    /// </summary>
	    protected const string LayerGenPrimaryKey = "id";
	    private long _id;
	    private long _id_youtuber;
	    private long _skill_type;
	    private float _skill_amount;
	    private long _skill_cap;
	
	    private readonly string _connectionString;
	    /// <summary>
	    /// Field initializers run before any constructor body, so this is already set when each
	    /// constructor copies it into _connectionString.
	    /// </summary>
	    private readonly string ConnectionString = Universal.GetConnectionString();
	    /// <summary>
	    /// True once the object stands for an existing row; it makes Save issue an UPDATE instead
	    /// of an INSERT.
	    /// </summary>
	    protected bool _isUpdate;
	    /// <summary>
	    /// Set by every property setter and by SetNull; Save returns without touching the database
	    /// while it is false.
	    /// </summary>
	    private bool _isDirty;
	    /// <summary>
	    /// Set when only some columns were loaded, either by a field list or by a DataRow lacking a
	    /// column; Save then throws unless forceSave is passed.
	    /// </summary>
	    private bool _isReadOnly;
	    /// <summary>
	    /// Snapshot of the five values taken after a load or save, compared by IsDataEqual when
	    /// concurrency checking is on; it stays null while concurrency is Ignore.
	    /// </summary>
	    private byte[] _concurrencyArray;
	
	    private readonly ConcurrencyOptions _concurrency;
	    /// <summary>
	    /// True means the column is NULL; every column starts as NULL until a load or a setter
	    /// clears its flag.
	    /// </summary>
	    private readonly Dictionary<Fields,bool> _nullDictionary;
	    /// <summary>
	    /// Maps each field to its database column name, used to build SELECT lists and to look up
	    /// DataRow columns.
	    /// </summary>
	    private readonly Dictionary<Fields,string> _internalNameDictionary;
	
	    /// <summary>
	    /// If the value of the primary key changes, the WHERE clause needs to use the old one to find the row
	    /// </summary>
	    private  long _oldPrimaryKeyValue;
	
	    /// <summary>
	    /// Builds an unsaved row with every column NULL; the first Save inserts it, and
	    /// _oldPrimaryKeyValue starts as 0 because _id has not been set.
	    /// </summary>
	    protected Youtuber_skill()
	    {
	        _concurrency = ConcurrencyOptions.Ignore;
	        _isUpdate = false;
	        _isDirty = false;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
	                    { Fields.Id, true },
	                    { Fields.Id_youtuber, true },
	                    { Fields.Skill_type, true },
	                    { Fields.Skill_amount, true },
	                    { Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        // Kept in step with _id so a later UPDATE finds the row by the key it had when loaded.
	        _oldPrimaryKeyValue = _id;
	
	    }
	     
	    /// <summary>
	    /// Loads every column of the row with this id; the dictionaries must exist before Get runs
	    /// because Get reads and writes them.
	    /// </summary>
	    protected Youtuber_skill(long id)
	    {
	        _concurrency = ConcurrencyOptions.Ignore;
	        _isUpdate = true;
	        _isDirty = false;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        // Throws if no row has this id, so the object is never left half built with _isUpdate
	        // true.
	        Get(id);
	        _oldPrimaryKeyValue = _id;

	    }
	    /// <summary>
	    /// Loads only the listed columns plus id; a non-empty list makes the object read-only,
	    /// while a null or empty list loads everything and leaves it writable.
	    /// </summary>
	    protected Youtuber_skill(long id, List<Fields> fields)
	    {
	        _concurrency = ConcurrencyOptions.Ignore;
	        _isUpdate = true;
	        _isDirty = false;
	        _isReadOnly = fields != null && fields.Count > 0;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        Get(id, fields);
	        _oldPrimaryKeyValue = _id;

	    }
	
	    /// <summary>
	    /// Copies values from an already fetched DataRow without querying the database.
	    /// </summary>
	    protected Youtuber_skill(DataRow dr)
	    {
	        _concurrency = ConcurrencyOptions.Ignore;
	        _isUpdate = true;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        Fill(dr);
	        // Fill goes through the property setters, which mark the object dirty, so the flag is
	        // cleared afterwards to show it matches the row.
	        _isDirty = false;
	        _oldPrimaryKeyValue = _id;

	    }
	
	    /// <summary>
	    /// Same as the parameterless constructor but with a chosen concurrency mode, which takes
	    /// effect from the first successful Save onwards.
	    /// </summary>
	    protected Youtuber_skill(ConcurrencyOptions concurrency)
	    {
	        _concurrency = concurrency;
	        _isUpdate = false;
	        _isDirty = false;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        _oldPrimaryKeyValue = _id;

	    }
	     
	    protected Youtuber_skill(long id, ConcurrencyOptions concurrency)
	    {
	        _concurrency = concurrency;
	        _isUpdate = true;
	        _isDirty = false;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        Get(id);
	        _oldPrimaryKeyValue = _id;
	    }
	    /// <summary>
	    /// With a concurrency mode other than Ignore, the snapshot is taken at the end of Get,
	    /// after the partial load.
	    /// </summary>
	    protected Youtuber_skill(long id, List<Fields> fields, ConcurrencyOptions concurrency)
	    {
	        _concurrency = concurrency;
	        _isUpdate = true;
	        _isDirty = false;
	        _isReadOnly = fields != null && fields.Count > 0;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        Get(id, fields);
	        _oldPrimaryKeyValue = _id;
	    }

	    /// <summary>
	    /// Fill takes the concurrency snapshot itself, because _concurrency is assigned before Fill
	    /// runs.
	    /// </summary>
	    protected Youtuber_skill(DataRow dr, ConcurrencyOptions concurrency)
	    {
	        _concurrency = concurrency;
	        _isUpdate = true;
	        _isReadOnly = false;
	        _connectionString = ConnectionString;
	        _nullDictionary = new Dictionary<Fields, bool>
	            {
					{ Fields.Id, true },
					{ Fields.Id_youtuber, true },
					{ Fields.Skill_type, true },
					{ Fields.Skill_amount, true },
					{ Fields.Skill_cap, true },
	            };
	        _internalNameDictionary = new Dictionary<Fields, string>
	                                           {
	                                               {Fields.Id, "id"},
	                                               {Fields.Id_youtuber, "id_youtuber"},
	                                               {Fields.Skill_type, "skill_type"},
	                                               {Fields.Skill_amount, "skill_amount"},
	                                               {Fields.Skill_cap, "skill_cap"},
	                                           };
	        Fill(dr);
	        _isDirty = false;
	        _oldPrimaryKeyValue = _id;
	    }

	    /// <summary>
	    /// The setter is protected so only loading code can change the key; unlike the other
	    /// setters it leaves the null flag alone, so callers clear it themselves.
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
	    public virtual long Id_youtuber 
	    {
	        get 
	        {
	            return _id_youtuber;
	        }
	        // Each public setter marks the object dirty and clears the column's null flag; storing
	        // 0 is therefore different from a NULL column.
	        set 
	        {
	            _id_youtuber = value;
				_isDirty = true;
				UnsetNull(Fields.Id_youtuber);
	        }
	    }
	    public virtual long Skill_type 
	    {
	        get 
	        {
	            return _skill_type;
	        }
	        set 
	        {
	            _skill_type = value;
				_isDirty = true;
				UnsetNull(Fields.Skill_type);
	        }
	    }
	    public virtual float Skill_amount 
	    {
	        get 
	        {
	            return _skill_amount;
	        }
	        set 
	        {
	            _skill_amount = value;
				_isDirty = true;
				UnsetNull(Fields.Skill_amount);
	        }
	    }
	    public virtual long Skill_cap 
	    {
	        get 
	        {
	            return _skill_cap;
	        }
	        set 
	        {
	            _skill_cap = value;
				_isDirty = true;
				UnsetNull(Fields.Skill_cap);
	        }
	    }
	
	    /// <summary>
	    /// For each column, a DBNull value sets the null flag, a present value goes through the
	    /// property setter, and a column missing from the row's table makes the object read-only
	    /// and marks the field NULL.
	    /// </summary>
	    protected void Fill(DataRow dr)
	    {

	        if(HasField(_internalNameDictionary[Fields.Id], dr))
	        {
	            if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) 
	            {
	                SetNull(Fields.Id);
	            }
	            else
	            {
	                // Direct unboxing requires the DataRow to hold a boxed long here; any other
	                // numeric type throws InvalidCastException.
	                Id = (long)dr[_internalNameDictionary[Fields.Id]];
	                UnsetNull(Fields.Id);                
	            }
	        }
	        else
	        {
	            // A DataRow from a query that left out a column cannot safely overwrite the full
	            // row, hence read-only.
	            _isReadOnly = true;
	            SetNull(Fields.Id);
	        }
	        if(HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
	        {
	            if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value) 
	            {
	                SetNull(Fields.Id_youtuber);
	            }
	            else
	            {
	                Id_youtuber = (long)dr[_internalNameDictionary[Fields.Id_youtuber]];
	                UnsetNull(Fields.Id_youtuber);                
	            }
	        }
	        else
	        {
	            _isReadOnly = true;
	            SetNull(Fields.Id_youtuber);
	        }
	        if(HasField(_internalNameDictionary[Fields.Skill_type], dr))
	        {
	            if (dr[_internalNameDictionary[Fields.Skill_type]] == DBNull.Value) 
	            {
	                SetNull(Fields.Skill_type);
	            }
	            else
	            {
	                Skill_type = (long)dr[_internalNameDictionary[Fields.Skill_type]];
	                UnsetNull(Fields.Skill_type);                
	            }
	        }
	        else
	        {
	            _isReadOnly = true;
	            SetNull(Fields.Skill_type);
	        }
	        if(HasField(_internalNameDictionary[Fields.Skill_amount], dr))
	        {
	            if (dr[_internalNameDictionary[Fields.Skill_amount]] == DBNull.Value) 
	            {
	                SetNull(Fields.Skill_amount);
	            }
	            else
	            {
	                // Convert.ToSingle accepts whatever numeric type the column holds, whereas a
	                // direct unbox to float would need the boxed value to be exactly a float.
	                Skill_amount = Convert.ToSingle(dr[_internalNameDictionary[Fields.Skill_amount]]);
	                UnsetNull(Fields.Skill_amount);                
	            }
	        }
	        else
	        {
	            _isReadOnly = true;
	            SetNull(Fields.Skill_amount);
	        }
	        if(HasField(_internalNameDictionary[Fields.Skill_cap], dr))
	        {
	            if (dr[_internalNameDictionary[Fields.Skill_cap]] == DBNull.Value) 
	            {
	                SetNull(Fields.Skill_cap);
	            }
	            else
	            {
	                Skill_cap = (long)dr[_internalNameDictionary[Fields.Skill_cap]];
	                UnsetNull(Fields.Skill_cap);                
	            }
	        }
	        else
	        {
	            _isReadOnly = true;
	            SetNull(Fields.Skill_cap);
	        }
	
	        // The snapshot is taken after all five values are set so it reflects the loaded row.
	        if(_concurrency != ConcurrencyOptions.Ignore)
	        {
	            _concurrencyArray = GetSerializedObject(this);
	        }
	    }
	
	    /// <summary>
	    /// Linear, exact-match scan of the reader's column names; Get uses it to tell an omitted
	    /// column from a NULL one.
	    /// </summary>
	    protected bool HasField(string fieldName, SqliteDataReader reader)
	    {
	        for(int i=0;i<reader.FieldCount;i++)
	        {
	            if(reader.GetName(i)==fieldName)
	            {
	                return true;
	            }
	        }
	        return false;
	    }
	
	    /// <summary>
	    /// Checks the owning table's column collection, so it answers for the table's schema, not
	    /// for whether this row holds a value.
	    /// </summary>
	    protected bool HasField(string fieldName, DataRow row)
	    {
	        return row.Table.Columns.Contains(fieldName);
	    }
	
	    /// <summary>
	    /// Builds the SELECT list, reads the single matching row into the fields, then clears the
	    /// dirty flag and takes the concurrency snapshot if enabled.
	    /// </summary>
	    protected void Get(long id, List<Fields> fields)
	    {
	        // fields
	        string fieldNames = "[id],";
	        // Example: fields {Skill_cap} with id 7 gives SELECT [id],[skill_cap] FROM
	        // [youtuber_skill] WHERE id=7; the other columns are then absent from the reader and
	        // marked NULL.
	        if (fields != null && fields.Count > 0)
	        {
	            foreach (Fields field in fields)
	            {
	                fieldNames += "[" + _internalNameDictionary[field] + "],";
	            }
	            fieldNames = fieldNames.TrimEnd(',');
	        }
	        else
	        {
	            // No list, or an empty one, selects every column.
	            fieldNames = "*";
	        }
	        // sql
	        string sql = @"SELECT " + fieldNames + @" FROM [youtuber_skill] WHERE id=" + id;
	        // The connection comes from a shared provider and is not disposed here; only the
	        // command and reader are scoped.
	        SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
	            cmd.CommandType = CommandType.Text;
	            cmd.CommandText = sql;
	            cmd.Connection = cn;
	            try
	            {
	                using (SqliteDataReader reader = cmd.ExecuteReader())
	                {
	                    // This exception is caught by the catch below and rethrown wrapped in a
	                    // plain Exception whose message holds the SQL, so callers find
	                    // RowNotFoundException as the inner exception.
	                    if (!reader.HasRows)
	                    {
	                        throw new DAO.RowNotFoundException("youtuber_skill: Could not find row with id of " + id);
	                    }
	                    // id is the key, so at most one row is expected; if several came back, the
	                    // last one's values would remain.
	                    while (reader.Read())
	                    {
	                        Id = (long)reader[LayerGenPrimaryKey];
	                        UnsetNull(Fields.Id);
	                        // Both checks are needed: a column left out of a partial SELECT and a
	                        // column holding NULL both end up flagged NULL.
	                        if(!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
	                        {
	                            SetNull(Fields.Id_youtuber);
	                        }
	                        else
	                        { 
	                            Id_youtuber = (long)reader["id_youtuber"];
	                            UnsetNull(Fields.Id_youtuber);
	                        }
	                        if(!HasField("skill_type", reader) || reader.IsDBNull(reader.GetOrdinal("skill_type")))
	                        {
	                            SetNull(Fields.Skill_type);
	                        }
	                        else
	                        { 
	                            Skill_type = (long)reader["skill_type"];
	                            UnsetNull(Fields.Skill_type);
	                        }
	                        if(!HasField("skill_amount", reader) || reader.IsDBNull(reader.GetOrdinal("skill_amount")))
	                        {
	                            SetNull(Fields.Skill_amount);
	                        }
	                        else
	                        { 
	                            Skill_amount = Convert.ToSingle(reader["skill_amount"]);
	                            UnsetNull(Fields.Skill_amount);
	                        }
	                        if(!HasField("skill_cap", reader) || reader.IsDBNull(reader.GetOrdinal("skill_cap")))
	                        {
	                            SetNull(Fields.Skill_cap);
	                        }
	                        else
	                        { 
	                            Skill_cap = (long)reader["skill_cap"];
	                            UnsetNull(Fields.Skill_cap);
	                        }
	                    }
	                    // The setters above marked the object dirty, so this resets it to match
	                    // the database.
	                    _isDirty = false;
	                    if(_concurrency != ConcurrencyOptions.Ignore)
	                    {
	                        _concurrencyArray = GetSerializedObject(this);
	                    }
	                }
	            }
	            catch(Exception ex)
	            {
	                // Any failure, including a bad cast or a missing row, is wrapped with the SQL
	                // text for diagnosis.
	                throw new Exception("SQL: " + cmd.CommandText, ex);
	            }
	        }
	    }
	
	    /// <summary>
	    /// Full load: a null field list selects all columns.
	    /// </summary>
	    private void Get(long id)
	    {
	        Get(id, null);
	    }
	    /// <summary>
	    /// Only clears the flag and does not mark dirty, because it is called while loading and
	    /// right after setters that already mark dirty.
	    /// </summary>
	    private void UnsetNull(Fields field)
	    {
	        _nullDictionary[field] = false;
	    }
	    /// <summary>
	    /// Marks dirty so the next Save writes the NULL; the backing field keeps its old value but
	    /// is ignored while the flag is set.
	    /// </summary>
	    public void SetNull(Fields field)
	    {
	        _isDirty = true;
	        _nullDictionary[field] = true;
	    }
	    /// <summary>
	    /// Throws KeyNotFoundException for a field not in the dictionary; all five are added by
	    /// every constructor.
	    /// </summary>
	    public bool IsNull(Fields field)
	    {
	        return _nullDictionary[field];
	    }
	    /// <summary>
	    /// Marks the four data columns NULL but keeps the id flag and the backing values, and
	    /// aligns the old key with the current id.
	    /// </summary>
	    private void ResetToDefault()
	    {
	        _nullDictionary[Fields.Id_youtuber] = true;
	        _nullDictionary[Fields.Skill_type] = true;
	        _nullDictionary[Fields.Skill_amount] = true;
	        _nullDictionary[Fields.Skill_cap] = true;
	        _oldPrimaryKeyValue = _id;
	    }
	
	    /// <summary>
	    /// Deletes by the current _id; the object then acts as a new, unsaved row with its data
	    /// columns NULL.
	    /// </summary>
	    public void Delete()
	    {
	        string sql = @"DELETE FROM [youtuber_skill] WHERE [id]=" + _id;
	        SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
	            cmd.Connection = cn;
	            cmd.CommandType = CommandType.Text;
	            cmd.CommandText = sql;
	            try
	            {
	                cmd.ExecuteNonQuery();
	            }
	            catch(Exception ex)
	            {
	                throw new Exception("SQL: " + cmd.CommandText, ex);
	            }            
	        }
	        // Runs only after a successful delete, since a failure rethrows before reaching it.
	        ResetToDefault();
	        _isDirty = false;
	        // A later Save would INSERT, but only after a setter or SetNull marks the object dirty
	        // again.
	        _isUpdate = false;
	    }
	
	    /// <summary>
	    /// Saves All Values In Youtuber_skill To The Database
	    /// </summary>
	    public void Save()
	    {
	        Save(false);
	    }
	    /// <summary>
	    /// forceSave only lifts the read-only block; it does not make a clean object save.
	    /// </summary>
	    public void Save(bool forceSave)
	    {
	        // A clean object returns here before the read-only check, so saving an unchanged
	        // partial load never throws.
	        if (!_isDirty) return; // nothing changed
	        if(_isReadOnly && !forceSave)
	        {
	            throw new DAO.ReadOnlyException("youtuber_skill is in a read-only state because only partial fields have been loaded!");
	        }
	
	        // INSERT path; the id column is left out so SQLite assigns it, and the appended SELECT
	        // returns that new id.
	        if (!_isUpdate)
	        {            
	            // INSERT
	            string sql = "INSERT INTO [youtuber_skill] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
	            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	            using (SqliteCommand cmd = new SqliteCommand())
	            {
	                try
	                {
	                    cmd.Connection = cn;
	                    cmd.CommandType = CommandType.Text;
	                    cmd.CommandText = sql;
	                    // A column flagged NULL is sent as DBNull whatever its backing field
	                    // holds.
	                    cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_youtuber});
	                    cmd.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val2", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value=_skill_amount});
	                    cmd.Parameters.Add(IsNull(Fields.Skill_cap) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_skill_cap});
	                    cmd.Parameters.Add(IsNull(Fields.Skill_type) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_skill_type});
	                    // ExecuteScalar returns the result of the trailing last_insert_rowid(),
	                    // which SQLite gives as a 64-bit integer, so it is cast to long.
	                    object resultObject = cmd.ExecuteScalar();
	                    _id = (long)resultObject;
	                    _oldPrimaryKeyValue = _id;
	                    // From now on the object stands for the stored row, so the next Save will
	                    // UPDATE it.
	                    _isUpdate = true;
	                    _isDirty = false;
	                    if(_concurrency != ConcurrencyOptions.Ignore)
	                    {
	                        _concurrencyArray = GetSerializedObject(this);
	                    }
	                }
	                catch(Exception ex)
	                {
	                    // Errors whose message contains "is full" go to
	                    // SqliteDatabase.HandleDiskFullException instead of being rethrown; the
	                    // flags were not reset, so the object stays dirty and unsaved.
	                    if(ex.Message.Contains("is full"))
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
	            // UPDATE
	            string sql = "UPDATE [youtuber_skill] SET [id_youtuber]=@val1,[skill_amount]=@val2,[skill_cap]=@val3,[skill_type]=@val4 WHERE id=@val5";
	            // UPDATE path; it writes all four data columns, even ones the caller never
	            // changed.
	            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	            using ( SqliteCommand cmd = new SqliteCommand() )
	            {
	                cmd.Connection = cn;
	                cmd.CommandType = CommandType.Text;
	                cmd.CommandText = sql;
	                cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_youtuber});
	                cmd.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val2", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value=_skill_amount});
	                cmd.Parameters.Add(IsNull(Fields.Skill_cap) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_skill_cap});
	                cmd.Parameters.Add(IsNull(Fields.Skill_type) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_skill_type});
	                // Uses the key the row had when loaded, so a row whose id changed in memory
	                // can still be found.
	                cmd.Parameters.AddWithValue("@val5",_oldPrimaryKeyValue);
	                // The check runs before the write; if the stored row no longer matches the
	                // snapshot, nothing is written and OutOfSyncException is thrown.
	                if(_concurrency != ConcurrencyOptions.Ignore && ! IsDataEqual())
	                {
	                    throw new DAO.OutOfSyncException("youtuber_skill: Row is out of sync with database! Changes not written to database!");
	                }     
	                try
	                {
	                    cmd.ExecuteNonQuery();
	                    // After a successful write, the current id becomes the key for later
	                    // updates and a new snapshot is taken.
	                    _oldPrimaryKeyValue = _id;
	                    _isUpdate = true;
	                    _isDirty = false;
	                    if(_concurrency != ConcurrencyOptions.Ignore)
	                    {
	                        _concurrencyArray = GetSerializedObject(this);
	                    }
	                }
	                catch(Exception ex)
	                {
	                    if(ex.Message.Contains("is full"))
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
	    }

	
	    /// <summary>
	    /// Returns every row as a DataTable, without building objects.
	    /// </summary>
	    internal static DataTable GetAll()
	    {
	        string sql = @"SELECT * FROM [youtuber_skill]";
	        return GetBySqlStatement(sql);
	    }

	
	    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	    {
	        int countParams = 0;
	        // Names count string arguments only, so @valN numbering can differ from the {n} index.
	        int countNames = 1;
	        var d = new Dictionary<string,string>();
	        foreach(var o in sqlParams)
	        {
	            if(o is string)
	            {
	                // The quoted form is replaced first so the surrounding quotes go away with it;
	                // otherwise the parameter name would end up inside a string literal.
	                sql = sql.Replace("'{" + countParams + "}'", "@val"+countNames);
	                sql = sql.Replace("{" + countParams + "}", "@val"+countNames);
	                d.Add("@val"+countNames, (string)o);
	                countNames++;
	            }
	            else
	            {
	                // Non-string values, including null, are inserted as text; Convert.ToString
	                // returns an empty string for null.
	                sql = sql.Replace("{" + countParams + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
	            }
	            countParams++;
	        }   
	        SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
	            cmd.Connection = cn;
	            cmd.CommandType = CommandType.Text;
	            cmd.CommandText = sql;
	            foreach(var item in d)
	            {
	                cmd.Parameters.AddWithValue(item.Key, item.Value);
	            }
	            try
	            {                
	                using (SqliteDataAdapter adapter = new SqliteDataAdapter())
	                {
	                    using (DataSet table = new DataSet())
	                    {
	                        adapter.SelectCommand = cmd;
	                        adapter.Fill(table);
	                        // Returns the first result table; the method returns null when the
	                        // adapter produced none.
	                        if (table.Tables.Count > 0)
	                        {
	                            return table.Tables[0];
	                        } 
	                    }
	                }
	            }
	            catch(Exception ex)
	            {
	                throw new Exception("SQL: " + cmd.CommandText, ex);
	            }
	        }
	        return null;
	    }
	
	    /// <summary>
	    /// Concatenates the encoded values in the order Id, Id_youtuber, Skill_type, Skill_amount,
	    /// Skill_cap. Each long gives 8 bytes and the float 4, so the result is always 8+8+8+4+8 =
	    /// 36 bytes; only the values are encoded, not the null flags.
	    /// </summary>
	    private Byte[] GetSerializedObject(Youtuber_skill cls)
	    {
	        byte[] a1 = ObjectToByteArray(cls.Id);
	        byte[] a2 = ObjectToByteArray(cls.Id_youtuber);
	        byte[] a3 = ObjectToByteArray(cls.Skill_type);
	        byte[] a4 = ObjectToByteArray(cls.Skill_amount);
	        byte[] a5 = ObjectToByteArray(cls.Skill_cap);
	
	        // Each Array.Copy places its block at the running sum of the lengths before it, so the
	        // five parts lie back to back.
	        byte[] both = new byte[a1.Length + a2.Length + a3.Length + a4.Length + a5.Length];
	        System.Array.Copy(a1, 0, both, 0, a1.Length);
	        System.Array.Copy(a2, 0, both, 0 + a1.Length, a2.Length);
	        System.Array.Copy(a3, 0, both, 0 + a1.Length + a2.Length, a3.Length);
	        System.Array.Copy(a4, 0, both, 0 + a1.Length + a2.Length + a3.Length, a4.Length);
	        System.Array.Copy(a5, 0, both, 0 + a1.Length + a2.Length + a3.Length + a4.Length, a5.Length);
	
	        return both;
	    }
	
	    /// <summary>
	    /// Rereads the row by the current Id through the concrete class and compares its serialized
	    /// values byte by byte with the snapshot from the last load or save.
	    /// </summary>
	    protected bool IsDataEqual()
	    {
	        // This constructor loads every column and throws if the row no longer exists, so a
	        // deleted row surfaces as an exception from Save.
	        Youtuber_skill cls = new DAO.Youtuber_skill(this.Id);
	        // Only reached when concurrency is not Ignore; the snapshot is set at the end of each
	        // load and save in that mode.
	        byte[] originalByteArray = this._concurrencyArray;
	        byte[] currentByteArray = GetSerializedObject(cls);
	
	        // Both arrays come from the same five typed values, so lengths match for these
	        // callers; the byte loop decides equality.
	        if(originalByteArray.Length != currentByteArray.Length)
	        {
	            return false;
	        }
	        for (int i = 0; i < originalByteArray.Length; i++)
	        {
	            if (originalByteArray[i] != currentByteArray[i])
	            {
	                return false;
	            }
	        }
	        return true;
	    }
	
	    /// <summary>
	    /// Encodes a value with BinaryWriter: a boxed long as 8 bytes and a float as 4, both
	    /// little-endian; any other object as its ToString text with a length prefix, and null as
	    /// an empty array.
	    /// </summary>
	    private byte[] ObjectToByteArray(object obj)
	    {
	        if(obj == null)
	            return new byte[0];
	
	        using (var ms = new MemoryStream())
	        using (var writer = new BinaryWriter(ms))
	        {
	            // The is checks test the boxed type exactly, so an int would fall to the string
	            // branch; the callers above pass only long and float.
	            if (obj is long)
	                writer.Write((long)obj);
	            else if (obj is float)
	                writer.Write((float)obj);
	            else
	                writer.Write(obj.ToString());
	            // Flushing before ToArray makes sure buffered bytes are in the stream when it is
	            // copied out.
	            writer.Flush();
	            return ms.ToArray();
	        }
	    }
   }
}
