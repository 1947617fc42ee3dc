/*
 * Maps one row of the SQLite table castig to an object with an id, two long columns and a float
 * column, and loads, inserts, updates and deletes that row. A constructor either starts a new
 * unsaved record, loads one by id through Get, or copies a DataRow through Fill. The property
 * setters mark the instance dirty and clear the per-field null flags, and Save reads those flags
 * to choose between binding a value and binding DBNull. _isUpdate decides whether Save runs an
 * INSERT or an UPDATE. When a concurrency option other than Ignore is set, a byte snapshot taken
 * after each load or write is compared against a fresh read before an UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using Fields = DAO.Castig.Fields;
using ConcurrencyOptions = DAO.Castig.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract base holding the column values, the null flags and the state flags; IsDataEqual
    /// creates a concrete DAO.Castig to read the current database row.
    /// </summary>
    [Serializable]
    public abstract class Castig  
    {
        #region Class Members and Constructors
        protected const string LayerGenTableName = "castig";
        protected const string LayerGenTableNameDelimited = "[castig]";

        private const string LayerGenFieldNames = "[end_date],[enum_type],[id_savegame]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";

        /// <summary>
        /// Column name of the primary key, used both as the column read in Get and as the internal
        /// name for Fields.Id.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        #region memberVariables
		private long _id;
		private long _enum_type;
		private long _id_savegame;
		private float _end_date;

        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load or a write; Save
        /// does nothing while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts a new row, true means it updates the row keyed by
        /// _oldPrimaryKeyValue.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, so Save refuses to write unless forced.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the four values taken after each load or write, used only when _concurrency
        /// is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-field null flag; true means Save binds DBNull for that column whatever the backing
        /// field holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name, used by Fill and by Get to build the column
        /// list.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        #endregion

		/// <summary>
		/// New unsaved record: every field is flagged null and _isUpdate is false, so the first
		/// Save inserts and receives its id from the database.
		/// </summary>
		protected Castig()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            // _id is still 0 here, so the old key is 0 until Save stores the id returned by the
            // insert.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row with this id; Get throws if no row matches, so the object is never
        /// built around a missing row.
        /// </summary>
        protected Castig(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list makes the instance read-only,
        /// because Save writes every column and would put nulls over the unloaded ones.
        /// </summary>
        protected Castig(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Copies values from a row that was already fetched, such as one from GetAll, without
        /// another query.
        /// </summary>
        protected Castig(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Fill(dr);
            // Fill goes through the property setters, which mark the instance dirty, so the flag
            // is cleared here to make a freshly filled object count as unchanged.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor, but keeps the given concurrency option so later
        /// updates check for changes made by others.
        /// </summary>
        protected Castig(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            _oldPrimaryKeyValue = _id;
        }

        protected Castig(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Castig(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Castig(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
										{Fields.Id, true},
										{Fields.Enum_type, true},
										{ Fields.Id_savegame, true},
										{Fields.End_date, true}
                                  };
			_internalNameDictionary = new Dictionary<Fields, string>
                                  {
										{ Fields.Id, LayerGenPrimaryKey },
										{ Fields.Enum_type, "enum_type" },
										{ Fields.Id_savegame, "id_savegame" },
										{ Fields.End_date, "end_date" }
                                  };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Properties
		public virtual long Id
        {
            get { return _id; }
			// Only code in this class or a subclass can change the id, through Fill, Get and the
			// insert path of Save; UPDATE still targets _oldPrimaryKeyValue.
			protected set
            {
                _isDirty = true;
                _id = value;
            }
        }

		public virtual long Enum_type
		{
			get { return _enum_type; }
			set
            {
                _isDirty = true;
                _enum_type = value;
                UnsetNull(Fields.Enum_type);
            }
		}

		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
            {
                _isDirty = true;
                _id_savegame = value;
                UnsetNull(Fields.Id_savegame);
            }
		}

		public virtual float End_date
		{
			get { return _end_date; }
			set
            {
                _isDirty = true;
                _end_date = value;
                UnsetNull(Fields.End_date);
            }
		}

        #endregion


		#region Helper Methodss
        /// <summary>
        /// For each column, a missing column flags the field null and makes the instance read-only,
        /// a DBNull value flags it null, and any other value is assigned through the property and
        /// marked not null.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
                else
                {
                    // The cast expects the column to come back boxed as a long, as SQLite integer
                    // columns are read.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
				SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Enum_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Enum_type]] == DBNull.Value)
					SetNull(Fields.Enum_type);
                else
                {
                    Enum_type = (long)dr[_internalNameDictionary[Fields.Enum_type]];
                    UnsetNull(Fields.Enum_type);
                }
            }
            else
            {
                _isReadOnly = true;
				SetNull(Fields.Enum_type);
            }
            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
					SetNull(Fields.Id_savegame);
                else
                {
                    Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
				SetNull(Fields.Id_savegame);
            }
            if (HasField(_internalNameDictionary[Fields.End_date], dr))
            {
                if (dr[_internalNameDictionary[Fields.End_date]] == DBNull.Value)
					SetNull(Fields.End_date);
                else
                {
					// Convert.ToSingle accepts the double or float that a real column may come
					// back as and narrows it to float.
					End_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.End_date]]);
                    UnsetNull(Fields.End_date);
                }
            }
            else
            {
                _isReadOnly = true;
				SetNull(Fields.End_date);
            }
            // A snapshot is taken only for checked concurrency; with Ignore, _concurrencyArray
            // stays null.
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan over the result columns comparing names with ordinal string equality, so a
        /// partial SELECT can be told apart from a column holding NULL.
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
        /// DataRow variant asks the row's table whether it has a column of that name.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds the column list, runs the query and assigns each returned column, flagging as
        /// null any column that is absent or NULL. For example, id 5 with fields [Enum_type,
        /// End_date] gives SELECT [id],[enum_type],[end_date] FROM [castig] WHERE id=5, and
        /// Id_savegame ends up flagged null.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
			// The id column always comes first so the key can be read back even when only other
			// fields are requested.
			string sqlCommand = "[id],";

            // Null or empty field list means every column is selected.
            if (fields == null || fields.Count == 0)
                sqlCommand = "*";
            else
            {
                foreach (Fields field in fields)
                    sqlCommand += "[" + _internalNameDictionary[field] + "],";
                sqlCommand = sqlCommand.TrimEnd(new char[] { ',' });
            }

            string sql = "SELECT " + sqlCommand + " FROM [castig] WHERE id=" + id;
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = connection;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // The RowNotFoundException is thrown inside the try, so the catch below
                        // wraps it as the inner exception of a plain Exception carrying the SQL
                        // text.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("castig: Could not find row with id of " + id);
                        // Each row read overwrites the fields, so when several rows match, the
                        // last one wins.
                        while (reader.Read())
                        {
                            // Get PK
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // Get Enum_type
                            if (!HasField("enum_type", reader) || reader.IsDBNull(reader.GetOrdinal("enum_type")))
                                SetNull(Fields.Enum_type);
                            else
                            {
                                Enum_type = (long)reader["enum_type"];
                                UnsetNull(Fields.Enum_type);
                            }
                            // Get Id_savegame
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                                SetNull(Fields.Id_savegame);
                            else
                            {
                                Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }
                            // Get End_date
                            if (!HasField("end_date", reader) || reader.IsDBNull(reader.GetOrdinal("end_date")))
                                SetNull(Fields.End_date);
                            else
                            {
                                End_date = (Single)reader["end_date"];
                                UnsetNull(Fields.End_date);
                            }
                        }
                        // Clears the dirty flag that the property setters raised while loading.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception e)
                {
                    // Any failure is rethrown with the SQL text in the message and the original
                    // exception kept as the inner exception.
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }

        /// <summary>
        /// Full-row load; the null list selects every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        
        #region Stuff for Nullable Fields
        /// <summary>
        /// Does not touch _isDirty; the setters that call it mark the instance dirty themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

		/// <summary>
		/// Marks the field null and the instance dirty, so the next Save writes NULL for that
		/// column.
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
        /// Flags the three data columns as null without clearing their backing values; Id keeps its
        /// value and its flag.
        /// </summary>
        private void ResetToDefault()
        {
			_nullDictionary[Fields.Enum_type] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.End_date] = true;
            _oldPrimaryKeyValue = _id;
        }

        #endregion
        #endregion

        #region Public methods
        /// <summary>
        /// Delete the active record which corresponds to this instance from the database
        /// </summary>
        public void Delete()
        {
            // The id is written straight into the SQL text as a number, so no parameter is bound.
            string sql = "DELETE FROM [castig] WHERE [id]="+_id;
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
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
            // After the delete, the object behaves like a new record; with _isUpdate false and
            // _isDirty false, a later Save does nothing until a property is set, and then inserts
            // a new row.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Saves the data of this instance to the database. 
        /// Insert INTO if the instance was created by the empty 
        /// constructor or UPDATE for all others.
        /// </summary>
        public void Save()
        {
            // Non-forced save, so a read-only instance throws instead of writing.
            Save(false);
        }

        /// <summary>
        /// The forceSave flag is used for saving readOnly = true objects.
        /// </summary>
        /// <param name="forceSave">forceSave = false will throw a ReadOnlyException if the instance is readOnly</param>
        public void Save(bool forceSave)
        {
            // Returns at once on an unchanged instance, so no read-only or concurrency check runs.
            if (!_isDirty)
                return;
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("castig is in a read-only state because only partial fields have been loaded!");
            // Insert path for records built new or reset by Delete.
            if (!_isUpdate)
            {
                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.Text;
                        // The trailing SELECT last_insert_rowid() makes ExecuteScalar return the
                        // id SQLite assigned to the inserted row.
                        cmd.CommandText = "INSERT INTO [castig] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Each column binds DBNull while its null flag is set, otherwise the
						// property value with an explicit DbType.
						cmd.Parameters.Add(IsNull(Fields.End_date) ? new SqliteParameter("@val1", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = End_date });
						cmd.Parameters.Add(IsNull(Fields.Enum_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = Enum_type });
						cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = Id_savegame });
                        object obj = cmd.ExecuteScalar();
                        // Setting Id marks the instance dirty again, which is why _isDirty is
                        // cleared a few lines later.
                        Id = (Int64)obj;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception e)
                    {
                        // Errors whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException and are not rethrown here; any
                        // other error is wrapped with the SQL text.
                        if(e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException) e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
            }
            else
            {
                // Update path; the command is disposed in the finally block rather than by a using
                // statement.
                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                SqliteCommand cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.Text;
                    // Every column is written on each update, which is why partly loaded instances
                    // are read-only unless forced.
                    cmd.CommandText = "UPDATE [castig] SET [end_date]=@val1,[enum_type]=@val2,[id_savegame]=@val3 WHERE id=@val4";
					cmd.Parameters.Add(IsNull(Fields.End_date) ? new SqliteParameter("@val1", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = End_date });
					cmd.Parameters.Add(IsNull(Fields.Enum_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = Enum_type });
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = Id_savegame });
					// The WHERE clause uses the key the row had when loaded or last saved, not the
					// current Id.
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
                    // With checked concurrency, the stored snapshot is compared against a fresh
                    // read of the row before writing. This exception is raised outside the inner
                    // try, so it reaches the caller without being wrapped.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                        throw new DAO.OutOfSyncException("castig: Row is out of sync with database! Changes not written to database!");
                    try
                    {
                        // The instance state and the snapshot are updated only after the UPDATE
                        // succeeds.
                        cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns every row as a DataTable; each row can be handed to the DataRow constructor.
        /// </summary>
        internal static DataTable GetAll()
        {
			return GetBySqlStatement("SELECT * FROM [castig]");
        }

		internal static DataTable GetBySqlStatement(string sql, params object [] sqlParams)
        {
            int counter = 0;
            int paramNumber = 1;
            Dictionary<string, string> connectorParameters = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first so that '{n}' does not leave quotes around
                    // the parameter name.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + paramNumber);
                    sql = sql.Replace("{" + counter + "}", "@val" + paramNumber);
                    connectorParameters.Add("@val" + paramNumber, (string)param);
                    paramNumber += 1;
                }
                else                
                    sql = sql.Replace("{" + counter + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));                    
                counter += 1;
            }
			
            // Static method, so it reads the connection string directly instead of using the
            // instance field.
            SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using (SqliteCommand cmd = new SqliteCommand())
				
            {
				
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                
                foreach (KeyValuePair<string, string> entry in connectorParameters)
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);                
                try
                {
					using (SqliteDataAdapter returnVal = new SqliteDataAdapter())
                    {
					    using (DataSet myDataSet = new DataSet())
                        {
						    returnVal.SelectCommand = cmd;
						    returnVal.Fill(myDataSet);
						    // Only the first table of the result set is returned; null is returned
						    // when the query yields no tables.
						    if (myDataSet.Tables.Count > 0)
							    return myDataSet.Tables[0];
					    }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
			return null;
        }

        /// <summary>
        /// Concatenates the raw bytes of Id, Enum_type, Id_savegame and End_date in that order.
        /// That is 8+8+8+4 = 28 bytes at offsets 0, 8, 16 and 24. Null flags are not included, so
        /// only the values are compared.
        /// </summary>
        private byte[] GetSerializedObject(Castig cls)
        {
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] enum_type = ObjectToByteArray(cls.Enum_type);
            byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
            byte[] end_date = ObjectToByteArray(cls.End_date);
            byte[] combine = new byte[id.Length + enum_type.Length + id_savegame.Length + end_date.Length];
            Array.Copy(id, 0, combine, 0, id.Length);
            Array.Copy(enum_type, 0, combine, 0 + id.Length, enum_type.Length);
            Array.Copy(id_savegame, 0, combine, 0 + id.Length + enum_type.Length, id_savegame.Length);
            Array.Copy(end_date, 0, combine, 0 + id.Length + enum_type.Length + id_savegame.Length, end_date.Length);
            return combine;
        }

        /// <summary>
        /// Loads the row again by the current Id through a concrete DAO.Castig and compares its
        /// snapshot with _concurrencyArray byte by byte; any length or byte difference counts as
        /// out of sync.
        /// </summary>
        protected bool IsDataEqual()
        {
            // This constructor runs a full Get, so it throws if the row has been deleted in the
            // meantime.
            DAO.Castig checkCls = new DAO.Castig(Id);
            byte[] currentBytes = _concurrencyArray;
            byte[] databaseBytes = GetSerializedObject(checkCls);
            if (currentBytes.Length != databaseBytes.Length)
                return false;
            for (int i = 0; i < currentBytes.Length; i++)
            {
                if (currentBytes[i] != databaseBytes[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// long and float values are turned into their BitConverter bytes; any other object becomes
        /// the UTF-8 text of its type name and ToString output.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return Encoding.UTF8.GetBytes(obj.GetType().FullName + ":" + obj.ToString());
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// Instance field initializers run before any constructor body, so this value is already
        /// set when the constructors copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// The key used in the UPDATE WHERE clause; it is updated after each load, insert and
        /// update.
        /// </summary>
        private long _oldPrimaryKeyValue;

        #endregion
    }
}
