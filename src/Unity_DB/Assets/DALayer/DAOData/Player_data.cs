/*
 * Maps one row of the SQLite table player_data, an id plus two text columns, onto an object that
 * can be loaded, edited, inserted, updated and deleted. Constructors either prepare an unsaved
 * object, load a row by id through Get (optionally only chosen columns, which blocks normal
 * saving), or copy a DataRow through Fill. Property setters mark the object dirty and keep
 * per-column null flags in _nullDictionary. Save reads those flags to bind DBNull, inserting while
 * _isUpdate is false and otherwise updating the row matched by _oldPrimaryKeyValue. With a
 * concurrency option other than Ignore, a byte snapshot of the loaded values is compared with a
 * fresh read before each update, and the static methods run arbitrary queries into DataTables.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Mono.Data;

namespace DAOData
{

    /// <summary>
    /// Abstract, and every constructor is protected; IsDataEqual passes a new DAO.Player_data to a
    /// method taking this type, so that class derives from this one.
    /// </summary>
    [Serializable]
    public abstract class Player_data
    {
        #region Constructors
        /// <summary>
        /// Loads an existing row, so _isUpdate starts true and the first Save runs an UPDATE. Both
        /// dictionaries must exist before Get, because Get looks up column names and null flags in
        /// them. An unknown id makes Get throw a plain Exception whose InnerException is the
        /// RowNotFoundException. Recording _oldPrimaryKeyValue after the load lets Save's WHERE
        /// clause find this row.
        /// </summary>
        protected Player_data(long id, DAO.Player_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Every column starts flagged null; loading a value or assigning a non-null string
            // clears its flag.
            _nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>()
                                    {
                                        {DAO.Player_data.Fields.Id, true},
                                        {DAO.Player_data.Fields.Name_field, true},
                                        {DAO.Player_data.Fields.Value_field, true}
                                    };
            // Column names used by Get and Fill; Id resolves to the LayerGenPrimaryKey constant
            // "id".
            _internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>()
                                        {
                                            {DAO.Player_data.Fields.Id, DAOData.Player_data.LayerGenPrimaryKey},
                                            {DAO.Player_data.Fields.Name_field, "name_field"},
                                            {DAO.Player_data.Fields.Value_field, "value_field"}
                                        };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        protected Player_data(long id) : this(id, DAO.Player_data.ConcurrencyOptions.Ignore) { }
        protected Player_data() : this(DAO.Player_data.ConcurrencyOptions.Ignore) { }
        /// <summary>
        /// Builds an unsaved object, so _isUpdate false sends the first dirty Save to the INSERT
        /// branch. _id is still 0 here, so _oldPrimaryKeyValue is 0 until Save stores the id that
        /// SQLite assigns.
        /// </summary>
        protected Player_data(DAO.Player_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>()
                                    {
                                        {DAO.Player_data.Fields.Id, true},
                                        {DAO.Player_data.Fields.Name_field, true},
                                        {DAO.Player_data.Fields.Value_field, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>()
                                        {
                                            {DAO.Player_data.Fields.Id, DAOData.Player_data.LayerGenPrimaryKey},
                                            {DAO.Player_data.Fields.Name_field, "name_field"},
                                            {DAO.Player_data.Fields.Value_field, "value_field"}
                                        };
            _oldPrimaryKeyValue = _id;
        }
        protected Player_data(long id, List<DAO.Player_data.Fields> fields) : this(id, fields, DAO.Player_data.ConcurrencyOptions.Ignore) { }
        /// <summary>
        /// Any non-empty field list sets _isReadOnly, so Save() throws ReadOnlyException and only
        /// Save(true) writes. A forced save writes NULL for every column that was not selected,
        /// because Get flags absent columns null. A null or empty list selects every column and
        /// leaves the object writable.
        /// </summary>
        protected Player_data(long id, List<DAO.Player_data.Fields> fields, DAO.Player_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>()
                                    {
                                        {DAO.Player_data.Fields.Id, true},
                                        {DAO.Player_data.Fields.Name_field, true},
                                        {DAO.Player_data.Fields.Value_field, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>()
                                        {
                                            {DAO.Player_data.Fields.Id, DAOData.Player_data.LayerGenPrimaryKey},
                                            {DAO.Player_data.Fields.Name_field, "name_field"},
                                            {DAO.Player_data.Fields.Value_field, "value_field"}
                                        };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>Used to construct argument when filling object from sql statement</summary>
        protected Player_data(DataRow dr, DAO.Player_data.ConcurrencyOptions concurrency)
        {
            // Fill assigns through the property setters, which mark the object dirty, so _isDirty
            // is cleared only after Fill returns. A DataRow whose table lacks any of the three
            // columns leaves the object read-only.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>()
                                    {
                                        {DAO.Player_data.Fields.Id, true},
                                        {DAO.Player_data.Fields.Name_field, true},
                                        {DAO.Player_data.Fields.Value_field, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>()
                                        {
                                            {DAO.Player_data.Fields.Id, DAOData.Player_data.LayerGenPrimaryKey},
                                            {DAO.Player_data.Fields.Name_field, "name_field"},
                                            {DAO.Player_data.Fields.Value_field, "value_field"}
                                        };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>Used to construct argument when filling object from sql statement</summary>
        protected Player_data(DataRow dr) : this(dr, DAO.Player_data.ConcurrencyOptions.Ignore) { }
        #endregion

        #region Public Properties 
        /// <summary>Primary key associated with table field</summary>
        public virtual long Id { 
            get { return _id;}
            // The setter is protected and marks the object dirty without touching the null flag,
            // so Fill and Get call UnsetNull right after assigning.
            protected set { _id = value; _isDirty = true;}
        }
        public virtual string Name_field {
            get { return _name_field;}
            // Assigning null flags the column null so Save binds DBNull; any other string, an
            // empty one included, clears the flag.
            set { 
                    _name_field = value;
                    _isDirty = true;
                    if (value == null) SetNull(DAO.Player_data.Fields.Name_field); else UnsetNull(DAO.Player_data.Fields.Name_field);
                }
        }
        public virtual string Value_field {
            get { return _value_field;}
            // Same rule as Name_field: null sets the null flag and is written as DBNull, any other
            // string clears it.
            set { 
                    _value_field = value;
                    _isDirty = true;
                    if (value == null) SetNull(DAO.Player_data.Fields.Value_field); else UnsetNull(DAO.Player_data.Fields.Value_field);
                }
        }
        #endregion

        #region Private member variables
        private long _id;
        private string _name_field;
        private string _value_field;
        /// <summary>
        /// While false, Save returns without touching the database.
        /// </summary>
        private bool _isDirty;
        private readonly String _connectionString;
        /// <summary>
        /// False sends Save to the INSERT branch, true to UPDATE; Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set by a partial load or by a Fill row missing a column; Save then refuses to write
        /// unless forceSave is true.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of Id, Name_field and Value_field, taken after each load, insert and
        /// update only when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Player_data.ConcurrencyOptions _concurrency;
        private readonly Dictionary<DAO.Player_data.Fields, bool> _nullDictionary;
        private readonly Dictionary<DAO.Player_data.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Id of the row as last read or written; the UPDATE matches on this value rather than on
        /// _id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion

        #region ConnectionString
        /// <summary>
        /// A field initializer runs before any constructor body, so the value is ready when each
        /// constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion

        #region Constants
        protected const String LayerGenTableName = "player_data";
        protected const String LayerGenTableNameDelimited = "[player_data]";
        private const String LayerGenFieldNames = "[name_field],[value_field]";
        private const String LayerGenValueNames = "@val1,@val2";
        protected const String LayerGenPrimaryKey = "id";
        #endregion

        #region Fill
        /// <summary>
        /// Each column is handled in one of three ways: absent from the row's table makes the
        /// object read-only and flags the column null, DBNull flags it null and leaves the property
        /// unchanged, and any other value is cast and assigned. The id cell must hold a boxed long
        /// and the text cells boxed strings, otherwise the cast throws InvalidCastException.
        /// </summary>
        protected void Fill(DataRow dr) 
        {
            if (HasField(_internalNameDictionary[DAO.Player_data.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Player_data.Fields.Id]] == DBNull.Value) SetNull(DAO.Player_data.Fields.Id);
                else
                {
                    Id = (long)dr[_internalNameDictionary[DAO.Player_data.Fields.Id]];
                    UnsetNull(DAO.Player_data.Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Player_data.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Player_data.Fields.Name_field], dr))
            {
                if (dr[_internalNameDictionary[DAO.Player_data.Fields.Name_field]] == DBNull.Value) SetNull(DAO.Player_data.Fields.Name_field);
                else
                {
                    Name_field = (string)dr[_internalNameDictionary[DAO.Player_data.Fields.Name_field]];
                    UnsetNull(DAO.Player_data.Fields.Name_field);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Player_data.Fields.Name_field);
            }
            if (HasField(_internalNameDictionary[DAO.Player_data.Fields.Value_field], dr))
            {
                if (dr[_internalNameDictionary[DAO.Player_data.Fields.Value_field]] == DBNull.Value) SetNull(DAO.Player_data.Fields.Value_field);
                else
                {
                    Value_field = (string)dr[_internalNameDictionary[DAO.Player_data.Fields.Value_field]];
                    UnsetNull(DAO.Player_data.Fields.Value_field);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Player_data.Fields.Value_field);
            }
            // Taken after all assignments, so the snapshot matches exactly what was loaded from
            // the row.
            if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore) 
             _concurrencyArray = GetSerializedObject((Player_data)this); 
        }
        /// <summary>
        /// Linear scan of the reader's column names using ordinal, case-sensitive string equality;
        /// Get uses it to detect columns left out of a partial SELECT.
        /// </summary>
        protected bool HasField(String fieldName, SqliteDataReader reader)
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
        protected bool HasField(String fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        #endregion

        #region Get
        /// <summary>
        /// The column list always starts with [id] so reader[LayerGenPrimaryKey] exists: for fields
        /// [Value_field] the text grows to "[id],[value_field]," and TrimEnd drops the final comma.
        /// A null or empty list selects "*".
        /// </summary>
        protected void Get(long id, List<DAO.Player_data.Fields> fields)
        {
            String sel = "[id],";
            if (fields == null || fields.Count == 0)
                sel = "*";
            else
            {
                foreach (DAO.Player_data.Fields field in fields)
                    sel += "[" + _internalNameDictionary[field] + "],";
                sel = sel.TrimEnd(new Char[] { ',' });
            }

            // id is a long, so the appended text is only an optional minus sign and digits.
            string sql = "SELECT " + sel + " FROM [" + LayerGenTableName + "] WHERE id=" + id;

            // Only the command is disposed in this method; the connection object from
            // DAO.SingletonConnection is not.
            var conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the catch below wraps it with the SQL text and
                        // callers find it as InnerException.
                        if (!reader.HasRows) throw new DAO.RowNotFoundException("player_data: Could not find row with id of " + id);
                        // If more than one row matched, each pass overwrites the fields and the
                        // last row's values remain.
                        while (reader.Read())
                        {
                            // The double cast unboxes the cell directly as long, so the id column
                            // must come back as Int64.
                            Id = (long)(object)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Player_data.Fields.Id);
                            // A column left out of a partial SELECT and a NULL column are treated
                            // alike: the flag is set and the property keeps its previous value.
                            if (!HasField("name_field", reader) || reader.IsDBNull(reader.GetOrdinal("name_field"))) SetNull(DAO.Player_data.Fields.Name_field);
                            else
                            {
                                Name_field = (string)(object)reader["name_field"];
                                UnsetNull(DAO.Player_data.Fields.Name_field);
                            }
                            if (!HasField("value_field", reader) || reader.IsDBNull(reader.GetOrdinal("value_field"))) SetNull(DAO.Player_data.Fields.Value_field);
                            else
                            {
                                Value_field = (string)(object)reader["value_field"];
                                UnsetNull(DAO.Player_data.Fields.Value_field);
                            }
                        }
                        // Snapshot is taken after every column has been applied, while the reader
                        // is still open.
                        if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Player_data)this); 
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }

            // The setters and SetNull calls made while loading marked the object dirty; clearing
            // the flag here makes Save a no-op until something changes.
            _isDirty = false;
        }
        private void Get(long id)
        {
            Get(id, null);
        }
        #endregion

        #region Set/Unset/IsNull/ResetToDefault/Delete
        /// <summary>
        /// Does not mark the object dirty; the setters that call it set the dirty flag themselves.
        /// </summary>
        private void UnsetNull(DAO.Player_data.Fields field)
        {
            _nullDictionary[field] = false;
        }
        public void SetNull(DAO.Player_data.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Every Fields key is present from construction; Save consults this for each text column
        /// when binding parameters.
        /// </summary>
        public bool IsNull(DAO.Player_data.Fields field)
        {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags both text columns null and aligns _oldPrimaryKeyValue with _id; property values
        /// and the Id flag are kept.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Player_data.Fields.Name_field] = true;
            _nullDictionary[DAO.Player_data.Fields.Value_field] = true;
            //sets old primarykeyvalue to new primary key
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes by the current _id, then turns the object back into an unsaved one, so a later
        /// dirty Save inserts a new row with a new id instead of updating.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [player_data] WHERE [id]=" + _id;
            var conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // A failed DELETE throws before this point, so state is reset only after the command
            // succeeds.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        #endregion

        #region Save
        public void Save()
        {
            Save(false);
        }
        /// <summary>
        /// The clean check comes before the read-only check, so saving an unchanged partial load
        /// returns silently. A new object with no property set is also clean and inserts nothing.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty) return;

            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("player_data is in a read-only state because only partial fields have been loaded!");
            // The command text holds two statements; ExecuteScalar returns the first cell of the
            // result, which is last_insert_rowid() for this connection, cast to long as the new
            // id.
            if (!_isUpdate)
            {
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO [player_data] ([name_field],[value_field]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
                        cmd.Parameters.Add(IsNull(DAO.Player_data.Fields.Name_field) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _name_field });
                        cmd.Parameters.Add(IsNull(DAO.Player_data.Fields.Value_field) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _value_field });
                        var res = cmd.ExecuteScalar();
                        _id = (long)res;
                        //sets old primarykeyvalue to new primary key
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Player_data)this); 
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" is passed to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown, and
                        // the cast requires a SqliteException. Any failure skips the state updates
                        // above, so _isUpdate and _isDirty keep their values and Save can be
                        // called again.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
                }
            }
            else
            {
                //instanciate connection and command
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
                // This branch disposes the command in the finally block rather than with a using
                // statement.
                SqliteCommand cmd = new SqliteCommand();

                try
                {
                    //set command properties
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;

                    //prepare command string
                    cmd.CommandText = "UPDATE [player_data] SET [name_field]=@val1,[value_field]=@val2 WHERE id=@val3";

                    //bind params
                    cmd.Parameters.Add(IsNull(DAO.Player_data.Fields.Name_field) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _name_field });
                    cmd.Parameters.Add(IsNull(DAO.Player_data.Fields.Value_field) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _value_field });
                    cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);//we must use the old primary key within sql to find the row to update. Pk may be our updated member

                    // The check runs before ExecuteNonQuery, so a mismatch writes nothing;
                    // OutOfSyncException is thrown outside the inner try and reaches the caller
                    // unwrapped.
                    if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual()) throw new DAO.OutOfSyncException("player_data: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        //sets old primarykeyvalue to new primary key
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Refreshing the snapshot here makes the next concurrency check compare
                        // against the values just written.
                        if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Player_data)this); 
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }

                }
                finally
                {//clean up
                    if (cmd != null) cmd.Dispose();
                }
            }
        }
        #endregion
        #region Static Methods
        internal static DataTable GetAll()
        {
            // No placeholders, so the parameter loop in GetBySqlStatement does nothing.
            return GetBySqlStatement("SELECT * FROM [player_data]");
        }

        internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
        {
            //dry up the code by sharing things we know will always happen here
            int paramNumber = 0;
            int valueNumber = 1;
            Dictionary<String, String> stringReplacements = new Dictionary<string, string>();
            foreach (Object o in sqlParams)
            {
                if (o is String)
                {
                    // The quoted form is replaced first, so '{0}' loses its quotes instead of
                    // becoming '@val1', which SQLite would read as literal text.
                    sql = sql.Replace("'{" + paramNumber + "}'", "@val" + valueNumber);
                    sql = sql.Replace("{" + paramNumber + "}", "@val" + valueNumber);
                    stringReplacements.Add("@val" + valueNumber, (String)o);
                    valueNumber++;
                }
                else
                {
                    sql = sql.Replace("{" + paramNumber + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }

                paramNumber++;
            }
            var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var kvp in stringReplacements)
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);

                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            // The first table of the filled DataSet is returned; null results only
                            // when the statement produced no result set.
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }

            return null;
        }
        #endregion
        /// <summary>
        /// Concatenates the encodings of Id, Name_field and Value_field in a fixed order; a null
        /// string adds no bytes. The stored snapshot and the fresh copy in IsDataEqual both come
        /// from here, so they compare directly.
        /// </summary>
        private byte[] GetSerializedObject(Player_data cls)
        {
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] name_field = ObjectToByteArray(cls.Name_field);
            byte[] value_field = ObjectToByteArray(cls.Value_field);
            var rv = new byte[id.Length + name_field.Length + value_field.Length];
            System.Array.Copy(id, 0, rv, 0, id.Length);
            System.Array.Copy(name_field, 0, rv, 0 + id.Length, name_field.Length);
            System.Array.Copy(value_field, 0, rv, 0 + id.Length + name_field.Length, value_field.Length);
            return rv;
        }

        /// <summary>
        /// Builds a new DAO.Player_data for the same Id and compares its encoding with the
        /// snapshot; a difference in length or in any byte returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Player_data test = new DAO.Player_data(Id);
            var data1 = _concurrencyArray;
            var data2 = GetSerializedObject(test);

            if (data1.Length != data2.Length) return false;
            for(int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the runtime type name, then the value as invariant-culture text, each as a
        /// BinaryWriter string (length prefix plus UTF-8 bytes). Id 5 gives 1 + 12 bytes for
        /// "System.Int64" and 1 + 1 for "5", 15 in all. An empty string gives 1 + 13 + 1 = 15 bytes
        /// while null gives none, so null and "" never compare equal.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            byte[] retval;
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
                {
                    bw.Write(obj.GetType().FullName);
                    bw.Write(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                    bw.Flush();
                    retval = ms.ToArray();
                }
            }
            return retval;
        }
    }
}
