/*
 * Maps one row of the SQLite table delivery_data onto an object that tracks its own state: a null
 * flag per column, a dirty flag, an insert-or-update flag and a read-only flag for partial loads.
 * Constructors either start empty, load a row by primary key through Get, or copy a DataRow
 * through Fill. Property setters then mark the object dirty, and Save issues an INSERT or an
 * UPDATE depending on whether the row is known to exist, while Delete removes it and returns the
 * object to insert mode. With any concurrency option other than Ignore, a byte snapshot of all
 * values is taken after each load or save and checked against a fresh read before every UPDATE.
 * Static helpers run SELECT statements with {n} placeholders into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using Fields = DAO.Delivery_data.Fields;
using ConcurrencyOptions = DAO.Delivery_data.ConcurrencyOptions;

namespace DAOData

{
    /// <summary>
    /// Abstract base for a delivery_data record; subclasses call one of the protected constructors,
    /// and every constructor builds its own null and column-name dictionaries before loading
    /// anything, because Fill, Get and the property setters all index into them and would throw
    /// KeyNotFoundException without them.
    /// </summary>
    [Serializable()]
    public abstract class Delivery_data
    {
        /// <summary>
        /// Table name, bare and bracket-delimited, for use by subclasses; the SQL in this class
        /// writes the table name out inline.
        /// </summary>
        protected const string LayerGenTableName = "delivery_data";
        protected const string LayerGenTableNameDelimited = "[delivery_data]";
        private const string LayerGenFieldNames = "[delivered],[delivery_day],[id_savegame],[reference_id1],[reference_id2],[reference_id3],[type]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
        /// <summary>
        /// Name of the key column that Get reads from each result row.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Backing values for the seven data columns plus the key. When a column is flagged null in
        /// _nullDictionary, the value here is kept but ignored by Save, which writes DBNull
        /// instead.
        /// </summary>
        private long _id;
        private long _type;
        private float _delivery_day;
        private long _reference_id1;
        private long _reference_id2;
        private long _reference_id3;
        private long _delivered;
        private long _id_savegame;
        /// <summary>
        /// Set by every public property setter and by SetNull; Save returns at once while it is
        /// false, so an unchanged object never touches the database.
        /// </summary>
        private bool _isDirty;



        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts a new row, true means it updates the row whose key is
        /// _oldPrimaryKeyValue. Loading constructors and a successful insert set it, Delete clears
        /// it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a partial load (a field list, or a DataRow lacking some columns); Save then
        /// refuses to write unless forceSave is passed, since unloaded columns would be overwritten
        /// with nulls.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of all eight values taken after each load or save; IsDataEqual compares it
        /// with the row as currently stored.
        /// </summary>
        private Byte[]  _concurrencyArray;
        private readonly DAO.Delivery_data.ConcurrencyOptions _concurrency;
        /// <summary>
        /// This initializer runs before any constructor body, so each constructor can copy its
        /// value into _connectionString.
        /// </summary>
        readonly string ConnectionString  = Universal.GetConnectionString();   		
		
		/// <summary>
		/// True means the column is null. Every entry starts true, so a new object inserts NULL for
		/// any column never assigned.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its database column name, used both to read DataRow columns
        /// and to build partial SELECT lists.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row had when last loaded or saved; the UPDATE matches on this value, not on the
        /// current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        #region Constructors
        /// <summary>
        /// 	Default Constructor
        /// </summary>
		protected Delivery_data()
		{
			// Empty object in insert mode with no concurrency checking.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
            // No row has been loaded, so _id is still its default of 0 and that is what is
            // recorded here.
            _oldPrimaryKeyValue = _id;
		}
	
        /// <summary>
        /// 	Gets by ID / Primary Key
        /// </summary>
        /// <param name="id">Primary Key</param>
        protected Delivery_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
			// Get assigns the properties, which sets _isDirty, but Get clears it again after
			// reading, so the freshly loaded object is not dirty.
			Get(id);
            _oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// 	Gets by ID / Primary Key
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <param name="fields">Selected Fields</param>
        protected Delivery_data(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A null or empty list means Get selects every column, so the object stays writable.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
                {
                    {Fields.Id, true},
                    {Fields.Type, true},
                    {Fields.Delivery_day, true},
                    {Fields.Reference_id1, true},
                    {Fields.Reference_id2, true},
                    {Fields.Reference_id3, true},
                    {Fields.Delivered, true},
                    {Fields.Id_savegame, true}
                };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// 	Fills from DataRow
        /// </summary>
        /// <param name="dr">Data row</param>
        protected Delivery_data(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
			// Fill sets _isReadOnly for any column missing from the row's table, and assigning the
			// properties marks the object dirty.
			Fill(dr);
			// Cleared after Fill so that values copied from the database do not count as unsaved
			// changes.
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// 	Constructor with concurrency options
        /// </summary>
		protected Delivery_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
            _oldPrimaryKeyValue = _id;
		}
	
        /// <summary>
        /// 	Gets by ID / Primary Key
        /// </summary>
        /// <param name="id">Primary Key</param>
        protected Delivery_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
			Get(id);
            _oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// 	Gets by ID / Primary Key
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <param name="fields">Selected Fields</param>
        protected Delivery_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
                {
                    {Fields.Id, true},
                    {Fields.Type, true},
                    {Fields.Delivery_day, true},
                    {Fields.Reference_id1, true},
                    {Fields.Reference_id2, true},
                    {Fields.Reference_id3, true},
                    {Fields.Delivered, true},
                    {Fields.Id_savegame, true}
                };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// 	Fills from DataRow
        /// </summary>
        /// <param name="dr">Data row</param>
        protected Delivery_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;

		    _nullDictionary = new Dictionary<Fields, bool>
		           {
		               {Fields.Id, true},
		               {Fields.Type, true},
		               {Fields.Delivery_day, true},
		               {Fields.Reference_id1, true},
		               {Fields.Reference_id2, true},
		               {Fields.Reference_id3, true},
		               {Fields.Delivered, true},
		               {Fields.Id_savegame, true}
		           };

            _internalNameDictionary = new Dictionary<Fields, string>
                {
                    {Fields.Id,"id"},
                    {Fields.Type,"type"},
                    {Fields.Delivery_day,"delivery_day"},
                    {Fields.Reference_id1,"reference_id1"},
                    {Fields.Reference_id2,"reference_id2"},
                    {Fields.Reference_id3,"reference_id3"},
                    {Fields.Delivered,"delivered"},
                    {Fields.Id_savegame,"id_savegame"}
                };
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}
        #endregion

        #region Public Properties
        /// <summary>
        /// Setter is protected so only loads inside this hierarchy change the key. It marks the
        /// object dirty but leaves the Id null flag as it is.
        /// </summary>
        public virtual long Id
        {
            get{ return _id;}
            protected set { _id = value; _isDirty = true; }
        }


        /// <summary>
        /// Each of the following setters stores the value, marks the object dirty and clears that
        /// column's null flag, so assigning any value, including 0, makes Save write it instead of
        /// NULL.
        /// </summary>
        public virtual long Type
        {
            get{ return _type;}
            set
            {
                _type = value;
                _isDirty = true;
                UnsetNull(Fields.Type);
            }
        }


        public virtual float Delivery_day
        {
            get{ return _delivery_day;}
            set
            {
                _delivery_day = value;
                _isDirty = true;
                UnsetNull(Fields.Delivery_day);
            }
        }


        public virtual long Reference_id1
        {
            get{ return _reference_id1;}
            set
            {
                _reference_id1 = value;
                _isDirty = true;
                UnsetNull(Fields.Reference_id1);
            }
        }


        public virtual long Reference_id2
        {
            get{ return _reference_id2;}
            set
            {
                _reference_id2 = value;
                _isDirty = true;
                UnsetNull(Fields.Reference_id2);
            }
        }


        public virtual long Reference_id3
        {
            get{ return _reference_id3;}
            set
            {
                _reference_id3 = value;
                _isDirty = true;
                UnsetNull(Fields.Reference_id3);
            }
        }


        public virtual long Delivered
        {
            get{ return _delivered;}
            set
            {
                _delivered = value;
                _isDirty = true;
                UnsetNull(Fields.Delivered);
            }
        }


        public virtual long Id_savegame
        {
            get{ return _id_savegame;}
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// 	Fills from DataRow
        /// </summary>
        /// <param name="dr">Data row</param>
        protected void Fill(DataRow dr)
		{
		    // Each column is handled in three cases: present with a value (assign and clear the
		    // null flag), present but DBNull (flag null), or absent from the row's table (flag
		    // null and make the whole object read-only).
		    if (HasField(_internalNameDictionary[Fields.Id], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
		        {
		            SetNull(Fields.Id);
		        }
		        else
		        {
		            // Direct cast: the cell must hold a boxed long, so an Int32 cell throws
		            // InvalidCastException here.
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
		    if (HasField(_internalNameDictionary[Fields.Delivery_day], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Delivery_day]] == DBNull.Value)
		        {
		            SetNull(Fields.Delivery_day);
		        }
		        else
		        {
		            // Delivery_day is converted rather than cast, so a double cell read from
		            // SQLite REAL is accepted and narrowed to float.
		            Delivery_day = Convert.ToSingle(dr[_internalNameDictionary[Fields.Delivery_day]]);
		            UnsetNull(Fields.Delivery_day);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Delivery_day);  
		    }
		    if (HasField(_internalNameDictionary[Fields.Reference_id1], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Reference_id1]] == DBNull.Value)
		        {
		            SetNull(Fields.Reference_id1);
		        }
		        else
		        {
		            Reference_id1 = (long) dr[_internalNameDictionary[Fields.Reference_id1]];
		            UnsetNull(Fields.Reference_id1);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Reference_id1);  
		    }
		    if (HasField(_internalNameDictionary[Fields.Reference_id2], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Reference_id2]] == DBNull.Value)
		        {
		            SetNull(Fields.Reference_id2);
		        }
		        else
		        {
		            Reference_id2 = (long) dr[_internalNameDictionary[Fields.Reference_id2]];
		            UnsetNull(Fields.Reference_id2);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Reference_id2);  
		    }
		    if (HasField(_internalNameDictionary[Fields.Reference_id3], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Reference_id3]] == DBNull.Value)
		        {
		            SetNull(Fields.Reference_id3);
		        }
		        else
		        {
		            Reference_id3 = (long) dr[_internalNameDictionary[Fields.Reference_id3]];
		            UnsetNull(Fields.Reference_id3);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Reference_id3);  
		    }
		    if (HasField(_internalNameDictionary[Fields.Delivered], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Delivered]] == DBNull.Value)
		        {
		            SetNull(Fields.Delivered);
		        }
		        else
		        {
		            Delivered = (long) dr[_internalNameDictionary[Fields.Delivered]];
		            UnsetNull(Fields.Delivered);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Delivered);  
		    }
		    if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
		    {
		        if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
		        {
		            SetNull(Fields.Id_savegame);
		        }
		        else
		        {
		            Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
		            UnsetNull(Fields.Id_savegame);
		        }
		    }
		    else
		    {
                _isReadOnly = true;
		        SetNull(Fields.Id_savegame);  
		    }

            // Snapshot taken after every column is set, so it reflects the values exactly as
            // copied from the row.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Linear scan of the reader's column names with exact string comparison; Get uses it so
        /// that columns left out of a partial SELECT are flagged null instead of throwing on
        /// lookup.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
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
        /// DataRow variant: checks the row's owning table for the column.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName); 
        }

        /// <summary>
        /// Builds and runs a SELECT for one key and copies the result into this object. The key
        /// column is always selected because Get reads it unconditionally.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // Example: fields [Type, Delivered] gives "[id],[type],[delivered]," and the trailing
            // comma is trimmed; no fields gives "*".
            string sFields = "[id],";
            if (fields == null || fields.Count == 0)
            {
                sFields = "*";
            }
            else
            {
                foreach (Fields f in fields)
                {
                    sFields += "[" + _internalNameDictionary[f] + "],";
                }
                sFields = sFields.TrimEnd(',');
            }
			// The id is a long, so concatenating it into the SQL yields only digits and a possible
			// minus sign.
			String sql = "SELECT " + sFields + " FROM [delivery_data] WHERE id=" + id;

			// The shared connection comes from SingletonConnection and is not disposed here; only
			// the command is disposed.
			SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = con;
				try
				{
         		using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// Thrown inside the try, so the catch below wraps it and callers find the
						// RowNotFoundException as InnerException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("delivery_data: Could not find row with id of " + id);
                        // Every returned row is copied in turn, so with a primary key match there
                        // is at most one.
                        while (reader.Read())
						{
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);

                            // A column missing from a partial SELECT and a column holding NULL are
                            // treated alike: both set the null flag.
                            if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
                            {
                                SetNull(Fields.Type);
                            }
                            else
                            {
                                Type = (long)reader["type"];
                                UnsetNull(Fields.Type);
                            }



                            if (!HasField("delivery_day", reader) || reader.IsDBNull(reader.GetOrdinal("delivery_day")))
                            {
                                SetNull(Fields.Delivery_day);
                            }
                            else
                            {
                                // Converted rather than cast for the same reason as in Fill.
                                Delivery_day = Convert.ToSingle(reader["delivery_day"]);
                                UnsetNull(Fields.Delivery_day);
                            }



                            if (!HasField("reference_id1", reader) || reader.IsDBNull(reader.GetOrdinal("reference_id1")))
                            {
                                SetNull(Fields.Reference_id1);
                            }
                            else
                            {
                                Reference_id1 = (long)reader["reference_id1"];
                                UnsetNull(Fields.Reference_id1);
                            }



                            if (!HasField("reference_id2", reader) || reader.IsDBNull(reader.GetOrdinal("reference_id2")))
                            {
                                SetNull(Fields.Reference_id2);
                            }
                            else
                            {
                                Reference_id2 = (long)reader["reference_id2"];
                                UnsetNull(Fields.Reference_id2);
                            }



                            if (!HasField("reference_id3", reader) || reader.IsDBNull(reader.GetOrdinal("reference_id3")))
                            {
                                SetNull(Fields.Reference_id3);
                            }
                            else
                            {
                                Reference_id3 = (long)reader["reference_id3"];
                                UnsetNull(Fields.Reference_id3);
                            }



                            if (!HasField("delivered", reader) || reader.IsDBNull(reader.GetOrdinal("delivered")))
                            {
                                SetNull(Fields.Delivered);
                            }
                            else
                            {
                                Delivered = (long)reader["delivered"];
                                UnsetNull(Fields.Delivered);
                            }



                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                            {
                                SetNull(Fields.Id_savegame);
                            }
                            else
                            {
                                Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }


                        }
                        // The property setters and SetNull above all set the dirty flag; clearing
                        // it here marks the loaded state as clean.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
				}
				catch (Exception ex)
				{
					// Every failure, including row-not-found and cast errors, reaches the caller
					// as a plain Exception carrying the SQL text.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
        }

        /// <summary>
        /// Full-column load; a null field list makes the SELECT use "*".
        /// </summary>
        private void Get(long id)
        {
           Get(id, null);
        }

        /// <summary>
        /// Clears the null flag without touching the dirty flag; callers that change a value mark
        /// it dirty themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {          
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public so callers can store NULL in a column; marks the object dirty so the next Save
        /// writes it. The backing value is left unchanged.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Throws KeyNotFoundException only for a Fields value not in the dictionary; each of the
        /// eight fields is present from construction.
        /// </summary>
        public bool IsNull(Fields field)
        {         
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every column except Id as null, so after Delete a later Save would insert NULLs
        /// unless the properties are set again. The stored values and Id themselves are not
        /// cleared.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Delivery_day] = true;
            _nullDictionary[Fields.Reference_id1] = true;
            _nullDictionary[Fields.Reference_id2] = true;
            _nullDictionary[Fields.Reference_id3] = true;
            _nullDictionary[Fields.Delivered] = true;
            _nullDictionary[Fields.Id_savegame] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// 	Deletes object from database;
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not _oldPrimaryKeyValue; the id is a long, so
            // concatenation yields only digits.
            string sql = "DELETE FROM [delivery_data] WHERE [id]=" + _id;
            SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = con;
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
			// Runs only if the DELETE did not throw, since the catch rethrows.
			ResetToDefault();
            _isDirty =  false;
	    	// The object returns to insert mode: a later Save, after some property is set, inserts
	    	// a new row with a new key.
	    	_isUpdate = false;
        }


        /// <summary>
        /// 	Saves current object to database
        /// </summary>
        public void Save()
        {
            // Ordinary save: a read-only object throws instead of writing.
            Save(false);
        }

        /// <summary>
        /// 	Saves current object to database
        /// </summary>
        public void Save(bool forceSave)
        {
            // Checked before the read-only test, so an unchanged read-only object saves silently
            // without throwing.
            if (_isDirty == false)
            {
                return;
            }

            // forceSave writes a partially loaded object anyway, storing NULL for every column
            // flagged null, including columns that were never loaded.
            if (_isReadOnly && forceSave == false)
            {
                throw new DAO.ReadOnlyException("delivery_data is in a read-only state because only partial fields have been loaded!");
            }

            if (_isUpdate == false)
			{
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;
            			// Both statements run in one command, and ExecuteScalar returns the first
            			// result, which is the key SQLite assigned to the new row.
            			cmd.CommandText = "INSERT INTO [delivery_data] ([delivered],[delivery_day],[id_savegame],[reference_id1],[reference_id2],[reference_id3],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
                		cmd.Parameters.Add(IsNull(Fields.Delivered) ? new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1",DbType.Int64){Value = _delivered});
                		// Delivery_day is sent as Double; every other column as Int64. A
                		// flagged-null column sends DBNull whatever value its field holds.
                		cmd.Parameters.Add(IsNull(Fields.Delivery_day) ? new SqliteParameter("@val2",DbType.Double){Value = DBNull.Value}:new SqliteParameter("@val2",DbType.Double){Value = _delivery_day});
                		cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val3",DbType.Int64){Value = _id_savegame});
                		cmd.Parameters.Add(IsNull(Fields.Reference_id1) ? new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4",DbType.Int64){Value = _reference_id1});
                		cmd.Parameters.Add(IsNull(Fields.Reference_id2) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5",DbType.Int64){Value = _reference_id2});
                		cmd.Parameters.Add(IsNull(Fields.Reference_id3) ? new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6",DbType.Int64){Value = _reference_id3});
                		cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7",DbType.Int64){Value = _type});

					    object scalar = cmd.ExecuteScalar();
					    // Assigned to the field directly, so the Id setter's dirty flag is not
					    // involved; the key is recorded as both current and old so the next Save
					    // updates this row.
					    _id = (long)scalar;
					   _oldPrimaryKeyValue = _id;
			            _isUpdate = true;
                        _isDirty = false;

                        // Snapshot refreshed so a later UPDATE compares against what was just
                        // written.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
					catch (Exception ex)
					{
					    // Do not account for a lastInsertRowId if an exception has been thrown
					    if (ex.Message.Contains("is full"))
					    {
					        // When this branch handles the error instead of throwing, none of the
					        // state above was changed: the object stays dirty and in insert mode,
					        // so the next Save tries the INSERT again.
					        SqliteDatabase.HandleDiskFullException(((SqliteException) ex));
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
					SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
					using (SqliteCommand cmd = new SqliteCommand())
					{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
            		// Every column is rewritten, not only the changed ones, and the row is matched
            		// by its previous key.
            		cmd.CommandText = "UPDATE [delivery_data] SET [delivered]=@val1,[delivery_day]=@val2,[id_savegame]=@val3,[reference_id1]=@val4,[reference_id2]=@val5,[reference_id3]=@val6,[type]=@val7 WHERE id=@val8";
                	cmd.Parameters.Add(IsNull(Fields.Delivered) ? new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1",DbType.Int64){Value = _delivered});
                	cmd.Parameters.Add(IsNull(Fields.Delivery_day) ? new SqliteParameter("@val2",DbType.Double){Value = DBNull.Value}:new SqliteParameter("@val2",DbType.Double){Value = _delivery_day});
                	cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val3",DbType.Int64){Value = _id_savegame});
                	cmd.Parameters.Add(IsNull(Fields.Reference_id1) ? new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4",DbType.Int64){Value = _reference_id1});
                	cmd.Parameters.Add(IsNull(Fields.Reference_id2) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5",DbType.Int64){Value = _reference_id2});
                	cmd.Parameters.Add(IsNull(Fields.Reference_id3) ? new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6",DbType.Int64){Value = _reference_id3});
                	cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7",DbType.Int64){Value = _type});
                    // Using the old key lets a changed Id still find the stored row; the new key
                    // is recorded only after the statement succeeds.
                    cmd.Parameters.AddWithValue("@val8",_oldPrimaryKeyValue);

                    // Checked before the try, so OutOfSyncException reaches the caller unwrapped.
                    // Any difference between the stored row and the snapshot from the last load or
                    // save blocks the write.
                    if (_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
                    {
                        throw new DAO.OutOfSyncException("delivery_data: Row is out of sync with database! Changes not written to database!");
                    }

					try
					{
						// The affected-row count is not checked, so an UPDATE matching no row
						// still completes and clears the dirty flag.
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
					    _isUpdate = true;
					    _isDirty = false;

					    if (_concurrency != ConcurrencyOptions.Ignore)
					    {
					        _concurrencyArray = GetSerializedObject(this);
					    }
					}
					catch (Exception ex)
					{
					    if (ex.Message.Contains("is full"))
					    {
					        // Same disk-full handling as the insert; state is left dirty so the
					        // update can be retried.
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

        
        #endregion

        #region Static Methods

        /// <summary>
        /// Whole table as a DataTable; each row can be passed to the DataRow constructor.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [delivery_data]");
        }

        internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
        {
            int count = 0;
            int newCount = 1;
            Dictionary<string, string> SqlParamsDictionary = new Dictionary<string, string>();
            foreach (object o in sqlParams)
            {
                if (o is string)
                {
                    // The quoted form is replaced first so quotes written around a string
                    // placeholder are dropped. Example: "WHERE type={0} AND x='{1}'" with (3L,
                    // "a") becomes "WHERE type=3 AND x=@val1" with @val1 = "a".
                    sql = sql.Replace("'{" + count + "}'", "@val" + newCount);
                    sql = sql.Replace("{" + count + "}", "@val" + newCount);
                    SqlParamsDictionary.Add("@val" + newCount, (string) o);
                    newCount += 1;
                }
                else
                {
                    // Invariant culture keeps a float such as 2.5 written as "2.5" whatever the
                    // current locale.
                    sql = sql.Replace("{" + count + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }
                count += 1;
            }

            // Static, so it reads the connection string directly rather than from an instance.
            SqliteConnection con = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (KeyValuePair<string,string> pair in SqlParamsDictionary)
                {
                    cmd.Parameters.AddWithValue(pair.Key, pair.Value);   
                }
                
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet set = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(set);
                            // Returns the first result table; if the statement produced no table,
                            // execution falls through and null is returned.
                            if (set.Tables.Count > 0)
                            {
                                return set.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }

            }
            return null;
        }

        #endregion

        #region Concurrency

        /// <summary>
        /// Concatenates the byte forms of all eight values in a fixed order: seven longs of 8 bytes
        /// and one float of 4 bytes, 60 bytes in all. Null flags are not included, so a null column
        /// and one holding its stored value serialize the same.
        /// </summary>
        private Byte[] GetSerializedObject(Delivery_data cls)
        {
            Byte[] first = ObjectToByteArray(cls.Id);
            Byte[] second = ObjectToByteArray(cls.Type);
            Byte[] third = ObjectToByteArray(cls.Delivery_day);
            Byte[] fourth = ObjectToByteArray(cls.Reference_id1);
            Byte[] fifth = ObjectToByteArray(cls.Reference_id2);
            Byte[] sixth = ObjectToByteArray(cls.Reference_id3);
            Byte[] seventh = ObjectToByteArray(cls.Delivered);
            Byte[] eighth = ObjectToByteArray(cls.Id_savegame);

            // Each block is copied at the sum of the lengths before it; for example the third
            // value, the float, starts at byte 16 and the fourth at byte 20.
            Byte[] rv = new Byte[first.Length + 
                                 second.Length + 
            	                 third.Length + 
                                 fourth.Length + 
                                 fifth.Length + 
                                 sixth.Length + 
                                 seventh.Length + 
                                 eighth.Length];

            System.Buffer.BlockCopy(first, 0, rv, 0,  first.Length);
            System.Buffer.BlockCopy(second, 0, rv, 0 + first.Length,  second.Length);
            System.Buffer.BlockCopy(third, 0, rv, 0 + first.Length + second.Length,  third.Length);
            System.Buffer.BlockCopy(fourth, 0, rv, 0 + first.Length + second.Length + third.Length,  fourth.Length);
            System.Buffer.BlockCopy(fifth, 0, rv, 0 + first.Length + second.Length + third.Length + fourth.Length,  fifth.Length);
            System.Buffer.BlockCopy(sixth, 0, rv, 0 + first.Length + second.Length + third.Length + fourth.Length + fifth.Length,  sixth.Length);
            System.Buffer.BlockCopy(seventh, 0, rv, 0 + first.Length + second.Length + third.Length + fourth.Length + fifth.Length + sixth.Length,  seventh.Length);
            System.Buffer.BlockCopy(eighth, 0, rv, 0 + first.Length + second.Length + third.Length + fourth.Length + fifth.Length + sixth.Length + seventh.Length,  eighth.Length);

            return(rv);
        }

        /// <summary>
        /// Reloads the stored row by the current Id through a fresh DAO.Delivery_data and compares
        /// its snapshot byte by byte with the one kept from the last load or save. If the row no
        /// longer exists, that load throws.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Delivery_data newClass = new DAO.Delivery_data(Id);
            // Snapshots from earlier loads or saves are only kept when concurrency is not Ignore,
            // and Save calls this only in that case.
            byte[] newData = _concurrencyArray;
            byte[] oldData = GetSerializedObject(newClass);

            // Cannot differ for these fixed-size values, but guards the loop below against reading
            // past either array.
            if (oldData.Length != newData.Length)
            {
                return false;
            }
            
            for (int i=0; i< oldData.Length; i++)
            {
                if (oldData[i] != newData[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The properties arrive boxed, so the long and float branches apply; BitConverter uses the
        /// machine's byte order, which is the same for both snapshots being compared.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
          if(obj == null)
            return new byte[0];
          
          if (obj is long)
            return BitConverter.GetBytes((long)obj);
          if (obj is float)
            return BitConverter.GetBytes((float)obj);
          // Any other type is compared by the UTF-8 bytes of its ToString text.
          return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }


        #endregion
    }
}
