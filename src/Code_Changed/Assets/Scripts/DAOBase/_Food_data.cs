/*
 * Maps one row of the SQLite table food_data onto twelve typed fields and reads and writes that
 * row through a single shared connection. Constructors start a blank record for inserting, load a
 * row by id through Get (all columns, or only the listed ones, which makes the object read-only),
 * or copy one from a DataRow through Fill. Every setter marks the object dirty and clears that
 * field's flag in _nullDictionary, and Save uses _isUpdate to choose between INSERT and UPDATE,
 * sending DBNull for every field still flagged null. When concurrency checking is on, a byte
 * snapshot of all fields is taken after each load or save and compared with a fresh read before
 * any UPDATE. The static GetAll and GetBySqlStatement return raw DataTables rather than objects.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Food_data.Fields;
using ConcurrencyOptions = DAO.Food_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract base whose concrete subclass DAO.Food_data is also what IsDataEqual instantiates to
    /// re-read the stored row.
    /// </summary>
    [Serializable()]
    public abstract class Food_data
    {
		/// <summary>
		/// This string contains the name of the database table for this
		/// DAO class. From this class, all references to the database table
		/// are to be made through this property, as it must be consistent
		/// through the dao.
		/// </summary>
		protected const string LayerGenTableName = "food_data";
		/// <summary>
		/// Bracketed form of the table name, the form the SQL strings below spell out inline.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[food_data]";
		private const string LayerGenFieldNames = "[endless],[energy_reward],[house],[hunger_reward],[level],[motivation],[name],[price],[season],[solid],[type]";
		/// <summary>
		/// Eleven placeholders paired by position with the column list above.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";

		/// <summary>
		/// This string contains the name of the primary key in the database.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		
        #region Member Variables

        /// <summary>
        /// Row key; 0 until a row is loaded or an INSERT returns the id that SQLite assigned.
        /// </summary>
        private long _id;
        private long _type;
        private float _price;
        private float _hunger_reward;
        private long _level;
        private long _house;
        private long _motivation;
        private string _name;
        private long _endless;
        private long _solid;
        private float _energy_reward;
        private long _season;
        /// <summary>
        /// Set by every setter and by SetNull; while it is false, Save returns without touching the
        /// database.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Read once per instance when the object is built, before any constructor body runs.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts and true means it updates; a successful insert sets
        /// it, and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a partial load or a Fill from a DataRow that lacks a column; Save then throws
        /// unless it is called with forceSave.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of all field bytes from the last load or save; filled only when concurrency is
        /// not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// True marks a column as NULL in the database; Save reads these flags, not the field
        /// values, to decide whether to send DBNull.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name, for Fill and for the column list of a partial Get.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key used in the UPDATE's WHERE clause; it is updated only after a load or a successful
        /// save, so the row addressed is the one last read or written.
        /// </summary>
        private long _oldPrimaryKeyValue;

        #endregion

        #region Constructors
		/// <summary>
		/// Blank record for inserting: concurrency is off, and every field starts flagged null, so
		/// any field never assigned is inserted as NULL.
		/// </summary>
		protected Food_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Every field, Id included, starts flagged null; the loaders below clear the flag for
			// each column that they find holding a value.
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			// Here _id is still its default of 0.
			_oldPrimaryKeyValue = _id;
        }
        
		/// <summary>
		/// Loads every column of the row with this id; if no row matches, the error arrives wrapped
		/// in a plain Exception with the SQL text.
		/// </summary>
		protected Food_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			// Get goes through the setters, which mark the object dirty, but Get clears _isDirty
			// again at its end.
			Get(id);
			_oldPrimaryKeyValue = _id;
        }
        
		/// <summary>
		/// Partial load: for example, fields {Name} selects only [id] and [name], leaves every
		/// other field flagged null, and makes plain Save() throw.
		/// </summary>
		protected Food_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A null or empty list loads all columns, so the object stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
        
        /// <summary>
        /// Builds the object from a row that was already fetched, such as one from GetAll, without
        /// querying the database.
        /// </summary>
        protected Food_data(DataRow dr)
        {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			// Fill may still set this to true if the row lacks any column.
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			Fill(dr);
			// Needed because Fill assigns through the setters, and each one marks the object
			// dirty.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Blank record with a chosen concurrency mode; no snapshot exists until the first Save
		/// inserts the row.
		/// </summary>
		protected Food_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			_oldPrimaryKeyValue = _id;
		}
        
		/// <summary>
		/// Full load by id with a chosen concurrency mode; Get takes the snapshot when the mode is
		/// not Ignore.
		/// </summary>
		protected Food_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			Get(id);
			_oldPrimaryKeyValue = _id;
        }
        
		/// <summary>
		/// Partial load with a chosen concurrency mode; it is read-only under the same rule as the
		/// constructor without concurrency.
		/// </summary>
		protected Food_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
        
        /// <summary>
        /// DataRow copy with a chosen concurrency mode; Fill takes the snapshot once all columns
        /// are read.
        /// </summary>
        protected Food_data(DataRow dr, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Type, true }, { Fields.Price, true }, { Fields.Hunger_reward, true }, { Fields.Level, true }, { Fields.House, true }, { Fields.Motivation, true }, { Fields.Name, true }, { Fields.Endless, true }, { Fields.Solid, true }, { Fields.Energy_reward, true }, { Fields.Season, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, "id" }, { Fields.Type, "type" }, { Fields.Price, "price" }, { Fields.Hunger_reward, "hunger_reward" }, { Fields.Level, "level" }, { Fields.House, "house" }, { Fields.Motivation, "motivation" }, { Fields.Name, "name" }, { Fields.Endless, "endless" }, { Fields.Solid, "solid" }, { Fields.Energy_reward, "energy_reward" }, { Fields.Season, "season" } };

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The protected setter marks the object dirty but leaves the null flag alone, so the
        /// loaders clear Id's flag themselves.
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

        /// <summary>
        /// Same pattern as every value setter: any assignment, 0 included, clears the null flag, so
        /// the value is written rather than NULL.
        /// </summary>
        public virtual long Type
        {
        	get { return _type; }
            set
            {
                _type = value;
                _isDirty = true;
				UnsetNull(Fields.Type);
            }
        }

        public virtual float Price
        {
        	get { return _price; }
            set
            {
                _price = value;
                _isDirty = true;
				UnsetNull(Fields.Price);
            }
        }

        public virtual float Hunger_reward
        {
        	get { return _hunger_reward; }
            set
            {
                _hunger_reward = value;
                _isDirty = true;
				UnsetNull(Fields.Hunger_reward);
            }
        }

        public virtual long Level
        {
        	get { return _level; }
            set
            {
                _level = value;
                _isDirty = true;
				UnsetNull(Fields.Level);
            }
        }

        public virtual long House
        {
        	get { return _house; }
            set
            {
                _house = value;
                _isDirty = true;
				UnsetNull(Fields.House);
            }
        }

        public virtual long Motivation
        {
        	get { return _motivation; }
            set
            {
                _motivation = value;
                _isDirty = true;
				UnsetNull(Fields.Motivation);
            }
        }

        /// <summary>
        /// The only setter that can set the flag: assigning null flags Name so that Save sends
        /// DBNull.
        /// </summary>
        public virtual string Name
        {
        	get { return _name; }
            set
            {
                _name = value;
                _isDirty = true;
                if (value == null) { SetNull(Fields.Name); }
                else { UnsetNull(Fields.Name); }
            }
        }

        public virtual long Endless
        {
        	get { return _endless; }
            set
            {
                _endless = value;
                _isDirty = true;
				UnsetNull(Fields.Endless);
            }
        }

        public virtual long Solid
        {
        	get { return _solid; }
            set
            {
                _solid = value;
                _isDirty = true;
				UnsetNull(Fields.Solid);
            }
        }

        public virtual float Energy_reward
        {
        	get { return _energy_reward; }
            set
            {
                _energy_reward = value;
                _isDirty = true;
				UnsetNull(Fields.Energy_reward);
            }
        }

        public virtual long Season
        {
        	get { return _season; }
            set
            {
                _season = value;
                _isDirty = true;
				UnsetNull(Fields.Season);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each column takes one of three paths: a present value goes through the setter, a present
        /// DBNull only sets the null flag and keeps the old field value, and a missing column flags
        /// null and makes the object read-only.
        /// </summary>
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
					// A direct unboxing cast, so the column must hold an Int64; a boxed Int32
					// would throw InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// Even a missing id column makes the object read-only, because an UPDATE could not
				// then be keyed to the intended row.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					Type = (long)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}

			if (HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
				{
					SetNull(Fields.Price);
				}
				else
				{
					// Convert.ToSingle accepts the double that SQLite returns for REAL columns and
					// narrows it to float.
					Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}

			if (HasField(_internalNameDictionary[Fields.Hunger_reward], dr))
			{
				if (dr[_internalNameDictionary[Fields.Hunger_reward]] == DBNull.Value)
				{
					SetNull(Fields.Hunger_reward);
				}
				else
				{
					Hunger_reward = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hunger_reward]]);
					UnsetNull(Fields.Hunger_reward);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hunger_reward);
			}

			if (HasField(_internalNameDictionary[Fields.Level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Level]] == DBNull.Value)
				{
					SetNull(Fields.Level);
				}
				else
				{
					Level = (long)dr[_internalNameDictionary[Fields.Level]];
					UnsetNull(Fields.Level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Level);
			}

			if (HasField(_internalNameDictionary[Fields.House], dr))
			{
				if (dr[_internalNameDictionary[Fields.House]] == DBNull.Value)
				{
					SetNull(Fields.House);
				}
				else
				{
					House = (long)dr[_internalNameDictionary[Fields.House]];
					UnsetNull(Fields.House);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.House);
			}

			if (HasField(_internalNameDictionary[Fields.Motivation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Motivation]] == DBNull.Value)
				{
					SetNull(Fields.Motivation);
				}
				else
				{
					Motivation = (long)dr[_internalNameDictionary[Fields.Motivation]];
					UnsetNull(Fields.Motivation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Motivation);
			}

			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					// A DBNull was excluded above, so this cast sees a real value.
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			if (HasField(_internalNameDictionary[Fields.Endless], dr))
			{
				if (dr[_internalNameDictionary[Fields.Endless]] == DBNull.Value)
				{
					SetNull(Fields.Endless);
				}
				else
				{
					Endless = (long)dr[_internalNameDictionary[Fields.Endless]];
					UnsetNull(Fields.Endless);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Endless);
			}

			if (HasField(_internalNameDictionary[Fields.Solid], dr))
			{
				if (dr[_internalNameDictionary[Fields.Solid]] == DBNull.Value)
				{
					SetNull(Fields.Solid);
				}
				else
				{
					Solid = (long)dr[_internalNameDictionary[Fields.Solid]];
					UnsetNull(Fields.Solid);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Solid);
			}

			if (HasField(_internalNameDictionary[Fields.Energy_reward], dr))
			{
				if (dr[_internalNameDictionary[Fields.Energy_reward]] == DBNull.Value)
				{
					SetNull(Fields.Energy_reward);
				}
				else
				{
					Energy_reward = Convert.ToSingle(dr[_internalNameDictionary[Fields.Energy_reward]]);
					UnsetNull(Fields.Energy_reward);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Energy_reward);
			}

			if (HasField(_internalNameDictionary[Fields.Season], dr))
			{
				if (dr[_internalNameDictionary[Fields.Season]] == DBNull.Value)
				{
					SetNull(Fields.Season);
				}
				else
				{
					Season = (long)dr[_internalNameDictionary[Fields.Season]];
					UnsetNull(Fields.Season);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Season);
			}

			// Taken last, so the snapshot reflects every field that was just filled.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
        }

		/// <summary>
		/// Linear scan over the reader's columns with a case-sensitive ordinal comparison; Get
		/// calls it once per column for each row read.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int index = 0; index < reader.FieldCount; index++)
			{
				if (reader.GetName(index) == fieldName)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Checks the schema of the row's owning table rather than the row's values.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the SELECT list: null or empty fields gives "*", and fields {Price, Name} with id
		/// 5 gives SELECT [id],[price],[name] FROM [food_data] WHERE id=5.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// [id] is always selected first, because the read loop below reads the key
			// unconditionally.
			string fieldNames = "[id],";

			if (fields == null || fields.Count <= 0)
			{
				fieldNames = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					// A field listed twice is selected twice; the trailing comma is removed
					// afterward.
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				}

				fieldNames = fieldNames.TrimEnd(new char[] {','});
			}

			string sql = "SELECT " + fieldNames + " FROM [food_data] WHERE id=" + id;
			// The shared connection is not disposed here; only the command and the reader are.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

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
							// Thrown inside the try, so the catch below wraps it, and callers find
							// RowNotFoundException only as the InnerException.
							throw new RowNotFoundException("food_data: Could not find row with id of " + id);
						}

						// If more than one row came back, the fields end up holding the last row's
						// values.
						while (reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

							// HasField runs first, so GetOrdinal is never called for a column that
							// a partial SELECT left out; such a column is flagged null.
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")) ) { SetNull(Fields.Type); }
							else
							{
								 Type = (long)reader["type"];
								UnsetNull(Fields.Type);
							}

							if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price")) ) { SetNull(Fields.Price); }
							else
							{
								 // Same float narrowing as in Fill.
								 Price = Convert.ToSingle(reader["price"]);
								UnsetNull(Fields.Price);
							}

							if (!HasField("hunger_reward", reader) || reader.IsDBNull(reader.GetOrdinal("hunger_reward")) ) { SetNull(Fields.Hunger_reward); }
							else
							{
								 Hunger_reward = Convert.ToSingle(reader["hunger_reward"]);
								UnsetNull(Fields.Hunger_reward);
							}

							if (!HasField("level", reader) || reader.IsDBNull(reader.GetOrdinal("level")) ) { SetNull(Fields.Level); }
							else
							{
								 Level = (long)reader["level"];
								UnsetNull(Fields.Level);
							}

							if (!HasField("house", reader) || reader.IsDBNull(reader.GetOrdinal("house")) ) { SetNull(Fields.House); }
							else
							{
								 House = (long)reader["house"];
								UnsetNull(Fields.House);
							}

							if (!HasField("motivation", reader) || reader.IsDBNull(reader.GetOrdinal("motivation")) ) { SetNull(Fields.Motivation); }
							else
							{
								 Motivation = (long)reader["motivation"];
								UnsetNull(Fields.Motivation);
							}

							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")) ) { SetNull(Fields.Name); }
							else
							{
								 Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}

							if (!HasField("endless", reader) || reader.IsDBNull(reader.GetOrdinal("endless")) ) { SetNull(Fields.Endless); }
							else
							{
								 Endless = (long)reader["endless"];
								UnsetNull(Fields.Endless);
							}

							if (!HasField("solid", reader) || reader.IsDBNull(reader.GetOrdinal("solid")) ) { SetNull(Fields.Solid); }
							else
							{
								 Solid = (long)reader["solid"];
								UnsetNull(Fields.Solid);
							}

							if (!HasField("energy_reward", reader) || reader.IsDBNull(reader.GetOrdinal("energy_reward")) ) { SetNull(Fields.Energy_reward); }
							else
							{
								 Energy_reward = Convert.ToSingle(reader["energy_reward"]);
								UnsetNull(Fields.Energy_reward);
							}

							if (!HasField("season", reader) || reader.IsDBNull(reader.GetOrdinal("season")) ) { SetNull(Fields.Season); }
							else
							{
								 Season = (long)reader["season"];
								UnsetNull(Fields.Season);
							}

						}

						// Clears the dirtiness caused by the setters above, so a freshly loaded
						// object does not save itself.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// This snapshot is what IsDataEqual compares against before an UPDATE.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception e)
				{
					// Every failure, a missing row included, leaves this method as a plain
					// Exception carrying the SQL text, with the cause as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Full load: a null field list means SELECT *.
		/// </summary>
		private void Get(long id) 
		{ 
			Get(id, null); 
		}

		/// <summary>
		/// Does not mark the object dirty, because each caller is a setter or loader that already
		/// does so or must not.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the object dirty so that nulling a field alone is enough to make Save write.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Reads the flag that Save uses to choose between DBNull and the field value.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every field except Id as null but leaves the field values themselves unchanged.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Hunger_reward] = true;
			_nullDictionary[Fields.Level] = true;
			_nullDictionary[Fields.House] = true;
			_nullDictionary[Fields.Motivation] = true;
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Endless] = true;
			_nullDictionary[Fields.Solid] = true;
			_nullDictionary[Fields.Energy_reward] = true;
			_nullDictionary[Fields.Season] = true;

			_oldPrimaryKeyValue = _id;
		}

        public void Delete() 
        {
			// Keyed by the current _id, not by _oldPrimaryKeyValue as UPDATE is.
			string sql = "DELETE FROM [food_data] WHERE [id]=" + _id;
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
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

			// Reached only if the DELETE succeeded; on failure the object keeps its state.
			ResetToDefault();

			_isDirty = false;
			// After a delete, the object behaves as a new record: Save stays a no-op until a
			// setter runs, and then it inserts a new row with a new id, writing NULL for every
			// field not assigned since the delete.
			_isUpdate = false;
        }

        public void Save()
        {
        	Save(false);
        }
        
		/// <summary>
		/// Checks run in order: a clean object returns silently even when read-only, and read-only
		/// blocks the write only when forceSave is false.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}
			if (_isReadOnly && !forceSave)
			{
				// With forceSave, a partially loaded object is written with NULL for every column
				// it did not load, since those fields are still flagged null.
				throw new DAO.ReadOnlyException("food_data is in a read-only state because only partial fields have been loaded!");
			}

			if (!_isUpdate)
			{
				//Insert
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// Both statements run in one command, so ExecuteScalar returns the id that
						// SQLite just generated.
						cmd.CommandText = "INSERT INTO [food_data] ([endless],[energy_reward],[house],[hunger_reward],[level],[motivation],[name],[price],[season],[solid],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11); " +
							"SELECT last_insert_rowid();";

						// Each parameter is DBNull when the field's null flag is set and the field
						// value otherwise; DbType follows the field's C# type.
						cmd.Parameters.Add(IsNull(Fields.Endless) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _endless });
						cmd.Parameters.Add(IsNull(Fields.Energy_reward) ? new SqliteParameter("@val2", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Single) { Value = _energy_reward });
						cmd.Parameters.Add(IsNull(Fields.House) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _house });
						cmd.Parameters.Add(IsNull(Fields.Hunger_reward) ? new SqliteParameter("@val4", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Single) { Value = _hunger_reward });
						cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _level });
						cmd.Parameters.Add(IsNull(Fields.Motivation) ? new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _motivation });
						cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.String) { Value = _name });
						cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val8", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", System.Data.DbType.Single) { Value = _price });
						cmd.Parameters.Add(IsNull(Fields.Season) ? new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _season });
						cmd.Parameters.Add(IsNull(Fields.Solid) ? new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _solid });
						cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = _type });

						object newId = cmd.ExecuteScalar();
						// last_insert_rowid comes back as an Int64, which this cast unboxes.
						_id = (long)newId;
						// Future updates address the newly inserted row.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot starts here for objects that were created blank.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception e)
					{
						// A disk-full error is passed to SqliteDatabase.HandleDiskFullException
						// instead of being rethrown; the object's state is left unchanged, so it
						// stays dirty and a later Save retries.
						if (e.Message.Contains("is full") == true)
						{
							// handle the Disk Full Exception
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
				//Update
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				// This branch disposes the command in the finally block below instead of through a
				// using block.
				SqliteCommand cmd = new SqliteCommand();

				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// The UPDATE never sets [id]; it only finds the row by the old key.
					cmd.CommandText = "UPDATE [food_data] SET [endless]=@val1,[energy_reward]=@val2,[house]=@val3,[hunger_reward]=@val4,[level]=@val5,[motivation]=@val6,[name]=@val7,[price]=@val8,[season]=@val9,[solid]=@val10,[type]=@val11 WHERE id=@val12";

					cmd.Parameters.Add(IsNull(Fields.Endless) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _endless });
					cmd.Parameters.Add(IsNull(Fields.Energy_reward) ? new SqliteParameter("@val2", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Single) { Value = _energy_reward });
					cmd.Parameters.Add(IsNull(Fields.House) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _house });
					cmd.Parameters.Add(IsNull(Fields.Hunger_reward) ? new SqliteParameter("@val4", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Single) { Value = _hunger_reward });
					cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _level });
					cmd.Parameters.Add(IsNull(Fields.Motivation) ? new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _motivation });
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.String) { Value = _name });
					cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val8", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", System.Data.DbType.Single) { Value = _price });
					cmd.Parameters.Add(IsNull(Fields.Season) ? new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _season });
					cmd.Parameters.Add(IsNull(Fields.Solid) ? new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _solid });
					cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = _type });

					// Bound with AddWithValue, so its type is inferred from the long.
					cmd.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);

					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// Re-reads the row by the current Id and compares it byte for byte with
						// the last snapshot; a mismatch aborts before any write.
						if (!IsDataEqual())
						{
							// The outer try has only a finally, so this exception reaches the
							// caller unwrapped, unlike the SQL errors.
							throw new OutOfSyncException("food_data: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						cmd.ExecuteNonQuery();
						// From now on, updates address the row by the current key.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception e)
					{
						if (e.Message.Contains("is full") == true)
						{
							// handle the Disk Full Exception
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				} 
				finally
				{
					// Runs on every exit path, including the concurrency exception.
					if (cmd != null) ((IDisposable)cmd).Dispose();
				}
			}
		}

        
		/// <summary>
		/// Returns the whole table as a DataTable; build objects from its rows through the DataRow
		/// constructors.
		/// </summary>
		internal static DataTable GetAll() 
		{
			return GetBySqlStatement("SELECT * FROM [food_data]");
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int index = 0;
			int valueIndex = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			foreach (object sqlParam in sqlParams)
			{
				// For example, "... WHERE name='{0}' AND level={1}" with ("Apple", 3) becomes "...
				// WHERE name=@val1 AND level=3", with @val1 bound to "Apple".
				if (sqlParam is string)
				{
					// The quoted form is replaced first so that the quotes around a placeholder
					// are removed and do not surround the parameter name.
					sql = sql.Replace("'{" + index + "}'", "@val" + valueIndex);
					// The closing brace is part of the match, so replacing {1} leaves {10} alone.
					sql = sql.Replace("{" + index + "}", "@val" + valueIndex);
					parameters.Add("@val" + valueIndex, (string)sqlParam);
					valueIndex++;
				}
				else
				{
					// A null argument falls into this branch, and Convert.ToString turns it into
					// empty text.
					sql = sql.Replace("{" + index + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}

				index++;
			}

			// sets the connection string that the SqlCommand will use, since it does not get set automatically
			string connectionString = Universal.GetConnectionString();

			// this is the sqlcommand object that will use connection to connect and execute the sql and put results into results.
			SqliteConnection conn = SingletonConnection.getConnection(connectionString);
			// The command runs on the same shared connection that the instance methods use.
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);

							// Only the first result table is returned, even when the SQL produces
							// several.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

			// Reached only when the query produced no result table.
			return null;
		}

		/// <summary>
		/// Joins the bytes of all twelve fields in a fixed order: 8 bytes for each long, 4 for each
		/// float and the UTF-8 bytes of Name, so the name "Apple" gives 81 bytes in all.
		/// </summary>
		private byte[] GetSerializedObject(Food_data cls)
		{
			// Null flags are not part of the snapshot, so a NULL column and a field holding its
			// unchanged default give the same bytes.
			byte[] serializedId = ObjectToByteArray(cls.Id);
			byte[] serializedType = ObjectToByteArray(cls.Type);
			byte[] serializedPrice = ObjectToByteArray(cls.Price);
			byte[] serializedHunger_reward = ObjectToByteArray(cls.Hunger_reward);
			byte[] serializedLevel = ObjectToByteArray(cls.Level);
			byte[] serializedHouse = ObjectToByteArray(cls.House);
			byte[] serializedMotivation = ObjectToByteArray(cls.Motivation);
			byte[] serializedName = ObjectToByteArray(cls.Name);
			byte[] serializedEndless = ObjectToByteArray(cls.Endless);
			byte[] serializedSolid = ObjectToByteArray(cls.Solid);
			byte[] serializedEnergy_reward = ObjectToByteArray(cls.Energy_reward);
			byte[] serializedSeason = ObjectToByteArray(cls.Season);
			// The total length is the sum of the parts; each Array.Copy below writes at the
			// running sum of the lengths before it.
			byte[] returnBytes = new byte[serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length + serializedName.Length + serializedEndless.Length + serializedSolid.Length + serializedEnergy_reward.Length + serializedSeason.Length];
			Array.Copy(serializedId, 0, returnBytes, 0, serializedId.Length);
			Array.Copy(serializedType, 0, returnBytes, 0 + serializedId.Length, serializedType.Length);
			Array.Copy(serializedPrice, 0, returnBytes, 0 + serializedId.Length + serializedType.Length, serializedPrice.Length);
			Array.Copy(serializedHunger_reward, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length, serializedHunger_reward.Length);
			Array.Copy(serializedLevel, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length, serializedLevel.Length);
			Array.Copy(serializedHouse, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length, serializedHouse.Length);
			Array.Copy(serializedMotivation, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length, serializedMotivation.Length);
			Array.Copy(serializedName, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length, serializedName.Length);
			Array.Copy(serializedEndless, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length + serializedName.Length, serializedEndless.Length);
			Array.Copy(serializedSolid, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length + serializedName.Length + serializedEndless.Length, serializedSolid.Length);
			Array.Copy(serializedEnergy_reward, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length + serializedName.Length + serializedEndless.Length + serializedSolid.Length, serializedEnergy_reward.Length);
			Array.Copy(serializedSeason, 0, returnBytes, 0 + serializedId.Length + serializedType.Length + serializedPrice.Length + serializedHunger_reward.Length + serializedLevel.Length + serializedHouse.Length + serializedMotivation.Length + serializedName.Length + serializedEndless.Length + serializedSolid.Length + serializedEnergy_reward.Length, serializedSeason.Length);
			return returnBytes;
		}

		/// <summary>
		/// Builds a fresh DAO.Food_data from the stored row, serializes it the same way, and
		/// compares it with the snapshot from the last load or save.
		/// </summary>
		protected bool IsDataEqual()
		{
			// If the row no longer exists, this constructor throws, and the update does not run.
			Food_data dataInPersistance = new DAO.Food_data(this.Id);

			byte[] oldData = _concurrencyArray;
			byte[] newData = GetSerializedObject(dataInPersistance);

			// A length check comes first; for example, a stored name that changed from "Apple" to
			// "Pear" already differs here.
			if (oldData.Length != newData.Length)
			{
				return false;
			}

			// An equal length still needs a byte-by-byte check, since values of the same size can
			// differ.
			for (int index = 0; index < oldData.Length; index++)
			{
				if (oldData[index] != newData[index])
				{
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Values arrive boxed, so a long or float field matches its own test, and anything else,
		/// such as Name, is encoded as UTF-8 text.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				// A null Name adds no bytes at all to the snapshot.
				return new byte[0];
			}

			if (obj is long)
			{
				// BitConverter uses the machine's byte order, which is the same on both sides of
				// the comparison because both snapshots are made in the same process.
				return BitConverter.GetBytes((long)obj);
			}

			if (obj is float)
			{
				return BitConverter.GetBytes((float)obj);
			}

			return Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion
    }
}
