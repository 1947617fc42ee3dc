using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


//turn off some ReSharper warnings
// ReSharper disable once CheckNamespace
// ReSharper disable once PartialTypeWithSinglePart
// ReSharper disable once RedundantNameQualifier
namespace DAOData
{
	[XmlInclude(typeof(DAO.Social_network))]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "RedundantCast")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[Serializable]
	public abstract class Social_network
	{

		#region ================= Database Names ==================


        /// <summary>
        /// Represents name of the table.
        /// </summary>
        protected const string LayerGenTableName = "social_network";
        /// <summary>
        /// Represents square bracket delimited name of the table.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[social_network]";

		/// <summary>
		/// Represents field names in the table.
		/// </summary>
		const string LayerGenFieldNames = "";
		/// <summary>
		/// Represents field values in the table.
		/// </summary>
		const string LayerGenValueNames = "";

        /// <summary>
		/// Stores name of the primary key.
        /// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion
		#region ================= Member Variables ==================

		private long _id;
		private long _id_savegame;
		private long _youtuber_id;
		private string _message;
		private long _photo_id;
		private string _date;
		bool _isDirty;
		readonly string _connectionString = Universal.GetConnectionString();
		/// <summary>
		/// Using this as a guideline on whether or not to perform record add or record update. It's instance specific since table objects may be distributed across platforms.
		/// </summary>
		protected bool _isUpdate;
		bool _isReadOnly;

		byte[] _concurrencyArray;
		readonly DAO.Social_network.ConcurrencyOptions _concurrency; 
		readonly Dictionary<DAO.Social_network.Fields, bool> _nullDictionary = new Dictionary<DAO.Social_network.Fields, bool> {{DAO.Social_network.Fields.Id, true}, {DAO.Social_network.Fields.Id_savegame, true}, {DAO.Social_network.Fields.Youtuber_id, true}, {DAO.Social_network.Fields.Message, true}, {DAO.Social_network.Fields.Photo_id, true}, {DAO.Social_network.Fields.Date, true}};
		readonly Dictionary<DAO.Social_network.Fields, string> _internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string> {{DAO.Social_network.Fields.Id, LayerGenPrimaryKey}, {DAO.Social_network.Fields.Id_savegame, "id_savegame"}, {DAO.Social_network.Fields.Youtuber_id, "youtuber_id"}, {DAO.Social_network.Fields.Message, "message"}, {DAO.Social_network.Fields.Photo_id, "photo_id"}, {DAO.Social_network.Fields.Date, "date"}};
		private long _oldPrimaryKeyValue;
		#endregion

		#region ================= Constructors ==================

		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		protected Social_network()
		{
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _oldPrimaryKeyValue = _id;

		}
		
		/// <summary>
		/// Loads a record that is tied to a database row. Default concurrency is ignore.
		/// </summary>
		/// <param name="id">A Social_network's id value.</param>
		protected Social_network(long id)
		{
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			Get(id);
            _oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Gets a partial record that is tied to a database row. Default concurrency is ignore.
		/// </summary>
		/// <param name="id">A Social_network's id.</param>
		/// <param name="fields">A field restriction list, limits which fields are loaded for object.</param>
		protected Social_network(long id, List<DAO.Social_network.Fields> fields)
		{
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count != 0);
			Get(id, fields);
            _oldPrimaryKeyValue = _id;

		}

		
		/// <summary>
		/// Creates a new record that is backed by a database row. Default concurrency is ignore.
		/// </summary>
		protected Social_network(DataRow dr)
		{
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			_isUpdate = true;
            _isReadOnly = false;
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Social_network(DAO.Social_network.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _oldPrimaryKeyValue = _id;

		}
		
		/// <summary>
		/// Loads a record that is tied to a database row.
		/// </summary>
		/// <param name="id">A Social_network's id value.</param>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Social_network(long id, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			Get(id);
            _oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Gets a partial record that is tied to a database row.
		/// </summary>
		/// <param name="id">A Social_network's id.</param>
		/// <param name="fields">A field restriction list, limits which fields are loaded for object.</param>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Social_network(long id, List<DAO.Social_network.Fields> fields, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count != 0);
			Get(id, fields);
            _oldPrimaryKeyValue = _id;

		}

		
		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Social_network(DataRow dr, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
            _isReadOnly = false;
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;

		}
		#endregion

		#region ================= Database Field Properties ==================

		/// <summary>
		/// Gets/sets the database value of id, will mark this object as dirty.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}

			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Gets/sets the database value of id_savegame, will mark this object as dirty.
		/// </summary>
		public virtual long Id_savegame
		{
			get
			{
				return _id_savegame;
			}

			set
			{
				_id_savegame = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Gets/sets the database value of youtuber_id, will mark this object as dirty.
		/// </summary>
		public virtual long Youtuber_id
		{
			get
			{
				return _youtuber_id;
			}

			set
			{
				_youtuber_id = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Gets/sets the database value of message, will mark this object as dirty.
		/// </summary>
		public virtual string Message
		{
			get
			{
				return _message;
			}

			set
			{
				_message = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Gets/sets the database value of photo_id, will mark this object as dirty.
		/// </summary>
		public virtual long Photo_id
		{
			get
			{
				return _photo_id;
			}

			set
			{
				_photo_id = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Gets/sets the database value of date, will mark this object as dirty.
		/// </summary>
		public virtual string Date
		{
			get
			{
				return _date;
			}

			set
			{
				_date = value;
				_isDirty = true;
			}
		}




		#endregion

		#region ================= Member Functions ==================

		#region Initialization (Find, Get, Fills etc.)

		/// <summary>
		/// Fills in the member variables based on a System.Data.DataRow object.
		/// </summary>
		/// <param name="dr">A System.Data.DataRow object.</param>
		protected void Fill(DataRow dr) 
		{
			//id
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Id);
				}
				else
				{
					Id = (long)dr[_internalNameDictionary[DAO.Social_network.Fields.Id]];
					UnsetNull(DAO.Social_network.Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Id);
			}
            
			//id_savegame
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[DAO.Social_network.Fields.Id_savegame]];
					UnsetNull(DAO.Social_network.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Id_savegame);
			}
            
			//youtuber_id
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Youtuber_id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Youtuber_id]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Youtuber_id);
				}
				else
				{
					Youtuber_id = (long)dr[_internalNameDictionary[DAO.Social_network.Fields.Youtuber_id]];
					UnsetNull(DAO.Social_network.Fields.Youtuber_id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Youtuber_id);
			}
            
			//message
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Message], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Message]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Message);
				}
				else
				{
					Message = (string)dr[_internalNameDictionary[DAO.Social_network.Fields.Message]];
					UnsetNull(DAO.Social_network.Fields.Message);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Message);
			}
            
			//photo_id
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Photo_id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Photo_id]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Photo_id);
				}
				else
				{
					Photo_id = (long)dr[_internalNameDictionary[DAO.Social_network.Fields.Photo_id]];
					UnsetNull(DAO.Social_network.Fields.Photo_id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Photo_id);
			}
            
			//date
			if (HasField(_internalNameDictionary[DAO.Social_network.Fields.Date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Social_network.Fields.Date]] == DBNull.Value)
				{
					SetNull(DAO.Social_network.Fields.Date);
				}
				else
				{
					Date = (string)dr[_internalNameDictionary[DAO.Social_network.Fields.Date]];
					UnsetNull(DAO.Social_network.Fields.Date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network.Fields.Date);
			}
            
			if (_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
		}
		
		/// <summary>
		/// Determines whether or not the SqliteDataReader row has a specific field name (case-insensitive).
		/// </summary>
		/// <returns><c>True</c> if has field, <c>False</c> otherwise.</returns>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="reader">A SqliteDataReader object.</param>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (string.Equals(reader.GetName(i), fieldName, StringComparison.InvariantCultureIgnoreCase))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether or not the System.Data.DataRow row has a specific field name (case-sensitive).
		/// </summary>
		/// <returns><c>True</c> if has field, <c>False</c> otherwise.</returns>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="row">A System.Data.DataRow row.</param>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Finds and loads a record using a primary key value.
		/// </summary>
		/// <param name="id">The primary key value.</param>
		/// <param name="fields">A field restriction list, limits which fields are loaded for object.</param>
		protected void Get(long id, List<DAO.Social_network.Fields> fields)
		{
			string sql;
			if (fields == null || fields.Count == 0)
			{
				sql = "*";
			}
			else
			{
				sql =  "[id],";
				foreach (DAO.Social_network.Fields myLoopVariable in fields)
				{
					DAO.Social_network.Fields field = myLoopVariable;
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				sql = sql.TrimEnd(',');
			}

			sql = "SELECT " + sql + " FROM [social_network] WHERE id=" + id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try
				{
					using (SqliteDataReader sqliteDataReader = cmd.ExecuteReader())
					{
						if (!sqliteDataReader.HasRows)
							throw new DAO.RowNotFoundException("social_network: Could not find row with id of " + id);
						
						while (sqliteDataReader.Read())
						{
                            Id = (long)sqliteDataReader[(LayerGenPrimaryKey)];
							UnsetNull(DAO.Social_network.Fields.Id);

							if (HasField("Id_savegame", sqliteDataReader))
							{
								if (sqliteDataReader["Id_savegame"] == DBNull.Value)
								{
									SetNull(DAO.Social_network.Fields.Id_savegame);
								}
								else
								{
									Id_savegame = (long)sqliteDataReader["Id_savegame"];
									UnsetNull(DAO.Social_network.Fields.Id_savegame);
								}
							}
							else
							{
								_isReadOnly = true;
								SetNull(DAO.Social_network.Fields.Id_savegame);
							}
							
							if (HasField("Youtuber_id", sqliteDataReader))
							{
								if (sqliteDataReader["Youtuber_id"] == DBNull.Value)
								{
									SetNull(DAO.Social_network.Fields.Youtuber_id);
								}
								else
								{
									Youtuber_id = (long)sqliteDataReader["Youtuber_id"];
									UnsetNull(DAO.Social_network.Fields.Youtuber_id);
								}
							}
							else
							{
								_isReadOnly = true;
								SetNull(DAO.Social_network.Fields.Youtuber_id);
							}
							
							if (HasField("Message", sqliteDataReader))
							{
								if (sqliteDataReader["Message"] == DBNull.Value)
								{
									SetNull(DAO.Social_network.Fields.Message);
								}
								else
								{
									Message = (string)sqliteDataReader["Message"];
									UnsetNull(DAO.Social_network.Fields.Message);
								}
							}
							else
							{
								_isReadOnly = true;
								SetNull(DAO.Social_network.Fields.Message);
							}
							
							if (HasField("Photo_id", sqliteDataReader))
							{
								if (sqliteDataReader["Photo_id"] == DBNull.Value)
								{
									SetNull(DAO.Social_network.Fields.Photo_id);
								}
								else
								{
									Photo_id = (long)sqliteDataReader["Photo_id"];
									UnsetNull(DAO.Social_network.Fields.Photo_id);
								}
							}
							else
							{
								_isReadOnly = true;
								SetNull(DAO.Social_network.Fields.Photo_id);
							}
							
							if (HasField("Date", sqliteDataReader))
							{
								if (sqliteDataReader["Date"] == DBNull.Value)
								{
									SetNull(DAO.Social_network.Fields.Date);
								}
								else
								{
									Date = (string)sqliteDataReader["Date"];
									UnsetNull(DAO.Social_network.Fields.Date);
								}
							}
							else
							{
								_isReadOnly = true;
								SetNull(DAO.Social_network.Fields.Date);
							}
						}
						if (_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}



		
		/// <summary>
		/// Finds and loads a record using a primary key value.
		/// </summary>
		/// <param name="id">The primary key value.</param>
		void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// Unsets the null value for a specific field.
		/// </summary>
		/// <param name="field">A field listed in DAO.Social_network.Fields</param>
		void UnsetNull(DAO.Social_network.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets a field to null value, remember to call save() to commit changes to the database.
		/// </summary>
		/// <param name="field">A field listed in DAO.Social_network.Fields</param>
		public void SetNull(DAO.Social_network.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Determines whether or not a field is null (unassigned since last save).
		/// </summary>
		/// <returns><c>True</c> if is null the specified field; otherwise, <c>False</c>.</returns>
		/// <param name="field">A field listed in DAO.Social_network.Fields.</param>
		public bool IsNull(DAO.Social_network.Fields field)
		{
			return (_nullDictionary[field]);
		}

		/// <summary>
		/// Resets primary key values back to default.
		/// </summary>
		void ResetToDefault()
		{
            _oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Database Operations (Delete, Insert, Update etc.)

		/// <summary>
		/// Deletes the row from the database based on the primary key.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [social_network] WHERE [id]=" + _id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
	
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		
		/// <summary>
		/// Saves record by either issuing insert or update command.
		/// </summary>
		/// <param name="forceSave">Forces save even if this is flagged as readonly.</param>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
				return;

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("social_network is in a read-only state because only partial fields have been loaded!");
			
			if (!_isUpdate)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				// ReSharper disable once UseObjectOrCollectionInitializer
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO [social_network] (id_savegame, youtuber_id, message, photo_id, date)" 
						 + " VALUES (@val1, @val2, @val3, @val4, @val5); " + "SELECT last_insert_rowid();";
                        cmd.Parameters.AddWithValue("@val1", IsNull(DAO.Social_network.Fields.Id_savegame) ? (object)DBNull.Value : Id_savegame);
                        cmd.Parameters.AddWithValue("@val2", IsNull(DAO.Social_network.Fields.Youtuber_id) ? (object)DBNull.Value : Youtuber_id);
                        cmd.Parameters.AddWithValue("@val3", IsNull(DAO.Social_network.Fields.Message) ? (object)DBNull.Value : Message);
                        cmd.Parameters.AddWithValue("@val4", IsNull(DAO.Social_network.Fields.Photo_id) ? (object)DBNull.Value : Photo_id);
                        cmd.Parameters.AddWithValue("@val5", IsNull(DAO.Social_network.Fields.Date) ? (object)DBNull.Value : Date);
						var scalar = cmd.ExecuteScalar();
                        _id = (long)(scalar);
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				// ReSharper disable once UseObjectOrCollectionInitializer
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "UPDATE [social_network] SET id_savegame=@val1, youtuber_id=@val2, message=@val3, photo_id=@val4, date=@val5 WHERE " 
					+ "id=@val6";
                    cmd.Parameters.AddWithValue("@val1", IsNull(DAO.Social_network.Fields.Id_savegame) ? (object)DBNull.Value : Id_savegame);
                    cmd.Parameters.AddWithValue("@val2", IsNull(DAO.Social_network.Fields.Youtuber_id) ? (object)DBNull.Value : Youtuber_id);
                    cmd.Parameters.AddWithValue("@val3", IsNull(DAO.Social_network.Fields.Message) ? (object)DBNull.Value : Message);
                    cmd.Parameters.AddWithValue("@val4", IsNull(DAO.Social_network.Fields.Photo_id) ? (object)DBNull.Value : Photo_id);
                    cmd.Parameters.AddWithValue("@val5", IsNull(DAO.Social_network.Fields.Date) ? (object)DBNull.Value : Date);
                    cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);

					if (_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException("social_network: Row is out of sync with database! Changes not written to database!");
					
					try
					{
						cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}
		#endregion

		#region Generic Factory Methods

		/// <summary>
		/// Gets all rows as a System.Data.DataTable.
		/// </summary>
		/// <returns>System.Data.DataTable.</returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [social_network]");
		}

		/// <summary>
		/// Assigns specific sql to a command, works well with SELECT statements.
		/// </summary>
		/// <param name="sql">Sql statement with which to load data.</param>
		/// <param name="sqlParams">A variable length list of SQL parameters to add to the SQL statement, these will automatically be delimited with single quotes. NOTE: 
		/// TO MUCH USE OF THIS METHOD WILL CAUSE UNOPTIMIZED SQL STATEMENTS. YOU SHOULD NEVER USE THIS METHOD TO ADD PARAMTERS 
		/// THAT ARE NUMERIC. YOU SHOULD ONLY USE THIS METHOD FOR STRING PARAMETERS.</param>
		/// <returns>System.Data.DataTable.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			var mySqlParams = new Dictionary<string, object>();
			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					//Sanitize' Em
					sql = sql.Replace("'{"+i+"}'","@val"+j);	
					sql = sql.Replace("{" + i + "}", "@val" + j);
					mySqlParams.Add("@val"+j, sqlParam);
					j++;
				}
				else
				{
					sql = sql.Replace("{"+i+"}", "@val" + j);
					mySqlParams.Add("@val"+j, sqlParam);
					j++;
				}
				i++;
			}
			
		    
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (var mySqlParam in mySqlParams)
				{
					cmd.Parameters.AddWithValue(mySqlParam.Key, mySqlParam.Value);	
				}
				
				try
				{
					using (SqliteDataAdapter myAdapter = new SqliteDataAdapter())
					{
						using (DataSet myData = new DataSet())
						{
							myAdapter.SelectCommand = cmd;
							myAdapter.Fill(myData);
							if (myData.Tables.Count > 0)
								return myData.Tables[0];
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}

		#endregion

		#region Custom Methods

        /// <summary>
        /// Serializes a Social_network object (ignores collections).
        /// </summary>
        /// <param name="cls">A Social_network object.</param>
        /// <returns>System.Byte[].</returns>
        byte[] GetSerializedObject(Social_network cls)
        {	
			var idBytes = ObjectToByteArray(cls.Id);
			var id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
			var youtuber_idBytes = ObjectToByteArray(cls.Youtuber_id);
			var messageBytes = ObjectToByteArray(cls.Message);
			var photo_idBytes = ObjectToByteArray(cls.Photo_id);
			var dateBytes = ObjectToByteArray(cls.Date);
			
			var bytes = new byte[idBytes.Length + id_savegameBytes.Length + youtuber_idBytes.Length + messageBytes.Length + photo_idBytes.Length + dateBytes.Length];
			
			// ReSharper disable once UseObjectOrCollectionInitializer
			System.Array.Copy(idBytes, 0, bytes, 0, idBytes.Length);
			System.Array.Copy(id_savegameBytes, 0, bytes, idBytes.Length, id_savegameBytes.Length);
			System.Array.Copy(youtuber_idBytes, 0, bytes, idBytes.Length + id_savegameBytes.Length, youtuber_idBytes.Length);
			System.Array.Copy(messageBytes, 0, bytes, idBytes.Length + id_savegameBytes.Length + youtuber_idBytes.Length, messageBytes.Length);
			System.Array.Copy(photo_idBytes, 0, bytes, idBytes.Length + id_savegameBytes.Length + youtuber_idBytes.Length + messageBytes.Length, photo_idBytes.Length);
			System.Array.Copy(dateBytes, 0, bytes, idBytes.Length + id_savegameBytes.Length + youtuber_idBytes.Length + messageBytes.Length + photo_idBytes.Length, dateBytes.Length);
			
			return bytes;
        }

        /// <summary>
        /// Determines if data in database has changed since this object was loaded.
        /// </summary>
        /// <returns>Will return true if database row matches object.</returns>
        protected bool IsDataEqual()
        {
			var newObject = new DAO.Social_network(Id);
			byte[] oldObjectData = _concurrencyArray;
			byte[] newObjectData = GetSerializedObject(newObject);
			
			//First check if array is same length, return false if not.
			if (oldObjectData.Length != newObjectData.Length)
			{
				return false;
			}
			
			//Check each element in loop, return false at first instance of non-equivalent elements.
			for (int i = 0; i < oldObjectData.Length; i++)
			{
				if (oldObjectData[i] != newObjectData[i])
					return false;
			}
			
			return true;
        }

        /// <summary>
        /// Converts an object to a byte array.
        /// </summary>
        /// <param name="obj">System.Object.</param>
        /// <returns>System.Byte[].</returns>
        byte[] ObjectToByteArray(Object obj) {
            if (obj == null)
                return new byte[0];

            byte[] text = Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
            byte[] bytes = new byte[text.Length + 4];
            System.Array.Copy(BitConverter.GetBytes(text.Length), 0, bytes, 0, 4);
            System.Array.Copy(text, 0, bytes, 4, text.Length);
            return bytes;
        }
        #endregion
		

		#endregion

	}
}
