/*
 * Maps one row of the SQLite table music_song_price_data onto an object with four nullable integer
 * columns plus the integer key. Every constructor builds the same null-flag and column-name
 * dictionaries, then either leaves a blank row for insertion or loads a row through Get (by key,
 * optionally only some columns) or Fill (from a DataRow). Property setters mark the row dirty and
 * clear its null flag, and Save then issues an INSERT or UPDATE depending on _isUpdate. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of the values taken after each
 * load or save is compared against the stored row before an UPDATE. All commands run on the
 * connection handed out by SingletonConnection.getConnection.
 */
namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using System.Data;
	using UnityEngine;
	using DAO;
	using Fields = DAO.Music_song_price_data.Fields;
	using ConcurrencyOptions = DAO.Music_song_price_data.ConcurrencyOptions;

	///<summary>
	///A data structure that takes a row from the table 'music_song_price_data' and allows access to it
	///</summary>
	[Serializable()]
	public abstract class Music_song_price_data
	{
		//'music_song_price_data' table name
		protected const string LayerGenTableName = "music_song_price_data";
		/// <summary>
		/// Bracketed form of the table name, used to build the DELETE statement.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[music_song_price_data]";
		//Comma-delimited list of fields in the database (besides the primary key)
		const string LayerGenFieldNames = "[id_royalty],[max_price],[min_price],[song_stars]";
		//Comma-delimited list of values to use as update or insert parameters (matches LayerGenFieldNames)
		const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		//The name of the primary key
		protected const string LayerGenPrimaryKey = "id";

		//Instance variables
		private long _id;
        /// <summary>
        /// Backing values for the four data columns; whether a column is NULL is tracked separately
        /// in _nullDictionary, so a zero here may stand for a NULL column.
        /// </summary>
        private long _song_stars;
        private long _id_royalty;
        private long _min_price;
        private long _max_price;

        /// <summary>
        /// Set by the property setters and SetNull and cleared after a load or a successful save;
        /// Save does nothing while it is false.
        /// </summary>
        private bool _isDirty = false;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses UPDATE (true) or INSERT (false) in Save; true for rows built from a key or a
		/// DataRow, and becomes true after a successful insert.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded; Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the field values from GetSerializedObject, taken after each load or save
		/// when concurrency checking is on and compared by IsDataEqual.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the column is NULL in the database; every column starts as NULL until a value
		/// is loaded or assigned.
		/// </summary>
		private readonly Dictionary<Fields, bool>_nullDictionary;
		/// <summary>
		/// Maps each Fields value to its real column name, used by Fill and by the partial SELECT
		/// in Get.
		/// </summary>
		private readonly Dictionary<Fields, string>_internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause, so the row is still found if Id changed after
		/// loading; it is refreshed after every load and save.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is already set when
		/// the constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Creates an empty unsaved row; _isUpdate is false, so the first Save inserts it and takes
		/// the key SQLite assigns.
		/// </summary>
		protected Music_song_price_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");

            // Nothing has been loaded yet, so this stores the default key of zero.
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Create a row based upon it's primary key
		///</summary>
		protected Music_song_price_data(long id) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");

			// Loads every column for the key; if no row matches, Get throws an Exception whose
			// InnerException is the RowNotFoundException.
			Get(id);
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Create a row based upon it's primary key and specified fields
		///</summary>
		protected Music_song_price_data(long id, List<Fields> fields) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means a partial load, so the row is read-only; a null or
			// empty list loads every column and the row stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");

			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}

				///<summary>
		/// Initializing with a DataRow object
		///</summary>
		protected Music_song_price_data(DataRow dr) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");
		
			// Fill assigns through the property setters, which mark the row dirty, so the flag is
			// cleared right after.
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Initialize the row with a concurrency strategy
		///</summary>
		protected Music_song_price_data(ConcurrencyOptions concurrency) 
		{
			// Same as the default constructor but keeps the given concurrency option, so a later
			// insert takes a snapshot.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");

            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Initialize the row with a concurrency strategy and the specified primary key
		///</summary>
		protected Music_song_price_data(long id, ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");
		
			Get(id);
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Create a row based upon it's primary key and specified fields with a concurrency strategy
		///</summary>
		protected Music_song_price_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) 
		{
			// Combines a partial load with a concurrency option; with a non-empty list the row is
			// read-only, so Save needs forceSave.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");

			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Create a row based upon the DataRow object with a concurrency strategy
		///</summary>
		protected Music_song_price_data(DataRow dr, ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			//Map the enum to the real database fields
			_nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Song_stars, true);
            _nullDictionary.Add(Fields.Id_royalty, true);
            _nullDictionary.Add(Fields.Min_price, true);
            _nullDictionary.Add(Fields.Max_price, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Song_stars, "song_stars");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _internalNameDictionary.Add(Fields.Min_price, "min_price");
            _internalNameDictionary.Add(Fields.Max_price, "max_price");
		
			Fill(dr);
			_isDirty = false;
           _oldPrimaryKeyValue = _id;
		}

		///<summary>
		///The record from the 'music_song_price_data' table with the unique identifier of 'id'

		///</summary>
		public virtual long Id
		{
			get {return _id;}
			// Unlike the data setters this does not clear the null flag; Fill and Get call
			// UnsetNull(Fields.Id) themselves.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		///<summary>
		///'song_stars' data type is 'integer'

		///</summary>
		public virtual long Song_stars
		{
			get {return _song_stars;}
			// Assigning any value, including zero, clears the NULL flag, so Save writes the value
			// rather than NULL.
			set
			{
				_song_stars = value;
				_isDirty = true;
				UnsetNull(Fields.Song_stars);
			}
		}
		///<summary>
		///'id_royalty' data type is 'integer'

		///</summary>
		public virtual long Id_royalty
		{
			get {return _id_royalty;}
			set
			{
				_id_royalty = value;
				_isDirty = true;
				UnsetNull(Fields.Id_royalty);
			}
		}
		///<summary>
		///'min_price' data type is 'integer'

		///</summary>
		public virtual long Min_price
		{
			get {return _min_price;}
			set
			{
				_min_price = value;
				_isDirty = true;
				UnsetNull(Fields.Min_price);
			}
		}
		///<summary>
		///'max_price' data type is 'integer'

		///</summary>
		public virtual long Max_price
		{
			get {return _max_price;}
			set
			{
				_max_price = value;
				_isDirty = true;
				UnsetNull(Fields.Max_price);
			}
		}

		/// <summary>
		/// Each column is handled the same way: a column missing from the row's table makes the
		/// object read-only and NULL, DBNull makes it NULL, and otherwise the value is unboxed as a
		/// long, which requires the column to hold a boxed Int64.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[Fields.Id],dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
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
				// A DataRow that lacks a column counts as a partial load, so Save refuses to write
				// it back without forceSave.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Song_stars],dr))
			{
				if (dr[_internalNameDictionary[Fields.Song_stars]] == DBNull.Value)
				{
					SetNull(Fields.Song_stars);
				}
				else
				{
					Song_stars = (long)dr[_internalNameDictionary[Fields.Song_stars]];
					UnsetNull(Fields.Song_stars);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Song_stars);
			}
			if(HasField(_internalNameDictionary[Fields.Id_royalty],dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_royalty]] == DBNull.Value)
				{
					SetNull(Fields.Id_royalty);
				}
				else
				{
					Id_royalty = (long)dr[_internalNameDictionary[Fields.Id_royalty]];
					UnsetNull(Fields.Id_royalty);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_royalty);
			}
			if(HasField(_internalNameDictionary[Fields.Min_price],dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_price]] == DBNull.Value)
				{
					SetNull(Fields.Min_price);
				}
				else
				{
					Min_price = (long)dr[_internalNameDictionary[Fields.Min_price]];
					UnsetNull(Fields.Min_price);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Min_price);
			}
			if(HasField(_internalNameDictionary[Fields.Max_price],dr))
			{
				if (dr[_internalNameDictionary[Fields.Max_price]] == DBNull.Value)
				{
					SetNull(Fields.Max_price);
				}
				else
				{
					Max_price = (long)dr[_internalNameDictionary[Fields.Max_price]];
					UnsetNull(Fields.Max_price);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Max_price);
			}

			
			// The snapshot is taken only after all five fields are filled, so it reflects the
			// loaded values.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Scans the reader's column names with an ordinal, case-sensitive string comparison.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i=0;i<reader.FieldCount;i++)
			{
				if(reader.GetName(i)==fieldName) return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the column list from the requested fields, always with [id] first so the key can
		/// be read; for example fields Min_price and Max_price with id 5 give "SELECT
		/// [id],[min_price],[max_price] FROM [music_song_price_data] WHERE id=5", while a null or
		/// empty list gives SELECT *.
		/// </summary>
		protected void Get(long id,List<Fields> fields)
		{
			string sql = "[id],";
			if(fields == null || fields.Count == 0) 
			{
				sql = "*";
			}
			else
			{
				foreach(Fields f in fields)
				{
					sql += "[" + _internalNameDictionary[f] + "],";
				}
				sql = sql.TrimEnd(',');
			}
			string sqlCommand = "SELECT " + sql + " FROM [music_song_price_data] WHERE id=" + id;

			// The shared connection is neither opened nor disposed here; only the command is
			// disposed.
			SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand command = new SqliteCommand()) 
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sqlCommand;
				command.Connection = cnn;
				try 
				{
					
					using(SqliteDataReader dataReader = command.ExecuteReader())
					{
						if(!dataReader.HasRows)
						{
							// Thrown inside the try, so the catch below rethrows it wrapped in an
							// Exception carrying the SQL text.
							throw new RowNotFoundException("music_song_price_data: Could not find row with id of " + id);
						}
						
						// Each row read overwrites the fields, so if more than one row came back
						// the last one would win.
						while(dataReader.Read()) 
						{
							Id = (long)dataReader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// HasField is checked first so GetOrdinal is never asked for a column
							// a partial SELECT left out; such columns are flagged NULL.
							if (!HasField("song_stars", dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("song_stars")))
							{
								SetNull(Fields.Song_stars);
							}
							else
							{
								Song_stars = (long)dataReader["song_stars"];
								UnsetNull(Fields.Song_stars);
							}
							if (!HasField("id_royalty", dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("id_royalty")))
							{
								SetNull(Fields.Id_royalty);
							}
							else
							{
								Id_royalty = (long)dataReader["id_royalty"];
								UnsetNull(Fields.Id_royalty);
							}
							if (!HasField("min_price", dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("min_price")))
							{
								SetNull(Fields.Min_price);
							}
							else
							{
								Min_price = (long)dataReader["min_price"];
								UnsetNull(Fields.Min_price);
							}
							if (!HasField("max_price", dataReader) || dataReader.IsDBNull(dataReader.GetOrdinal("max_price")))
							{
								SetNull(Fields.Max_price);
							}
							else
							{
								Max_price = (long)dataReader["max_price"];
								UnsetNull(Fields.Max_price);
							}
						}
						
						// The setters above marked the row dirty; a freshly loaded row is clean.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception e)
				{
					// Every failure, including a missing row, surfaces as a plain Exception whose
					// message starts with the SQL and whose InnerException is the original error.
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// Does not set _isDirty; callers that change data set it themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the column NULL and the row dirty, so the next Save writes DBNull for it; the
		/// backing value is left unchanged.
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
		/// Only the null flags of the four data columns are reset; the backing values and _id keep
		/// their old contents.
		/// </summary>
		private void ResetToDefault()
		{
			//All of the default values are put in here!
			_nullDictionary[Fields.Song_stars] = true;
			_nullDictionary[Fields.Id_royalty] = true;
			_nullDictionary[Fields.Min_price] = true;
			_nullDictionary[Fields.Max_price] = true;
            // _id still holds the key of the row just deleted.
            _oldPrimaryKeyValue = _id;
		}

		///<summary>
		/// Deletes the row from the database
		///</summary>
		public void Delete()
		{
			// The WHERE clause uses the current _id, not _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id;

			SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand command = new SqliteCommand()) 
			{
				command.Connection = cnn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				try 
				{ 
					command.ExecuteNonQuery(); 
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
			// After a delete the object counts as new: a later Save, once a value is set, inserts
			// a fresh row with a new key.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		///<summary>
		///Saves the row into the database (forceSave defaults to false)
		///</summary>
		public void Save()
		{
			Save(false);
		}

		///<summary>
		///Saves the row into the database based on whether or not the row is in a read only state
		///</summary>
		public void Save(bool forceSave)
		{
			// A clean row, including a new one with no values assigned, causes no database work.
			if(!_isDirty) return;
			// With forceSave a partial row is written in full, and columns that were never loaded
			// still carry their NULL flag and are written as NULL.
			if(_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("music_song_price_data is in a read-only state because only partial fields have been loaded!");

			if(!_isUpdate)
			{
				// The key is left out so SQLite assigns it; the trailing SELECT
				// last_insert_rowid() in the same batch returns that key to ExecuteScalar.
				string sql = "INSERT INTO [music_song_price_data] ([id_royalty],[max_price],[min_price],[song_stars]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
				SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand command = new SqliteCommand()) 
				{
					try 
					{
						
						command.Connection = cnn; 
						command.CommandType = CommandType.Text;
						command.CommandText = sql;
						// Parameters follow the alphabetical column order: @val1 id_royalty, @val2
						// max_price, @val3 min_price, @val4 song_stars; a NULL flag sends DBNull
						// instead of the backing value.
						command.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_royalty});
						command.Parameters.Add(IsNull(Fields.Max_price) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _max_price});
						command.Parameters.Add(IsNull(Fields.Min_price) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _min_price});
						command.Parameters.Add(IsNull(Fields.Song_stars) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _song_stars});
						
						var idAssigned = command.ExecuteScalar();
						// Assigned to the field directly, not through Id, so the row is not marked
						// dirty again.
						_id = (long)idAssigned; 
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}

					}
					catch(Exception e)
					{
						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException and are not rethrown here; the
						// state updates in the try have then been skipped, so the row stays dirty
						// and unsaved.
						if(e.Message.Contains("is full"))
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
				// The SET list does not include [id]; the row is located by @val5, which is bound
				// to _oldPrimaryKeyValue.
				string sql = "UPDATE [music_song_price_data] SET [id_royalty]=@val1,[max_price]=@val2,[min_price]=@val3,[song_stars]=@val4 WHERE " + LayerGenPrimaryKey + "=@val5";
				SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand command = new SqliteCommand()) 
				{
					command.Connection = cnn;
					command.CommandType = CommandType.Text;
					command.CommandText = sql;
					command.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_royalty});
					command.Parameters.Add(IsNull(Fields.Max_price) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _max_price});
					command.Parameters.Add(IsNull(Fields.Min_price) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _min_price});
					command.Parameters.Add(IsNull(Fields.Song_stars) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _song_stars});
					command.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
					
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// Checked before the try, so an OutOfSyncException reaches the caller
						// without the SQL wrapper and nothing is written.
						if(!IsDataEqual()) throw new OutOfSyncException("music_song_price_data: Row is out of sync with database! Changes not written to database!");
					}
					
					try 
					{
						command.ExecuteNonQuery(); 
						// After this the WHERE value follows the current Id for later saves.
						_oldPrimaryKeyValue = _id; // in case the primary key was changed
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception e)
					{
						if(e.Message.Contains("is full"))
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
		}

	#region Common Select Methods

		///<summary>
		///Returns all rows from the Music_song_price_data table as a DataTable
		///</summary>
		internal static DataTable GetAll()
		{
			// Loads the whole table into a DataTable with no placeholders.
			return GetBySqlStatement("SELECT * FROM [music_song_price_data]");
		}

		#endregion

	#region Custom Select Methods

		///<summary>
		///Returns all rows from the music_song_price_data table that match the specified arbitrary SQL statement
		///</summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i=0;
			int j=1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach(object param in sqlParams)
			{
				if(param is string)
				{
                    // The quoted form is replaced first so the quotes around a string placeholder
                    // are dropped along with it.
                    sql = sql.Replace("'{" + (i) + "}'", ("@val" + j));
                    sql = sql.Replace("{" + (i) + "}", ("@val" + j));
					parameters.Add("@val" + j, (string)param);
					j++;
				}
				else
				{
					sql = sql.Replace("{" + i + "}",Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}

			// Static, so it reads the connection string directly rather than from an instance.
			SqliteConnection cnn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand command = new SqliteCommand()) 
			{
				command.Connection = cnn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach(KeyValuePair<string, string> parameter in parameters)
				{
					command.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				try 
				{
					
					using(SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(ds);
							// Only the first result table is returned.
							if(ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
			// Reached when the adapter produced no table.
			return null;
		}

		#endregion

	#region Concurrency Methods

		/// <summary>
		/// Concatenates the five values in the order Id, Song_stars, Id_royalty, Min_price,
		/// Max_price; each long becomes 8 bytes, giving 40 bytes in all. Null flags are not
		/// included, so a NULL column compares as whatever its backing field holds.
		/// </summary>
		private byte[] GetSerializedObject(Music_song_price_data cls)
		{
			byte[] data = ObjectToByteArray(cls.Id);
			byte[] data1 = ObjectToByteArray(cls.Song_stars);
			byte[] data2 = ObjectToByteArray(cls.Id_royalty);
			byte[] data3 = ObjectToByteArray(cls.Min_price);
			byte[] data4 = ObjectToByteArray(cls.Max_price);
			
			byte[] objectArray = new byte[data.Length + data1.Length + data2.Length + data3.Length + data4.Length];
			Array.Copy(data, objectArray, data.Length);
			Array.Copy(data1, 0, objectArray, 0 + data.Length, data1.Length);
			Array.Copy(data2, 0, objectArray, 0 + data.Length + data1.Length, data2.Length);
			Array.Copy(data3, 0, objectArray, 0 + data.Length + data1.Length + data2.Length, data3.Length);
			Array.Copy(data4, 0, objectArray, 0 + data.Length + data1.Length + data2.Length + data3.Length, data4.Length);
			return objectArray;
		}

		/// <summary>
		/// Builds a DAO.Music_song_price_data for the current Id and compares its serialized values
		/// byte by byte with the snapshot from the last load or save; any difference in length or
		/// content returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			var dbRow = new DAO.Music_song_price_data(Id);
			byte[] left = _concurrencyArray;
			byte[] right = GetSerializedObject(dbRow);
			if (left.Length != right.Length)
			{
				return false;
			}

			for (int i = 0; i < left.Length; i++)
			{
				if (left[i] != right[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Longs become their 8 bytes in machine byte order, null an empty array, and anything else
		/// the UTF-8 bytes of its ToString text; GetSerializedObject only passes longs.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
				return new byte[0];
			if(obj is long)
				return BitConverter.GetBytes((long)obj);
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}

	#endregion
	}
}
