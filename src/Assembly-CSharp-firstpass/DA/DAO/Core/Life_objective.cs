/*
 * Maps one row of the SQLite table life_objective onto an object with five data fields plus an id,
 * and reads, inserts, updates and deletes that row. Constructors either start a new unsaved object
 * or load an existing row through Get or Fill. Property setters mark the object dirty and keep a
 * per-field null map, and Save turns that state into a parameterised INSERT or UPDATE. When a
 * concurrency option other than Ignore is chosen, each load or save stores a byte snapshot of the
 * fields. Before an update, IsDataEqual compares that snapshot with a freshly built object for the
 * same id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;
using Fields = DAO.Life_objective.Fields;
using ConcurrencyOptions = DAO.Life_objective.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base holding field values, a null flag per field and load/save state; all SQL for
	/// the table is built here, and a concrete DAO.Life_objective type is created inside
	/// IsDataEqual.
	/// </summary>
	[Serializable]
	public abstract class Life_objective
	{
		#region Private Fields
		 protected const string LayerGenTableName = "life_objective";
		 protected const string LayerGenTableNameDelimited = "[life_objective]";
 		private const string LayerGenFieldNames = "[incremental],[milestone],[objetivo],[rasgo],[rewardxp_perc]";
 		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
		protected const string LayerGenPrimaryKey = "id";
		private long _id;
		private long _rasgo;
		private string _objetivo;
		private long _incremental;
		private string _milestone;
		private long _rewardxp_perc;
		/// <summary>
		/// Set by every property setter and by SetNull; cleared after a load or a successful write,
		/// and Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means Save inserts a new row; true means Save updates the row whose id is
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, so Save refuses to write unless forceSave is
		/// passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken only when _concurrency is not Ignore;
		/// IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null state; starts true for every field and is cleared by setters or by
		/// loading a non-null value. Save sends DBNull for any field still marked true.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Enum-to-column-name map used by Fill and by Get when it builds a partial column list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Id the row had when it was last loaded or saved; the UPDATE's WHERE clause uses it
		/// instead of the current _id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Field initialisers run before any constructor body, so this value is already set when
		/// the constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Creates an empty, unsaved object: _isUpdate is false, so the first dirty Save inserts.
		/// </summary>
		protected Life_objective()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id. If no row exists, Get throws and
		/// construction fails.
		/// </summary>
		protected Life_objective(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Get(id);
			_oldPrimaryKeyValue = _id;


		}

		/// <summary>
		/// Loads only the listed columns, plus id. A non-empty list marks the object read-only,
		/// because an UPDATE would overwrite the unloaded columns with nulls.
		/// </summary>
		protected Life_objective(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a row that was already fetched, for example one row from GetAll.
		/// Fill goes through the setters, so _isDirty is cleared afterwards.
		/// </summary>
		protected Life_objective(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Fill(dr);
			// Fill's setter calls set _isDirty, so it must be cleared after Fill, or the first
			// Save would write back unchanged data.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Same as the parameterless constructor, but with a chosen concurrency mode; no snapshot
		/// exists until a load or insert takes one.
		/// </summary>
		protected Life_objective(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Full load by id with a concurrency mode; Get takes the snapshot at its end.
		/// </summary>
		protected Life_objective(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Get(id);
			_oldPrimaryKeyValue = _id;


		}

		/// <summary>
		/// Partial load with a concurrency mode; read-only rules match the constructor without one.
		/// </summary>
		protected Life_objective(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fills from a DataRow with a concurrency mode; Fill takes the snapshot when the mode is
		/// not Ignore.
		/// </summary>
		protected Life_objective(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id,true}
				,{Fields.Rasgo,true}
				,{Fields.Objetivo,true}
				,{Fields.Incremental,true}
				,{Fields.Milestone,true}
				,{Fields.Rewardxp_perc,true}
			};
            
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Rasgo, "rasgo"},
				{Fields.Objetivo, "objetivo"},
				{Fields.Incremental, "incremental"},
				{Fields.Milestone, "milestone"},
				{Fields.Rewardxp_perc, "rewardxp_perc"},
			};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
		public virtual long Id
		{
			get {return _id;}
			// Only subclasses can change Id, and the setter leaves the id's null flag unchanged.
			protected set { _id = value; 
				_isDirty = true;}
		}
		public virtual long Rasgo
		{
			get {return _rasgo;}
			// Numeric setters always clear the field's null flag, so assigning 0 stores 0, not
			// NULL.
			set {_rasgo = value; _isDirty = true;
				UnsetNull(Fields.Rasgo); }
		}
		public virtual string Objetivo
		{
			get {return _objetivo;}
			// For string fields, assigning null marks the field null, so Save sends DBNull; any
			// other value clears the flag.
			set {  _objetivo = value; _isDirty = true;  
				if (value == null){SetNull(Fields.Objetivo);
				}else{UnsetNull(Fields.Objetivo);}
			}
		}
		public virtual long Incremental
		{
			get {return _incremental;}
			set {_incremental = value; _isDirty = true;
				UnsetNull(Fields.Incremental); }
		}
		public virtual string Milestone
		{
			get {return _milestone;}
			set {  _milestone = value; _isDirty = true;  
				if (value == null){SetNull(Fields.Milestone);
				}else{UnsetNull(Fields.Milestone);}
			}
		}
		public virtual long Rewardxp_perc
		{
			get {return _rewardxp_perc;}
			set {_rewardxp_perc = value; _isDirty = true;
				UnsetNull(Fields.Rewardxp_perc); }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Copies each column that exists in the row into its property. A DBNull value marks the
		/// field null. A column missing from the row marks the field null and makes the object
		/// read-only.
		/// </summary>
		protected void Fill(DataRow dr)
		{
		
			// Column presence is checked before indexing, because indexing a DataRow by a missing
			// column name throws.
			if(HasField(_internalNameDictionary[Fields.Id], dr))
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
				// A missing column means a partial row, so Save must not overwrite the columns
				// that were not loaded.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

						

			if(HasField(_internalNameDictionary[Fields.Rasgo], dr))
			{
				if (dr[_internalNameDictionary[Fields.Rasgo]] == DBNull.Value)
				{
					SetNull(Fields.Rasgo);
				}
				else
				{
					Rasgo = (long)dr[_internalNameDictionary[Fields.Rasgo]];
					UnsetNull(Fields.Rasgo);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rasgo);
			}

						

			if(HasField(_internalNameDictionary[Fields.Objetivo], dr))
			{
				if (dr[_internalNameDictionary[Fields.Objetivo]] == DBNull.Value)
				{
					SetNull(Fields.Objetivo);
				}
				else
				{
					Objetivo = (string)dr[_internalNameDictionary[Fields.Objetivo]];
					UnsetNull(Fields.Objetivo);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Objetivo);
			}

						

			if(HasField(_internalNameDictionary[Fields.Incremental], dr))
			{
				if (dr[_internalNameDictionary[Fields.Incremental]] == DBNull.Value)
				{
					SetNull(Fields.Incremental);
				}
				else
				{
					Incremental = (long)dr[_internalNameDictionary[Fields.Incremental]];
					UnsetNull(Fields.Incremental);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Incremental);
			}

						

			if(HasField(_internalNameDictionary[Fields.Milestone], dr))
			{
				if (dr[_internalNameDictionary[Fields.Milestone]] == DBNull.Value)
				{
					SetNull(Fields.Milestone);
				}
				else
				{
					Milestone = (string)dr[_internalNameDictionary[Fields.Milestone]];
					UnsetNull(Fields.Milestone);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Milestone);
			}

						

			if(HasField(_internalNameDictionary[Fields.Rewardxp_perc], dr))
			{
				if (dr[_internalNameDictionary[Fields.Rewardxp_perc]] == DBNull.Value)
				{
					SetNull(Fields.Rewardxp_perc);
				}
				else
				{
					Rewardxp_perc = (long)dr[_internalNameDictionary[Fields.Rewardxp_perc]];
					UnsetNull(Fields.Rewardxp_perc);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rewardxp_perc);
			}


			// The snapshot is taken after all fields are set, so it reflects the loaded values.
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}

		}
		/// <summary>
		/// Linear scan of the reader's column names with exact string equality; used by Get to skip
		/// columns left out of a partial SELECT.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int ix = 0; ix < reader.FieldCount; ix++)
			{
				if(reader.GetName(ix) == fieldName)
				{
					return true;
				}
			}
			return false;
		}
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Reads one row by id into this object. A null or empty field list selects *, and
		/// otherwise id plus the listed columns.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// id is always selected, because the read loop reads the primary key without checking
			// that the column exists.
			string strFields = "[id],";

			if (fields != null && fields.Count > 0)
			{
				foreach (Fields f in fields)
				{
					strFields += "[" + _internalNameDictionary[f] + "],";
				}

				// Example: fields {Rasgo, Milestone} gives "[id],[rasgo],[milestone],", and
				// trimming yields "[id],[rasgo],[milestone]".
				strFields = strFields.TrimEnd(',');
			}
			else
			{
				strFields = "*";
			}
			
			// The id is a long, so concatenating it can only produce digits and an optional minus
			// sign.
			string sql = "SELECT " + strFields + " FROM [life_objective]" +
				 " WHERE id=" + id;

			// setup the connection
			SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);

			using (SqliteCommand sqlComm = new SqliteCommand())
			{

				sqlComm.CommandType = CommandType.Text;
				sqlComm.CommandText = sql;
				sqlComm.Connection = cn;

				try
				{
					// get the data
					using (SqliteDataReader reader = sqlComm.ExecuteReader())
					{
						// This throw is inside the try, so callers receive it wrapped as the inner
						// exception of the generic "SQL:" exception.
						if (reader.HasRows == false)
							throw new DAO.RowNotFoundException( "life_objective: Could not find row with id of " + id);
						
						// id is the key, so at most one row is expected; if more were returned,
						// the last row's values would win.
						while(reader.Read())
						{
							this.Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
							if (HasField("rasgo", reader) && reader.IsDBNull(reader.GetOrdinal("rasgo")) == false)
							{
								Rasgo = (long)reader["rasgo"];
								UnsetNull(Fields.Rasgo);
							}
							else
							{
								SetNull(Fields.Rasgo);
							}


							if (HasField("objetivo", reader) && reader.IsDBNull(reader.GetOrdinal("objetivo")) == false)
							{
								Objetivo = (string)reader["objetivo"];
								UnsetNull(Fields.Objetivo);
							}
							else
							{
								SetNull(Fields.Objetivo);
							}


							if (HasField("incremental", reader) && reader.IsDBNull(reader.GetOrdinal("incremental")) == false)
							{
								Incremental = (long)reader["incremental"];
								UnsetNull(Fields.Incremental);
							}
							else
							{
								SetNull(Fields.Incremental);
							}


							if (HasField("milestone", reader) && reader.IsDBNull(reader.GetOrdinal("milestone")) == false)
							{
								Milestone = (string)reader["milestone"];
								UnsetNull(Fields.Milestone);
							}
							else
							{
								SetNull(Fields.Milestone);
							}


							if (HasField("rewardxp_perc", reader) && reader.IsDBNull(reader.GetOrdinal("rewardxp_perc")) == false)
							{
								Rewardxp_perc = (long)reader["rewardxp_perc"];
								UnsetNull(Fields.Rewardxp_perc);
							}
							else
							{
								SetNull(Fields.Rewardxp_perc);
							}

						}
						
						// The setters above marked the object dirty; this clears it so a freshly
						// loaded object does not save.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}


				}

				catch(Exception ex)
				{
					// Any failure, including a missing row, is rethrown with the SQL text so the
					// query can be seen in logs.
					throw new Exception("SQL: " + sqlComm.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// Full-row load; a null list makes Get select *.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Public so callers can null a numeric field, which the long setters cannot do. It also
		/// marks the object dirty so Save writes the NULL.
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
		/// Marks every data field null after a delete, so a later Save writes nulls unless fields
		/// are reassigned. The id's flag and the stored values are left unchanged.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Rasgo] = true;
			_nullDictionary[Fields.Objetivo] = true;
			_nullDictionary[Fields.Incremental] = true;
			_nullDictionary[Fields.Milestone] = true;
			_nullDictionary[Fields.Rewardxp_perc] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row with the current _id. The id is numeric, so concatenating it into the
		/// statement yields a plain number.
		/// </summary>
		public void Delete()
		{
			
			string sql = "DELETE FROM [life_objective] WHERE [id]=" + _id;
			SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);

			using (SqliteCommand sqlComm = new SqliteCommand())
			{
				sqlComm.Connection = cn;
				sqlComm.CommandType = CommandType.Text;
				sqlComm.CommandText = sql;
				try
				{
					sqlComm.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + sqlComm.CommandText,ex);
				}
			}
			
			// After the delete, _isUpdate is false, so a later dirty Save inserts a new row and
			// takes the new rowid.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		public void Save()
		{
			Save(false);
		}
		/// <summary>
		/// Writes only when dirty. Read-only objects need forceSave. New objects are inserted and
		/// fetch their id; loaded objects are updated by their old id.
		/// </summary>
		public void Save(bool forceSave)
		{
			if(_isDirty == false)
			{
				return;
			}

			// forceSave only bypasses this read-only check; the dirty check above still applies.
			if(_isReadOnly && forceSave == false)
			{
				throw new DAO.ReadOnlyException("life_objective is in a read-only state because only partial fields have been loaded!");
			}
			if(	_isUpdate == false)
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);

				using (SqliteCommand sqlComm = new SqliteCommand())
				{
				
				
					try
					{
						sqlComm.Connection = cn;
						sqlComm.CommandType = CommandType.Text;
						// Both statements run in one command, and ExecuteScalar returns the first
						// result, the rowid assigned by this insert.
						sqlComm.CommandText = "INSERT INTO [life_objective] ([incremental],[milestone],[objetivo],[rasgo],[rewardxp_perc]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
 						sqlComm.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _incremental });
						sqlComm.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.String) { Value = _milestone });
						sqlComm.Parameters.Add(IsNull(Fields.Objetivo) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.String) { Value = _objetivo });
						sqlComm.Parameters.Add(IsNull(Fields.Rasgo) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4",DbType.Int64) { Value = _rasgo });
						sqlComm.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5",DbType.Int64) { Value = _rewardxp_perc });
						// last_insert_rowid returns a 64-bit integer, which is cast to Int64 to
						// become the new _id.
						object idField = sqlComm.ExecuteScalar();
						_id = (Int64)idField;
						

						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception ex)
					{
						// A "disk full" error goes to SqliteDatabase.HandleDiskFullException
						// instead of being rethrown. The flags below are then not reset, so the
						// object stays dirty and unsaved.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
							//don't throw err
						}
						else
						{
							throw new Exception("SQL: " + sqlComm.CommandText,ex);
						}
					}
				}
			}
			else
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(ConnectionString);

				// Created without a using block; the finally below disposes it on every path,
				// including the out-of-sync throw.
				SqliteCommand  sqlComm = new SqliteCommand();
				try
				{
					sqlComm.Connection = cn;
					sqlComm.CommandType = CommandType.Text;
					sqlComm.CommandText = "UPDATE [life_objective] SET [incremental]=@val1,[milestone]=@val2,[objetivo]=@val3,[rasgo]=@val4,[rewardxp_perc]=@val5 WHERE id=@val6";
					sqlComm.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _incremental });
					sqlComm.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.String) { Value = _milestone });
					sqlComm.Parameters.Add(IsNull(Fields.Objetivo) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.String) { Value = _objetivo });
					sqlComm.Parameters.Add(IsNull(Fields.Rasgo) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4",DbType.Int64) { Value = _rasgo });
					sqlComm.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5",DbType.Int64) { Value = _rewardxp_perc });
					// WHERE uses the id from the last load or save, so if a subclass changed Id,
					// the old row is updated in place.
					sqlComm.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
					

					// With concurrency enabled, the row is reread and compared to the snapshot
					// before writing. Any difference aborts the save and leaves the object dirty.
					if(_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
					{
						throw new DAO.OutOfSyncException("life_objective: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						// On success the old key follows the current id and a new snapshot is
						// taken, so the next update compares against what was just written.
						sqlComm.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception ex)
					{
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
							//don't throw err
						}
						else
						{
							throw new Exception("SQL: " + sqlComm.CommandText,ex);
						}
					}
				}
				finally
				{
					if (sqlComm != null)
						((IDisposable)sqlComm).Dispose();
				}
			}


		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Returns every row and column of the table as a DataTable, ready for the DataRow
		/// constructors.
		/// </summary>
		static internal DataTable GetAll()
		{
		   return GetBySqlStatement("SELECT * FROM [life_objective]");
		}
		static internal DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int paramIndex = 1;
			Dictionary<string, object> paramDict = new Dictionary<string, object>();
			foreach (object o in sqlParams)
			{
				if(o is string)
				{
					// For strings, a quoted '{i}' is replaced first, so the quotes go away with
					// it. Example: "objetivo='{0}' AND rasgo={1}" with ("a", 3) becomes
					// "objetivo=@val1 AND rasgo=@val2".
					sql = sql.Replace("'{" + i + "}'", "@val" + paramIndex);
					sql = sql.Replace("{" + i + "}", "@val" + paramIndex);
					string val = (string)o;
					paramDict.Add("@val" + paramIndex, val);
					paramIndex++;
				}
				else
				{
					sql = sql.Replace("{" + i + "}", "@val" + paramIndex);
					// A null argument is bound as DBNull, so the query compares against SQL NULL.
					paramDict.Add("@val" + paramIndex, o ?? DBNull.Value);
					paramIndex++;
				}
				i++;
			}

			// Static, so it cannot use the instance ConnectionString and asks Universal for the
			// connection string itself.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using (SqliteCommand sqlComm = new SqliteCommand())
			{
				sqlComm.Connection = cn;
				sqlComm.CommandType = CommandType.Text;
				sqlComm.CommandText = sql;
				foreach(KeyValuePair<string,object> p in paramDict)
				{
					sqlComm.Parameters.AddWithValue(p.Key,p.Value);
				}
				try
				{

					using(SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							da.SelectCommand = sqlComm;
							da.Fill(ds);
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
						}

					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + sqlComm.CommandText,ex);
				}
			}
			return null;
		}
		#endregion


		#region Private/Protected Methods
		// BEGIN ConcurrencyMethods
		private byte[] GetSerializedObject(Life_objective cls)
		{
			// Each field goes through its virtual getter, so subclass overrides change what is
			// compared.
			byte[] bId = ObjectToByteArray(cls.Id);
			byte[] bRasgo = ObjectToByteArray(cls.Rasgo);
			byte[] bObjetivo = ObjectToByteArray(cls.Objetivo);
			byte[] bIncremental = ObjectToByteArray(cls.Incremental);
			byte[] bMilestone = ObjectToByteArray(cls.Milestone);
			byte[] bRewardxp_perc = ObjectToByteArray(cls.Rewardxp_perc);

			// Fields are packed back to back in a fixed order. Example: Id 5, Rasgo 2, Objetivo
			// "ab", Incremental 0, Milestone null, Rewardxp_perc 10 gives 8+8+3+8+0+8 = 35 bytes.
			var rv = new byte[bId.Length +
				bRasgo.Length +
				bObjetivo.Length +
				bIncremental.Length +
				bMilestone.Length +
				bRewardxp_perc.Length];
			Array.Copy(bId, 0, rv, 0,  bId.Length);
			Array.Copy(bRasgo, 0, rv, 0 + bId.Length,  bRasgo.Length);
			Array.Copy(bObjetivo, 0, rv, 0 + bId.Length + bRasgo.Length,  bObjetivo.Length);
			Array.Copy(bIncremental, 0, rv, 0 + bId.Length + bRasgo.Length + bObjetivo.Length,  bIncremental.Length);
			Array.Copy(bMilestone, 0, rv, 0 + bId.Length + bRasgo.Length + bObjetivo.Length + bIncremental.Length,  bMilestone.Length);
			Array.Copy(bRewardxp_perc, 0, rv, 0 + bId.Length + bRasgo.Length + bObjetivo.Length + bIncremental.Length + bMilestone.Length,  bRewardxp_perc.Length);
			return rv;
		}
		protected bool IsDataEqual()
		{
			// Builds an object for the same Id through the concrete type and serializes it the
			// same way as the stored snapshot.
			DAO.Life_objective newData = new DAO.Life_objective(Id);
			
			byte[] oldData = _concurrencyArray;
			byte[] currentData = (byte[])GetSerializedObject(newData);
			// A length difference already means some string field differs, so the byte-by-byte
			// loop is skipped.
			if (oldData.Length != currentData.Length)
				return false;

			for (int ix = 0; ix < oldData.Length; ix++)
			{
				if (oldData[ix] != currentData[ix])
					return false;
			}
			return true;
		}
		/// <summary>
		/// Turns a null into zero bytes. A long becomes its 8-byte BinaryWriter form, and anything
		/// else is written as its ToString text with a length prefix.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[0];
			using (var ms = new MemoryStream())
			{
				using (var bw = new BinaryWriter(ms))
				{
					// The boxed value must be unboxed as long to pick the 8-byte overload; other
					// types fall back to the string overload.
					if (obj is long)
						bw.Write((long)obj);
					else
						bw.Write(obj.ToString());
					bw.Flush();
					return ms.ToArray();
				}
			}
		}
		#endregion

	}
}
