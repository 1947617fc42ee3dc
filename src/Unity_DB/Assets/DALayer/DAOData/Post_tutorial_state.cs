/*
 * Maps one row of the SQLite table post_tutorial_state, an id plus two integer columns, onto an
 * object that can be loaded, edited, inserted, updated and deleted. Constructors either prepare an
 * unsaved object, load a row by id through Get (a list of columns makes it refuse normal saves),
 * or copy a DataRow through Fill. The integer setters always clear their null flag, so SetNull is
 * the only way to write NULL. Save reads those flags, inserting while _isUpdate is false and
 * otherwise updating the row matched by _oldPrimaryKeyValue. With a concurrency option other than
 * Ignore, a byte snapshot of the loaded values is compared with a fresh read before each update,
 * and static methods run arbitrary queries into DataTables.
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
    /// Abstract with only protected constructors; IsDataEqual passes a new DAO.Post_tutorial_state
    /// to a method taking this type, so that class derives from this one.
    /// </summary>
    [Serializable]
    public abstract class Post_tutorial_state
    {
        #region Constructors
        /// <summary>
        /// Loads an existing row, so _isUpdate is true and the first Save updates it. The
        /// dictionaries are built before Get because Get looks up column names and null flags in
        /// them. An unknown id surfaces as an Exception whose InnerException is the
        /// RowNotFoundException. _oldPrimaryKeyValue then records the loaded id for Save's WHERE
        /// clause.
        /// </summary>
        protected Post_tutorial_state(long id, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // All three columns start flagged null; the ints default to 0, so the flag, not the
            // value, decides what Save writes.
            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                                    {
                                        {DAO.Post_tutorial_state.Fields.Id, true},
                                        {DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                        {DAO.Post_tutorial_state.Fields.Step, true}
                                    };
            // Column names used by Get and Fill; Id resolves to LayerGenPrimaryKey, "id".
            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                                        {
                                            {DAO.Post_tutorial_state.Fields.Id, DAOData.Post_tutorial_state.LayerGenPrimaryKey},
                                            {DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                            {DAO.Post_tutorial_state.Fields.Step, "step"}
                                        };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        protected Post_tutorial_state(long id) : this(id, DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) { }
        protected Post_tutorial_state() : this(DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) { }
        /// <summary>
        /// Unsaved object, so _isUpdate false routes the first dirty Save to INSERT;
        /// _oldPrimaryKeyValue stays 0 until the insert stores the new id.
        /// </summary>
        protected Post_tutorial_state(DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                                    {
                                        {DAO.Post_tutorial_state.Fields.Id, true},
                                        {DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                        {DAO.Post_tutorial_state.Fields.Step, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                                        {
                                            {DAO.Post_tutorial_state.Fields.Id, DAOData.Post_tutorial_state.LayerGenPrimaryKey},
                                            {DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                            {DAO.Post_tutorial_state.Fields.Step, "step"}
                                        };
            _oldPrimaryKeyValue = _id;
        }
        protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields) : this(id, fields, DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) { }
        /// <summary>
        /// Any non-empty field list sets _isReadOnly, so Save() throws ReadOnlyException and only
        /// Save(true) writes. Columns that were not selected stay flagged null and a forced save
        /// writes them as NULL. A null or empty list loads every column and stays writable.
        /// </summary>
        protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                                    {
                                        {DAO.Post_tutorial_state.Fields.Id, true},
                                        {DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                        {DAO.Post_tutorial_state.Fields.Step, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                                        {
                                            {DAO.Post_tutorial_state.Fields.Id, DAOData.Post_tutorial_state.LayerGenPrimaryKey},
                                            {DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                            {DAO.Post_tutorial_state.Fields.Step, "step"}
                                        };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>Used to construct argument when filling object from sql statement</summary>
        protected Post_tutorial_state(DataRow dr, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
        {
            // Fill's assignments go through setters that mark the object dirty, so _isDirty is
            // cleared after Fill returns. A DataRow missing any column leaves the object
            // read-only.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                                    {
                                        {DAO.Post_tutorial_state.Fields.Id, true},
                                        {DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                        {DAO.Post_tutorial_state.Fields.Step, true}
                                    };
            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                                        {
                                            {DAO.Post_tutorial_state.Fields.Id, DAOData.Post_tutorial_state.LayerGenPrimaryKey},
                                            {DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                            {DAO.Post_tutorial_state.Fields.Step, "step"}
                                        };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>Used to construct argument when filling object from sql statement</summary>
        protected Post_tutorial_state(DataRow dr) : this(dr, DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) { }
        #endregion

        #region Public Properties 
        /// <summary>Primary key associated with table field</summary>
        public virtual long Id { 
            get { return _id;}
            // The protected setter marks the object dirty but leaves the null flag to Fill and
            // Get, which call UnsetNull after assigning.
            protected set { _id = value; _isDirty = true;}
        }
        public virtual int Id_savegame {
            get { return _id_savegame;}
            // Any assignment, 0 included, clears the null flag so Save writes the value; calling
            // SetNull afterwards stores NULL instead.
            set { 
                    _id_savegame = value;
                    _isDirty = true;
                    UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
                }
        }
        public virtual int Step {
            get { return _step;}
            // Same rule as Id_savegame: every assignment clears the null flag, even 0.
            set { 
                    _step = value;
                    _isDirty = true;
                    UnsetNull(DAO.Post_tutorial_state.Fields.Step);
                }
        }
        #endregion

        #region Private member variables
        private long _id;
        private int _id_savegame;
        private int _step;
        /// <summary>
        /// While false, Save returns at once without a database call.
        /// </summary>
        private bool _isDirty;
        private readonly String _connectionString;
        /// <summary>
        /// False selects INSERT in Save, true selects UPDATE; Delete resets it to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set by a partial load or by a Fill row missing a column; Save then needs forceSave.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot bytes of Id, Id_savegame and Step, built after loads and saves only when
        /// _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Post_tutorial_state.ConcurrencyOptions _concurrency;
        private readonly Dictionary<DAO.Post_tutorial_state.Fields, bool> _nullDictionary;
        private readonly Dictionary<DAO.Post_tutorial_state.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Row id as last read or written; the UPDATE matches on it rather than on _id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion

        #region ConnectionString
        /// <summary>
        /// Initialized before any constructor body runs, so the constructors can copy it into
        /// _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion

        #region Constants
        protected const String LayerGenTableName = "post_tutorial_state";
        protected const String LayerGenTableNameDelimited = "[post_tutorial_state]";
        private const String LayerGenFieldNames = "[id_savegame],[step]";
        private const String LayerGenValueNames = "@val1,@val2";
        protected const String LayerGenPrimaryKey = "id";
        #endregion

        #region Fill
        /// <summary>
        /// For the id: an absent column makes the object read-only and flags it null, DBNull flags
        /// it null, and any other cell is cast straight to long, so it must hold a boxed Int64.
        /// </summary>
        protected void Fill(DataRow dr) 
        {
            if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]] == DBNull.Value) SetNull(DAO.Post_tutorial_state.Fields.Id);
                else
                {
                    Id = (long)dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]];
                    UnsetNull(DAO.Post_tutorial_state.Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Id);
            }
            // The integer columns combine the presence and DBNull tests. Convert.ToInt32 accepts
            // any convertible numeric cell, such as a boxed long, but throws OverflowException
            // outside the Int32 range, for example 3000000000.
            if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame], dr) && dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]] != DBNull.Value)
            {
                Id_savegame = Convert.ToInt32(dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]]);
                UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
            }
            else
            {
                // Only a missing column makes the object read-only; a DBNull cell just flags the
                // column null and leaves the property value unchanged.
                if (!HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame], dr)) _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
            }
            if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step], dr) && dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]] != DBNull.Value)
            {
                Step = Convert.ToInt32(dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]]);
                UnsetNull(DAO.Post_tutorial_state.Fields.Step);
            }
            else
            {
                if (!HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step], dr)) _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Step);
            }
            // Taken after every column is applied, so the snapshot matches the row as loaded.
            if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) 
             _concurrencyArray = GetSerializedObject((Post_tutorial_state)this); 
        }
        /// <summary>
        /// Linear, case-sensitive scan of the reader's column names; Get uses it to skip columns
        /// absent from a partial SELECT.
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
        /// The column list always begins with [id] so reader[LayerGenPrimaryKey] exists: fields
        /// [Step] gives "[id],[step]," and TrimEnd removes the trailing comma. A null or empty list
        /// selects "*".
        /// </summary>
        protected void Get(long id, List<DAO.Post_tutorial_state.Fields> fields)
        {
            String sel = "[id],";
            if (fields == null || fields.Count == 0)
                sel = "*";
            else
            {
                foreach (DAO.Post_tutorial_state.Fields field in fields)
                    sel += "[" + _internalNameDictionary[field] + "],";
                sel = sel.TrimEnd(new Char[] { ',' });
            }

            // id is a long, so concatenating it adds only an optional minus sign and digits.
            string sql = "SELECT " + sel + " FROM [" + LayerGenTableName + "] WHERE id=" + id;

            // Only the command is disposed here; the connection from DAO.SingletonConnection is
            // not.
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
                        // Raised inside the try, so the catch below wraps it with the SQL text and
                        // callers see it as InnerException.
                        if (!reader.HasRows) throw new DAO.RowNotFoundException("post_tutorial_state: Could not find row with id of " + id);
                        // If several rows matched, each pass would overwrite the fields and the
                        // last row's values would remain.
                        while (reader.Read())
                        {
                            Id = (long)(object)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Post_tutorial_state.Fields.Id);
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))) SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
                            else
                            {
                                // A value outside the Int32 range throws OverflowException, which
                                // the catch wraps with the SQL text.
                                Id_savegame = Convert.ToInt32(reader["id_savegame"]);
                                UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
                            }
                            if (!HasField("step", reader) || reader.IsDBNull(reader.GetOrdinal("step"))) SetNull(DAO.Post_tutorial_state.Fields.Step);
                            else
                            {
                                Step = Convert.ToInt32(reader["step"]);
                                UnsetNull(DAO.Post_tutorial_state.Fields.Step);
                            }
                        }
                        // Snapshot is taken after all columns are applied, while the reader is
                        // still open.
                        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Post_tutorial_state)this); 
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }

        }
        private void Get(long id)
        {
            Get(id, null);
        }
        #endregion

        #region Set/Unset/IsNull/ResetToDefault/Delete
        /// <summary>
        /// Does not mark the object dirty; the setters that call it set the flag themselves.
        /// </summary>
        private void UnsetNull(DAO.Post_tutorial_state.Fields field)
        {
            _nullDictionary[field] = false;
        }
        public void SetNull(DAO.Post_tutorial_state.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Every key exists from construction; Save consults this for both integer columns when
        /// binding.
        /// </summary>
        public bool IsNull(DAO.Post_tutorial_state.Fields field)
        {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Only aligns _oldPrimaryKeyValue with _id; null flags and field values are kept.
        /// </summary>
        private void ResetToDefault()
        {
            //sets old primarykeyvalue to new primary key
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes by the current _id, then makes the object unsaved again, so a later dirty Save
        /// inserts a new row with a new id.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [post_tutorial_state] WHERE [id]=" + _id;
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
        /// The clean check comes before the read-only check, so a clean partial load saves
        /// silently. A new object with no property set is clean and inserts nothing.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty) return;

            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("post_tutorial_state is in a read-only state because only partial fields have been loaded!");
            // The two-statement command returns last_insert_rowid() of this connection as
            // ExecuteScalar's first cell, which is cast to long and becomes the new id.
            if (!_isUpdate)
            {
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO [post_tutorial_state] ([id_savegame],[step]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
                        // Integer columns are bound as DbType.Int32; a flagged column binds DBNull
                        // whatever int is stored.
                        cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int32){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int32){Value=_id_savegame});
                        cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int32){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int32){Value=_step});
                        var res = cmd.ExecuteScalar();
                        _id = (long)res;
                        //sets old primarykeyvalue to new primary key
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Post_tutorial_state)this); 
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" goes to
                        // SqliteDatabase.HandleDiskFullException, which needs the exception to
                        // cast to SqliteException; other failures are rethrown with the SQL text.
                        // On any failure the state updates above are skipped, so Save can run
                        // again.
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
                    cmd.CommandText = "UPDATE [post_tutorial_state] SET [id_savegame]=@val1,[step]=@val2 WHERE id=@val3";

                    //bind params
                    cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int32){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int32){Value=_id_savegame});
                    cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int32){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int32){Value=_step});
                    cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);//we must use the old primary key within sql to find the row to update. Pk may be our updated member

                    // Checked before ExecuteNonQuery, so a mismatch writes nothing;
                    // OutOfSyncException is outside the inner try and reaches the caller
                    // unwrapped.
                    if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual()) throw new DAO.OutOfSyncException("post_tutorial_state: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        //sets old primarykeyvalue to new primary key
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Refreshing the snapshot makes the next concurrency check compare against
                        // the values just written.
                        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore) 
                         _concurrencyArray = GetSerializedObject((Post_tutorial_state)this); 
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
            return GetBySqlStatement("SELECT * FROM [post_tutorial_state]");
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
                    // The quoted form is replaced first, so '{0}' becomes @val1 instead of
                    // '@val1', which SQLite would treat as literal text.
                    sql = sql.Replace("'{" + paramNumber + "}'", "@val" + valueNumber);
                    sql = sql.Replace("{" + paramNumber + "}", "@val" + valueNumber);
                    stringReplacements.Add("@val" + valueNumber, (String)o);
                    valueNumber++;
                }
                else
                {
                    sql = sql.Replace("{" + paramNumber + "}", o.ToString());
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
        /// Concatenates the encodings of Id, Id_savegame and Step in fixed order; an int is never
        /// null, so every field adds bytes. The snapshot and the fresh copy in IsDataEqual both
        /// come from here, so they compare directly.
        /// </summary>
        private byte[] GetSerializedObject(Post_tutorial_state cls)
        {
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
            byte[] step = ObjectToByteArray(cls.Step);
            var rv = new byte[id.Length + id_savegame.Length + step.Length];
            System.Array.Copy(id, 0, rv, 0, id.Length);
            System.Array.Copy(id_savegame, 0, rv, 0 + id.Length, id_savegame.Length);
            System.Array.Copy(step, 0, rv, 0 + id.Length + id_savegame.Length, step.Length);
            return rv;
        }

        /// <summary>
        /// Loads a new DAO.Post_tutorial_state for the same Id and compares its encoding with the
        /// stored snapshot; any difference in length or in any byte returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Post_tutorial_state test = new DAO.Post_tutorial_state(Id);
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
        /// Writes the runtime type name, then the invariant-culture text of the value, each with a
        /// BinaryWriter length prefix before its UTF-8 bytes. Step 3 gives 1 + 12 bytes for
        /// "System.Int32" and 1 + 1 for "3", 15 in all, and Id 12345 gives 1 + 12 + 1 + 5 = 19.
        /// Including the type name keeps an Int32 and an Int64 with the same digits from matching.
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
