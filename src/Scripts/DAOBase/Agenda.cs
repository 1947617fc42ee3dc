/*
 * Maps rows of the SQLite table agenda to objects: each instance holds one row's eight column
 * values, plus a null flag per column, a dirty flag and a flag saying whether the row already
 * exists. A row is loaded by primary key through Get, which selects all or only listed columns, or
 * is copied from a DataRow through Fill. After loading, property setters mark the object dirty and
 * clear that column's null flag. Save inserts a new row or updates an existing one, binding each
 * column as a typed parameter or as DBNull according to its null flag, and Delete removes the row
 * by id. When a concurrency option other than Ignore is chosen, a byte snapshot of the values is
 * taken after each load and save and is compared with a fresh read before an update; the static
 * GetAll and GetBySqlStatement return plain DataTables instead of objects.
 */
namespace DAOData {
	using System;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using System.Data;
	using System.Text;
	using Fields = DAO.Agenda.Fields;
	using ConcurrencyOptions = DAO.Agenda.ConcurrencyOptions;

	/// <summary>Table Name:	agenda
	/// Table Description:	Layer Generated DAO From System 'Layer0: SqliteServer'. </summary>
	[Serializable]
	public abstract class Agenda
	{
		protected const string LayerGenTableName = "agenda";
		protected const string LayerGenTableNameDelimited = "[agenda]";
		private const string LayerGenFieldNames = "[appear_day],[day],[extra_data],[id_savegame],[literal],[notificado],[type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";

		protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private long _id_savegame;
		private float _day;
		private string _literal;
		private long _type;
		private string _extra_data;
		private long _appear_day;
		private long _notificado;

		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means Save runs an INSERT; it becomes true after loading, after a successful
		/// insert, and returns to false after Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, by a field list or by a DataRow lacking a
		/// column; Save then throws unless forced, so unloaded columns are not written back as
		/// NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the values as last read or written; it is only filled when _concurrency
		/// is not Ignore, and IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;

		/// <summary>
		/// Field initializers run before any constructor body, so each constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Every column starts flagged null, so a new row inserts NULL for every column whose
		/// property was never set.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool> {
			{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Day, true}, {Fields.Literal, true}, {Fields.Type, true}, {Fields.Extra_data, true}, {Fields.Appear_day, true}, {Fields.Notificado, true}		};

