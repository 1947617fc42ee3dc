/*
 * Maps one row of the SQLite table talent_tree_owned (an id key plus id_talent, id_savegame and
 * rank, all 64-bit integers) onto an object that can be loaded, edited, inserted, updated and
 * deleted. Constructors fill the object either by querying through Get or by copying a DataRow
 * through Fill. They also set _isUpdate, which decides whether a later Save issues INSERT or
 * UPDATE. Setters mark the object dirty and clear a per-field null flag, and Save writes only when
 * dirty, sending null-flagged fields as DBNull. When concurrency checking is on, a byte snapshot
 * of the loaded values is compared with a freshly built copy before each UPDATE.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using Fields = DAO.Talent_tree_owned.Fields;
using ConcurrencyOptions = DAO.Talent_tree_owned.ConcurrencyOptions;

 
namespace DAOData
{
	/// <summary>
	/// The base class for Talent_tree_owned.
	/// </summary>
	[Serializable()]
	public abstract class Talent_tree_owned
	{
		protected const string LayerGenTableName = "talent_tree_owned";
		protected const string LayerGenTableNameDelimited = "[talent_tree_owned]";
		private const string LayerGenFieldNames = "[id_savegame],[id_talent],[rank]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Row key; stays 0 until a load or an INSERT fills it.
        /// </summary>
        private long _id;
		private long _id_talent;
		private long _id_savegame;
		private long _rank;

        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load or a successful
        /// write; Save does nothing while it is false.
        /// </summary>
        private bool _isDirty = false;
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save inserts a new row; true means it updates the row keyed by
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// True when only some columns were loaded, either by a partial Get or by a DataRow lacking
		/// a column; Save then refuses to write unless forced.
		/// </summary>
		private bool _isReadOnly = false;

		// For concurrency support.
		private byte[] _concurrencyArray;
		/// <summary>
		/// Every constructor overwrites this; with Ignore no snapshot is taken and UPDATE runs
		/// without the comparison.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
		
		/// <summary>
		/// Field initializers run before any constructor body, so this value is ready when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Every field starts as null. A setter, Fill or Get clears the flag once a real value is
		/// present, and Save sends DBNull for any field still flagged.
		/// </summary>
		private readonly Dictionary<Fields,bool> _nullDictionary = new Dictionary<Fields,bool>()
		{ { Fields.Id,true }
,{ Fields.Id_talent,true }
,{ Fields.Id_savegame,true }
,{ Fields.Rank,true } };

		/// <summary>
		/// Maps each field to its column name; Fill uses it to look up DataRow columns and Get uses
		/// it to build a partial SELECT list.
		/// </summary>
		private readonly Dictionary<Fields,string> _internalNameDictionary = new Dictionary<Fields,string>()
		{ {Fields.Id, LayerGenPrimaryKey}
,{Fields.Id_talent, "id_talent"}
,{Fields.Id_savegame, "id_savegame"}
,{Fields.Rank, "rank"} };

		/// <summary>
		/// The key that the UPDATE's WHERE clause matches; refreshed after each load and each
		/// successful save.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#region Constructors

		/// <summary>
		/// Creates an unsaved row with all fields null and key 0, so the first Save inserts.
		/// </summary>
		protected Talent_tree_owned()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads the row with this id and all its columns through Get; _isUpdate is set first, so a
		/// later Save updates that row.
		/// </summary>
		protected Talent_tree_owned(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loading a subset of columns makes the object read-only, because an UPDATE would write
		/// the unloaded, null-flagged columns as NULL.
		/// </summary>
		protected Talent_tree_owned(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		
		/// <summary>
		/// _isDirty is cleared after Fill because Fill assigns through the setters, which mark the
		/// object dirty.
		/// </summary>
		protected Talent_tree_owned(DataRow dr)
			{
                _concurrency = ConcurrencyOptions.Ignore;
                
                _isUpdate = true;
                _isReadOnly = false;
                
                _connectionString = ConnectionString;
                Fill(dr);
                _isDirty = false;
				_oldPrimaryKeyValue = _id;
			}
			
		/// <summary>
		/// Same as the parameterless constructor, but with the chosen concurrency mode.
		/// </summary>
		protected Talent_tree_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		protected Talent_tree_owned(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Talent_tree_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the other DataRow constructor; with a mode other than Ignore, Fill also records
		/// the snapshot.
		/// </summary>
		protected Talent_tree_owned(DataRow dr, ConcurrencyOptions concurrency)
			{
                _concurrency = concurrency;
                
                _isUpdate = true;
                _isReadOnly = false;
                
                _connectionString = ConnectionString;
                Fill(dr);
                _isDirty = false;
				_oldPrimaryKeyValue = _id;
			}
			#endregion
				
		#region Public Properties
		
		/// <summary>
		/// The setter is protected and, unlike the other setters, leaves the null flag alone; Fill
		/// and Get clear it themselves.
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			protected set
				{
                    _id = value;
                    _isDirty = true;
				}
		}

		/// <summary>
		/// Each column setter marks the object dirty and clears that field's null flag, so
		/// assigning 0 writes 0 rather than NULL.
		/// </summary>
		public virtual long Id_talent
		{
			get {return _id_talent;}
			set
				{
                    _id_talent = value;
                    _isDirty = true;
					UnsetNull(Fields.Id_talent);
				}
		}

		public virtual long Id_savegame
		{
			get {return _id_savegame;}
			set
				{
                    _id_savegame = value;
                    _isDirty = true;
					UnsetNull(Fields.Id_savegame);
				}
		}

		public virtual long Rank
		{
			get {return _rank;}
			set
				{
                    _rank = value;
                    _isDirty = true;
					UnsetNull(Fields.Rank);
				}
		}
		
		#endregion
		
		#region Public Functions

		/// <summary>
		/// Copies one DataRow into the fields. For each column, DBNull sets the null flag, and a
		/// value is cast to Int64 and assigned. A column absent from the row's table makes the
		/// whole object read-only and leaves the field null-flagged. The cast throws if the column
		/// holds another type.
		/// </summary>
		protected void Fill(DataRow dr)
		{
		
			// Primary Keys
			
			// We need to special case the PK column, as well.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    Id = (Int64) dr[_internalNameDictionary[Fields.Id]];
				    UnsetNull(Fields.Id);
                }
			} else
			{
			    _isReadOnly = true;
			    SetNull(Fields.Id);
			}


			// We need to special case the fields, as well.
			if (HasField(_internalNameDictionary[Fields.Id_talent], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_talent]] == DBNull.Value)
                {
                    SetNull(Fields.Id_talent);
                }
                else
                {
                    Id_talent = (Int64) dr[_internalNameDictionary[Fields.Id_talent]];
				    UnsetNull(Fields.Id_talent);
				}
			} else
			{
			    _isReadOnly = true;
				SetNull(Fields.Id_talent);
			}


			// We need to special case the fields, as well.
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
                {
                    SetNull(Fields.Id_savegame);
                }
                else
                {
                    Id_savegame = (Int64) dr[_internalNameDictionary[Fields.Id_savegame]];
				    UnsetNull(Fields.Id_savegame);
				}
			} else
			{
			    _isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}


			// We need to special case the fields, as well.
			if (HasField(_internalNameDictionary[Fields.Rank], dr))
			{
			    if (dr[_internalNameDictionary[Fields.Rank]] == DBNull.Value)
                {
                    SetNull(Fields.Rank);
                }
                else
                {
                    Rank = (Int64) dr[_internalNameDictionary[Fields.Rank]];
				    UnsetNull(Fields.Rank);
				}
			} else
			{
			    _isReadOnly = true;
				SetNull(Fields.Rank);
			}

			
			
            // The snapshot is taken after all assignments, so it reflects the loaded values.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                // Serialize the class and store the bytes for comparison during saving for optimistic concurrency.
                _concurrencyArray = GetSerializedObject(this);
            }
		}
		
		/// <summary>
		/// Linear scan over the reader's column names with an exact string match.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) 
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the schema of the row's table, so the answer is the same for every row of that
		/// table.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds a SELECT for one id and copies the result into the fields. For example, fields
		/// {Rank} and id 5 give "SELECT [id],[rank] FROM [talent_tree_owned] WHERE id=5", while a
		/// null or empty list selects "*".
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			string sql;
			
			// The key is always selected, so the read loop can assign Id from it.
			string fieldNames = "[id],";
			
			if (fields == null || fields.Count == 0)
				fieldNames = "*" ;
				
			else
			{
				foreach (Fields field in fields)
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				// Drops the trailing comma left by the loop.
				fieldNames = fieldNames.TrimEnd(new[] {','});
			}
			
			sql = "SELECT " + fieldNames + " FROM [talent_tree_owned] WHERE id=" + id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This exception is thrown inside the try, so callers receive the outer
						// Exception carrying the SQL text, with this one as InnerException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("talent_tree_owned: Could not find row with id of " + id);
						
						// If several rows came back, each one overwrites the fields and the last
						// one remains.
						while (reader.Read())
						{
							// Primary Keys

                            Id = (Int64) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);


							
							// Columns left out of a partial SELECT are treated like NULLs.
							if (!HasField("id_talent", reader) || reader.IsDBNull(reader.GetOrdinal("id_talent")))
								SetNull(Fields.Id_talent);
						    else
							{
                                Id_talent = (Int64) reader["id_talent"];
								UnsetNull(Fields.Id_talent);
							}
							

							
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
								SetNull(Fields.Id_savegame);
						    else
							{
                                Id_savegame = (Int64) reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							

							
							if (!HasField("rank", reader) || reader.IsDBNull(reader.GetOrdinal("rank")))
								SetNull(Fields.Rank);
						    else
							{
                                Rank = (Int64) reader["rank"];
								UnsetNull(Fields.Rank);
							}
							

						}
						// Cleared after the loop because the setters above marked the object
						// dirty.
						_isDirty = false;
						
			            if (_concurrency != ConcurrencyOptions.Ignore)
			            {
			                // Serialize the class and store the bytes for comparison during saving for optimistic concurrency.
			                _concurrencyArray = GetSerializedObject(this);
			            }
					}
				}
				catch (Exception e)
				{
					// Any failure, including the not-found case, is rethrown with the SQL text
					// attached.
					throw new Exception("SQL: " + cmd.CommandText, e);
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
		
		/// <summary>
		/// Public so callers can store NULL; marking the object dirty makes the next Save write it.
		/// Only the flag changes, and the field's value is kept.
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
		/// Null-flags the three data columns after a delete; the key's flag and all stored values
		/// are left as they are.
		/// </summary>
		private void ResetToDefault()
		{
			
			_nullDictionary[Fields.Id_talent] = true;
			

			
			_nullDictionary[Fields.Id_savegame] = true;
			

			
			_nullDictionary[Fields.Rank] = true;
			

			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Removes the row matching the current _id, then resets the flags; with _isUpdate false,
		/// the next Save inserts. Example: after Delete, setting Rank = 3 and saving inserts a new
		/// row with rank 3, NULL id_savegame and id_talent, and a new id.
		/// </summary>
		public void Delete()
		{
			string sql;

			sql = "DELETE FROM [talent_tree_owned] WHERE [id]=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
		        {
					cmd.ExecuteNonQuery();
		        }
		        catch (Exception e)
		        {
					throw new Exception("SQL: " + cmd.CommandText, e);
		        }
			}
						
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Saves without forcing, so a read-only object throws.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Returns at once if nothing changed, even when forced. A new object is inserted and
		/// receives its id from last_insert_rowid(); a loaded one is updated through
		/// _oldPrimaryKeyValue. forceSave only bypasses the read-only check.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
				return;

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("talent_tree_owned is in a read-only state because only partial fields have been loaded!");
				
			if (!_isUpdate)
			{
				string sql =
					"INSERT INTO [talent_tree_owned] ([id_savegame],[id_talent],[rank]) " +
					"VALUES (@val1,@val2,@val3); " +
					"SELECT last_insert_rowid();";

				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
					
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
                    {
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;

						// Each field is passed as an Int64 parameter, or as DBNull when its null
						// flag is set.
						cmd.Parameters.Add((IsNull(Fields.Id_savegame)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
						cmd.Parameters.Add((IsNull(Fields.Id_talent)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_talent });
						cmd.Parameters.Add((IsNull(Fields.Rank)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _rank });

						// ExecuteScalar returns the result of the trailing SELECT, which is the
						// new row's id.
						object temp = cmd.ExecuteScalar();
						
						_id = (Int64)temp;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
				        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Serialize the class and store the bytes for comparison during saving for optimistic concurrency.
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
			        catch (Exception e)
			        {
						// An error whose message contains "is full" is cast to SqliteException and
						// passed to HandleDiskFullException instead of being rethrown. The object
						// then stays dirty, with _isUpdate still false.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
			        }
				}
			} 
			else
			{
				string sql =
					"UPDATE [talent_tree_owned] " +
					"SET " +
						"[id_savegame]=@val1,[id_talent]=@val2,[rank]=@val3 " +
					"WHERE id=@val4";

				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
					
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;

					cmd.Parameters.Add((IsNull(Fields.Id_savegame)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add((IsNull(Fields.Id_talent)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_talent });
					cmd.Parameters.Add((IsNull(Fields.Rank)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _rank });

					// Binds the previously loaded key, so the WHERE clause still finds the row
					// even if _id has since changed.
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					
				    // The check runs before execution and outside the try, so OutOfSyncException
				    // reaches the caller unwrapped and nothing is written.
				    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				    {
				        throw new DAO.OutOfSyncException("talent_tree_owned: Row is out of sync with database! Changes not written to database!");
				    }
				    
			        try
			        {
						cmd.ExecuteNonQuery();
					
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
				        if (_concurrency != ConcurrencyOptions.Ignore)
				        {
				            // Serialize the class and store the bytes for comparison during saving for optimistic concurrency.
				            _concurrencyArray = GetSerializedObject(this);
				        }
			        }
			        catch (Exception e)
			        {
						// Same disk-full handling as the INSERT branch; on that path _isDirty
						// stays true.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
			        }
				}
			}
		}
		
		#endregion		
			
		#region Internal Static Functions

        /// <summary>
        /// Returns every row of the table as a DataTable, using GetBySqlStatement with no
        /// arguments.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [talent_tree_owned]");
        }
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int outer = 0, inner = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			foreach (object obj in sqlParams)
			{
				if (obj is string)
				{
					// Replacing the quoted form first removes the quotes, so the parameter name
					// does not end up inside a string literal; "rank='{0}'" with "x" becomes
					// "rank=@val1".
					sql = sql.Replace("'{" + outer + "}'", "@val" + inner);
					sql = sql.Replace("{" + outer + "}", "@val" + inner);
					
					parameters.Add("@val" + inner, (string)obj);
					inner++;
				}
				else
				{
					// Non-string values are written in invariant culture; a null argument becomes
					// an empty string through Convert.ToString.
					sql = sql.Replace("{" + outer + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				// outer counts every argument and inner counts only strings, so @val numbers
				// follow string order. For example, arguments (7, "a") turn {0} into 7 and {1}
				// into @val1.
				outer++;
			}
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
			    foreach (KeyValuePair<string, string> pair in parameters)
			    {
			    			    cmd.Parameters.AddWithValue(pair.Key, pair.Value);

			    }


				try
				{
    			    		    using (SqliteDataAdapter da = new SqliteDataAdapter())
					    	    {
					    		    using (DataSet dataset = new DataSet())
							        {
						    	        da.SelectCommand = cmd;
						    	        da.Fill(dataset);

						    	        // The final return null is reached only when the query
						    	        // produced no tables.
						    	        if (dataset.Tables.Count > 0)
							                return dataset.Tables[0];
							        }
					        }

				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

			return null;
		}
		
		#endregion

		#region Concurrency

        /// <summary>
        /// Concatenates the four values as 8-byte integers in the order Id, Id_talent, Id_savegame,
        /// Rank, giving 32 bytes for comparison.
        /// </summary>
        private byte[] GetSerializedObject(Talent_tree_owned cls)
        {
            byte[] byteArray1 = ObjectToByteArray(cls.Id);
            byte[] byteArray2 = ObjectToByteArray(cls.Id_talent);
            byte[] byteArray3 = ObjectToByteArray(cls.Id_savegame);
            byte[] byteArray4 = ObjectToByteArray(cls.Rank);
            
            byte[] copy = new byte[byteArray1.Length + byteArray2.Length + byteArray3.Length + byteArray4.Length];
            Array.Copy(byteArray1, 0, copy, 0, byteArray1.Length); ;
            Array.Copy(byteArray2, 0, copy, 0 + byteArray1.Length, byteArray2.Length);
            Array.Copy(byteArray3, 0, copy, 0 + byteArray1.Length + byteArray2.Length, byteArray3.Length);
            Array.Copy(byteArray4, 0, copy, 0 + byteArray1.Length + byteArray2.Length + byteArray3.Length, byteArray4.Length);
            
            return copy;
        }

		/// <summary>
		/// Builds a DAO.Talent_tree_owned from the current Id and compares its serialized values
		/// byte by byte with the snapshot taken at the last load or save. It returns false on any
		/// length or byte difference.
		/// </summary>
		protected bool IsDataEqual()
        {
            DAO.Talent_tree_owned cls = new DAO.Talent_tree_owned(Id);
            byte[] serializedObject = _concurrencyArray;
            byte[] newSerializedObject = GetSerializedObject(cls);
            
            if (serializedObject.Length != newSerializedObject.Length)
                return false;
            
            for (int i = 0; i < serializedObject.Length; i++)
            {
                if (serializedObject[i] != newSerializedObject[i])
                    return false;
            }

            return true;
        }
        
        /// <summary>
        /// A null gives an empty array; otherwise the value is converted to Int64 and returned as 8
        /// bytes in the platform's byte order.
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
