/*
 * Maps one row of the SQLite table course to an object with a typed property per column, and
 * loads, inserts, updates and deletes that row. Constructors load values through Get (by key) or
 * Fill (from a DataRow), which set the backing fields and a per-field null map and then clear the
 * dirty flag. Setters and SetNull mark the object dirty, and Save writes only when it is dirty.
 * _isUpdate chooses between INSERT and UPDATE, _oldPrimaryKeyValue keys the UPDATE, and
 * _isReadOnly blocks Save after a partial load. Under a concurrency option other than Ignore, a
 * byte snapshot taken after each load or write is checked before every UPDATE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Course.Fields;
using ConcurrencyOptions = DAO.Course.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Base for the course row object; every property is virtual and every constructor is
    /// protected, so instances come from a derived type such as the DAO.Course that IsDataEqual
    /// constructs.
    /// </summary>
    [System.Serializable]
    //Abstract class that implements the Course DAO
    public abstract class Course
    {
        #region Member attributes

        /// <summary>
        /// Bare table name, used in exception messages; the bracketed form below is the one placed
        /// in SQL text.
        /// </summary>
        protected const string LayerGenTableName = "course";
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        /// <summary>
        /// Columns written by INSERT, in alphabetical order; id is left out so SQLite assigns it,
        /// and Save reads it back with last_insert_rowid.
        /// </summary>
        private const string LayerGenFieldNames = "[audio],[channel_type],[cost_energy],[cost_hunger],[days],[edition],[effects],[interpret],[level_stars],[motivation],[prerequisite],[price],[requiredLevel],[script],[social_life],[type]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16";
        /// <summary>
        /// Key column name; Get always selects it and Delete and UPDATE filter on it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        
        /// <summary>
        /// Backing fields for the columns; their values are only meaningful when the matching
        /// _nullDictionary entry is false, because SetNull leaves the stored value untouched.
        /// </summary>
        private long _id;
        private long _Type;
        private long _days;
        private long _requiredLevel;
        private long _prerequisite;
        private float _price;
        private long _cost_hunger;
        private long _cost_energy;
        private long _motivation;
        private long _social_life;
        private long _script;
        private long _interpret;
        private long _audio;
        private long _edition;
        private long _effects;
        private long _level_stars;
        private long _channel_type;

        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load, insert, update or
        /// delete; Save returns without touching the database while it is false.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Copied from the ConnectionString field; instance field initializers run before any
        /// constructor body, so that field already holds a value when the constructors read it.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// False means Save issues INSERT, true means UPDATE; it is set by every loading
        /// constructor, set by a successful insert and cleared again by Delete.
        /// </summary>
        protected bool _isUpdate = false;
        /// <summary>
        /// Set when a load returns only some columns; Save then throws ReadOnlyException unless
        /// forceSave is passed.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Byte snapshot of all seventeen property values made by GetSerializedObject after each
        /// load or write; IsDataEqual compares it with the database state before an UPDATE. Only
        /// filled when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// Readonly, so it can only change inside a constructor; the constructors that take it
        /// assign it before Get or Fill runs, which is what lets those methods take the first
        /// snapshot.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
        /// <summary>
        /// Per-field null flags, all true at construction, so a new object that is saved with only
        /// Days set inserts 3 into days and NULL into the other fifteen columns.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>()
        {
            {Fields.Id,true},
            {Fields.Type,true},
            {Fields.Days,true},
            {Fields.RequiredLevel,true},
            {Fields.Prerequisite,true},
            {Fields.Price,true},
            {Fields.Cost_hunger,true},
            {Fields.Cost_energy,true},
            {Fields.Motivation,true},
            {Fields.Social_life,true},
            {Fields.Script,true},
            {Fields.Interpret,true},
            {Fields.Audio,true},
            {Fields.Edition,true},
            {Fields.Effects,true},
            {Fields.Level_stars,true},
            {Fields.Channel_type,true}        };

	    /// <summary>
	    /// Maps each field to its column name; Fill and the field-list form of Get use it, while
	    /// the per-column reads in Get use literal names that must stay in step with these values.
	    /// </summary>
	    private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields,string>
        {
            {Fields.Id, LayerGenPrimaryKey},
            {Fields.Type, "type"},
            {Fields.Days, "days"},
            {Fields.RequiredLevel, "requiredLevel"},
            {Fields.Prerequisite, "prerequisite"},
            {Fields.Price, "price"},
            {Fields.Cost_hunger, "cost_hunger"},
            {Fields.Cost_energy, "cost_energy"},
            {Fields.Motivation, "motivation"},
            {Fields.Social_life, "social_life"},
            {Fields.Script, "script"},
            {Fields.Interpret, "interpret"},
            {Fields.Audio, "audio"},
            {Fields.Edition, "edition"},
            {Fields.Effects, "effects"},
            {Fields.Level_stars, "level_stars"},
            {Fields.Channel_type, "channel_type"}
        };
	    /// <summary>
	    /// Read once per instance; the static GetBySqlStatement calls Universal.GetConnectionString
	    /// itself because it has no instance.
	    /// </summary>
	    private readonly string ConnectionString = Universal.GetConnectionString();

        private long _oldPrimaryKeyValue = 0L;

        #endregion

        #region Constructors

        /// <summary>
        /// New, unsaved object: _isUpdate stays false so the first Save inserts, and _id is still 0
        /// here, so the old key starts at 0.
        /// </summary>
        protected Course()
        {
            _connectionString = ConnectionString;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the row with all columns; _isUpdate is set first so a later Save updates rather
        /// than inserts, and the old key is captured after Get has filled _id.
        /// </summary>
        protected Course(long id)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed fields; a non-empty list makes the object read-only, while a null
        /// or empty list loads every column and leaves it writable.
        /// </summary>
        protected Course(long id, List<Fields> fields)
        {
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row that was already fetched, so no query runs; Fill goes
        /// through the setters, which mark the object dirty, so the flag is cleared afterwards.
        /// </summary>
        protected Course(DataRow dr)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New, unsaved object with a concurrency option; no snapshot exists until the first Save
        /// inserts the row and takes one.
        /// </summary>
        protected Course(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the key constructor, but _concurrency is assigned before Get so that Get records
        /// the snapshot for the later UPDATE check.
        /// </summary>
        protected Course(long id, ConcurrencyOptions concurrency)
        {
            _isUpdate = true;
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency option; the read-only rule is the same as for the
        /// constructor without one.
        /// </summary>
        protected Course(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds from a DataRow with a concurrency option; Fill records the snapshot because
        /// _concurrency was assigned before it ran.
        /// </summary>
        protected Course(DataRow dr, ConcurrencyOptions concurrency)
        {
            _isUpdate = true;
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public properties

		/// <summary>
		/// The setter is protected and, unlike the others, does not clear the null flag, so callers
		/// that set it (Fill, Get) clear the flag themselves.
		/// </summary>
		public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }

        /// <summary>
        /// Every setter below marks the object dirty and clears that field's null flag, even when
        /// the new value equals the old one, so assigning a value always causes the next Save to
        /// write.
        /// </summary>
        public virtual long Type
        {
            get { return _Type; }
            set { _Type = value; _isDirty = true; UnsetNull(Fields.Type); }
        }
        
        public virtual long Days
        {
            get { return _days; }
            set { _days = value; _isDirty = true; UnsetNull(Fields.Days); }
        }
        
        public virtual long RequiredLevel
        {
            get { return _requiredLevel; }
            set { _requiredLevel = value; _isDirty = true; UnsetNull(Fields.RequiredLevel); }
        }
        
        public virtual long Prerequisite
        {
            get { return _prerequisite; }
            set { _prerequisite = value; _isDirty = true; UnsetNull(Fields.Prerequisite); }
        }
        
        /// <summary>
        /// The only non-integer column; it is bound as DbType.Single and serialized as 4 bytes
        /// instead of 8.
        /// </summary>
        public virtual float Price
        {
            get { return _price; }
            set { _price = value; _isDirty = true; UnsetNull(Fields.Price); }
        }
        
        public virtual long Cost_hunger
        {
            get { return _cost_hunger; }
            set { _cost_hunger = value; _isDirty = true; UnsetNull(Fields.Cost_hunger); }
        }
        
        public virtual long Cost_energy
        {
            get { return _cost_energy; }
            set { _cost_energy = value; _isDirty = true; UnsetNull(Fields.Cost_energy); }
        }
        
        public virtual long Motivation
        {
            get { return _motivation; }
            set { _motivation = value; _isDirty = true; UnsetNull(Fields.Motivation); }
        }
        
        public virtual long Social_life
        {
            get { return _social_life; }
            set { _social_life = value; _isDirty = true; UnsetNull(Fields.Social_life); }
        }
        
        public virtual long Script
        {
            get { return _script; }
            set { _script = value; _isDirty = true; UnsetNull(Fields.Script); }
        }
        
        public virtual long Interpret
        {
            get { return _interpret; }
            set { _interpret = value; _isDirty = true; UnsetNull(Fields.Interpret); }
        }
        
        public virtual long Audio
        {
            get { return _audio; }
            set { _audio = value; _isDirty = true; UnsetNull(Fields.Audio); }
        }
        
        public virtual long Edition
        {
            get { return _edition; }
            set { _edition = value; _isDirty = true; UnsetNull(Fields.Edition); }
        }
        
        public virtual long Effects
        {
            get { return _effects; }
            set { _effects = value; _isDirty = true; UnsetNull(Fields.Effects); }
        }
        
        public virtual long Level_stars
        {
            get { return _level_stars; }
            set { _level_stars = value; _isDirty = true; UnsetNull(Fields.Level_stars); }
        }
        
        public virtual long Channel_type
        {
            get { return _channel_type; }
            set { _channel_type = value; _isDirty = true; UnsetNull(Fields.Channel_type); }
        }
        
        #endregion

        #region Public Methods

		/// <summary>
		/// For each field: a missing column flags it null and makes the object read-only, DBNull
		/// flags it null, and any other value is stored through the setter. The casts to long
		/// unbox, so they throw InvalidCastException unless the row holds Int64 values.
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
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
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
                    Type = (long) dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }
            
            if (HasField(_internalNameDictionary[Fields.Days], dr))
            {
                if (dr[_internalNameDictionary[Fields.Days]] == DBNull.Value)
                {
                    SetNull(Fields.Days);
                }
                else
                {
                    Days = (long) dr[_internalNameDictionary[Fields.Days]];
                    UnsetNull(Fields.Days);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Days);
            }
            
            if (HasField(_internalNameDictionary[Fields.RequiredLevel], dr))
            {
                if (dr[_internalNameDictionary[Fields.RequiredLevel]] == DBNull.Value)
                {
                    SetNull(Fields.RequiredLevel);
                }
                else
                {
                    RequiredLevel = (long) dr[_internalNameDictionary[Fields.RequiredLevel]];
                    UnsetNull(Fields.RequiredLevel);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.RequiredLevel);
            }
            
            if (HasField(_internalNameDictionary[Fields.Prerequisite], dr))
            {
                if (dr[_internalNameDictionary[Fields.Prerequisite]] == DBNull.Value)
                {
                    SetNull(Fields.Prerequisite);
                }
                else
                {
                    Prerequisite = (long) dr[_internalNameDictionary[Fields.Prerequisite]];
                    UnsetNull(Fields.Prerequisite);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Prerequisite);
            }
            
            if (HasField(_internalNameDictionary[Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
                {
                    SetNull(Fields.Price);
                }
                else
                {
                    // Convert.ToSingle accepts any boxed numeric type, such as a double from a
                    // REAL column or a long, whereas an unboxing cast to float throws unless the
                    // boxed value is exactly a float.
                    Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
                    UnsetNull(Fields.Price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Price);
            }
            
            if (HasField(_internalNameDictionary[Fields.Cost_hunger], dr))
            {
                if (dr[_internalNameDictionary[Fields.Cost_hunger]] == DBNull.Value)
                {
                    SetNull(Fields.Cost_hunger);
                }
                else
                {
                    Cost_hunger = (long) dr[_internalNameDictionary[Fields.Cost_hunger]];
                    UnsetNull(Fields.Cost_hunger);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cost_hunger);
            }
            
            if (HasField(_internalNameDictionary[Fields.Cost_energy], dr))
            {
                if (dr[_internalNameDictionary[Fields.Cost_energy]] == DBNull.Value)
                {
                    SetNull(Fields.Cost_energy);
                }
                else
                {
                    Cost_energy = (long) dr[_internalNameDictionary[Fields.Cost_energy]];
                    UnsetNull(Fields.Cost_energy);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cost_energy);
            }
            
            if (HasField(_internalNameDictionary[Fields.Motivation], dr))
            {
                if (dr[_internalNameDictionary[Fields.Motivation]] == DBNull.Value)
                {
                    SetNull(Fields.Motivation);
                }
                else
                {
                    Motivation = (long) dr[_internalNameDictionary[Fields.Motivation]];
                    UnsetNull(Fields.Motivation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Motivation);
            }
            
            if (HasField(_internalNameDictionary[Fields.Social_life], dr))
            {
                if (dr[_internalNameDictionary[Fields.Social_life]] == DBNull.Value)
                {
                    SetNull(Fields.Social_life);
                }
                else
                {
                    Social_life = (long) dr[_internalNameDictionary[Fields.Social_life]];
                    UnsetNull(Fields.Social_life);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Social_life);
            }
            
            if (HasField(_internalNameDictionary[Fields.Script], dr))
            {
                if (dr[_internalNameDictionary[Fields.Script]] == DBNull.Value)
                {
                    SetNull(Fields.Script);
                }
                else
                {
                    Script = (long) dr[_internalNameDictionary[Fields.Script]];
                    UnsetNull(Fields.Script);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Script);
            }
            
            if (HasField(_internalNameDictionary[Fields.Interpret], dr))
            {
                if (dr[_internalNameDictionary[Fields.Interpret]] == DBNull.Value)
                {
                    SetNull(Fields.Interpret);
                }
                else
                {
                    Interpret = (long) dr[_internalNameDictionary[Fields.Interpret]];
                    UnsetNull(Fields.Interpret);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Interpret);
            }
            
            if (HasField(_internalNameDictionary[Fields.Audio], dr))
            {
                if (dr[_internalNameDictionary[Fields.Audio]] == DBNull.Value)
                {
                    SetNull(Fields.Audio);
                }
                else
                {
                    Audio = (long) dr[_internalNameDictionary[Fields.Audio]];
                    UnsetNull(Fields.Audio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Audio);
            }
            
            if (HasField(_internalNameDictionary[Fields.Edition], dr))
            {
                if (dr[_internalNameDictionary[Fields.Edition]] == DBNull.Value)
                {
                    SetNull(Fields.Edition);
                }
                else
                {
                    Edition = (long) dr[_internalNameDictionary[Fields.Edition]];
                    UnsetNull(Fields.Edition);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Edition);
            }
            
            if (HasField(_internalNameDictionary[Fields.Effects], dr))
            {
                if (dr[_internalNameDictionary[Fields.Effects]] == DBNull.Value)
                {
                    SetNull(Fields.Effects);
                }
                else
                {
                    Effects = (long) dr[_internalNameDictionary[Fields.Effects]];
                    UnsetNull(Fields.Effects);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Effects);
            }
            
            if (HasField(_internalNameDictionary[Fields.Level_stars], dr))
            {
                if (dr[_internalNameDictionary[Fields.Level_stars]] == DBNull.Value)
                {
                    SetNull(Fields.Level_stars);
                }
                else
                {
                    Level_stars = (long) dr[_internalNameDictionary[Fields.Level_stars]];
                    UnsetNull(Fields.Level_stars);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Level_stars);
            }
            
            if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Channel_type]] == DBNull.Value)
                {
                    SetNull(Fields.Channel_type);
                }
                else
                {
                    Channel_type = (long) dr[_internalNameDictionary[Fields.Channel_type]];
                    UnsetNull(Fields.Channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Channel_type);
            }
            // The snapshot is taken only after every field is set, so it reflects the whole loaded
            // row.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
        /// <summary>
        /// Linear scan of result column names with ordinal, case-sensitive string equality; Get
        /// uses it so that GetOrdinal is never called for a column the SELECT did not return, since
        /// GetOrdinal throws for unknown names.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for ( int i = 0; i < reader.FieldCount; i++ )
            {
                if ( reader.GetName(i) == fieldName )
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// DataRow variant used by Fill; it asks the row's table schema, so it answers the same for
        /// every row of one table.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        /// <summary>
        /// Runs one SELECT by key and copies the result into the fields; a column that is absent
        /// from the result or holds NULL is flagged null. Afterwards the object is clean and, under
        /// a concurrency option, holds a fresh snapshot.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // The key column is always selected first, because the read loop reads id
            // unconditionally.
            var selectFields = $"[{LayerGenPrimaryKey}],";

             // No field list means SELECT *. Otherwise the listed columns are appended and the
             // trailing comma trimmed: with fields [Days, Price] the select list becomes
             // [id],[days],[price].
             if (fields == null || fields.Count == 0)
            {
                selectFields = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    selectFields += "[" + _internalNameDictionary[field] + "],";
                }
                selectFields = selectFields.TrimEnd(',');
            }


            // The key is a long, so interpolating it yields plain digits: id 5 gives SELECT ...
            // FROM [course] WHERE id=5.
            var selectQuery = $"SELECT {selectFields} FROM {LayerGenTableNameDelimited} WHERE {LayerGenPrimaryKey}={id}";

            // Only the command is disposed by the using block; the connection obtained from
            // SingletonConnection is not disposed here.
            var conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = selectQuery;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // This exception is thrown inside the try, so the catch below wraps it,
                        // and callers receive a generic Exception whose InnerException is the
                        // RowNotFoundException.
                        if (dr.HasRows == false)
                        {
                            throw new DAO.RowNotFoundException($"{LayerGenTableName}: Could not find row with {LayerGenPrimaryKey} of {id}");
                        }

                        // Each row read overwrites the same fields, so the object ends up holding
                        // the last row returned.
                        while (dr.Read())
                        {
					        // Unboxing cast; the key must come back as Int64. UnsetNull is needed
					        // because the Id setter does not clear the flag.
					        Id = (long)dr[LayerGenPrimaryKey];
					        UnsetNull(Fields.Id);
				 
                            // Both columns left out of a partial SELECT and NULL values take the
                            // null branch, so a partial load flags every unselected field null.
                            if (HasField("type",dr)==false || dr.IsDBNull(dr.GetOrdinal("type")))
                            {
                                SetNull(Fields.Type);
				            }
                            else
                            {
					            Type = (long)dr["type"];
					            UnsetNull(Fields.Type);
                            }
					 
                            if (HasField("days",dr)==false || dr.IsDBNull(dr.GetOrdinal("days")))
                            {
                                SetNull(Fields.Days);
				            }
                            else
                            {
					            Days = (long)dr["days"];
					            UnsetNull(Fields.Days);
                            }
					 
                            if (HasField("requiredLevel",dr)==false || dr.IsDBNull(dr.GetOrdinal("requiredLevel")))
                            {
                                SetNull(Fields.RequiredLevel);
				            }
                            else
                            {
					            RequiredLevel = (long)dr["requiredLevel"];
					            UnsetNull(Fields.RequiredLevel);
                            }
					 
                            if (HasField("prerequisite",dr)==false || dr.IsDBNull(dr.GetOrdinal("prerequisite")))
                            {
                                SetNull(Fields.Prerequisite);
				            }
                            else
                            {
					            Prerequisite = (long)dr["prerequisite"];
					            UnsetNull(Fields.Prerequisite);
                            }
					 
                            if (HasField("price",dr)==false || dr.IsDBNull(dr.GetOrdinal("price")))
                            {
                                SetNull(Fields.Price);
				            }
                            else
                            {
					            // Same conversion as in Fill: Convert.ToSingle handles whatever
					            // numeric type the provider boxed for price.
					            Price = Convert.ToSingle(dr["price"]);
					            UnsetNull(Fields.Price);
                            }
					 
                            if (HasField("cost_hunger",dr)==false || dr.IsDBNull(dr.GetOrdinal("cost_hunger")))
                            {
                                SetNull(Fields.Cost_hunger);
				            }
                            else
                            {
					            Cost_hunger = (long)dr["cost_hunger"];
					            UnsetNull(Fields.Cost_hunger);
                            }
					 
                            if (HasField("cost_energy",dr)==false || dr.IsDBNull(dr.GetOrdinal("cost_energy")))
                            {
                                SetNull(Fields.Cost_energy);
				            }
                            else
                            {
					            Cost_energy = (long)dr["cost_energy"];
					            UnsetNull(Fields.Cost_energy);
                            }
					 
                            if (HasField("motivation",dr)==false || dr.IsDBNull(dr.GetOrdinal("motivation")))
                            {
                                SetNull(Fields.Motivation);
				            }
                            else
                            {
					            Motivation = (long)dr["motivation"];
					            UnsetNull(Fields.Motivation);
                            }
					 
                            if (HasField("social_life",dr)==false || dr.IsDBNull(dr.GetOrdinal("social_life")))
                            {
                                SetNull(Fields.Social_life);
				            }
                            else
                            {
					            Social_life = (long)dr["social_life"];
					            UnsetNull(Fields.Social_life);
                            }
					 
                            if (HasField("script",dr)==false || dr.IsDBNull(dr.GetOrdinal("script")))
                            {
                                SetNull(Fields.Script);
				            }
                            else
                            {
					            Script = (long)dr["script"];
					            UnsetNull(Fields.Script);
                            }
					 
                            if (HasField("interpret",dr)==false || dr.IsDBNull(dr.GetOrdinal("interpret")))
                            {
                                SetNull(Fields.Interpret);
				            }
                            else
                            {
					            Interpret = (long)dr["interpret"];
					            UnsetNull(Fields.Interpret);
                            }
					 
                            if (HasField("audio",dr)==false || dr.IsDBNull(dr.GetOrdinal("audio")))
                            {
                                SetNull(Fields.Audio);
				            }
                            else
                            {
					            Audio = (long)dr["audio"];
					            UnsetNull(Fields.Audio);
                            }
					 
                            if (HasField("edition",dr)==false || dr.IsDBNull(dr.GetOrdinal("edition")))
                            {
                                SetNull(Fields.Edition);
				            }
                            else
                            {
					            Edition = (long)dr["edition"];
					            UnsetNull(Fields.Edition);
                            }
					 
                            if (HasField("effects",dr)==false || dr.IsDBNull(dr.GetOrdinal("effects")))
                            {
                                SetNull(Fields.Effects);
				            }
                            else
                            {
					            Effects = (long)dr["effects"];
					            UnsetNull(Fields.Effects);
                            }
					 
                            if (HasField("level_stars",dr)==false || dr.IsDBNull(dr.GetOrdinal("level_stars")))
                            {
                                SetNull(Fields.Level_stars);
				            }
                            else
                            {
					            Level_stars = (long)dr["level_stars"];
					            UnsetNull(Fields.Level_stars);
                            }
					 
                            if (HasField("channel_type",dr)==false || dr.IsDBNull(dr.GetOrdinal("channel_type")))
                            {
                                SetNull(Fields.Channel_type);
				            }
                            else
                            {
					            Channel_type = (long)dr["channel_type"];
					            UnsetNull(Fields.Channel_type);
                            }
					 
                        }
                        // The setters and SetNull above marked the object dirty; clearing the flag
                        // makes a freshly loaded object save nothing until it is changed.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every failure, including a missing row or a bad cast, is rethrown with the
                    // SQL text in the message and the original exception as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }

        /// <summary>
        /// Full load: a null field list makes the other overload select every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Clears only the null flag; the callers (setters, Fill, Get) handle the dirty flag
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the field null and the object dirty; the backing value is left as it was, so the
        /// property getter still returns the old value and IsNull must be checked to tell a NULL
        /// column from a value.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reads the flag kept by SetNull, UnsetNull, the setters and the loaders; an unsaved new
        /// object returns true for every field.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every field except Id as null without clearing the stored values, and syncs the
        /// old key with _id; Delete calls it to turn the object back into an unsaved one.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Days] = true;
            _nullDictionary[Fields.RequiredLevel] = true;
            _nullDictionary[Fields.Prerequisite] = true;
            _nullDictionary[Fields.Price] = true;
            _nullDictionary[Fields.Cost_hunger] = true;
            _nullDictionary[Fields.Cost_energy] = true;
            _nullDictionary[Fields.Motivation] = true;
            _nullDictionary[Fields.Social_life] = true;
            _nullDictionary[Fields.Script] = true;
            _nullDictionary[Fields.Interpret] = true;
            _nullDictionary[Fields.Audio] = true;
            _nullDictionary[Fields.Edition] = true;
            _nullDictionary[Fields.Effects] = true;
            _nullDictionary[Fields.Level_stars] = true;
            _nullDictionary[Fields.Channel_type] = true;            _oldPrimaryKeyValue = _id;
        }

		/// <summary>
        /// Deletes this instance of Course from the database. 
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id; ExecuteNonQuery's affected-row count is not checked, so
            // a key that matches no row raises no error.
            string deleteQuery = $"DELETE FROM {LayerGenTableNameDelimited} WHERE [{LayerGenPrimaryKey}]={_id}";

            var conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = deleteQuery;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
            // After a delete the object is clean and in insert mode with all non-key fields
            // flagged null; setting Days and calling Save then inserts a new row holding only
            // days, with a new id.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }


        /// <summary>
        /// Inserts or updates this instance of Course in the database depending on whether it already exists there.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Inserts or updates this instance of Course in the database depending on whether it already exists there.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object is never written, even with forceSave, so forceSave only bypasses the
            // read-only check.
            if (!_isDirty)
            {
                return;
            }

            // Partial loads (a field list, or a DataRow missing columns) land here; forceSave lets
            // the write proceed, and every unloaded field, being flagged null, is then written as
            // NULL.
            if (_isReadOnly && forceSave == false)
            {
                throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
            }

            if (!_isUpdate)
            {
                // Two statements in one command: ExecuteScalar returns the first column of the
                // first result row, which is the rowid that SQLite assigned on this connection.
                string insertQuery = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames +
                                     ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

                var conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = insertQuery;

                        // Each field binds either its value or DBNull depending on its null flag,
                        // in the same alphabetical order as LayerGenFieldNames; for example, a
                        // null Audio sends DBNull as @val1.
                        cmd.Parameters.Add(IsNull(Fields.Audio) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _audio });
                        cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _channel_type });
                        cmd.Parameters.Add(IsNull(Fields.Cost_energy) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _cost_energy });
                        cmd.Parameters.Add(IsNull(Fields.Cost_hunger) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _cost_hunger });
                        cmd.Parameters.Add(IsNull(Fields.Days) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _days });
                        cmd.Parameters.Add(IsNull(Fields.Edition) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _edition });
                        cmd.Parameters.Add(IsNull(Fields.Effects) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _effects });
                        cmd.Parameters.Add(IsNull(Fields.Interpret) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _interpret });
                        cmd.Parameters.Add(IsNull(Fields.Level_stars) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _level_stars });
                        cmd.Parameters.Add(IsNull(Fields.Motivation) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _motivation });
                        cmd.Parameters.Add(IsNull(Fields.Prerequisite) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _prerequisite });
                        // Price is the only parameter typed DbType.Single; all others are Int64.
                        cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _price });
                        cmd.Parameters.Add(IsNull(Fields.RequiredLevel) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = _requiredLevel });
                        cmd.Parameters.Add(IsNull(Fields.Script) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _script });
                        cmd.Parameters.Add(IsNull(Fields.Social_life) ? new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Int64) { Value = _social_life });
                        cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _Type });
                        // The key is written to the field directly, bypassing the Id setter, and
                        // becomes the old key too, so the next Save issues an UPDATE against this
                        // row.
                        _id = (Int64) cmd.ExecuteScalar();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // The snapshot is taken from the values just inserted, so a later UPDATE
                        // checks against them.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures whose message contains "is full" are passed to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown here;
                        // every other failure is wrapped with the SQL text.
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
                // Column order and placeholders match the INSERT list exactly; @val17 is the key
                // in the WHERE clause.
                string updateQuery = "UPDATE [course] SET [audio]=@val1,[channel_type]=@val2,[cost_energy]=@val3,[cost_hunger]=@val4,[days]=@val5,[edition]=@val6,[effects]=@val7,[interpret]=@val8,[level_stars]=@val9,[motivation]=@val10,[prerequisite]=@val11,[price]=@val12,[requiredLevel]=@val13,[script]=@val14,[social_life]=@val15,[type]=@val16 WHERE id=@val17";

                var conn = SingletonConnection.getConnection(_connectionString);
                // This command is not in a using block; the finally below disposes it whether the
                // concurrency check throws, the write fails or everything succeeds.
                SqliteCommand cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = updateQuery;

                    cmd.Parameters.Add(IsNull(Fields.Audio) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _audio });
                    cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _channel_type });
                    cmd.Parameters.Add(IsNull(Fields.Cost_energy) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _cost_energy });
                    cmd.Parameters.Add(IsNull(Fields.Cost_hunger) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _cost_hunger });
                    cmd.Parameters.Add(IsNull(Fields.Days) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _days });
                    cmd.Parameters.Add(IsNull(Fields.Edition) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _edition });
                    cmd.Parameters.Add(IsNull(Fields.Effects) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _effects });
                    cmd.Parameters.Add(IsNull(Fields.Interpret) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _interpret });
                    cmd.Parameters.Add(IsNull(Fields.Level_stars) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _level_stars });
                    cmd.Parameters.Add(IsNull(Fields.Motivation) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _motivation });
                    cmd.Parameters.Add(IsNull(Fields.Prerequisite) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _prerequisite });
                    cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _price });
                    cmd.Parameters.Add(IsNull(Fields.RequiredLevel) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = _requiredLevel });
                    cmd.Parameters.Add(IsNull(Fields.Script) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _script });
                    cmd.Parameters.Add(IsNull(Fields.Social_life) ? new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Int64) { Value = _social_life });
                    cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _Type });
                    // The key is bound from _oldPrimaryKeyValue, the key as loaded or last saved,
                    // rather than from _id.
                    cmd.Parameters.AddWithValue("@val17", _oldPrimaryKeyValue);

                    // The check runs before the write and outside the inner try, so
                    // OutOfSyncException reaches the caller unwrapped and nothing is written.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual())
                        {
                            throw new OutOfSyncException("course: Row is out of sync with database! Changes not written to database!");
                        }
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // Syncing the old key and taking a new snapshot make the next UPDATE key
                        // on this row and compare against the values just written.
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
                finally
                {
                    cmd?.Dispose();
                }
            }
        }

        /// <summary>
        /// Static, so no instance or dirty tracking is involved: it returns every row and column of
        /// the table as a DataTable, or null when the query yields no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // numParam counts every argument, while valueNumber counts only strings, so parameter
            // numbers can differ from placeholder numbers.
            var numParam = 0;
            var valueNumber = 1;
            var paramMap = new Dictionary<string, string>();

            foreach (object o in sqlParams)
            {
                if (o is string)
                {
                    // The quoted form is replaced first so its quotes disappear with it; for
                    // "WHERE [type]={0} AND [x]='{1}'" with (3L, "abc") the result is "WHERE
                    // [type]=3 AND [x]=@val1", with @val1 bound to "abc".
                    sql = sql.Replace("'{" + numParam + "}'", "@val" + valueNumber);
                    sql = sql.Replace("{" + numParam + "}", "@val" + valueNumber);
                    paramMap.Add("@val" + valueNumber, (string)o);
                    valueNumber++;
                }
                else
                {
                    // Invariant culture keeps numeric text stable across locales: 1.5 is always
                    // written as "1.5", never "1,5".
                    sql = sql.Replace("{" + numParam + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }
                numParam++;
            }

            // Uses the connection string directly because a static method has no instance field to
            // read it from.
            var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var kvp in paramMap)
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
                            // The adapter runs the command and loads its result into the DataSet;
                            // only the first table is returned.
                            da.Fill(ds);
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
            // Reached only when the query produced no result table, for example a statement that
            // returns no rows set.
            return null;
        }

        
        /// <summary>
        /// Concatenates the raw bytes of all seventeen property values in declaration order; null
        /// flags are not included, so a NULL column and one holding 0 give the same bytes on a
        /// freshly loaded object. Sixteen longs of 8 bytes plus one float of 4 bytes give 132
        /// bytes.
        /// </summary>
        private byte[] GetSerializedObject(Course cls)
        {
            byte[] all_bytes = ObjectToByteArray(cls.Id);
            byte[] all_bytes_Type = ObjectToByteArray(cls.Type);
            byte[] all_bytes_days = ObjectToByteArray(cls.Days);
            byte[] all_bytes_requiredLevel = ObjectToByteArray(cls.RequiredLevel);
            byte[] all_bytes_prerequisite = ObjectToByteArray(cls.Prerequisite);
            byte[] all_bytes_price = ObjectToByteArray(cls.Price);
            byte[] all_bytes_cost_hunger = ObjectToByteArray(cls.Cost_hunger);
            byte[] all_bytes_cost_energy = ObjectToByteArray(cls.Cost_energy);
            byte[] all_bytes_motivation = ObjectToByteArray(cls.Motivation);
            byte[] all_bytes_social_life = ObjectToByteArray(cls.Social_life);
            byte[] all_bytes_script = ObjectToByteArray(cls.Script);
            byte[] all_bytes_interpret = ObjectToByteArray(cls.Interpret);
            byte[] all_bytes_audio = ObjectToByteArray(cls.Audio);
            byte[] all_bytes_edition = ObjectToByteArray(cls.Edition);
            byte[] all_bytes_effects = ObjectToByteArray(cls.Effects);
            byte[] all_bytes_level_stars = ObjectToByteArray(cls.Level_stars);
            byte[] all_bytes_channel_type = ObjectToByteArray(cls.Channel_type);
            // The buffer size is the sum of the seventeen parts, 132 for these types.
            byte[] combined_bytes = new byte[all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length + all_bytes_audio.Length + all_bytes_edition.Length + all_bytes_effects.Length + all_bytes_level_stars.Length + all_bytes_channel_type.Length];

            // Each part is copied at an offset equal to the sum of the lengths before it: Id at 0,
            // Type at 8, Days at 16, RequiredLevel at 24, Prerequisite at 32, Price at 40 to 43,
            // Cost_hunger at 44, and so on in steps of 8 until Channel_type at 124.
            Array.Copy(all_bytes, 0, combined_bytes, 0, all_bytes.Length);
		    Array.Copy(all_bytes_Type, 0, combined_bytes, 0 + all_bytes.Length, all_bytes_Type.Length);
		    Array.Copy(all_bytes_days, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length, all_bytes_days.Length);
		    Array.Copy(all_bytes_requiredLevel, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length, all_bytes_requiredLevel.Length);
		    Array.Copy(all_bytes_prerequisite, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length, all_bytes_prerequisite.Length);
		    Array.Copy(all_bytes_price, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length, all_bytes_price.Length);
		    Array.Copy(all_bytes_cost_hunger, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length, all_bytes_cost_hunger.Length);
		    Array.Copy(all_bytes_cost_energy, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length, all_bytes_cost_energy.Length);
		    Array.Copy(all_bytes_motivation, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length, all_bytes_motivation.Length);
		    Array.Copy(all_bytes_social_life, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length, all_bytes_social_life.Length);
		    Array.Copy(all_bytes_script, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length, all_bytes_script.Length);
		    Array.Copy(all_bytes_interpret, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length, all_bytes_interpret.Length);
		    Array.Copy(all_bytes_audio, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length, all_bytes_audio.Length);
		    Array.Copy(all_bytes_edition, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length + all_bytes_audio.Length, all_bytes_edition.Length);
		    Array.Copy(all_bytes_effects, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length + all_bytes_audio.Length + all_bytes_edition.Length, all_bytes_effects.Length);
		    Array.Copy(all_bytes_level_stars, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length + all_bytes_audio.Length + all_bytes_edition.Length + all_bytes_effects.Length, all_bytes_level_stars.Length);
		    Array.Copy(all_bytes_channel_type, 0, combined_bytes, 0 + all_bytes.Length + all_bytes_Type.Length + all_bytes_days.Length + all_bytes_requiredLevel.Length + all_bytes_prerequisite.Length + all_bytes_price.Length + all_bytes_cost_hunger.Length + all_bytes_cost_energy.Length + all_bytes_motivation.Length + all_bytes_social_life.Length + all_bytes_script.Length + all_bytes_interpret.Length + all_bytes_audio.Length + all_bytes_edition.Length + all_bytes_effects.Length + all_bytes_level_stars.Length, all_bytes_channel_type.Length);

            return combined_bytes;
        }

        /// <summary>
        /// Compares the stored snapshot byte for byte with the serialized values of a DAO.Course
        /// constructed from the current Id; any difference in length or content returns false,
        /// which makes Save throw OutOfSyncException.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Course course = new DAO.Course(Id);
            byte[] check = _concurrencyArray;
            byte[] newCheck = GetSerializedObject(course);
            // Both arrays come from GetSerializedObject over the same types, so they normally have
            // the same 132-byte length, and the loop decides the result.
            if (check.Length != newCheck.Length)
            {
                return false;
            }
            for (int i = 0; i < check.Length; i++)
            {
                if (check[i] != newCheck[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns one value into bytes: long gives 8 bytes and float gives 4 via BitConverter in the
        /// machine's byte order, which matches on both sides of the comparison because both are
        /// produced here; any other object gives the UTF-8 bytes of its ToString, and null gives an
        /// empty array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];

            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }

        #endregion
    }
}
