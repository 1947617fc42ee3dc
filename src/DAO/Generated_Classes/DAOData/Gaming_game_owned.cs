using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;

namespace DAOData
{
	using Fields = DAO.Gaming_game_owned.Fields;
	using ConcurrencyOptions = DAO.Gaming_game_owned.ConcurrencyOptions;

	/// <summary>
	/// The base class for Gaming_game_owned that is marked as serializable.
	/// </summary>
	/// <remarks>
	/// Do not make changes to this file as it will be overwritten when code is regenerated.
	/// Make all changes to the Gaming_game_owned class.
	/// </remarks>
	[Serializable()]
	public abstract class Gaming_game_owned
	{
		#region Constants
		protected const string LayerGenTableName = "gaming_game_owned";
		protected const string LayerGenTableNameDelimited = "[gaming_game_owned]";
		private const string LayerGenFieldNames = "[id_game],[id_savegame],[purchasestate]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Gaming_game_owned()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false; //this is a full load so it never will be read only

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
		    {
		        {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Use this constructor to load the row with the given id.
		/// </summary>
		protected Gaming_game_owned(Int64 id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; //since this is a load set the update flag the true without testing the primary key
			_isDirty = false;
			_isReadOnly = false;

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

            Get(id);

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Use this constructor to load only the given fields of the row with the given id.
		/// </summary>
		protected Gaming_game_owned(Int64 id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; //since this is a load set the update flag the true without testing the primary key
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0; //if this is a partial load set the flag so that it can't be saved

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

			Get(id, fields);

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Use this constructor when you need to search across the entire table and want to load multiple rows.
        /// Pass the current DataRow object in to set the values of the business object.
        /// </summary>
        protected Gaming_game_owned(DataRow dr)
        {

            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true; //since this is a fill set the update flag to true without testing the primary key
            _isReadOnly = false; //this is a full load so it never is read only

            // initialize the null dictionary
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

            };

            // initialize the internal name dictionary
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

            };

            // Save the connection string from the connection
			_connectionString = ConnectionString;

            // fill the class from the data row
            Fill(dr);

            // set the dirty flag back to false since Fill automatically sets it to true
            _isDirty = false;

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor for initializing and using the concurrency option.
        /// </summary>
		protected Gaming_game_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false; //this is a new record
			_isDirty = false; //setters still set to true
			_isReadOnly = false; //this is a full load so it never is read only

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Use this constructor to load the row with the given id and set the concurrency option.
		/// </summary>
		protected Gaming_game_owned(Int64 id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; //since this is a load set the update flag the true without testing the primary key
			_isDirty = false;
			_isReadOnly = false;

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

			Get(id);

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Use this constructor to load only the given fields of the row with the given id and set the concurrency option.
		/// </summary>
		protected Gaming_game_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; //since this is a load set the update flag the true without testing the primary key
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0; //if this is a partial load set the flag so that it can't be saved

			// initialize the null dictionary
			_nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

		    };

			// initialize the internal name dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

			};

			// Save the connection string from the connection
			_connectionString = ConnectionString;

			Get(id, fields);

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Use this constructor when you need to load a DataRow and set the concurrency option.
        /// Pass the current DataRow object in to set the values of the business object.
        /// </summary>
        protected Gaming_game_owned(DataRow dr, ConcurrencyOptions concurrency)
        {

            _concurrency = concurrency;
            _isUpdate = true; //since this is a fill set the update flag to true without testing the primary key
            _isReadOnly = false; //this is a full load so it never is read only

            // initialize the null dictionary
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id,true},
		        {Fields.Id_game,true},
		        {Fields.Id_savegame,true},
		        {Fields.Purchasestate,true}

            };

            // initialize the internal name dictionary
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id,LayerGenPrimaryKey},
		        {Fields.Id_game,"id_game"},
		        {Fields.Id_savegame,"id_savegame"},
		        {Fields.Purchasestate,"purchasestate"}

            };

            // Save the connection string from the connection
			_connectionString = ConnectionString;

            // fill the class from the data row
            Fill(dr);

            // set the dirty flag back to false since Fill automatically sets it to true
            _isDirty = false;

			// initialize the old primary key
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Concrete class overrides this property to populate the value.
		/// </summary>
		public virtual Int64 Id 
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
		/// Concrete class overrides this property to populate the value.
		/// </summary>
		public virtual Int64 Id_game
		{
			get
			{
				return _id_game;
			} 
			set
			{
				_id_game = value;
				_isDirty = true;
				UnsetNull(Fields.Id_game);
			}
		}

