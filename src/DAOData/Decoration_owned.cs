/*
 * Maps rows of the SQLite table decoration_owned onto an abstract object holding an id, a savegame
 * id, a decoration id and a purchase state. Constructors either start empty, load one row by key
 * through Get, or copy a DataRow through Fill. Property setters mark the object dirty and clear
 * that field's null flag. Save inserts while no row is known and updates afterwards, binding NULL
 * for every flagged field, and Delete removes the row and returns the object to insert mode. When
 * the concurrency option is not Ignore, a byte snapshot of the four values is taken after each
 * load or save and compared with a fresh copy before any update.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Linq;
using DAO;

namespace DAOData {
	[System.Serializable]
	public abstract class Decoration_owned {

		#region Constants
		protected const string LayerGenTableName = "decoration_owned";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[id_decoration],[id_savegame],[purchasestate]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		/// <summary>
		/// Key column name; it is also the name stored for Fields.Id in _internalNameDictionary and
		/// the column Get reads back into Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		#endregion

#region Variables
		private Int64 _id; // PK
		private Int64 _id_savegame;
		private Int64 _id_decoration;
		private Int64 _purchasestate;
		/// <summary>
		/// Set by every property setter and by SetNull; Save returns at once while it is false, and
		/// Get, Fill-based constructors, Save and Delete clear it.
		/// </summary>
		private bool _isDirty;
		private readonly String _connectionString;
		/// <summary>
		/// False means no row is known yet, so Save inserts; true means Save updates the row
		/// located by _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or a
		/// DataRow missing a column; the missing fields are flagged null, so a plain Save refuses
		/// instead of overwriting those columns with NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the four values from the last load or save, taken only when
		/// _concurrency is not Ignore.
		/// </summary>
		byte[] _concurrencyArray;
		private readonly DAO.Decoration_owned.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flag; true makes Save bind DBNull for that column whatever the stored
		/// Int64 holds.
		/// </summary>
		private readonly Dictionary<DAO.Decoration_owned.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name for DataRow lookups and for building a partial SELECT
		/// list.
		/// </summary>
		private readonly Dictionary<DAO.Decoration_owned.Fields, String> _internalNameDictionary;
		/// <summary>
		/// Key of the row as last loaded or saved; the UPDATE in Save uses it in its WHERE clause.
		/// </summary>
		private Int64 _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is ready when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly String ConnectionString = Universal.GetConnectionString();
#endregion

#region Constructors
		/// <summary>
		/// Unsaved object: every field starts flagged null and _isUpdate is false, so the first
		/// Save after a property is set inserts a row.
		/// </summary>
		protected Decoration_owned() : base() {
			_concurrency = DAO.Decoration_owned.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with this key right away; if no row matches, Get throws and construction
		/// fails.
		/// </summary>
		protected Decoration_owned(Int64 id) : base() {
			_concurrency = DAO.Decoration_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id; a non-empty list makes the object read-only for
		/// an unforced Save.
		/// </summary>
		protected Decoration_owned(Int64 id, List<DAO.Decoration_owned.Fields> fields) : base() {
			_concurrency = DAO.Decoration_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Decoration_owned(DataRow dr) : base() {
			_concurrency = DAO.Decoration_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			// Fill assigns through the property setters, which mark the object dirty, so the flag
			// is cleared afterwards to make a freshly read row count as unchanged.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the parameterless form, but the chosen option decides whether snapshots are
		/// taken and checked on update.
		/// </summary>
		protected Decoration_owned(DAO.Decoration_owned.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			_oldPrimaryKeyValue = _id;
		}

		protected Decoration_owned(Int64 id, DAO.Decoration_owned.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load combined with a concurrency option; the read-only rule is the same as in
		/// the two-argument form.
		/// </summary>
		protected Decoration_owned(Int64 id, List<DAO.Decoration_owned.Fields> fields, DAO.Decoration_owned.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Decoration_owned(DataRow dr, DAO.Decoration_owned.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Dictionary<DAO.Decoration_owned.Fields, bool> nullDic = new Dictionary<DAO.Decoration_owned.Fields, bool>();
			nullDic.Add(DAO.Decoration_owned.Fields.Id,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_savegame,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Id_decoration,true);
			nullDic.Add(DAO.Decoration_owned.Fields.Purchasestate,true);
			_nullDictionary = nullDic;
			Dictionary<DAO.Decoration_owned.Fields, String> nameDic = new Dictionary<DAO.Decoration_owned.Fields, String>();
			nameDic.Add(DAO.Decoration_owned.Fields.Id,LayerGenPrimaryKey);
			nameDic.Add(DAO.Decoration_owned.Fields.Id_savegame,"id_savegame");
			nameDic.Add(DAO.Decoration_owned.Fields.Id_decoration,"id_decoration");
			nameDic.Add(DAO.Decoration_owned.Fields.Purchasestate,"purchasestate");
			_internalNameDictionary = nameDic;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Properties
		/// <summary>
		/// The setter is protected and, unlike the other setters, leaves the null flag alone; Fill
		/// and Get clear it themselves.
		/// </summary>
		public virtual Int64 Id { 
			get { return _id; }
			protected set {
				_id = value;
				_isDirty = true;
			}
		}
		/// <summary>
		/// Any assignment clears the field's null flag, so setting 0 stores 0 rather than NULL.
		/// </summary>
		public virtual Int64 Id_savegame { 
			get { return _id_savegame; }
			set {
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Decoration_owned.Fields.Id_savegame);
			}
		}
		public virtual Int64 Id_decoration { 
			get { return _id_decoration; }
			set {
				_id_decoration = value;
				_isDirty = true;
				UnsetNull(DAO.Decoration_owned.Fields.Id_decoration);
			}
		}
		public virtual Int64 Purchasestate { 
			get { return _purchasestate; }
			set {
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(DAO.Decoration_owned.Fields.Purchasestate);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// For each column, a missing column marks the object read-only and flags the field null, a
		/// DBNull value flags it null, and any other value must be a boxed Int64 or the cast
		/// throws.
		/// </summary>
		protected void Fill(DataRow dr) {
			if (HasField(_internalNameDictionary[DAO.Decoration_owned.Fields.Id], dr)) {
				if (dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id]] == DBNull.Value) {
					SetNull(DAO.Decoration_owned.Fields.Id);
				} else {
					Id = (Int64)dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id]];
					UnsetNull(DAO.Decoration_owned.Fields.Id);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Decoration_owned.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Decoration_owned.Fields.Id_savegame], dr)) {
				if (dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id_savegame]] == DBNull.Value) {
					SetNull(DAO.Decoration_owned.Fields.Id_savegame);
				} else {
					Id_savegame = (Int64)dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id_savegame]];
					UnsetNull(DAO.Decoration_owned.Fields.Id_savegame);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Decoration_owned.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[DAO.Decoration_owned.Fields.Id_decoration], dr)) {
				if (dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id_decoration]] == DBNull.Value) {
					SetNull(DAO.Decoration_owned.Fields.Id_decoration);
				} else {
					Id_decoration = (Int64)dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Id_decoration]];
					UnsetNull(DAO.Decoration_owned.Fields.Id_decoration);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Decoration_owned.Fields.Id_decoration);
			}
			if (HasField(_internalNameDictionary[DAO.Decoration_owned.Fields.Purchasestate], dr)) {
				if (dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Purchasestate]] == DBNull.Value) {
					SetNull(DAO.Decoration_owned.Fields.Purchasestate);
				} else {
					Purchasestate = (Int64)dr[_internalNameDictionary[DAO.Decoration_owned.Fields.Purchasestate]];
					UnsetNull(DAO.Decoration_owned.Fields.Purchasestate);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Decoration_owned.Fields.Purchasestate);
			}
			// The snapshot is taken after all four fields are set, so it reflects the row exactly
			// as read.
			if (_concurrency != DAO.Decoration_owned.ConcurrencyOptions.Ignore) {
			_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names; Get needs it because a partial
		/// SELECT may leave columns out.
		/// </summary>
		protected bool HasField(String fieldName, SqliteDataReader reader) {
			for (int i = 0; i<reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}

		protected bool HasField(String fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Example: id 5 with fields [Purchasestate] builds "[id],[purchasestate]," which is
		/// trimmed to "SELECT [id],[purchasestate] FROM [decoration_owned] WHERE id=5"; a null or
		/// empty list selects "*".
		/// </summary>
		protected void Get(Int64 id, List<DAO.Decoration_owned.Fields> fields) {
			// The id column is always selected first, so Id can be read back even on a partial
			// load.
			String fieldList = "[id],";
			if (fields == null || fields.Count == 0) {
				fieldList = "*";
			} else {
				foreach (DAO.Decoration_owned.Fields field in fields) {
					fieldList += "[" + _internalNameDictionary[field] + "],";
				}
				fieldList = fieldList.TrimEnd(',');
			}
			String sql = "SELECT " + fieldList + " FROM [" + LayerGenTableName + "] WHERE id=" + id;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (var cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try {
					using (SqliteDataReader oReader = cmd.ExecuteReader()) {
					
						// Thrown inside the try, so the catch below wraps it: callers receive a
						// plain Exception whose InnerException is the RowNotFoundException.
						if (!oReader.HasRows) {
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
						}
					
						// Should several rows match, the loop leaves the values of the last one
						// read.
						while(oReader.Read()) {
							Id = (Int64)oReader[LayerGenPrimaryKey];
							UnsetNull(DAO.Decoration_owned.Fields.Id);
							// A column left out of a partial SELECT is treated the same as a NULL
							// one.
							if (!HasField("id_savegame",oReader) || oReader.IsDBNull(oReader.GetOrdinal("id_savegame"))) {
								SetNull(DAO.Decoration_owned.Fields.Id_savegame);
							} else {
								Id_savegame = (Int64)oReader["id_savegame"];
								UnsetNull(DAO.Decoration_owned.Fields.Id_savegame);
							}
							if (!HasField("id_decoration",oReader) || oReader.IsDBNull(oReader.GetOrdinal("id_decoration"))) {
								SetNull(DAO.Decoration_owned.Fields.Id_decoration);
							} else {
								Id_decoration = (Int64)oReader["id_decoration"];
								UnsetNull(DAO.Decoration_owned.Fields.Id_decoration);
							}
							if (!HasField("purchasestate",oReader) || oReader.IsDBNull(oReader.GetOrdinal("purchasestate"))) {
								SetNull(DAO.Decoration_owned.Fields.Purchasestate);
							} else {
								Purchasestate = (Int64)oReader["purchasestate"];
								UnsetNull(DAO.Decoration_owned.Fields.Purchasestate);
							}
						}
						// The setters above marked the object dirty, so this reset makes a freshly
						// loaded row count as unchanged.
						_isDirty = false;
						if (_concurrency != DAO.Decoration_owned.ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
						}
					}
				} catch (Exception ex) {
					// Every failure, including the not-found case, reaches the caller wrapped with
					// the SQL text in its message.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(Int64 id) {
			Get(id,null);
		}

		/// <summary>
		/// Does not mark the object dirty; the setters that call it already do.
		/// </summary>
		private void UnsetNull(DAO.Decoration_owned.Fields field) {
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the object dirty so that a following Save writes the NULL; the stored Int64 is
		/// kept but ignored while the flag is set.
		/// </summary>
		public void SetNull(DAO.Decoration_owned.Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(DAO.Decoration_owned.Fields field) {
			return _nullDictionary[field];
		}

		/// <summary>
		/// The flag for Id is left as it was; only the three data columns return to null.
		/// </summary>
		private void ResetToDefault() {
			_nullDictionary[DAO.Decoration_owned.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Decoration_owned.Fields.Id_decoration] = true;
			_nullDictionary[DAO.Decoration_owned.Fields.Purchasestate] = true;
			_oldPrimaryKeyValue = _id;
		}

		public void Delete() {
			// The key is taken from _id, not _oldPrimaryKeyValue, so it is the in-memory key that
			// is deleted.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (var cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try {
					cmd.ExecuteNonQuery();
				} catch (Exception ex) {
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Afterwards Save does nothing until a property is set, and then it inserts a new row
			// with NULL for every field not set again, even though the old values are still held
			// in the fields.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		public void Save() {
			Save(false);
		}

		/// <summary>
		/// Order of checks: an unchanged object returns before the read-only test, so even a
		/// read-only object can call Save safely when nothing has changed.
		/// </summary>
		public void Save(bool forceSave) {
			if (!_isDirty) {
				return;
			}

			// forceSave skips this guard, and the missing columns are then written as NULL.
			if (_isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}

			if (!_isUpdate) {
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (var cmd = new SqliteCommand()) {

					try {
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The trailing SELECT returns the rowid SQLite assigned, which
						// ExecuteScalar reads as the new key.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Id_decoration) ? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _id_decoration });
						cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Id_savegame) ? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _id_savegame });
						cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Purchasestate) ? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _purchasestate });
						Int64 newId = (Int64)cmd.ExecuteScalar();
						_id = newId;
						// Moving the old key along makes later updates target the new row.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Decoration_owned.ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception ex) {
						// Messages containing "is full" go to
						// SqliteDatabase.HandleDiskFullException instead of being wrapped; if that
						// call returns, _isDirty stays true and _isUpdate false, so a later Save
						// tries the insert again.
						if (ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			} else {
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				var cmd = new SqliteCommand();

				try {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Only the three data columns are set, and the row is found through @val4, the
					// key from the last load or save.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [id_decoration]=@val1,[id_savegame]=@val2,[purchasestate]=@val3 WHERE " + LayerGenPrimaryKey + "=@val4";
					cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Id_decoration) ? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _id_decoration });
					cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Id_savegame) ? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add(IsNull(DAO.Decoration_owned.Fields.Purchasestate) ? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _purchasestate });
					cmd.Parameters.AddWithValue("@val4",_oldPrimaryKeyValue);
					// This check runs before the write; its OutOfSyncException comes from the
					// outer try, which has no catch, so it reaches the caller unwrapped while the
					// finally still disposes the command.
					if (_concurrency != DAO.Decoration_owned.ConcurrencyOptions.Ignore) {
						if (!IsDataEqual()) {
							throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
						}
					}
					try {
						cmd.ExecuteNonQuery();
						// After a successful write the snapshot and old key are refreshed, so the
						// next check compares against what was just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Decoration_owned.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception ex) {
						if (ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				} finally {
					if (cmd != null) {
						cmd.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Reads every row and column of the table into a DataTable.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			int counter = 0;
			int counter2 = 1;
			Dictionary<string, string> strReps = new Dictionary<string, string>();
			
			foreach(object obj in sqlParams) {
				if (obj is string) {
					// The quoted form '{n}' is replaced first so its quotes disappear, and the
					// string is then bound as a parameter rather than written in as a literal.
					sql = sql.Replace("'{" + counter + "}'","@val" + counter2);
					sql = sql.Replace("{" + counter + "}","@val" + counter2);
					strReps.Add("@val" + counter2,(string)obj);
					counter2 = counter2 + 1;
				} else {
					// Non-string values are written into the SQL as invariant-culture text, so 2.5
					// stays 2.5 under any locale.
					sql = sql.Replace("{" + counter + "}",Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				counter = counter + 1;
			}
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (var cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(KeyValuePair<string, string> rep in strReps) {
					cmd.Parameters.AddWithValue(rep.Key,rep.Value);
				}
				try {
					using (var da = new SqliteDataAdapter()) {
						using (var ds = new DataSet()) {
							da.SelectCommand = cmd;
							da.Fill(ds);
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
					}
				} catch (Exception ex) {
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only when the fill produced no tables, in which case the caller gets null.
			return null;
		}

		/// <summary>
		/// Concatenates the four values as 8 bytes each, in the order Id, Id_savegame,
		/// Id_decoration, Purchasestate, which gives a 32-byte array; null flags are not part of
		/// it, so a flagged field counts as whatever its Int64 currently holds.
		/// </summary>
		private byte[] GetSerializedObject(Decoration_owned cls) {
var a = ObjectToByteArray(cls.Id);
var b = ObjectToByteArray(cls.Id_savegame);
var c = ObjectToByteArray(cls.Id_decoration);
var d = ObjectToByteArray(cls.Purchasestate);
byte[] result = new byte[a.Length + b.Length + c.Length + d.Length];
System.Array.Copy(a, 0, result, 0, a.Length);
System.Array.Copy(b, 0, result, 0 + a.Length, b.Length);
System.Array.Copy(c, 0, result, 0 + a.Length + b.Length, c.Length);
System.Array.Copy(d, 0, result, 0 + a.Length + b.Length + c.Length, d.Length);
return result;
		}

		/// <summary>
		/// Builds a DAO.Decoration_owned from the current Id, serializes it the same way, and
		/// compares it byte by byte with the snapshot; a different length or any single differing
		/// byte returns false.
		/// </summary>
		protected bool IsDataEqual() {
			DAO.Decoration_owned tempObj = new DAO.Decoration_owned(Id);
			byte[] a = _concurrencyArray;
			byte[] b = GetSerializedObject(tempObj);
			if (a.Length != b.Length) {
				return false;
			}
			for (int i=0; i<a.Length; i++) {
				if (a[i] != b[i]) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Each argument here is a boxed Int64, so this returns 8 bytes in the machine's byte
		/// order; that order does not matter because both compared arrays are built on the same
		/// machine, and the empty array is returned only for null.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) {
			if (obj == null) {
				return new byte[]{};
			}
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion
	}
}
