/*
 * Maps one row of the SQLite table video_adecuantion_hint to an object holding four long columns,
 * and reads, inserts, updates and deletes that row. Every constructor builds the same null-flag
 * and column-name maps, then either leaves a blank record, loads one by id through Get, or copies
 * a DataRow through Fill. Property setters mark the object dirty and clear that column's null
 * flag, and Save uses _isUpdate to choose INSERT or UPDATE, returning early when nothing changed.
 * When a concurrency option other than Ignore is chosen, a byte snapshot of the values is taken
 * after each load or save and compared with a fresh read before any UPDATE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data.Common;
using Fields = DAO.Video_adecuantion_hint.Fields;
using ConcurrencyOptions = DAO.Video_adecuantion_hint.ConcurrencyOptions;



namespace DAOData
{
	[Serializable]
	public abstract class Video_adecuantion_hint
	{
        /// <summary>
        /// Field initializers run before any constructor body, so every instance fetches the
        /// connection string before the constructors copy it into _connectionString.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Builds an unsaved record: _isUpdate is false, so the first Save inserts, and
		/// _oldPrimaryKeyValue takes the default id of 0.
		/// </summary>
		protected Video_adecuantion_hint()
		{
            this._concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            this._connectionString = ConnectionString;

			// Every column starts flagged null; setters, Fill and Get clear the flags, and Save
			// writes DBNull for any column still flagged.
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			// Column names used by Fill and by Get when it builds a partial SELECT list; Id maps
			// to the primary key constant "id".
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			_oldPrimaryKeyValue = _id;
            
		}

		/// <summary>
		/// Loads every column of the row with this id; _oldPrimaryKeyValue is taken after Get so
		/// that it holds the loaded id.
		/// </summary>
		protected Video_adecuantion_hint(long id)
		{
            this._concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            this._connectionString = ConnectionString;
		
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			Get(id);

			_oldPrimaryKeyValue = _id;
            
		}

		protected Video_adecuantion_hint(long id, List<Fields> fields)
		{
            this._concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
            // A non-empty field list means only some columns were loaded, so Save refuses to write
            // unless forced; a null or empty list loads all columns and stays writable.
            _isReadOnly = fields != null && fields.Count != 0;
            this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
            
		}

        /// <summary>
        /// Builds an existing record from a row already read, for example one returned by
        /// GetBySqlStatement.
        /// </summary>
        protected Video_adecuantion_hint(DataRow dr)
        {
            this._concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;

            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
                                    
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

            Fill(dr);

            // Fill assigns through the property setters, which set _isDirty, so the flag is
            // cleared only after Fill finishes.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;

            
        }

		/// <summary>
		/// Blank record that records the concurrency option; no snapshot exists until the first
		/// Save or load.
		/// </summary>
		protected Video_adecuantion_hint(DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			_oldPrimaryKeyValue = _id;

            
		}

		protected Video_adecuantion_hint(long id, DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			Get(id);
			_oldPrimaryKeyValue = _id;
            
		}

		protected Video_adecuantion_hint(long id, List<Fields> fields, DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
            
		}

        protected Video_adecuantion_hint(DataRow dr, DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;

            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Id_genre, true},
				{Fields.Item_type, true},
				{Fields.Id_channel, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_genre, "id_genre"},
				{Fields.Item_type, "item_type"},
				{Fields.Id_channel, "id_channel"}
			};

            Fill(dr);

            _isDirty = false;
            _oldPrimaryKeyValue = _id;

           
        }

		/// <summary>
		/// True once the row exists in the database; Save then issues UPDATE instead of INSERT, and
		/// Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		protected const string LayerGenTableName = "video_adecuantion_hint";
		protected const string LayerGenTableNameDelimited = "[video_adecuantion_hint]";
        private const string LayerGenFieldNames = "[id_channel],[id_genre],[item_type]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";

        
        private long _id;
        private long _id_genre;
        private long _item_type;
        private long _id_channel;
        

		private bool _isDirty;
        private readonly string _connectionString;
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot made by GetSerializedObject, four 8-byte values, so 32 bytes, compared by
		/// IsDataEqual before an UPDATE.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Id of the row as last read or written; the UPDATE targets this value in its WHERE clause
		/// rather than the current _id.
		/// </summary>
		private long _oldPrimaryKeyValue;

		public virtual long Id
		{
			get { return _id; }
			// Marks the object dirty but leaves the null flag unchanged, so the loaders call
			// UnsetNull themselves after assigning.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

        public virtual long Id_genre
        {
            get { return _id_genre; }
            // Any assignment, even of the current value, marks the object dirty, so the next Save
            // writes the row.
            set
            {
                _id_genre = value;
                _isDirty = true;
                UnsetNull(Fields.Id_genre);
            }
        }
        public virtual long Item_type
        {
            get { return _item_type; }
            set
            {
                _item_type = value;
                _isDirty = true;
                UnsetNull(Fields.Item_type);
            }
        }

        public virtual long Id_channel
        {
            get { return _id_channel; }
            set
            {
                _id_channel = value;
                _isDirty = true;
                UnsetNull(Fields.Id_channel);
            }
        }
        

		/// <summary>
		/// For each column, a missing column marks the object read-only and flags it null, DBNull
		/// flags it null, and any other value is unboxed to long, which throws InvalidCastException
		/// unless the stored value is exactly Int64.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A row lacking a column is a partial load, so Save will throw ReadOnlyException
				// unless called with forceSave.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Id_genre], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_genre]] == DBNull.Value)
				{
					SetNull(Fields.Id_genre);
				}
				else
				{
					Id_genre = (long) dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}
			if (HasField(_internalNameDictionary[Fields.Item_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Item_type]] == DBNull.Value)
				{
					SetNull(Fields.Item_type);
				}
				else
				{
					Item_type = (long) dr[_internalNameDictionary[Fields.Item_type]];
					UnsetNull(Fields.Item_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Item_type);
			}

			if (HasField(_internalNameDictionary[Fields.Id_channel], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_channel]] == DBNull.Value)
				{
					SetNull(Fields.Id_channel);
				}
				else
				{
					Id_channel = (long) dr[_internalNameDictionary[Fields.Id_channel]];
					UnsetNull(Fields.Id_channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_channel);
			}

			// Takes the baseline snapshot only when concurrency checking is on.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan of the reader's column names using a case-sensitive ordinal comparison;
		/// returns false when the result has no columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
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

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the column list, runs the SELECT and copies the values; for fields [Id_genre],
		/// cols becomes "[id],[id_genre]", and a null or empty list selects "*".
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{

				// The id column is always selected because the read loop reads it without checking
				// whether it is present.
				string cols = "[id],";
				if (fields == null || fields.Count == 0)
				{
					cols = "*";
				}
				else
				{
					foreach (Fields f in fields)
					{
						cols += "[" + _internalNameDictionary[f] + "],";
					}

					cols = cols.TrimEnd(new[] {','});
				}

				// id is a long, so concatenation adds only digits to the statement.
				string sql = "SELECT " + cols + " FROM [video_adecuantion_hint] WHERE id=" + id;

				// The connection comes from the shared DAO.SingletonConnection and is not disposed
				// here; only the command is.
				SqliteConnection db = DAO.SingletonConnection.getConnection(_connectionString);

				using (var cmd = new SqliteCommand())
				{
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;

					cmd.Connection = db;

					try
					{
						using (var reader = cmd.ExecuteReader())
						{
							// This exception is raised inside the try, so callers receive it
							// wrapped in the generic Exception that carries the SQL text.
							if (reader.HasRows == false)
							{
								throw new DAO.RowNotFoundException("video_adecuantion_hint: " +
								                               "Could not find row with id of " + id);
							}

							// Each row read overwrites the fields, so if more than one row came
							// back the last would win.
							while (reader.Read())
							{
								Id =  (long) reader[LayerGenPrimaryKey];
								UnsetNull(Fields.Id);

								// Columns left out of a partial SELECT are flagged null instead of
								// keeping their earlier values.
								if (!HasField("id_genre", reader) || reader.IsDBNull(reader.GetOrdinal("id_genre")))
								{
									SetNull(Fields.Id_genre);
								}
								else
								{
									Id_genre = (long) reader["id_genre"];
									UnsetNull(Fields.Id_genre);
								}

                                if (!HasField("item_type", reader) || reader.IsDBNull(reader.GetOrdinal("item_type")))
								{
									SetNull(Fields.Item_type);
								}
								else
								{
                                    Item_type = (long)reader["item_type"];
									UnsetNull(Fields.Item_type);
								}

                                if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
								{
									SetNull(Fields.Id_channel);
								}
								else
								{
                                    Id_channel = (long)reader["id_channel"];
									UnsetNull(Fields.Id_channel);
								}
                                 
								
							}

							// The setters used in the loop set _isDirty, so it is cleared once the
							// row is copied.
							_isDirty = false;
							if (_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}

						}
					}
					catch (Exception e)
					{
						// Wraps any failure, including RowNotFoundException, with the statement
						// text; the original exception is kept as the inner exception.
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			

		}

		private void Get(long id)
		{
			Get(id, null);
		}

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the object dirty so the next Save writes DBNull for this column; the held value
		/// itself is left unchanged.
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
		/// Re-flags the three data columns as null after a delete; Id's flag and the held values
		/// are left as they were.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_genre] = true;
			_nullDictionary[Fields.Item_type] = true;
			_nullDictionary[Fields.Id_channel] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id, then clears _isUpdate so a later Save inserts a new row;
		/// because _isDirty is cleared too, a field must be set again before that Save does
		/// anything.
		/// </summary>
		public void Delete()
		{
			var sql = "DELETE FROM [video_adecuantion_hint] WHERE [id]=" + _id;
			SqliteConnection db = DAO.SingletonConnection.getConnection(_connectionString);

			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = db;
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

			Save(false);
		}

		/// <summary>
		/// Returns early when clean, then refuses partial objects unless forced, then inserts or
		/// updates depending on _isUpdate.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}

			if (_isReadOnly && forceSave == false)
			{
				throw new DAO.ReadOnlyException(
					"video_adecuantion_hint is in a read-only state because only partial fields have been loaded!");
			}


			if (!_isUpdate)
			{
				// The INSERT and SELECT last_insert_rowid() run as one command; ExecuteScalar
				// returns the first column of the first result, which here is the new row id.
				const string sql =
					"INSERT INTO [video_adecuantion_hint] (" + LayerGenFieldNames + ") " +
					"VALUES ("+ LayerGenValueNames + "); SELECT last_insert_rowid();";
				var db = DAO.SingletonConnection.getConnection(_connectionString);

				using (var cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = db;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						var p1 = IsNull(Fields.Id_channel)
							? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value}
							: new SqliteParameter("@val1", DbType.Int64) {Value = _id_channel};
						cmd.Parameters.Add(p1);

						var p2 = IsNull(Fields.Id_genre)
							? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value}
							: new SqliteParameter("@val2", DbType.Int64) {Value = _id_genre};
						cmd.Parameters.Add(p2);

						var p3 = IsNull(Fields.Item_type)
							? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
							: new SqliteParameter("@val3", DbType.Int64) {Value = _item_type};
						cmd.Parameters.Add(p3);

						object id = cmd.ExecuteScalar();

						// After an insert, _oldPrimaryKeyValue and _isUpdate are set so later
						// saves update this same row.
						_id = (long) id;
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
                        // Errors whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException and are not rethrown here, so
                        // _isDirty and _isUpdate stay as they were.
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
			}
			else
			{

				// @val4 is bound to _oldPrimaryKeyValue, so the row that was loaded or inserted is
				// the one updated.
				const string sql =
					"UPDATE [video_adecuantion_hint] SET " +
					"[id_channel]=@val1,[id_genre]=@val2,[item_type]=@val3 WHERE id=@val4";
				var db = DAO.SingletonConnection.getConnection(_connectionString);

				using (var cmd = new SqliteCommand())
				{
					cmd.Connection = db;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					var p1 = IsNull(Fields.Id_channel)
						? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value}
						: new SqliteParameter("@val1", DbType.Int64) {Value = _id_channel};
					cmd.Parameters.Add(p1);

					var p2 = IsNull(Fields.Id_genre)
						? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value}
						: new SqliteParameter("@val2", DbType.Int64) {Value = _id_genre};
					cmd.Parameters.Add(p2);

					var p3 = IsNull(Fields.Item_type)
						? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
						: new SqliteParameter("@val3", DbType.Int64) {Value = _item_type};
					cmd.Parameters.Add(p3);

                    cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);


					// Runs before the try, so OutOfSyncException reaches the caller unwrapped and
					// nothing is written; the comparison reloads the row by the current Id.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("video_adecuantion_hint: " +
							                             "Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						cmd.ExecuteNonQuery();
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
                            throw new Exception("SQL: " + cmd.CommandText, e);
                        }
					}
				}
			}
		}

		/// <summary>
		/// Returns every row; callers can pass each DataRow to the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement(
			                         "SELECT * FROM [video_adecuantion_hint]");
		}

		internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{




			int i = 0;
			// i counts every argument to match placeholders, while j counts only string arguments
			// to number the parameters.
			int j = 1;
			var paramList = new Dictionary<string, string>();
			foreach (var SqlParam in sqlParams)
			{
				if (SqlParam is string)
				{
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					paramList.Add("@val" + j, (string) SqlParam);
					j++;
				}
				else
				{
					// A null argument is not a string, and Convert.ToString turns null into an
					// empty string, so its placeholder is replaced by nothing.
					sql = sql.Replace("{" + i + "}", Convert.ToString(SqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}

			// Being static, this method uses Universal.GetConnectionString directly instead of an
			// instance's stored string.
			SqliteConnection db = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = db;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (var paramString in paramList)
				{
					cmd.Parameters.AddWithValue(paramString.Key, paramString.Value);
				}

				try
				{
					using (var adapter = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);

							// Returns the first result table, or null when the statement produced
							// no table.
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
		/// Concatenates Id, Id_genre, Item_type and Id_channel, 8 bytes each, into a 32-byte array;
		/// null flags are not included, so only the held values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Video_adecuantion_hint cls)
		{
			byte[] objectArr1 = ObjectToByteArray(cls.Id);
			byte[] objectArr2 = ObjectToByteArray(cls.Id_genre);
			byte[] objectArr3 = ObjectToByteArray(cls.Item_type);
			byte[] objectArr4 = ObjectToByteArray(cls.Id_channel);

			byte[] newArr = new byte[objectArr1.Length + objectArr2.Length + objectArr3.Length + objectArr4.Length];
			Array.Copy(objectArr1, 0, newArr, 0, objectArr1.Length);
			Array.Copy(objectArr2, 0, newArr, (0 + objectArr1.Length), objectArr2.Length);
			Array.Copy(objectArr3, 0, newArr, (0 + objectArr1.Length + objectArr2.Length), objectArr3.Length);
			Array.Copy(objectArr4, 0, newArr, (0 + objectArr1.Length + objectArr2.Length + objectArr3.Length),
			           objectArr4.Length);

			return newArr;
		}

		/// <summary>
		/// Loads the current database row by Id and compares its bytes with the snapshot taken at
		/// the last load or save; a length difference or any differing byte returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Video_adecuantion_hint cls = new DAO.Video_adecuantion_hint(Id);

			byte[] arr1 = _concurrencyArray;
			byte[] arr2 = GetSerializedObject(cls);

			if (arr1.Length != arr2.Length)
			{
				return false;
			}

			for (int i = 0; i < arr1.Length; i++)
			{
				if (arr1[i] != arr2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Converts the value to Int64 and returns its 8 bytes in machine byte order, so 1 becomes
		/// 01 followed by seven zero bytes on a little-endian machine; null gives an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
			{
				return new byte[] {};
			}

			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
	}

}
