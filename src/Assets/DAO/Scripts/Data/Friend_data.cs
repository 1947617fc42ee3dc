/*
 * Maps rows of the SQLite table friend_data onto an object with an integer key and seven data
 * columns, and reads and writes them through a connection obtained from DAO.SingletonConnection.
 * Constructors either load one row by key through Get, optionally limited to chosen columns, or
 * copy a DataRow through Fill. Property setters and SetNull mark the object dirty and keep a
 * per-field null map. Save then issues an INSERT or an UPDATE depending on whether the object
 * already stands for a stored row, and Delete removes the row and returns the object to insert
 * mode. When a concurrency option other than Ignore is chosen, a byte snapshot of the loaded
 * values is compared with a fresh read before each UPDATE; static GetAll and GetBySqlStatement
 * return plain DataTables instead of objects.
 */
using Mono.Data.Sqlite;
using System.Data;
using System;
using System.Collections.Generic;
using Fields = DAO.Friend_data.Fields;

namespace DAOData 
{
	/// <summary>
	/// Abstract base holding the column values, their null flags and the load/save state for one
	/// friend_data row; callers work through DAO.Friend_data, which is the type IsDataEqual
	/// instantiates to reread a row.
	/// </summary>
	[Serializable]
	abstract public class Friend_data
	{
		#region Private Fields
		protected const string LayerGenTableName = "friend_data";
		protected const string LayerGenTableNameDelimited = "[friend_data]";
		private const string LayerGenFieldNames = @"[affinity],[factor],[id_savegame],[level],[orders_failed],[relation],[youtuber]";
		private const string LayerGenValueNames = @"@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		/// <summary>
		/// Column name of the key; Get always selects it and the DataRow path reads the Id column
		/// under this name.
		/// </summary>
		protected const string LayerGenPrimaryKey = @"id";
		/// <summary>
		/// Row key; assigned by loading or, after an INSERT, from last_insert_rowid, and used as
		/// the WHERE value in Delete.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private float _factor;
		private long _relation;
		private long _youtuber;
		private float _level;
		private long _affinity;
		private long _orders_failed;
		/// <summary>
		/// Set by every setter and by SetNull; Save returns at once while it is false, so an
		/// unchanged object causes no database work.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means Save runs an INSERT, true means an UPDATE; loading, a successful INSERT and
		/// Delete switch it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save then refuses to write unless forceSave is
		/// true, so unloaded columns are not written back as null.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Bytes of all eight property values taken after a load or save, used by IsDataEqual to
		/// detect changes made in the database since then.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Friend_data.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flag; every field starts as null, so a new object inserts NULL for any
		/// column whose setter was never called.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Enum-to-column-name map used for both DataRow and data reader lookups and for building
		/// the column list of partial loads.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor body, so each constructor can copy this
		/// value into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion
		#region Constructors
		/// <summary>
		/// Creates an unsaved object: nothing is loaded, all fields are null, and the first Save
		/// performs an INSERT.
		/// </summary>
		protected Friend_data()
		{
			_concurrency = DAO.Friend_data.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			// _id is still 0 here, so the remembered old key is 0 until a save assigns a real key.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with the given key; Get throws if it does not exist, so construction fails
		/// rather than yielding an empty object.
		/// </summary>
		protected Friend_data(long id)
		{
			_concurrency = DAO.Friend_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			// Get runs the setters and marks fields not-null; the old key must be taken after it
			// so that a later UPDATE targets the loaded row.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns (the key is always added); a non-empty list makes the
		/// object read-only for non-forced saves.
		/// </summary>
		protected Friend_data(long id, List<Fields> fields)
		{
			_concurrency = DAO.Friend_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A null or empty list loads every column, so the object stays writable.
			_isReadOnly = fields != null && fields.Count > 0 ? true : false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a DataRow, such as one from GetAll; any column absent from the
		/// row's table makes the object read-only in Fill.
		/// </summary>
		protected Friend_data(DataRow dr)
		{
			_concurrency = DAO.Friend_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			Fill(dr);
			// Fill assigns through the property setters, which mark the object dirty, so the flag
			// is cleared afterwards to treat freshly copied data as unchanged.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Unsaved object with the chosen concurrency option; no snapshot exists until a save or
		/// load creates one.
		/// </summary>
		protected Friend_data(DAO.Friend_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the key-only load, but with a concurrency option, so Get also records the
		/// snapshot.
		/// </summary>
		protected Friend_data(long id, DAO.Friend_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option; the snapshot taken in Get covers all eight
		/// properties, including those left unloaded.
		/// </summary>
		protected Friend_data(long id, List<Fields> fields, DAO.Friend_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0 ? true : false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow copy with a concurrency option; Fill records the snapshot when the option is not
		/// Ignore.
		/// </summary>
		protected Friend_data(DataRow dr, DAO.Friend_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Factor, true},
				{Fields.Relation, true},
				{Fields.Youtuber, true},
				{Fields.Level, true},
				{Fields.Affinity, true},
				{Fields.Orders_failed, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Factor, "factor"},
				{Fields.Relation, "relation"},
				{Fields.Youtuber, "youtuber"},
				{Fields.Level, "level"},
				{Fields.Affinity, "affinity"},
				{Fields.Orders_failed, "orders_failed"}
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// The key can only be set from this class or derived types; loaders assign it through this
		/// setter, which also marks the object dirty.
		/// </summary>
		virtual public long Id 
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
		/// Each data setter stores the value, marks the object dirty and clears the field's null
		/// flag; to store NULL afterwards, call SetNull.
		/// </summary>
		virtual public long Id_savegame 
		{
			get 
			{
				return _id_savegame;
			}
			
			set
			{
				_id_savegame = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Id_savegame);
			}
		}

		virtual public float Factor 
		{
			get 
			{
				return _factor;
			}
			
			set
			{
				_factor = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Factor);
			}
		}
		virtual public long Relation 
		{
			get 
			{
				return _relation;
			}
			
			set
			{
				_relation = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Relation);
			}
		}
		virtual public long Youtuber 
		{
			get 
			{
				return _youtuber;
			}
			
			set
			{
				_youtuber = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Youtuber);
			}
		}
		virtual public float Level 
		{
			get 
			{
				return _level;
			}
			
			set
			{
				_level = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Level);
			}
		}
		virtual public long Affinity 
		{
			get 
			{
				return _affinity;
			}
			
			set
			{
				_affinity = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Affinity);
			}
		}
		virtual public long Orders_failed 
		{
			get 
			{
				return _orders_failed;
			}
			
			set
			{
				_orders_failed = value; 
				_isDirty = true;

				UnsetNull(DAO.Friend_data.Fields.Orders_failed);
			}
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Copies each column from a DataRow: a DBNull value sets the null flag, a present value
		/// goes through the setter, and a missing column marks the object read-only and the field
		/// null.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			//
			// Fill our object with data from our database.
			//
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				// Comparing against DBNull.Value is needed because DataRow returns that object for
				// SQL NULL rather than a C# null.
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Id);
				}
				else
				{
					// Explicit unboxing to long requires the stored value to be a boxed Int64;
					// another integer type would throw InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(DAO.Friend_data.Fields.Id);
				}
			}
			else
			{
				// A row without this column came from a narrower query, so saving must not write
				// this field as NULL over real data.
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(DAO.Friend_data.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Factor], dr))
			{
				if (dr[_internalNameDictionary[Fields.Factor]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Factor);
				}
				else
				{
					// Convert.ToSingle accepts a boxed double or float, unlike the plain casts
					// used for the integer columns.
					Factor = Convert.ToSingle(dr[_internalNameDictionary[Fields.Factor]]);
					UnsetNull(DAO.Friend_data.Fields.Factor);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Factor);
			}
			if (HasField(_internalNameDictionary[Fields.Relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Relation]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Relation);
				}
				else
				{
					Relation = (long)dr[_internalNameDictionary[Fields.Relation]];
					UnsetNull(DAO.Friend_data.Fields.Relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Relation);
			}
			if (HasField(_internalNameDictionary[Fields.Youtuber], dr))
			{
				if (dr[_internalNameDictionary[Fields.Youtuber]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Youtuber);
				}
				else
				{
					Youtuber = (long)dr[_internalNameDictionary[Fields.Youtuber]];
					UnsetNull(DAO.Friend_data.Fields.Youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Level]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Level);
				}
				else
				{
					Level = Convert.ToSingle(dr[_internalNameDictionary[Fields.Level]]);
					UnsetNull(DAO.Friend_data.Fields.Level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Level);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Affinity);
				}
				else
				{
					Affinity = (long)dr[_internalNameDictionary[Fields.Affinity]];
					UnsetNull(DAO.Friend_data.Fields.Affinity);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Affinity);
			}
			if (HasField(_internalNameDictionary[Fields.Orders_failed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Orders_failed]] == DBNull.Value)
				{
					SetNull(DAO.Friend_data.Fields.Orders_failed);
				}
				else
				{
					Orders_failed = (long)dr[_internalNameDictionary[Fields.Orders_failed]];
					UnsetNull(DAO.Friend_data.Fields.Orders_failed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Friend_data.Fields.Orders_failed);
			}
			// Snapshot is taken after all fields are set so that it reflects exactly what was
			// read.
			if (_concurrency != DAO.Friend_data.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan of the reader's column names with exact string equality; returns false when
		/// the column was not selected.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			//
			// Before reading data from our data reader, we need
			// to make sure that the aliased field name even exists
			// in our data set.
			//
			for (int x = 0; x < reader.FieldCount; x++)
			{
				if (reader.GetName(x) == fieldName)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// DataRow version of the same check, using the owning table's column collection.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			//
			// Before reading data from our data row, we need
			// to make sure that the aliased field name even exists
			// in our data set.
			//
			return row.Table.Columns.Contains(fieldName) ? true : false;
		}

		/// <summary>
		/// Loads one row by key: selects either every column or the key plus the listed fields,
		/// then copies each present column into the object and flags the others null.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			string selectSQL;
		   	string internalFieldNames = string.Empty;
			if (fields == null || fields.Count == 0)
			{
				internalFieldNames = "*";
			}
			else
			{
				// The key is added first so the object can always read its Id; for fields Factor
				// and Level the list becomes "[id],[factor],[level]".
				internalFieldNames = "[" + LayerGenPrimaryKey + "],"; // Always add our primary key.
				
				foreach (Fields field in fields)
				{
					internalFieldNames += "[" + _internalNameDictionary[field] + "],";
				}
				// Each field appends a trailing comma, so the last one is removed here before the
				// list is placed in the SELECT.
				internalFieldNames = internalFieldNames.TrimEnd(',');
			}
			// id is a long, so it is concatenated as digits; for id 12 the query ends with WHERE
			// id=12.
			selectSQL = "SELECT " + internalFieldNames + " FROM [friend_data] WHERE id=" + id;
			// Use our common connection object
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = selectSQL;
				cmd.Connection = conn;
				
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This throw occurs inside the try below, so callers receive it as the
						// InnerException of the wrapping Exception.
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("friend_data: Could not find row with id of " + id);
						}
						
						// Every returned row is copied in turn; if several matched, the values of
						// the last one remain.
						while (reader.Read())
						{
							// No HasField check is needed for the key because both query forms
							// always select it.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Friend_data.Fields.Id);
							// A column absent from a partial SELECT is treated exactly like a NULL
							// value: the field is flagged null.
							if (!HasField(_internalNameDictionary[Fields.Id_savegame], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Id_savegame])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Id_savegame);
							}
							else
							{
								Id_savegame = (long)reader[_internalNameDictionary[Fields.Id_savegame]];
								UnsetNull(DAO.Friend_data.Fields.Id_savegame);
							}
							if (!HasField(_internalNameDictionary[Fields.Factor], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Factor])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Factor);
							}
							else
							{
								// This unboxes directly, so the reader must return a boxed float
								// for the column; a boxed double would throw InvalidCastException.
								Factor = (float)reader[_internalNameDictionary[Fields.Factor]];
								UnsetNull(DAO.Friend_data.Fields.Factor);
							}
							if (!HasField(_internalNameDictionary[Fields.Relation], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Relation])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Relation);
							}
							else
							{
								Relation = (long)reader[_internalNameDictionary[Fields.Relation]];
								UnsetNull(DAO.Friend_data.Fields.Relation);
							}
							if (!HasField(_internalNameDictionary[Fields.Youtuber], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Youtuber])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Youtuber);
							}
							else
							{
								Youtuber = (long)reader[_internalNameDictionary[Fields.Youtuber]];
								UnsetNull(DAO.Friend_data.Fields.Youtuber);
							}
							if (!HasField(_internalNameDictionary[Fields.Level], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Level])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Level);
							}
							else
							{
								Level = (float)reader[_internalNameDictionary[Fields.Level]];
								UnsetNull(DAO.Friend_data.Fields.Level);
							}
							if (!HasField(_internalNameDictionary[Fields.Affinity], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Affinity])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Affinity);
							}
							else
							{
								Affinity = (long)reader[_internalNameDictionary[Fields.Affinity]];
								UnsetNull(DAO.Friend_data.Fields.Affinity);
							}
							if (!HasField(_internalNameDictionary[Fields.Orders_failed], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Orders_failed])) == true)
							{
								SetNull(DAO.Friend_data.Fields.Orders_failed);
							}
							else
							{
								Orders_failed = (long)reader[_internalNameDictionary[Fields.Orders_failed]];
								UnsetNull(DAO.Friend_data.Fields.Orders_failed);
							}
						}
						// The setters and SetNull calls above marked the object dirty; clearing it
						// makes a freshly loaded object need no save.
						_isDirty = false;
						if (_concurrency != DAO.Friend_data.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure, including RowNotFoundException, is rethrown wrapped with the
					// SQL text for diagnosis.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// Full-row load used by the constructors that take only a key.
		/// </summary>
		void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// Clears a null flag without touching the dirty flag; only setters and loaders call it.
		/// </summary>
		void UnsetNull(DAO.Friend_data.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marks a field to be written as NULL on the next Save and marks the object dirty so that
		/// Save does not skip it.
		/// </summary>
		public void SetNull(DAO.Friend_data.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reports the flag only; the backing field may still hold a stale value while this returns
		/// true.
		/// </summary>
		public bool IsNull(DAO.Friend_data.Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// After a delete, flags every data field null again, so a later insert writes NULL for
		/// fields not set anew; the key's flag is left as it was.
		/// </summary>
		void ResetToDefault()
		{
			_nullDictionary[DAO.Friend_data.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Friend_data.Fields.Factor] = true;
			_nullDictionary[DAO.Friend_data.Fields.Relation] = true;
			_nullDictionary[DAO.Friend_data.Fields.Youtuber] = true;
			_nullDictionary[DAO.Friend_data.Fields.Level] = true;
			_nullDictionary[DAO.Friend_data.Fields.Affinity] = true;
			_nullDictionary[DAO.Friend_data.Fields.Orders_failed] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes the row with the current key, then puts the object back into insert mode with
		/// cleared null-able fields.
		/// </summary>
		public void Delete()
		{
			String sql = "DELETE FROM [friend_data] WHERE [id]=" + _id;

			// Use our common connection object
			SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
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
			// Reset runs only if the DELETE succeeded; a failure rethrows before this, leaving the
			// object's state untouched.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false, a following Save inserts a new row rather than updating the
			// deleted key.
			_isUpdate = false;
		}
		
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Writes the object if it is dirty: INSERT for a new object, UPDATE for a loaded or saved
		/// one; forceSave only bypasses the read-only check.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (_isDirty == false)
			{
				return;
			}
			
			// A partially loaded object would write NULL into every column that was not loaded, so
			// saving it requires an explicit forceSave.
			if (_isReadOnly && forceSave == false)
			{
				throw new DAO.ReadOnlyException("friend_data is in a read-only state because only partial fields have been loaded!");
			}
			
			if (_isUpdate == false)
			{
		   		string internalFieldNames = "[affinity],[factor],[id_savegame],[level],[orders_failed],[relation],[youtuber]";
		   		string fieldValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
				// The trailing SELECT makes ExecuteScalar return the rowid generated for the new
				// row.
				string insertSQL = "INSERT INTO [friend_data] (" + internalFieldNames + ") VALUES (" + fieldValueNames + "); SELECT last_insert_rowid();";

				// Use our common connection object
				SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = insertSQL;
							// Parameters follow the alphabetical column order of the INSERT: @val1
							// affinity through @val7 youtuber; a flagged field sends DBNull
							// instead of its backing value.
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Affinity)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Factor)) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _factor });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Id_savegame)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Level)) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _level });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Orders_failed)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _orders_failed });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Relation)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _relation });
							cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Youtuber)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _youtuber });
						object temp = cmd.ExecuteScalar();
						// The generated key is stored directly in the field, so the object is not
						// marked dirty again.
						this._id = (long)temp;
						_oldPrimaryKeyValue = _id;
						// From now on Save updates this row.
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Friend_data.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						// A message containing "is full" is handed to
						// SqliteDatabase.HandleDiskFullException instead of being wrapped; the
						// cast assumes it is a SqliteException.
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
		   		// Every data column is written on each update, not only the changed ones.
		   		string fieldValueNames = "[affinity]=@val1,[factor]=@val2,[id_savegame]=@val3,[level]=@val4,[orders_failed]=@val5,[relation]=@val6,[youtuber]=@val7";
				string updateSQL = "UPDATE [friend_data] SET " + fieldValueNames + " WHERE id=@val8";

				// Use our common connection object
				SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = updateSQL;
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Affinity)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Factor)) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _factor });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Id_savegame)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Level)) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _level });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Orders_failed)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _orders_failed });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Relation)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _relation });
						cmd.Parameters.Add((IsNull(DAO.Friend_data.Fields.Youtuber)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _youtuber });
					// The WHERE uses the remembered old key rather than _id.
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);
					// The out-of-sync check runs before the try, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written.
					if (_concurrency != DAO.Friend_data.ConcurrencyOptions.Ignore)
					{
						if (IsDataEqual() == false)
						{
							throw new DAO.OutOfSyncException("friend_data: Row is out of sync with database! Changes not written to database!");
						}
					}
					
					try
					{
						cmd.ExecuteNonQuery();
						// After a successful UPDATE the current key becomes the key future updates
						// target.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Friend_data.ConcurrencyOptions.Ignore)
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
		
		/// <summary>
		/// Returns every row of the table as a DataTable; rows can be turned into objects through
		/// the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [friend_data]");
		}
		
		/// <summary>
		/// Runs a SELECT with {0}-style placeholders: string arguments become SQL parameters, other
		/// arguments are inserted as invariant-culture text, and the first result table is
		/// returned.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i counts placeholders across all arguments, p counts only string parameters; for
			// ("WHERE a={0} AND b='{1}'", 5, "x") the text becomes "WHERE a=5 AND b=@val1".
			int i = 0;
			int p = 1;
			Dictionary<string, string> stringParams = new Dictionary<string, string>();
			
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so that '{1}' does not leave its quotes
					// around the parameter name.
					sql = sql.Replace("'{" + i + "}'", "@val" + p); // In case they wrapped the {0} in single quotes.
					sql = sql.Replace("{" + i + "}", "@val" + p);
					
					stringParams.Add("@val" + p, (string)param);
					p++;
				}
				else
				{
					// Non-string values are formatted with the invariant culture, so a float is
					// written with a dot as decimal separator on any machine.
					sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}
			
			// Use our common connection object
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (KeyValuePair<string, string> kvp in stringParams)
				{
				   cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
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
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only when the query produced no result table; callers must handle a null
			// return.
			return null;
		}
		
		/// <summary>
		/// Concatenates the byte forms of all eight properties in a fixed order, so two objects
		/// give equal arrays exactly when every value is bitwise equal.
		/// </summary>
		byte[] GetSerializedObject(Friend_data cls)
		{
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] factor = ObjectToByteArray(cls.Factor);
			byte[] relation = ObjectToByteArray(cls.Relation);
			byte[] youtuber = ObjectToByteArray(cls.Youtuber);
			byte[] level = ObjectToByteArray(cls.Level);
			byte[] affinity = ObjectToByteArray(cls.Affinity);
			byte[] orders_failed = ObjectToByteArray(cls.Orders_failed);
			var arrays = new[] { id, id_savegame, factor, relation, youtuber, level, affinity, orders_failed };

			int offset = 0;
			// Six long properties at 8 bytes and two float properties at 4 bytes give 6*8 + 2*4 =
			// 56 bytes.
			byte[] rv = new byte[0 + id.Length + id_savegame.Length + factor.Length + relation.Length + youtuber.Length + level.Length + affinity.Length + orders_failed.Length];

			foreach (byte[] array in arrays)
			{
				System.Buffer.BlockCopy(array, 0, rv, offset, array.Length);
				offset += array.Length;
			}

			return rv;
		}
		
		/// <summary>
		/// Rereads the row by the current Id and compares its snapshot byte by byte with the one
		/// recorded at the last load or save; any difference means the database was changed
		/// elsewhere.
		/// </summary>
		protected bool IsDataEqual()
		{
			// This constructor throws when the row no longer exists, and that exception propagates
			// out of Save.
			DAO.Friend_data currDAO = new DAO.Friend_data(this.Id);
			byte[] oldSet = _concurrencyArray;
			byte[] currSet = GetSerializedObject(currDAO);

			// Both arrays normally have 56 bytes, so this mainly guards a snapshot that was never
			// filled in the same way.
			if (oldSet.Length != currSet.Length)
			{
				return false;
			}

			for (int i = 0; i < oldSet.Length; i++)
			{
				if (oldSet[i] != currSet[i])
				{
					return false;
				}
			}

			return true;
		}
		
		/// <summary>
		/// Converts a boxed value into bytes: long gives 8 bytes and float 4 in the machine's byte
		/// order through BitConverter, null gives an empty array, anything else its UTF-8 text.
		/// </summary>
		byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				return new byte[0];
			}
			else if (obj is long)
			{
				return BitConverter.GetBytes((long)obj);
			}
			else if (obj is float)
			{
				return BitConverter.GetBytes((float)obj);
			}
			else
			{
				return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
			}
		}
		#endregion
	}
}
