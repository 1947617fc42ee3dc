/*
 * Maps one row of the cocina_ingrediente_adecuacion SQLite table, an id key plus three Int64
 * columns, onto an object that tracks a null flag per field and a dirty flag. Constructors either
 * start empty for an insert, load a row by id through Get, or copy one from a DataRow through
 * Fill; both loaders assign through the property setters and then clear the dirty flag. Save picks
 * INSERT or UPDATE from _isUpdate and refuses partially loaded objects unless forced. When a
 * concurrency option other than Ignore is set, a byte snapshot taken at load or save is checked by
 * IsDataEqual before an UPDATE runs. Static GetAll and GetBySqlStatement return raw DataTables,
 * and every command runs on the connection from DAO.SingletonConnection.getConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_ingrediente_adecuacion.Fields;
using ConcurrencyOptions = DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Every constructor is protected, so instances can only be created through a derived type.
	/// </summary>
	[Serializable]
	public abstract class Cocina_ingrediente_adecuacion
	{
		#region Layer-generated Codes - Please do not remove	
		/// <summary>
		/// The SQL strings below spell the table name out literally, so renaming the table means
		/// changing those strings as well as these constants.
		/// </summary>
		protected const string LayerGenTableName = "cocina_ingrediente_adecuacion";
		protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_adecuacion]";
		#pragma warning disable 0414
		private const string LayerGenFieldNames = "[adecuacion],[id_familia1],[id_familia2]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		#pragma warning restore 0414
		/// <summary>
		/// Get reads the key column through this name, and it is also the internal name of
		/// Fields.Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		

		private long _id;
		private long _id_familia1;
		private long _id_familia2;
		private long _adecuacion;
		/// <summary>
		/// Set by every property setter and by SetNull; Save returns at once while this is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// True when the object stands for an existing row, so Save issues UPDATE; false makes Save
		/// INSERT and take the new rowid.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save then throws unless forced, so unloaded
		/// columns are not written back as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the four values, taken after a load or save only when concurrency is not
		/// Ignore; IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the field has no value and is written as DBNull; every field starts true
		/// until a setter or loader clears it.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields member to its column name, for Fill and for the column list of a
		/// partial Get.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause, refreshed after each load, insert and update.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor bodies, so each constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		#region Constructors
		/// <summary>
		/// New unsaved object: all fields null, _isUpdate false so the first Save inserts, and the
		/// old key is 0 because _id is still its default.
		/// </summary>
		protected Cocina_ingrediente_adecuacion()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id; a missing row surfaces as a System.Exception
		/// wrapping DAO.RowNotFoundException.
		/// </summary>
		protected Cocina_ingrediente_adecuacion(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// A non-empty field list loads only those columns plus id and makes the object read-only;
		/// a null or empty list loads all columns and leaves it writable.
		/// </summary>
		protected Cocina_ingrediente_adecuacion(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Fill sets read-only itself if the row lacks any of the four columns.
		/// </summary>
		protected Cocina_ingrediente_adecuacion(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Fill(dr);
			// Needed because Fill assigns through the setters, which mark the object dirty.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the parameterless constructor, but with no loader here the first snapshot is
		/// only taken after an insert.
		/// </summary>
		protected Cocina_ingrediente_adecuacion(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Get takes the concurrency snapshot at the end of the load, since _concurrency is
		/// assigned before it runs.
		/// </summary>
		protected Cocina_ingrediente_adecuacion(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_ingrediente_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Cocina_ingrediente_adecuacion(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_familia1, true },
				{ Fields.Id_familia2, true },
				{ Fields.Adecuacion, true }
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_familia1, "id_familia1" },
				{ Fields.Id_familia2, "id_familia2" },
				{ Fields.Adecuacion, "adecuacion" }
			};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Values
		/// <summary>
		/// The setter does not clear the null flag; Fill and Get clear it themselves after
		/// assigning.
		/// </summary>
		public virtual long Id 
		{
			get { return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		public virtual long Id_familia1 
		{
			get { return _id_familia1; }
			// Any assignment, even 0, clears the null flag, so Save writes the value rather than
			// NULL.
			set
			{
				_id_familia1 = value;
				_isDirty = true;
				UnsetNull(Fields.Id_familia1);
			}
		}

		public virtual long Id_familia2 
		{
			get { return _id_familia2; }
			set
			{
				_id_familia2 = value;
				_isDirty = true;
				UnsetNull(Fields.Id_familia2);
			}
		}

		public virtual long Adecuacion 
		{
			get { return _adecuacion; }
			set
			{
				_adecuacion = value;
				_isDirty = true;
				UnsetNull(Fields.Adecuacion);
			}
		}
		#endregion

		#region Methods - Layer Generated
		/// <summary>
		/// For each of the four columns: absent from the row's table makes the object read-only and
		/// the field null, DBNull makes the field null, otherwise the value is unboxed with a
		/// (long) cast, which needs an Int64 in the cell or throws InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else { _isReadOnly = true; SetNull(Fields.Id); }
			if (HasField(_internalNameDictionary[Fields.Id_familia1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_familia1]] == DBNull.Value)
					SetNull(Fields.Id_familia1);
				else
				{
					Id_familia1 = (long)dr[_internalNameDictionary[Fields.Id_familia1]];
					UnsetNull(Fields.Id_familia1);
				}
			}
			else { _isReadOnly = true; SetNull(Fields.Id_familia1); }
			if (HasField(_internalNameDictionary[Fields.Id_familia2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_familia2]] == DBNull.Value)
					SetNull(Fields.Id_familia2);
				else
				{
					Id_familia2 = (long)dr[_internalNameDictionary[Fields.Id_familia2]];
					UnsetNull(Fields.Id_familia2);
				}
			}
			else { _isReadOnly = true; SetNull(Fields.Id_familia2); }
			if (HasField(_internalNameDictionary[Fields.Adecuacion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Adecuacion]] == DBNull.Value)
					SetNull(Fields.Adecuacion);
				else
				{
					Adecuacion = (long)dr[_internalNameDictionary[Fields.Adecuacion]];
					UnsetNull(Fields.Adecuacion);
				}
			}
			else { _isReadOnly = true; SetNull(Fields.Adecuacion); }

			// The snapshot is taken only after all four fields are set, so it reflects the whole
			// loaded row.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan of the reader's column names with exact, case-sensitive string equality.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the column list, then reads the single matching row. For example fields
		/// {Adecuacion, Id_familia1} and id 7 give "SELECT [id],[adecuacion],[id_familia1] FROM
		/// [cocina_ingrediente_adecuacion] WHERE id=7"; id is always included because the read loop
		/// takes the key unconditionally.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			string fieldList = "[id],";
			// Null or empty list means all columns.
			if (fields == null || fields.Count <= 0) { fieldList = "*"; }
			else
			{
				foreach (Fields f in fields)
				{
					fieldList += "[" + _internalNameDictionary[f] + "],";
				}
				// Removes the comma left after the last column name.
				fieldList = fieldList.TrimEnd(',');
			}
			string sql = "SELECT " + fieldList + " FROM [cocina_ingrediente_adecuacion] WHERE id=" + id;

			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the catch below wraps it and callers see a
                        // System.Exception whose InnerException is the RowNotFoundException.
                        if (!dr.HasRows)
                            throw new DAO.RowNotFoundException("cocina_ingrediente_adecuacion: Could not find row with id of " + id.ToString());

                        // Each row read overwrites the fields, so if several rows matched, the
                        // last one read would remain.
                        while (dr.Read())
                        {
                            Id = (long)dr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A column left out of a partial select is treated the same as a NULL
                            // column: the field is flagged null.
                            if (!HasField("id_familia1", dr) || dr.IsDBNull(dr.GetOrdinal("id_familia1"))) { SetNull(Fields.Id_familia1); }
                            else
                            {
                                Id_familia1 = (long)dr["id_familia1"];
                                UnsetNull(Fields.Id_familia1);
                            }
                            if (!HasField("id_familia2", dr) || dr.IsDBNull(dr.GetOrdinal("id_familia2"))) { SetNull(Fields.Id_familia2); }
                            else
                            {
                                Id_familia2 = (long)dr["id_familia2"];
                                UnsetNull(Fields.Id_familia2);
                            }
                            if (!HasField("adecuacion", dr) || dr.IsDBNull(dr.GetOrdinal("adecuacion"))) { SetNull(Fields.Adecuacion); }
                            else
                            {
                                Adecuacion = (long)dr["adecuacion"];
                                UnsetNull(Fields.Adecuacion);
                            }
                        }
                        // Clears the dirty flag that the setters above raised.
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Wraps any failure with the SQL text, keeping the original exception as
                    // InnerException.
                    throw new System.Exception("SQL: " + cmd.CommandText, ex);
                }   //rethrow to keep stack information
				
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
		/// Marks the object dirty so the next Save writes NULL; the stored value itself is left
		/// unchanged.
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
		/// Called after Delete: flags the three data columns null and aligns the old key with _id,
		/// which is kept.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_familia1] = true;
			_nullDictionary[Fields.Id_familia2] = true;
			_nullDictionary[Fields.Adecuacion] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id rather than _oldPrimaryKeyValue. Afterwards _isUpdate is
		/// false and _isDirty is false, so a field must be set again before Save, which will then
		/// insert a new row under a new key.
		/// </summary>
		public void Delete()
		{
			string dString = "DELETE FROM [cocina_ingrediente_adecuacion] WHERE [id]=" + _id;

			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = dString;
				
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("SQL: " + cmd.CommandText, ex);
                }   //rethrow to keep stack information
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
		/// Not dirty returns without touching the database; read-only throws unless forceSave is
		/// true; otherwise _isUpdate picks UPDATE or INSERT.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return;
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("cocina_ingrediente_adecuacion is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
                    try
                    {
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        // Insert and rowid lookup run as one command, so ExecuteScalar returns the
                        // new key from the trailing SELECT as an Int64.
                        cmd.CommandText = "INSERT INTO [cocina_ingrediente_adecuacion] ([adecuacion],[id_familia1],[id_familia2]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // Parameters @val1 to @val3 follow the column order adecuacion,
                        // id_familia1, id_familia2; a field flagged null is sent as DBNull.
                        cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });
                        cmd.Parameters.Add(IsNull(Fields.Id_familia1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia1 });
                        cmd.Parameters.Add(IsNull(Fields.Id_familia2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_familia2 });
                        object ret = cmd.ExecuteScalar();
                        _id = (long)ret;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A message containing "is full" is passed, cast to SqliteException, to
                        // SqliteDatabase.HandleDiskFullException and not rethrown here; the object
                        // then stays dirty with _isUpdate false.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new System.Exception("SQL: " + cmd.CommandText, ex);
                    }   //rethrow to keep stack information
				}
			}
			else
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
                        // The WHERE clause uses _oldPrimaryKeyValue (@val4), the key as last
                        // loaded or saved.
                        cmd.CommandText = "UPDATE [cocina_ingrediente_adecuacion] SET [adecuacion]=@val1,[id_familia1]=@val2,[id_familia2]=@val3 WHERE id=@val4";
                        cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });
                        cmd.Parameters.Add(IsNull(Fields.Id_familia1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia1 });
                        cmd.Parameters.Add(IsNull(Fields.Id_familia2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_familia2 });
                        cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
						// This check sits outside the inner try, so an OutOfSyncException reaches
						// the caller unwrapped and nothing is written.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							if (!IsDataEqual())
							{
								throw new DAO.OutOfSyncException("cocina_ingrediente_adecuacion: Row is out of sync with database! Changes not written to database!");
							}
						}
						try
						{
							cmd.ExecuteNonQuery();
							// After a successful write the old key, flags and snapshot are
							// refreshed so the next Save compares against this state.
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;

							if (_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
                        catch (System.Exception ex)
                        {
                            if (ex.Message.Contains("is full"))
                                SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                            else
                                throw new System.Exception("SQL: " + cmd.CommandText, ex);
                        }   //rethrow to keep stack information
					}
					finally {}
				}
			}
		}

		/// <summary>
		/// Whole table as a DataTable, with no objects built.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_adecuacion]");
		}

		internal static DataTable GetBySqlStatement(string sql,params  object[] sqlParams)
		{
			int paramCounter = 0;
			int pCount = 1;
			Dictionary<string, string> d = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so the surrounding quotes go away along
					// with the placeholder.
					sql = sql.Replace("'{" + paramCounter + "}'", "@val" + pCount);
					sql = sql.Replace("{" + paramCounter + "}", "@val" + pCount);
					d.Add("@val" + pCount, (string)param);
					pCount++;
				}
				else
				{
					// Non-string arguments are written into the SQL text with invariant culture,
					// so 1.5 always becomes "1.5".
					sql = sql.Replace("{" + paramCounter + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				paramCounter++;
			}

			// Static method, so it reads the connection string directly rather than from an
			// instance field.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
   			{
   				cmd.Connection = cn;
   				cmd.CommandType = CommandType.Text;
   				cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> ksp in d)
                {
                    cmd.Parameters.AddWithValue(ksp.Key, ksp.Value);
           		}

                try
                {
                    using (SqliteDataAdapter a = new SqliteDataAdapter())
        				{
         					using (DataSet ds = new DataSet())
         					{
          						a.SelectCommand = cmd;
          						a.Fill(ds);
          						// Returns the first result table; when the adapter produces no
          						// tables the method falls through and returns null.
          						if (ds.Tables.Count > 0)
								{
									return ds.Tables[0];
								}
         					}
        				}
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("SQL: " + cmd.CommandText, ex);
                }   //rethrow to keep stack information
			}
			return null;
		}

		/// <summary>
		/// Concatenates the 8-byte encodings of Id, Id_familia1, Id_familia2 and Adecuacion, giving
		/// 32 bytes at offsets 0, 8, 16 and 24.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_ingrediente_adecuacion cls)
		{
			byte[] data1 = this.ObjectToByteArray(cls.Id);
			byte[] data2 = this.ObjectToByteArray(cls.Id_familia1);
			byte[] data3 = this.ObjectToByteArray(cls.Id_familia2);
			byte[] data4 = this.ObjectToByteArray(cls.Adecuacion);
			byte[] ret = new byte[data1.Length + data2.Length + data3.Length + data4.Length];

			System.Array.Copy(data1, 0, ret, 0, data1.Length);
			System.Array.Copy(data2, 0, ret, 0 + data1.Length, data2.Length);
			System.Array.Copy(data3, 0, ret, 0 + data1.Length + data2.Length, data3.Length);
			System.Array.Copy(data4, 0, ret, 0 + data1.Length + data2.Length + data3.Length, data4.Length);
			return ret;
		}

		/// <summary>
		/// Builds a DAO.Cocina_ingrediente_adecuacion from the current Id and compares its
		/// serialized values byte by byte with the snapshot from the last load or save, so unsaved
		/// local edits do not affect the result; any differing byte or length returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_ingrediente_adecuacion c = new DAO.Cocina_ingrediente_adecuacion(Id);
			byte[] data = _concurrencyArray;
			byte[] compareData = GetSerializedObject(c);
			if (data.Length != compareData.Length) { return false; }
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i] != compareData[i]) { return false; }
			}
			return true;
		}

		/// <summary>
		/// Null gives an empty array; anything else goes through Convert.ToInt64 and BitConverter,
		/// giving 8 bytes in the platform's byte order.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null) { return new byte[0]; }
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion	
	}
}