		/// <summary>
		/// Concrete class overrides this property to populate the value.
		/// </summary>
		public virtual Int64 Id_savegame
		{
			get
			{
				return _id_savegame;
			} 
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

		/// <summary>
		/// Concrete class overrides this property to populate the value.
		/// </summary>
		public virtual Int64 Purchasestate
		{
			get
			{
				return _purchasestate;
			} 
			set
			{
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(Fields.Purchasestate);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Populates the object from the values in the DataRow.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
			    {
			        SetNull(Fields.Id);
			    }
			    else
			    {
    				// unless the value is null, set it
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]]; 
					UnsetNull(Fields.Id);
				}
			}
			else
			{
			    _isReadOnly = true; //if a field doesn't exist then this is a partial load and is therefore read only
				SetNull(Fields.Id); //if a field doesn't exist set it to null
			}
			if(HasField(_internalNameDictionary[Fields.Id_game], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_game]] == DBNull.Value)
			    {
			        SetNull(Fields.Id_game);
			    }
			    else
			    {
    				// unless the value is null, set it
					Id_game = (Int64)dr[_internalNameDictionary[Fields.Id_game]]; 
					UnsetNull(Fields.Id_game);
				}
			}
			else
			{
			    _isReadOnly = true; //if a field doesn't exist then this is a partial load and is therefore read only
				SetNull(Fields.Id_game); //if a field doesn't exist set it to null
			}
			if(HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
			    {
			        SetNull(Fields.Id_savegame);
			    }
			    else
			    {
    				// unless the value is null, set it
					Id_savegame = (Int64)dr[_internalNameDictionary[Fields.Id_savegame]]; 
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
			    _isReadOnly = true; //if a field doesn't exist then this is a partial load and is therefore read only
				SetNull(Fields.Id_savegame); //if a field doesn't exist set it to null
			}
			if(HasField(_internalNameDictionary[Fields.Purchasestate], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Purchasestate]] == DBNull.Value)
			    {
			        SetNull(Fields.Purchasestate);
			    }
			    else
			    {
    				// unless the value is null, set it
					Purchasestate = (Int64)dr[_internalNameDictionary[Fields.Purchasestate]]; 
					UnsetNull(Fields.Purchasestate);
				}
			}
			else
			{
			    _isReadOnly = true; //if a field doesn't exist then this is a partial load and is therefore read only
				SetNull(Fields.Purchasestate); //if a field doesn't exist set it to null
			}
			if(_concurrency != 0)
			{
			    _concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Checks whether the reader has a column with the given name.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks whether the row's table has a column with the given name.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// This method loads the table from the database based on the id. To do a full
		/// table load loop through the recordset using the constructor:
		/// new Gaming_game_owned(DataRow dr).
		/// It can also be used to refresh data in the object if something changed between
		/// when the object was created and when this method was called. It does not cause
		/// an update in the database.
		/// </summary>
		/// <param name="id">Int64</param>
		protected void Get(Int64 id, List<Fields> fields) 
		{
		    string columns = "[id],";
		    if (fields == null || fields.Count == 0)
		    {
		        columns = "*";
		    }
		    else
		    {
		        foreach (Fields f in fields)
		        {
		            columns += "[" + _internalNameDictionary[f] + "],";
		        }
		        columns = columns.TrimEnd(',');
		    }
            string sqlStatement = "SELECT " + columns + " FROM [" + LayerGenTableName + "] WHERE " + LayerGenPrimaryKey + "=" + id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
				cmd.Connection = conn;

				try 
				{
					using(SqliteDataReader dr = cmd.ExecuteReader()) 
					{
						if(!dr.HasRows) 
						{
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with " + LayerGenPrimaryKey + " of " + id);
						}
						while(dr.Read()) 
						{
							Id = (Int64)dr[LayerGenPrimaryKey]; 
							UnsetNull(Fields.Id);
							if(!HasField("id_game", dr) || dr.IsDBNull(dr.GetOrdinal("id_game")))
							{
							    SetNull(Fields.Id_game);
							}
							else
							{
							    // unless the value is null, set it
								Id_game = (Int64)dr["id_game"]; 
								UnsetNull(Fields.Id_game);
							}
							if(!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
							{
							    SetNull(Fields.Id_savegame);
							}
							else
							{
							    // unless the value is null, set it
								Id_savegame = (Int64)dr["id_savegame"]; 
								UnsetNull(Fields.Id_savegame);
							}
							if(!HasField("purchasestate", dr) || dr.IsDBNull(dr.GetOrdinal("purchasestate")))
							{
							    SetNull(Fields.Purchasestate);
							}
							else
							{
							    // unless the value is null, set it
								Purchasestate = (Int64)dr["purchasestate"]; 
								UnsetNull(Fields.Purchasestate);
							}
						}
						if(_concurrency != 0) 
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				} 
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			_isDirty = false;
		}

        /// <summary>
        /// This method loads the table from the database based on the id. To do a full
        /// table load loop through the recordset using the constructor:
        /// new Gaming_game_owned(DataRow dr).
        /// </summary>
        /// <param name="id">Int64</param>
        private void Get(Int64 id)
        {
            Get(id, null);
        }

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		public void SetNull(Fields field)
		{
			_isDirty = true; //this is so that if you set it to null it will update in the database
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

        /// <summary>
        /// Sets all fields to null.
        /// </summary>
        private void ResetToDefault()
        {

            // Set the null values
            _nullDictionary[Fields.Id_game] = true;
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Purchasestate] = true;
            _oldPrimaryKeyValue = _id; //we need this to locate the row to be updated later in case they changed the primary key
        }

		/// <summary>
		/// Deletes this instance in the database. Uses the current primary key value.
		/// To be safe, make sure your object is up to date when you call a Delete. Blows away all values in the object.
		/// </summary>
		public void Delete()
		{
			string sqlStatement = "DELETE FROM [" + LayerGenTableName + "] WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand( ))
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
				try 
				{
					cmd.ExecuteNonQuery();
				} 
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

        /// <summary>
        /// Saves this instance to the database based on whether it is dirty and already exists or isnew.
        /// Will check whether the row is out of sync if the Concurrency option is set.
        /// </summary>
        /// <remarks>Throws ReadOnlyException</remarks>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
		/// Saves this instance to the database based on whether it is dirty and already exists or isnew.
        /// Will check whether the row is out of sync if the Concurrency option is set.
		/// </summary>
        /// <param name="forceSave">Set to true to force a save even if it's read-only.</param>
        /// <remarks>Throws ReadOnlyException</remarks>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }
            else if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
            }
            else if (!_isUpdate)
            {
                string sqlStatement = "INSERT INTO [" + LayerGenTableName + "] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sqlStatement;
                        cmd.Parameters.Add(IsNull(Fields.Id_game) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_game });
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _purchasestate });
                        object obj = cmd.ExecuteScalar();
                        _id = (Int64)obj;
                        _oldPrimaryKeyValue = _id; //we need this to locate the row to be updated later in case they changed the primary key
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != 0)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                    
                }
            }
            else
            {
                string sqlStatement = "UPDATE [" + LayerGenTableName + "] SET [id_game]=@val1,[id_savegame]=@val2,[purchasestate]=@val3 WHERE " + LayerGenPrimaryKey + "=@val4";
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sqlStatement;
                    cmd.Parameters.Add(IsNull(Fields.Id_game) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_game });
                    cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame });
                    cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _purchasestate });
                    cmd.Parameters.AddWithValue("@val4", this._oldPrimaryKeyValue);

                    //concurrency check
                    if (_concurrency != 0 && !IsDataEqual())
                    {
                        throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id; //we need this to locate the row to be updated later in case they changed the primary key
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != 0)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }

                }
            }
        }

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0, j = 1;
			var parameters = new Dictionary<string, string>();
			foreach (var item in sqlParams)
			{
				if (item is string)
				{
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					parameters.Add("@val" + j, (string)item);
					j++;
				}
				else
				{
					sql = sql.Replace("{" + i + "}", Convert.ToString(item, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}			
			
			var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (var item in parameters)
				{
					cmd.Parameters.AddWithValue(item.Key, item.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}
		
        /// <summary>
        /// Gets a DataTable with all rows from the table.
        /// </summary>
        internal static DataTable GetAll()
        {
            string sqlStatement = "SELECT * FROM [" + LayerGenTableName + "]";
			return GetBySqlStatement(sqlStatement);
        }

		private byte[] GetSerializedObject(Gaming_game_owned cls)
		{
		    byte[] id = ObjectToByteArray(cls.Id);
		    byte[] id_game = ObjectToByteArray(cls.Id_game);
		    byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
		    byte[] purchasestate = ObjectToByteArray(cls.Purchasestate);
		    byte[] returnObject = new byte[id.Length + id_game.Length + id_savegame.Length + purchasestate.Length];
		    Array.Copy(id, 0, returnObject, 0, id.Length);
		    Array.Copy(id_game, 0, returnObject, 0 + id.Length, id_game.Length);
		    Array.Copy(id_savegame, 0, returnObject, 0 + id.Length + id_game.Length, id_savegame.Length);
		    Array.Copy(purchasestate, 0, returnObject, 0 + id.Length + id_game.Length + id_savegame.Length, purchasestate.Length);
		    return returnObject;
		}

		protected bool IsDataEqual()
		{
			DAO.Gaming_game_owned cls = new DAO.Gaming_game_owned(Id);
			byte[] csvBytes = _concurrencyArray;
			byte[] dbBytes = GetSerializedObject(cls);
			if (csvBytes.Length != dbBytes.Length)
			{
				return false;
			}
			for (int i = 0; i < csvBytes.Length; i++)
			{
				if (csvBytes[i] != dbBytes[i])
				{
					return false;
				}
			}
			return true;
		}
		
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
				return new byte[0];
			
			return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
		}

		#endregion

        #region Class Members
        private Int64 _id;
        private Int64 _id_game;
        private Int64 _id_savegame;
        private Int64 _purchasestate;
        private bool _isDirty;//this is used to track state
        private readonly string _connectionString;
        protected bool _isUpdate;//this is used to track state
        private bool _isReadOnly;//this is used to turn it into a readonly instance if this business object succeeds a partial-load dao.
		private readonly string ConnectionString = Universal.GetConnectionString();
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
        private readonly Dictionary<Fields, bool> _nullDictionary;
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        private Int64 _oldPrimaryKeyValue;
		#endregion
    }
}
