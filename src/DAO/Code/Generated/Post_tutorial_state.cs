/*
 * Maps rows of the SQLite table post_tutorial_state (columns id, id_savegame and step) to an
 * abstract base object that loads, tracks, inserts, updates and deletes a single row. Constructors
 * either start a new unsaved object or load an existing one, by id (all columns or a chosen
 * subset) or from a DataRow through Fill; each one builds the null-flag and column-name
 * dictionaries first, because loading writes to them. Property setters mark the object dirty, and
 * Save chooses INSERT or UPDATE from _isUpdate, writing NULL for any field flagged as null. When
 * concurrency is not Ignore, a byte snapshot of the three values is taken after each load or save
 * and compared with a fresh copy before an update. Static helpers return a whole DataTable for all
 * rows or for caller-written SQL with {n} placeholders.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data.Common;
using DAO;
using Mono.Data.Sqlite;




namespace DAOData
{
  /// <summary>
  /// Serializable marks the type for .NET runtime serialization; the concurrency snapshot does not
  /// use it and is built by hand in GetSerializedObject.
  /// </summary>
  [System.SerializableAttribute()]
	public abstract class Post_tutorial_state
	{
		protected const string LayerGenTableName = "post_tutorial_state";
		protected const string LayerGenTableNameDelimited = "[post_tutorial_state]";
		private const string LayerGenFieldNames = "[id_savegame],[step]";
		private const string LayerGenValueNames = "@val1,@val2";
		/// <summary>
		/// Name of the key column; it is also the key used to read the row or reader and the
		/// internal name mapped to Fields.Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		// Member variables for columns     
        private long _id;
        private long _id_savegame;
        private long _step;
        private bool _isDirty = false;
        /// <summary>
        /// Field initializers run before any constructor body, so this value is read once per
        /// instance and then copied into _connectionString by every constructor.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString = null;
        /// <summary>
        /// False for an object that has no row yet, so Save inserts; true once loaded or saved, so
        /// Save updates. Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, either through a non-empty field list or a
        /// DataRow that lacks a column; Save then refuses unless forced.
        /// </summary>
        private bool _isReadOnly= false;
		/// <summary>
		/// Snapshot of the three values taken after each load or successful save when concurrency
		/// checking is on; it stays null under Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		
		private readonly DAO.Post_tutorial_state.ConcurrencyOptions _concurrency;

        /// <summary>
        /// True means the column is treated as NULL, and Save then binds DBNull instead of the
        /// stored long. Every entry starts true, so a field never set is written as NULL.
        /// </summary>
        private readonly Dictionary<DAO.Post_tutorial_state.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name; Fill, the column list built in Get, and the HasField
        /// lookups all read it.
        /// </summary>
        private readonly Dictionary<DAO.Post_tutorial_state.Fields, String> _internalNameDictionary;
        /// <summary>
        /// Key value the row had when it was loaded or last saved; the UPDATE's WHERE clause uses
        /// this rather than _id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// New, unsaved object with no database access; the first Save inserts.
        /// </summary>
        protected Post_tutorial_state()
		{

			 _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
            
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

            // _id is still 0 here, so the old key stays 0 until an insert assigns the real one.
            _oldPrimaryKeyValue = this._id;
        }
		
        /// <summary>
        /// Loads every column of the row with this id; throws a wrapped exception if no row
        /// matches.
        /// </summary>
        protected Post_tutorial_state(long id)
		{
			 _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
            
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

			// Get has to follow the dictionary setup because it writes through SetNull and
			// UnsetNull, which index _nullDictionary.
			Get(id);
			// Recorded after Get so the old key matches the row that was just loaded.
			_oldPrimaryKeyValue = this._id;
		}
		
        /// <summary>
        /// Loads only the listed columns. Any non-empty list makes the object read-only, so a plain
        /// Save throws instead of writing defaults for the columns that were not loaded.
        /// </summary>
        protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields)
		{
			 _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
            
            _isUpdate = true;
            _isDirty = false;
            // Example: a list holding only Fields.Step gives read-only; a null or empty list loads
            // all columns and leaves the object writable.
            _isReadOnly = ((fields != null) && (fields.Count > 0));
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
		}

        /// <summary>
        /// Builds the object from an existing row, such as one from GetAll or GetBySqlStatement; a
        /// row that lacks any mapped column turns the object read-only inside Fill.
        /// </summary>
        protected Post_tutorial_state(DataRow dr)
		{
			 _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
             _isUpdate = true;
             _isReadOnly = false;
             _connectionString = ConnectionString;
             
             _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

             _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };
			// Fill assigns through the property setters, which mark the object dirty, so the flag
			// is cleared afterwards.
			Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// this overriden constructor expects the client to handle optimistic concurrency based on byte[] content of object
		/// </summary>
		/// <param name="concurrency">this expects an enum of values Ignore, Strict and should be handled by client process that consumes DL</param>
        protected Post_tutorial_state(DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
		{
			 // The concurrency setting is fixed for the object's life because the field is
			 // readonly; any value other than Ignore enables snapshots and the check before each
			 // update.
			 _concurrency = concurrency;
            
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// this overriden constructor expects the client to handle optimistic concurrency based on byte[] content of object
		/// </summary>
		/// <param name="concurrency">this expects an enum of values Ignore, Strict and should be handled by client process that consumes DL</param>
        protected Post_tutorial_state(long id, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
		{
			 _concurrency = concurrency;
            
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

			// Loads all columns; with a non-Ignore option, Get also stores the first snapshot.
			Get(id);
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// this overriden constructor expects the client to handle optimistic concurrency based on byte[] content of object
		/// </summary>
		/// <param name="concurrency">this expects an enum of values Ignore, Strict and should be handled by client process that consumes DL</param>
        protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
		{
			 // Same as the id-and-fields constructor with a chosen concurrency option; a partial
			 // load still makes the object read-only.
			 _concurrency = concurrency;
            
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = ((fields != null) && (fields.Count > 0));
            _connectionString = ConnectionString;
            

            _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

            _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };

			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// this overriden constructor expects the client to handle optimistic concurrency based on byte[] content of object
		/// </summary>
		/// <param name="concurrency">this expects an enum of values Ignore, Strict and should be handled by client process that consumes DL</param>
        protected Post_tutorial_state(DataRow dr, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
		{
			 // Fill reads _concurrency, so it must be set before Fill runs for the snapshot to be
			 // taken.
			 _concurrency = concurrency;
             _isUpdate = true;
             _isReadOnly = false;
             _connectionString = ConnectionString;
             
             _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, true},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, true},
                                       	{DAO.Post_tutorial_state.Fields.Step, true},
                                       };

             _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>
                                       {
                                       	{DAO.Post_tutorial_state.Fields.Id, LayerGenPrimaryKey},
                                       	{DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame"},
                                       	{DAO.Post_tutorial_state.Fields.Step, "step"},
                                       };
			Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
		}

        /// <summary>
        /// The key setter is protected. Marking dirty here does not touch the null flag, which Fill
        /// and Get clear explicitly.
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

        public virtual long Id_savegame
		{
			get
			{
                return _id_savegame;
			}
			// Assigning any value, even the current one, marks the object dirty and clears the
			// NULL flag, so Save writes the value.
			set
			{
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
			}
		}

        public virtual long Step
		{
			get
			{
                return _step;
			}
			// Same rule as Id_savegame: any assignment makes the field non-null and the object
			// dirty.
			set
			{
                _step = value;
                _isDirty = true;
                UnsetNull(DAO.Post_tutorial_state.Fields.Step);
			}
		}

        /// <summary>
        /// Copies each mapped column from the row in the order Id, Id_savegame, Step. A present,
        /// non-DBNull value is unboxed as Int64 and assigned; DBNull sets the NULL flag; a missing
        /// column sets the NULL flag and makes the object read-only. Unboxing throws if the column
        /// holds a boxed type other than long.
        /// </summary>
        protected void Fill(DataRow dr)
        {
			if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id], dr))
			{
			    if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]] == DBNull.Value)
                {
			        SetNull(DAO.Post_tutorial_state.Fields.Id);
			    }
			    else
			    {
			        // The Id setter stores _id, and the flag is cleared separately because that
			        // setter does not clear it.
			        this.Id = (System.Int64) dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]];
			        UnsetNull(DAO.Post_tutorial_state.Fields.Id);
			    }
			}
            else
            {
                // A row with a missing column counts as a partial load, just like a field list
                // passed to Get.
                _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Id);
            }

			if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame], dr))
			{
			    if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]] == DBNull.Value)
                {
			        SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
			    }
			    else
			    {
			        this.Id_savegame = (System.Int64) dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]];
			        UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
			    }
			}
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
            }

			if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step], dr))
			{
			    if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]] == DBNull.Value)
                {
			        SetNull(DAO.Post_tutorial_state.Fields.Step);
			    }
			    else
			    {
			        this.Step = (System.Int64) dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]];
			        UnsetNull(DAO.Post_tutorial_state.Fields.Step);
			    }
			}
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Post_tutorial_state.Fields.Step);
            }



            // The snapshot is taken last so it reflects every value just filled.
            if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names in turn with exact string comparison; Get needs this
        /// because a partial SELECT omits columns.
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
        /// The DataRow variant defers to the column collection of the row's table.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return (row.Table.Columns.Contains(fieldName));
        }

        /// <summary>
        /// Selects the row by id and copies the values in through the setters. The id column always
        /// goes first in the list because the read loop reads it unconditionally. Example: id 7
        /// with fields [Step] gives SELECT [id],[step] FROM [post_tutorial_state] WHERE id=7, and
        /// the absent id_savegame is flagged NULL.
        /// </summary>
        protected void Get(long id, List<DAO.Post_tutorial_state.Fields> fields)
		{
			string fieldList;
            
            if ((fields == null) || (fields.Count == 0))
            {
				fieldList = "*";
            }
            else
            {
				fieldList = "[id],";
                foreach (DAO.Post_tutorial_state.Fields field in fields)
                {
					fieldList += "[" + _internalNameDictionary[field] + "],";
                }

				// Removes the trailing comma the loop leaves behind.
				fieldList = fieldList.TrimEnd(new[] {','});
            }

            // The id is a long, so it is embedded as plain digits.
            string sql = "SELECT " + fieldList + " FROM [post_tutorial_state] WHERE id=" + id;

            // The connection comes from the shared SingletonConnection and is not disposed here;
            // only the command and reader are.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                command.Connection = conn;
                try
                {
                    using (SqliteDataReader sqlReader = command.ExecuteReader())
                    {
                        // A missing row raises RowNotFoundException, but the catch below wraps it,
                        // so callers see an Exception whose inner exception is the
                        // RowNotFoundException.
                        if (!sqlReader.HasRows)
                            throw new RowNotFoundException("post_tutorial_state: Could not find row with id of " + id);
                    
                        while (sqlReader.Read())
                        {
							// The cast requires the provider to return the key as a long.
							Id = (long) sqlReader[LayerGenPrimaryKey];
                            
                             UnsetNull(DAO.Post_tutorial_state.Fields.Id);

							// A column missing from a partial SELECT is treated the same as a NULL
							// value.
							if (!HasField("id_savegame", sqlReader) || sqlReader.IsDBNull(sqlReader.GetOrdinal("id_savegame")))
							{
								SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
							}
							else
							{
								Id_savegame = (long) sqlReader["id_savegame"];
                            
                             UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
							}

							if (!HasField("step", sqlReader) || sqlReader.IsDBNull(sqlReader.GetOrdinal("step")))
							{
								SetNull(DAO.Post_tutorial_state.Fields.Step);
							}
							else
							{
								Step = (long) sqlReader["step"];
                            
                             UnsetNull(DAO.Post_tutorial_state.Fields.Step);
							}
                        }

                        // The setters above marked the object dirty, but a freshly loaded object
                        // counts as clean.
                        _isDirty = false;
                        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                        {
                           _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the not-found case, is rethrown with the SQL text
                    // in the message.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

		/// <summary>
		/// Full load: a null field list selects every column with *.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

        /// <summary>
        /// Clears the NULL flag without marking dirty; code that changes values marks dirty through
        /// the setters.
        /// </summary>
        private void UnsetNull(DAO.Post_tutorial_state.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public so callers can null a column. It marks the object dirty so the next Save writes
        /// NULL, and it leaves the stored long as it was.
        /// </summary>
        public void SetNull(DAO.Post_tutorial_state.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag only; a field flagged NULL still returns its last long value from its
        /// property.
        /// </summary>
        public bool IsNull(DAO.Post_tutorial_state.Fields field)
        {
            return _nullDictionary[field];
        }

		/// <summary>
		/// After a delete, flags the two data columns NULL, so a later Save inserts them as NULL
		/// unless they are set again. The stored values and _id are kept.
		/// </summary>
		private void ResetToDefault()
		{
            _nullDictionary[DAO.Post_tutorial_state.Fields.Id_savegame] = true;
            _nullDictionary[DAO.Post_tutorial_state.Fields.Step] = true;
             
            _oldPrimaryKeyValue = this._id;
		}

        /// <summary>
        /// Deletes by the current _id. On success the object becomes a clean, unsaved object, so
        /// setting values and calling Save inserts a fresh row with a new id. If the delete throws,
        /// the state is left unchanged.
        /// </summary>
        public void Delete()
	    {
            String sqlDelete = "DELETE FROM [post_tutorial_state] WHERE [id]=" + this._id + "";

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = sqlDelete;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Normal save, which throws if the object is read-only.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
       
		
        /// <summary>
        /// Allows users to force saving of datarow information when it has been loaded with partial fields only.  
        /// This should be done with caution since any fields that are not part of the initial load process will be persisted with default values.
        /// </summary>
		public void Save(bool forceSave)
		{
            // Nothing changed since the last load or save, so no SQL runs; this check comes before
            // the read-only check, so it applies to read-only objects too.
            if (!_isDirty)
                return;

            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("post_tutorial_state is in a read-only state because only partial fields have been loaded!");
            }

			// The INSERT writes only the two data columns. SQLite assigns the key, and the
			// appended SELECT last_insert_rowid() returns it as the scalar result.
			if (!_isUpdate)
            {
                String sqlInsert = "INSERT INTO [post_tutorial_state] ([id_savegame],[step]) VALUES (@val1,@val2); SELECT last_insert_rowid();";

                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sqlInsert;
						// Each parameter is DBNull when its field is flagged NULL, and otherwise
						// the stored long.
						cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = this._id_savegame });
						cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = this._step });

                        object obj = cmd.ExecuteScalar();
                        // Written to the field directly rather than through the setter, so the
                        // object is not marked dirty again.
                        this._id = ((System.Int64)(obj));
                        this._oldPrimaryKeyValue = this._id;


                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                        {
                           _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors whose message contains "is full" are cast to SqliteException and
                        // passed to SqliteDatabase.HandleDiskFullException, and this branch does
                        // not rethrow; every other error is wrapped with the SQL text.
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
                // The UPDATE leaves the key column alone and finds the row by _oldPrimaryKeyValue.
                String sqlUpdate = "UPDATE [post_tutorial_state] SET [id_savegame]=@val1,[step]=@val2 WHERE id=@val3";
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

				// The command is disposed in the finally block, which also covers the out-of-sync
				// throw.
				SqliteCommand cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sqlUpdate;
					cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = this._id_savegame });
					cmd.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = this._step });
					cmd.Parameters.AddWithValue("@val3", this._oldPrimaryKeyValue);
					
                    // are we strict checking concurrency?  If so, does our byte[] equal what's persisted in database?
                    if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore && IsDataEqual() == false)
                    {
                        // Thrown outside the inner catch, so it reaches the caller unwrapped and
                        // nothing is written.
                        throw new OutOfSyncException("post_tutorial_state: Row is out of sync with database! Changes not written to database!");
                    }
                    else
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                            // The update does not change the key, so this simply keeps the old key
                            // equal to _id.
                            this._oldPrimaryKeyValue = this._id;

                            _isUpdate = true;
                            _isDirty = false;
                            if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                            {
                               // Refreshed so the next update is compared with the values just
                               // written.
                               _concurrencyArray = GetSerializedObject(this);
                            }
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
                finally
                {
                    if(cmd!=null)
                        ((IDisposable)cmd).Dispose();
                }
            }
		}

		/// <summary>
		/// Every row of the table as a DataTable, or null if no table comes back.
		/// </summary>
		internal static DataTable GetAll()
		{
		    return GetBySqlStatement("SELECT * FROM [post_tutorial_state]");
		}
		
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            /* This allows you to get the datarow directly from the database only using your own sql
             * with the embedded parameters.  With this you can do some outer joins and manipulate
             * the resulting data into a sub-collection.
             * 
             * Use {x} to indicate where you would like to have the param placed in the string.  This allows
             * you to create different types of syntax with SQLServer and Oracle for instance.
             * 
             *  For a value inside of quotes, do the following,
             * "UPDATE FOO SET foo = '{0}'"  you must put '{0}' when using a string otherwise your database could be at risk!
             * 
             *  To embedded the value, simply just do this
             * "UPDATE FOO SET bar = {0}"
             * 
             * **NOTE WHEN USING DOUBLES IN PLACE OF {0} PLACEHOLDERS, USE INVARIANTCULTURE
             * CONVERSION.  THE REASON IS THAT IT CAN ADD THOUSANDS SEPARATOR INTO DATABASE.
             * 
             * This function is useful when using outer join statements to create net classes that
             * would populate the BusinessObjectCollection as if it was the original object extended
             * with more fields that you can bind to.
             * */
            int totalcount = 0;
            int seqcount = 1;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            foreach (object value in sqlParams)
            {
                if (value is string)
                {
                    // The quoted form is replaced first so the quotes are removed too and the
                    // parameter is not left inside a literal.
                    sql = sql.Replace("'{" + totalcount + "}'", "@val" + seqcount);
                    sql = sql.Replace("{" + totalcount + "}", "@val" + seqcount);
                    dic.Add("@val" + seqcount, (string) value);
                    seqcount++;
                }
                else
                {
                    // Non-string values go into the SQL text itself, not into a parameter, so
                    // totalcount advances while seqcount does not.
                    sql = sql.Replace("{" + totalcount + "}", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                totalcount++;
            }


            // The method is static, so it reads the connection string itself instead of using an
            // instance field.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType=CommandType.Text;
                command.CommandText = sql;

                foreach (KeyValuePair<string, string> kvp in dic)
                {
                    command.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet myDS = new DataSet())
                        {
                            adapter.SelectCommand = command;
                            adapter.Fill(myDS);

                            // Only the first result table is returned; null is returned if the
                            // statement produced no table.
                            if (myDS.Tables.Count > 0)
                            {
                                return myDS.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }

            }
            return null;
        }

        /// <summary>
        /// This is used for DB concurrency checking
        /// </summary>
        private byte[] GetSerializedObject(Post_tutorial_state cls)
        {
            byte[] d0;

            // Each long becomes 8 bytes through BitConverter, so the snapshot is 24 bytes: Id,
            // then Id_savegame, then Step. NULL flags are not included, so a NULL field
            // contributes whatever long it stores.
            d0 = ObjectToByteArray(cls.Id);
            byte[] d1 = ObjectToByteArray(cls.Id_savegame);
            byte[] d2 = ObjectToByteArray(cls.Step);
            byte[] combined = new byte[d0.Length + d1.Length + d2.Length];
            
            Array.Copy(d0, 0, combined,0,d0.Length);
            Array.Copy(d1, 0, combined,0+d0.Length,d1.Length);
            Array.Copy(d2, 0, combined,0+d0.Length+d1.Length,d2.Length);
            
            return combined;
        }

        /// <summary>
        /// This will determine if the object has been updated
        /// </summary>
        protected bool IsDataEqual()
        {
            // Builds a DAO.Post_tutorial_state from the current Id and serializes it with the same
            // layout as the stored snapshot.
            DAO.Post_tutorial_state cls = new DAO.Post_tutorial_state(this.Id);

            byte[] current = _concurrencyArray;
            byte[] incoming = GetSerializedObject(cls);

            // Lengths are compared first; with three longs both arrays are 24 bytes, so the byte
            // loop decides the result.
            if (current.Length != incoming.Length)
            {
                return false;
            }
            
            for (int i = 0; i < current.Length; i++)
            {
                if (current[i] != incoming[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This is used for DB concurrency checking
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            // Null yields an empty array, a long uses BitConverter in machine byte order, and any
            // other value becomes its invariant-culture text encoded as UTF-8.
            if(obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
        }
	}
}
