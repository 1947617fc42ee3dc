/*
 * Maps one row of the SQLite table narrativa_pasos onto an abstract object with an id key and four
 * data columns. The object is loaded by id through Get or from a DataRow through Fill, and Save
 * writes it back as an INSERT or an UPDATE. The flags _isUpdate, _isDirty and _isReadOnly are set
 * by the constructors and by each load or save, and together they decide what Save does. A
 * per-field null dictionary records which columns hold NULL so that Save writes DBNull for them.
 * When a ConcurrencyOptions value other than Ignore is given, every load and save stores a byte
 * snapshot of the field values, and an UPDATE first reloads the row and refuses to write if it no
 * longer matches.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using DAOData;
using Fields = DAO.Narrativa_pasos.Fields;
using ConcurrencyOptions = DAO.Narrativa_pasos.ConcurrencyOptions;
namespace DAOData
{
	[Serializable] 
	public abstract class Narrativa_pasos
	{
		
		#region Variables
		protected const string LayerGenTableName = @"narrativa_pasos";
		protected const string LayerGenTableNameDelimited = @"[narrativa_pasos]";
		//Fields
		private const string LayerGenFieldNames = "[completado],[id_savegame],[paso],[time]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		protected const string LayerGenPrimaryKey = "id";
		#region Fields For Columns
		private long _id;
		private long _id_savegame;
		private long _paso;
		private float _time;
		private long _completado;
		#endregion
		
		#region Standard Variables
		/// <summary>
		/// Set by every property setter and by SetNull; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty = false;
		private readonly string _connectionString = Universal.GetConnectionString();
		/// <summary>
		/// True once the object stands for a stored row; Save uses it to choose UPDATE over INSERT.
		/// </summary>
		protected bool _isUpdate = false; 
		/// <summary>
		/// Set when only some columns were loaded; Save then refuses to write unless forced.
		/// </summary>
		private bool _isReadOnly = false;
		private byte[] _concurrencyArray = null;//Used only when _concurrency is not ConcurrencyOptions.Ignore
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;//Default to Ignore for backwards compatability
		
		/// <summary>
		/// Every field starts flagged null, so a new object inserted without setting a property
		/// writes NULL for that column.
		/// </summary>
		private readonly Dictionary <DAO.Narrativa_pasos.Fields, bool> _nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool> ()
													{
														{DAO.Narrativa_pasos.Fields.Id, true},
														{DAO.Narrativa_pasos.Fields.Id_savegame, true},
														{DAO.Narrativa_pasos.Fields.Paso, true},
														{DAO.Narrativa_pasos.Fields.Time, true},
														{DAO.Narrativa_pasos.Fields.Completado, true}
													};
		//This dictionary maps from enumField to the INTERNALLY used database columnname!  It does not map from enumField to PropertyNames
		private readonly Dictionary <DAO.Narrativa_pasos.Fields, string> _internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string> ()
													{
														{DAO.Narrativa_pasos.Fields.Id,  LayerGenPrimaryKey},
														{DAO.Narrativa_pasos.Fields.Id_savegame,  "id_savegame"},
														{DAO.Narrativa_pasos.Fields.Paso,  "paso"},
														{DAO.Narrativa_pasos.Fields.Time,  "time"},
														{DAO.Narrativa_pasos.Fields.Completado,  "completado"}
													};
		/// <summary>
		/// Key bound into the UPDATE WHERE clause; it is refreshed after each load or save so the
		/// row that was loaded is the one updated even if Id changes in between.
		/// </summary>
		private long _oldPrimaryKeyValue; 
		#endregion
		#endregion
		
		#region Constructors
		/// <summary>
		/// New, unsaved object: _isUpdate stays false so the first Save inserts.
		/// </summary>
		protected Narrativa_pasos () 
	{
		_oldPrimaryKeyValue = _id;
	}
		/// <summary>
		/// The flag is set before Get so the loaded object is treated as an existing row.
		/// </summary>
		protected Narrativa_pasos (long id) 
	{
		_isUpdate = true;
		Get(id); //Overwrite defaults
		_oldPrimaryKeyValue = _id;
	}
		/// <summary>
		/// A non-empty field list means a partial load, which makes the object read-only for a
		/// plain Save.
		/// </summary>
		protected Narrativa_pasos (long id, List<Fields> fields) 
	{
		_isUpdate = true;
		_isReadOnly = (fields != null && fields.Count > 0);
		Get(id, fields); //Overwrite defaults
		_oldPrimaryKeyValue = _id;
	}
		protected Narrativa_pasos(DataRow dr) 
	{
		_isUpdate = true;
		_isReadOnly = false;
		// Fill goes through the property setters, which mark the object dirty, so the flag is
		// cleared afterwards to show the object matches the row.
		Fill(dr); //Overwrite defaults
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}
	
		protected Narrativa_pasos (ConcurrencyOptions concurrency)  
	{
		_concurrency = concurrency;
		_oldPrimaryKeyValue = _id;
	}
		protected Narrativa_pasos (long id, ConcurrencyOptions concurrency) 
	{
		// Concurrency is assigned before Get so that Get takes the snapshot.
		_concurrency = concurrency;
		_isUpdate = true;
		Get(id); //Overwrite defaults
		_oldPrimaryKeyValue = _id;
	}
		protected Narrativa_pasos(long id, List<Fields> fields, ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = (fields != null && fields.Count > 0);
		Get(id, fields); //Overwrite defaults
		_oldPrimaryKeyValue = _id;
	}
		protected Narrativa_pasos(DataRow dr, ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		Fill(dr); //Overwrite defaults
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}
		#endregion
		
		#region Properties
		public virtual long Id
		{
			get { return _id; }
			// Only this class and subclasses set the key; unlike the other setters this one does
			// not clear the field's null flag, so callers do that themselves.
			protected set { _id = value; _isDirty = true; }
		}
		/// <summary>
		/// Each public setter marks the object dirty and clears the field's null flag, so assigning
		/// any value, even the one already held, makes the next Save write.
		/// </summary>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); }
		}
		public virtual long Paso
		{
			get { return _paso; }
			set { _paso = value; _isDirty = true; UnsetNull(Fields.Paso); }
		}
		public virtual float Time
		{
			get { return _time; }
			set { _time = value; _isDirty = true; UnsetNull(Fields.Time); }
		}
		public virtual long Completado
		{
			get { return _completado; }
			set { _completado = value; _isDirty = true; UnsetNull(Fields.Completado); }
		}
		//This region handles the fields for Columns.
		#endregion
		
		#region Methods
		#region Public
		#region Fill


		protected  void Fill(DataRow dr) 
		{		
			// For each column: present and non-null copies the value, present and NULL flags the
			// field null, and absent from the table flags it null and marks the object read-only
			// because the row was only partly loaded.
			if (HasField(_internalNameDictionary[Fields.Id], dr) )
			{
				if (dr[_internalNameDictionary[Fields.Id]] != DBNull.Value)
				{
					// Direct unboxing to long needs the column to arrive as Int64; a value of
					// another stored type would throw an InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
				else
				{
					SetNull(Fields.Id);
				}
			}
			else //It was a readonly property
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr) )
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] != DBNull.Value)
				{
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
				else
				{
					SetNull(Fields.Id_savegame);
				}
			}
			else //It was a readonly property
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Paso], dr) )
			{
				if (dr[_internalNameDictionary[Fields.Paso]] != DBNull.Value)
				{
					Paso = (long)dr[_internalNameDictionary[Fields.Paso]];
					UnsetNull(Fields.Paso);
				}
				else
				{
					SetNull(Fields.Paso);
				}
			}
			else //It was a readonly property
			{
				_isReadOnly = true;
				SetNull(Fields.Paso);
			}
			if (HasField(_internalNameDictionary[Fields.Time], dr) )
			{
				if (dr[_internalNameDictionary[Fields.Time]] != DBNull.Value)
				{
					// Convert.ToSingle accepts the double that a REAL column yields, which a
					// direct (float) unboxing would reject.
					Time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Time]]);
					UnsetNull(Fields.Time);
				}
				else
				{
					SetNull(Fields.Time);
				}
			}
			else //It was a readonly property
			{
				_isReadOnly = true;
				SetNull(Fields.Time);
			}
			if (HasField(_internalNameDictionary[Fields.Completado], dr) )
			{
				if (dr[_internalNameDictionary[Fields.Completado]] != DBNull.Value)
				{
					Completado = (long)dr[_internalNameDictionary[Fields.Completado]];
					UnsetNull(Fields.Completado);
				}
				else
				{
					SetNull(Fields.Completado);
				}
			}
			else //It was a readonly property
			{
				_isReadOnly = true;
				SetNull(Fields.Completado);
			}

			// The snapshot is taken after all fields are set, so it reflects the loaded values.
			if(_concurrency != ConcurrencyOptions.Ignore) //For concurrency checking, save off snapshot of object
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names; Get needs it because a partial
		/// SELECT may leave columns out.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i=0; i<reader.FieldCount; i++)
			{
				if( reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			return (row.Table.Columns.Contains(fieldName));
		}
		#endregion


		#region Get

		protected  void Get(long id, List<Fields> fields)
		{
			// [id] is always selected so the key is loaded; for fields [Paso, Time] the list
			// becomes "[id],[paso],[time]", and a null or empty list selects *.
			string fieldString = "[id],";
			if(fields == null || fields.Count == 0) fieldString = "*";
			else
			{
				foreach( DAO.Narrativa_pasos.Fields field in fields)
				{
					fieldString += @"[" + _internalNameDictionary[field] + @"],";
				}
				fieldString = fieldString.TrimEnd(',');
			}

			String selectSQL = @"SELECT " + fieldString + @" FROM [narrativa_pasos] WHERE id=" + id;
			
			// The shared connection from SingletonConnection is not disposed here; only the
			// command is.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand sqlCmd = new SqliteCommand() )
			{
				sqlCmd.CommandType = CommandType.Text;
				sqlCmd.CommandText = selectSQL;
				sqlCmd.Connection =  conn;
				try
				{
					using(SqliteDataReader dataReader = sqlCmd.ExecuteReader())
								{
						// A missing row throws inside the try, so it reaches the caller wrapped in
						// the generic Exception below together with the SQL text.
						if (!dataReader.HasRows) throw new DAO.RowNotFoundException("narrativa_pasos: Could not find row with id of " + id);
									while (dataReader.Read())
									{
							{Id = (long)dataReader[LayerGenPrimaryKey]; UnsetNull(Fields.Id);}
						
							// A column left out of a partial SELECT is treated the same as a NULL
							// value and flagged null.
							if( !HasField("id_savegame",dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("id_savegame")) )
									{
										SetNull(Fields.Id_savegame);
									}
									else
									{
										Id_savegame = (long)dataReader["id_savegame"]; UnsetNull(Fields.Id_savegame);
									}
							if( !HasField("paso",dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("paso")) )
									{
										SetNull(Fields.Paso);
									}
									else
									{
										Paso = (long)dataReader["paso"]; UnsetNull(Fields.Paso);
									}
							if( !HasField("time",dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("time")) )
									{
										SetNull(Fields.Time);
									}
									else
									{
										Time = Convert.ToSingle(dataReader["time"]); UnsetNull(Fields.Time);
									}
							if( !HasField("completado",dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("completado")) )
									{
										SetNull(Fields.Completado);
									}
									else
									{
										Completado = (long)dataReader["completado"]; UnsetNull(Fields.Completado);
									}
									}

						// The setters marked the object dirty while loading; clearing the flag
						// here means a freshly loaded object has nothing to save.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore) //For concurrency checking, save off snapshot of object
						{
							_concurrencyArray = GetSerializedObject(this);
							}
								}
				}
				catch(Exception exc)
				{
					// Any failure, including RowNotFoundException, is wrapped with the SQL text as
					// message and the original as inner exception.
					throw new Exception(@"SQL: " + sqlCmd.CommandText, exc);
				}
			} //end using
		}
		
		private void Get (long id)
		{
			Get(id, null);
		}
		#endregion


		#region UnsetNull
		/// <summary>
		/// Unlike SetNull this does not mark the object dirty; the setters do that themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		#endregion


		#region SetNull
		/// <summary>
		/// Marks the object dirty so the NULL is written on the next Save; the field's stored value
		/// is left as is.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		#endregion

		
		#region IsNull
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion
		
		
		#region ResetToDefault
		/// <summary>
		/// Flags the four data columns null but leaves their values, Id and Id's null flag
		/// unchanged.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Paso] = true;
			_nullDictionary[Fields.Time] = true;
			_nullDictionary[Fields.Completado] = true;
			_oldPrimaryKeyValue = _id;
		}
		#endregion


		#region Delete
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = @"DELETE FROM [narrativa_pasos] WHERE [id]=" + _id ;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand sqlCmd = new SqliteCommand())
			{
				sqlCmd.Connection = conn;
				sqlCmd.CommandType = CommandType.Text;
				sqlCmd.CommandText = sql;
				try
				{
				sqlCmd.ExecuteNonQuery();
				} 
				catch(Exception exc)
				{
					throw new Exception(@"SQL: " + sqlCmd.CommandText, exc);
				}
			} //end using			
			// After the delete the object acts as new: with _isUpdate false and no changes, Save
			// does nothing until a property is set, and then it inserts a fresh row with NULL in
			// every column not set again.
			ResetToDefault();
			_isDirty = false; //Overwrite whatever Reset thought.
			_isUpdate = false;
		}
		#endregion


		#region Save
		public void Save()
		{
			Save(false);
		}
		public void Save(bool forceSave)
		{
			// Nothing is written unless something changed.
			if(_isDirty)
			{				
				// Forcing the save of a partial load writes NULL into every column that was not
				// loaded, because Get flagged those fields null.
				if(_isReadOnly && !forceSave)
				{
					throw new DAO.ReadOnlyException(@"narrativa_pasos is in a read-only state because only partial fields have been loaded!");
				}

				if(!_isUpdate)
				{ //INSERT
					// The trailing last_insert_rowid() returns the new key from the same command
					// through ExecuteScalar.
					String insertSQL = @"INSERT INTO [narrativa_pasos] (" + LayerGenFieldNames + @") VALUES (" + LayerGenValueNames + @"); SELECT last_insert_rowid();";
					SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
					using(SqliteCommand sqlCmd = new SqliteCommand() )
					{
						try
						{						
						sqlCmd.Connection = conn;
						sqlCmd.CommandType = CommandType.Text;
						sqlCmd.CommandText = insertSQL;
						sqlCmd.Parameters.Add(IsNull(Fields.Completado) ? new SqliteParameter(@"@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val1", DbType.Int64){Value= _completado});
						sqlCmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter(@"@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val2", DbType.Int64){Value= _id_savegame});
						sqlCmd.Parameters.Add(IsNull(Fields.Paso) ? new SqliteParameter(@"@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val3", DbType.Int64){Value= _paso});
						sqlCmd.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter(@"@val4", DbType.Single){Value=DBNull.Value} : new SqliteParameter(@"@val4", DbType.Single){Value= _time});
						object objId = sqlCmd.ExecuteScalar();
						// The key goes straight into the field, skipping the dirty flag, and the
						// object then counts as an existing, clean row.
						_id = (long)(objId);
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if(_concurrency != ConcurrencyOptions.Ignore) //For concurrency checking, save off snapshot of object
						{
							_concurrencyArray = GetSerializedObject(this);
						}
						}
						catch(Exception exc)
						{
							// A disk-full error is handed to
							// SqliteDatabase.HandleDiskFullException and not rethrown here; the
							// state updates above were skipped, so the object stays dirty and not
							// marked as saved.
							if(exc.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)exc);
							}
							else
							{
								throw new Exception(@"SQL: " + sqlCmd.CommandText, exc);
							}
						}
					}
				}
				else
				{ //UPDATE
				// WHERE uses @val5, bound to _oldPrimaryKeyValue, so a changed Id updates the
				// originally loaded row without rewriting its id column.
				String updateSQL = @"UPDATE [narrativa_pasos] SET [completado]=@val1,[id_savegame]=@val2,[paso]=@val3,[time]=@val4 WHERE id=@val5";
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
					SqliteCommand sqlCmd = new SqliteCommand();
					try
					{	
					sqlCmd.Connection = conn;
					sqlCmd.CommandType = CommandType.Text;
					sqlCmd.CommandText = updateSQL;
					sqlCmd.Parameters.Add(IsNull(Fields.Completado) ? new SqliteParameter(@"@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val1", DbType.Int64){Value= _completado});
					sqlCmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter(@"@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val2", DbType.Int64){Value= _id_savegame});
					sqlCmd.Parameters.Add(IsNull(Fields.Paso) ? new SqliteParameter(@"@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter(@"@val3", DbType.Int64){Value= _paso});
					sqlCmd.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter(@"@val4", DbType.Single){Value=DBNull.Value} : new SqliteParameter(@"@val4", DbType.Single){Value= _time});
					sqlCmd.Parameters.AddWithValue(@"@val5", _oldPrimaryKeyValue);

						//For concurrency checking, perform a comparison to see if the current save snapshot is the same 
						//as the live database data. If the arrays differs then the row  has been updated or deleted between 
						//the time the row was loaded and now. (NOTE: We're checking all the fields of the row, and not just the primary key time stamp, 
						//because that information is so we can build the where clause.

						// If Concurrency = Enabled
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							 // IsDataEqual reloads the row and compares it with the snapshot; on a
							 // mismatch the OutOfSyncException leaves through the outer try, which
							 // has only a finally, so it is not wrapped.
							 if(!IsDataEqual())
							{
								throw new DAO.OutOfSyncException(@"narrativa_pasos: Row is out of sync with database! Changes not written to database!");
							}
						}
					try
					{
					sqlCmd.ExecuteNonQuery();
						// Both the old key and the snapshot are brought up to date, so the next
						// update targets, and compares against, what was just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if(_concurrency != ConcurrencyOptions.Ignore) //For concurrency checking, save off snapshot of object
						{
							_concurrencyArray = GetSerializedObject(this);
						}
						}
					catch(Exception exc)
						{
							if(exc.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)exc);
							}
							else
							{
								throw new Exception(@"SQL: " + sqlCmd.CommandText, exc);
							}
						}
					}
					finally
					{
						if (sqlCmd != null)
							((IDisposable)sqlCmd).Dispose();
					}
				}
		}

		}
		#endregion


		#region GetAll
		internal static DataTable GetAll()
		{
			// Unfiltered read of the whole table as a DataTable, for callers that build objects
			// from DataRows.
			return GetBySqlStatement(@"SELECT * FROM [narrativa_pasos]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i=0;
			int j = 1;
			var d = new Dictionary<string, string>();
			foreach(object o in sqlParams)
			{
				if(o is string)
				{
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					d.Add("@val"+j, (string)o);
					j += 1;
				}
				else
				{
					// Invariant culture writes a float such as 1.5 with a dot whatever the device
					// locale.
					sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				i+=1;
			}
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand sqlCmd = new SqliteCommand() )
			{
				sqlCmd.Connection = conn;
				sqlCmd.CommandType = CommandType.Text;
				sqlCmd.CommandText = sql;
				foreach(KeyValuePair<string, string> kvp in d)
				{
					sqlCmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				try
				{
					using (SqliteDataAdapter adapt = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapt.SelectCommand = sqlCmd;
							adapt.Fill(ds);
							// Returns null when the statement yields no result table.
							if( ds.Tables.Count > 0 )
							{
								return ds.Tables[0];
							}else
							{
								return null;
							}
						}
					}
				}
				catch(Exception exc)
				{
					throw new Exception(@"SQL: " + sqlCmd.CommandText, exc);
				}
			}
		}
		#endregion
		#endregion // End of Public Methods
		
		#region Private
		#region Concurrency
		//Used for optimistic concurrency checking
		private byte[] GetSerializedObject(Narrativa_pasos cls)
		{
			// Each long gives 8 bytes and the float 4, so the snapshot is 36 bytes laid out as id,
			// id_savegame, paso, time, completado; the null flags are not part of it.
			byte[] idBytes =  ObjectToByteArray(cls.Id);
			byte[] id_savegameBytes =  ObjectToByteArray(cls.Id_savegame);
			byte[] pasoBytes =  ObjectToByteArray(cls.Paso);
			byte[] timeBytes =  ObjectToByteArray(cls.Time);
			byte[] completadoBytes =  ObjectToByteArray(cls.Completado);

			var combinedArray = new byte[idBytes.Length + id_savegameBytes.Length + pasoBytes.Length + timeBytes.Length + completadoBytes.Length];
			Array.Copy(idBytes, 0, combinedArray, 0, idBytes.Length);
			Array.Copy(id_savegameBytes, 0, combinedArray, 0 + idBytes.Length, id_savegameBytes.Length);
			Array.Copy(pasoBytes, 0, combinedArray, 0 + idBytes.Length + id_savegameBytes.Length, pasoBytes.Length);
			Array.Copy(timeBytes, 0, combinedArray, 0 + idBytes.Length + id_savegameBytes.Length + pasoBytes.Length, timeBytes.Length);
			Array.Copy(completadoBytes, 0, combinedArray, 0 + idBytes.Length + id_savegameBytes.Length + pasoBytes.Length + timeBytes.Length, completadoBytes.Length);
			return combinedArray;
		}

		protected bool IsDataEqual()
		{
			// Loads the stored row again by Id through the concrete DAO class; currentbytes holds
			// the snapshot taken at load, and oldBytes holds the row as it is now.
			DAO.Narrativa_pasos current = new DAO.Narrativa_pasos(Id);
			byte[] currentbytes = _concurrencyArray;
			byte[] oldBytes = GetSerializedObject(current);

			// Snapshots of different length cannot match, so the byte-by-byte loop only runs on
			// equal lengths.
			if(currentbytes.Length != oldBytes.Length)
			{
				return false;
			}
			for(int i = 0; i < currentbytes.Length; i++)
			{
				if(currentbytes[i] != oldBytes[i])
				{
					return false;
				}
			}
			return true;
		}

		private byte[] ObjectToByteArray(object obj)
		{
			// Values boxed from GetSerializedObject are never null here; an empty array would only
			// make the lengths differ.
			if(obj == null)
				return new byte[0]; //Will show up as a variance in the array
			
			if(obj is long)
				return BitConverter.GetBytes((long)obj);
			if(obj is float)
				return BitConverter.GetBytes((float)obj);
			// Any other type is compared through its text in UTF-8.
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
		#endregion // End of Private Methods
		#endregion
	}
}
