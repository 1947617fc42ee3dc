/*
 * Maps one row of the gaming_platforms_owned SQLite table onto an object with an Int64 key and
 * five Int64 columns, each paired with a null flag. Constructors load the row by key through Get
 * or copy it from a DataRow through Fill, then record the loaded key so that Save issues an UPDATE
 * against it; a new object INSERTs instead and takes the key SQLite assigns. Property setters and
 * SetNull raise a dirty flag that Save checks first, and the loading code clears it again. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of the values is taken after
 * each load or save and compared with a fresh read before an UPDATE. Static helpers return whole
 * tables, with optional placeholder substitution in the SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Gaming_platforms_owned.Fields;
using ConcurrencyOptions = DAO.Gaming_platforms_owned.ConcurrencyOptions;

namespace DAOData { 
	/// <summary>
	/// Abstract base that holds the state and persistence logic; every constructor is protected, so
	/// instances come from a derived type such as the DAO.Gaming_platforms_owned that IsDataEqual
	/// creates.
	/// </summary>
	[Serializable()]
	public abstract class Gaming_platforms_owned {
		#region Private Fields
		#region Layer Generated Fields
		protected const string LayerGenTableName = "gaming_platforms_owned";
		/// <summary>
		/// The bracketed form is used when Get and Delete build their SQL text.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[gaming_platforms_owned]";
		private const string LayerGenFieldNames = "[active],[id_group],[id_platform],[id_savegame],[purchasestate]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
		/// <summary>
		/// Column name of the key; it serves as the _internalNameDictionary entry for Fields.Id, as
		/// the reader column in Get and in the WHERE clause of Delete.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		private Int64 _id;
		private Int64 _id_savegame;
		private Int64 _id_platform;
		private Int64 _id_group;
		private Int64 _purchasestate;
		private Int64 _active;
		/// <summary>
		/// Set by every property setter and by SetNull; Save returns at once while it is false, and
		/// the loading code clears it after assigning values.
		/// </summary>
		private bool _isDirty = false;
		#endregion Layer Generated Fields

		private readonly string _connectionString;
		/// <summary>
		/// Field initializers run before any constructor body, so each constructor can copy this
		/// value into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// False means the next Save INSERTs a row; true means it UPDATEs the row keyed by
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save then refuses to write unless forceSave is
		/// passed, because the unloaded columns are flagged null and would be written as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot produced by GetSerializedObject; it stays null until a load or save takes one
		/// with concurrency enabled.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;

		/// <summary>
		/// Every field starts flagged as null, so a new object inserts NULL for each column that
		/// was never assigned through its property.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool> {
			{ Fields.Id, true },
			{ Fields.Id_savegame, true },
			{ Fields.Id_platform, true },
			{ Fields.Id_group, true },
			{ Fields.Purchasestate, true },
			{ Fields.Active, true }
		};

		/// <summary>
		/// Maps each field to its column name; Get uses it to build the column list and Fill uses
		/// it to look up columns in the DataRow.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string> {
			{ Fields.Id, LayerGenPrimaryKey },
			{ Fields.Id_savegame, "id_savegame" },
			{ Fields.Id_platform, "id_platform" },
			{ Fields.Id_group, "id_group" },
			{ Fields.Purchasestate, "purchasestate" },
			{ Fields.Active, "active" }
		};

		/// <summary>
		/// Key of the row as last loaded or saved; the UPDATE locates the row by this value rather
		/// than by the current Id.
		/// </summary>
		private Int64 _oldPrimaryKeyValue;
		#endregion Private Fields

		#region Constructors
		/// <summary>
		/// Creates a new, unsaved object with concurrency ignored; its first Save inserts a row.
		/// </summary>
		protected Gaming_platforms_owned() {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with key id; Get runs before _oldPrimaryKeyValue is captured so that the
		/// recorded key is the one just read.
		/// </summary>
		protected Gaming_platforms_owned(Int64 id) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id; a non-empty list leaves the object read-only for
		/// Save, while a null or empty list loads every column.
		/// </summary>
		protected Gaming_platforms_owned(Int64 id, List<Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Copies the values of a row that was already fetched, for example one from the table
		/// GetAll returns.
		/// </summary>
		protected Gaming_platforms_owned(DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			// Cleared after Fill because the property setters and SetNull it calls mark the object
			// dirty; otherwise a freshly copied row would be written back on the next Save.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion Constructors

		#region Constructors with Concurrency
		/// <summary>
		/// Same as the parameterless constructor, except that the chosen concurrency mode decides
		/// whether snapshots are taken.
		/// </summary>
		protected Gaming_platforms_owned(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_platforms_owned(Int64 id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a chosen concurrency mode; as in the two-argument version, a non-empty
		/// list makes the object read-only.
		/// </summary>
		protected Gaming_platforms_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_platforms_owned(DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion Constructors with Concurrency

		#region Public Properties
		#region Layer Generated Properties
		/// <summary>
		/// The setter is protected; Fill and Get assign through it, while Save writes _id directly
		/// after an insert.
		/// </summary>
		public virtual Int64 Id {
			get { return _id; }
			protected set {
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Assigning a value clears the field's null flag so the value is written by the next Save;
		/// SetNull is the way to write NULL again.
		/// </summary>
		public virtual Int64 Id_savegame {
			get { return _id_savegame; }
			set {
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

		public virtual Int64 Id_platform {
			get { return _id_platform; }
			set {
				_id_platform = value;
				_isDirty = true;
				UnsetNull(Fields.Id_platform);
			}
		}

		public virtual Int64 Id_group {
			get { return _id_group; }
			set {
				_id_group = value;
				_isDirty = true;
				UnsetNull(Fields.Id_group);
			}
		}

		public virtual Int64 Purchasestate {
			get { return _purchasestate; }
			set {
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(Fields.Purchasestate);
			}
		}

		public virtual Int64 Active {
			get { return _active; }
			set {
				_active = value;
				_isDirty = true;
				UnsetNull(Fields.Active);
			}
		}
		#endregion Layer Generated Properties
		#endregion Public Properties

		#region Public Methods
		#region Fill Row
		/// <summary>
		/// Fills the object with values from a DataRow.
		/// </summary>
		/// <param name="dr">The DataRow that will provide the values.</param>
		protected void Fill(DataRow dr) {
			#region Nullable / Override-ability
			// Each column is handled the same way: DBNull sets the null flag, a value is unboxed
			// to Int64 and stored, and a column absent from the row's table marks the object
			// read-only and flags the field null. Unboxing throws InvalidCastException if the
			// column holds any other boxed type.
			if (HasField(_internalNameDictionary[Fields.Id], dr)) {
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
					SetNull(Fields.Id);
				} else {
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} else {
				// A missing column means the row is partial, so Save without forceSave will refuse
				// to write it.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value) {
					SetNull(Fields.Id_savegame);
				} else {
					Id_savegame = (Int64)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Id_platform], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_platform]] == System.DBNull.Value) {
					SetNull(Fields.Id_platform);
				} else {
					Id_platform = (Int64)dr[_internalNameDictionary[Fields.Id_platform]];
					UnsetNull(Fields.Id_platform);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_platform);
			}
			if (HasField(_internalNameDictionary[Fields.Id_group], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_group]] == System.DBNull.Value) {
					SetNull(Fields.Id_group);
				} else {
					Id_group = (Int64)dr[_internalNameDictionary[Fields.Id_group]];
					UnsetNull(Fields.Id_group);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_group);
			}
			if (HasField(_internalNameDictionary[Fields.Purchasestate], dr)) {
				if (dr[_internalNameDictionary[Fields.Purchasestate]] == System.DBNull.Value) {
					SetNull(Fields.Purchasestate);
				} else {
					Purchasestate = (Int64)dr[_internalNameDictionary[Fields.Purchasestate]];
					UnsetNull(Fields.Purchasestate);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Purchasestate);
			}
			if (HasField(_internalNameDictionary[Fields.Active], dr)) {
				if (dr[_internalNameDictionary[Fields.Active]] == System.DBNull.Value) {
					SetNull(Fields.Active);
				} else {
					Active = (Int64)dr[_internalNameDictionary[Fields.Active]];
					UnsetNull(Fields.Active);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Active);
			}
			#endregion Nullable / Override-ability

			// The snapshot is taken from the values just filled, ready for IsDataEqual to compare
			// before an update.
			if(_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		#endregion Fill Row

		#region Has Field
		/// <summary>
		/// Determines whether or not an object has a field or column with the specified name.
		/// </summary>
		/// <param name="fieldName">The name of the property or column.</param>
		/// <param name="reader">A reader that implements the sqlDataReader class.</param>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			// Linear scan of the result's column names with an exact, case-sensitive string
			// comparison.
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether or not an object has a field or column with the specified name.
		/// </summary>
		/// <param name="fieldName">The name of the property or column.</param>
		/// <param name="row">A datarow that will be checked for the specified column.</param>
		protected bool HasField(string fieldName, DataRow row) {
			// Checks the schema of the row's table rather than the values of the row itself.
			return row.Table.Columns.Contains(fieldName);
		}
		#endregion Has Field

		#region Get Method
		/// <summary>
		/// Fills the object with row identified by the primary key.
		/// </summary>
		/// <param name="id">Primary Key</param>
		/// <param name="fields">A List of object Fields to be selected from the data layer.</param>
		protected void Get(Int64 id, List<Fields> fields) {
			#region Field Names
			// id is always selected so the key can be read back; for example fields [Active,
			// Id_group] give "[id],[active],[id_group]" once the trailing comma is trimmed, while
			// a null or empty list selects every column with *.
			string fieldNames = "[id],";
			if (fields == null || fields.Count == 0) {
				fieldNames = "*";
			} else {
				foreach (Fields field in fields) {
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				}
				fieldNames = fieldNames.TrimEnd(new char[] { ',' });
			}
			#endregion Field Names

			string sql = "SELECT " + fieldNames + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = conn;
				try {
					using (SqliteDataReader reader = command.ExecuteReader()) {
						if (!reader.HasRows) {
							// Thrown inside the try, so callers receive it as the inner exception
							// of the generic Exception raised in the catch below.
							throw new RowNotFoundException("gaming_platforms_owned: Could not find row with id of " + id );
						} else {
							// If several rows came back, each one overwrites the previous values
							// and the last one remains.
							while (reader.Read()) {
								#region Set null/not null properties
								// Read without a HasField check because the column list always
								// includes id.
								Id = (Int64)reader[LayerGenPrimaryKey];
								UnsetNull(Fields.Id);
								// A column left out of a partial select is flagged null in the
								// same way as a stored NULL.
								if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame"))) {
									Id_savegame = (Int64)reader["id_savegame"];
									UnsetNull(Fields.Id_savegame);
								} else {
									SetNull(Fields.Id_savegame);
								}
								if (HasField("id_platform", reader) && !reader.IsDBNull(reader.GetOrdinal("id_platform"))) {
									Id_platform = (Int64)reader["id_platform"];
									UnsetNull(Fields.Id_platform);
								} else {
									SetNull(Fields.Id_platform);
								}
								if (HasField("id_group", reader) && !reader.IsDBNull(reader.GetOrdinal("id_group"))) {
									Id_group = (Int64)reader["id_group"];
									UnsetNull(Fields.Id_group);
								} else {
									SetNull(Fields.Id_group);
								}
								if (HasField("purchasestate", reader) && !reader.IsDBNull(reader.GetOrdinal("purchasestate"))) {
									Purchasestate = (Int64)reader["purchasestate"];
									UnsetNull(Fields.Purchasestate);
								} else {
									SetNull(Fields.Purchasestate);
								}
								if (HasField("active", reader) && !reader.IsDBNull(reader.GetOrdinal("active"))) {
									Active = (Int64)reader["active"];
									UnsetNull(Fields.Active);
								} else {
									SetNull(Fields.Active);
								}
								#endregion Set null/not null properties
							} // end of while
						} // end of if

						// Cleared after the loop because the setters above marked the object
						// dirty.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					} // end of using datareader
				} catch (Exception ex) {
					// Every failure, including the not-found case, is rewrapped with the SQL text
					// attached to the message.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			} // end of using command
		} // end of method Get

		/// <summary>
		/// Fills the object with row identified by the primary key.
		/// </summary>
		/// <param name="id">Primary Key</param>
		private void Get(Int64 id) {
			Get(id, null);
		}
		#endregion Get Method


		#region Null Methods
		/// <summary>
		/// Marks the field null and the object dirty; the backing value is kept, and Save sends
		/// DBNull in its place.
		/// </summary>
		public void SetNull(Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(Fields field) {
			return _nullDictionary[field];
		}
		/// <summary>
		/// Leaves the dirty flag alone; every call sits next to a setter that has already set it.
		/// </summary>
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}
		#endregion Null Methods

		#region Delete Methods
		/// <summary>
		/// Flags every non-key field null without clearing the stored values, and aligns the old
		/// key with _id.
		/// </summary>
		private void ResetToDefault() {
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Id_platform] = true;
			_nullDictionary[Fields.Id_group] = true;
			_nullDictionary[Fields.Purchasestate] = true;
			_nullDictionary[Fields.Active] = true;
			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Deletes the current row.
		/// </summary>
		public void Delete() {
			// Removes the row whose key is the current _id.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				try {
					command.ExecuteNonQuery();
				} catch (Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			// After deletion the object counts as new and clean: Save does nothing until a
			// property is set, and then it inserts a fresh row. For example, setting Active to 1
			// and saving inserts a row with active 1, NULL in the other four columns and a new
			// key.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion Delete Methods

		#region Save Methods
		/// <summary>
		/// Saves the current row, new or not.
		/// </summary>
		public void Save() {
			Save(false);
		}

		/// <summary>
		/// Saves the current row, new or not.
		/// </summary>
		/// <param name="forceSave">If true, it will save all the values regardless of their status.</param>
		public void Save(bool forceSave) {
			if (!_isDirty) {
				// No changes made.
				return;
			}
			// A partly loaded object can be saved only with forceSave; the fields it never loaded
			// are flagged null and would be written as NULL.
			if (_isReadOnly) {
				if (!forceSave) {
					throw new DAO.ReadOnlyException("gaming_platforms_owned is in a read-only state because only partial fields have been loaded!");
				}
			}

			if (!_isUpdate)
			{
				#region Insert
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
						command.Connection = conn;
						command.CommandType = CommandType.Text;
						// The SELECT after the INSERT returns the rowid SQLite assigned, which
						// ExecuteScalar reads back below.
						command.CommandText = "INSERT INTO [gaming_platforms_owned] ([active],[id_group],[id_platform],[id_savegame],[purchasestate]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";

						#region Parameters
                        // Parameters @val1 to @val5 follow the alphabetical column order of the
                        // statement, not the order of the properties; a field flagged null sends
                        // DBNull instead of its stored value.
                        command.Parameters.Add(IsNull(Fields.Active) ? new SqliteParameter("@val1", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.String) { Value = _active });
                        command.Parameters.Add(IsNull(Fields.Id_group) ? new SqliteParameter("@val2", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.String) { Value = _id_group });
                        command.Parameters.Add(IsNull(Fields.Id_platform) ? new SqliteParameter("@val3", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.String) { Value = _id_platform });
                        command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.String) { Value = _id_savegame });
                        command.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val5", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.String) { Value = _purchasestate });
                        #endregion Parameters

						// The cast expects last_insert_rowid to arrive as a boxed Int64.
						Int64 pk = (Int64)(command.ExecuteScalar());

						// Writing _id directly rather than through Id leaves the dirty flag to be
						// cleared just below, and switching _isUpdate makes the next Save an
						// UPDATE of this new row.
						_id = pk;
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						// A failure whose message contains "is full" is passed to the disk-full
						// handler as a SqliteException instead of being wrapped; if the handler
						// returns, the object keeps _isUpdate false and stays dirty.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				} // end of using command
                #endregion Insert
			} else {
				#region Update
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				// This command is not in a using block; the finally below disposes it.
				SqliteCommand command = new SqliteCommand();
				try {
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					command.CommandText = "UPDATE [gaming_platforms_owned] SET [active]=@val1,[id_group]=@val2,[id_platform]=@val3,[id_savegame]=@val4,[purchasestate]=@val5 WHERE id=@val6";

					#region Parameters
                    command.Parameters.Add(IsNull(Fields.Active) ? new SqliteParameter("@val1", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.String) { Value = _active });
                    command.Parameters.Add(IsNull(Fields.Id_group) ? new SqliteParameter("@val2", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.String) { Value = _id_group });
                    command.Parameters.Add(IsNull(Fields.Id_platform) ? new SqliteParameter("@val3", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.String) { Value = _id_platform });
                    command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.String) { Value = _id_savegame });
                    command.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val5", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.String) { Value = _purchasestate });
                    // The WHERE clause uses the key as last loaded or saved, held in
                    // _oldPrimaryKeyValue.
                    command.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
                    #endregion Parameters

					// With concurrency on, the stored row is re-read and compared with the
					// snapshot before anything is written. This check sits outside the inner try,
					// so OutOfSyncException reaches the caller unwrapped and the row is left
					// untouched.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new OutOfSyncException("gaming_platforms_owned: Row is out of sync with database! Changes not written to database!");
					}

					try {
						command.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						// A new snapshot makes the row as now written the baseline for the next
						// comparison.
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception ex) {
						if (ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						} else {
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				} finally {
					if (command != null) {
						command.Dispose();
					}
				}
				#endregion Update
			}
		}
		#endregion Save Methods
		#endregion Public Methods

		#region Static Methods
		#region GetAll Methods
		/// <summary>
		/// Returns the whole table through GetBySqlStatement with no parameters.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [gaming_platforms_owned]");
		}
		#endregion GetAll Methods

		#region GetBy Methods
		/// <summary>
		/// Returns all rows from the database using a custom sql statement.
		/// </summary>
		/// <param name="sql">The custom sql statement used to retrieve data from the underlying database.
		/// It can contain {#} to denote where following parameters will be placed in the query.
		/// If you want to use a {#}, you can wrap the entire parameter with '{#}' and
		/// the {#} in the parameters will be specifically ignored when placing it in the string.</param>
		/// <param name="sqlParams">Any parameters that are in the sql construction. {} brackets are special and
		/// are the only thing not sent into the query as parameters. Note that strings do not have single quotes
		/// placed around them.</param>
		/// <returns>A DataTable with the specified data.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			#region Fix SQL Params
			// currentParam counts every argument so it matches {n}; currentValueNumber counts only
			// strings, which become @valN parameters. For example, arguments (5, "abc") on "...
			// id={0} AND name='{1}'" give "id=5" and "name=@val1", with "abc" bound as @val1.
			int currentParam = 0; int currentValueNumber = 1;

			// build a dictionary to store the parameters
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			foreach (object param in sqlParams) {
				// look for string parameters            
				if (param is string) {

					// The quoted form is replaced first so the quotes go with the placeholder;
					// replacing the bare form first would leave '@val1', a string literal rather
					// than a parameter.
					sql = sql.Replace("'{" + currentParam + "}'", "@val" + currentValueNumber);
					sql = sql.Replace("{" + currentParam + "}", "@val" + currentValueNumber);
					parameters.Add("@val" + currentValueNumber, (string)param);
					currentValueNumber += 1;
				} else {
					// Non-string arguments are written into the SQL text with the invariant
					// culture, so a decimal value uses a period.
					sql = sql.Replace("{" + currentParam + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				currentParam += 1;
			}
			#endregion Fix SQL Params

			// Being static, it reads the connection string directly instead of through an instance
			// field.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand()) {
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach(KeyValuePair<string, string> parameter in parameters) {
					command.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				try {
					using(SqliteDataAdapter da = new SqliteDataAdapter()) {
						using(DataSet ds = new DataSet()) {
							da.SelectCommand = command;
							da.Fill(ds);
							// Only the first result table is returned; null comes back when the
							// statement produced no table.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
					}
				} catch (Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			} // end of using command
			return null;
		}
		#endregion GetBy Methods
		#endregion Static Methods

		#region Concurrency Methods
		/// <summary>
		/// Concatenates the 8-byte form of each value in the order Id, Id_savegame, Id_platform,
		/// Id_group, Purchasestate, Active, giving 48 bytes. Null flags are not included; only the
		/// backing values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Gaming_platforms_owned cls) {
			byte[] checkSumArray;

			byte[] arrayId = ObjectToByteArray(cls.Id);
			byte[] arrayId_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] arrayId_platform = ObjectToByteArray(cls.Id_platform);
			byte[] arrayId_group = ObjectToByteArray(cls.Id_group);
			byte[] arrayPurchasestate = ObjectToByteArray(cls.Purchasestate);
			byte[] arrayActive = ObjectToByteArray(cls.Active);
			checkSumArray = new byte[arrayId.Length + arrayId_savegame.Length + arrayId_platform.Length + arrayId_group.Length + arrayPurchasestate.Length + arrayActive.Length];
			Array.Copy(arrayId, 0, checkSumArray, 0, arrayId.Length);
			Array.Copy(arrayId_savegame, 0, checkSumArray, 0 + arrayId.Length, arrayId_savegame.Length);
			Array.Copy(arrayId_platform, 0, checkSumArray, 0 + arrayId.Length + arrayId_savegame.Length, arrayId_platform.Length);
			Array.Copy(arrayId_group, 0, checkSumArray, 0 + arrayId.Length + arrayId_savegame.Length + arrayId_platform.Length, arrayId_group.Length);
			Array.Copy(arrayPurchasestate, 0, checkSumArray, 0 + arrayId.Length + arrayId_savegame.Length + arrayId_platform.Length + arrayId_group.Length, arrayPurchasestate.Length);
			Array.Copy(arrayActive, 0, checkSumArray, 0 + arrayId.Length + arrayId_savegame.Length + arrayId_platform.Length + arrayId_group.Length + arrayPurchasestate.Length, arrayActive.Length);
			return checkSumArray;
		}

		/// <summary>
		/// Builds a second object for the current Id and compares its snapshot with
		/// _concurrencyArray byte by byte; a length mismatch or any differing byte returns false.
		/// </summary>
		protected bool IsDataEqual() {
			DAO.Gaming_platforms_owned dbRow = new DAO.Gaming_platforms_owned(Id);
			byte[] rowCheckSum = _concurrencyArray;
			byte[] dbRowCheckSum = GetSerializedObject(dbRow);

			if (rowCheckSum.Length != dbRowCheckSum.Length) {
				return false;
			}

			for (int i = 0; i < rowCheckSum.Length; i++) {
				if (rowCheckSum[i] != dbRowCheckSum[i]) {
					return false;
				}
			}

			return true;
		}
		#endregion Concurrency Methods

		#region Other Methods
		private byte[] ObjectToByteArray(object obj) {
			if (obj == null) {
				return new byte[0];
			}
			// Every value passed here is Int64, so each yields eight bytes in the platform's byte
			// order; null yields an empty array.
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion Other Methods
	} // end of Gaming_platforms_owned
}
