/*
 * Maps rows of the instrument_data SQLite table onto an object that has one property per column,
 * plus a per-column flag saying whether that column holds NULL. An instance is filled either by a
 * SELECT for one id (Get) or from a DataRow (Fill). Both paths set the properties, record the null
 * flags, clear the dirty flag and, when a concurrency option other than Ignore was chosen, store a
 * byte snapshot of the loaded values. Save writes the object back. It issues an INSERT that reads
 * back the new id when the object is not yet an existing row. Otherwise it issues an UPDATE keyed
 * on the id captured at load time, and with concurrency on it first compares the snapshot against
 * a freshly built copy. Loading only some columns makes the object read-only, so saving it needs
 * forceSave; Delete removes the row and puts the object back into insert mode, and the static
 * helpers return whole result sets as a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using System.IO;

namespace DAOData
{
    using Fields = DAO.Instrument_data.Fields;
    using ConcurrencyOptions = DAO.Instrument_data.ConcurrencyOptions;

    /// <summary>
    /// Abstract base for the row object; DAO.Instrument_data must be usable as an Instrument_data,
    /// because IsDataEqual builds one and passes it to GetSerializedObject.
    /// </summary>
    [Serializable()]
    public abstract class Instrument_data
    {
        #region Members
        /// <summary>
        /// Bare table name; the SQL strings in Get, Delete and Save write the bracketed name out
        /// literally rather than reading these constants.
        /// </summary>
        protected const string LayerGenTableName = "instrument_data";
        protected const string LayerGenTableNameDelimited = "[instrument_data]";
        private const string LayerGenFieldNames = "[image],[instrument_experience],[instrument_family],[instrument_size],[min_level],[name],[platform_type],[previous_instrument],[price],[req_talent],[traction]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";
        /// <summary>
        /// Primary key column name; it is the Fields.Id entry in the name map and the column Get
        /// reads without checking, since every SELECT it builds includes [id].
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Row id; 0 until Fill, Get or a successful INSERT sets it.
        /// </summary>
        private long _id;
        /// <summary>
        /// traction and price are held as float, read through Convert.ToSingle and bound as
        /// DbType.Double when saved.
        /// </summary>
        private float _traction;
        private float _price;
        /// <summary>
        /// Reference-typed columns: assigning null through their properties also sets their null
        /// flags.
        /// </summary>
        private string _name;
        private string _image;
        /// <summary>
        /// The remaining columns are 64-bit integers, read with an unboxing cast and bound as
        /// DbType.Int64.
        /// </summary>
        private long _min_level;
        private long _req_talent;
        private long _instrument_family;
        private long _instrument_experience;
        private long _instrument_size;
        private long _previous_instrument;
        private long _platform_type;
        /// <summary>
        /// Set by every property setter and by SetNull; Save returns immediately while it is false,
        /// and each successful load or save clears it.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Field initializers run before any constructor body, so each constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts, true means it updates; the loading constructors and a
        /// successful INSERT set it, and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True when a non-empty field list was requested or a DataRow lacked a column; Save then
        /// throws ReadOnlyException unless forceSave is passed.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of the values as last loaded or saved; it is built only when concurrency
        /// is not Ignore, and IsDataEqual compares against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction; Ignore skips both taking snapshots and the out-of-sync check in
        /// Save.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-column null flags, all true at construction; setters clear them, so a column whose
        /// property was never assigned is written as NULL.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name; Fill and the field-list form of Get look
        /// names up here, so every Fields member they use needs an entry.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Id the row had when loaded or last saved; the UPDATE's WHERE clause uses it, so the row
        /// is still found even if Id is changed before saving.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected Instrument_data() {
            // With Ignore no snapshot is ever taken, so Save's update path never compares against
            // the database.
            _concurrency = ConcurrencyOptions.Ignore;
            // Not loaded from the database, so the first Save after a property is set issues an
            // INSERT.
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            // Copied from the initializer field; every query this instance runs uses this value.
            _connectionString = ConnectionString;
            // Every column starts flagged null until a setter, Fill or Get clears its flag.
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            // Column names keyed by field; Id maps to the primary key constant rather than a
            // literal.
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="id"></param>
        protected Instrument_data(long id) {
            // Concurrency must be set before Get, since Get decides from it whether to take a
            // snapshot.
            _concurrency = ConcurrencyOptions.Ignore;
            // Marked as an existing row before loading, so a Save after changes issues an UPDATE
            // rather than an INSERT.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Both maps must exist before Get runs, because Get reads them and the setters it
            // calls update the null map.
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Loads every column; when no row has this id, Get throws an Exception whose
            // InnerException is RowNotFoundException.
            Get(id);
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        protected Instrument_data(long id, List<Fields> fields) {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A non-empty field list means only part of the row is loaded, so the object becomes
            // read-only; a null or empty list loads all columns and stays writable. Example:
            // fields {Name} gives true.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Selects [id] plus the listed columns; columns not listed end up flagged null and
            // keep their default values.
            Get(id, fields);
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="dr"></param>
        protected Instrument_data(DataRow dr) {
            // Fill is called later in this constructor and reads this to decide whether to
            // snapshot.
            _concurrency = ConcurrencyOptions.Ignore;
            // A DataRow is treated as an existing row, so Save updates the row with its id.
            _isUpdate = true;
            // Starts writable; Fill switches this to true for any column the row's table lacks.
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Fill assigns through the property setters, which mark the object dirty.
            Fill(dr);
            // Without this reset an unmodified object built from a DataRow would be written back
            // on the next Save.
            _isDirty = false;
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }




        /// <summary>
        /// Default constructor used by constructors that may
        /// need to pass a ConcurrencyOption.
        /// </summary>
        protected Instrument_data(ConcurrencyOptions concurrency) {
            // The chosen option only takes effect once the object is loaded or saved, since the
            // snapshot is made in those methods.
            _concurrency = concurrency;
            // New object, so the first Save inserts; no snapshot comparison happens on an insert.
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="concurrency"></param>
        protected Instrument_data(long id, ConcurrencyOptions concurrency) {
            // Assigned before Get, because Get takes the snapshot only when this is not Ignore.
            _concurrency = concurrency;
            // Existing row, so later saves go through the UPDATE path and, with concurrency on,
            // its out-of-sync check.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Loads all columns and, when concurrency is on, stores the snapshot Save compares
            // against.
            Get(id);
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        /// <param name="concurrency"></param>
        protected Instrument_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // Same rule as the two-argument form: any non-empty field list makes the object
            // read-only.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Partial load; the snapshot taken here holds default values for columns that were not
            // selected.
            Get(id, fields);
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// This constructor is used by our getter utilities.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="concurrency"></param>
        protected Instrument_data(DataRow dr, ConcurrencyOptions concurrency) {
            // Set before Fill, which snapshots at its end when this is not Ignore.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() {
                {Fields.Id, true},
                {Fields.Traction, true},
                {Fields.Price, true},
                {Fields.Name, true},
                {Fields.Image, true},
                {Fields.Min_level, true},
                {Fields.Req_talent, true},
                {Fields.Instrument_family, true},
                {Fields.Instrument_experience, true},
                {Fields.Instrument_size, true},
                {Fields.Previous_instrument, true},
                {Fields.Platform_type, true},
                };
            _internalNameDictionary = new Dictionary<Fields, string> {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Traction, "traction"},
                {Fields.Price, "price"},
                {Fields.Name, "name"},
                {Fields.Image, "image"},
                {Fields.Min_level, "min_level"},
                {Fields.Req_talent, "req_talent"},
                {Fields.Instrument_family, "instrument_family"},
                {Fields.Instrument_experience, "instrument_experience"},
                {Fields.Instrument_size, "instrument_size"},
                {Fields.Previous_instrument, "previous_instrument"},
                {Fields.Platform_type, "platform_type"},
                                                                    };
            // Fill also takes the snapshot when concurrency is on; the dirty reset that follows
            // does not change it.
            Fill(dr);
            _isDirty = false;
            // Primary key checking
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Columns

        /// <summary>
        /// Column 'id' of type 'long'
        /// </summary>
        public virtual long Id {
            // Plain read of the backing field; 0 for an object that was neither loaded nor saved.
            get	{ return _id; }
            // Protected setter, so outside code cannot change the key; unlike the other setters it
            // marks the object dirty but leaves the null flag to the caller, which Fill and Get
            // set themselves.
            protected set	{ _id = value; _isDirty = true; }
        }

        /// <summary>
        /// Column 'traction' of type 'float(real)'
        /// </summary>
        public virtual float Traction {
            get	{ return _traction; }
            // Any assignment, including 0, clears the null flag, so SetNull is the only way to
            // write NULL to this column.
            set	{ _traction = value; _isDirty = true; UnsetNull(Fields.Traction); }
        }

        /// <summary>
        /// Column 'price' of type 'float(real)'
        /// </summary>
        public virtual float Price {
            get	{ return _price; }
            // Same rule as Traction: assigning any value clears the null flag, and the value is
            // bound as DbType.Double on save.
            set	{ _price = value; _isDirty = true; UnsetNull(Fields.Price); }
        }

        /// <summary>
        /// Column 'name' of type 'string'
        /// </summary>
        public virtual string Name {
            get	{ return _name; }
            // Assigning a string stores it and marks the object dirty whatever the value.
            set	{ 
				_name = value;
				_isDirty = true;
				// A null string maps to a NULL column; any other string, including an empty one,
				// clears the flag.
				if (value == null) {
					SetNull(Fields.Name);
				} else {
					UnsetNull(Fields.Name);
				}
			}
        }

        /// <summary>
        /// Column 'image' of type 'string'
        /// </summary>
        public virtual string Image {
            get	{ return _image; }
            // Same null handling as Name: null sets the flag, any other value clears it.
            set	{ 
				_image = value;
				_isDirty = true;
				if (value == null) {
					SetNull(Fields.Image);
				} else {
					UnsetNull(Fields.Image);
				}
			}
        }

        /// <summary>
        /// Column 'min_level' of type 'long'
        /// </summary>
        public virtual long Min_level {
            get	{ return _min_level; }
            // Value-typed columns cannot hold null, so their setters always clear the flag;
            // SetNull must be called afterwards to write NULL.
            set	{ _min_level = value; _isDirty = true; UnsetNull(Fields.Min_level); }
        }

        /// <summary>
        /// Column 'req_talent' of type 'long'
        /// </summary>
        public virtual long Req_talent {
            get	{ return _req_talent; }
            set	{ _req_talent = value; _isDirty = true; UnsetNull(Fields.Req_talent); }
        }

        /// <summary>
        /// Column 'instrument_family' of type 'long'
        /// </summary>
        public virtual long Instrument_family {
            get	{ return _instrument_family; }
            set	{ _instrument_family = value; _isDirty = true; UnsetNull(Fields.Instrument_family); }
        }

        /// <summary>
        /// Column 'instrument_experience' of type 'long'
        /// </summary>
        public virtual long Instrument_experience {
            get	{ return _instrument_experience; }
            set	{ _instrument_experience = value; _isDirty = true; UnsetNull(Fields.Instrument_experience); }
        }

        /// <summary>
        /// Column 'instrument_size' of type 'long'
        /// </summary>
        public virtual long Instrument_size {
            get	{ return _instrument_size; }
            set	{ _instrument_size = value; _isDirty = true; UnsetNull(Fields.Instrument_size); }
        }

        /// <summary>
        /// Column 'previous_instrument' of type 'long'
        /// </summary>
        public virtual long Previous_instrument {
            get	{ return _previous_instrument; }
            set	{ _previous_instrument = value; _isDirty = true; UnsetNull(Fields.Previous_instrument); }
        }

        /// <summary>
        /// Column 'platform_type' of type 'long'
        /// </summary>
        public virtual long Platform_type {
            get	{ return _platform_type; }
            set	{ _platform_type = value; _isDirty = true; UnsetNull(Fields.Platform_type); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies a DataRow into the object one column at a time. A present DBNull cell sets the
        /// flag; a present value is assigned through the setter and its flag cleared; a column
        /// missing from the row's table sets the flag and makes the object read-only, so a row from
        /// a narrower query cannot be saved over the full row without forceSave. It ends by
        /// snapshotting when concurrency is on.
        /// </summary>
        protected void Fill(DataRow dr) {
            // Lookup goes through the name map, so the DataTable's column names must match the
            // database column names.
            if (HasField(_internalNameDictionary[Fields.Id], dr)) {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) {
                    SetNull(Fields.Id);
                } else {
                    // Unboxing cast: the cell must hold a boxed Int64, otherwise an
                    // InvalidCastException is thrown.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            } else {
                // A missing column means the object no longer reflects the whole row.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Traction], dr)) {
                if (dr[_internalNameDictionary[Fields.Traction]] == DBNull.Value) {
                    SetNull(Fields.Traction);
                } else {
                    // Convert.ToSingle accepts any convertible numeric cell, such as a double, and
                    // narrows it to float.
                    Traction = (float)Convert.ToSingle(dr[_internalNameDictionary[Fields.Traction]]);
                    UnsetNull(Fields.Traction);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Traction);
            }
            if (HasField(_internalNameDictionary[Fields.Price], dr)) {
                if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value) {
                    SetNull(Fields.Price);
                } else {
                    Price = (float)Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
                    UnsetNull(Fields.Price);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Price);
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr)) {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value) {
                    SetNull(Fields.Name);
                } else {
                    // Strings are cast directly, so the cell must already hold a string.
                    Name = (string)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Image], dr)) {
                if (dr[_internalNameDictionary[Fields.Image]] == DBNull.Value) {
                    SetNull(Fields.Image);
                } else {
                    Image = (string)dr[_internalNameDictionary[Fields.Image]];
                    UnsetNull(Fields.Image);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Image);
            }
            if (HasField(_internalNameDictionary[Fields.Min_level], dr)) {
                if (dr[_internalNameDictionary[Fields.Min_level]] == DBNull.Value) {
                    SetNull(Fields.Min_level);
                } else {
                    // Same unboxing rule as Id: the cell must be a boxed Int64.
                    Min_level = (long)dr[_internalNameDictionary[Fields.Min_level]];
                    UnsetNull(Fields.Min_level);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Min_level);
            }
            if (HasField(_internalNameDictionary[Fields.Req_talent], dr)) {
                if (dr[_internalNameDictionary[Fields.Req_talent]] == DBNull.Value) {
                    SetNull(Fields.Req_talent);
                } else {
                    Req_talent = (long)dr[_internalNameDictionary[Fields.Req_talent]];
                    UnsetNull(Fields.Req_talent);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Req_talent);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_family], dr)) {
                if (dr[_internalNameDictionary[Fields.Instrument_family]] == DBNull.Value) {
                    SetNull(Fields.Instrument_family);
                } else {
                    Instrument_family = (long)dr[_internalNameDictionary[Fields.Instrument_family]];
                    UnsetNull(Fields.Instrument_family);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Instrument_family);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_experience], dr)) {
                if (dr[_internalNameDictionary[Fields.Instrument_experience]] == DBNull.Value) {
                    SetNull(Fields.Instrument_experience);
                } else {
                    Instrument_experience = (long)dr[_internalNameDictionary[Fields.Instrument_experience]];
                    UnsetNull(Fields.Instrument_experience);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Instrument_experience);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_size], dr)) {
                if (dr[_internalNameDictionary[Fields.Instrument_size]] == DBNull.Value) {
                    SetNull(Fields.Instrument_size);
                } else {
                    Instrument_size = (long)dr[_internalNameDictionary[Fields.Instrument_size]];
                    UnsetNull(Fields.Instrument_size);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Instrument_size);
            }
            if (HasField(_internalNameDictionary[Fields.Previous_instrument], dr)) {
                if (dr[_internalNameDictionary[Fields.Previous_instrument]] == DBNull.Value) {
                    SetNull(Fields.Previous_instrument);
                } else {
                    Previous_instrument = (long)dr[_internalNameDictionary[Fields.Previous_instrument]];
                    UnsetNull(Fields.Previous_instrument);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Previous_instrument);
            }
            if (HasField(_internalNameDictionary[Fields.Platform_type], dr)) {
                if (dr[_internalNameDictionary[Fields.Platform_type]] == DBNull.Value) {
                    SetNull(Fields.Platform_type);
                } else {
                    Platform_type = (long)dr[_internalNameDictionary[Fields.Platform_type]];
                    UnsetNull(Fields.Platform_type);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Platform_type);
            }
            // The snapshot is taken after all properties are set, so it reflects the row as
            // loaded; with Ignore no snapshot exists.
            if (_concurrency != ConcurrencyOptions.Ignore) {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// helper to find column in the datareader
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected bool HasField(string fieldName, SqliteDataReader reader) {
            // Linear scan of the result's column names using ordinal, case-sensitive string
            // equality; Get calls it for each of eleven columns on every row it reads.
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName) {
                    return true;
                }
            }
            // No column matched, which includes a reader that has no columns.
            return false;
        }

        /// <summary>
        /// helper to find column in the Data.Datarow
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        protected bool HasField(string fieldName, DataRow row) {
            // Checks the owning table's schema, not the cell, so a column that is present but
            // DBNull still counts as present.
            return row.Table.Columns.Contains(fieldName);
        }
        


        /// <summary>
        /// This is a hydration utility method. It will gather all data for this object.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        protected void Get(long id, List<Fields> fields) {
            // The id column is always selected first so Id can be assigned; a null or empty list
            // replaces the whole projection with *. Example: fields {Name, Price} give
            // "[id],[name],[price]" once the trailing comma is trimmed.
            string strSQL = "[id],";
            if (fields == null || fields.Count == 0) {
                strSQL = "*";
            } else {
                foreach (Fields field in fields) {
                    // Column names come from the name map, so each listed field must have an entry
                    // there.
                    strSQL += "[" + _internalNameDictionary[field] + "],";
                }
                strSQL = strSQL.TrimEnd(new char[] { ',' });
            }
            // Example: id 7 with no field list gives "SELECT * FROM [instrument_data] WHERE id=7".
            string sql = "SELECT " + strSQL + " FROM [instrument_data] WHERE id=" + id;
			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command and the reader are.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand()) {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // A missing id throws RowNotFoundException inside the try, so the catch
                        // below wraps it and callers receive it as the InnerException.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("instrument_data: Could not find row with id of " + id);
                        }
						
                        // Each returned row overwrites the properties, so the last row read wins.
                        while (reader.Read())
                        {

							// Read without HasField because the SELECT always includes [id]; the
							// unboxing cast needs an Int64 value.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
                            // A column missing from a partial SELECT and a NULL value are treated
                            // alike, both set the flag; HasField runs first so GetOrdinal, which
                            // would throw, is never called for a missing column.
                            if (HasField("traction", reader) && !reader.IsDBNull(reader.GetOrdinal("traction"))) {
                                // Convert.ToSingle narrows the provider's numeric value to float.
                                Traction = Convert.ToSingle(reader["traction"]);
								UnsetNull(Fields.Traction);
                            } else {
                                SetNull(Fields.Traction);
                            }
                            if (HasField("price", reader) && !reader.IsDBNull(reader.GetOrdinal("price"))) {
                                Price = Convert.ToSingle(reader["price"]);
								UnsetNull(Fields.Price);
                            } else {
                                SetNull(Fields.Price);
                            }
                            if (HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name"))) {
                                // Direct cast, so the value must already be a string once the NULL
                                // case has been excluded.
                                Name = (string)(reader["name"]);
								UnsetNull(Fields.Name);
                            } else {
                                SetNull(Fields.Name);
                            }
                            if (HasField("image", reader) && !reader.IsDBNull(reader.GetOrdinal("image"))) {
                                Image = (string)(reader["image"]);
								UnsetNull(Fields.Image);
                            } else {
                                SetNull(Fields.Image);
                            }
                            if (HasField("min_level", reader) && !reader.IsDBNull(reader.GetOrdinal("min_level"))) {
                                Min_level = (long)(reader["min_level"]);
								UnsetNull(Fields.Min_level);
                            } else {
                                SetNull(Fields.Min_level);
                            }
                            if (HasField("req_talent", reader) && !reader.IsDBNull(reader.GetOrdinal("req_talent"))) {
                                Req_talent = (long)(reader["req_talent"]);
								UnsetNull(Fields.Req_talent);
                            } else {
                                SetNull(Fields.Req_talent);
                            }
                            if (HasField("instrument_family", reader) && !reader.IsDBNull(reader.GetOrdinal("instrument_family"))) {
                                Instrument_family = (long)(reader["instrument_family"]);
								UnsetNull(Fields.Instrument_family);
                            } else {
                                SetNull(Fields.Instrument_family);
                            }
                            if (HasField("instrument_experience", reader) && !reader.IsDBNull(reader.GetOrdinal("instrument_experience"))) {
                                Instrument_experience = (long)(reader["instrument_experience"]);
								UnsetNull(Fields.Instrument_experience);
                            } else {
                                SetNull(Fields.Instrument_experience);
                            }
                            if (HasField("instrument_size", reader) && !reader.IsDBNull(reader.GetOrdinal("instrument_size"))) {
                                Instrument_size = (long)(reader["instrument_size"]);
								UnsetNull(Fields.Instrument_size);
                            } else {
                                SetNull(Fields.Instrument_size);
                            }
                            if (HasField("previous_instrument", reader) && !reader.IsDBNull(reader.GetOrdinal("previous_instrument"))) {
                                Previous_instrument = (long)(reader["previous_instrument"]);
								UnsetNull(Fields.Previous_instrument);
                            } else {
                                SetNull(Fields.Previous_instrument);
                            }
                            if (HasField("platform_type", reader) && !reader.IsDBNull(reader.GetOrdinal("platform_type"))) {
                                Platform_type = (long)(reader["platform_type"]);
								UnsetNull(Fields.Platform_type);
                            } else {
                                SetNull(Fields.Platform_type);
                            }
                        }
                        // Setters and SetNull marked the object dirty during the load; clearing
                        // the flag here means a freshly loaded object has nothing to save.
                        _isDirty = false;
                        // The snapshot is taken after the reader loop, so it holds the loaded
                        // values, including defaults for columns not selected.
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                } catch (Exception ex) {
                    // Every failure, including the not-found case, is rethrown as a plain
                    // Exception carrying the SQL text, with the original as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Basic getter utility.
        /// </summary>
        /// <param name="id"></param>
        private void Get(long id) {
            // A null field list loads all columns; read-only status is set by the constructors,
            // not by Get.
            Get(id, null);
        }
        #endregion

        #region Null Handling
        /// <summary>
        /// Private, so outside code can only clear a flag by assigning through a property; it does
        /// not touch the dirty flag.
        /// </summary>
        private void UnsetNull(Fields field) {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// This method allows the manual setting of field to a Null value.
        /// </summary>
        /// <param name="field"></param>
        public void SetNull(Fields field) {
            // Marks the object dirty so Save writes the NULL; the backing field keeps its old
            // value, but Save binds DBNull for any field whose flag is true.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// This method allows the checking field for Null value.
        /// </summary>
        /// <param name="field"></param>
        public bool IsNull(Fields field) {
            // The dictionary indexer throws KeyNotFoundException for a Fields value with no entry;
            // all twelve columns are seeded in every constructor.
            return _nullDictionary[field];
        }

        /// <summary>
        /// Used after Delete: flags every non-key column null so a later insert writes NULLs unless
        /// properties are set again; the backing values and the Id flag are left unchanged.
        /// </summary>
        private void ResetToDefault() {
            _nullDictionary[Fields.Traction] = true;
            _nullDictionary[Fields.Price] = true;
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Image] = true;
            _nullDictionary[Fields.Min_level] = true;
            _nullDictionary[Fields.Req_talent] = true;
            _nullDictionary[Fields.Instrument_family] = true;
            _nullDictionary[Fields.Instrument_experience] = true;
            _nullDictionary[Fields.Instrument_size] = true;
            _nullDictionary[Fields.Previous_instrument] = true;
            _nullDictionary[Fields.Platform_type] = true;
            // Keeps the stored key in step with _id, which Delete does not change.
            _oldPrimaryKeyValue = _id;
        }

        #endregion

        #region Delete
        
        /// <summary>
        /// Deletes current row.
        /// </summary>
        public void Delete() {
            // Deletes by the current _id, not _oldPrimaryKeyValue; for an object that was never
            // loaded or saved, _id is 0.
            string sql = "DELETE FROM [instrument_data] WHERE [id]=" + _id;
            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand()) {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try {
                    cmd.ExecuteNonQuery();
                } catch (Exception ex) {
                    // Wraps any provider error with the SQL text; when this throws, the state
                    // reset below does not happen.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }

            }
            // After a successful delete the object returns to insert mode. It is not dirty, so
            // Save does nothing until a property is set, and then Save inserts a new row that gets
            // a new id.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        #endregion

        #region Save
        
        
        /// <summary>
        /// Saves current row.
        /// </summary>
        public void Save() {
            // Respects the read-only state, so a partially loaded object throws here if it has
            // changes.
            Save(false);
        }

        /// <summary>
        /// Saves current row.
        /// </summary>
        public void Save(bool forceSave) {
            // Nothing changed since the load or last save, so no SQL runs; this check precedes the
            // read-only check, so an unchanged read-only object returns silently.
            if (!_isDirty) {
                return;
            }
            // if object is readonly then do not allow to save.
            if (_isReadOnly && !forceSave) {
                // With forceSave a partially loaded object is written anyway, and the columns it
                // did not load go out as NULL because their flags are still set.
                throw new DAO.ReadOnlyException("instrument_data is in a read-only state because only partial fields have been loaded!");
            }
            // Insert path, taken for new objects and for objects that went through Delete.
            if (!_isUpdate) {
                //No Concurrency Checking is done, but it doesn't matter.

                // Assemble Sql Parameters
                string sql = "INSERT INTO [instrument_data] ([image],[instrument_experience],[instrument_family],[instrument_size],[min_level],[name],[platform_type],[previous_instrument],[price],[req_talent],[traction]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11); SELECT last_insert_rowid();";
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand()) {
                    try {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql;
                        // Each parameter binds DBNull when the column's flag is set, otherwise the
                        // backing field, so a value-typed column never assigned is inserted as
                        // NULL, not 0.
                        cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _image });
                        cmd.Parameters.Add(IsNull(Fields.Instrument_experience) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _instrument_experience });
                        cmd.Parameters.Add(IsNull(Fields.Instrument_family) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _instrument_family });
                        cmd.Parameters.Add(IsNull(Fields.Instrument_size) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _instrument_size });
                        cmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _min_level });
                        cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _name });
                        cmd.Parameters.Add(IsNull(Fields.Platform_type) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _platform_type });
                        cmd.Parameters.Add(IsNull(Fields.Previous_instrument) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _previous_instrument });
                        // Float values are bound with DbType.Double.
                        cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Double) { Value = _price });
                        cmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _req_talent });
                        cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val11", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Double) { Value = _traction });
                        // The INSERT is followed by SELECT last_insert_rowid() in the same command
                        // text, so ExecuteScalar returns the new row's id.
                        object obj = cmd.ExecuteScalar();
                        // Unboxing cast; the scalar must be a boxed Int64.
                        _id = (long)obj;
                        // From here on the object is an existing row keyed by the new id, and the
                        // next Save updates it.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Snapshot of the saved values, so a later UPDATE can check that the row
                        // has not changed since.
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    } catch (Exception ex) {
                        // Disk-full errors are detected by message text and handed to
                        // SqliteDatabase.HandleDiskFullException; the cast requires a
                        // SqliteException, and unless the handler throws, Save returns with the
                        // object still dirty and in insert mode.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            // Other failures are wrapped with the SQL text and the object's state
                            // is left unchanged.
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            } else {
                // Update path: writes all eleven columns, changed or not, and finds the row
                // through @val12.
                string sql = "UPDATE [instrument_data] SET [image]=@val1,[instrument_experience]=@val2,[instrument_family]=@val3,[instrument_size]=@val4,[min_level]=@val5,[name]=@val6,[platform_type]=@val7,[previous_instrument]=@val8,[price]=@val9,[req_talent]=@val10,[traction]=@val11 WHERE id=@val12";
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand()) {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;
                    // Same binding order and null handling as the insert, so each @valN refers to
                    // the same column in both statements.
                    cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _image });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_experience) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _instrument_experience });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_family) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _instrument_family });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_size) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _instrument_size });
                    cmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _min_level });
                    cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Platform_type) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _platform_type });
                    cmd.Parameters.Add(IsNull(Fields.Previous_instrument) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _previous_instrument });
                    cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Double) { Value = _price });
                    cmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _req_talent });
                    cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val11", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Double) { Value = _traction });
                    // Binds the id as loaded or last saved, so the matching row is found even if
                    // Id was changed since.
                    cmd.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);
                    // With concurrency on, the database copy is compared with the snapshot before
                    // writing; any difference in any column throws OutOfSyncException, and the
                    // already built command never runs.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
                        throw new DAO.OutOfSyncException("instrument_data: Row is out of sync with database! Changes not written to database!");
                    }
                    try {
                        // The affected row count is not checked.
                        cmd.ExecuteNonQuery();
                        // The current id becomes the key for the next update.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Fresh snapshot, so the next save compares against what was just written.
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    } catch (Exception ex) {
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

        #endregion

        #region GetAll Methods

        /// <summary>
        /// Every row and column of the table, through the statement helper with no arguments.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [instrument_data]");
        }
        
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Position of the argument within sqlParams, matching the {n} placeholders.
            int parameterNumber = 0;
            // Separate counter for named parameters, advanced only for strings; with arguments (5,
            // "x"), {1} becomes @val1.
            int quotedParam = 1;
            // To work around the {0} string.format situation.
            Dictionary<string, string> quotedParams = new Dictionary<string, string>();
            foreach (object obj in sqlParams)
            {
                if (obj is string)
                {
                    // The quoted form is replaced first; otherwise the bare replacement below
                    // would leave quotes around @valN and turn it into a literal.
                    sql = sql.Replace("'{" + parameterNumber + "}'", "@val" + quotedParam); // Take care of outer quotes.
                    // Handles placeholders written without quotes; every occurrence of {n} is
                    // replaced.
                    sql = sql.Replace("{" + parameterNumber + "}", "@val" + quotedParam);
                    quotedParams.Add("@val" + quotedParam, (string)obj);
                    quotedParam++;
                }
                else
                {
                    // Invariant culture keeps a '.' decimal separator whatever the thread culture,
                    // so 2.5 is never written as 2,5; a null argument becomes an empty string.
                    sql = sql.Replace("{" + parameterNumber + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                }
                parameterNumber++;
            }
			// Static method, so it reads the connection string directly rather than an instance
			// field.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> pair in quotedParams)
                {
                    // AddWithValue infers the parameter type from the string value.
                    cmd.Parameters.AddWithValue(pair.Key, pair.Value);
                }
                try {
                    using (SqliteDataAdapter sda = new SqliteDataAdapter()) {
                        using (DataSet ds = new DataSet()) {
                            sda.SelectCommand = cmd;
                            // The adapter runs the command and loads its results into the new
                            // DataSet.
                            sda.Fill(ds);
                            // Returns the first table; any further result sets are dropped.
                            if (ds.Tables.Count > 0) {
                                return ds.Tables[0];
                            }
                        }
                    }
                } catch (Exception ex) {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }

            }
            // Reached only when the query produced no table.
            return null;
        }
		
		#endregion GetAll

        /// <summary>
        /// Concatenates the bytes of all twelve properties in a fixed order: id, traction, price,
        /// name, image, then the long columns. Longs take 8 bytes, floats 4, strings a length
        /// prefix plus their UTF-8 bytes, and null strings nothing. Example: Name "Harp" and Image
        /// null add 5 and 0 bytes, for 8+4+4+5+0+7*8 = 77 bytes in all.
        /// </summary>
        private byte[] GetSerializedObject(Instrument_data cls) {
            // Values are read through the virtual properties, so a subclass override of any of
            // them changes the snapshot.
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] traction = ObjectToByteArray(cls.Traction);
            byte[] price = ObjectToByteArray(cls.Price);
            byte[] name = ObjectToByteArray(cls.Name);
            byte[] image = ObjectToByteArray(cls.Image);
            byte[] min_level = ObjectToByteArray(cls.Min_level);
            byte[] req_talent = ObjectToByteArray(cls.Req_talent);
            byte[] instrument_family = ObjectToByteArray(cls.Instrument_family);
            byte[] instrument_experience = ObjectToByteArray(cls.Instrument_experience);
            byte[] instrument_size = ObjectToByteArray(cls.Instrument_size);
            byte[] previous_instrument = ObjectToByteArray(cls.Previous_instrument);
            byte[] platform_type = ObjectToByteArray(cls.Platform_type);
            
            // The total size is the sum of the pieces, and each copy below starts where the
            // previous one ended.
            byte[] rv = new byte[id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length + instrument_family.Length + instrument_experience.Length + instrument_size.Length + previous_instrument.Length + platform_type.Length];
            Array.Copy(id, 0, rv, 0, id.Length);
            Array.Copy(traction, 0, rv, 0 + id.Length, traction.Length);
            Array.Copy(price, 0, rv, 0 + id.Length + traction.Length, price.Length);
            Array.Copy(name, 0, rv, 0 + id.Length + traction.Length + price.Length, name.Length);
            Array.Copy(image, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length, image.Length);
            Array.Copy(min_level, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length, min_level.Length);
            Array.Copy(req_talent, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length, req_talent.Length);
            Array.Copy(instrument_family, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length, instrument_family.Length);
            Array.Copy(instrument_experience, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length + instrument_family.Length, instrument_experience.Length);
            Array.Copy(instrument_size, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length + instrument_family.Length + instrument_experience.Length, instrument_size.Length);
            Array.Copy(previous_instrument, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length + instrument_family.Length + instrument_experience.Length + instrument_size.Length, previous_instrument.Length);
            // Because strings carry length prefixes, moving characters between name and image
            // changes the bytes, so such edits are still detected.
            Array.Copy(platform_type, 0, rv, 0 + id.Length + traction.Length + price.Length + name.Length + image.Length + min_level.Length + req_talent.Length + instrument_family.Length + instrument_experience.Length + instrument_size.Length + previous_instrument.Length, platform_type.Length);
            // Null flags are not part of the bytes, so a column flagged null and one holding its
            // default value give the same snapshot.
            return rv;
        }

        /// <summary>
        /// This method serializes the Byte array to determine if the database is out of sync!
        /// </summary>
        /// <returns></returns>
        protected bool IsDataEqual() {
            // Builds a DAO.Instrument_data for the current Id and serializes it the same way as
            // the stored snapshot.
            DAO.Instrument_data row = new DAO.Instrument_data(Id);
            // Snapshot stored by the last load or save of this object.
            byte[] concurrency1 = _concurrencyArray;
            byte[] concurrency2 = GetSerializedObject(row);
            // Only strings vary in length, so different lengths already mean a string column
            // differs, without a byte scan.
            if (concurrency1.Length != concurrency2.Length) {
                return false;
            }
            // Byte-by-byte comparison; the first mismatch means the database row no longer matches
            // what was loaded or saved.
            for (int i = 0; i < concurrency1.Length; i++) {
                if (concurrency1[i] != concurrency2[i]) {
                    return false;
                }
            }
            // Identical bytes: the database row matches the snapshot, and Save may write.
            return true;
        }

        /// <summary>
        /// Encodes one boxed value with BinaryWriter in little-endian order: long as 8 bytes, float
        /// as 4, anything else as its ToString() text with a length prefix; null gives an empty
        /// array, so a null string adds no bytes.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) {
            if (obj == null) {
                return new byte[0];
            }
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {
                    // Matches only a boxed long or float exactly; an int or a double would fall
                    // through to the text branch.
                    if (obj is long) {
                        bw.Write((long)obj);
                    } else if (obj is float) {
                        bw.Write((float)obj);
                    } else {
                        bw.Write(obj.ToString());
                    }
                    // Flushes the writer so every written byte is in the stream before it is
                    // copied.
                    bw.Flush();
                    // ToArray returns a copy, so the array stays valid after the stream is
                    // disposed.
                    return ms.ToArray();
                }
            }
        }
    }
}
