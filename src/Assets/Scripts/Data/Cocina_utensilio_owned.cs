/*
 * Maps one row of the SQLite table cocina_utensilio_owned to an object with an id key and four
 * long columns. Data comes in through Get (a SELECT by id) or Fill (an existing DataRow), and goes
 * out through Save, which inserts when _isUpdate is false and updates the row keyed by
 * _oldPrimaryKeyValue otherwise. Each column has a null flag in _nullDictionary, and any change
 * sets _isDirty, which is what lets Save write anything. Loading only some columns sets
 * _isReadOnly, so Save refuses unless forced. When concurrency is not Ignore, a byte snapshot
 * taken after each load or save is compared with the stored row before an update; GetAll and
 * GetBySqlStatement return DataTables through the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_utensilio_owned.Fields;
using ConcurrencyOptions = DAO.Cocina_utensilio_owned.ConcurrencyOptions;


namespace DAOData
{
	/// <summary>
	/// Class that represents the table cocina_utensilio_owned
	/// </summary>
	[Serializable()]
	public abstract class Cocina_utensilio_owned
	{
		#region Static Fields
		protected const string LayerGenTableName = "cocina_utensilio_owned";
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_owned]";
		private const string LayerGenFieldNames = "[id_group],[id_savegame],[id_utensilio],[purchase_state]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		/// <summary>
		/// Column read by Get to fill Id; Get always selects [id], so it is present even in a
		/// partial load.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion
		#region Fields
		/// <summary>
		/// Backing values; each one counts only while its _nullDictionary entry is false, otherwise
		/// Save writes NULL regardless of the value held here.
		/// </summary>
		private long _id;
		private long _id_utensilio;
		private long _purchase_state;
		private long _id_savegame;
		private long _id_group;

		/// <summary>
		/// Set by every setter and by SetNull; Save does nothing while this is false.
		/// </summary>
		private bool _isDirty;		
		/// <summary>
		/// Field initializers run before the constructor body, so this is already filled when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		/// <summary>
		/// False means Save inserts a new row; true means Save updates the row whose key is
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set by a partial Get or by Fill when the DataRow lacks a column; Save then throws unless
		/// forceSave is true.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of all five values from GetSerializedObject, taken after each load or save when
		/// concurrency checking is on.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Every field starts flagged null; a setter or a load clears the flag.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name for Fill and for the column list of a partial Get.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		// key Values (Original values are the values used in the update
		// if concurrency is setup they are also used for that).
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
			/// <summary>
			/// New, unsaved row: _isUpdate is false and every field is flagged null, so any column
			/// never assigned is inserted as NULL, and Id stays 0 until Save reads back the
			/// generated key.
			/// </summary>
			protected Cocina_utensilio_owned()
			{
				_concurrency = ConcurrencyOptions.Ignore;
				_isUpdate = false;
				_isDirty = false;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
					_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};

					_oldPrimaryKeyValue = _id;
			}

		/// <summary>
		/// Loads every column of an existing row; a missing id ends in the exception raised by Get.
		/// </summary>
		protected Cocina_utensilio_owned(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			// Get must run before _oldPrimaryKeyValue is taken so the update key is the loaded id
			// rather than 0.
			Get(id);

			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Partial load: a non-empty fields list makes the object read-only, while null or an empty
		/// list loads all columns and leaves it writable.
		/// </summary>
		protected Cocina_utensilio_owned(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}
	

		/// <summary>
		/// Builds from a DataRow already fetched; Fill may set _isReadOnly when the row's table
		/// lacks a column.
		/// </summary>
		protected Cocina_utensilio_owned(DataRow dr)
		{

			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			Fill(dr);

			// Fill goes through the property setters, which mark the object dirty, so the flag is
			// cleared afterwards to leave a freshly loaded row unchanged.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// New row with a chosen concurrency mode; no snapshot exists until the first Save, and an
		/// insert does not check one.
		/// </summary>
		protected Cocina_utensilio_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the id constructor, but with a concurrency mode, so Get also stores the
		/// snapshot.
		/// </summary>
		protected Cocina_utensilio_owned(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency mode; read-only follows the same rule as the
		/// two-argument version.
		/// </summary>
		protected Cocina_utensilio_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow load with a concurrency mode; Fill stores the snapshot when the mode is not
		/// Ignore.
		/// </summary>
		protected Cocina_utensilio_owned(DataRow dr, ConcurrencyOptions concurrency)
		{

			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {{Fields.Id, true}
,{Fields.Id_utensilio, true}
,{Fields.Purchase_state, true}
,{Fields.Id_savegame, true}
,{Fields.Id_group, true}
};
			_internalNameDictionary = new Dictionary<Fields, string> {{ Fields.Id, "id"}
,{ Fields.Id_utensilio, "id_utensilio"}
,{ Fields.Purchase_state, "purchase_state"}
,{ Fields.Id_savegame, "id_savegame"}
,{ Fields.Id_group, "id_group"}
};
			Fill(dr);

			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// The setter is protected and, unlike the others, does not clear the null flag, so Fill
		/// and Get clear it themselves.
		/// </summary>
		public virtual long Id {
			get {return _id;}
			protected set { _id = value; _isDirty = true; }
		}

		public virtual long Id_utensilio {
			get {return _id_utensilio;}
			// Assigning a value clears the null flag, so the next Save writes this value instead
			// of NULL.
			set { _id_utensilio = value; _isDirty = true; UnsetNull(Fields.Id_utensilio);}
		}

		public virtual long Purchase_state {
			get {return _purchase_state;}
			set { _purchase_state = value; _isDirty = true; UnsetNull(Fields.Purchase_state);}
		}

		public virtual long Id_savegame {
			get {return _id_savegame;}
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame);}
		}

		public virtual long Id_group {
			get {return _id_group;}
			set { _id_group = value; _isDirty = true; UnsetNull(Fields.Id_group);}
		}



		#endregion
		#region Public Functions

		/// <summary>
		/// Fills the object from a DataRow.
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(DataRow dr)
		{
			// For each column: if the row's table has the column, DBNull flags it null and
			// anything else is unboxed to long, which throws InvalidCastException if the boxed
			// value is not a long; if the column is absent, the field is flagged null.
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column makes the object read-only, because a later Save would
				// otherwise write NULL over a column that was never loaded.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Id_utensilio], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_utensilio]] == DBNull.Value)
				{
					SetNull(Fields.Id_utensilio);
				}
				else
				{
					Id_utensilio = (long)dr[_internalNameDictionary[Fields.Id_utensilio]];
					UnsetNull(Fields.Id_utensilio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_utensilio);
			}
			if(HasField(_internalNameDictionary[Fields.Purchase_state], dr))
			{
				if(dr[_internalNameDictionary[Fields.Purchase_state]] == DBNull.Value)
				{
					SetNull(Fields.Purchase_state);
				}
				else
				{
					Purchase_state = (long)dr[_internalNameDictionary[Fields.Purchase_state]];
					UnsetNull(Fields.Purchase_state);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Purchase_state);
			}
			if(HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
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
			if(HasField(_internalNameDictionary[Fields.Id_group], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_group]] == DBNull.Value)
				{
					SetNull(Fields.Id_group);
				}
				else
				{
					Id_group = (long)dr[_internalNameDictionary[Fields.Id_group]];
					UnsetNull(Fields.Id_group);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_group);
			}
			// Snapshot taken after every field is set, so it reflects the row as loaded.
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		/// <summary>
		/// Linear scan of the reader's column names using exact string comparison.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i =0 ; i< reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Checks the schema of the row's table, not the row's value.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Get the current values from the db
		/// </summary>
		/// <param name="id"></param>
		protected void Get(long id, List<Fields> fields)
		{
			// A partial list always starts with [id]; for example, fields {Purchase_state} gives
			// "[id],[purchase_state]", while null or an empty list gives "*".
			string commalist = "[id],";
			if(fields == null || fields.Count == 0)
			{
				commalist = "*";
			}
			else
			{
				foreach(Fields field in fields)
				{
					commalist = commalist + "[" + _internalNameDictionary[field] + "],";
				}
				// Strips the comma left after the last column name.
				commalist = commalist.TrimEnd(new char[]{','});
			}
			// The id is a long, so concatenating it cannot add quotes or other SQL text.
			string sql = "SELECT " + commalist + " FROM [cocina_utensilio_owned] WHERE id=" + id;
			// Shared connection; it is borrowed here and not disposed.
			var _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
			using(var cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = _sqlConnection;

				try
				{
					using(var reader = cmd.ExecuteReader())
					{
						// This exception is thrown inside the try, so the catch below wraps it and
						// callers see RowNotFoundException only as the InnerException.
						if(!reader.HasRows) throw new DAO.RowNotFoundException("cocina_utensilio_owned: Could not find row with id of " + id);
						while(reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

							// Columns left out of a partial select are flagged null rather than
							// keeping earlier values.
							if(!HasField("id_utensilio", reader) || reader.IsDBNull(reader.GetOrdinal("id_utensilio"))){
									SetNull(Fields.Id_utensilio);
							}
							else
							{
									Id_utensilio = (long)reader["id_utensilio"];
									UnsetNull(Fields.Id_utensilio);
							}
							if(!HasField("purchase_state", reader) || reader.IsDBNull(reader.GetOrdinal("purchase_state"))){
									SetNull(Fields.Purchase_state);
							}
							else
							{
									Purchase_state = (long)reader["purchase_state"];
									UnsetNull(Fields.Purchase_state);
							}
							if(!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))){
									SetNull(Fields.Id_savegame);
							}
							else
							{
									Id_savegame = (long)reader["id_savegame"];
									UnsetNull(Fields.Id_savegame);
							}
							if(!HasField("id_group", reader) || reader.IsDBNull(reader.GetOrdinal("id_group"))){
									SetNull(Fields.Id_group);
							}
							else
							{
									Id_group = (long)reader["id_group"];
									UnsetNull(Fields.Id_group);
							}

						}
						// The setters used above marked the object dirty, so the flag is cleared
						// to show it matches the database.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

		}

		/// <summary>
		/// Full load of all columns.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}


		/// <summary>
		/// Unset is null for a field
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Set to null.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marks the object dirty so the next Save writes NULL; the backing value itself is
			// left unchanged.
			_isDirty = true;

			_nullDictionary[field] = true;
		}
		/// <summary>
		/// Get the is null value from a field.
		/// </summary>
		public bool IsNull(Fields field)
		{
			// Every field is added to the dictionary in each constructor, so the lookup always
			// finds its key.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Method to reset to default values.
		/// </summary>
		private void ResetToDefault()
		{
				// Flags the four data columns null but keeps their backing values and _id.
				_nullDictionary[Fields.Id_utensilio] = true;
				_nullDictionary[Fields.Purchase_state] = true;
				_nullDictionary[Fields.Id_savegame] = true;
				_nullDictionary[Fields.Id_group] = true;
				_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Delete this row from the table.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id; afterwards _isUpdate is false, so a later Save on this
			// object inserts a new row with all columns NULL except those set again.
			string sql = "DELETE FROM [cocina_utensilio_owned] WHERE [id]=" + _id;
			var _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
			using(var cmd = new SqliteCommand())
			{
				cmd.Connection = _sqlConnection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}

			}
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Save the current values into the db - insert for new and update for old
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		/// <summary>
		/// forceSave bypasses the read-only check only; unloaded columns are still flagged null and
		/// are written as NULL.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object is not written, and no exception is raised.
			if(_isDirty)
			{
				if(_isReadOnly && !forceSave)
					throw new DAO.ReadOnlyException("cocina_utensilio_owned is in a read-only state because only partial fields have been loaded!");

				if(!_isUpdate)
				{
					// insert new row
					var _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
					using(var cmd = new SqliteCommand())
					{
						try
						{
							cmd.Connection = _sqlConnection;
							cmd.CommandType = CommandType.Text;
							// The insert and last_insert_rowid run in one command so ExecuteScalar
							// returns the key generated by this insert; @val1 to @val4 follow the
							// column order id_group, id_savegame, id_utensilio, purchase_state.
							cmd.CommandText = @"INSERT INTO [cocina_utensilio_owned] ([id_group],[id_savegame],[id_utensilio],[purchase_state]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
							cmd.Parameters.Add(
									(IsNull(Fields.Id_group))? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_group});
							cmd.Parameters.Add(
									(IsNull(Fields.Id_savegame))? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_savegame});
							cmd.Parameters.Add(
									(IsNull(Fields.Id_utensilio))? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _id_utensilio});
							cmd.Parameters.Add(
									(IsNull(Fields.Purchase_state))? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _purchase_state});

							// The scalar is unboxed straight to long, which SQLite's integer rowid
							// satisfies.
							object pk = cmd.ExecuteScalar();
							_id = (long)pk;
							_oldPrimaryKeyValue = _id;

							_isUpdate = true;
							_isDirty = false;

							if(_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
						catch(Exception ex)
						{
							// A disk-full error is passed to
							// SqliteDatabase.HandleDiskFullException and not rethrown; the lines
							// after ExecuteScalar did not run, so the object stays dirty with
							// _isUpdate false.
							if(ex.Message.Contains("is full")) {
								SqliteDatabase.HandleDiskFullException((SqliteException) ex);
							}
							else {
								throw new Exception("SQL: " + cmd.CommandText, ex);
							}
						}
					}
				}
				else
				{
					// update existing row
					var _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
					using(var cmd = new SqliteCommand())
					{
						cmd.Connection = _sqlConnection;
						cmd.CommandType = CommandType.Text;
						// @val5 holds _oldPrimaryKeyValue, so the row is matched by the key held
						// when it was loaded or inserted.
						cmd.CommandText = @"UPDATE [cocina_utensilio_owned] SET [id_group]=@val1,[id_savegame]=@val2,[id_utensilio]=@val3,[purchase_state]=@val4 WHERE id=@val5";
						cmd.Parameters.Add(
								(IsNull(Fields.Id_group))? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_group});
						cmd.Parameters.Add(
								(IsNull(Fields.Id_savegame))? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_savegame});
						cmd.Parameters.Add(
								(IsNull(Fields.Id_utensilio))? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _id_utensilio});
						cmd.Parameters.Add(
								(IsNull(Fields.Purchase_state))? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _purchase_state});
						cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

						// The concurrency check sits outside the try, so OutOfSyncException
						// reaches the caller unwrapped and nothing is written.
						if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						{
							throw new DAO.OutOfSyncException("cocina_utensilio_owned: Row is out of sync with database! Changes not written to database!");
						}

						try
						{
							cmd.ExecuteNonQuery();
							// Keeps the update key in step with _id after a successful write.
							_oldPrimaryKeyValue = _id;

							_isUpdate = true;
							_isDirty = false;
							if(_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
						catch(Exception ex)
						{
							if(ex.Message.Contains("is full")) {
								SqliteDatabase.HandleDiskFullException((SqliteException) ex);
							}
							else {
								throw new Exception("SQL: " + cmd.CommandText, ex);
							}
						}

					}
				}
			}
		}
		#endregion

		#region Static Functions


		/// <summary>
		/// Get all rows and return them as a DataTable.
		/// </summary>
		internal static DataTable GetAll()
		{
			// Returns every row unfiltered; the result can be passed to the DataRow constructors.
			return GetBySqlStatement("SELECT * FROM [cocina_utensilio_owned]");
		}

		/// <summary>
		/// This method returns a datatable from an sql statement.
		/// Enter values as quoted.
		/// Any string placed inside single quotes or escaped single quotes will be treated as string.
		///  '{0}' - with single quotes means the value will be added as a string.
		///  {0}  - No single quotes mean the parameter is assumed to be an int.
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="sqlParams"></param>
		/// <returns></returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// valCounter counts every argument and paramCounter only strings. For example, "WHERE
			// a='{0}' AND b={1}" with ("x", 5) becomes "WHERE a=@val1 AND b=5", with @val1 bound
			// to "x". A null argument is not a string, so Convert.ToString turns it into an empty
			// string in place of the placeholder.
			int valCounter = 0;
			int paramCounter = 1;
			var paraNameVal = new Dictionary<string, string>();
			foreach(var param in sqlParams)
			{
				if(param is string)
				{
					// The quoted form is replaced first so its quotes are removed along with the
					// placeholder; the second Replace handles the unquoted form.
					sql = sql.Replace("'{" + valCounter + "}'", "@val" + paramCounter);
					sql = sql.Replace("{" + valCounter + "}", "@val" + paramCounter);
					paraNameVal.Add("@val" + paramCounter, (string)param);
					paramCounter++;
				}
				else
				{
					sql = sql.Replace("{" + valCounter + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				valCounter++;
			}

			// Static method, so it reads the connection string directly instead of using an
			// instance field.
			var _sqlConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = _sqlConnection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach(var pnv in paraNameVal)
				{
					cmd.Parameters.AddWithValue(pnv.Key, pnv.Value);
				}

				try
				{
					using(var sda = new SqliteDataAdapter())
					using(var dataSet = new DataSet())
					{
						sda.SelectCommand = cmd;
						sda.Fill(dataSet);

						// Only the first result table is returned; with no table at all the method
						// falls through and returns null.
						if(dataSet.Tables.Count > 0) return dataSet.Tables[0];
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}

			}

			return null;
		}
		#endregion

		#region Concurrency
		/// <summary>
		/// Concatenates the 8-byte form of each value in the order Id, Id_utensilio,
		/// Purchase_state, Id_savegame, Id_group, giving 40 bytes. Null flags are not included, so
		/// only the backing values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_utensilio_owned cls)
		{
			byte[] arrofbytes = ObjectToByteArray(cls.Id);
			byte[] arrofbytes1 = ObjectToByteArray(cls.Id_utensilio);
			byte[] arrofbytes2 = ObjectToByteArray(cls.Purchase_state);
			byte[] arrofbytes3 = ObjectToByteArray(cls.Id_savegame);
			byte[] arrofbytes4 = ObjectToByteArray(cls.Id_group);

			var combined = new byte[arrofbytes.Length + arrofbytes1.Length + arrofbytes2.Length + arrofbytes3.Length + arrofbytes4.Length];
			Array.Copy(arrofbytes, 0, combined, 0, arrofbytes.Length);
			Array.Copy(arrofbytes1, 0, combined, 0 + arrofbytes.Length, arrofbytes1.Length);
			Array.Copy(arrofbytes2, 0, combined, 0 + arrofbytes.Length + arrofbytes1.Length, arrofbytes2.Length);
			Array.Copy(arrofbytes3, 0, combined, 0 + arrofbytes.Length + arrofbytes1.Length + arrofbytes2.Length, arrofbytes3.Length);
			Array.Copy(arrofbytes4, 0, combined, 0 + arrofbytes.Length + arrofbytes1.Length + arrofbytes2.Length + arrofbytes3.Length, arrofbytes4.Length);

			return combined;

		}

		/// <summary>
		/// Builds a DAO.Cocina_utensilio_owned for the same Id, serializes it the same way and
		/// compares it byte by byte with the stored snapshot; the first differing byte returns
		/// false.
		/// </summary>
		protected bool IsDataEqual()
		{
			var cls = new DAO.Cocina_utensilio_owned(Id);

			byte[] arrofbytes = _concurrencyArray;
			byte[] arrofnewbytes = GetSerializedObject(cls);

			if(arrofbytes.Length != arrofnewbytes.Length) return false;

			for(int i = 0; i < arrofbytes.Length; i++)
			{
				if(arrofbytes[i] != arrofnewbytes[i]) return false;
			}

			return true;

		}

		/// <summary>
		/// The argument is always a boxed long here, so the null branch is never taken and each
		/// call yields exactly 8 bytes in machine byte order, the same for both snapshots.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{

			if(obj == null)
				return new byte[0];
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}


		#endregion
	}
}
