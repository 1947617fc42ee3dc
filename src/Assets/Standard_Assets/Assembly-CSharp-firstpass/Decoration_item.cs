/*
 * Maps one row of the decoration_item SQLite table onto an object: it loads the row by primary key
 * or from a DataRow, tracks which columns are NULL, and writes changes back with INSERT, UPDATE or
 * DELETE. Constructors build two per-field dictionaries and then may load data through Get or
 * Fill. Both set properties through their setters, which flags the object dirty, and both clear
 * that flag when they finish. Save chooses INSERT or UPDATE from _isUpdate, refuses partially
 * loaded objects unless forced, and binds NULL for every field flagged in the null dictionary.
 * With a concurrency option other than Ignore, each load or save stores a byte snapshot of all
 * property values, and an update first compares that snapshot with one built from a new object for
 * the same Id. Static helpers run ad-hoc SELECT statements into a DataTable and turn string
 * arguments into bound parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using System.Text;

using Mono.Data.Sqlite;

using Fields = DAO.Decoration_item.Fields;
using ConcurrencyOptions = DAO.Decoration_item.ConcurrencyOptions;


namespace DAOData
{
    /// <summary>
    /// A class which represents the decoration_item table.
    /// </summary>
    [System.Serializable()]
    public abstract class Decoration_item
    {


    #region Variables

        /// <summary>
        /// Plain table name, protected so derived types can use it; the bracketed copy on the next
        /// line is the one Delete concatenates into its statement.
        /// </summary>
        protected const string LayerGenTableName = "decoration_item";
        protected const string LayerGenTableNameDelimited = "[decoration_item]";
        private const string LayerGenFieldNames = "[buy_location],[image_path],[level],[num_house],[prefab],[price],[reward_motivation],[reward_social],[season]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9";
        /// <summary>
        /// Primary key column name; Get reads the key from the reader by this name, and
        /// _internalNameDictionary maps Fields.Id to it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Backing fields hold the last value set or loaded. Whether a column is NULL is tracked
        /// separately in _nullDictionary, so a numeric 0 here does not by itself mean NULL.
        /// </summary>
        private long _id;
        private float _price;
        private long _level;
        private long _reward_motivation;
        private long _reward_social;
        private long _num_house;
        private string _image_path;
        private long _buy_location;
        private string _prefab;
        private long _season;

        /// <summary>
        /// Set by every public setter and by SetNull. Save returns at once while it is false, so
        /// any load that goes through the setters has to clear it afterwards.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts; true means it updates the row keyed by
        /// _oldPrimaryKeyValue. It becomes true in the keyed and DataRow constructors and after a
        /// successful insert, and false again after Delete.
        /// </summary>
        protected bool _isUpdate = false;
        /// <summary>
        /// True when only some columns were loaded, either through a non-empty field list or a
        /// DataRow that lacks a column. Save(false) then throws instead of writing the NULL flags
        /// of columns it never read.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Snapshot from GetSerializedObject, taken after each load or save when concurrency isn't
        /// Ignore; IsDataEqual compares the row against it before an update.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly, so the mode chosen at construction holds for the object's whole life.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
        /// <summary>
        /// One entry per Fields member, where true means the column is NULL. Every entry starts
        /// true and setters clear it. Save binds DBNull for each true entry whatever the backing
        /// field holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields member to its column name. Get and Fill find columns through it, so a
        /// Fields value missing here would make them throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row was loaded or inserted with. UPDATE finds the row by this value rather than
        /// the current _id, and it is refreshed after each successful write.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// A private field used to hold the default connection string to the database.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
    #endregion

    #region Constructors

        /// <summary>
        /// Instantiates a new class with default values.
        /// </summary>
        protected Decoration_item()
        {
            // The ConnectionString field initializer runs before this body, so the copy into
            // _connectionString already sees Universal.GetConnectionString(). With _isUpdate
            // false, the first Save inserts a new row.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Every field starts flagged NULL, so a new object saved after setting only Price
            // inserts NULL into the other eight columns.
            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                // Fields.Id maps to LayerGenPrimaryKey; every other member maps to its lower-case
                // column name.
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            // _id is still 0 here, so the old key stays 0 until an insert stores the generated
            // rowid.
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a primary key lookup configuration.
        /// </summary>
        protected Decoration_item(long id)
        {
            // Loads every column of the row with this id through Get(id), which selects *, so the
            // object is fully loaded and writable.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            // Get must run after both dictionaries exist, because it reads column names from one
            // and sets flags in the other.
            Get(id);
            // Taken after loading, so a later Save updates the row that was read even if a derived
            // class changes Id in between.
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a primary key lookup configuration.
        /// </summary>
        protected Decoration_item(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty list marks the object read-only, even one that names every field; a
            // null or empty list loads all columns and leaves it writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            // Loads only the listed columns plus id, and every unlisted field ends up flagged
            // NULL.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a DataRow object.
        /// </summary>
        protected Decoration_item(DataRow dr)
        {
            // _isDirty is not set before Fill because Fill's property setters make it true anyway;
            // it is cleared after Fill returns.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            // Fill sets properties through their setters, which marks the object dirty, and sets
            // _isReadOnly when the row lacks any column.
            Fill(dr);
            // Without this reset, a freshly read row would be written straight back on the next
            // Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class with default values.
        /// </summary>
        protected Decoration_item(ConcurrencyOptions concurrency)
        {
            // Same as the default constructor but with the chosen concurrency mode. Nothing is
            // loaded, so no snapshot is taken; the first Save is an insert, which never calls
            // IsDataEqual.
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;


            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a primary key lookup configuration.
        /// </summary>
        protected Decoration_item(long id, ConcurrencyOptions concurrency)
        {
            // _concurrency is assigned before Get because Get checks it to decide whether to store
            // the snapshot after loading.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            Get(id);
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a primary key lookup configuration.
        /// </summary>
        protected Decoration_item(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            // Partial load with a concurrency mode. The snapshot Get stores also covers the
            // unloaded fields, using the default values they still hold.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            // Loads the listed columns and, when the mode isn't Ignore, stores the snapshot at the
            // end of Get.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Instantiates a new class via a DataRow object.
        /// </summary>
        protected Decoration_item(DataRow dr, ConcurrencyOptions concurrency)
        {
            // Fill stores the snapshot at its end when _concurrency isn't Ignore, which is why the
            // mode is set before it runs.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>() {
                { Fields.Id, true  }, 
                { Fields.Price, true  }, 
                { Fields.Level, true  }, 
                { Fields.Reward_motivation, true  }, 
                { Fields.Reward_social, true  }, 
                { Fields.Num_house, true  }, 
                { Fields.Image_path, true  }, 
                { Fields.Buy_location, true  }, 
                { Fields.Prefab, true  }, 
                { Fields.Season, true  }, };
                
                _internalNameDictionary = new Dictionary<Fields, string>() {
                { Fields.Id, LayerGenPrimaryKey }, 
                { Fields.Price, "price" }, 
                { Fields.Level, "level" }, 
                { Fields.Reward_motivation, "reward_motivation" }, 
                { Fields.Reward_social, "reward_social" }, 
                { Fields.Num_house, "num_house" }, 
                { Fields.Image_path, "image_path" }, 
                { Fields.Buy_location, "buy_location" }, 
                { Fields.Prefab, "prefab" }, 
                { Fields.Season, "season" }, };
                
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


	#endregion

	#region Properties




        /// <summary>
        /// The setter is protected, so outside code can't change the key. Setting it marks the
        /// object dirty but leaves its NULL flag alone, and Save never writes the id column.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }



        /// <summary>
        /// Each value setter stores the value, marks the object dirty and clears the field's NULL
        /// flag, so any assignment, even 0, is saved as a real value.
        /// </summary>
        public virtual float Price
        {
            get { return _price; }
            set { _price = value; _isDirty = true; UnsetNull(Fields.Price); }
        }



        public virtual long Level
        {
            get { return _level; }
            set { _level = value; _isDirty = true; UnsetNull(Fields.Level); }
        }



        public virtual long Reward_motivation
        {
            get { return _reward_motivation; }
            set { _reward_motivation = value; _isDirty = true; UnsetNull(Fields.Reward_motivation); }
        }



        public virtual long Reward_social
        {
            get { return _reward_social; }
            set { _reward_social = value; _isDirty = true; UnsetNull(Fields.Reward_social); }
        }



        public virtual long Num_house
        {
            get { return _num_house; }
            set { _num_house = value; _isDirty = true; UnsetNull(Fields.Num_house); }
        }



        /// <summary>
        /// Reference-typed fields take the NULL flag from the value: assigning null flags the
        /// column NULL, and any other string clears the flag.
        /// </summary>
        public virtual string Image_path
        {
            get { return _image_path; }
            set
            {
                _image_path = value;
                _isDirty = true;
                // The backing field keeps the null, and the flag makes Save bind DBNull for it.
                if (value == null)
                    SetNull(Fields.Image_path);
                else
                    UnsetNull(Fields.Image_path);
            }
        }



        public virtual long Buy_location
        {
            get { return _buy_location; }
            set { _buy_location = value; _isDirty = true; UnsetNull(Fields.Buy_location); }
        }



        public virtual string Prefab
        {
            get { return _prefab; }
            set
            {
                _prefab = value;
                _isDirty = true;
                if (value == null)
                    SetNull(Fields.Prefab);
                else
                    UnsetNull(Fields.Prefab);
            }
        }



        public virtual long Season
        {
            get { return _season; }
            set { _season = value; _isDirty = true; UnsetNull(Fields.Season); }
        }


	#endregion

	#region Methods



        /// <summary>
        /// This method will fill the classes fields (only the ones contained
        /// in the DataRow object .. all others will be ignored).  Therefore 
        /// the DataRow doesn't have to contain all of the table values.   A 
        /// check should be done before accessing any fields which have not 
        /// been specified in the DataRow to see if they are null.
        /// </summary> 
        protected void Fill(DataRow dr)
        {
            

            // Each column follows the same pattern. If the column is present with a value, the
            // property is set and its flag cleared. If it is present with DBNull, the field is
            // flagged NULL. If it is absent, the field is flagged NULL and the whole object is
            // marked read-only.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                          // The (long) cast unboxes, so the cell must hold a boxed Int64; a cell
                          // of another numeric type would throw InvalidCastException.
                          Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // Example: for a DataRow from SELECT id, price, only the id and price branches
                // take the value path, and the other eight flag their fields NULL and set
                // _isReadOnly.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
                    SetNull(Fields.Price);
                else
                {
                          // Price goes through Convert.ToSingle instead of a cast, so any
                          // convertible numeric type in the cell, a double for example, becomes a
                          // float.
                          Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
                    UnsetNull(Fields.Price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Price);
            }
            if (HasField(_internalNameDictionary[Fields.Level], dr))
            {
                if (dr[_internalNameDictionary[Fields.Level]] == DBNull.Value)
                    SetNull(Fields.Level);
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
            if (HasField(_internalNameDictionary[Fields.Reward_motivation], dr))
            {
                if (dr[_internalNameDictionary[Fields.Reward_motivation]] == DBNull.Value)
                    SetNull(Fields.Reward_motivation);
                else
                {
                          Reward_motivation = (long)dr[_internalNameDictionary[Fields.Reward_motivation]];
                    UnsetNull(Fields.Reward_motivation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Reward_motivation);
            }
            if (HasField(_internalNameDictionary[Fields.Reward_social], dr))
            {
                if (dr[_internalNameDictionary[Fields.Reward_social]] == DBNull.Value)
                    SetNull(Fields.Reward_social);
                else
                {
                          Reward_social = (long)dr[_internalNameDictionary[Fields.Reward_social]];
                    UnsetNull(Fields.Reward_social);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Reward_social);
            }
            if (HasField(_internalNameDictionary[Fields.Num_house], dr))
            {
                if (dr[_internalNameDictionary[Fields.Num_house]] == DBNull.Value)
                    SetNull(Fields.Num_house);
                else
                {
                          Num_house = (long)dr[_internalNameDictionary[Fields.Num_house]];
                    UnsetNull(Fields.Num_house);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Num_house);
            }
            if (HasField(_internalNameDictionary[Fields.Image_path], dr))
            {
                if (dr[_internalNameDictionary[Fields.Image_path]] == DBNull.Value)
                    SetNull(Fields.Image_path);
                else
                {
                          // Strings are cast directly, so the cell must hold a string.
                          Image_path = (string)dr[_internalNameDictionary[Fields.Image_path]];
                    UnsetNull(Fields.Image_path);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Image_path);
            }
            if (HasField(_internalNameDictionary[Fields.Buy_location], dr))
            {
                if (dr[_internalNameDictionary[Fields.Buy_location]] == DBNull.Value)
                    SetNull(Fields.Buy_location);
                else
                {
                          Buy_location = (long)dr[_internalNameDictionary[Fields.Buy_location]];
                    UnsetNull(Fields.Buy_location);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Buy_location);
            }
            if (HasField(_internalNameDictionary[Fields.Prefab], dr))
            {
                if (dr[_internalNameDictionary[Fields.Prefab]] == DBNull.Value)
                    SetNull(Fields.Prefab);
                else
                {
                          Prefab = (string)dr[_internalNameDictionary[Fields.Prefab]];
                    UnsetNull(Fields.Prefab);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Prefab);
            }
            if (HasField(_internalNameDictionary[Fields.Season], dr))
            {
                if (dr[_internalNameDictionary[Fields.Season]] == DBNull.Value)
                    SetNull(Fields.Season);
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
            // The snapshot is taken after all fields are set, so it reflects the row just read;
            // the constructors clear the dirty flag once Fill returns.
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }


        /// <summary>
        /// Checks whether the SqliteDataReader contains the given field.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // Case-sensitive linear scan over the reader's columns. Get calls it once per field
            // per row, so each call costs one pass over FieldCount.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Checks whether the DataRow contains the given field.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            // Asks the row's table whether the column exists; Fill uses this to tell a missing
            // column from one holding DBNull.
            return (row.Table.Columns.Contains(fieldName));
        }



        /// <summary>
        /// This method retrieves the data from the database and populates the
        /// classes properties.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // Starts with [id] so the key is always selected when a field list is given, because
            // Get reads it without checking.
            string commandText = "[id],";

            // A null or empty list selects every column.
            if (fields == null || fields.Count == 0)
                commandText = "*";
            else
            {
                foreach (Fields field in fields)
                     commandText += "[" + _internalNameDictionary[field] + "],";
                // Example: fields [Price, Level] build "[id],[price],[level]," and trimming the
                // trailing comma gives "[id],[price],[level]".
                commandText = commandText.TrimEnd(',');
            }

            // id is a long, so concatenating it yields a plain integer literal; for example, id 7
            // with no field list gives SELECT * FROM [decoration_item] WHERE id=7.
            string sqlCommand = "SELECT " + commandText +
                      " FROM [decoration_item] WHERE id=" + id;
                      
            // Only the command is wrapped in using here; the connection object is not disposed by
            // this method.
            var con = DAO.SingletonConnection.getConnection(_connectionString);
            // The using disposes the command when the reader is done or when an exception leaves
            // the block.
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlCommand;
                cmd.Connection = con;

                try
                {
                    // The reader's using closes it before the outer catch runs.
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // The RowNotFoundException thrown here is inside the try, so the catch
                        // below wraps it. Callers receive a plain Exception whose message holds
                        // the query and whose InnerException is the RowNotFoundException.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("decoration_item: Could not find row with id of " + id);
                        }
                        else
                        {
                            // Each row read overwrites the fields, so if several rows matched, the
                            // last one would remain.
                            while (reader.Read())
                            {
                                // The key is read by cast with no NULL check; the SELECT always
                                // includes id, and the value must be an Int64.
                                Id = (long)reader[LayerGenPrimaryKey];
                                UnsetNull(Fields.Id);
                                // A field is set only if the reader has the column and its value
                                // isn't NULL. Columns left out of a partial SELECT fail HasField
                                // and are flagged NULL, just as real NULLs are.
                                if (HasField("price", reader) && !reader.IsDBNull(reader.GetOrdinal("price")))
                                {
                                    Price = Convert.ToSingle(reader["price"]);
                                    UnsetNull(Fields.Price);
                                }
                                else SetNull(Fields.Price);
                                if (HasField("level", reader) && !reader.IsDBNull(reader.GetOrdinal("level")))
                                {
                                    Level = (long)reader["level"];
                                    UnsetNull(Fields.Level);
                                }
                                else SetNull(Fields.Level);
                                if (HasField("reward_motivation", reader) && !reader.IsDBNull(reader.GetOrdinal("reward_motivation")))
                                {
                                    Reward_motivation = (long)reader["reward_motivation"];
                                    UnsetNull(Fields.Reward_motivation);
                                }
                                else SetNull(Fields.Reward_motivation);
                                if (HasField("reward_social", reader) && !reader.IsDBNull(reader.GetOrdinal("reward_social")))
                                {
                                    Reward_social = (long)reader["reward_social"];
                                    UnsetNull(Fields.Reward_social);
                                }
                                else SetNull(Fields.Reward_social);
                                if (HasField("num_house", reader) && !reader.IsDBNull(reader.GetOrdinal("num_house")))
                                {
                                    Num_house = (long)reader["num_house"];
                                    UnsetNull(Fields.Num_house);
                                }
                                else SetNull(Fields.Num_house);
                                if (HasField("image_path", reader) && !reader.IsDBNull(reader.GetOrdinal("image_path")))
                                {
                                    Image_path = (string)reader["image_path"];
                                    UnsetNull(Fields.Image_path);
                                }
                                else SetNull(Fields.Image_path);
                                if (HasField("buy_location", reader) && !reader.IsDBNull(reader.GetOrdinal("buy_location")))
                                {
                                    Buy_location = (long)reader["buy_location"];
                                    UnsetNull(Fields.Buy_location);
                                }
                                else SetNull(Fields.Buy_location);
                                if (HasField("prefab", reader) && !reader.IsDBNull(reader.GetOrdinal("prefab")))
                                {
                                    Prefab = (string)reader["prefab"];
                                    UnsetNull(Fields.Prefab);
                                }
                                else SetNull(Fields.Prefab);
                                if (HasField("season", reader) && !reader.IsDBNull(reader.GetOrdinal("season")))
                                {
                                    Season = (long)reader["season"];
                                    UnsetNull(Fields.Season);
                                }
                                else SetNull(Fields.Season);
                            }
                            // The setters and SetNull calls above marked the object dirty;
                            // clearing the flag here means a freshly loaded object has nothing to
                            // save.
                            _isDirty = false;
                            if (_concurrency != ConcurrencyOptions.Ignore)
                                _concurrencyArray = GetSerializedObject(this);
                        }
                    } /* reader.Close is called automatically */
                }
                catch (Exception err)
                {
                    // The wrapped message carries the full query text, showing which id and column
                    // list failed, with the original exception kept as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, err);
                }

            }
        }


        /// <summary>
        /// Loads all columns; the keyed constructors without a field list call this.
        /// </summary>
        private void Get(long id)
        {
            Get(id,null);
        }


        /// <summary>
        /// Leaves _isDirty alone; callers that change data set it themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public so callers can NULL a column explicitly. It marks the object dirty, so the next
        /// Save writes DBNull even though the backing field keeps its old value.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag, not the value; for a field flagged NULL, the property may still return
        /// an old value.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every column except id as NULL but leaves the backing values untouched, so IsNull
        /// reports NULL for them until each is set again.
        /// </summary>
        private void ResetToDefault()
        {
            
            _nullDictionary[Fields.Price] = true;
            _nullDictionary[Fields.Level] = true;
            _nullDictionary[Fields.Reward_motivation] = true;
            _nullDictionary[Fields.Reward_social] = true;
            _nullDictionary[Fields.Num_house] = true;
            _nullDictionary[Fields.Image_path] = true;
            _nullDictionary[Fields.Buy_location] = true;
            _nullDictionary[Fields.Prefab] = true;
            _nullDictionary[Fields.Season] = true;
            // Keeps the old key in step with _id, which Delete doesn't clear.
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// This method deletes the current row from the datbase
        /// using the primary key to locate the record to delete.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id rather than _oldPrimaryKeyValue; the id is a long, so the
            // statement holds a plain integer.
            String sqlCommand = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id;
            var con = DAO.SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlCommand;

                try
                {
                    // The returned row count is not inspected; the reset below runs whenever the
                    // command doesn't throw.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    throw new Exception("SQL: " + cmd.CommandText, err);
                }
            }
            // Runs only after the DELETE succeeds; if it throws, the object keeps its flags and
            // update mode.
            ResetToDefault();
            _isDirty = false;
            // With _isUpdate false the object is back in insert mode. Setting any property makes
            // it dirty, and the next Save inserts a new row, writing NULL for every field that was
            // not set again.
            _isUpdate = false;
        }



        /// <summary>
        /// Saves the current object to the database without forcing the save if the object is read-only.
        /// </summary>
        public void Save()
        {
            // Unforced save: a read-only object that has changes throws instead of writing.
            Save(false);
        }




        /// <summary>
        /// Saves the current object to the database allowing for the
        /// forcing of the save in the even the object is read only.  This
        /// is useful if you have a read-only object of which you wish
        /// to still force an update.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object returns without touching the database, so calling Save on an
            // unchanged loaded row does nothing.
            if (_isDirty == false)
                return;

            // This check comes after the dirty test, so a clean read-only object returns quietly
            // instead of throwing.
            if (_isReadOnly == true && forceSave == false)
                throw new DAO.ReadOnlyException("decoration_item is in a read-only state because only partial fields have been loaded!");

                
            // Insert path, used by new objects and by objects after Delete.
            if (_isUpdate == false)
             {
                
                var con = DAO.SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {

                    try
                    {
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        // The SELECT last_insert_rowid() after the INSERT makes ExecuteScalar
                        // return the new row's key from the same command.
                        cmd.CommandText = "INSERT INTO [decoration_item] ([buy_location],[image_path],[level],[num_house],[prefab],[price],[reward_motivation],[reward_social],[season]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9); SELECT last_insert_rowid();";
                        // Each parameter is bound to either DBNull or the backing field, chosen by
                        // the NULL flag and not by the value. Types are Int64 for the whole-number
                        // fields, String for the two text fields and Single for price.
                        cmd.Parameters.Add(IsNull(Fields.Buy_location) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _buy_location });
                        cmd.Parameters.Add(IsNull(Fields.Image_path) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _image_path });
                        cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _level });
                        cmd.Parameters.Add(IsNull(Fields.Num_house) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _num_house });
                        cmd.Parameters.Add(IsNull(Fields.Prefab) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _prefab });
                        cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = _price });
                        cmd.Parameters.Add(IsNull(Fields.Reward_motivation) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _reward_motivation });
                        cmd.Parameters.Add(IsNull(Fields.Reward_social) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _reward_social });
                        cmd.Parameters.Add(IsNull(Fields.Season) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _season });
                       
                        
                        object idVal = cmd.ExecuteScalar();
                        // ExecuteScalar's boxed result is unboxed as long. The new key becomes
                        // both _id and _oldPrimaryKeyValue, and setting _isUpdate to true switches
                        // later saves to UPDATE.
                        _id = (long)idVal;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // The snapshot is taken after _id holds the new key, so a later
                        // IsDataEqual loads and compares the inserted row.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception err)
                    {
                        // Check to see if disk is full
                        if (err.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)err);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, err);
                    }
                }


            }
            else
            {
                
                // The update path disposes the command in the finally block instead of with a
                // using statement.
                var con = DAO.SingletonConnection.getConnection(_connectionString);
                var cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = con;
                    cmd.CommandType = CommandType.Text;
                    // Same column order and parameters as the insert, plus @val10 for the WHERE
                    // clause.
                    cmd.CommandText = "UPDATE [decoration_item] SET [buy_location]=@val1,[image_path]=@val2,[level]=@val3,[num_house]=@val4,[prefab]=@val5,[price]=@val6,[reward_motivation]=@val7,[reward_social]=@val8,[season]=@val9 WHERE id=@val10";
                    cmd.Parameters.Add(IsNull(Fields.Buy_location) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _buy_location });
                    cmd.Parameters.Add(IsNull(Fields.Image_path) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _image_path });
                    cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _level });
                    cmd.Parameters.Add(IsNull(Fields.Num_house) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _num_house });
                    cmd.Parameters.Add(IsNull(Fields.Prefab) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _prefab });
                    cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = _price });
                    cmd.Parameters.Add(IsNull(Fields.Reward_motivation) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _reward_motivation });
                    cmd.Parameters.Add(IsNull(Fields.Reward_social) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _reward_social });
                    cmd.Parameters.Add(IsNull(Fields.Season) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _season });
                   
                    
                    // The row is found by the key held at load or last save, so the update targets
                    // the row that was read.
                    cmd.Parameters.AddWithValue("@val10", _oldPrimaryKeyValue);
                    
                    // This check is outside the inner try, so an OutOfSyncException reaches the
                    // caller unwrapped; no SQL runs and the object stays dirty.
                    if (_concurrency != ConcurrencyOptions.Ignore 
                        && IsDataEqual() == false)
                            throw new DAO.OutOfSyncException("decoration_item: Row is out of sync with database! Changes not written to database!");
                    
                    
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful update, the current id becomes the key for the next
                        // write.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception err)
                    {
                        // Check to see if disk is full
                        if (err.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)err);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, err);
                    }
                }
                finally
                {
                    if (cmd != null) cmd.Dispose();
                }
            }
        }

    #endregion

    #region Static Methods



        /// <summary>
        /// Returns all rows from the Decoration_item table.
        /// </summary>
        internal static DataTable GetAll()
        {
            // Same as GetBySqlStatement with no arguments, so nothing in the text is replaced.
            return GetBySqlStatement("SELECT * FROM [decoration_item]");
        }




        /// <summary>
        /// Retrieves a custom set of rows (and domain specific columns only) from the 
        /// Decoration_item table via a user specifed SQL statement.
        /// The SQL statement must follow proper Sqlite formatting rules otherwise an
        /// exception will occur. Example:
        /// 
        ///  {0} indicates that the value for this parameter is a general value
        ///       and references should not be placed around this value when inserted.
        ///  '{0}' indicates that the value for this parameter is a string value
        ///       and references SHOULD be placed around this value when inserted.
        ///       
        ///       ** THIS METHOD WILL PROTECT AGAINST BOBBY TABLES SQL INJECTION **
        /// </summary>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Find all {#} and replace with @val# instead, then add SqlParameter value
            var index = 0;
            // index counts every argument so it matches the {n} placeholders, while paramIndex
            // counts only string arguments, so the @val numbers stay consecutive.
            var paramIndex = 1;
            Dictionary<string, string> sqlStringParams = new Dictionary<string, string>();
            // Example: "SELECT * FROM [decoration_item] WHERE prefab='{0}' AND level={1}" with
            // ("tree", 3) becomes "... WHERE prefab=@val1 AND level=3", with "tree" bound to
            // @val1.
            foreach (object item in sqlParams)
            {
                if (item is string)
                {
                    // The quoted form is replaced first so the surrounding quotes go away with the
                    // placeholder; the next line handles an unquoted placeholder for the same
                    // string.
                    sql = sql.Replace("'{" + index + "}'", "@val" + paramIndex);
                    sql = sql.Replace("{" + index + "}", "@val" + paramIndex);
                    // Add cannot hit a duplicate key because paramIndex grows with each string.
                    sqlStringParams.Add("@val" + paramIndex, (String)item);
                    paramIndex++;
                }
                else
                {
                    // Non-string arguments are written into the SQL text with invariant culture,
                    // so 2.5 becomes "2.5" whatever the current locale is.
                    sql = sql.Replace("{" + index + "}", Convert.ToString(item, System.Globalization.CultureInfo.InvariantCulture));
                }
                index++;
            }

            // A static method has no instance connection string, so it asks Universal for one
            // directly.
            var con = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                // Only string arguments become parameters, and AddWithValue takes each parameter's
                // type from its string value.
                foreach (KeyValuePair<string, string> item in sqlStringParams)
                {
                    cmd.Parameters.AddWithValue(item.Key, item.Value);
                }
                
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    using (DataSet ds = new DataSet())
                    {
                        da.SelectCommand = cmd;
                        // The adapter runs the SELECT into a new DataSet, and only its first table
                        // is returned.
                        da.Fill(ds);
                        if (ds.Tables.Count > 0)
                            return ds.Tables[0];
                    }
                }
                catch (Exception err)
                {
                    throw new Exception("SQL: " + cmd.CommandText, err);
                }
            }
            // Reached when the statement produced no result table, so callers must handle null.
            return null;
        }





    #endregion

    #region Concurrency Helpers




        /// <summary>
        /// Concatenates the length-prefixed encodings of all ten properties in a fixed order, from
        /// id through season; each Array.Copy offset is the sum of the lengths written before it.
        /// </summary>
        private byte[] GetSerializedObject(Decoration_item cls)
        {
            byte[] _id_bytes = ObjectToByteArray(cls.Id);
            byte[] _price_bytes = ObjectToByteArray(cls.Price);
            byte[] _level_bytes = ObjectToByteArray(cls.Level);
            byte[] _reward_motivation_bytes = ObjectToByteArray(cls.Reward_motivation);
            byte[] _reward_social_bytes = ObjectToByteArray(cls.Reward_social);
            byte[] _num_house_bytes = ObjectToByteArray(cls.Num_house);
            byte[] _image_path_bytes = ObjectToByteArray(cls.Image_path);
            byte[] _buy_location_bytes = ObjectToByteArray(cls.Buy_location);
            byte[] _prefab_bytes = ObjectToByteArray(cls.Prefab);
            byte[] _season_bytes = ObjectToByteArray(cls.Season);
            

            // Example: an Id of 3 encodes as 5 bytes, a 4-byte length of 1 followed by "3", so the
            // price bytes start at offset 5.
            byte[] arrayHolder = new byte[_id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length + _num_house_bytes.Length + _image_path_bytes.Length + _buy_location_bytes.Length + _prefab_bytes.Length + _season_bytes.Length];
            Array.Copy(_id_bytes, 0, arrayHolder, 0, _id_bytes.Length);
            Array.Copy(_price_bytes, 0, arrayHolder, 0 + _id_bytes.Length, _price_bytes.Length);
            Array.Copy(_level_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length, _level_bytes.Length);
            Array.Copy(_reward_motivation_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length, _reward_motivation_bytes.Length);
            Array.Copy(_reward_social_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length, _reward_social_bytes.Length);
            Array.Copy(_num_house_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length, _num_house_bytes.Length);
            Array.Copy(_image_path_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length + _num_house_bytes.Length, _image_path_bytes.Length);
            Array.Copy(_buy_location_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length + _num_house_bytes.Length + _image_path_bytes.Length, _buy_location_bytes.Length);
            Array.Copy(_prefab_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length + _num_house_bytes.Length + _image_path_bytes.Length + _buy_location_bytes.Length, _prefab_bytes.Length);
            Array.Copy(_season_bytes, 0, arrayHolder, 0 + _id_bytes.Length + _price_bytes.Length + _level_bytes.Length + _reward_motivation_bytes.Length + _reward_social_bytes.Length + _num_house_bytes.Length + _image_path_bytes.Length + _buy_location_bytes.Length + _prefab_bytes.Length, _season_bytes.Length);
            return arrayHolder;
        }


        /// <summary>
        /// Compares the stored snapshot with one built from a DAO.Decoration_item constructed with
        /// the same Id. A difference in total length or in any byte counts as out of sync.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Built from the current Id; its property values are what the stored snapshot is
            // checked against.
            var currentData = new DAO.Decoration_item(Id);
            // Every path that sets _isUpdate to true under a mode other than Ignore has already
            // stored this snapshot: the keyed loads, Fill and a successful insert.
            byte[] b1 = _concurrencyArray;
            byte[] b2 = GetSerializedObject(currentData);
            // Lengths are compared first because the length prefixes make any change in a value's
            // text length change the total; equal lengths then need the byte-by-byte scan.
            if (b1.Length != b2.Length)
                return false;
            for (int i = 0; i < b1.Length; i++)
                if (b1[i] != b2[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Encodes one value as a 4-byte length from BitConverter, in machine byte order, followed
        /// by its UTF-8 text.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            // A null string gives no bytes at all, while any non-null value gives at least the
            // 4-byte prefix, so null and non-null values always differ in length.
            if (obj == null) return new byte[0];
            // Floats use the "R" round-trip format so distinct float values produce distinct text;
            // other values use invariant-culture Convert.ToString.
            string text = obj is float
                ? ((float)obj).ToString("R", CultureInfo.InvariantCulture)
                : Convert.ToString(obj, CultureInfo.InvariantCulture);
            byte[] data = Encoding.UTF8.GetBytes(text);
            // Example: Level 42 gives the text "42", which is two UTF-8 bytes, so the result is 6
            // bytes: the length 2 in four bytes, then the two digits.
            byte[] result = new byte[data.Length + 4];
            Array.Copy(BitConverter.GetBytes(data.Length), 0, result, 0, 4);
            Array.Copy(data, 0, result, 4, data.Length);
            return result;
        }


    #endregion

    }


}
