/*
 * Maps one row of the SQLite gaming_genre table onto an object holding a name, four float target
 * scores and a channel type, and reads, inserts, updates and deletes that row. Constructors either
 * start a blank object for insertion or load a row through Get (by id, optionally only some
 * columns) or Fill (from a DataRow). Property setters then mark the object dirty and clear
 * per-field null flags, and Save turns those flags and values into a parameterized INSERT or
 * UPDATE. A partial load makes the object read-only unless Save is forced. When a concurrency
 * option other than Ignore is chosen, loads and saves store a byte snapshot of the values, and an
 * update first compares it with a freshly constructed DAO.Gaming_genre for the same Id, refusing
 * to write if they differ.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Gaming_genre.Fields;
using ConcurrencyOptions = DAO.Gaming_genre.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base holding the column values, per-column null flags, dirty and read-only state
	/// and the SQL for one gaming_genre row; GetAll and GetBySqlStatement return plain DataTables
	/// without building objects.
	/// </summary>
	[Serializable]
	public abstract class Gaming_genre
	{

		// Table name and delimitered variants for use in queries
		protected const string LayerGenTableName = "gaming_genre";
		/// <summary>
		/// Every SQL statement here uses the bracketed name; the plain name only appears in
		/// exception messages.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[gaming_genre]";

		private const string LayerGenFieldNames = "[channel_type],[name],[target_age],[target_know_entertain],[target_serious_humor],[target_sex]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		/// <summary>
		/// Used both as the Fields.Id entry in _internalNameDictionary and as the column name Get
		/// reads the key from.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		// database connection string to be used for dao level
		private readonly string ConnectionString = Universal.GetConnectionString ();

		// Columns in Database
		private long _id;
		/// <summary>
		/// Backing values for the columns; whether a column is NULL is tracked separately in
		/// _nullDictionary, since the float and long fields cannot hold null.
		/// </summary>
		private string _name;
		private float _target_serious_humor;
		private float _target_know_entertain;
		private float _target_age;
		private float _target_sex;
		private long _channel_type;


		// use dirty system to control for saving
		private bool _isDirty;

		// Connection
		private readonly string _connectionString;

		// to tell whether it will do an insert or update
		protected bool _isUpdate;

		// read only
		private bool _isReadOnly;

		// concurrency
		private byte[] _concurrencyArray;
		/// <summary>
		/// Ignore turns off snapshots and the out-of-sync check; any other value makes Fill, Get
		/// and Save store _concurrencyArray and makes an update call IsDataEqual before writing.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		
		// nulls
		private readonly Dictionary<Fields, bool> _nullDictionary;

		/// <summary>
		/// Maps each Fields value to its column name; Fill and the column list built in Get look
		/// columns up through it.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		// old primary key used to find in database
		private long _oldPrimaryKeyValue;

//  end of attribute list

// constructor		
		protected Gaming_genre ()
		{
			// New, unsaved object: _isUpdate false makes the first Save an INSERT.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			

			// true means null. Every field starts flagged null, so any column not assigned before
			// the first Save is written as NULL.
			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			// _id is still 0 here, so the remembered key stays 0 until Save stores the key SQLite
			// assigns.
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// The object stands for an existing row, so Save issues an UPDATE.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		
			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			// Get(id) selects every column; if no row has this id, the RowNotFoundException is
			// thrown inside Get's try block and reaches the caller wrapped in an Exception whose
			// message starts with the SQL text.
			Get (id);
			// Set after Get so the remembered key is the id read from the row; Save's UPDATE uses
			// it in its WHERE clause.
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;

			// Any non-empty column list makes the object read-only, because unlisted columns stay
			// flagged null and an UPDATE rewrites every column, which would store NULL for them;
			// Save(true) overrides this.
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			// With fields = [Name] and id 5 the query is SELECT [id],[name] FROM [gaming_genre]
			// WHERE id=5; a null or empty list falls back to SELECT *.
			Get (id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			// Starts false, but Fill sets it to true if the row's table lacks any of the columns.
			_isReadOnly = false;
		
			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			Fill (dr);
			// Fill assigns through the property setters, which mark the object dirty, so the flag
			// is cleared afterwards; a freshly filled object makes Save return without writing.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (ConcurrencyOptions concurrency)
		{
			// No snapshot is taken here; the INSERT path of Save takes the first one after the row
			// is written, so the out-of-sync check only applies to later updates.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		
			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (long id, ConcurrencyOptions concurrency)
		{
			// Set before Get so that, when it is not Ignore, Get stores the snapshot later updates
			// compare against.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			Get (id);
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			
			// Same read-only rule as the column-list constructor without a concurrency option.
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			Get (id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Gaming_genre (DataRow dr, ConcurrencyOptions concurrency)
		{
			// With a concurrency option other than Ignore, Fill ends by taking the snapshot from
			// the row's values.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
		
			_connectionString = ConnectionString;
			

			_nullDictionary = new Dictionary<Fields, bool> () {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Target_serious_humor, true },
				{ Fields.Target_know_entertain, true },
				{ Fields.Target_age, true },
				{ Fields.Target_sex, true },
				{ Fields.Channel_type, true }
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> () {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Target_serious_humor, "target_serious_humor" },
				{ Fields.Target_know_entertain, "target_know_entertain" },
				{ Fields.Target_age, "target_age" },
				{ Fields.Target_sex, "target_sex" },
				{ Fields.Channel_type, "channel_type" }
			};
			
			Fill (dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

// end of constructor

// properties

		public virtual long Id {
			get {
				return _id;
			}
			// Only derived types can set Id; setting it marks the object dirty but leaves the null
			// flag alone, which Fill and Get clear themselves.
			protected set {
				_id = value;
				_isDirty = true;
			}
		}
		public virtual string Name {
			get {
				return _name;
			}
			// Assigning null flags the column null through SetNull; any other string clears the
			// flag. Either way the object becomes dirty.
			set {
				_name = value;
				_isDirty = true;
				if (value == null) {
					SetNull (Fields.Name);
				} else {
					UnsetNull (Fields.Name);
				}
			}
		}
		public virtual float Target_serious_humor {
			get {
				return _target_serious_humor;
			}
			// The float and long setters always clear the null flag; the only way to make these
			// columns NULL again is SetNull.
			set {
				_target_serious_humor = value;
				_isDirty = true;
				UnsetNull (Fields.Target_serious_humor);
			}
		}
		public virtual float Target_know_entertain {
			get {
				return _target_know_entertain;
			}
			set {
				_target_know_entertain = value;
				_isDirty = true;
				UnsetNull (Fields.Target_know_entertain);
			}
		}
		public virtual float Target_age {
			get {
				return _target_age;
			}
			set {
				_target_age = value;
				_isDirty = true;
				UnsetNull (Fields.Target_age);
			}
		}
		public virtual float Target_sex {
			get {
				return _target_sex;
			}
			set {
				_target_sex = value;
				_isDirty = true;
				UnsetNull (Fields.Target_sex);
			}
		}
		public virtual long Channel_type {
			get {
				return _channel_type;
			}
			set {
				_channel_type = value;
				_isDirty = true;
				UnsetNull (Fields.Channel_type);
			}
		}

// end of properties
		 
// fill methods
		protected void Fill (DataRow dr)
		{
			// Each column follows the same three cases: missing from the row's table, it is
			// flagged null and the object becomes read-only; present but DBNull, it is only
			// flagged null; present with a value, it is assigned through the property, which marks
			// the object dirty.
			if (HasField (_internalNameDictionary[Fields.Id], dr)) {
				if (dr [_internalNameDictionary[Fields.Id]] == DBNull.Value) {
					SetNull (Fields.Id);
				} else {
					// A direct unboxing cast, so the cell must hold a boxed long; the float
					// columns go through Convert.ToSingle instead, which also accepts a double or
					// other numeric value.
					Id = (long)dr [_internalNameDictionary[Fields.Id]];
					UnsetNull (Fields.Id);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Id);
			}
			if (HasField (_internalNameDictionary[Fields.Name], dr)) {
				if (dr [_internalNameDictionary[Fields.Name]] == DBNull.Value) {
					SetNull (Fields.Name);
				} else {
					Name = (string)dr [_internalNameDictionary[Fields.Name]];
					UnsetNull (Fields.Name);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Name);
			}
			if (HasField (_internalNameDictionary[Fields.Target_serious_humor], dr)) {
				if (dr [_internalNameDictionary[Fields.Target_serious_humor]] == DBNull.Value) {
					SetNull (Fields.Target_serious_humor);
				} else {
					Target_serious_humor = Convert.ToSingle (dr [_internalNameDictionary[Fields.Target_serious_humor]]);
					UnsetNull (Fields.Target_serious_humor);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Target_serious_humor);
			}
			if (HasField (_internalNameDictionary[Fields.Target_know_entertain], dr)) {
				if (dr [_internalNameDictionary[Fields.Target_know_entertain]] == DBNull.Value) {
					SetNull (Fields.Target_know_entertain);
				} else {
					Target_know_entertain = Convert.ToSingle (dr [_internalNameDictionary[Fields.Target_know_entertain]]);
					UnsetNull (Fields.Target_know_entertain);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Target_know_entertain);
			}
			if (HasField (_internalNameDictionary[Fields.Target_age], dr)) {
				if (dr [_internalNameDictionary[Fields.Target_age]] == DBNull.Value) {
					SetNull (Fields.Target_age);
				} else {
					Target_age = Convert.ToSingle (dr [_internalNameDictionary[Fields.Target_age]]);
					UnsetNull (Fields.Target_age);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Target_age);
			}
			if (HasField (_internalNameDictionary[Fields.Target_sex], dr)) {
				if (dr [_internalNameDictionary[Fields.Target_sex]] == DBNull.Value) {
					SetNull (Fields.Target_sex);
				} else {
					Target_sex = Convert.ToSingle (dr [_internalNameDictionary[Fields.Target_sex]]);
					UnsetNull (Fields.Target_sex);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Target_sex);
			}
			if (HasField (_internalNameDictionary[Fields.Channel_type], dr)) {
				if (dr [_internalNameDictionary[Fields.Channel_type]] == DBNull.Value) {
					SetNull (Fields.Channel_type);
				} else {
					Channel_type = (long)dr [_internalNameDictionary[Fields.Channel_type]];
					UnsetNull (Fields.Channel_type);
				}
			} else {
				// indicate that this is a partial load
				_isReadOnly = true;
				SetNull (Fields.Channel_type);
			}

			// Taken after every column is assigned, so the snapshot holds the loaded values that
			// IsDataEqual later compares against.
			if (_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject (this);
			}
		}

		/// <summary>
		/// Linear scan over the result's column names with an exact, case-sensitive string
		/// comparison; Get needs it because a partial SELECT omits columns and GetOrdinal on an
		/// absent one would throw.
		/// </summary>
		protected bool HasField (string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName (i) == fieldName) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// DataRow counterpart used by Fill; it asks the row's table whether the column exists.
		/// </summary>
		protected bool HasField (string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains (fieldName);
		}
// end of fill methods

// get methods

		protected void Get (long id, List<Fields> fields)
		{
			// The list always starts with [id] so the key can be read back even in a partial load;
			// the trailing comma is trimmed after the loop.
			string fieldList = "[id],";
			if (fields == null || fields.Count == 0) {
				fieldList = "*";
			} else {
				foreach (Fields field in fields) {
					fieldList += "[" + _internalNameDictionary [field] + "],";
				}
				fieldList = fieldList.TrimEnd (',');
			}
			// id is a long, so it is written into the SQL as its decimal text.
			string sql = "SELECT " + fieldList + " FROM " + LayerGenTableNameDelimited
				+ " WHERE id=" + id;
			
			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command is.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = cn;

				try 
				{
					using(SqliteDataReader reader = command.ExecuteReader())
					{
						// The exception is raised inside the try, so the catch below rewraps it
						// with the SQL text.
						if (! reader.HasRows)
						{
							throw new DAO.RowNotFoundException(LayerGenTableName + ": Could not find row with id of " +  id );
						}
					else
						{
							// Each row read overwrites the fields, so if several rows came back
							// the last one's values would remain.
							while(reader.Read()) 
							{
								// [id] is in every select list, so this read needs no HasField
								// guard.
								this.Id = (long) reader[LayerGenPrimaryKey];
								UnsetNull (Fields.Id);
								// A column left out of a partial select and a NULL value both end
								// as a null flag; the field itself keeps its previous value.
								if (! HasField ("name", reader) || reader.IsDBNull (reader.GetOrdinal ("name"))) {
									SetNull (Fields.Name);
								} else {
									this.Name = (string) reader["name"];
									UnsetNull (Fields.Name);
								}
								if (! HasField ("target_serious_humor", reader) || reader.IsDBNull (reader.GetOrdinal ("target_serious_humor"))) {
									SetNull (Fields.Target_serious_humor);
								} else {
									// The reader value is unboxed straight to float, so the
									// provider must return it boxed as float.
									this.Target_serious_humor = (float) reader["target_serious_humor"];
									UnsetNull (Fields.Target_serious_humor);
								}
								if (! HasField ("target_know_entertain", reader) || reader.IsDBNull (reader.GetOrdinal ("target_know_entertain"))) {
									SetNull (Fields.Target_know_entertain);
								} else {
									this.Target_know_entertain = (float) reader["target_know_entertain"];
									UnsetNull (Fields.Target_know_entertain);
								}
								if (! HasField ("target_age", reader) || reader.IsDBNull (reader.GetOrdinal ("target_age"))) {
									SetNull (Fields.Target_age);
								} else {
									this.Target_age = (float) reader["target_age"];
									UnsetNull (Fields.Target_age);
								}
								if (! HasField ("target_sex", reader) || reader.IsDBNull (reader.GetOrdinal ("target_sex"))) {
									SetNull (Fields.Target_sex);
								} else {
									this.Target_sex = (float) reader["target_sex"];
									UnsetNull (Fields.Target_sex);
								}
								if (! HasField ("channel_type", reader) || reader.IsDBNull (reader.GetOrdinal ("channel_type"))) {
									SetNull (Fields.Channel_type);
								} else {
									this.Channel_type = (long) reader["channel_type"];
									UnsetNull (Fields.Channel_type);
								}
							}
							// Snapshot of the loaded values for a later IsDataEqual comparison.
							if (_concurrency != ConcurrencyOptions.Ignore) {
								_concurrencyArray = GetSerializedObject (this);
							}
						}
					}
				} catch (Exception e) {
					// Every failure, including RowNotFoundException and cast errors, surfaces as
					// an Exception with the SQL text in its message and the original as
					// InnerException.
					throw new Exception ("SQL: " + command.CommandText, e);
				}
			}

			// Cleared last because the property setters used above mark the object dirty.
			_isDirty = false;
		}

		/// <summary>
		/// Loads every column by passing no field list.
		/// </summary>
		private void Get (long id)
		{
			Get (id, null);
		}
// end of get methods

// null methods
		private void UnsetNull (Fields field)
		{
			// Clears the flag without touching dirtiness; its callers are setters and loaders that
			// manage _isDirty themselves.
			_nullDictionary [field] = false;
		}

		public void SetNull (Fields field)
		{
			// Public so callers can null a column whose setter cannot assign null; marking dirty
			// makes the next Save write it.
			_isDirty = true;
			_nullDictionary [field] = true;
		}

		public bool IsNull (Fields field)
		{
			// True means Save binds DBNull for this column instead of the field value.
			return _nullDictionary [field];
		}
// end of null methods
//reset
		private void ResetToDefault()
		{
			// Flags every column except Id as null while keeping the field values, so a later
			// INSERT writes NULL for each column that is not assigned again.
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Target_serious_humor] = true;
			_nullDictionary[Fields.Target_know_entertain] = true;
			_nullDictionary[Fields.Target_age] = true;
			_nullDictionary[Fields.Target_sex] = true;
			_nullDictionary[Fields.Channel_type] = true;
			_oldPrimaryKeyValue = _id;
		}

// delete methods

		public void Delete ()
		{
			// Deletes by the current _id, whereas an UPDATE targets _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]=" + _id;
		
			SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.Connection = cn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;

				try {
					command.ExecuteNonQuery ();
				} catch (Exception e) {
					throw new Exception ("SQL: " + command.CommandText, e);
				}
			}
			// After the row is gone the object reverts to insert mode: once a setter marks it
			// dirty again, Save inserts a new row and SQLite assigns a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

// end of delete methods

// save methods
		public void Save ()
		{
			Save (false);
		}

		public void Save (bool forceSave)
		{	
			// Nothing changed since the last load or save, so no SQL runs; Save(true) does not
			// bypass this check.
			if (!_isDirty) {
				return;
			}

			// Partial loads block saving unless forceSave is true.
			if (_isReadOnly && ! forceSave) {
				throw new DAO.ReadOnlyException ("gaming_genre is in a read-only state because only partial fields have been loaded!");
			}
			
			if (!_isUpdate)
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);
				using (SqliteCommand command = new SqliteCommand()) {
					try {
						command.Connection = cn;
						command.CommandType = CommandType.Text;
		
						// ExecuteScalar returns the value of the trailing SELECT, which is the id
						// SQLite assigned to the inserted row.
						command.CommandText =
							"INSERT INTO " + LayerGenTableNameDelimited + " ( "
								+ LayerGenFieldNames + " ) " +
							"VALUES ( "
								+ LayerGenValueNames + " ); " + "SELECT last_insert_rowid();";
						        
						// Parameters are bound in LayerGenFieldNames order; a column flagged null
						// is sent as DBNull whatever its field holds. For example, a new object
						// given only Name = "Rpg" inserts NULL for channel_type and the four
						// target columns.
						command.Parameters.Add(IsNull (Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _channel_type});
						command.Parameters.Add(IsNull (Fields.Name) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String){Value = _name});
						command.Parameters.Add(IsNull (Fields.Target_age) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single){Value = _target_age});
						command.Parameters.Add(IsNull (Fields.Target_know_entertain) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value = _target_know_entertain});
						command.Parameters.Add(IsNull (Fields.Target_serious_humor) ? new SqliteParameter("@val5", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Single){Value = _target_serious_humor});
						command.Parameters.Add(IsNull (Fields.Target_sex) ? new SqliteParameter("@val6", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Single){Value = _target_sex});

						object pk = command.ExecuteScalar ();
						// The unboxing cast expects last_insert_rowid() to come back as a 64-bit
						// integer.
						_id = (long)pk ;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject (this);
						}
					} catch (Exception e) {
						//handle disk full exception
						if (e.Message.Contains("is full"))
						{
							// An error whose message contains "is full" is cast to SqliteException
							// and handed to SqliteDatabase.HandleDiskFullException instead of
							// being rethrown; _isDirty and _isUpdate keep their values from before
							// the save.
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception ("SQL: " + command.CommandText, e);
						}
					}
				}
			} else {
				SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);

				// Disposed in the finally below rather than by a using block.
				SqliteCommand command = new SqliteCommand();
				{
					try {
						command.Connection = cn;
						command.CommandType = CommandType.Text;
		
						// Every column is rewritten, not just changed ones, so the null flags must
						// be right for all of them.
						command.CommandText =
							"UPDATE " + LayerGenTableNameDelimited + " SET "  
								+ "[channel_type]=@val1,[name]=@val2,[target_age]=@val3,[target_know_entertain]=@val4,[target_serious_humor]=@val5,[target_sex]=@val6"
								+ " WHERE id=@val7";
						    
						command.Parameters.Add(IsNull (Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _channel_type});
						command.Parameters.Add(IsNull (Fields.Name) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String){Value = _name});
						command.Parameters.Add(IsNull (Fields.Target_age) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single){Value = _target_age});
						command.Parameters.Add(IsNull (Fields.Target_know_entertain) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value = _target_know_entertain});
						command.Parameters.Add(IsNull (Fields.Target_serious_humor) ? new SqliteParameter("@val5", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Single){Value = _target_serious_humor});
						command.Parameters.Add(IsNull (Fields.Target_sex) ? new SqliteParameter("@val6", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Single){Value = _target_sex});
						// The WHERE uses the key remembered at load or last save, so the row is
						// still found if a derived type changed Id; after a successful write the
						// remembered key moves to the new _id.
						command.Parameters.AddWithValue("@val7", _oldPrimaryKeyValue); 
						
						// Checked before executing: if the stored snapshot differs from the values
						// of a new DAO.Gaming_genre built for Id, OutOfSyncException is thrown and
						// nothing is written. The outer try has only a finally, so that exception
						// reaches the caller unwrapped.
						if (_concurrency != ConcurrencyOptions.Ignore && ! IsDataEqual()) {
							throw new DAO.OutOfSyncException (LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
						} else {

							try {
								command.ExecuteNonQuery ();
								_oldPrimaryKeyValue = _id;
								_isUpdate = true;
								_isDirty = false;

								if (_concurrency != ConcurrencyOptions.Ignore) {
									_concurrencyArray = GetSerializedObject (this);
								}
							} catch (Exception e) {
								//handle disk full exception
								if (e.Message.Contains("is full"))
								{
									SqliteDatabase.HandleDiskFullException((SqliteException)e);
								}
								else
								{
									throw new Exception ("SQL: " + command.CommandText, e);
								}
							}
						}
					} finally {
							if (command != null) {
								command.Dispose();
							}
						}
				} 
			}
		}

		/// <summary>
		/// Every column of every row, as a DataTable.
		/// </summary>
		internal static DataTable GetAll ()
		{
			return GetBySqlStatement("SELECT * FROM "  +  LayerGenTableNameDelimited);
		} 

		internal static DataTable GetBySqlStatement (string sql, params object[] sqlParams)
		{
			int pctr = 0;
			int cctr = 1;
			Dictionary<string, string> paramVals = new Dictionary<string, string>();
			foreach (object o in sqlParams)
			{
				if (o is string)
				{
					// The quoted form is replaced first; otherwise replacing {n} alone would leave
					// quotes around @valK and turn it into a string literal.
					sql = sql.Replace("'{" + pctr + "}'", "@val" + cctr);
					sql = sql.Replace("{" + pctr + "}", "@val" + cctr);
					paramVals.Add("@val" + cctr, (string)o);
					cctr++;
				}
				else
				{
					sql = sql.Replace("{" + pctr + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				pctr++;
			}
			// Static method with no instance, so it asks Universal for the connection string
			// directly.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = cn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach (KeyValuePair<string,string> p in paramVals)
				{
					command.Parameters.AddWithValue(p.Key, p.Value); 
				}

				try
				{
					using(SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(ds);
							// Returns the first result table; if the statement produced none,
							// execution falls through to return null.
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
// end of save methods

// concurrency
		private byte[] GetSerializedObject(Gaming_genre cls){
			// Concatenates the byte forms of all seven values in a fixed order: 8 bytes for each
			// long, 4 for each float, and the UTF-8 bytes of "s" followed by the text for Name.
			// With Name "Rpg" that is 8 + 4 + 4·4 + 8 = 36 bytes; a null Name adds none.
			byte[] proper0 = ObjectToByteArray(cls.Id);
			byte[] proper1 = ObjectToByteArray(cls.Name);
			byte[] proper2 = ObjectToByteArray(cls.Target_serious_humor);
			byte[] proper3 = ObjectToByteArray(cls.Target_know_entertain);
			byte[] proper4 = ObjectToByteArray(cls.Target_age);
			byte[] proper5 = ObjectToByteArray(cls.Target_sex);
			byte[] proper6 = ObjectToByteArray(cls.Channel_type);
			
			// Each copy's destination offset is the running sum of the lengths before it.
			byte[] toRet = new byte[proper0.Length+proper1.Length+proper2.Length+proper3.Length+proper4.Length+proper5.Length+proper6.Length];
			Array.Copy(proper0, 0, toRet, 0, proper0.Length);
			Array.Copy(proper1, 0, toRet, 0 + proper0.Length, proper1.Length);
			Array.Copy(proper2, 0, toRet, 0 + proper0.Length + proper1.Length, proper2.Length);
			Array.Copy(proper3, 0, toRet, 0 + proper0.Length + proper1.Length 
				+ proper2.Length, proper3.Length);
			Array.Copy(proper4, 0, toRet, 0 + proper0.Length + proper1.Length 
				+ proper2.Length + proper3.Length, proper4.Length);
			Array.Copy(proper5, 0, toRet, 0 + proper0.Length + proper1.Length 
				+ proper2.Length + proper3.Length + proper4.Length, proper5.Length);
			Array.Copy(proper6, 0, toRet, 0 + proper0.Length + proper1.Length 
				+ proper2.Length + proper3.Length + proper4.Length + proper5.Length, proper6.Length);
			
			return toRet;
		}


		/// <summary>
		/// Compares the stored snapshot byte for byte with one built from a new DAO.Gaming_genre
		/// for the current Id; a different length or any differing byte means the values differ. It
		/// reads _concurrencyArray, which Save only does when the concurrency option is not Ignore.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Gaming_genre cls = new DAO.Gaming_genre(Id);
			byte[] oldArray = _concurrencyArray;
			byte[] newArray = GetSerializedObject(cls);
			
			if (oldArray.Length != newArray.Length)
				return false;
			
			for(int i = 0; i < oldArray.Length; i++)
				if (oldArray[i] != newArray[i])
					return false;
				
				return true;
		}

		/// <summary>
		/// obj arrives boxed, so the is checks pick its type: long and float go through
		/// BitConverter, anything else becomes the UTF-8 bytes of "s" plus its text, and null
		/// yields an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
				return new byte[0];

			if (obj is long)
				return BitConverter.GetBytes((long)obj);
			if (obj is float)
				return BitConverter.GetBytes((float)obj);

			return Encoding.UTF8.GetBytes("s" + obj);
		}
	}
}
