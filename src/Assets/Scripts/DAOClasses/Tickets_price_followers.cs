/*
 * Maps rows of the SQLite table tickets_price_followers to an abstract entity holding an id and
 * three long columns, plus a static helper that builds the connection string. Each constructor
 * either starts an unsaved object or loads one through Get (by id, optionally only some columns)
 * or Fill (from a DataRow). Property setters mark the object dirty and clear that field's null
 * flag, and Save then inserts or updates depending on _isUpdate, writing DBNull for any field
 * still flagged null. When a concurrency option other than Ignore is chosen, a byte snapshot of
 * the field values is taken after each load and save and compared with a freshly built copy before
 * an update. Every command runs on the connection returned by DAO.SingletonConnection for the path
 * built in Universal.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using Fields = DAO.Tickets_price_followers.Fields;

namespace DAOData
{
	[Serializable()]
	public abstract class Tickets_price_followers
	{
		protected const string LayerGenTableName = "tickets_price_followers";
		protected const string LayerGenTableNameDelimited = "[tickets_price_followers]";
		private const string LayerGenFieldNames = "[minimum_followers],[percentage_sold],[price]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		/// <summary>
		/// Column name Get reads the key from, so a partial Get must always select it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private long _minimum_followers;
		private long _price;
		private long _percentage_sold;

		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a successful load or
		/// save; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		
		/// <summary>
		/// Chooses INSERT (false) or UPDATE (true) in Save; it becomes true after the first
		/// successful insert and false again after Delete.
		/// </summary>
		protected bool _isUpdate;		
		// Added for Read Only Fetch...
		private bool _isReadOnly;

		// Added for Concurrency
		private byte[] _concurrencyArray;
		/// <summary>
		/// Readonly, so the concurrency mode is fixed by the constructor for the object's lifetime.
		/// </summary>
		private readonly DAO.Tickets_price_followers.ConcurrencyOptions _concurrency;

		// Added to maintain pre and post save variables
		private readonly Dictionary<DAO.Tickets_price_followers.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name; Fill, Get and IsNull-driven lookups index it
		/// directly, so a new field needs an entry here and in _nullDictionary or lookups throw
		/// KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<DAO.Tickets_price_followers.Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor body, so this value is already set when
		/// each constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Starts a new, unsaved object: all fields flagged null, _isUpdate false so the first Save
		/// inserts, and the old key is 0.
		/// </summary>
		protected Tickets_price_followers()
		{
			// Set Defaults
			_concurrency = DAO.Tickets_price_followers.ConcurrencyOptions.Ignore;
			
			_isUpdate = false;			
			_isDirty=false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};


			// _id is still its default of 0 here.
			_oldPrimaryKeyValue=_id;
		}
	
		protected Tickets_price_followers(long id)
		{
			// Set Defaults
			_concurrency = DAO.Tickets_price_followers.ConcurrencyOptions.Ignore;
			
			_isUpdate = true;			
			_isDirty=false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};

			// Loads every column; the Id setter inside Get marks the object dirty, but Get clears
			// _isDirty again before returning.
			Get(id);
			
			_oldPrimaryKeyValue=_id;
		}
	
		protected Tickets_price_followers(long id, List<DAO.Tickets_price_followers.Fields> fields)
		{
			// Set Defaults
			_concurrency = DAO.Tickets_price_followers.ConcurrencyOptions.Ignore;
		
			_isUpdate = true;			
			_isDirty=false;
			// A non-empty column list means only some fields are loaded, so Save refuses to write
			// unless forced; a null or empty list loads all columns and stays writable.
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};

			Get(id, fields);
			
			_oldPrimaryKeyValue=_id;
		}
		
		
		/// <summary>
		/// Unlike the other constructors this one does not initialize _isDirty before Fill, and the
		/// setters Fill calls set it to true, so it is cleared afterwards.
		/// </summary>
		protected Tickets_price_followers(DataRow dr) {
			_concurrency = DAO.Tickets_price_followers.ConcurrencyOptions.Ignore;
		
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};


			// Any column missing from the row's table makes Fill mark the object read-only.
			Fill(dr);
			
			_isDirty=false;
			_oldPrimaryKeyValue=_id;
		}
				
		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency mode; no snapshot is
		/// taken until a load or insert happens.
		/// </summary>
		protected Tickets_price_followers(DAO.Tickets_price_followers.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = false;			
			_isDirty=false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};


			_oldPrimaryKeyValue=_id;
		}

		protected Tickets_price_followers(long id,DAO.Tickets_price_followers.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = true;			
			_isDirty=false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};

			Get(id);
			
			_oldPrimaryKeyValue=_id;
		}
	
		/// <summary>
		/// With a non-Ignore mode and a partial field list, the snapshot taken in Get includes the
		/// unloaded fields at their default 0.
		/// </summary>
		protected Tickets_price_followers(long id, List<DAO.Tickets_price_followers.Fields> fields, DAO.Tickets_price_followers.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = true;			
			_isDirty=false;
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};

			Get(id, fields);
			
			_oldPrimaryKeyValue=_id;
		}

		protected Tickets_price_followers(DataRow dr, DAO.Tickets_price_followers.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;


			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, bool>
			{
				{DAO.Tickets_price_followers.Fields.Id, true},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, true},
				{DAO.Tickets_price_followers.Fields.Price, true},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Tickets_price_followers.Fields, string>
			{
				{DAO.Tickets_price_followers.Fields.Id, "id"},
				{DAO.Tickets_price_followers.Fields.Minimum_followers, "minimum_followers"},
				{DAO.Tickets_price_followers.Fields.Price, "price"},
				{DAO.Tickets_price_followers.Fields.Percentage_sold, "percentage_sold"},
			};

			Fill(dr);
			
			_isDirty=false;
			_oldPrimaryKeyValue=_id;
		}

		#region Public Properties
		/// <summary>
		/// The setter is protected; changing Id does not affect which row an UPDATE targets until
		/// after that save, since the WHERE uses _oldPrimaryKeyValue.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set {_id=value;_isDirty=true;}
		}
		
		public virtual long Minimum_followers
		{
			get { return _minimum_followers; }
			// Assigning any value, including 0, clears the null flag, so Save writes the number
			// rather than NULL; only SetNull makes it NULL again.
			set 
			{ 
				_minimum_followers=value;
				_isDirty = true;
				UnsetNull(Fields.Minimum_followers);
			}
		}
		
		public virtual long Price
		{
			get { return _price; }
			set 
			{ 
				_price=value;
				_isDirty = true;
				UnsetNull(Fields.Price);
			}
		}
		
		public virtual long Percentage_sold
		{
			get { return _percentage_sold; }
			set 
			{ 
				_percentage_sold=value;
				_isDirty = true;
				UnsetNull(Fields.Percentage_sold);
			}
		}
		
		#endregion

		/// <summary>
		/// Copies the four columns out of a DataRow: a DBNull value flags the field null, a missing
		/// column flags it null and also makes the object read-only. The cast requires values boxed
		/// as Int64; another type throws InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{

			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					// Goes through the property so the dirty flag is set; constructors using Fill
					// clear it afterwards.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Minimum_followers], dr))
			{
				if (dr[_internalNameDictionary[Fields.Minimum_followers]] == DBNull.Value)
					SetNull(Fields.Minimum_followers);
				else
				{
					Minimum_followers = ((long)dr[_internalNameDictionary[Fields.Minimum_followers]]);
					UnsetNull(Fields.Minimum_followers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Minimum_followers);
			}

			if (HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
					SetNull(Fields.Price);
				else
				{
					Price = ((long)dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}

			if (HasField(_internalNameDictionary[Fields.Percentage_sold], dr))
			{
				if (dr[_internalNameDictionary[Fields.Percentage_sold]] == DBNull.Value)
					SetNull(Fields.Percentage_sold);
				else
				{
					Percentage_sold = ((long)dr[_internalNameDictionary[Fields.Percentage_sold]]);
					UnsetNull(Fields.Percentage_sold);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Percentage_sold);
			}

			// The snapshot is taken after all fields are set so it matches what Save and
			// IsDataEqual later serialize.
			if (_concurrency != DAO.Tickets_price_followers.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan over the reader's columns by exact, case-sensitive name; it is called once
		/// per field per row read in Get.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; ++i)
				if (reader.GetName(i) == fieldName)
					return true;

			return false;
		}

		/// <summary>
		/// Column lookup on the row's table, used by Fill.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the select list from the requested fields, always starting with [id] because the
		/// loop below reads the key unconditionally. Example: fields [Price, Minimum_followers]
		/// gives "[id],[price],[minimum_followers]," and TrimEnd drops the trailing comma; a null
		/// or empty list selects *.
		/// </summary>
		protected void Get(long id, List<DAO.Tickets_price_followers.Fields> fields)
		{				
			string sql = "[id],";
			
			if ((fields == null) || (fields.Count == 0))
			{
				sql = "*";
			}
			else
			{	
				foreach (DAO.Tickets_price_followers.Fields f in fields)
				{	  
					sql += "[" + _internalNameDictionary[f] + "],";
				}
				sql = sql.TrimEnd(new Char[] { ',' });
			}

			// The id is a long, so concatenating it yields only digits and a possible minus sign.
			string select = @"SELECT " + sql + @" FROM [tickets_price_followers] WHERE id=" + id;
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = select;
				cmd.Connection = cn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This throw is inside the try below, so callers receive an Exception
						// carrying the SQL text with the RowNotFoundException as its
						// InnerException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("tickets_price_followers: Could not find row with id of " + id);

						// Id is unique, so the loop runs once for an existing row.
						while (reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];			// Update Primary Key
							UnsetNull(Fields.Id);

							// A column left out of a partial select is treated the same as a NULL
							// value and flagged null.
							if (HasField("minimum_followers", reader) && (!reader.IsDBNull(reader.GetOrdinal("minimum_followers"))))
							{
								Minimum_followers = (long)reader["minimum_followers"];
								UnsetNull(Fields.Minimum_followers);
							}
							else
								SetNull(Fields.Minimum_followers);

							if (HasField("price", reader) && (!reader.IsDBNull(reader.GetOrdinal("price"))))
							{
								Price = (long)reader["price"];
								UnsetNull(Fields.Price);
							}
							else
								SetNull(Fields.Price);

							if (HasField("percentage_sold", reader) && (!reader.IsDBNull(reader.GetOrdinal("percentage_sold"))))
							{
								Percentage_sold = (long)reader["percentage_sold"];
								UnsetNull(Fields.Percentage_sold);
							}
							else
								SetNull(Fields.Percentage_sold);

						}

						// Resets the dirty flag the property setters raised while loading, so a
						// freshly loaded object does not write back on Save.
						_isDirty = false;
						if (_concurrency != DAO.Tickets_price_followers.ConcurrencyOptions.Ignore)  // Store off concurrency array
						{
							_concurrencyArray = GetSerializedObject(this);
						}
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
		
		
		/// <summary>
		/// Does not touch _isDirty; callers that change data set it themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field]=false;
		}
	
		/// <summary>
		/// Marks the object dirty so the next Save writes DBNull for this field even if nothing
		/// else changed; the stored value is kept but ignored while the flag is set.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty=true;
			_nullDictionary[field]=true;
		}
		
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Only the null flags are reset; the in-memory values and _id are left as they were, and
		/// the old key becomes the deleted row's id.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Minimum_followers] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Percentage_sold] = true;
			_oldPrimaryKeyValue=_id;
		}
		/// <summary>
		/// Deletes the row with the current _id, then turns the object back into an unsaved one:
		/// the next Save after setting fields inserts a new row, sending NULL for any field not set
		/// again.
		/// </summary>
		public void Delete()
		{
			string delete = "DELETE FROM [tickets_price_followers] WHERE [id]=" + _id;
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = delete;
				try
				{
				// Executes even if no row has that id; a zero-row delete is not reported here.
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

		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Returns without touching the database when nothing changed; forceSave only bypasses the
		/// read-only check, not the dirty check.
		/// </summary>
		public void Save(bool forceSave)
		{		
			if (!_isDirty) { return; }

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("tickets_price_followers is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{					
				// Both statements run in one command; ExecuteScalar returns the value of the final
				// SELECT, the rowid SQLite assigned to the new row.
				string insertSql = @"INSERT INTO [tickets_price_followers] ([minimum_followers],[percentage_sold],[price]) " +
                    @"VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);

				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = insertSql;

			// Parameter names follow the column order of the INSERT, not the order of the
			// properties, so percentage_sold is @val2 and price is @val3.
			cmd.Parameters.Add(IsNull(Fields.Minimum_followers) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _minimum_followers });			

			cmd.Parameters.Add(IsNull(Fields.Percentage_sold) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _percentage_sold });			

			cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _price });			


						object o = cmd.ExecuteScalar();
						// The cast needs the scalar boxed as Int64.
						_id = (long)o;
						
						_oldPrimaryKeyValue = _id;	// May have been changed after we are done.
						
						_isUpdate = true;
						_isDirty=false;
						if (_concurrency != DAO.Tickets_price_followers.ConcurrencyOptions.Ignore)   // Store off concurrency array
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} 
					catch (Exception ex)
					{
						// A "disk full" error is detected by its message text and handed to
						// SqliteDatabase.HandleDiskFullException, which is not rethrown here; the
						// object stays dirty and unsaved. Any other error is wrapped with the SQL
						// text.
						if (ex.Message.Contains("is full"))
						{
						  SqliteDatabase.HandleDiskFullException((SqliteException) ex);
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
				string updateSql = @"UPDATE [tickets_price_followers] SET [minimum_followers]=@val1,[percentage_sold]=@val2,[price]=@val3 WHERE id=@val4";
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = updateSql;

			cmd.Parameters.Add(IsNull(Fields.Minimum_followers) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _minimum_followers });			

			cmd.Parameters.Add(IsNull(Fields.Percentage_sold) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _percentage_sold });			

			cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _price });			

						// Uses the key from the last load or save, not the current Id.
						cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
						
						// For concurrency
						if (_concurrency != DAO.Tickets_price_followers.ConcurrencyOptions.Ignore)  
						{
							// This check runs outside the try below, so an OutOfSyncException
							// reaches the caller unwrapped and the UPDATE is never executed.
							if (!IsDataEqual())
								throw new DAO.OutOfSyncException("tickets_price_followers: Row is out of sync with database! Changes not written to database!");
						}
						
						try
						{
						// An UPDATE matching no row still succeeds here and the object is marked
						// clean.
						cmd.ExecuteNonQuery();

						_oldPrimaryKeyValue = _id;	// May have been changed after we are done.

						_isUpdate = true;
						_isDirty=false;
						if (_concurrency != DAO.Tickets_price_followers.ConcurrencyOptions.Ignore)   // Store off concurrency array
						{
							_concurrencyArray = GetSerializedObject(this);
						}
						}
						catch (Exception ex)
						{
							if (ex.Message.Contains("is full"))
							{
							  SqliteDatabase.HandleDiskFullException((SqliteException) ex);
							}
							else
							{
							throw new Exception("SQL: " + cmd.CommandText, ex);
							}
						}
				}
			}
		}

		/// <summary>
		/// Returns the whole table as a DataTable, or null if the adapter produced no table.
		/// </summary>
		internal static DataTable GetAll() {

			string selectSql = "SELECT * FROM [tickets_price_followers]";
			return GetBySqlStatement(selectSql);
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {

			int counter = 0;
			int counter2 = 1;
			Dictionary<string, string> dict = new Dictionary<string, string>();
			// Iterate through SQL Parameters

			foreach (object obj in sqlParams)
			{
				// A null argument is not a string, so it takes the else branch and is substituted
				// as an empty string.
				if (obj is string)
				{
					// Parameter Qualifier [ '{x}' ] so we single quote the string
					sql = sql.Replace("'{" + counter + "}'", "@val" + counter2);
					// Parameter Qualifier [ {x} ] so we DO NOT single quote the string
					sql = sql.Replace("{" + counter + "}", "@val" + counter2);
					dict.Add("@val" + counter2, (string)obj);
					++counter2;
				}
				else
				{
					sql = sql.Replace("{" + counter + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				counter += 1;
			}
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> kvp in dict)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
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
			// Reached only when the fill produced no table.
			return null;
		}
		/// <summary>
		/// Each long converts to 8 bytes through ObjectToByteArray, so the snapshot is 32 bytes
		/// laid out as id, minimum_followers, price, percentage_sold. Null flags are not included,
		/// so a NULL column and a stored 0 serialize identically.
		/// </summary>
		private byte[] GetSerializedObject(Tickets_price_followers cls)
		{
			byte[] all1 = ObjectToByteArray(cls.Id);
			byte[] minimum_followers1 = ObjectToByteArray(cls.Minimum_followers);
			byte[] price1 = ObjectToByteArray(cls.Price);
			byte[] percentage_sold1 = ObjectToByteArray(cls.Percentage_sold);

			byte[] combinedArray = new byte[all1.Length + minimum_followers1.Length + price1.Length + percentage_sold1.Length];

			Array.Copy(all1, 0, combinedArray, 0, all1.Length);
			Array.Copy(minimum_followers1, 0, combinedArray, 0 + all1.Length, minimum_followers1.Length);
			Array.Copy(price1, 0, combinedArray, 0 + all1.Length + minimum_followers1.Length, price1.Length);
			Array.Copy(percentage_sold1, 0, combinedArray, 0 + all1.Length + minimum_followers1.Length + price1.Length, percentage_sold1.Length);

			return combinedArray;
		}

		/// <summary>
		/// Builds a new DAO.Tickets_price_followers from the current Id, serializes it the same way
		/// and compares it byte by byte with the snapshot taken at the last load or save; any
		/// difference returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Uses Id rather than _oldPrimaryKeyValue, so the comparison follows the current key.
			DAO.Tickets_price_followers objCurrentValues = new DAO.Tickets_price_followers(Id);			
			byte[] newConcurrency = _concurrencyArray;
			byte[] oldConcurrency = GetSerializedObject(objCurrentValues);

			if (newConcurrency.Length != oldConcurrency.Length)
				return false;

			for (int i = 0; i < newConcurrency.Length; ++i)
			{
				if (newConcurrency[i] != oldConcurrency[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Convert.ToInt64 followed by BitConverter.GetBytes yields 8 bytes in the machine's byte
		/// order; the null branch returns an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
				return new byte[0];

			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}

	}

    public static class Universal
    {
        public static string GetConnectionString()
        {
            // The path is wrapped in double quotes so it may contain spaces or semicolons; journal
            // mode=Memory keeps SQLite's rollback journal in memory instead of in a file next to
            // the database.
            return @"data source=""" + DAO.SQL.DBPATH + @""";journal mode=Memory";
        }
    }
}
