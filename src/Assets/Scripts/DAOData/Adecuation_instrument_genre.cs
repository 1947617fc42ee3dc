/*
 * Maps one row of the SQLite table adecuation_instrument_genre to an object holding four long
 * columns: id, id_family, id_genre and adecuation. A constructor either starts an unsaved row,
 * loads a row by id through Get (all columns, or a chosen subset that leaves the object
 * read-only), or copies one from a DataRow through Fill. Setters and SetNull mark the object dirty
 * and keep a per-field null flag in _nullDictionary, which Save turns into DBNull parameters. Save
 * inserts when _isUpdate is false and reads back the new rowid; otherwise it updates the row keyed
 * by _oldPrimaryKeyValue. When the concurrency option is not Ignore, a byte snapshot taken after
 * each load or save is compared with a fresh load before an update. The static methods return
 * whole tables as DataTable objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DAO;
using Mono.Data.Sqlite;
using SqliteConnection = Mono.Data.Sqlite.SqliteConnection;
using Fields = DAO.Adecuation_instrument_genre.Fields;
using ConcurrencyOptions = DAO.Adecuation_instrument_genre.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// IsDataEqual passes a DAO.Adecuation_instrument_genre built from an id into
    /// GetSerializedObject, which takes this type, so the subclass is the instance that actually
    /// gets created.
    /// </summary>
    [Serializable]
    public abstract class Adecuation_instrument_genre
    {
		#region Members Variables
		protected const string LayerGenTableName = "adecuation_instrument_genre";
		protected const string LayerGenTableNameDelimited = "[adecuation_instrument_genre]";
		private const string LayerGenFieldNames = "[adecuation],[id_family],[id_genre]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		/// <summary>
		/// Serves as the column name for Fields.Id in _internalNameDictionary and as the key Get
		/// reads the id with.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
        
		private long _id;
		private long _id_family;
		private long _id_genre;
		private long _adecuation;
		/// <summary>
		/// Set by every setter and by SetNull, and cleared after a load or a successful save; Save
		/// returns at once while it is false.
		/// </summary>
		private bool _isDirty;
        #endregion

		#region Constructors

		#region Default / Full
		/// <summary>
		/// Builds a row not yet in the database: _isUpdate is false, so the first dirty Save runs
		/// an INSERT.
		/// </summary>
		protected Adecuation_instrument_genre()
		{
			_concurrency = ConcurrencyOptions.Ignore;
		    _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
		    _connectionString = ConnectionString;
		    // Every field starts flagged null, so an insert before any setter runs writes DBNull
		    // for all three data columns.
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            // Maps each field to its column name; Fill reads DataRow columns by these names and
            // Get builds its partial select list from them.
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
		    // _id is still 0 at this point, so the recorded key is 0 until an insert assigns a
		    // real one.
		    _oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Loads every column of the row with this id; _isUpdate is true so a later Save issues an
		/// UPDATE.
		/// </summary>
		protected Adecuation_instrument_genre(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            // Must come after both dictionaries are built, because Get writes null flags through
            // UnsetNull and SetNull and would fail on an unset dictionary.
            Get(id);
            // Recorded after the load so that the UPDATE in Save targets the row this object was
            // read from.
            _oldPrimaryKeyValue = _id;
        }
        protected Adecuation_instrument_genre(long id, List<Fields> fields)
        {
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty field list makes the object read-only, so Save throws unless forceSave
            // is true; a null or empty list loads all columns and stays writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Copies values from a DataRow, for example one row of the table returned by GetAll.
        /// </summary>
        protected Adecuation_instrument_genre(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            // Fill goes through the property setters, which mark the object dirty; the flag is
            // cleared right after so a freshly filled row does not count as changed.
            Fill(dr);
			_isDirty = false;
		    _oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Default / Full with Concurrency
		/// <summary>
		/// Same as the default constructor, but keeps the given concurrency option so Save can
		/// check the row against the database.
		/// </summary>
		protected Adecuation_instrument_genre(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
		    _oldPrimaryKeyValue = _id;
		}
		protected Adecuation_instrument_genre(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Read-only rule is the same as for the uncontrolled partial load: a non-empty field list
        /// blocks a plain Save.
        /// </summary>
        protected Adecuation_instrument_genre(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// With concurrency enabled, Fill also takes the first snapshot that later updates are
        /// checked against.
        /// </summary>
        protected Adecuation_instrument_genre(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                { Fields.Id, true },
                { Fields.Id_family, true },
                { Fields.Id_genre, true },
                { Fields.Adecuation, true }
            };

            _internalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, Adecuation_instrument_genre.LayerGenPrimaryKey },
                { Fields.Id_family, "id_family" },
                { Fields.Id_genre, "id_genre" },
                { Fields.Adecuation, "adecuation" }
            };
            Fill(dr);
			_isDirty = false;
		    _oldPrimaryKeyValue = _id;
		}
		#endregion

		#endregion

		#region Private / Protected

        /// <summary>
        /// Field initializers run before any constructor body, so this value is already read when
        /// the constructors copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString;
        /// <summary>
        /// True when the object stands for an existing row; Save uses it to choose between INSERT
        /// and UPDATE, and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of the four values, taken after a load or save; it is only written when
        /// the concurrency option is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
	    private readonly Dictionary<Fields, bool> _nullDictionary;
        private readonly Dictionary<Fields, string> _internalNameDictionary;
	    /// <summary>
	    /// The key used in the UPDATE's WHERE clause; it is refreshed after each load, insert,
	    /// update and reset.
	    /// </summary>
	    private long _oldPrimaryKeyValue;

        /// <summary>
        /// Handles each column in three cases: a column missing from the row makes the object
        /// read-only and flags the field null, DBNull flags it null, and any other value is cast to
        /// long and stored. The cast needs a boxed Int64, so a column holding another numeric type
        /// would throw InvalidCastException.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            var idColumn = _internalNameDictionary[Fields.Id];
            if (!HasField(idColumn, dr))
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            else if (dr[idColumn] == DBNull.Value)
            {
                SetNull(Fields.Id);
            }
            else
            {
                // The Id setter marks the object dirty but does not clear the null flag, so it is
                // cleared explicitly on the next line.
                Id = (long)dr[idColumn];
                UnsetNull(Fields.Id);
            }

            var familyColumn = _internalNameDictionary[Fields.Id_family];
            if (!HasField(familyColumn, dr))
            {
                _isReadOnly = true;
                SetNull(Fields.Id_family);
            }
            else if (dr[familyColumn] == DBNull.Value)
            {
                SetNull(Fields.Id_family);
            }
            else
            {
                Id_family = (long)dr[familyColumn];
                UnsetNull(Fields.Id_family);
            }

            var genreColumn = _internalNameDictionary[Fields.Id_genre];
            if (!HasField(genreColumn, dr))
            {
                _isReadOnly = true;
                SetNull(Fields.Id_genre);
            }
            else if (dr[genreColumn] == DBNull.Value)
            {
                SetNull(Fields.Id_genre);
            }
            else
            {
                Id_genre = (long)dr[genreColumn];
                UnsetNull(Fields.Id_genre);
            }

            var adecuationColumn = _internalNameDictionary[Fields.Adecuation];
            if (!HasField(adecuationColumn, dr))
            {
                _isReadOnly = true;
                SetNull(Fields.Adecuation);
            }
            else if (dr[adecuationColumn] == DBNull.Value)
            {
                SetNull(Fields.Adecuation);
            }
            else
            {
                Adecuation = (long)dr[adecuationColumn];
                UnsetNull(Fields.Adecuation);
            }

            // Taken after all four fields are set, so the snapshot reflects the whole row as
            // loaded.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names in order and compares them with ordinary string
        /// equality, so the name must match exactly.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }

            return false;
        }

        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
        /// <summary>
        /// Builds the select list, reads the row and sets the null flags. The id column is always
        /// selected; for example, fields [Id_genre] gives "SELECT [id],[id_genre] FROM ... WHERE
        /// id=7", while a null or empty list gives "SELECT *".
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            var selectStatement = "[id],";
            if (fields == null || fields.Count == 0)
            {
                selectStatement = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    selectStatement += $"[{_internalNameDictionary[field]}],";
                }
                // Removes the comma left after the last column name.
                selectStatement = selectStatement.TrimEnd(',');
            }

            // The id is a long formatted into the statement text, not passed as a parameter.
            var sql = $"SELECT {selectStatement} FROM [adecuation_instrument_genre] WHERE id={id}";
            var connection = SingletonConnection.getConnection(_connectionString);
            using (var command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                command.Connection = connection;
                try
                {
                    using (var dr = command.ExecuteReader())
                    {
                        // An empty result raises RowNotFoundException; the catch below wraps it,
                        // so callers receive an Exception whose inner exception is the
                        // RowNotFoundException.
                        if (!dr.HasRows)
                        {
                            throw new RowNotFoundException("adecuation_instrument_genre: Could not find row with id of " + id);
                        }
                        // Each row read overwrites the fields, so if several rows came back the
                        // last one would win.
                        while (dr.Read())
                        {
                            Id = (long)dr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A column left out of a partial select is flagged null instead of
                            // read, so IsNull reports true for every field that was not requested.
                            if (!HasField("id_family", dr) || dr.IsDBNull(dr.GetOrdinal("id_family")))
                            {
                                SetNull(Fields.Id_family);

                            }
                            else
                            {
                                Id_family = (long)dr["id_family"];
                                UnsetNull(Fields.Id_family);
                            }
                            if (!HasField("id_genre", dr) || dr.IsDBNull(dr.GetOrdinal("id_genre")))
                            {
                                SetNull(Fields.Id_genre);

                            }
                            else
                            {
                                Id_genre = (long)dr["id_genre"];
                                UnsetNull(Fields.Id_genre);
                            }
                            if (!HasField("adecuation", dr) || dr.IsDBNull(dr.GetOrdinal("adecuation")))
                            {
                                SetNull(Fields.Adecuation);

                            }
                            else
                            {
                                Adecuation = (long)dr["adecuation"];
                                UnsetNull(Fields.Adecuation);
                            }
                        }
                        // The setters used above marked the object dirty; clearing the flag here
                        // means a loaded row needs no save.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
                {
                    // The wrapper carries the SQL text in its message and keeps the original
                    // exception as the inner one.
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }

        }

        /// <summary>
        /// Passing null makes Get select every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Used after Delete: it flags the three data fields null and records the current _id as
        /// the old key. The values in the backing fields and the null flag of Id are not changed.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_family] = true;
            _nullDictionary[Fields.Id_genre] = true;
            _nullDictionary[Fields.Adecuation] = true;
            _oldPrimaryKeyValue = _id;

        }
        #endregion
        
        #region Public

        /// <summary>
        /// The setter is protected, so outside code cannot change the key; an insert assigns _id
        /// directly, without marking the object dirty.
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
        /// Setting a value also clears its null flag, so Save writes the value instead of DBNull.
        /// </summary>
        public virtual long Id_family
        {
            get { return _id_family; }
            set
            {
                _id_family = value;
                _isDirty = true;
                UnsetNull(Fields.Id_family);
            }
        }

        public virtual long Id_genre
        {
            get { return _id_genre; }
            set
            {
                _id_genre = value;
                _isDirty = true;
                UnsetNull(Fields.Id_genre);
            }
        }

        public virtual long Adecuation
        {
            get { return _adecuation; }
            set
            {
                _adecuation = value;
                _isDirty = true;
                UnsetNull(Fields.Adecuation);
            }
        }

        /// <summary>
        /// Marks the object dirty so the next Save writes DBNull for this field; the old value
        /// stays in the backing field and is what the getter still returns.
        /// </summary>
        public void SetNull(Fields field)
        {
		    _isDirty = true; 
            _nullDictionary[field] = true;
	    }

	    /// <summary>
	    /// All four fields are added in every constructor, so this lookup cannot miss.
	    /// </summary>
	    public bool IsNull(Fields field)
	    {
	        return _nullDictionary[field];
	    }

        /// <summary>
        /// Deletes the row with the current _id, then resets the object so that a later dirty Save
        /// inserts a new row instead of updating the deleted one.
        /// </summary>
        public void Delete()
        {
            var sql = "DELETE FROM " + Adecuation_instrument_genre.LayerGenTableNameDelimited + " WHERE " +
                "[id]=" + _id;
            var connection = SingletonConnection.getConnection(_connectionString);
            using (var command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + command.CommandText, e);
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
        /// The checks run in this order: an unchanged object returns without touching the database,
        /// even when it is read-only; a changed read-only object throws unless forceSave is true.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("adecuation_instrument_genre is in a read-only state because only partial fields have been loaded!");
            }
            // Insert path, taken for objects that do not yet stand for a stored row.
            if (!_isUpdate)
            {
                var connection = SingletonConnection.getConnection(_connectionString);
                using (var command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        // Two statements run in one command; the INSERT produces no rows, so
                        // ExecuteScalar returns the rowid that SQLite assigned, read by SELECT
                        // last_insert_rowid().
                        command.CommandText = "INSERT INTO " + Adecuation_instrument_genre.LayerGenTableNameDelimited + " (" + 
                                              Adecuation_instrument_genre.LayerGenFieldNames + ") VALUES (" + 
                                              Adecuation_instrument_genre.LayerGenValueNames + "); SELECT last_insert_rowid();";
                        // Each parameter is bound to DBNull when its field is flagged null and to
                        // the stored long otherwise; the @valN names match LayerGenFieldNames
                        // position by position.
                        command.Parameters.Add(IsNull(Fields.Adecuation) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuation});
                        command.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _id_family});
                        command.Parameters.Add(IsNull(Fields.Id_genre) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) { Value = _id_genre});
                        var scalar = command.ExecuteScalar();
                        _id = (long)scalar;
                         // From here on the object stands for the inserted row, so the next Save
                         // updates it by this key.
                         _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception whose message contains "is full" is cast to SqliteException
                        // and handed to SqliteDatabase.HandleDiskFullException instead of being
                        // wrapped and rethrown; every other exception is wrapped with the SQL
                        // text.
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + command.CommandText, e);
                        }
                    }
                }
            }
            else
            {
                // Update path; this command is disposed in the finally block below instead of
                // through a using block.
                var connection = SingletonConnection.getConnection(_connectionString);
                var command = new SqliteCommand();
                try
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "UPDATE " + Adecuation_instrument_genre.LayerGenTableNameDelimited + 
                                           " SET [adecuation]=@val1,[id_family]=@val2,[id_genre]=@val3" + 
                                           " WHERE id=@val4";
                    command.Parameters.Add(IsNull(Fields.Adecuation) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuation});
                    command.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _id_family});
                    command.Parameters.Add(IsNull(Fields.Id_genre) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) { Value = _id_genre});
                    // @val4 is the key the row was loaded or last saved under, not read back from
                    // Id.
                    command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
                    // The check runs before the inner try, so an OutOfSyncException is not wrapped
                    // with the SQL text and leaves only through the finally block. It is raised
                    // when a fresh load of the row no longer matches the snapshot.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException("adecuation_instrument_genre: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        command.ExecuteNonQuery();

                        // Refreshing the snapshot after the write makes the next concurrency check
                        // compare against the values just saved.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                         if (e.Message.Contains("is full"))
                         {
                             SqliteDatabase.HandleDiskFullException((SqliteException)e);
                         }
                         else
                         {
                            throw new Exception("SQL: " + command.CommandText, e);
                         }
                    }
                }
                finally
                {
                    command?.Dispose();
                }
            }

        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Returns every row of the table; each DataRow can be passed to the DataRow constructors.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM " + Adecuation_instrument_genre.LayerGenTableNameDelimited + "");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var count = 0;
            // Counts only string arguments, so @valN numbering skips non-string ones: for (5, "a",
            // "b"), {1} becomes @val1 and {2} becomes @val2.
            var countParam = 1;
            var paramDictionary = new Dictionary<string, string>();
            foreach (var o in sqlParams)
            {
                // the params that we want to replace are of the type string
                if (o is string)
                {
                    // Here we are handeling the case where it is already surrounded by '{}'
                    sql = sql.Replace("'{" + count + "}'", "@val" + countParam);
                    // Here we handle the case where it is not
                    sql = sql.Replace("{" + count + "}", "@val" + countParam);
                    paramDictionary.Add("@val" + countParam, (string)o);
                    ++countParam;
                }
                // this should default to something that can be just `ToString()`-ed
                else
                {
                    sql = sql.Replace("{" + count + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }
                ++count;
            }

            // A static method has no instance connection string, so it reads a new one here.
            var connectionString = Universal.GetConnectionString();
            var connection = SingletonConnection.getConnection(connectionString);
            using (var command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (var kvp in paramDictionary)
                {
                    command.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            adapter.SelectCommand = command;
                            adapter.Fill(ds);
                            // The first result table is returned; the method falls through to null
                            // when the query produces no table.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            return null;
        }

        
        /// <summary>
        /// Concatenates the invariant-culture UTF-8 text of Id, Id_family, Id_genre and Adecuation,
        /// in that order and with no separators. For example, 12, 3, 45 and 6 give the bytes of
        /// "123456", six bytes long.
        /// </summary>
        private byte[] GetSerializedObject(Adecuation_instrument_genre cls)
        {
            var bytesId = ObjectToByteArray(cls.Id);
            var bytesId_family = ObjectToByteArray(cls.Id_family);
            var bytesId_genre = ObjectToByteArray(cls.Id_genre);
            var bytesAdecuation = ObjectToByteArray(cls.Adecuation);
            var returnObject = new byte[bytesId.Length + bytesId_family.Length + bytesId_genre.Length + bytesAdecuation.Length];
            Array.Copy(bytesId, 0, returnObject, 0, bytesId.Length);
            Array.Copy(bytesId_family, 0, returnObject, 0 + bytesId.Length, bytesId_family.Length);
            Array.Copy(bytesId_genre, 0, returnObject, 0 + bytesId.Length + bytesId_family.Length, bytesId_genre.Length);
            Array.Copy(bytesAdecuation, 0, returnObject, 0 + bytesId.Length + bytesId_family.Length + bytesId_genre.Length, bytesAdecuation.Length);
            return returnObject;
        }

        /// <summary>
        /// Loads the row again through the subclass's id constructor and compares its bytes with
        /// the stored snapshot, first by length and then byte by byte. If the row can no longer be
        /// found, that constructor's Get throws.
        /// </summary>
        protected bool IsDataEqual()
        {
            var cls = new DAO.Adecuation_instrument_genre(Id);
            var clsBytes = _concurrencyArray;
            var newClsBytes = GetSerializedObject(cls);

            // A different length already means some value changed, for example 9 becoming 10 adds
            // a byte, so the byte-by-byte loop is skipped.
            if (clsBytes.Length != newClsBytes.Length)
            {
                return false;
            }

            for (var i = 0; i < clsBytes.Length; i++)
            {
                if (clsBytes[i] != newClsBytes[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The long values passed in arrive boxed and so are never null; a null object would yield
        /// an empty array. Values are formatted with the invariant culture, so 45 becomes the two
        /// bytes of "45" on every machine.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }

            return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
