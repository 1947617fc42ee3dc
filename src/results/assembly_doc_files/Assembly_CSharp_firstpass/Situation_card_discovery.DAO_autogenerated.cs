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
using System.Runtime.CompilerServices;


//turn off some ReSharper warnings
// ReSharper disable once CheckNamespace
// ReSharper disable once PartialTypeWithSinglePart
// ReSharper disable once RedundantNameQualifier
namespace DAOData
{
	/// <summary>
	/// Abstract base holding the state of one row of situation_card_discovery. The only column is
	/// the primary key, so a record is nothing more than its id. DAO.Situation_card_discovery
	/// derives from it.
	/// </summary>
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "RedundantCast")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[Serializable]
	public abstract class Situation_card_discovery
	{

		#region ================= Database Names ==================


        /// <summary>
        /// Represents name of the table.
        /// </summary>
        protected const string LayerGenTableName = "situation_card_discovery";
        /// <summary>
        /// Represents square bracket delimited name of the table.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[situation_card_discovery]";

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
		protected const string LayerGenPrimaryKey = "id_situation";

		#endregion
		#region ================= Member Variables ==================

		private long _id_situation;
		bool _isDirty;
		readonly string _connectionString = Universal.GetConnectionString();
		/// <summary>
		/// Using this as a guideline on whether or not to perform record add or record update. It's instance specific since table objects may be distributed across platforms.
		/// </summary>
		protected bool _isUpdate;
		bool _isReadOnly;

		byte[] _concurrencyArray;
		readonly DAO.Situation_card_discovery.ConcurrencyOptions _concurrency; 
		/// <summary>
		/// The key starts as null until it is loaded or assigned.
		/// </summary>
		readonly Dictionary<DAO.Situation_card_discovery.Fields, bool> _nullDictionary = new Dictionary<DAO.Situation_card_discovery.Fields, bool> {{DAO.Situation_card_discovery.Fields.Id_situation, true}};
		/// <summary>
		/// Maps each field to its column name. Fill and Get look column names up here.
		/// </summary>
		readonly Dictionary<DAO.Situation_card_discovery.Fields, string> _internalNameDictionary = new Dictionary<DAO.Situation_card_discovery.Fields, string> {{DAO.Situation_card_discovery.Fields.Id_situation, LayerGenPrimaryKey}};
		/// <summary>
		/// The key of the row as it exists in the database, used in the UPDATE WHERE clause.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region ================= Constructors ==================

		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		protected Situation_card_discovery()
		{
			_concurrency = DAO.Situation_card_discovery.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _oldPrimaryKeyValue = _id_situation;

		}
		
		/// <summary>
		/// Loads a record that is tied to a database row. Default concurrency is ignore.
		/// </summary>
		/// <param name="id">A Situation_card_discovery's id_situation value.</param>
		protected Situation_card_discovery(long id)
		{
			_concurrency = DAO.Situation_card_discovery.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			Get(id);
            // Recorded after Get so that updates target the row that was actually loaded.
            _oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// Gets a partial record that is tied to a database row. Default concurrency is ignore.
		/// </summary>
		/// <param name="id">A Situation_card_discovery's id.</param>
		/// <param name="fields">A field restriction list, limits which fields are loaded for object.</param>
		protected Situation_card_discovery(long id, List<DAO.Situation_card_discovery.Fields> fields)
		{
			_concurrency = DAO.Situation_card_discovery.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means a partial load, which makes the object read-only. A
			// null or empty list loads all columns and leaves it writable.
			_isReadOnly = (fields != null && fields.Count != 0);
			Get(id, fields);
            _oldPrimaryKeyValue = _id_situation;

		}

		
		/// <summary>
		/// Creates a new record that is backed by a database row. Default concurrency is ignore.
		/// </summary>
		protected Situation_card_discovery(DataRow dr)
		{
			_concurrency = DAO.Situation_card_discovery.ConcurrencyOptions.Ignore;
			_isUpdate = true;
            _isReadOnly = false;
			Fill(dr);
			// Fill marks the object dirty through the property setter and SetNull, so the flag is
			// cleared afterwards.
			_isDirty = false;
            _oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Situation_card_discovery(DAO.Situation_card_discovery.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _oldPrimaryKeyValue = _id_situation;

		}
		
		/// <summary>
		/// Loads a record that is tied to a database row.
		/// </summary>
		/// <param name="id">A Situation_card_discovery's id_situation value.</param>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Situation_card_discovery(long id, DAO.Situation_card_discovery.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			Get(id);
            _oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// Gets a partial record that is tied to a database row.
		/// </summary>
		/// <param name="id">A Situation_card_discovery's id.</param>
		/// <param name="fields">A field restriction list, limits which fields are loaded for object.</param>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Situation_card_discovery(long id, List<DAO.Situation_card_discovery.Fields> fields, DAO.Situation_card_discovery.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count != 0);
			Get(id, fields);
            _oldPrimaryKeyValue = _id_situation;

		}

		
		/// <summary>
		/// Creates a new record that is backed by a database row.
		/// </summary>
		/// <param name="concurrency">Indicates whether or not to use concurrency logic with database table.</param>
		protected Situation_card_discovery(DataRow dr, DAO.Situation_card_discovery.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
            _isReadOnly = false;
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id_situation;

		}
		#endregion

		#region ================= Database Field Properties ==================

		/// <summary>
		/// Gets/sets the database value of id_situation, will mark this object as dirty.
		/// </summary>
		public virtual long Id_situation
		{
			get
			{
				return _id_situation;
			}

			protected set
			{
				_id_situation = value;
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
			//id_situation
			if (HasField(_internalNameDictionary[DAO.Situation_card_discovery.Fields.Id_situation], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card_discovery.Fields.Id_situation]] == DBNull.Value)
				{
					SetNull(DAO.Situation_card_discovery.Fields.Id_situation);
				}
				else
				{
					// The property setter marks the object dirty, so constructors clear _isDirty
					// after Fill.
					Id_situation = (long)dr[_internalNameDictionary[DAO.Situation_card_discovery.Fields.Id_situation]];
					UnsetNull(DAO.Situation_card_discovery.Fields.Id_situation);
				}
			}
			else
			{
				// A DataRow without the key column counts as a partial load, so Save refuses it
				// unless forced.
				_isReadOnly = true;
				SetNull(DAO.Situation_card_discovery.Fields.Id_situation);
			}
            
			// The snapshot must be taken after the fields are filled so it reflects the loaded
			// values.
			if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
		}
		
		/// <summary>
		/// Determines whether or not the SqliteDataReader row has a specific field name (case-sensitive).
		/// </summary>
		/// <returns><c>True</c> if has field, <c>False</c> otherwise.</returns>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="reader">A SqliteDataReader object.</param>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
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
		protected void Get(long id, List<DAO.Situation_card_discovery.Fields> fields)
		{
			string sql;
			if (fields == null || fields.Count == 0)
			{
				sql = "*";
			}
			else
			{
				sql =  "[id_situation],";
				foreach (DAO.Situation_card_discovery.Fields myLoopVariable in fields)
				{
					DAO.Situation_card_discovery.Fields field = myLoopVariable;
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the trailing comma left by the loop.
				sql = sql.TrimEnd(',');
			}

			sql = "SELECT " + sql + " FROM [situation_card_discovery] WHERE id_situation=" + id;

			// The connection belongs to SingletonConnection and is not disposed here. Only the
			// command is disposed.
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
						// This exception is caught below and rethrown wrapped in an Exception
						// carrying the SQL text.
						if (!sqliteDataReader.HasRows)
							throw new DAO.RowNotFoundException("situation_card_discovery: Could not find row with id of " + id);
						
						while (sqliteDataReader.Read())
						{
                            // Assigning the field directly instead of the property keeps loading
                            // from marking the object dirty.
                            _id_situation = (long)sqliteDataReader[(LayerGenPrimaryKey)];
							UnsetNull(DAO.Situation_card_discovery.Fields.Id_situation);
						}
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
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
		/// <param name="field">A field listed in DAO.Situation_card_discovery.Fields</param>
		void UnsetNull(DAO.Situation_card_discovery.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets a field to null value, remember to call save() to commit changes to the database.
		/// </summary>
		/// <param name="field">A field listed in DAO.Situation_card_discovery.Fields</param>
		public void SetNull(DAO.Situation_card_discovery.Fields field)
		{
			// Marking a field null also marks the object dirty, so the next Save writes.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Determines whether or not a field is null (unassigned since last save).
		/// </summary>
		/// <returns><c>True</c> if is null the specified field; otherwise, <c>False</c>.</returns>
		/// <param name="field">A field listed in DAO.Situation_card_discovery.Fields.</param>
		public bool IsNull(DAO.Situation_card_discovery.Fields field)
		{
			return (_nullDictionary[field]);
		}

		/// <summary>
		/// Resets primary key values back to default.
		/// </summary>
		void ResetToDefault()
		{
            _oldPrimaryKeyValue = _id_situation;
		}
		#endregion

		#region Database Operations (Delete, Insert, Update etc.)

		/// <summary>
		/// Deletes the row from the database based on the primary key.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [situation_card_discovery] WHERE [id_situation]=" + _id_situation;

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
	
			// After a delete the id is kept but _isUpdate is false, so a later Save inserts a new
			// row once the object is dirty again.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Saves record by either issuing insert or update command.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Saves record by either issuing insert or update command.
		/// </summary>
		/// <param name="forceSave">Forces save even if this is flagged as readonly.</param>
		public void Save(bool forceSave)
		{
			// Save does nothing unless the object is dirty. A record from the parameterless
			// constructor is not dirty, so calling Save alone does not insert it.
			if (!_isDirty)
				return;

			// Partial loads and rows missing the key column are read-only, and forceSave lets them
			// be written anyway.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("situation_card_discovery is in a read-only state because only partial fields have been loaded!");
			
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
                        // The table has only the key, so the row is inserted with default values.
                        // The new rowid is read back in the same command on the shared connection.
                        cmd.CommandText = "INSERT INTO [situation_card_discovery] DEFAULT VALUES; SELECT last_insert_rowid();";
						var scalar = cmd.ExecuteScalar();
                        _id_situation = (long)(scalar);
                        // These assignments run only after a successful insert. On a disk-full
                        // error the object stays dirty and not yet inserted.
                        _oldPrimaryKeyValue = _id_situation;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception ex)
					{
						// Disk-full errors are recognised by their message text and passed to
						// HandleDiskFullException instead of being rethrown.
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
                    cmd.CommandText = "UPDATE [situation_card_discovery] SET [id_situation]=@val1 WHERE id_situation=@val1";
                    cmd.Parameters.AddWithValue("@val1", _oldPrimaryKeyValue);

					// The concurrency check runs before the command executes, so an out-of-sync
					// row throws without anything being written.
					if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException("situation_card_discovery: Row is out of sync with database! Changes not written to database!");
					
					try
					{
						cmd.ExecuteNonQuery();
                        // The current id becomes the key that the next update targets.
                        _oldPrimaryKeyValue = _id_situation;
                        _isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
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
			return GetBySqlStatement("SELECT * FROM [situation_card_discovery]");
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
			// i tracks the {i} placeholder index and j numbers the @valN parameters from 1. For
			// example, "name='{0}' AND id={1}" with ("a", 5) becomes "name=@val1 AND id=@val2".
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
			
		    
			// A static method has no instance field, so the connection string is fetched again
			// here.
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
			// Reached only when the adapter produced no table. Callers treat null as "nothing to
			// load".
			return null;
		}

		#endregion

		#region Custom Methods

        /// <summary>
        /// Serializes a Situation_card_discovery object (ignores collections).
        /// </summary>
        /// <param name="cls">A Situation_card_discovery object.</param>
        /// <returns>System.Byte[].</returns>
        byte[] GetSerializedObject(Situation_card_discovery cls)
        {	
			// The id is the only field, so the snapshot is just the id's length-prefixed bytes.
			var id_situationBytes = ObjectToByteArray(cls.Id_situation);
			
			var bytes = new byte[id_situationBytes.Length];
			
			// ReSharper disable once UseObjectOrCollectionInitializer
			System.Array.Copy(id_situationBytes, 0, bytes, 0, id_situationBytes.Length);
			
			return bytes;
        }

        /// <summary>
        /// Determines if data in database has changed since this object was loaded.
        /// </summary>
        /// <returns>Will return true if database row matches object.</returns>
        protected bool IsDataEqual()
        {
			// Reloads the row by the current id. If the row has gone, Get throws rather than this
			// method returning false.
			var newObject = new DAO.Situation_card_discovery(Id_situation);
			// This snapshot was taken at the last Fill, Get or Save. It is only taken when
			// concurrency is not Ignore, which is the only case in which Save calls this method.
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

            // Each value is written as its invariant-culture text in UTF-8, preceded by a 4-byte
            // length in BitConverter's byte order. For example, an id of 42 gives "42", which is 2
            // bytes, so the array is 6 bytes: 4 bytes holding 2, then '4' and '2'. A null value
            // gives an empty array.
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
