/*
 * Maps rows of the life_objective_count SQLite table to an in-memory record of six columns, and
 * tracks which columns are null, whether there are unsaved changes, and whether the row already
 * exists in the database. Each constructor first builds the null map and the column-name map. It
 * then either leaves the record unsaved, loads a row by primary key through Get, or copies a
 * DataRow through Fill. Save inserts when the record has not been stored yet and updates
 * otherwise, and each update targets the primary key captured at the last load or save. When
 * concurrency checking is on, a byte snapshot of the field values is taken after every load or
 * save. Before an update is written, that snapshot is compared with a fresh read of the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData {
	[Serializable()]
	public abstract class Life_objective_count {
            /// <summary>
            /// This initializer runs before every constructor body, which is why each constructor
            /// can copy it into _connectionString.
            /// </summary>
            private readonly string ConnectionString = Universal.GetConnectionString();
		
			// Generated constants are used to increase performance. You could also use reflection to get this information but it is much slower.
			protected const string LayerGenTableName = "life_objective_count";
			protected const string LayerGenTableNameDelimited = "[life_objective_count]";
			private const string LayerGenFieldNames = "[complete],[id_objetivo],[id_savegame],[progress],[tier]";
			private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
			/// <summary>
			/// The primary key column name serves as the Id entry in _internalNameDictionary, in
			/// the WHERE clause built by Get and as the reader column read for Id.
			/// </summary>
			protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private long _id_savegame;
		private long _id_objetivo;
		private long _tier;
		private float _progress;
		private long _complete;

		/// <summary>
		/// Every property setter and SetNull set this flag. Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// When false, Save runs an INSERT. When true, Save runs an UPDATE against
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded. Save then refuses to write unless forceSave is
		/// passed, because it always writes all five non-key columns.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the six field values as bytes, built by GetSerializedObject. Only taken when
		/// concurrency is not Ignore.
		/// </summary>
		private byte[] _concurrencyArray;

		private readonly DAO.Life_objective_count.ConcurrencyOptions _concurrency;

		/// <summary>
		/// A true entry makes Save bind DBNull for that column, whatever value the backing field
		/// holds.
		/// </summary>
		private readonly Dictionary<DAO.Life_objective_count.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field enum to the column name that Fill and Get look up in a DataRow or build
		/// into a SELECT list.
		/// </summary>
		private readonly Dictionary<DAO.Life_objective_count.Fields, string> _internalNameDictionary;

		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Creates a not-yet-saved Plain Old CLR Object for life_objective_count 
		///
		/// </summary>
		protected Life_objective_count() {
			// With Ignore, no snapshot is taken and Save skips the out-of-sync check.
			_concurrency = DAO.Life_objective_count.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Every column starts flagged null. A new record saved without setting a property
			// therefore inserts NULL for that column.
			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			// _id is still 0 here because nothing has been assigned yet.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Retrieves an existing row from the database with the specified primary key.
		/// </summary>
		protected Life_objective_count(long id) {
			_concurrency = DAO.Life_objective_count.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			// Get assigns through the property setters, which mark the record dirty, but Get
			// clears _isDirty before it returns. If no row matches, Get throws.
			Get(id);
			// Captured after Get so that a later UPDATE targets the row that was just loaded.
			_oldPrimaryKeyValue = _id;
		}

		protected Life_objective_count(long id, List<DAO.Life_objective_count.Fields> fields) {
			_concurrency = DAO.Life_objective_count.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty field list makes the record read-only, because the unloaded columns
			// stay flagged null and Save would overwrite them with NULL.
			_isReadOnly = (fields != null && fields.Count != 0) ? true : false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			// The primary key is always selected, even if fields omits Id, so Id is set from the
			// row.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Instantiates an existing row using a data row. This is primarily intended for internal library use.
		/// </summary>
		/// <param name="dr">Data row returned from a user-generated query.</param>
		protected Life_objective_count(DataRow dr) {
			// _isDirty is not set before Fill. It is cleared only after Fill has run its setters.
			_concurrency = DAO.Life_objective_count.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			// Fill may also set _isReadOnly when the DataRow lacks some columns, for example rows
			// from a query that selected only a few columns.
			Fill(dr);
			// Fill goes through setters and SetNull, both of which mark the record dirty. Clearing
			// the flag stops a freshly copied row from being written back by a plain Save.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Creates a not-yet-saved Plain Old CLR Object for life_objective_count 
		///
		/// </summary>
		protected Life_objective_count(DAO.Life_objective_count.ConcurrencyOptions concurrency) {
			// Same as the parameterless constructor, except the caller chooses whether a snapshot
			// is kept and checked on update.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Retrieves an existing row from the database with the specified primary key.
		/// </summary>
		protected Life_objective_count(long id, DAO.Life_objective_count.ConcurrencyOptions concurrency) {
			// With concurrency other than Ignore, Get ends by taking the snapshot that a later
			// Save compares against.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Life_objective_count(long id, List<DAO.Life_objective_count.Fields> fields, DAO.Life_objective_count.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// An empty or null list loads every column and leaves the record writable. A non-empty
			// list makes it read-only.
			_isReadOnly = (fields != null && fields.Count != 0) ? true : false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Instantiates an existing row using a data row. This is primarily intended for internal library use.
		/// </summary>
		/// <param name="dr">Data row returned from a user-generated query.</param>
		protected Life_objective_count(DataRow dr, DAO.Life_objective_count.ConcurrencyOptions concurrency) {
			// With concurrency other than Ignore, Fill takes the snapshot itself once all columns
			// are copied.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<DAO.Life_objective_count.Fields, bool>{
					{DAO.Life_objective_count.Fields.Id, true}, 
					{DAO.Life_objective_count.Fields.Id_savegame, true}, 
					{DAO.Life_objective_count.Fields.Id_objetivo, true}, 
					{DAO.Life_objective_count.Fields.Tier, true}, 
					{DAO.Life_objective_count.Fields.Progress, true}, 
					{DAO.Life_objective_count.Fields.Complete, true}
				};

			_internalNameDictionary = new Dictionary<DAO.Life_objective_count.Fields, string> { 
					{DAO.Life_objective_count.Fields.Id, LayerGenPrimaryKey},
					{DAO.Life_objective_count.Fields.Id_savegame, "id_savegame"},
					{DAO.Life_objective_count.Fields.Id_objetivo, "id_objetivo"},
					{DAO.Life_objective_count.Fields.Tier, "tier"},
					{DAO.Life_objective_count.Fields.Progress, "progress"},
					{DAO.Life_objective_count.Fields.Complete, "complete"}
				};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// The setter is protected and marks the record dirty, but unlike the other setters it does
		/// not clear the Id null flag; Fill and Get clear that flag themselves.
		/// </summary>
		public virtual long Id {
			get { return _id; }
			protected set {
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Assigning any value, including 0, clears the null flag, so Save stores that value
		/// instead of NULL.
		/// </summary>
		public virtual long Id_savegame {
			get { return _id_savegame; }
			set {
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Life_objective_count.Fields.Id_savegame);
			}
		}

		public virtual long Id_objetivo {
			get { return _id_objetivo; }
			set {
				_id_objetivo = value;
				_isDirty = true;
				UnsetNull(DAO.Life_objective_count.Fields.Id_objetivo);
			}
		}

		public virtual long Tier {
			get { return _tier; }
			set {
				_tier = value;
				_isDirty = true;
				UnsetNull(DAO.Life_objective_count.Fields.Tier);
			}
		}

		/// <summary>
		/// The only non-integer column. Save binds it as DbType.Single, and the snapshot serializes
		/// it as 4 bytes instead of 8.
		/// </summary>
		public virtual float Progress {
			get { return _progress; }
			set {
				_progress = value;
				_isDirty = true;
				UnsetNull(DAO.Life_objective_count.Fields.Progress);
			}
		}

		public virtual long Complete {
			get { return _complete; }
			set {
				_complete = value;
				_isDirty = true;
				UnsetNull(DAO.Life_objective_count.Fields.Complete);
			}
		}

		/// <summary>
		/// Each column is handled in one of three ways. If the column is absent from the row, the
		/// record becomes read-only and the field is flagged null. If the value is DBNull, the
		/// field is flagged null. Otherwise the value is assigned through the setter and the null
		/// flag is cleared.
		/// </summary>
		protected void Fill(DataRow dr){
			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Id], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Id]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Id);
            } else {
				// The direct (long) unbox only succeeds when the DataRow holds a boxed long; any
				// other numeric type throws InvalidCastException.
				Id = (long) dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Id] ];
        		UnsetNull(DAO.Life_objective_count.Fields.Id);
            }	
			} else {
				// A missing column means a partial load, so the record is locked against a normal
				// Save, just like a field-limited Get.
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Id);
			}

			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Id_savegame], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Id_savegame]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Id_savegame);
            } else {
				Id_savegame = (long) dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Id_savegame] ];
        		UnsetNull(DAO.Life_objective_count.Fields.Id_savegame);
            }	
			} else {
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Id_savegame);
			}

			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Id_objetivo], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Id_objetivo]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Id_objetivo);
            } else {
				Id_objetivo = (long) dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Id_objetivo] ];
        		UnsetNull(DAO.Life_objective_count.Fields.Id_objetivo);
            }	
			} else {
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Id_objetivo);
			}

			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Tier], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Tier]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Tier);
            } else {
				Tier = (long) dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Tier] ];
        		UnsetNull(DAO.Life_objective_count.Fields.Tier);
            }	
			} else {
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Tier);
			}

			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Progress], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Progress]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Progress);
            } else {
				// Convert.ToSingle accepts any convertible numeric, for example a double of 0.75
				// becomes 0.75f. The other columns are unboxed directly.
				Progress = Convert.ToSingle(dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Progress] ]);
        		UnsetNull(DAO.Life_objective_count.Fields.Progress);
            }	
			} else {
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Progress);
			}

			if (HasField( _internalNameDictionary[DAO.Life_objective_count.Fields.Complete], dr)) {
			if (dr[_internalNameDictionary[DAO.Life_objective_count.Fields.Complete]] == (System.DBNull.Value)) {
                SetNull(DAO.Life_objective_count.Fields.Complete);
            } else {
				Complete = (long) dr[ _internalNameDictionary[DAO.Life_objective_count.Fields.Complete] ];
        		UnsetNull(DAO.Life_objective_count.Fields.Complete);
            }	
			} else {
				_isReadOnly = true;
                SetNull(DAO.Life_objective_count.Fields.Complete);
			}

			// The snapshot is taken only after every column is assigned, so it reflects the
			// complete loaded state.
			if (_concurrency != DAO.Life_objective_count.ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		// Determines whether the SQL statement used returned the field
		protected bool HasField(string fieldName, global::Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Linear scan over the reader's columns using exact, ordinal string comparison of the
			// names.
			for (int i = 0; i < reader.FieldCount; i++) {
			    if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}

		// Determines whether column is in the data row returned by the sql statement
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the DataRow's table schema, so the result is the same for every row of one
			// table.
			return row.Table.Columns.Contains(fieldName) ? true : false;
		}

		/// <summary>
		/// Gets a single row from the database by its primary key. If no row exists in the database, 
		/// an exception wrapping DAO.RowNotFoundException is thrown.
		/// </summary>
		/// <param name="id">The value of the primary key for the row you want from the database.</param>
		/// <param name="fields">Specify which fields you want to load.</param>
		protected void Get(long id, List<DAO.Life_objective_count.Fields> fields) {
            // The list starts with [id] because the read loop below always reads the primary key.
            // For example, fields {Tier, Progress} gives "[id],[tier],[progress]" once the
            // trailing comma is trimmed.
            string completeFields = "[id],";
            // No field list means every column is selected.
            if (fields == null || fields.Count == 0) {
                completeFields = "*";
            }
            else {
                foreach (DAO.Life_objective_count.Fields item in fields) {
                    completeFields += "[" + _internalNameDictionary[item] + "],";
                }

                // Removes the comma left after the last appended column name.
                completeFields = completeFields.TrimEnd(',');
            }
            
		    // id is a long, so only digits, or a leading minus sign, are concatenated into the
		    // statement.
		    string sql = "SELECT " + completeFields + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;
		    SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try {
					using (SqliteDataReader reader = cmd.ExecuteReader()) {
						// This exception is thrown inside the try block, so callers receive it as
						// the inner exception of the wrapper built in the catch below.
						if (!reader.HasRows){
							throw new DAO.RowNotFoundException("life_objective_count: Could not find row with " + LayerGenPrimaryKey + " of " + id);
						}

						// Only one row is expected for a primary key. If several rows were
						// returned, the last row's values would remain.
						while (reader.Read()) {
							Id = (long) reader[LayerGenPrimaryKey];
                			UnsetNull(DAO.Life_objective_count.Fields.Id);

							// A column left out of a partial SELECT and a stored NULL are treated
							// alike. Because of the short-circuit, GetOrdinal runs only when the
							// column is present.
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")) ) {
                    			SetNull(DAO.Life_objective_count.Fields.Id_savegame);
                			} else {
								Id_savegame = (long) reader["id_savegame"];
                				UnsetNull(DAO.Life_objective_count.Fields.Id_savegame);
							}

							if (!HasField("id_objetivo", reader) || reader.IsDBNull(reader.GetOrdinal("id_objetivo")) ) {
                    			SetNull(DAO.Life_objective_count.Fields.Id_objetivo);
                			} else {
								Id_objetivo = (long) reader["id_objetivo"];
                				UnsetNull(DAO.Life_objective_count.Fields.Id_objetivo);
							}

							if (!HasField("tier", reader) || reader.IsDBNull(reader.GetOrdinal("tier")) ) {
                    			SetNull(DAO.Life_objective_count.Fields.Tier);
                			} else {
								Tier = (long) reader["tier"];
                				UnsetNull(DAO.Life_objective_count.Fields.Tier);
							}

							if (!HasField("progress", reader) || reader.IsDBNull(reader.GetOrdinal("progress")) ) {
                    			SetNull(DAO.Life_objective_count.Fields.Progress);
                			} else {
								// Unlike Fill, this unboxes directly, so the reader must return
								// this column as a boxed float.
								Progress = (float) reader["progress"];
                				UnsetNull(DAO.Life_objective_count.Fields.Progress);
							}

							if (!HasField("complete", reader) || reader.IsDBNull(reader.GetOrdinal("complete")) ) {
                    			SetNull(DAO.Life_objective_count.Fields.Complete);
                			} else {
								Complete = (long) reader["complete"];
                				UnsetNull(DAO.Life_objective_count.Fields.Complete);
							}
						}

						// The setters and SetNull calls above marked the record dirty. Clearing
						// the flag marks it as matching the database.
						_isDirty = false;
						if (_concurrency != DAO.Life_objective_count.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}	
				catch(Exception e)
				{
					// Every failure here, including a missing row, is rethrown with the SQL text
					// as the message and the original exception inside.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Gets a single row from the database by its primary key. If no row exists in the database, 
		/// an exception wrapping DAO.RowNotFoundException is thrown.
		/// </summary>
		/// <param name="id">The value of the primary key for the row you want from the database.</param>
		private void Get(long id) {
            // Passing null selects every column, so a record loaded this way is not read-only.
            Get(id, null);
		}

		/// <summary>
		/// Only clears the flag. The setters that call this mark the record dirty themselves.
		/// </summary>
		private void UnsetNull(DAO.Life_objective_count.Fields field) {
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets a field in the DAO object to null, which corresponds to DBNull in the database.
		/// This can be used before a save operation to set a column in the database to a NULL value.
		/// </summary>
		/// <param name="field">A Field in DAO.Fields which corresponds to the column you want to set to null.</param>
		public void SetNull(DAO.Life_objective_count.Fields field) {
			// Marks the record dirty so that a following Save writes NULL to this column.
			_isDirty = true;
            _nullDictionary[field] = true;
		}

		/// <summary>
		/// Checks to see if a particular field in the DAO has been set to null or was returned as a null from the database.
		/// </summary>
		/// <returns>True or False, the field is null.</returns>
		public bool IsNull(DAO.Life_objective_count.Fields field) {
			// All six field keys are added by every constructor, so this indexer works for any of
			// the six defined fields.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Returns a row to its default (post-constructor) state.
		/// </summary>
		private void ResetToDefault()
		{
		    // Only the five non-key null flags are reset. The field values and the Id flag are
		    // left as they are.
		    _nullDictionary[DAO.Life_objective_count.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Life_objective_count.Fields.Id_objetivo] = true;
			_nullDictionary[DAO.Life_objective_count.Fields.Tier] = true;
			_nullDictionary[DAO.Life_objective_count.Fields.Progress] = true;
			_nullDictionary[DAO.Life_objective_count.Fields.Complete] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the underlying row in the database for this live object. 
		/// The object reference remains in memory and can be re-saved if needed.
		/// </summary>
		public void Delete() {
			// The DELETE targets the current _id rather than _oldPrimaryKeyValue.
			string sql = "DELETE FROM [life_objective_count] WHERE [id]=" + _id;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try {
					cmd.ExecuteNonQuery();
				}	
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			
			// After a delete, _isUpdate is false, so the next Save inserts a new row. Because
			// ResetToDefault re-flagged the columns as null, that insert writes NULL for every
			// column not set again. Since _isDirty is also cleared, Save does nothing until a
			// setter or SetNull runs.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Saves the current state of the DAO::DAO.Life_objective_count object to the database. This operation may result in a new row being 
		/// Inserted or an existing row being Updated depending on the state of the object and whether it was loaded from the database
		/// or created new in memory.
		/// </summary>
		public void Save() {
			Save(false);
		}

		/// <summary>
		/// Saves the current state of the DAO::DAO.Life_objective_count object to the database. This operation may result in a new row being 
		/// Inserted or an existing row being Updated depending on the state of the object and whether it was loaded from the database
		/// or created new in memory.
		/// </summary>
		/// <param name="forceSave">Boolean value to force all fields to be saved regardless of their load state.</param>
		/// <exception cref="DAO.OutOfSyncException">The row may have been deleted/altered by another user, the object has most likely gone out of sync with the database.</exception>
		public void Save(bool forceSave) {

			// A clean record is never written, even with forceSave.
			if (!_isDirty)
				return;

			// forceSave bypasses the read-only lock. Columns that were never loaded are still
			// flagged null, so they are written as NULL.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("life_objective_count is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate) {
							SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					 // Both statements run in one command. The rowid from the trailing SELECT
					 // comes back through ExecuteScalar and becomes the new primary key.
					 cmd.CommandText = "INSERT INTO [life_objective_count] ([complete],[id_objetivo],[id_savegame],[progress],[tier]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
					// A null flag binds DBNull. Otherwise the backing field is bound with the same
					// DbType.
					cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _complete } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Id_objetivo) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_objetivo } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Progress) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _progress } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Tier) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _tier } );

					object returnValue = cmd.ExecuteScalar();
					 _id = (long)returnValue;
					// Recording the new key makes later updates target the row just inserted, and
					// flipping _isUpdate below switches Save to UPDATE from now on.
					_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != DAO.Life_objective_count.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}	
					catch(Exception e)
					{
						// Errors whose message contains "is full" are passed to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown here.
						// All other errors are wrapped with the SQL text.
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException) e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			} else {
							SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
                // The id column is not in the SET list. The row is located through @val6, which
                // holds the key as last known to the database.
                cmd.CommandText = "UPDATE [life_objective_count] SET [complete]=@val1,[id_objetivo]=@val2,[id_savegame]=@val3,[progress]=@val4,[tier]=@val5 WHERE id=@val6";
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _complete } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Id_objetivo) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_objetivo } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Progress) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _progress } );
			cmd.Parameters.Add( IsNull(DAO.Life_objective_count.Fields.Tier) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _tier } );
				 
				// AddWithValue infers the parameter type from the boxed long.
				cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);

					// This check reloads the row and runs before anything executes. A mismatch
					// throws OutOfSyncException outside the try block, so it is not wrapped and
					// nothing is written.
					if (_concurrency != DAO.Life_objective_count.ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new DAO.OutOfSyncException("life_objective_count: Row is out of sync with database! Changes not written to database!");
					}

					try {
						cmd.ExecuteNonQuery();

						// The key is synced again after a successful write, and the snapshot is
						// refreshed so the next update compares against what was just stored.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != DAO.Life_objective_count.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}	
					catch(Exception e)
					{
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException) e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			}
		}

		/// <summary>
		/// Gets a System.Data.DataTable containing all life_objective_count in the database. Not recommended for use with large tables.
		/// </summary>
		/// <returns>System.Data.DataTable containing life_objective_count</returns>
		internal static DataTable GetAll() 
		{
			// Loads every row of the table into one DataTable in a single call.
			return GetBySqlStatement("SELECT * FROM [life_objective_count]");
		}

		/// <summary>
		/// Returns a System.Data.DataTable containing objects which match the given SQL statement.
		/// </summary>
		/// <param name="sql">SQL statement; {n} placeholders are replaced by the matching parameter.</param>
		/// <returns>System.Data.DataTable containing life_objective_count</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			// count numbers the {n} placeholders for every parameter, while valCount advances only
			// for string parameters. For example, with "... id_savegame={0} AND tier='{1}'" and
			// the values 5 and "2", {0} becomes the literal 5, and '{1}' loses its quotes and
			// becomes @val1, bound to "2".
			var count = 0;
			var valCount = 1;
			var parameters = new Dictionary<string, string>();
			foreach (var param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so that quotes written around a
					// placeholder do not end up around the parameter name.
					sql = sql.Replace("'{" + count + "}'", "@val" + valCount);
					sql = sql.Replace("{" + count + "}", "@val" + valCount);
					parameters.Add("@val" + valCount, (string)param);
					valCount++;
				}
				else
				{
					// Non-string values are inlined as invariant-culture text, so 2.5f becomes
					// "2.5" on any locale.
					sql = sql.Replace("{" + count + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				count++;
			}
    		// As a static method it has no instance field to use, so it reads the connection
    		// string directly.
    		SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (var pair in parameters)
				{
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);
				}
				try {
					using(SqliteDataAdapter adapter = new SqliteDataAdapter()) 
					{ 
						using (DataSet ds = new DataSet())
						{ 
							adapter.SelectCommand = cmd; 
							// The adapter runs the select command and loads its result into the
							// DataSet. Only the first table is returned.
							adapter.Fill(ds);
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						} 
					}
				}	
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// Reached only when filling produced no table.
			return null;
		}

		/// <summary>
		/// Concatenates the bytes of Id, Id_savegame, Id_objetivo, Tier, Progress and Complete in
		/// that order. Five longs of 8 bytes and one float of 4 bytes give 44 bytes. Null flags are
		/// not included, so a NULL column and a stored 0 produce the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Life_objective_count cls) {
			byte[] bytesComplete = ObjectToByteArray(cls.Id);
			byte[] bytesIdSavegame = ObjectToByteArray(cls.Id_savegame);
			byte[] bytesIdObjetivo = ObjectToByteArray(cls.Id_objetivo);
			byte[] bytesTier = ObjectToByteArray(cls.Tier);
			byte[] bytesProgress = ObjectToByteArray(cls.Progress);
			byte[] bytesComplete1 = ObjectToByteArray(cls.Complete);
			
			byte[] retVal = new byte[bytesComplete.Length + bytesIdSavegame.Length + bytesIdObjetivo.Length + 
				bytesTier.Length + bytesProgress.Length + bytesComplete1.Length];
			// Each copy's offset is the sum of the lengths of the pieces before it. For example,
			// Progress starts at 8+8+8+8 = 32.
			Array.Copy(bytesComplete, 0, retVal, 0, bytesComplete.Length);
			Array.Copy(bytesIdSavegame, 0, retVal, 0+bytesComplete.Length, bytesIdSavegame.Length);
			Array.Copy(bytesIdObjetivo, 0, retVal, 0+ bytesComplete.Length + bytesIdSavegame.Length, bytesIdObjetivo.Length);
			Array.Copy(bytesTier, 0, retVal, 0+ bytesComplete.Length + bytesIdSavegame.Length +
				bytesIdObjetivo.Length, bytesTier.Length);
			Array.Copy(bytesProgress, 0, retVal, 0+ bytesComplete.Length + bytesIdSavegame.Length +
				bytesIdObjetivo.Length + bytesTier.Length, bytesProgress.Length);
			Array.Copy(bytesComplete1, 0, retVal, 0+ bytesComplete.Length + bytesIdSavegame.Length +
				bytesIdObjetivo.Length + bytesTier.Length + bytesProgress.Length, bytesComplete1.Length);
			return retVal;
		}

		/// <summary>
		/// Builds a second record by loading the row for the current Id, serializes it the same
		/// way, and compares it byte for byte with the snapshot taken at the last load or save. If
		/// the row no longer exists, the load throws.
		/// </summary>
		protected bool IsDataEqual() {
			DAO.Life_objective_count fromDb = new DAO.Life_objective_count(Id);
			byte[] thisLifeObjective_count = _concurrencyArray;
			byte[] fromDbLifeObjective_count = GetSerializedObject(fromDb);
			// A length mismatch is rejected before the byte-by-byte loop.
			if (thisLifeObjective_count.Length != fromDbLifeObjective_count.Length) {
				return false;
			}

			for (int i = 0; i < thisLifeObjective_count.Length; i++) {
				if (thisLifeObjective_count[i] != fromDbLifeObjective_count[i]) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Takes a boxed value. A long gives its 8 bytes, a float its 4 bytes, both in the
		/// machine's byte order, null gives an empty array, and any other type gives the UTF-8
		/// bytes of its ToString text.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
	    {
		    if(obj == null)
		    	return new byte[0];
		    if (obj is long)
		    	return BitConverter.GetBytes((long)obj);
		    if (obj is float)
		    	return BitConverter.GetBytes((float)obj);
		    return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
	    }

	}
} // Namespace
