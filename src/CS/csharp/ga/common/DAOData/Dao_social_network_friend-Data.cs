/*
 * Maps one row of the social_network_friend SQLite table onto an object holding the id key,
 * youtuber_id and id_savegame. Constructors either start a blank unsaved object or load one
 * through Get (a SELECT by id, optionally limited to chosen columns) or Fill (a DataRow), then
 * clear the dirty flag. Setters mark the object dirty and clear a per-field null flag. Save
 * inserts when no row is known and otherwise updates by the recorded key, and Delete removes the
 * row and returns the object to insert mode. With a concurrency option other than Ignore, a byte
 * snapshot taken after each load or save is checked before every update.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Social_network_friend Data
	/// </summary>
	[Serializable]
	public abstract class Social_network_friend
	{
		protected const string LayerGenTableName  = "social_network_friend";
		/// <summary>
		/// Bracket-quoted table name used by every statement built here, including the static
		/// queries.
		/// </summary>
		protected const string LayerGenTableNameDelimited  = "[social_network_friend]";
		private const string LayerGenFieldNames  = "[id_savegame],[youtuber_id]";
		private const string LayerGenValueNames  = "@val1,@val2";
		/// <summary>
		/// Primary-key column name. It doubles as the internal name for Fields.Id and as the column
		/// key that Get reads with reader[...].
		/// </summary>
		protected const string LayerGenPrimaryKey  = "id";
		
	    /// <summary>
	    /// Backing values for the three columns. A field flagged null in _nullDictionary still
	    /// keeps whatever value it last held (0 on a fresh object), so check IsNull before trusting
	    /// a 0.
	    /// </summary>
	    private long _id;
		private long _youtuber_id;
		private long _id_savegame;

		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a load, a successful save
		/// or Delete. Save does nothing while it is false.
		/// </summary>
		private bool _isDirty; 
        private readonly string _connectionString;
	    /// <summary>
	    /// When false, Save issues an INSERT; when true, it issues an UPDATE keyed on
	    /// _oldPrimaryKeyValue. Loading constructors and a successful INSERT set it, and Delete
	    /// clears it.
	    /// </summary>
	    protected bool _isUpdate;
        /// <summary>
        /// Set when a partial column list was requested or a DataRow lacked a column. Save then
        /// throws ReadOnlyException unless forceSave is true, because its UPDATE rewrites every
        /// column and the unloaded ones are still flagged null, so they would be stored as NULL.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of Id, Youtuber_id and Id_savegame produced by GetSerializedObject after each
        /// load or save. It is filled only when _concurrency is not Ignore, and IsDataEqual
        /// compares against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Chosen once in the constructor. Any value other than Ignore turns on snapshotting and
        /// the pre-update check in Save.
        /// </summary>
        private readonly DAO.Social_network_friend.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-field null flags, all starting true. Setters and successful reads clear them,
        /// SetNull sets them, and Save binds DBNull for any field still flagged.
        /// </summary>
        private readonly Dictionary<DAO.Social_network_friend.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name. Fill uses it to look up DataRow columns and
        /// Get uses it to build a partial SELECT list.
        /// </summary>
        private readonly Dictionary<DAO.Social_network_friend.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row this object was loaded from or last saved as. The UPDATE's WHERE clause
        /// uses it rather than the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializers run before any constructor body, so this value is ready when each
        /// constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

		#region Construct

		/// <summary>
		/// Blank object for a new row. Nothing is loaded, every field is flagged null, and the
		/// first Save after a change performs an INSERT.
		/// </summary>
		protected Social_network_friend() 
		{
            _concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };
			
			// Id is still 0 here, so the recorded old key stays 0 until an INSERT assigns the real
			// one.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads the full row with this id. _isUpdate is set to true so that later Saves update the
		/// row rather than insert a new one.
		/// </summary>
		protected Social_network_friend(long id) 
		{
            _concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

		    // Reads all columns. A missing row surfaces as an Exception whose InnerException is
		    // RowNotFoundException, and construction does not complete.
		    Get(id);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Loads only the listed columns plus id. A non-empty list makes the object read-only,
		/// while null or an empty list loads every column and leaves it writable.
		/// </summary>
		protected Social_network_friend(long id, List<DAO.Social_network_friend.Fields> fields) 
		{
            _concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Computed here because Get itself never touches the read-only flag.
			_isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Builds the object from a row that was already fetched, such as one from GetAll, so no
		/// query is issued.
		/// </summary>
		protected Social_network_friend(DataRow dr) 
		{
		    _concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

			// Fill assigns through the property setters, which set _isDirty, so the flag is
			// cleared right after. Without this, an unchanged object would be rewritten on the
			// next Save.
			Fill(dr);
			_isDirty = false; 
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Blank object, as the parameterless constructor creates, but with the chosen concurrency
        /// mode. No snapshot exists until the first Save inserts the row and takes one.
        /// </summary>
        protected Social_network_friend(DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same load as the id constructor. _concurrency is assigned before Get, so Get takes the
        /// snapshot that the later update check needs.
        /// </summary>
        protected Social_network_friend(long id, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with a concurrency mode. A non-empty field list still makes the object
        /// read-only, and the snapshot holds 0 for columns that were not selected.
        /// </summary>
        protected Social_network_friend(long id, List<DAO.Social_network_friend.Fields> fields, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow load with a concurrency mode. Fill takes the snapshot because _concurrency is
        /// already set when it runs.
        /// </summary>
        protected Social_network_friend(DataRow dr, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Social_network_friend.Fields, bool>
            {
                {DAO.Social_network_friend.Fields.Id, true},
                {DAO.Social_network_friend.Fields.Youtuber_id, true},
                {DAO.Social_network_friend.Fields.Id_savegame, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields, string>
            {
                {DAO.Social_network_friend.Fields.Id, LayerGenPrimaryKey},
                {DAO.Social_network_friend.Fields.Youtuber_id, "youtuber_id"},
                {DAO.Social_network_friend.Fields.Id_savegame, "id_savegame"}
            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;

        }

        #endregion
        #region Public Properties
		/// <summary>
		/// The setter is protected and, unlike the others, does not clear the Id null flag, so Fill
		/// and Get call UnsetNull themselves. Changing Id does not move the row, because Save's
		/// UPDATE targets _oldPrimaryKeyValue and never writes the id column.
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			protected set 
			{ 
					_id = value;
					_isDirty = true;
			}
		}
		/// <summary>
		/// Any assignment, even of the same value, marks the object dirty and clears the null flag,
		/// so the next Save writes it.
		/// </summary>
		public virtual long Youtuber_id
		{
			get {return _youtuber_id;}
            set
            {
                _youtuber_id = value;
                _isDirty = true;
                UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
            }
		}
		public virtual long Id_savegame
		{
			get {return _id_savegame;}
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
            }
		}

        #endregion
        #region Private Methods
        /// <summary>
        /// Copies each column of the row into its property. If the table lacks the column, the
        /// field is flagged null and the object becomes read-only. If the cell is DBNull, the field
        /// is flagged null. Otherwise the value is assigned through the setter. A snapshot is taken
        /// at the end when concurrency checking is on.
        /// </summary>
        protected void Fill(DataRow dr)
		{


            if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Id], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id]] == DBNull.Value) SetNull(DAO.Social_network_friend.Fields.Id);
		        else
		        {
                    // The unboxing cast requires the cell to hold exactly an Int64. Any other
                    // numeric type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id]];
		            UnsetNull(DAO.Social_network_friend.Fields.Id);
		        }
		    }
            else
		    {
		        // A row that lacks a column cannot be saved back without writing NULL over that
		        // column, so the object becomes read-only.
		        _isReadOnly = true;
                SetNull(DAO.Social_network_friend.Fields.Id);
		    }


            if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id]] == DBNull.Value) SetNull(DAO.Social_network_friend.Fields.Youtuber_id);
		        else
		        {
                    Youtuber_id = (long)dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id]];
		            UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Social_network_friend.Fields.Youtuber_id);
		    }


            if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame]] == DBNull.Value) SetNull(DAO.Social_network_friend.Fields.Id_savegame);
		        else
		        {
                    Id_savegame = (long)dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame]];
		            UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Social_network_friend.Fields.Id_savegame);
		    }

		    // The snapshot is taken after all fields are assigned, so it reflects the complete
		    // loaded state.
		    if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
		    {
		        _concurrencyArray = GetSerializedObject(this);     
		    }
			
		}
        /// <summary>
        /// Scans the reader's column names one by one with an exact, case-sensitive comparison. Get
        /// needs it because a partial SELECT returns only some columns.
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
        /// <summary>
        /// DataRow counterpart, answered by the owning table's column collection.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
		/// <summary>
		/// Runs a SELECT for one id and copies the result into the properties. For example, fields
		/// = [Youtuber_id] gives "[id],[youtuber_id],", which becomes SELECT [id],[youtuber_id]
		/// FROM [social_network_friend] WHERE id=5 after the last comma is trimmed. Id is always
		/// selected because the read loop uses it unconditionally.
		/// </summary>
		protected void Get(long  id, List<DAO.Social_network_friend.Fields> fields)
        {
            var fieldString = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty list selects every column.
                fieldString = "*";
            }
            else
            {
                // Each requested field is appended through _internalNameDictionary. Fields.Id is
                // not filtered out, so listing it selects [id] twice.
                fields.ForEach(field=> { fieldString += "[" + _internalNameDictionary[field] + "],"; });
                fieldString = fieldString.TrimEnd(new[] {',' });
            }

            // The id is a long, so concatenating it yields only digits and an optional minus sign.
            var sql = "SELECT " + fieldString + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;
            // Only the command and the reader are disposed in this method. The connection comes
            // from SingletonConnection and is not closed here.
            var conn = SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // This throw happens inside the try, so the catch below wraps it. Callers
                        // see an Exception whose message starts with "SQL:" and whose
                        // InnerException is RowNotFoundException.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("social_network_friend: Could not find row with id of " + id);
                        }

                        while (reader.Read())
                        {
					        // Assigning through the setter marks the object dirty, and _isDirty is
					        // cleared after the loop.
					        Id = (long) reader[LayerGenPrimaryKey]; 
                            UnsetNull(DAO.Social_network_friend.Fields.Id);

                            // A column missing from a partial SELECT is treated the same as a NULL
                            // value, and the field is flagged null. The HasField test must come
                            // first because GetOrdinal throws for an unknown column.
                            if (!HasField("youtuber_id", reader) || reader.IsDBNull(reader.GetOrdinal("youtuber_id")))
					        {
					            SetNull(DAO.Social_network_friend.Fields.Youtuber_id);
					        }
					        else
					        {
                        		Youtuber_id = (long) reader["youtuber_id"];
                                UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
					        }

                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
					        {
					            SetNull(DAO.Social_network_friend.Fields.Id_savegame);
					        }
					        else
					        {
                        		Id_savegame = (long) reader["id_savegame"];
                                UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
					        }

                        }
                        // Freshly read data counts as unchanged, and the snapshot is taken only
                        // after every field has been read.
                        _isDirty = false;
                        if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
				{
					// Any failure, including the not-found case above, is rethrown with the SQL
					// text in the message.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
            }
        }

        private void Get(long id)
        {
            Get(id, null);
        }
        /// <summary>
        /// Clears the flag only. Unlike SetNull, it does not mark the object dirty, because each
        /// caller is a setter or a load that handles the dirty flag itself.
        /// </summary>
        private void UnsetNull(DAO.Social_network_friend.Fields field)
        {
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Marks the field to be written as NULL on the next Save. The stored value is left in
        /// place, and the getter still returns it.
        /// </summary>
        public void SetNull(DAO.Social_network_friend.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        public bool IsNull(DAO.Social_network_friend.Fields field)
        {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags the two data columns null, while Id keeps its flag, and records the current Id as
        /// the old key. Delete uses it to leave the object ready for a fresh INSERT.
        /// </summary>
        private void ResetToDefault()
		{
								_nullDictionary[DAO.Social_network_friend.Fields.Youtuber_id] = true;
								_nullDictionary[DAO.Social_network_friend.Fields.Id_savegame] = true;
            _oldPrimaryKeyValue = _id;
		}
		#endregion

		/// <summary>
		/// Deletes the row whose key equals the current Id, then switches the object to insert
		/// mode. The values stay in memory but are flagged null and not dirty, so a later Save does
		/// nothing until a setter runs. It then inserts a new row with NULL for any column that was
		/// not set again.
		/// </summary>
		public  void Delete()
		{
			var sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[" + LayerGenPrimaryKey + "]" + "=" + _id;
            var conn = SingletonConnection.getConnection(_connectionString);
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

		#region Save
		/// <summary>
		/// Saves without forcing, so it throws on a read-only object.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
        /// <summary>
        /// Writes pending changes. If nothing is dirty it returns without a query. If the object is
        /// read-only and not forced it throws ReadOnlyException. Otherwise it runs an INSERT when
        /// _isUpdate is false and an UPDATE keyed on _oldPrimaryKeyValue when it is true.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("social_network_friend is in a read-only state because only partial fields have been loaded!");

            if(!_isUpdate) {
                var conn = SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Both statements run in one command, and the new key is taken from the
                        // trailing SELECT last_insert_rowid() through ExecuteScalar.
                        cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

                        // A null-flagged field binds DBNull instead of its stored value, so the
                        // column becomes NULL. The parameter names match LayerGenValueNames.
                        cmd.Parameters.Add(IsNull(DAO.Social_network_friend.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(DAO.Social_network_friend.Fields.Youtuber_id) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _youtuber_id });
                        var id = cmd.ExecuteScalar();
                        // Assigned to the backing field rather than through the setter, so the
                        // object is not marked dirty again.
                        _id = (Int64)id;

                        // From here on, Save updates the row that was just created.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // A message containing "is full" is passed to
                        // SqliteDatabase.HandleDiskFullException after a cast to SqliteException.
                        // This branch rethrows nothing itself, and the object stays dirty and in
                        // insert mode.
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
                // The update path disposes the command in the finally block rather than through a
                // using statement.
                var conn = SingletonConnection.getConnection(_connectionString);
                var cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // Every data column is rewritten, so a field flagged null, including one that
                    // was never loaded, is stored as NULL. The id column is not in the SET list.
                    cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " + "[id_savegame]=@val1,[youtuber_id]=@val2" + " WHERE " + LayerGenPrimaryKey + "=@val3";
                    cmd.Parameters.Add(IsNull(DAO.Social_network_friend.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
                    cmd.Parameters.Add(IsNull(DAO.Social_network_friend.Fields.Youtuber_id) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _youtuber_id });
                    // Targets the key the object was loaded with or last saved as.
                    cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);
                    // The concurrency check runs before any write and sits outside the inner try.
                    // OutOfSyncException therefore reaches the caller unwrapped, and nothing is
                    // written.
                    if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException("social_network_friend: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();

                        // After a successful update, the current Id becomes the recorded key and a
                        // fresh snapshot replaces the old one.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Disk-full errors are handled as in the insert path, and the object then
                        // stays dirty.
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, e);
                        }
                    }
                }
                finally
                {
                    if (cmd != null) cmd.Dispose();
                }
            }
        }
		#endregion

	    /// <summary>
	    /// Returns every row of the table, and each row can be passed to the DataRow constructors.
	    /// </summary>
	    internal static DataTable GetAll()
	    {
            return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
	    }
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var counter = 0;
            var paramSuffix = 1;
            var parameters = new Dictionary<string, string>();
            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string) //if string
                {
                    // The quoted form is replaced first so the surrounding quotes disappear and
                    // the parameter is not read as a string literal.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + paramSuffix); //remove single quotes
                    sql = sql.Replace("{" + counter + "}", "@val" + paramSuffix);
                    parameters.Add("@val" + paramSuffix, sqlParam.ToString());
                    paramSuffix++;
                }
                else
                    sql = sql.Replace("{" + counter + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
                // counter follows the argument position for every type, while paramSuffix advances
                // only for strings.
                counter++;
            }

	        // This method is static, so it reads the connection string directly instead of using
	        // an instance field.
	        var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach( var key in parameters.Keys)
                    cmd.Parameters.AddWithValue(key, parameters[key]);
                try
                {
                    using (var adp = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            adp.SelectCommand = cmd;
                            adp.Fill(ds);
                            // Returns the first table the adapter produced. When the adapter
                            // produced none, the method falls through to return null.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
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
        /// Concatenates the 8-byte encodings of Id, Youtuber_id and Id_savegame in that order,
        /// filling bytes 0–7, 8–15 and 16–23 of a 24-byte array. Null flags are not encoded, so a
        /// null-flagged field contributes its stored value.
        /// </summary>
        private byte[] GetSerializedObject(Social_network_friend cls)
        {
            var idBytes = ObjectToByteArray(cls.Id);
            var youtuber_idBytes = ObjectToByteArray(cls.Youtuber_id);
            var id_savegameBytes = ObjectToByteArray(cls.Id_savegame);

            var result = new byte[idBytes.Length + youtuber_idBytes.Length + id_savegameBytes.Length];
            Array.Copy(idBytes, 0, result, 0, idBytes.Length);
            Array.Copy(youtuber_idBytes, 0, result, 0 + idBytes.Length, youtuber_idBytes.Length);
            Array.Copy(id_savegameBytes, 0, result, 0 + idBytes.Length + youtuber_idBytes.Length, id_savegameBytes.Length);
            return result;

        }

        /// <summary>
        /// Builds a DAO.Social_network_friend from the current Id and compares its serialization
        /// with the snapshot byte by byte. Any difference in length or content returns false, and
        /// Save turns that into OutOfSyncException.
        /// </summary>
        protected bool IsDataEqual()
        {
            var newSocial_network_friendData = new DAO.Social_network_friend(Id);
            var arrayOne = _concurrencyArray;
            var arrayTwo = GetSerializedObject(newSocial_network_friendData);
            if (arrayOne.Length != arrayTwo.Length)
            {
                return false;
            }
            for (var i = 0; i < arrayOne.Length; i++)
            {
                if (arrayOne[i] != arrayTwo[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Encodes a value as 8 bytes with BitConverter in the machine's byte order. Doubles are
        /// encoded as IEEE bits, anything else goes through Convert.ToInt64, and null gives an
        /// empty array.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            if (obj is double)
                return BitConverter.GetBytes((double)obj);
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
    }
}