		/// <summary>
		/// Maps each field to its database column name; Fill, Get and GetSerializedObject depend on
		/// these names matching the column names in the table.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string> {
			{Fields.Id, LayerGenPrimaryKey}, {Fields.Id_savegame, "id_savegame"}, {Fields.Day, "day"}, {Fields.Literal, "literal"}, {Fields.Type, "type"}, {Fields.Extra_data, "extra_data"}, {Fields.Appear_day, "appear_day"}, {Fields.Notificado, "notificado"}		};

		/// <summary>
		/// Key of the row as stored, used in the UPDATE's WHERE clause so the row can still be
		/// found if Id changed after loading.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Constructor for new rows.
		/// </summary>
		protected Agenda()
		{
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			// _id is still 0 here, so the key recorded for a new row is 0 until the insert assigns
			// one.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to grab the database values one row at a time.
		/// Row is filled with database values using the primary key.
		/// </summary>
		protected Agenda(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			// Get marks the object clean after reading, so loading does not count as an unsaved
			// change.
			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to grab the database values one row at a time.
		/// Row is filled with database values using the primary key.
		/// </summary>
		protected Agenda(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means the other columns stay unread, so the row is read-only;
			// a null or empty list loads every column.
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to create an object based on a data row.
		/// </summary>
		protected Agenda(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			// Fill goes through the property setters, which set _isDirty, so it is cleared only
			// after Fill returns.
			Fill(dr);
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor for new rows.
		/// </summary>
		protected Agenda(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to grab the database values one row at a time.
		/// Row is filled with database values using the primary key.
		/// </summary>
		protected Agenda(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to grab the database values one row at a time.
		/// Row is filled with database values using the primary key.
		/// </summary>
		protected Agenda(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor to create an object based on a data row.
		/// </summary>
		protected Agenda(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}

		public virtual long Id {
			get { return _id; }
			// The setter is protected; Save's INSERT omits id and takes the key from the database
			// instead.
			protected set { _id = value; _isDirty = true; }
		}

		public virtual long Id_savegame {
			get { return _id_savegame; }
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame);}
		}

		public virtual float Day {
			get { return _day; }
			set { _day = value; _isDirty = true; UnsetNull(Fields.Day);}
		}

		public virtual string Literal {
			get { return _literal; }
			// Only the string columns can take null through the property; assigning null also
			// flags the column so DBNull is written.
			set { _literal = value; _isDirty = true; 
				if(value == null)
                    SetNull(Fields.Literal);
				else
					UnsetNull(Fields.Literal);
			}
		}

		public virtual long Type {
			get { return _type; }
			set { _type = value; _isDirty = true; UnsetNull(Fields.Type);}
		}

		public virtual string Extra_data {
			get { return _extra_data; }
			set { _extra_data = value; _isDirty = true; 
				if(value == null)
                    SetNull(Fields.Extra_data);
				else
					UnsetNull(Fields.Extra_data);
			}
		}

		public virtual long Appear_day {
			get { return _appear_day; }
			set { _appear_day = value; _isDirty = true; UnsetNull(Fields.Appear_day);}
		}

		public virtual long Notificado {
			get { return _notificado; }
			set { _notificado = value; _isDirty = true; UnsetNull(Fields.Notificado);}
		}

		/// <summary>
		/// Copies each column of the row through the property setters, then fixes the null flag
		/// from the cell. A column absent from the table makes the object read-only and flags that
		/// field null, so a row from a partial SELECT cannot be saved without forcing.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id]]==DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// A direct unboxing cast: the cell must already hold a long, or an
					// InvalidCastException is thrown.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if(HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_savegame]]==DBNull.Value)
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

			if(HasField(_internalNameDictionary[Fields.Day], dr))
			{
				if(dr[_internalNameDictionary[Fields.Day]]==DBNull.Value)
				{
					SetNull(Fields.Day);
				}
				else
				{
					// Convert is used rather than a cast because unboxing a boxed double or other
					// numeric type straight to float would throw.
					Day = Convert.ToSingle(dr[_internalNameDictionary[Fields.Day]]);
					UnsetNull(Fields.Day);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Day);
			}

			if(HasField(_internalNameDictionary[Fields.Literal], dr))
			{
				if(dr[_internalNameDictionary[Fields.Literal]]==DBNull.Value)
				{
					SetNull(Fields.Literal);
				}
				else
				{
					Literal = (string)dr[_internalNameDictionary[Fields.Literal]];
					UnsetNull(Fields.Literal);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Literal);
			}

			if(HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if(dr[_internalNameDictionary[Fields.Type]]==DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					Type = (long)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}

			if(HasField(_internalNameDictionary[Fields.Extra_data], dr))
			{
				if(dr[_internalNameDictionary[Fields.Extra_data]]==DBNull.Value)
				{
					SetNull(Fields.Extra_data);
				}
				else
				{
					Extra_data = (string)dr[_internalNameDictionary[Fields.Extra_data]];
					UnsetNull(Fields.Extra_data);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Extra_data);
			}

			if(HasField(_internalNameDictionary[Fields.Appear_day], dr))
			{
				if(dr[_internalNameDictionary[Fields.Appear_day]]==DBNull.Value)
				{
					SetNull(Fields.Appear_day);
				}
				else
				{
					Appear_day = (long)dr[_internalNameDictionary[Fields.Appear_day]];
					UnsetNull(Fields.Appear_day);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Appear_day);
			}

			if(HasField(_internalNameDictionary[Fields.Notificado], dr))
			{
				if(dr[_internalNameDictionary[Fields.Notificado]]==DBNull.Value)
				{
					SetNull(Fields.Notificado);
				}
				else
				{
					Notificado = (long)dr[_internalNameDictionary[Fields.Notificado]];
					UnsetNull(Fields.Notificado);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Notificado);
			}


			// Taken after all fields are set, so the snapshot matches exactly what was loaded.
			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		/// <summary>
		/// Scans column names one by one with an exact, case-sensitive string comparison; used by
		/// Get, where a partial SELECT returns only some columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i=0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
					return true;
			}

			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Reads one row by id into this object. With a field list the SELECT names only those
		/// columns, and every other column ends up flagged null because HasField is false for it.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always requested so the key can be read back in partial loads; for
			// fields {Day, Literal} the list becomes "[id],[day],[literal],", and TrimEnd removes
			// the final comma.
			var fieldString = "[id],";		
			//If fields is null or empty retrieve all fields -> *
			if(fields == null || fields.Count == 0)
			{
				fieldString = "*";
			}
			//Else create fieldstring
			else
			{
				foreach(var field in fields)
					fieldString += "["+_internalNameDictionary[field]+"],";
				fieldString = fieldString.TrimEnd(',');
			}

			// The id is a long spliced into the text, e.g. id 5 gives "SELECT * FROM [agenda]
			// WHERE id=5".
			var SQLStatement = "SELECT " + fieldString + " FROM [" + LayerGenTableName + "] WHERE " + "id=" + id;

			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQLStatement;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						if (!dr.HasRows)
						{
							// This is thrown inside the try, so callers receive it as the inner
							// exception of the generic "SQL:" wrapper.
							throw new DAO.RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
						}

						// id is the primary key, so at most one row comes back; each column read
						// here goes through its setter and then has its null flag set to match the
						// cell.
						while (dr.Read())
						{
							Id = (long)dr["id"];
							UnsetNull(Fields.Id);

							if(!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
							{
								SetNull(Fields.Id_savegame);
							}
							else
							{
								Id_savegame = (long)dr["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}

							if(!HasField("day", dr) || dr.IsDBNull(dr.GetOrdinal("day")))
							{
								SetNull(Fields.Day);
							}
							else
							{
								Day = Convert.ToSingle(dr["day"]);
								UnsetNull(Fields.Day);
							}

							if(!HasField("literal", dr) || dr.IsDBNull(dr.GetOrdinal("literal")))
							{
								SetNull(Fields.Literal);
							}
							else
							{
								Literal = (string)dr["literal"];
								UnsetNull(Fields.Literal);
							}

							if(!HasField("type", dr) || dr.IsDBNull(dr.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								Type = (long)dr["type"];
								UnsetNull(Fields.Type);
							}

							if(!HasField("extra_data", dr) || dr.IsDBNull(dr.GetOrdinal("extra_data")))
							{
								SetNull(Fields.Extra_data);
							}
							else
							{
								Extra_data = (string)dr["extra_data"];
								UnsetNull(Fields.Extra_data);
							}

							if(!HasField("appear_day", dr) || dr.IsDBNull(dr.GetOrdinal("appear_day")))
							{
								SetNull(Fields.Appear_day);
							}
							else
							{
								Appear_day = (long)dr["appear_day"];
								UnsetNull(Fields.Appear_day);
							}

							if(!HasField("notificado", dr) || dr.IsDBNull(dr.GetOrdinal("notificado")))
							{
								SetNull(Fields.Notificado);
							}
							else
							{
								Notificado = (long)dr["notificado"];
								UnsetNull(Fields.Notificado);
							}

						}
						// Reset after reading because every setter above set the dirty flag.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch(Exception ex)
				{
					// Every failure, including the row-not-found case, is rethrown with the SQL
					// text so the failing statement is visible.
					throw new Exception("SQL: "+ cmd.CommandText, ex);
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
		public void SetNull(Fields field)
		{
			// Flagging a column null counts as a change, so Save will write DBNull for it;
			// UnsetNull below does not touch _isDirty.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every column except Id as null and records the current id as the stored key; the
		/// field values themselves are left in place.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Day] = true;
			_nullDictionary[Fields.Literal] = true;
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Extra_data] = true;
			_nullDictionary[Fields.Appear_day] = true;
			_nullDictionary[Fields.Notificado] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the current row.
		/// </summary>
		public void Delete()
		{
			// Removes by the current _id, not by _oldPrimaryKeyValue.
			var SQLStatement = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id; 

			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQLStatement;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: "+ cmd.CommandText, ex);
				}
			}
			// After a delete the object is treated as new and clean: Save does nothing until a
			// property is set, then inserts with only the columns set since the delete, the rest
			// being NULL.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Saves the current row.
		/// If row is read only (because not all
		/// columns were retrieved from the server)
		/// then a ReadOnlyException will be thrown.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves the current row.
		/// If row is read only (because not all
		/// columns were retrieved from the server)
		/// then a ReadOnlyException will be thrown.
		/// </summary>
		public void Save(bool forceSave)
		{
			//If there is nothing to update
			//just quit and return
			if(!_isDirty)
				return;
			if(_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");

			// Is this a new row being inserted?
			if (!_isUpdate)
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The batch inserts and then selects last_insert_rowid(), so ExecuteScalar
						// returns the new key from the same connection.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames +") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

						cmd.Parameters.Add(IsNull(Fields.Appear_day)?new SqliteParameter("@val1", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val1", DbType.Int64){ Value=_appear_day});
						cmd.Parameters.Add(IsNull(Fields.Day)?new SqliteParameter("@val2", DbType.Single){ Value=DBNull.Value}:new SqliteParameter("@val2", DbType.Single){ Value=_day});
						cmd.Parameters.Add(IsNull(Fields.Extra_data)?new SqliteParameter("@val3", DbType.String){ Value=DBNull.Value}:new SqliteParameter("@val3", DbType.String){ Value=_extra_data});
						cmd.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter("@val4", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val4", DbType.Int64){ Value=_id_savegame});
						cmd.Parameters.Add(IsNull(Fields.Literal)?new SqliteParameter("@val5", DbType.String){ Value=DBNull.Value}:new SqliteParameter("@val5", DbType.String){ Value=_literal});
						cmd.Parameters.Add(IsNull(Fields.Notificado)?new SqliteParameter("@val6", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val6", DbType.Int64){ Value=_notificado});
						cmd.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val7", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val7", DbType.Int64){ Value=_type});
						var newID = cmd.ExecuteScalar();
						// Cast from the boxed scalar, which requires the provider to return the
						// rowid as a long.
						_id = (long)newID;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					} catch(Exception ex) {	
						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException rather than being rethrown; all
						// others are wrapped with the SQL text.
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);	
					}
				}
			}
			//If this is an update to an existing row
			else
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (var cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [appear_day]=@val1,[day]=@val2,[extra_data]=@val3,[id_savegame]=@val4,[literal]=@val5,[notificado]=@val6,[type]=@val7 WHERE id=@val8"; 

					cmd.Parameters.Add(IsNull(Fields.Appear_day)?new SqliteParameter("@val1", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val1", DbType.Int64){ Value=_appear_day});
					cmd.Parameters.Add(IsNull(Fields.Day)?new SqliteParameter("@val2", DbType.Single){ Value=DBNull.Value}:new SqliteParameter("@val2", DbType.Single){ Value=_day});
					cmd.Parameters.Add(IsNull(Fields.Extra_data)?new SqliteParameter("@val3", DbType.String){ Value=DBNull.Value}:new SqliteParameter("@val3", DbType.String){ Value=_extra_data});
					cmd.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter("@val4", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val4", DbType.Int64){ Value=_id_savegame});
					cmd.Parameters.Add(IsNull(Fields.Literal)?new SqliteParameter("@val5", DbType.String){ Value=DBNull.Value}:new SqliteParameter("@val5", DbType.String){ Value=_literal});
					cmd.Parameters.Add(IsNull(Fields.Notificado)?new SqliteParameter("@val6", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val6", DbType.Int64){ Value=_notificado});
					cmd.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val7", DbType.Int64){ Value=DBNull.Value}:new SqliteParameter("@val7", DbType.Int64){ Value=_type});
					// The stored key, not the current Id, selects the row to overwrite.
					cmd.Parameters.AddWithValue("@val8",_oldPrimaryKeyValue);
					// Checked before executing and outside the try, so OutOfSyncException reaches
					// the caller unwrapped and nothing is written.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");

					try
					{
						cmd.ExecuteNonQuery();
						// The stored key now follows the current Id so the next update targets the
						// same row.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch(Exception ex)
					{
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]",new object[]{});
		}
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int count = 0;
			int paramCount = 1;
			Dictionary<string, string> stringVals = new Dictionary<string, string>();
			foreach(object obj in sqlParams)
			{
				if(obj is string)
				{
					sql = sql.Replace("'{"+count+"}'","@val"+paramCount);
					sql = sql.Replace("{"+count+"}","@val"+paramCount);
					stringVals.Add("@val"+paramCount,(string)obj);
					paramCount++;
				}
				else
				{
					sql = sql.Replace("{"+count+"}",Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				count++;
			}

			var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(KeyValuePair<string, string> kvp in stringVals)
				{
					cmd.Parameters.AddWithValue(kvp.Key,kvp.Value);
				}

				try
				{
					using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
					{
						using (var dataSet = new DataSet())
						{
							dataAdapter.SelectCommand = cmd;
							dataAdapter.Fill(dataSet);

							// A statement that yields no result set leaves the DataSet empty, and
							// the method then returns null.
							if(dataSet.Tables.Count > 0)
								return dataSet.Tables[0];
						}
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: "+ cmd.CommandText, ex);
				}
			}

			return null;
		}

		/// <summary>
		/// Concatenates the byte forms of all eight values in a fixed order. E.g. Literal "hi" and
		/// Extra_data null give 8+8+4+6+8+0+8+8 = 50 bytes.
		/// </summary>
		private byte[] GetSerializedObject(Agenda cls)
		{
			var id_bytes = ObjectToByteArray(cls.Id);
			var id_savegame_bytes = ObjectToByteArray(cls.Id_savegame);
			var day_bytes = ObjectToByteArray(cls.Day);
			var literal_bytes = ObjectToByteArray(cls.Literal);
			var type_bytes = ObjectToByteArray(cls.Type);
			var extra_data_bytes = ObjectToByteArray(cls.Extra_data);
			var appear_day_bytes = ObjectToByteArray(cls.Appear_day);
			var notificado_bytes = ObjectToByteArray(cls.Notificado);


			var combinedArray = new byte[id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length+literal_bytes.Length+type_bytes.Length+extra_data_bytes.Length+appear_day_bytes.Length+notificado_bytes.Length];
			Array.Copy(id_bytes, 0, combinedArray, 0, id_bytes.Length);
			Array.Copy(id_savegame_bytes, 0, combinedArray,0+id_bytes.Length, id_savegame_bytes.Length);
			Array.Copy(day_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length, day_bytes.Length);
			Array.Copy(literal_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length, literal_bytes.Length);
			Array.Copy(type_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length+literal_bytes.Length, type_bytes.Length);
			Array.Copy(extra_data_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length+literal_bytes.Length+type_bytes.Length, extra_data_bytes.Length);
			Array.Copy(appear_day_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length+literal_bytes.Length+type_bytes.Length+extra_data_bytes.Length, appear_day_bytes.Length);
			Array.Copy(notificado_bytes, 0, combinedArray,0+id_bytes.Length+id_savegame_bytes.Length+day_bytes.Length+literal_bytes.Length+type_bytes.Length+extra_data_bytes.Length+appear_day_bytes.Length, notificado_bytes.Length);

			return combinedArray;
		}
        
		/// <summary>
		/// Builds a DAO.Agenda from the current Id and compares its serialized values byte for byte
		/// with the snapshot taken at the last load or save; any difference in length or content
		/// means the data no longer matches.
		/// </summary>
		protected bool IsDataEqual()
		{
			var tempObj = new DAO.Agenda(Id);

			var oldObjSer = _concurrencyArray;
			var newObjSer = GetSerializedObject(tempObj);

			if(oldObjSer.Length != newObjSer.Length)
				return false;

			for(int i =0; i < oldObjSer.Length; i++)
				if(oldObjSer[i] != newObjSer[i])
					return false;

			return true;
		}
		/// <summary>
		/// Values that can be null take 0 bytes, longs 8 and floats 4, and anything else takes a
		/// 4-byte length followed by its UTF-8 text. E.g. "abc" gives 7 bytes, while an empty
		/// string gives 4, so null and empty differ.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) 
		{
			if(obj == null)
				return new byte[0];
			if(obj is long)
				return BitConverter.GetBytes((long)obj);
			if(obj is float)
				return BitConverter.GetBytes((float)obj);
			var textBytes = Encoding.UTF8.GetBytes(obj.ToString());
			var result = new byte[textBytes.Length + 4];
			// The length prefix keeps adjacent strings apart in the combined snapshot, so Literal
			// "ab" with Extra_data "c" serializes differently from "a" with "bc".
			Array.Copy(BitConverter.GetBytes(textBytes.Length), 0, result, 0, 4);
			Array.Copy(textBytes, 0, result, 4, textBytes.Length);
			return result;
		}
	}
}
