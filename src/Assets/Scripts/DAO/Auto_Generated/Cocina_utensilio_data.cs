/*
 * Maps one row of the SQLite table cocina_utensilio_data onto an abstract base object and writes
 * it back. Constructors either start a blank object for insertion or load a row by id, by id with
 * a subset of columns, or from a DataRow; loading goes through Get or Fill, which copy column
 * values into backing fields and record per-column nullness in _nullDictionary. Property setters
 * mark the object dirty, and Save then picks INSERT or UPDATE from _isUpdate, binding NULL for
 * every field flagged as null. With a concurrency option other than Ignore, a byte snapshot of all
 * fields is taken after each load or save and compared with a fresh read before any UPDATE. The
 * static GetAll and GetBySqlStatement return raw DataTables rather than objects.
 */
namespace DAOData
{
	using System.Text;
	using System;
	using System.Data;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using DAO;
	using Fields = DAO.Cocina_utensilio_data.Fields;
	using ConcurrencyOptions = DAO.Cocina_utensilio_data.ConcurrencyOptions;
	
	/// <summary>
	/// Abstract base holding one row's values together with its persistence state. _isUpdate
	/// decides whether Save inserts or updates, _isDirty decides whether Save does anything, and
	/// _isReadOnly blocks Save after a partial load. The null flags are kept apart from the values
	/// because the numeric fields are value types and cannot hold null themselves.
	/// </summary>
	[Serializable]
	public abstract class Cocina_utensilio_data
	{
	#region Variables
		protected const string LayerGenTableName = "cocina_utensilio_data";
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_data]";
		private const string LayerGenFieldNames = "[id_companyia],[id_family],[image],[min_cooking_desk],[min_house],[min_level],[name],[previous_utensilio],[price],[req_talent],[size],[tipo_uso],[traction]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
		/// <summary>
		/// Column name of the identity key. Get reads the key through this name, and
		/// _internalNameDictionary maps Fields.Id to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		private long _id;
		private float _traction;
		private float _price;
		private string _name;
		private string _image;
		private long _min_level;
		private long _min_house;
		private long _min_cooking_desk;
		private long _req_talent;
		private long _id_family;
		private long _tipo_uso;
		private long _previous_utensilio;
		private long _size;
		private long _id_companyia;
		/// <summary>
		/// Set by every property setter and by SetNull. Save returns at once while it is false, so
		/// an object that is unchanged since its last load or save is never written.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save runs an INSERT; true means it runs an UPDATE. Loading
		/// constructors and a successful insert set it to true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only part of the row was loaded, either through an explicit field list or a
		/// DataRow that lacks a column. Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of all field values taken by GetSerializedObject after a load or save. It
		/// is only filled when _concurrency is not Ignore, and IsDataEqual compares it against the
		/// current database row.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flags. They start true for every field, so any field never assigned is
		/// written as NULL even though its backing value is 0 or null.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause. It is re-synced from _id after every load and
		/// save.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor body, so this value is already set when
		/// the constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion Variables
	#region Constructs
		/// <summary>
		/// Starts a new, unsaved object: _isUpdate is false, so the first Save inserts. Every field
		/// is flagged null until its property is set.
		/// </summary>
		protected Cocina_utensilio_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Traction, true },
				{ Fields.Price, true },
				{ Fields.Name, true },
				{ Fields.Image, true },
				{ Fields.Min_level, true },
				{ Fields.Min_house, true },
				{ Fields.Min_cooking_desk, true },
				{ Fields.Req_talent, true },
				{ Fields.Id_family, true },
				{ Fields.Tipo_uso, true },
				{ Fields.Previous_utensilio, true },
				{ Fields.Size, true },
				{ Fields.Id_companyia, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Traction, "traction" },
				{ Fields.Price, "price" },
				{ Fields.Name, "name" },
				{ Fields.Image, "image" },
				{ Fields.Min_level, "min_level" },
				{ Fields.Min_house, "min_house" },
				{ Fields.Min_cooking_desk, "min_cooking_desk" },
				{ Fields.Req_talent, "req_talent" },
				{ Fields.Id_family, "id_family" },
				{ Fields.Tipo_uso, "tipo_uso" },
				{ Fields.Previous_utensilio, "previous_utensilio" },
				{ Fields.Size, "size" },
				{ Fields.Id_companyia, "id_companyia" },
			};
			// _id is still 0 here, so a blank object's old key is 0.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the full row with this id. Get throws when no row matches, so a constructed object
		/// always reflects an existing row.
		/// </summary>
		protected Cocina_utensilio_data(long id)
		 : this()
		{
			_isUpdate = true;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_utensilio_data(long id, List<Fields> fields)
		 : this()
		{
			_isUpdate = true;
			// A non-empty list means some columns may be missing. The object becomes read-only, so
			// Save would not write unloaded fields as NULL over real data. A null or empty list
			// loads every column and stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from an already fetched row, for example one taken from the DataTable
		/// of GetAll, without querying again.
		/// </summary>
		protected Cocina_utensilio_data(DataRow dr)
		 : this()
		{
			_isUpdate = true;
			
			Fill(dr);
			// Fill assigns through the property setters, which mark the object dirty. Clearing the
			// flag here makes a freshly filled object count as unchanged.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Sets the concurrency mode first. The chained loading constructors below depend on this
		/// order so that Get or Fill can take the snapshot with the right mode.
		/// </summary>
		protected Cocina_utensilio_data(ConcurrencyOptions concurrency)
		 : this()
		{
			_concurrency = concurrency;
		}

		protected Cocina_utensilio_data(long id, ConcurrencyOptions concurrency)
		 : this(concurrency)
		{
			_isUpdate = true;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_utensilio_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		 : this(concurrency)
		{
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_utensilio_data(DataRow dr, ConcurrencyOptions concurrency)
		 : this(concurrency)
		{
			_isUpdate = true;
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion Constructs
	#region Properties
		/// <summary>
		/// Class level access to the primary key field id
		/// </summary>
		///<remarks>
		/// Allow Nulls: False
		/// Identity: True
		/// </remarks>
		public virtual long Id
		{
			get { return _id; }
			// Only derived classes can assign the key. Save takes it from last_insert_rowid on
			// insert and never writes it in the UPDATE's SET list.
			protected set { _id = value; _isDirty = true; }
		}

		public virtual float Traction
		{
			get { return _traction; }
			// Assigning any value, 0 included, clears the null flag. Only SetNull can mark this
			// field null again.
			set { _traction = value; _isDirty = true; UnsetNull(Fields.Traction); }
		}

		public virtual float Price
		{
			get { return _price; }
			set { _price = value; _isDirty = true; UnsetNull(Fields.Price); }
		}

		public virtual string Name
		{
			get { return _name; }
			set { 
				_name = value; 
				_isDirty = true;
				// For reference-type columns, assigning null is enough to flag the field null.
				// That way Save binds DBNull rather than relying on how a null string is treated.
				if (value == null)
				{
					SetNull(Fields.Name);
				}
				else
				{
					UnsetNull(Fields.Name);
				}
			}
		}

		public virtual string Image
		{
			get { return _image; }
			set { 
				_image = value; 
				_isDirty = true;
				if (value == null)
				{
					SetNull(Fields.Image);
				}
				else
				{
					UnsetNull(Fields.Image);
				}
			}
		}

		public virtual long Min_level
		{
			get { return _min_level; }
			set { _min_level = value; _isDirty = true; UnsetNull(Fields.Min_level); }
		}

		public virtual long Min_house
		{
			get { return _min_house; }
			set { _min_house = value; _isDirty = true; UnsetNull(Fields.Min_house); }
		}

		public virtual long Min_cooking_desk
		{
			get { return _min_cooking_desk; }
			set { _min_cooking_desk = value; _isDirty = true; UnsetNull(Fields.Min_cooking_desk); }
		}

		public virtual long Req_talent
		{
			get { return _req_talent; }
			set { _req_talent = value; _isDirty = true; UnsetNull(Fields.Req_talent); }
		}

		public virtual long Id_family
		{
			get { return _id_family; }
			set { _id_family = value; _isDirty = true; UnsetNull(Fields.Id_family); }
		}

		public virtual long Tipo_uso
		{
			get { return _tipo_uso; }
			set { _tipo_uso = value; _isDirty = true; UnsetNull(Fields.Tipo_uso); }
		}

		public virtual long Previous_utensilio
		{
			get { return _previous_utensilio; }
			set { _previous_utensilio = value; _isDirty = true; UnsetNull(Fields.Previous_utensilio); }
		}

		public virtual long Size
		{
			get { return _size; }
			set { _size = value; _isDirty = true; UnsetNull(Fields.Size); }
		}

		public virtual long Id_companyia
		{
			get { return _id_companyia; }
			set { _id_companyia = value; _isDirty = true; UnsetNull(Fields.Id_companyia); }
		}
		#endregion Properties
	#region Methods
		/// <summary>
		/// Copies each known column from a DataRow into the object. For each field there are three
		/// cases: a column holding DBNull flags the field null, a column holding a value sets it
		/// through the property, and a missing column flags the field null and makes the object
		/// read-only. A DataRow from a query that selected only some columns therefore gives an
		/// object that Save refuses without forceSave.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Assigning through the property marks the object dirty. The DataRow
					// constructors clear that afterwards.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Traction], dr))
			{
				if (dr[_internalNameDictionary[Fields.Traction]] == System.DBNull.Value)
				{
					SetNull(Fields.Traction);
				}
				else
				{
					// Traction and Price go through Convert.ToSingle rather than a cast, so a
					// column value held as double or another numeric type is still accepted. The
					// integer and text fields use direct casts and need the column to hold exactly
					// long or string.
					Traction = Convert.ToSingle(dr[_internalNameDictionary[Fields.Traction]]);
					UnsetNull(Fields.Traction);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Traction);
			}
			if (HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[Fields.Price]] == System.DBNull.Value)
				{
					SetNull(Fields.Price);
				}
				else
				{
					Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}
			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField(_internalNameDictionary[Fields.Image], dr))
			{
				if (dr[_internalNameDictionary[Fields.Image]] == System.DBNull.Value)
				{
					SetNull(Fields.Image);
				}
				else
				{
					Image = (string)dr[_internalNameDictionary[Fields.Image]];
					UnsetNull(Fields.Image);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Image);
			}
			if (HasField(_internalNameDictionary[Fields.Min_level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_level]] == System.DBNull.Value)
				{
					SetNull(Fields.Min_level);
				}
				else
				{
					Min_level = (long)dr[_internalNameDictionary[Fields.Min_level]];
					UnsetNull(Fields.Min_level);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Min_level);
			}
			if (HasField(_internalNameDictionary[Fields.Min_house], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_house]] == System.DBNull.Value)
				{
					SetNull(Fields.Min_house);
				}
				else
				{
					Min_house = (long)dr[_internalNameDictionary[Fields.Min_house]];
					UnsetNull(Fields.Min_house);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Min_house);
			}
			if (HasField(_internalNameDictionary[Fields.Min_cooking_desk], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_cooking_desk]] == System.DBNull.Value)
				{
					SetNull(Fields.Min_cooking_desk);
				}
				else
				{
					Min_cooking_desk = (long)dr[_internalNameDictionary[Fields.Min_cooking_desk]];
					UnsetNull(Fields.Min_cooking_desk);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Min_cooking_desk);
			}
			if (HasField(_internalNameDictionary[Fields.Req_talent], dr))
			{
				if (dr[_internalNameDictionary[Fields.Req_talent]] == System.DBNull.Value)
				{
					SetNull(Fields.Req_talent);
				}
				else
				{
					Req_talent = (long)dr[_internalNameDictionary[Fields.Req_talent]];
					UnsetNull(Fields.Req_talent);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Req_talent);
			}
			if (HasField(_internalNameDictionary[Fields.Id_family], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_family]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_family);
				}
				else
				{
					Id_family = (long)dr[_internalNameDictionary[Fields.Id_family]];
					UnsetNull(Fields.Id_family);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Id_family);
			}
			if (HasField(_internalNameDictionary[Fields.Tipo_uso], dr))
			{
				if (dr[_internalNameDictionary[Fields.Tipo_uso]] == System.DBNull.Value)
				{
					SetNull(Fields.Tipo_uso);
				}
				else
				{
					Tipo_uso = (long)dr[_internalNameDictionary[Fields.Tipo_uso]];
					UnsetNull(Fields.Tipo_uso);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Tipo_uso);
			}
			if (HasField(_internalNameDictionary[Fields.Previous_utensilio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Previous_utensilio]] == System.DBNull.Value)
				{
					SetNull(Fields.Previous_utensilio);
				}
				else
				{
					Previous_utensilio = (long)dr[_internalNameDictionary[Fields.Previous_utensilio]];
					UnsetNull(Fields.Previous_utensilio);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Previous_utensilio);
			}
			if (HasField(_internalNameDictionary[Fields.Size], dr))
			{
				if (dr[_internalNameDictionary[Fields.Size]] == System.DBNull.Value)
				{
					SetNull(Fields.Size);
				}
				else
				{
					Size = (long)dr[_internalNameDictionary[Fields.Size]];
					UnsetNull(Fields.Size);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Size);
			}
			if (HasField(_internalNameDictionary[Fields.Id_companyia], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_companyia]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_companyia);
				}
				else
				{
					Id_companyia = (long)dr[_internalNameDictionary[Fields.Id_companyia]];
					UnsetNull(Fields.Id_companyia);
				}
			}
			else			{
				_isReadOnly = true;
				SetNull(Fields.Id_companyia);
			}
			// The snapshot is taken after all fields are set, so it matches what the database row
			// held when it was read.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names. Get uses it to tell a column
		/// left out of the SELECT list from one that is present but NULL.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (var i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds a SELECT for one row and copies its columns into the fields. With fields {Name,
		/// Price} the column list becomes "[id],[name],[price]", and the trailing comma is trimmed.
		/// With a null or empty list it becomes "*". Any column not selected is flagged null. Every
		/// exception inside the try, including RowNotFoundException for a missing row, reaches
		/// callers wrapped in an Exception whose message starts with "SQL: " and the statement
		/// text.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The key column is always included so that dr[LayerGenPrimaryKey] can be read
			// whichever fields were requested.
			string columns = "[id],";
			if (fields == null || fields.Count == 0)
			{
				columns = "*";
			}
			else 
			{
				foreach (Fields field in fields)
				{
					columns += "[" + _internalNameDictionary[field] + "],";
				}
				columns = columns.TrimEnd(',');
			}
			var sqlStatement = "SELECT " + columns + " FROM [cocina_utensilio_data] WHERE id=" + id;
			var cn = SingletonConnection.getConnection(_connectionString);
			using (var cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
				cmd.Connection = cn;
				try
				{
					using (var dr = cmd.ExecuteReader())
					{
						if (!dr.HasRows)
						{
							throw new RowNotFoundException("cocina_utensilio_data: Could not find row with id of " + id);
						}
						// The query filters on the key, so at most one row is expected here. Each
						// pass of the loop overwrites every field.
						while (dr.Read())
						{
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// The HasField check comes first because GetOrdinal would fail for a
							// column that is not in a partial SELECT.
							if (!HasField("traction", dr) || dr.IsDBNull(dr.GetOrdinal("traction")))
							{
								SetNull(Fields.Traction);
							}
							else
							{
								Traction = (float)dr["traction"];
								UnsetNull(Fields.Traction);
							}
							if (!HasField("price", dr) || dr.IsDBNull(dr.GetOrdinal("price")))
							{
								SetNull(Fields.Price);
							}
							else
							{
								Price = (float)dr["price"];
								UnsetNull(Fields.Price);
							}
							if (!HasField("name", dr) || dr.IsDBNull(dr.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								Name = (string)dr["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("image", dr) || dr.IsDBNull(dr.GetOrdinal("image")))
							{
								SetNull(Fields.Image);
							}
							else
							{
								Image = (string)dr["image"];
								UnsetNull(Fields.Image);
							}
							if (!HasField("min_level", dr) || dr.IsDBNull(dr.GetOrdinal("min_level")))
							{
								SetNull(Fields.Min_level);
							}
							else
							{
								Min_level = (long)dr["min_level"];
								UnsetNull(Fields.Min_level);
							}
							if (!HasField("min_house", dr) || dr.IsDBNull(dr.GetOrdinal("min_house")))
							{
								SetNull(Fields.Min_house);
							}
							else
							{
								Min_house = (long)dr["min_house"];
								UnsetNull(Fields.Min_house);
							}
							if (!HasField("min_cooking_desk", dr) || dr.IsDBNull(dr.GetOrdinal("min_cooking_desk")))
							{
								SetNull(Fields.Min_cooking_desk);
							}
							else
							{
								Min_cooking_desk = (long)dr["min_cooking_desk"];
								UnsetNull(Fields.Min_cooking_desk);
							}
							if (!HasField("req_talent", dr) || dr.IsDBNull(dr.GetOrdinal("req_talent")))
							{
								SetNull(Fields.Req_talent);
							}
							else
							{
								Req_talent = (long)dr["req_talent"];
								UnsetNull(Fields.Req_talent);
							}
							if (!HasField("id_family", dr) || dr.IsDBNull(dr.GetOrdinal("id_family")))
							{
								SetNull(Fields.Id_family);
							}
							else
							{
								Id_family = (long)dr["id_family"];
								UnsetNull(Fields.Id_family);
							}
							if (!HasField("tipo_uso", dr) || dr.IsDBNull(dr.GetOrdinal("tipo_uso")))
							{
								SetNull(Fields.Tipo_uso);
							}
							else
							{
								Tipo_uso = (long)dr["tipo_uso"];
								UnsetNull(Fields.Tipo_uso);
							}
							if (!HasField("previous_utensilio", dr) || dr.IsDBNull(dr.GetOrdinal("previous_utensilio")))
							{
								SetNull(Fields.Previous_utensilio);
							}
							else
							{
								Previous_utensilio = (long)dr["previous_utensilio"];
								UnsetNull(Fields.Previous_utensilio);
							}
							if (!HasField("size", dr) || dr.IsDBNull(dr.GetOrdinal("size")))
							{
								SetNull(Fields.Size);
							}
							else
							{
								Size = (long)dr["size"];
								UnsetNull(Fields.Size);
							}
							if (!HasField("id_companyia", dr) || dr.IsDBNull(dr.GetOrdinal("id_companyia")))
							{
								SetNull(Fields.Id_companyia);
							}
							else
							{
								Id_companyia = (long)dr["id_companyia"];
								UnsetNull(Fields.Id_companyia);
							}
						}
						// The setters and SetNull used during the load set _isDirty. Clearing it
						// here means a freshly loaded object is not saved again unless something
						// changes.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch	(Exception x)
				{
					throw new Exception("SQL: " + cmd.CommandText, x);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Does not touch _isDirty, because every caller is either a setter that already marks the
		/// object dirty or a load that clears the flag afterwards.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public way to store NULL in a column, for example for value-type fields. It marks the
		/// object dirty so that the next Save writes the NULL.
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
		/// Flags every non-key field as null but leaves the in-memory values and the Id flag
		/// unchanged. After Delete, setting one property and saving would insert a new row with
		/// only that column filled.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Traction] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Image] = true;
			_nullDictionary[Fields.Min_level] = true;
			_nullDictionary[Fields.Min_house] = true;
			_nullDictionary[Fields.Min_cooking_desk] = true;
			_nullDictionary[Fields.Req_talent] = true;
			_nullDictionary[Fields.Id_family] = true;
			_nullDictionary[Fields.Tipo_uso] = true;
			_nullDictionary[Fields.Previous_utensilio] = true;
			_nullDictionary[Fields.Size] = true;
			_nullDictionary[Fields.Id_companyia] = true;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Removes the row whose id equals the current _id, then turns the object back into an
		/// unsaved one: _isUpdate is false, so a later Save inserts. _isDirty is false, so Save
		/// does nothing until a property is set.
		/// </summary>
		public void Delete()
		{
			var sqlStatement = "DELETE FROM [cocina_utensilio_data] WHERE [id]=" + _id;
			var cn = SingletonConnection.getConnection(_connectionString);
			
			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;

				cmd.CommandText = sqlStatement;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception x) 
				{
					throw new Exception("SQL: " + cmd.CommandText, x);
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
		/// Writes pending changes. The checks run in a fixed order: an unchanged object returns
		/// silently, and a read-only object throws unless forceSave is true. Only after both does
		/// the INSERT or UPDATE branch run.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty) { return; }
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_utensilio_data is in a read-only state because only partial fields have been loaded!");
			}
			// A new object is inserted. The trailing SELECT last_insert_rowid() in the same
			// command returns the key that SQLite assigned.
			if (!_isUpdate)
			{
				var cn = SingletonConnection.getConnection(_connectionString);
				
				using (var cmd = new SqliteCommand())
				{

					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = @"INSERT INTO [cocina_utensilio_data] ([id_companyia],[id_family],[image],[min_cooking_desk],[min_house],[min_level],[name],[previous_utensilio],[price],[req_talent],[size],[tipo_uso],[traction]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13); SELECT last_insert_rowid();";
						// Each field is bound with its DbType, or with DBNull when its null flag
						// is set. For example, a new object where only Name was assigned inserts
						// NULL into all other twelve columns.
						cmd.Parameters.Add(IsNull(Fields.Id_companyia) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_companyia});
						cmd.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_family});
						cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val3", DbType.String){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.String){Value=_image});
						cmd.Parameters.Add(IsNull(Fields.Min_cooking_desk) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_min_cooking_desk});
						cmd.Parameters.Add(IsNull(Fields.Min_house) ? new SqliteParameter("@val5", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value=_min_house});
						cmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val6", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value=_min_level});
						cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String){Value=DBNull.Value} : new SqliteParameter("@val7", DbType.String){Value=_name});
						cmd.Parameters.Add(IsNull(Fields.Previous_utensilio) ? new SqliteParameter("@val8", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value=_previous_utensilio});
						cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val9", DbType.Single){Value=_price});
						cmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value=_req_talent});
						cmd.Parameters.Add(IsNull(Fields.Size) ? new SqliteParameter("@val11", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val11", DbType.Int64){Value=_size});
						cmd.Parameters.Add(IsNull(Fields.Tipo_uso) ? new SqliteParameter("@val12", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value=_tipo_uso});
						cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value=_traction});

						object id = cmd.ExecuteScalar();
						// The scalar comes back as a long for the rowid, and it becomes both the
						// current key and the key used by later UPDATEs.
						_id = (long)id;
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception x)
					{
						// An error whose message contains "is full" is passed to
						// SqliteDatabase.HandleDiskFullException and not rethrown here. In that
						// case the state flags keep their old values, so the object stays dirty.
						// Any other error is wrapped with the SQL text.
						if (x.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)x);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, x);
						}
					}
				}

			}
			else
			{
				var cn = SingletonConnection.getConnection(_connectionString);
				
				using(var cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// The SET list leaves out the id column. The row is found through @val14,
					// which is bound to _oldPrimaryKeyValue.
					cmd.CommandText = @"UPDATE [cocina_utensilio_data] SET [id_companyia]=@val1,[id_family]=@val2,[image]=@val3,[min_cooking_desk]=@val4,[min_house]=@val5,[min_level]=@val6,[name]=@val7,[previous_utensilio]=@val8,[price]=@val9,[req_talent]=@val10,[size]=@val11,[tipo_uso]=@val12,[traction]=@val13 WHERE id=@val14";

					cmd.Parameters.Add(IsNull(Fields.Id_companyia) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_companyia});
					cmd.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_family});
					cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val3", DbType.String){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.String){Value=_image});
					cmd.Parameters.Add(IsNull(Fields.Min_cooking_desk) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_min_cooking_desk});
					cmd.Parameters.Add(IsNull(Fields.Min_house) ? new SqliteParameter("@val5", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value=_min_house});
					cmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val6", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value=_min_level});
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String){Value=DBNull.Value} : new SqliteParameter("@val7", DbType.String){Value=_name});
					cmd.Parameters.Add(IsNull(Fields.Previous_utensilio) ? new SqliteParameter("@val8", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value=_previous_utensilio});
					cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val9", DbType.Single){Value=_price});
					cmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value=_req_talent});
					cmd.Parameters.Add(IsNull(Fields.Size) ? new SqliteParameter("@val11", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val11", DbType.Int64){Value=_size});
					cmd.Parameters.Add(IsNull(Fields.Tipo_uso) ? new SqliteParameter("@val12", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value=_tipo_uso});
					cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value=_traction});
					cmd.Parameters.AddWithValue("@val14", _oldPrimaryKeyValue);

					// This check runs before the try, so an OutOfSyncException reaches the caller
					// unwrapped. It is thrown when another writer has changed the row since this
					// object's snapshot, and nothing is written in that case.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("cocina_utensilio_data: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception x) 
					{
						if (x.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)x);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, x);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns every row as a DataTable. Each row can be passed to the DataRow constructor of a
		/// derived class.
		/// </summary>
		internal static System.Data.DataTable GetAll()
		{
			return GetBySqlStatement(@"SELECT * FROM [cocina_utensilio_data]");
		}

		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var index = 0;
			// Counts only string arguments, so @val numbers stay consecutive. With arguments (5,
			// "x"), {0} becomes 5 and {1} becomes @val1.
			var count = 1;
			Dictionary<string, string> stringParams = new Dictionary<string, string>();
			foreach (var param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first. Otherwise the plain replacement would
					// leave '@val1' wrapped in quotes, which would make it a literal string and
					// not a parameter.
					sql = sql.Replace("'{" + index + "}'", "@val" + count);
					sql = sql.Replace("{" + index + "}", "@val" + count);
					stringParams.Add("@val" + count, (string)param);
					count++;
				}
				else
				{
					sql = sql.Replace("{" + index + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				index++;
			}
			var cn = SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using(var cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (var param in stringParams)
				{
					cmd.Parameters.AddWithValue(param.Key, param.Value);
				}
				try
				{
					using (var da = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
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
				catch (Exception x)
				{
					throw new Exception("SQL: " + cmd.CommandText, x);
				}
			}
			return null;
		}
		#region Concurrency

		/// <summary>
		/// Concatenates the byte forms of all fields in property order into a single array used for
		/// comparison. For id, traction, price, name "Pan", image null and nine other long fields,
		/// the length is 8+4+4+7+0+72 = 95 bytes. The buffer holds only the values; the null flags
		/// are not part of it.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_utensilio_data cls)
		{
			var id = ObjectToByteArray(cls.Id);
			var traction = ObjectToByteArray(cls.Traction);
			var price = ObjectToByteArray(cls.Price);
			var name = ObjectToByteArray(cls.Name);
			var image = ObjectToByteArray(cls.Image);
			var min_level = ObjectToByteArray(cls.Min_level);
			var min_house = ObjectToByteArray(cls.Min_house);
			var min_cooking_desk = ObjectToByteArray(cls.Min_cooking_desk);
			var req_talent = ObjectToByteArray(cls.Req_talent);
			var id_family = ObjectToByteArray(cls.Id_family);
			var tipo_uso = ObjectToByteArray(cls.Tipo_uso);
			var previous_utensilio = ObjectToByteArray(cls.Previous_utensilio);
			var size = ObjectToByteArray(cls.Size);
			var id_companyia = ObjectToByteArray(cls.Id_companyia);

			// Each Array.Copy below writes at the sum of all previous lengths, so the field order
			// here must match the order of the copies.
			var buffer = new byte[id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length + id_family.Length + tipo_uso.Length + previous_utensilio.Length + size.Length + id_companyia.Length];
			Array.Copy(id, 0, buffer, 0, id.Length);
			Array.Copy(traction, 0, buffer, 0 + id.Length, traction.Length);
			Array.Copy(price, 0, buffer, 0 + id.Length + traction.Length, price.Length);
			Array.Copy(name, 0, buffer, 0 + id.Length + traction.Length + price.Length, name.Length);
			Array.Copy(image, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length, image.Length);
			Array.Copy(min_level, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length, min_level.Length);
			Array.Copy(min_house, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length, min_house.Length);
			Array.Copy(min_cooking_desk, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length, min_cooking_desk.Length);
			Array.Copy(req_talent, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length, req_talent.Length);
			Array.Copy(id_family, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length, id_family.Length);
			Array.Copy(tipo_uso, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length + id_family.Length, tipo_uso.Length);
			Array.Copy(previous_utensilio, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length + id_family.Length + tipo_uso.Length, previous_utensilio.Length);
			Array.Copy(size, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length + id_family.Length + tipo_uso.Length + previous_utensilio.Length, size.Length);
			Array.Copy(id_companyia, 0, buffer, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + min_house.Length + min_cooking_desk.Length + req_talent.Length + id_family.Length + tipo_uso.Length + previous_utensilio.Length + size.Length, id_companyia.Length);
			return buffer;
		}

		/// <summary>
		/// Re-reads the row by the current Id and serializes it the same way as the snapshot. It
		/// returns true only when the two arrays have the same length and identical bytes. Because
		/// it calls the loading constructor, a row that no longer exists makes this throw instead
		/// of returning false.
		/// </summary>
		protected bool IsDataEqual()
		{
			var newObject = new DAO.Cocina_utensilio_data(Id);
			byte[] oldData = _concurrencyArray;
			byte[] newData = GetSerializedObject(newObject);
			if (oldData.Length != newData.Length)
			{
				return false;
			}
			for (int i = 0; i < oldData.Length; i++)
			{
				if (oldData[i] != newData[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Encodes a long as 8 bytes and a float as 4 bytes. Any other value is written as its
		/// UTF-8 text after a 4-byte length prefix, so "Pan" becomes 7 bytes. Null becomes an empty
		/// array while an empty string becomes 4 bytes, which keeps the two distinguishable in the
		/// comparison.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null) { return new byte[0]; }
			if (obj is long) { return BitConverter.GetBytes((long)obj); }
			if (obj is float) { return BitConverter.GetBytes((float)obj); }
			var text = Encoding.UTF8.GetBytes(obj.ToString());
			var result = new byte[4 + text.Length];
			Array.Copy(BitConverter.GetBytes(text.Length), 0, result, 0, 4);
			Array.Copy(text, 0, result, 4, text.Length);
			return result;
		}
		#endregion
		#endregion Methods
	}
}
