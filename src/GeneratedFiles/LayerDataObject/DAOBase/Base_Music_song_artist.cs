/*
 * Maps one row of the SQLite table music_song_artist, which has an id key and a nullable name
 * column, onto an abstract object that is loaded, changed and saved back. Each constructor builds
 * the null-flag and column-name dictionaries before anything else, because Get and Fill both read
 * them; it then loads by id (all or selected columns), fills from a DataRow, or leaves a blank
 * record. Property setters mark the object dirty; Save then runs an INSERT or an UPDATE depending
 * on _isUpdate, and Delete removes the row and clears both flags. When concurrency is not Ignore,
 * a byte snapshot of Id and Name is taken after every load or write and compared with a fresh read
 * before each UPDATE. Static helpers run a SELECT with positional placeholders and return the
 * first result table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
using System.Data;


namespace DAOData {
    [Serializable()]
    public abstract class Music_song_artist
    {
        #region constructors
        /// <summary>
        /// The bare name is used in messages, and the bracketed form is spliced into every SQL
        /// statement.
        /// </summary>
        protected const string LayerGenTableName = "music_song_artist";
        protected const string LayerGenTableNameDelimited = "[music_song_artist]";

        private const string LayerGenFieldNames = "[name]";
        private const string LayerGenValueNames = "@val1";
        /// <summary>
        /// Serves as the SQL column name and also as the reader column key that Get reads Id from.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        private long _id;
        private string _name;

        /// <summary>
        /// Save returns without touching the database while this is false; setters and SetNull
        /// raise it, and a completed load or write clears it.
        /// </summary>
        private bool _isDirty;

        private readonly string _connectionString;
        /// <summary>
        /// Chooses UPDATE (true) or INSERT (false) in Save. It is true after loading an existing
        /// row and false for blank records and after Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, or when a DataRow lacks a column; Save then
        /// throws unless forceSave is passed.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot from GetSerializedObject, taken only when concurrency is not Ignore;
        /// IsDataEqual compares it with the database copy.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Music_song_artist.ConcurrencyOptions _concurrency;

        /// <summary>
        /// Per-field null flag, starting true for both fields; Save reads the Name flag to decide
        /// whether to write DBNull.
        /// </summary>
        private readonly Dictionary<DAO.Music_song_artist.Fields, bool> _nullDictionary;
        /// <summary>
        /// Translates each field enum to its column name, for Get's column list and for Fill's
        /// DataRow lookups.
        /// </summary>
        private readonly Dictionary<DAO.Music_song_artist.Fields, string> _internalNameDictionary;

        /// <summary>
        /// The key used in the UPDATE WHERE clause, so the write still targets the stored row even
        /// after Id changes in memory.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializers run before any constructor body, so every constructor can copy this
        /// into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Blank record: _isUpdate is false, so the first dirty Save performs an INSERT.
        /// </summary>
        protected Music_song_artist()
        {
            _concurrency = DAO.Music_song_artist.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            // _id is still its default of 0 here, so the old key is 0 until Save inserts a row.
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Loads the row at once. A missing id surfaces as an Exception wrapping
        /// RowNotFoundException, because Get's own catch rewraps it.
        /// </summary>
        protected Music_song_artist(long id)
        {
            _concurrency = DAO.Music_song_artist.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            // Get reads both dictionaries, which is why they are built before this call.
            Get(id);
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Loads only the listed columns plus id. A null or empty list loads every column and
        /// leaves the object writable.
        /// </summary>
        protected Music_song_artist(long id, List<DAO.Music_song_artist.Fields> fields)
        {
            _concurrency = DAO.Music_song_artist.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // For example, a list holding only Name gives true, and Save then throws
            // ReadOnlyException unless it is forced.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Fill goes through the property setters, which set _isDirty, so the flag is cleared only
        /// after Fill has finished.
        /// </summary>
        protected Music_song_artist(DataRow dr)
        {
            _concurrency = DAO.Music_song_artist.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Blank record with a concurrency option; no snapshot exists until a Save or a load takes
        /// one.
        /// </summary>
        protected Music_song_artist(DAO.Music_song_artist.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Same as the id constructor, except the concurrency option is set before Get, so Get can
        /// store the snapshot.
        /// </summary>
        protected Music_song_artist(long id, DAO.Music_song_artist.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            Get(id);
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// Partial load with concurrency; the snapshot holds only the columns that were loaded, and
        /// the rest stay at their defaults.
        /// </summary>
        protected Music_song_artist(long id, List<DAO.Music_song_artist.Fields> fields, DAO.Music_song_artist.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        /// <summary>
        /// DataRow load with concurrency; Fill takes the snapshot as its last step.
        /// </summary>
        protected Music_song_artist(DataRow dr, DAO.Music_song_artist.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool>
            {
            	{DAO.Music_song_artist.Fields.Id, true},
            	{DAO.Music_song_artist.Fields.Name, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string>
            {
            	{DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
            	{DAO.Music_song_artist.Fields.Name, "name"}
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
            // Constructor
        }

        #endregion
        #region properties
        /// <summary>
        /// Property for the primary key of this object.
        /// Maps to id field
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            // Even a load that goes through this setter marks the object dirty, which is why
            // loaders clear _isDirty afterward.
            protected set { _id = value; _isDirty = true; }
        }

        /// <summary>
        /// Property for Name. May be null. Maps to name field
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                _isDirty = true;
                // Assigning null sets the null flag, and SetNull marks the object dirty again; a
                // non-null value clears the flag.
                if (value == null)
                    SetNull(DAO.Music_song_artist.Fields.Name);
                else
                    UnsetNull(DAO.Music_song_artist.Fields.Name);
            }
        }

        #endregion

        #region public methods
        /// <summary>
        /// fills this object from a DataRow
        /// </summary>
        /// <param name="dr"></param>
        protected void Fill(DataRow dr)
        {
            // A missing column marks the object read-only and flags the field null. A DBNull value
            // flags it null and leaves the current value as it was. The (long) cast needs the
            // column to hold Int64 values.
            if(HasField(_internalNameDictionary[DAO.Music_song_artist.Fields.Id], dr))
            {
            	if(dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Id]] == DBNull.Value)
            		SetNull (DAO.Music_song_artist.Fields.Id);
            	else
            	{
            		Id = (long)dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Id]];
            		UnsetNull (DAO.Music_song_artist.Fields.Id);
            	}
            }
            else
            {
            	_isReadOnly = true;
            	SetNull(DAO.Music_song_artist.Fields.Id);
            }            
            if(HasField(_internalNameDictionary[DAO.Music_song_artist.Fields.Name], dr))
            {
            	if(dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Name]] == DBNull.Value)
            		SetNull (DAO.Music_song_artist.Fields.Name);
            	else
            	{
            		Name = (string)dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Name]];
            		UnsetNull (DAO.Music_song_artist.Fields.Name);
            	}
            }
            else
            {
            	_isReadOnly = true;
            	SetNull(DAO.Music_song_artist.Fields.Name);
            }            
            // Taken after both fields are set, so the snapshot reflects the complete filled state.
            if(_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
                _concurrencyArray = this.GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan of the reader's columns using exact string equality on each name.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; ++i)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
        /// <summary>
        /// id is always selected first so Id can be read back. For example, fields [Name] with id 5
        /// builds "SELECT [id],[name] FROM [music_song_artist] WHERE id=5".
        /// </summary>
        protected void Get(long id, List<DAO.Music_song_artist.Fields> fields)
        {
            string fn = "[id],";
            if (fields != null && fields.Count != 0)
            {
                foreach (var f in fields)
                {
                    fn += "[" + _internalNameDictionary[f] + "],";
                }
                // Removes the comma left after the last bracketed column.
                fn = fn.TrimEnd(',');
            }
            else
                fn = "*";

            string sql = "SELECT " + fn + " FROM " + LayerGenTableNameDelimited
                   	     + " WHERE id=" + id            
            ;
            // The connection comes from the shared helper and is not disposed here; only the
            // command and the reader are.
            SqliteConnection c = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = c;
                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // This throw happens inside the try, so the catch below wraps it into an
                        // Exception carrying the SQL text.
                        if (!dr.HasRows)
                        {
                            throw new DAO.RowNotFoundException(String.Format("music_song_artist: Could not find row with id of {0}", id));
                        }
                        else
                        {
                            // If more than one row came back, the values from the last row would
                            // be kept.
                            while (dr.Read())
                            {
                            	Id = (long)(dr[LayerGenPrimaryKey]);
            					UnsetNull (DAO.Music_song_artist.Fields.Id);
                            	// A partial select may leave out name, so both the column's
                            	// presence and DBNull are checked before reading it.
                            	if (!this.HasField("name", dr) || dr.IsDBNull(dr.GetOrdinal("name")))
                                	SetNull(DAO.Music_song_artist.Fields.Name);
                            	else
                            	{
                                	Name = (string)(dr["name"]);
                                	UnsetNull (DAO.Music_song_artist.Fields.Name);
            					}
                            }
                            // Clears the dirty flag raised by the setters just above, so a freshly
                            // loaded object does not save.
                            _isDirty = false;
                            if(_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
                                _concurrencyArray = this.GetSerializedObject(this); 
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including row-not-found, reaches the caller as an Exception
                    // whose message holds the SQL and whose inner exception holds the cause.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
        private void Get(long id)
        {
        	Get (id, null);
        }
        /// <summary>
        /// Unlike SetNull, this leaves _isDirty unchanged, so loaders can call it without marking
        /// changes.
        /// </summary>
        private void UnsetNull(DAO.Music_song_artist.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the object dirty so the next Save writes DBNull. The field's in-memory value is
        /// left as it is.
        /// </summary>
        public void SetNull(DAO.Music_song_artist.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(DAO.Music_song_artist.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Only the Name null flag and the old key are reset; _id and _name keep their values in
        /// memory.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Music_song_artist.Fields.Name] = true;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The row is matched on the current _id. Afterward _isUpdate is false, so a later Save,
        /// once something changes, inserts a new row.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM " + LayerGenTableNameDelimited
                   	     + " WHERE [id]=" + _id            
            ;
            SqliteConnection c = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = c;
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

            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// The dirty check comes first, so an unchanged read-only object returns quietly; forceSave
        /// bypasses only the read-only guard.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("music_song_artist is in a read-only state because only partial fields have been loaded!");
            }
            if (_isUpdate == false)
            {
                SqliteConnection c = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = c;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited
                                       	 + " ([name])" 
                    	                 + " VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();"
                        ;
                        // Binds DBNull when Name is flagged null, and the string value otherwise.
                        cmd.Parameters.Add(IsNull(DAO.Music_song_artist.Fields.Name) ? new SqliteParameter(LayerGenValueNames, DbType.String) {Value = DBNull.Value} : new SqliteParameter(LayerGenValueNames, DbType.String) {Value = _name});
                        // The second statement returns the new rowid as an Int64, which becomes
                        // the key of this object.
                        object result = cmd.ExecuteScalar();
                        _id = (long)result;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(this._concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // An error whose message contains "is full" goes to the disk-full handler
                        // instead of being rethrown; other errors are wrapped with the SQL text.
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
                SqliteConnection c = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = c;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited
                                + " SET [name]=" + LayerGenValueNames + ""
                                + " WHERE id=@val2"
                    ;
                    cmd.Parameters.Add(IsNull(DAO.Music_song_artist.Fields.Name) ? new SqliteParameter(LayerGenValueNames, DbType.String) {Value = DBNull.Value} : new SqliteParameter(LayerGenValueNames, DbType.String) {Value = _name});
                    // The WHERE clause uses the old key, not _id, so the row stored before any key
                    // change is the one updated.
                    cmd.Parameters.AddWithValue("@val2", _oldPrimaryKeyValue);
                    //concurrency checking
                    if(this._concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore && !this.IsDataEqual())
                        throw new DAO.OutOfSyncException("music_song_artist: Row is out of sync with database! Changes not written to database!");
                    // Only execution sits inside this try. The out-of-sync check just before it
                    // throws OutOfSyncException unwrapped, and nothing has been written at that
                    // point.
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful write, the stored key and the in-memory key match
                        // again.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true; 
                        _isDirty = false;
                        if(this._concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(this);// this is only gets called if the row has been changed, no need to refresh from db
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
            }
        }

        #endregion

        #region static

        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int j = 1;
            Dictionary<string, string> p = new Dictionary<string, string>();

            foreach (object o in sqlParams)
            {
                if (o is string)
                {
                    // The quoted form is replaced first, so the surrounding quotes disappear along
                    // with the placeholder.
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    p.Add("@val" + j, (string)o);
                    j++;
                }
                else
                {
                    // The invariant culture keeps 1.5 written as "1.5". A null argument converts
                    // to an empty string, so its placeholder just disappears.
                    sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }
                i++;
            }

            SqliteConnection c = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = c;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var k in p)
                {
                    cmd.Parameters.AddWithValue(k.Key, (string)k.Value);
                }
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            // Returns the first result table, or null when the query produced no
                            // table.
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

        /// <summary>
        /// Concatenates the bytes of Id and Name. For example, Id 5 with Name "Al" gives 8 + 3 = 11
        /// bytes; with Name null it gives 8 bytes.
        /// </summary>
        private byte[] GetSerializedObject(Music_song_artist cls)
        {
            byte[] ret1 = ObjectToByteArray(cls.Id);
            byte[] ret2 = ObjectToByteArray(cls.Name);
            byte[] ret = new byte[ret1.Length+ret2.Length];
            Array.Copy(ret1,0,ret, 0, ret1.Length);
            Array.Copy(ret2, 0, ret, 0+ret1.Length, ret2.Length);
            return ret;
        }

        /// <summary>
        /// Reads the row again through a new DAO.Music_song_artist built with the current Id,
        /// serializes it, and compares it byte by byte with the stored snapshot. A length mismatch
        /// returns false before any byte is compared.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Music_song_artist curVersion = new DAO.Music_song_artist(Id);
            byte[] curVersionArray = this._concurrencyArray;
            byte[] compareVersionArray = GetSerializedObject(curVersion);
            if (curVersionArray.Length != compareVersionArray.Length)
                return false;
            for (int i = 0; i < curVersionArray.Length; i++)
            {
                if (curVersionArray[i] != compareVersionArray[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives no bytes, and a long gives its 8 BitConverter bytes. Any other value gives a
        /// 1 marker byte followed by UTF-8 text, so an empty string yields one byte and stays
        /// distinct from null.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
            byte[] ret = new byte[text.Length + 1];
            ret[0] = 1;
            Array.Copy(text, 0, ret, 1, text.Length);
            return ret;
        }

        #endregion
    }
}
