#pragma warning disable 1591

namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Mono.Data.Sqlite;
	using DAO;
	using Fields = DAO.Cocina_utensilio_skill.Fields;
	using ConcurrencyOptions = DAO.Cocina_utensilio_skill.ConcurrencyOptions;

	/// <summary>
	/// The base class for <see cref="Cocina_utensilio_skill"/> that 
	/// represents the Data Access Object for the &apos;cocina_utensilio_skill&apos; table.
	/// </summary>
	[System.Serializable]
	public abstract class Cocina_utensilio_skill
	{
		#region Table Name Declaration
		
		/// <summary>
		/// The name of the Layergen table associated with this class.
		/// </summary>
		protected const string LayerGenTableName = "cocina_utensilio_skill";
		
		/// <summary>
		/// The name of the Layergen table delimited for SQL.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_skill]";
		
		#endregion

		#region Fields Declaration

		/// <summary>
		/// A comma delimited string of all the fields.
		/// </summary>
		private const string LayerGenFieldNames = "[id_skill],[id_utensilio],[skill_amount],[skill_bonus]";
		
		/// <summary>
		/// A comma delimited string used for @param in the INSERT statement.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";

		/// <summary>
		/// The name of the primary key field.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private long _id_utensilio;
		private long _id_skill;
		private float _skill_amount;
		private long _skill_bonus;
		private bool _isDirty;

		/// <summary>
		/// The connection string used by this instance.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// Indicates whether the record is new or not.
		/// </summary>
		protected bool _isUpdate;
		
		/// <summary>
		/// A flag that indicates whether this record is in read-only mode.
		/// </summary>
		private bool _isReadOnly;

		/// <summary>
		/// A array of bytes containing a serialized class when using optimistic concurrency
		/// to determine if data is sync'd.
		/// </summary>
		private byte[] _concurrencyArray;

		/// <summary>
		/// The type of concurrency-checking to perform when saving.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		/// <summary>
		/// The record states for each database value.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;

		/// <summary>
		/// The database table field internal names.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// The primary key value as last loaded or saved.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// The connection string from the application settings.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion

		#region Constructors
	    
		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor is used by the DAO Factory when retrieving a 
		/// List&lt;Cocina_utensilio_skill&gt; using one of the Get methods.
		/// </remarks>
		protected Cocina_utensilio_skill()
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate    = false;
			this._isDirty     = false;
			this._isReadOnly  = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };


			// Database ops not done till Save() method is called.
			_oldPrimaryKeyValue = this._id;
		}


		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using 
		/// the primary key.
		/// </summary>
		protected Cocina_utensilio_skill(long id)
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate    = true;
             this._isDirty     = false;
             this._isReadOnly  = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Get(id); 
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using 
		/// the primary key and load a subset of available fields.
		/// </summary>
		protected Cocina_utensilio_skill(long id, List<Fields> fields)
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate    = true;
            this._isDirty     = false;
            this._isReadOnly  = fields != null && fields.Count > 0;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Get(id, fields); 
			_oldPrimaryKeyValue = _id;
		}
		
		
		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using a DataRow.
		/// </summary>
		/// <param name="dr">The row.</param>
		protected Cocina_utensilio_skill(DataRow dr)
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate = true;
            this._isReadOnly = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class.
		/// </summary>
		/// <param name="concurrency">The concurrency option.</param>
		/// <remarks>
		/// This constructor is used by the DAO Factory when retrieving a 
		/// List&lt;Cocina_utensilio_skill&gt; using one of the Get methods.
		/// </remarks>
		protected Cocina_utensilio_skill(ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate    = false;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };


			// Database ops not done till Save() method is called.
			_oldPrimaryKeyValue = this._id;
		}


		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using 
		/// the primary key and concurrency option.
		/// </summary>
		protected Cocina_utensilio_skill(long id, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate    = true;
            this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Get(id); 
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using 
		/// the primary key and concurrency option and load a subset of available fields.
		/// </summary>
		protected Cocina_utensilio_skill(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate    = true;
            this._isDirty = false;
			this._isReadOnly = fields != null && fields.Count > 0;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Get(id, fields); 
			_oldPrimaryKeyValue = _id;
		}
		
		
		/// <summary>
		/// Initializes an instance of the <see cref="Cocina_utensilio_skill"/> class using a DataRow and concurrency option.
		/// </summary>
		/// <param name="dr">The row.</param>
		/// <param name="concurrency">The concurrency option.</param>
		protected Cocina_utensilio_skill(DataRow dr, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
            this._isReadOnly = false;
			this._connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{ Fields.Id, true },
				{ Fields.Id_utensilio, true },
				{ Fields.Id_skill, true },
				{ Fields.Skill_amount, true },
				{ Fields.Skill_bonus, true } };

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Id_utensilio, "id_utensilio" }, 
				{ Fields.Id_skill, "id_skill" }, 
				{ Fields.Skill_amount, "skill_amount" }, 
				{ Fields.Skill_bonus, "skill_bonus" } };

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#endregion

		#region Public Properties
		#region Table Field Properties

		/// <summary>
		/// Gets or sets the value for id.
		/// </summary>
		/// <value>The id.</value>
		public virtual long Id
		{
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}

		/// <summary>
		/// Gets or sets the value for id_utensilio.
		/// </summary>
		/// <value>The id_utensilio.</value>
		public virtual long Id_utensilio
		{
			get { return _id_utensilio; }
			set { _id_utensilio = value; _isDirty = true; UnsetNull(Fields.Id_utensilio); }
		}

		/// <summary>
		/// Gets or sets the value for id_skill.
		/// </summary>
		/// <value>The id_skill.</value>
		public virtual long Id_skill
		{
			get { return _id_skill; }
			set { _id_skill = value; _isDirty = true; UnsetNull(Fields.Id_skill); }
		}

		/// <summary>
		/// Gets or sets the value for skill_amount.
		/// </summary>
		/// <value>The skill_amount.</value>
		public virtual float Skill_amount
		{
			get { return _skill_amount; }
			set { _skill_amount = value; _isDirty = true; UnsetNull(Fields.Skill_amount); }
		}

		/// <summary>
		/// Gets or sets the value for skill_bonus.
		/// </summary>
		/// <value>The skill_bonus.</value>
		public virtual long Skill_bonus
		{
			get { return _skill_bonus; }
			set { _skill_bonus = value; _isDirty = true; UnsetNull(Fields.Skill_bonus); }
		}

		#endregion
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Loads the object from a DataRow.
		/// </summary>
		/// <param name="dr">The DataRow.</param>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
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
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Id_utensilio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_utensilio]] == DBNull.Value)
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

			if (HasField(_internalNameDictionary[Fields.Id_skill], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_skill]] == DBNull.Value)
				{
					SetNull(Fields.Id_skill);
				}
				else
				{
					Id_skill = (long)dr[_internalNameDictionary[Fields.Id_skill]];
					UnsetNull(Fields.Id_skill);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_skill);
			}

			if (HasField(_internalNameDictionary[Fields.Skill_amount], dr))
			{
				if (dr[_internalNameDictionary[Fields.Skill_amount]] == DBNull.Value)
				{
					SetNull(Fields.Skill_amount);
				}
				else
				{
					Skill_amount = Convert.ToSingle(dr[_internalNameDictionary[Fields.Skill_amount]]);
					UnsetNull(Fields.Skill_amount);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Skill_amount);
			}

			if (HasField(_internalNameDictionary[Fields.Skill_bonus], dr))
			{
				if (dr[_internalNameDictionary[Fields.Skill_bonus]] == DBNull.Value)
				{
					SetNull(Fields.Skill_bonus);
				}
				else
				{
					Skill_bonus = (long)dr[_internalNameDictionary[Fields.Skill_bonus]];
					UnsetNull(Fields.Skill_bonus);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Skill_bonus);
			}

			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Determines whether the data reader contains a field.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <param name="reader">The data reader.</param>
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
		/// Determines whether the DataRow's table contains a field.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <param name="row">The DataRow.</param>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		 
		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="fields">Table fields to load.</param>
		protected void Get(long id, List<Fields> fields)
		{
			var fieldOptions = "[id],";
			
			// Build the field options to be used in the query string.
			if (fields == null || fields.Count == 0)
			{
				fieldOptions = "*";
			}
			else
			{
				foreach (var f in fields)
				{
					fieldOptions += string.Format("[{0}],", _internalNameDictionary[f]);
				}
				
				fieldOptions = fieldOptions.TrimEnd(',');
			}
			
			string sqlQuery = string.Format("SELECT {0} FROM [cocina_utensilio_skill] WHERE id={1}",
				fieldOptions, id);
			
			var conn = SingletonConnection.getConnection( _connectionString );
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlQuery;
				cmd.Connection = conn;
				try
				{
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					if (!reader.HasRows)
					{
						throw new RowNotFoundException("cocina_utensilio_skill: Could not find row with id of " + id);
					}
					else
					{
						while (reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
							if (!HasField("id_utensilio", reader) || reader.IsDBNull(reader.GetOrdinal("id_utensilio")))
							{
								SetNull(Fields.Id_utensilio);
							}
							else
							{
								Id_utensilio = (long)reader["id_utensilio"];
								UnsetNull(Fields.Id_utensilio);
							}

							if (!HasField("id_skill", reader) || reader.IsDBNull(reader.GetOrdinal("id_skill")))
							{
								SetNull(Fields.Id_skill);
							}
							else
							{
								Id_skill = (long)reader["id_skill"];
								UnsetNull(Fields.Id_skill);
							}

							if (!HasField("skill_amount", reader) || reader.IsDBNull(reader.GetOrdinal("skill_amount")))
							{
								SetNull(Fields.Skill_amount);
							}
							else
							{
								Skill_amount = Convert.ToSingle(reader["skill_amount"]);
								UnsetNull(Fields.Skill_amount);
							}

							if (!HasField("skill_bonus", reader) || reader.IsDBNull(reader.GetOrdinal("skill_bonus")))
							{
								SetNull(Fields.Skill_bonus);
							}
							else
							{
								Skill_bonus = (long)reader["skill_bonus"];
								UnsetNull(Fields.Skill_bonus);
							}

						}
						
						_isDirty = false;
						
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				} catch (Exception exc) {
					throw new Exception ("SQL: " + cmd.CommandText,exc);
				}
			}
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <param name="id">The id.</param>
		private void Get(long id)
		{
			Get(id, null);
		}

		#endregion

		#region Null Methods
	
		/// <summary>
		/// Marks a field as not to be set to DBNull when saved.
		/// </summary>
		/// <param name="field">The field.</param>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets whether a field should be treated as null in the database.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Gets a value indicating whether a field is to be set to DBNull when saved.
		/// </summary>
		/// <param name="field">The field.</param>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion

		#region Reset methods
		
		/// <summary>
		/// Resets the object back to default values.
		/// </summary>
		private void ResetToDefault()
		{
			this._nullDictionary[Fields.Id_utensilio] = true;
			this._nullDictionary[Fields.Id_skill] = true;
			this._nullDictionary[Fields.Skill_amount] = true;
			this._nullDictionary[Fields.Skill_bonus] = true;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Delete Method

		/// <summary>
		/// Deletes this instance.
		/// </summary>
		/// <remarks>Equivalent to running the SQL statement: DELETE FROM [cocina_utensilio_skill] WHERE [id]=@Id</remarks>
		public void Delete()
		{
			string sqlQuery = "DELETE FROM [cocina_utensilio_skill] WHERE [id]=" + _id;
			var conn = SingletonConnection.getConnection( _connectionString );
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlQuery;
				try {
					cmd.ExecuteNonQuery();
				} catch (Exception exc) {
					throw new Exception ("SQL: " + cmd.CommandText,exc);
				}
			}
			
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion
		
		#region Save Method

		/// <summary>
		/// Saves this instance.
		/// </summary>
		/// <remarks>
		/// This method determines whether to perform an SQL INSERT or UPDATE.
		/// </remarks>
		public void Save()
		{
			this.Save(false);
		}

		/// <summary>
		/// Saves this instance and overrides DAO Layer read-only.
		/// </summary>
		/// <remarks>
		/// This method determines whether to perform an SQL INSERT or UPDATE.
		/// </remarks>
		/// <param name="forceSave">Forces a database save even if table was determined to be in read-only mode.</param>
		public void Save(bool forceSave)
		{
			if (_isDirty == false)
			{
				return;
			}
			

			if (_isReadOnly && forceSave == false)
			{
				throw new DAO.ReadOnlyException("cocina_utensilio_skill is in a read-only state because only partial fields have been loaded!");
			}
			
			if (_isUpdate == false)
			{
				var conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try {
				            cmd.Connection = conn;
	                        cmd.CommandType = CommandType.Text;
						cmd.CommandText = "INSERT INTO [cocina_utensilio_skill] ([id_skill],[id_utensilio],[skill_amount],[skill_bonus]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						cmd.Parameters.Add(IsNull(Fields.Id_skill) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_skill } );
						cmd.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_utensilio } );
						cmd.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _skill_amount } );
						cmd.Parameters.Add(IsNull(Fields.Skill_bonus) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _skill_bonus } );

						object obj = cmd.ExecuteScalar();
						_id = (long)obj;
					
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;
						
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception exc) {
						if (exc.Message.Contains("is full")) 
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception ("SQL: " + cmd.CommandText,exc);
						}
					}
				}
			}
			else
			{
				var conn = SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try {
		                cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [cocina_utensilio_skill] SET [id_skill]=@val1,[id_utensilio]=@val2,[skill_amount]=@val3,[skill_bonus]=@val4 WHERE id=@val5";

                       cmd.Parameters.Add(IsNull(Fields.Id_skill) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_skill } );
                       cmd.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_utensilio } );
                       cmd.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _skill_amount } );
                       cmd.Parameters.Add(IsNull(Fields.Skill_bonus) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _skill_bonus } );
                       cmd.Parameters.AddWithValue("@val5", this._oldPrimaryKeyValue );

					// IF concurrency was choosen, check if data has changed before performing the update.
					if (_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
					{
						throw new OutOfSyncException("cocina_utensilio_skill: Row is out of sync with database! Changes not written to database!");
					}
					
                    try {
	                    cmd.ExecuteNonQuery();
					
					    _oldPrimaryKeyValue = _id;
					
					    _isUpdate = true;
					    _isDirty = false;
					
					    if(_concurrency != ConcurrencyOptions.Ignore)
					    {
						    _concurrencyArray = GetSerializedObject(this);
					    }
                    } catch (Exception exc) {
						if (exc.Message.Contains("is full")) 
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception ("SQL: " + cmd.CommandText,exc);
						}
					}
				
				}
				finally
				{
					if (cmd != null)
						((IDisposable) cmd).Dispose();
				}
			}
		}
		#endregion
		
		#region GetAll Method

		/// <summary>
		/// Gets all records in the DataTable format.
		/// </summary>
		/// <returns>DataTable</returns>
		/// <remarks>
		/// Equivalent to running the SQL statement: SELECT * FROM [cocina_utensilio_skill].
		/// </remarks>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_utensilio_skill]");
		}
		#endregion

		/// <summary>
		/// Gets the data as a DataTable.
		/// </summary>
		/// <param name="sql">The prepared SQL statement to execute.</param>
		/// <remarks>
		/// String arguments are passed to the statement as SQL parameters.
		/// </remarks>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			var queryParams = new Dictionary<string, string>();
			
			foreach (var item in sqlParams) {
				if (item is string) {
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					queryParams.Add("@val" + j, (string)item);
					j++;
				} else {
					sql = sql.Replace("{" + i + "}", Convert.ToString(item, System.Globalization.CultureInfo.InvariantCulture));
				}
				
				i++;
			}
			
			var conn = SingletonConnection.getConnection( Universal.GetConnectionString() );
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (var param in queryParams) {
					cmd.Parameters.AddWithValue(param.Key, param.Value);
				}

				try {
				using (SqliteDataAdapter da = new SqliteDataAdapter())
				using (DataSet ds = new DataSet())
				{
					da.SelectCommand = cmd;
					da.Fill(ds);
					if (ds.Tables.Count > 0) return ds.Tables[0];
				}
				} catch (Exception exc) {
					throw new Exception ("SQL: " + cmd.CommandText,exc);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Preserves the initial state for optimistic concurrency.
		/// </summary>
		/// <param name="cls">The serializable class (this).</param>
		/// <returns>An array of bytes containing the serialized class.</returns>
		private byte[] GetSerializedObject(Cocina_utensilio_skill cls)
		{
			byte[] bytesId = ObjectToByteArray(cls.Id);
			byte[] bytesId_utensilio = ObjectToByteArray(cls.Id_utensilio);
			byte[] bytesId_skill = ObjectToByteArray(cls.Id_skill);
			byte[] bytesSkill_amount = ObjectToByteArray(cls.Skill_amount);
			byte[] bytesSkill_bonus = ObjectToByteArray(cls.Skill_bonus);
			
			byte[] combinedBytes = new byte[bytesId.Length + bytesId_utensilio.Length + bytesId_skill.Length + bytesSkill_amount.Length + bytesSkill_bonus.Length];
			
			Array.Copy(bytesId, 0, combinedBytes, 0, bytesId.Length);
			Array.Copy(bytesId_utensilio, 0, combinedBytes, 0 + bytesId.Length, bytesId_utensilio.Length);
			Array.Copy(bytesId_skill, 0, combinedBytes, 0 + bytesId.Length + bytesId_utensilio.Length, bytesId_skill.Length);
			Array.Copy(bytesSkill_amount, 0, combinedBytes, 0 + bytesId.Length + bytesId_utensilio.Length + bytesId_skill.Length, bytesSkill_amount.Length);
			Array.Copy(bytesSkill_bonus, 0, combinedBytes, 0 + bytesId.Length + bytesId_utensilio.Length + bytesId_skill.Length + bytesSkill_amount.Length, bytesSkill_bonus.Length);
			
			return combinedBytes;
		}

		/// <summary>
		/// Check if the original data still exist in the database.
		/// </summary>
		/// <returns>Returns false if data has changed since the initial load.</returns>
		protected bool IsDataEqual()
		{
			DAO.Cocina_utensilio_skill current = new DAO.Cocina_utensilio_skill(this.Id);
			
			byte[] objArray1 = _concurrencyArray;
			byte[] objArray2 = GetSerializedObject(current);
			
			// Check if array is different sizes
			if (objArray1.Length != objArray2.Length)
			{
				return false;
			}
			
			// Loop through array to determine if data has been changed.
			for (int i = 0; i < objArray1.Length; i++)
			{
				if (objArray1[i] != objArray2[i])
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Converts an object to bytes.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>An array of byte containing the object.</returns>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				return new byte[0];
			}
			
			if (obj is long)
			{
				return BitConverter.GetBytes((long)obj);
			}
			
			if (obj is float)
			{
				return BitConverter.GetBytes((float)obj);
			}
			
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
	}
}

#pragma warning restore 1591
