namespace DAOData
{
    using System;
    using System.Collections.Generic;
    using Mono.Data.Sqlite;
    using System.Data;
    using System.IO;
    using DAO;
    using Fields = DAO.Cocina_receta_owned.Fields;
    using ConcurrencyOptions = DAO.Cocina_receta_owned.ConcurrencyOptions;

    /// <summary>
    /// Base class that represents a record in the cocina_receta_owned table in the  database.
    /// </summary>
    /// <remarks>
    /// This class is responsible for saving and loading data to/from
    /// the database. It is designed to be derived from and the derrived
    /// class should be used by business logic.
    /// </remarks>
	[Serializable]
	public abstract class Cocina_receta_owned
	{
		#region Constructors

		/// <summary>
		/// Create a new, empty Cocina_receta_owned object.
		/// </summary>
		protected Cocina_receta_owned()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Create a Cocina_receta_owned object using the specified primary key.  The object will be populated
		/// from the cocina_receta_owned table in the database.
		/// </summary>
		protected Cocina_receta_owned(long id)
		{   
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Get(id);
			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Create a Cocina_receta_owned object using the specified primary key.  The object will be populated
		/// from the cocina_receta_owned table in the database.
		/// </summary>
		protected Cocina_receta_owned(long id, List<Fields> fields)
		{   
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_owned object using the values in the given data row.
		/// </summary>
		protected Cocina_receta_owned(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; // must be true
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Fill(dr);
			_isDirty = false; // must be done here, because Fill() marks the object dirty
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new, empty Cocina_receta_owned object with the given concurrency mode.
		/// </summary>
		protected Cocina_receta_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_owned object using the specified primary key and concurrency mode.  The object will be populated
		/// from the cocina_receta_owned table in the database.
		/// </summary>
		protected Cocina_receta_owned(long id, ConcurrencyOptions concurrency)
		{   
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_owned object using the specified primary key, fields and concurrency mode.  The object will be populated
		/// from the cocina_receta_owned table in the database.
		/// </summary>
		protected Cocina_receta_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{   
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_owned object using the values in the given data row and the given concurrency mode.
		/// </summary>
		protected Cocina_receta_owned(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; // must be true
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Id_receta, true}, 
		        {Fields.Purchase_state, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Id_receta, "id_receta"} , 
		        { Fields.Purchase_state, "purchase_state"} , 
		    };
			Fill(dr);
			_isDirty = false; // must be done here, because Fill() marks the object dirty
			_oldPrimaryKeyValue = _id;
		}


		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Holds the database-specific table name.
		/// You can use this to help write dynamic SQL statements in your business logic.
        /// It is better to use the LgTableName property.
		/// </summary>
		protected const string LayerGenTableName = "cocina_receta_owned";
        protected const string LayerGenTableNameDelimited = "[cocina_receta_owned]";
        private const string LayerGenFieldNames = "[id_receta],[purchase_state]";
        private const string LayerGenValueNames = "@val1,@val2";

		/// <summary>
		/// Holds the table's primary key column name.
		/// You can use this to help write dynamic SQL statements in your business logic.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private long _id;
		/// <summary>
		/// Gets the id.
		/// </summary>
		/// <value>Id.</value>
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
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private long _id_receta;
		/// <summary>
		/// Gets or sets the id_receta.
		/// </summary>
		/// <value>Id_receta.</value>
		public virtual long Id_receta
		{
			get
            {
				return _id_receta;
            }
			set
            {
				_id_receta = value;
                _isDirty = true;
                UnsetNull(Fields.Id_receta);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private long _purchase_state;
		/// <summary>
		/// Gets or sets the purchase_state.
		/// </summary>
		/// <value>Purchase_state.</value>
		public virtual long Purchase_state
		{
			get
            {
				return _purchase_state;
            }
			set
            {
				_purchase_state = value;
                _isDirty = true;
                UnsetNull(Fields.Purchase_state);
            }
		}

        /// <summary>
        /// This field supports the LayerGen infrastructure.<br />
        /// Indicates if the values in the object have been changed.
        /// </summary>
		private bool _isDirty;

		#endregion Public Properties

        /// <summary>
        /// Indicates if the object is in concurrency mode and if so, caches all the read values
        /// in the form of a byte array.
        /// </summary>
		private byte[] _concurrencyArray;

	    private readonly string _connectionString;

	    private readonly string ConnectionString = Universal.GetConnectionString();
	    
        /// <summary>
        /// This object indicates the concurrency mode of the object
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

		#region Protected Members

        /// <summary>
        /// This field supports the LayerGen infrastructure.<br />
        /// Indicates if the object is new and needs an insert statement or if it needs an update statement when saved.
        /// </summary>
		protected bool _isUpdate;

		/// <summary>
        /// This field supports the LayerGen infrastructure.<br />
		/// Indicates that the object is in a read only state due to having only populated part of its values.
		/// </summary>
		private bool _isReadOnly;

        /// <summary>
        /// Populate the object from the given data row.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if(dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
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
               _isReadOnly = true;
               SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Id_receta], dr))
            {
                if(dr[_internalNameDictionary[Fields.Id_receta]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id_receta);
                }
                else
                {
                    Id_receta = (long)dr[_internalNameDictionary[Fields.Id_receta]];
                    UnsetNull(Fields.Id_receta);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Id_receta);
            }
            if (HasField(_internalNameDictionary[Fields.Purchase_state], dr))
            {
                if(dr[_internalNameDictionary[Fields.Purchase_state]] == System.DBNull.Value)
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

			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
        }

		/// <summary>
		/// Validates that a given fieldname exists in a given SqliteDataReader
		/// </summary>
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
		/// Validates that a given fieldname exists in a given DataRow
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		#endregion Protected Members

		#region Public Get Methods

		/// <summary>
		/// This object contains a case-sensitive string name for every field in the cocina_receta_owned table in the database hashed to the Fields enum.
		/// The primary key field has the value of  primary key
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// Loads the values from the database into an existing object.
        /// <remarks>This method ignores concurrency checking because it is technically not a save operation.</remarks>
        /// </summary>
		protected void Get(long id, List<Fields> fields)
		{
            string fieldsStr = "[id],";

            if(fields == null || fields.Count == 0) // Not a field selective get
                fieldsStr = "*"; // Load all
            else
            {
                foreach(Fields field in fields)
                {
                    fieldsStr += "[" + _internalNameDictionary[field] + "],";
                }
                fieldsStr = fieldsStr.TrimEnd(',');
            }

            string sql = "SELECT " + fieldsStr + " FROM [cocina_receta_owned] WHERE id=" + id;

		    var conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
			    cmd.CommandType = CommandType.Text;
			    cmd.CommandText = sql;
                cmd.Connection = conn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
					    if (!reader.HasRows)
					    {
					        throw new DAO.RowNotFoundException("cocina_receta_owned: Could not find row with id of " + id);
					    }

						while(reader.Read())
                		{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
                            if(HasField("id_receta", reader) == false || reader.IsDBNull(reader.GetOrdinal("id_receta")))
                            {
                               SetNull(Fields.Id_receta);
                            }
                            else
                            {
                            	Id_receta = (long)reader["id_receta"];
                            	UnsetNull(Fields.Id_receta);
                            }
                            if(HasField("purchase_state", reader) == false || reader.IsDBNull(reader.GetOrdinal("purchase_state")))
                            {
                               SetNull(Fields.Purchase_state);
                            }
                            else
                            {
                            	Purchase_state = (long)reader["purchase_state"];
                            	UnsetNull(Fields.Purchase_state);
                            }
                		}
						
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		#endregion Public Get Methods

		#region Public Delete Methods

        /// <summary>
        /// Deletes the row associated with this object in the database.
        /// Once the object is deleted this object will go back into the "new" state
        /// and you can save it again (re-insert)
        /// </summary>
        public void Delete()
        {
			string sql = "DELETE FROM [cocina_receta_owned] WHERE [id]=" + this._id;

		    var conn = SingletonConnection.getConnection(_connectionString);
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

			this.ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Helper method to clear out all fields back to default state.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_receta] = true;
			_nullDictionary[Fields.Purchase_state] = true;
			_oldPrimaryKeyValue = _id;
		}



		#endregion Public Delete Methods
		#region Public Save Methods

		/// <summary>
		/// This method consolidates saving into one spot.  Sets up the insert or update statement
		/// and sends the values to be saved.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// This method consolidates saving into one spot.  Sets up the insert or update statement
		/// and sends the values to be saved.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (_isDirty == false)
				return;

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("cocina_receta_owned is in a read-only state because only partial fields have been loaded!");

			if (_isUpdate == false)
			{
                var conn = SingletonConnection.getConnection(_connectionString);
			    using (SqliteCommand cmd = new SqliteCommand())
				{
				    try
				    {
				        cmd.Connection = conn;
				        cmd.CommandType = CommandType.Text;
				        cmd.CommandText = "INSERT INTO [cocina_receta_owned] (" + "[id_receta],[purchase_state]" + ") VALUES (" + "@val1,@val2" + "); SELECT last_insert_rowid();";

                        cmd.Parameters.Add((IsNull(Fields.Id_receta)) ? new SqliteParameter("@val1", DbType.Int64){ Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){ Value = _id_receta});
                        cmd.Parameters.Add((IsNull(Fields.Purchase_state)) ? new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){ Value = _purchase_state});

						object result = cmd.ExecuteScalar();

						_id = (long)result;
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				    catch(Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
				}
			}
			else
			{
                var conn = SingletonConnection.getConnection(_connectionString);

			    using (SqliteCommand cmd = new SqliteCommand())
			    {
			        cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [cocina_receta_owned] SET " + "[id_receta]=@val1,[purchase_state]=@val2" +  " WHERE id=@val3";
					cmd.Parameters.Add((IsNull(Fields.Id_receta)) ? new SqliteParameter("@val1", DbType.Int64){ Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){ Value = _id_receta});
                    cmd.Parameters.Add((IsNull(Fields.Purchase_state)) ? new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){ Value = _purchase_state});

                    cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);

					if(_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
						throw new OutOfSyncException("cocina_receta_owned: Row is out of sync with database! Changes not written to database!");

					try
					{
						cmd.ExecuteNonQuery();

						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch(Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
				}
			}
		}

        /// <summary>
        /// Returns a DataTable with all the records in the cocina_receta_owned table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return Cocina_receta_owned.GetBySqlStatement("SELECT * FROM [cocina_receta_owned]");
        }
        
		/// <summary>
		/// Returns a DataTable based on the given SQL statement.
		/// </summary>
		/// <param name="sql">A valid SQL select statement appropriate for the cocina_receta_owned table.</param>
		/// <param name="sqlParams">A set of parameters, possibly null.
        /// If the SQL contains the character "{0}" or "'{0}'" then the first element in this array
        /// will replace the indicated element in the SQL.
        /// This replacement process doing so in a secure fashion, guarding
		/// against most sql injection attacks.
		/// Several replacements can be performed in the same sql statement:
		/// e.g.: "SELECT * FROM SOME_TYPE_T WHERE COD = '{0}' AND DESCRIPTION = '{1}'" where the first parameter has
		/// index 0 and the second it has an index of 1
		/// If the SQL statement contains almost only one replacement, the parameters can be sent without the array envelope.
		/// When all the statement are completed you must use the correct indexes for replacements such as {0},{1},etc.
		/// </param>
		/// <returns>A DataTable with all the given fields in the table.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
            int y = 0;
		    int z = 1;
            Dictionary<string, object> dataParameter = new Dictionary<string, object>();
            foreach (object sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    sql = sql.Replace("'{" + y + "}'", "@val" + z);
                    sql = sql.Replace("{" + y + "}", "@val" + z);
                    dataParameter.Add("@val" + z, (string)sqlParam);
                    z++;
                }
                else
                {
                    sql = sql.Replace("'{" + y + "}'", "@val" + z);
                    sql = sql.Replace("{" + y + "}", "@val" + z);
                    dataParameter.Add("@val" + z, sqlParam);
                    z++;
                }
                y++;
            }

		    var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
			    cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

			    foreach (KeyValuePair<string, object> dataItem in dataParameter)
			    {
			        cmd.Parameters.AddWithValue(dataItem.Key, dataItem.Value);

			    }
			    try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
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

		#endregion Public Save Methods

		#region Private Member Routines

		#region Concurrency Routines

		private byte[] GetSerializedObject(Cocina_receta_owned cls)
		{
			byte[] bytesId = ObjectToByteArray(cls.Id);
			byte[] bytesId_receta = ObjectToByteArray(cls.Id_receta);
			byte[] bytesPurchase_state = ObjectToByteArray(cls.Purchase_state);
			byte[] tempAll = new byte[bytesId.Length + bytesId_receta.Length + bytesPurchase_state.Length];
			Array.Copy(bytesId, 0, tempAll, 0, bytesId.Length);
			Array.Copy(bytesId_receta, 0, tempAll, 0 + bytesId.Length, bytesId_receta.Length);
			Array.Copy(bytesPurchase_state, 0, tempAll, 0 + bytesId.Length + bytesId_receta.Length, bytesPurchase_state.Length);
			return tempAll;
		}
		
		/// <summary>
		/// If concurrency is On, pull existing data and compare to data being saved.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_receta_owned newDataSource = new DAO.Cocina_receta_owned(this.Id);
			byte[] newDataSourceArray = _concurrencyArray;
			byte[] thisArray = GetSerializedObject(newDataSource);

			if (thisArray.Length != newDataSourceArray.Length)
				return false;

			for (int i = 0; i < thisArray.Length; i++)
				if (thisArray[i] != newDataSourceArray[i])
					return false;

			return true;
		}

        /// <summary>
        /// Helper method to turn a value into a byte array
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if(obj == null)
                return new byte[0];
            using(var mem = new MemoryStream())
            {
                using(var writer = new BinaryWriter(mem))
                {
                    writer.Write(obj.GetType().FullName);
                    writer.Write(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                }
                return mem.ToArray();
            }
        }

		#endregion Concurrency Routines

		#endregion Private Member Routines


        #region Original Values Routines

		/// <summary>
		/// Contains a dictionary of the database fields and whether or not the fields contain a null value.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;

        /// <summary>
        /// This field is used only when the primary key is changed.  It holds the original value so
        /// the row can be found during update. This field supports the LayerGen infrastructure.<br />
        /// </summary>
		private long _oldPrimaryKeyValue;

        /// <summary>
        /// Sets the given field to null.  To clear a null, simply set the value.
        /// </summary>
        /// <param name="field">One of the Cocina_receta_owned.Fields values corresponding to a field in the cocina_receta_owned table.</param>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Unsets a column as null.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Indicates if a given field is null.
        /// </summary>
        /// <param name="field">One of the Cocina_receta_owned.Fields values corresponding to a field in the cocina_receta_owned table.</param>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        #endregion Original Values Routines

	}
}
