/*
 * Maps one row of the SQLite table event to an object and back. The constructors either start an
 * empty record for insertion, or load a row by key (optionally only some columns), or copy one
 * from a DataRow. Property setters record each change in a dirty flag and in a per-field null
 * dictionary. Save reads both to choose between INSERT and UPDATE and to bind either NULL or the
 * stored value for every column. When a concurrency option other than Ignore is given, a byte
 * snapshot of the loaded values is kept and compared with a fresh copy of the row before each
 * UPDATE. Static helpers return whole result tables as DataTables.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.IO;
using UnityEngine;
using DAO;
using Fields = DAO.Event.Fields;
using ConcurrencyOptions = DAO.Event.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// This is NOT the a data access class for 'Event', and should never directly instantiated. To use the Event class,
    /// you must use the derived data access class.  It is partly an abstract class,
    /// and partly a utility class.
    /// </summary>
    [Serializable]
    public abstract class Event
    {
		#region Class Data Members

        /// <summary>
        /// The declared name of the database table that this class's data originates from.
        /// </summary>
        protected const string LayerGenTableName = "event";

        /// <summary>
        /// The declared name of the database table that this class's data originates from, delimited as configured in the database server.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[event]";

        /// <summary>
        /// Lists the same fourteen columns, in the same alphabetical order, as the INSERT statement
        /// written out in Save; [id] is absent because the key comes back from last_insert_rowid()
        /// instead.
        /// </summary>
        private const string LayerGenFieldNames = "[assisted],[cost],[day],[dresscode],[dresscode_color],[friends_ids],[id_company],[id_event],[id_savegame],[is_game],[name],[param1],[payed],[read]";

        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";

        /// <summary>
        /// The declared name of the primary key for this table.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        #endregion


        #region Class Properties Definition
        /// <summary>
        /// Backing fields hold the last value assigned or loaded; whether the column is NULL is
        /// tracked separately in _nullDictionary, so a field can keep an old value while its flag
        /// says NULL, and Save then writes NULL for it.
        /// </summary>
        private long _id;
        private long _id_savegame;
        private float _day;
        private long _cost;
        private long _payed;
        private string _friends_ids;
        private string _name;
        private long _id_event;
        private long _dresscode;
        private long _assisted;
        private long _dresscode_color;
        private long _read;
        private long _param1;
        private long _is_game;
        private long _id_company;

        /// <summary>
		/// The value of the field denoted by this property is a unique system generated value, which means that a value will be created by the database when this record is added.
		/// </summary>
        public virtual long Id
        {
			get { return _id; }
			// Unlike the other setters this one does not clear the null flag for Fields.Id; Fill
			// and Get call UnsetNull(Fields.Id) themselves right after assigning it.
			protected set
            {
				_id = value;
				_isDirty = true;
			}
		}

        /// <summary>
		/// The value of the field denoted by this property is ID of the savegame which referes to it.
		/// </summary>
        public virtual long Id_savegame
        {
			get { return _id_savegame; }
            // Every value-type setter marks the record dirty and clears its null flag, so
            // assigning 0 stores 0 rather than NULL; to store NULL call SetNull after the
            // assignment, because a later assignment clears the flag again.
            set
            {
				_id_savegame = value;
				_isDirty = true;
                UnsetNull(Fields.Id_savegame);
			}
		}
        /// <summary>
		/// The value of the field denoted by this property is the day of the game when this event was introduced.
		/// </summary>
        public virtual float Day
        {
			// Day is the only floating-point column; it is bound as DbType.Single on save and read
			// back through Convert.ToSingle on load.
			get { return _day; }
            set
            {
				_day = value;
				_isDirty = true;
                UnsetNull(Fields.Day);
			}
		}
        public virtual long Cost
        {
			get { return _cost; }
            set
            {
				_cost = value;
				_isDirty = true;
                UnsetNull(Fields.Cost);
			}
		}
        public virtual long Payed
        {
			get { return _payed; }
            set
            {
				_payed = value;
				_isDirty = true;
                UnsetNull(Fields.Payed);
			}
		}
        public virtual string Friends_ids
        {
			get { return _friends_ids; }
            set
            {
				_friends_ids = value;
				_isDirty = true;
                // String setters turn a null assignment into SetNull, so Name = null and
                // SetNull(Fields.Name) both lead Save to bind DBNull.Value for the column.
                if (value == null)
                {
					SetNull(Fields.Friends_ids);
				} else {
					UnsetNull(Fields.Friends_ids);
				}
			}
		}
        public virtual string Name
        {
			get { return _name; }
            set
            {
				_name = value;
				_isDirty = true;
                if (value == null)
                {
					SetNull(Fields.Name);
				} else {
					UnsetNull(Fields.Name);
				}
			}
		}
        /// <summary>
		/// The value of the field denoted by this property is ID of the type of event.
		/// </summary>
        public virtual long Id_event
        {
			get { return _id_event; }
            set
            {
				_id_event = value;
				_isDirty = true;
                UnsetNull(Fields.Id_event);
			}
		}
        public virtual long Dresscode
        {
			get { return _dresscode; }
            set
            {
				_dresscode = value;
				_isDirty = true;
                UnsetNull(Fields.Dresscode);
			}
		}
        /// <summary>
		/// The value of the field denoted by this property is  personajes invitados
		/// </summary>
        public virtual long Assisted
        {
			get { return _assisted; }
            set
            {
				_assisted = value;
				_isDirty = true;
                UnsetNull(Fields.Assisted);
			}
		}
        public virtual long Dresscode_color
        {
			get { return _dresscode_color; }
            set
            {
				_dresscode_color = value;
				_isDirty = true;
                UnsetNull(Fields.Dresscode_color);
			}
		}
        public virtual long Read
        {
			get { return _read; }
            set
            {
				_read = value;
				_isDirty = true;
                UnsetNull(Fields.Read);
			}
		}
        public virtual long Param1
        {
			get { return _param1; }
            set
            {
				_param1 = value;
				_isDirty = true;
                UnsetNull(Fields.Param1);
			}
		}
        public virtual long Is_game
        {
			get { return _is_game; }
            set
            {
				_is_game = value;
				_isDirty = true;
                UnsetNull(Fields.Is_game);
			}
		}
        public virtual long Id_company
        {
			get { return _id_company; }
            set
            {
				_id_company = value;
				_isDirty = true;
                UnsetNull(Fields.Id_company);
			}
		}
        #endregion

        #region Class Variables
        /// <summary>
        /// A string containing the connection string of the connection to the database system.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// A string containing the connection string of the connection to the database system.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// A flag indicating whether this row is new (insert) or an existing record (update).
        /// </summary>
        protected bool _isUpdate;

        /// <summary>
        /// A flag to check whether this object is 'Read-Only' because it was loaded with a partial Sql Select.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// A flag to check whether an save has been made that requires saving to the database.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// A byte array containing a serialized copy of the object when it was loaded from the database.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// A option to prevent concurrency conflicts by keeping a copy of the object from the time it was loaded from the database.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// A dictionary to keep track of fields that are null.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;

        /// <summary>
        /// A dictionary to keep track of the internal names of the fields.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// The Primary key of the database table before it may have been change in the object instance.
        /// </summary>
        private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
        ///<summary>
        ///Initializes an instance of the Event class.
        ///</summary>
        ///<remarks>Inserts a new record into the database when Save() is called</remarks>
        protected Event() 
        {
            // New-record state: _isUpdate false makes the first Save run an INSERT, and _isDirty
            // false means Save does nothing until a property or SetNull changes something.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Every field, the key included, starts flagged NULL, so a column whose property is
            // never assigned is inserted as NULL rather than as the backing field's default of 0
            // or null.
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            // Maps each Fields value to its column name; Fill and the partial select clause look
            // names up here, while Get and Save also spell the same names out literally, so a
            // renamed column must change in all three places.
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            // _id still holds its default 0 here, so the remembered key stays 0 until an INSERT in
            // Save replaces it with the generated rowid.
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class with the data of the row with the given id.
        ///</summary>
        protected Event(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            // Marks the object as an existing row, so Save issues an UPDATE matched on
            // _oldPrimaryKeyValue.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            // Get must run after both dictionaries exist, because it looks up column names and its
            // setter calls write into _nullDictionary; a missing row reaches the caller as an
            // Exception whose InnerException is a RowNotFoundException.
            Get(id);
            // Remembers the key just loaded, so a later UPDATE targets this row.
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class; the instance cannot be updated when only some fields are loaded.
        ///</summary>
        protected Event(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty field list makes the object read-only, even one naming every column; a
            // null or empty list loads all columns and leaves the object writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            // Loads the id column plus only the listed columns; every other field is flagged NULL,
            // which is why Save(false) refuses to write this object.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes a new instance of the Event class from a DataRow.
        ///</summary>
        ///<remarks>
        /// Sets the properties with the data from the DataRow.
        /// </remarks>
        /// <param name="dr">A DataRow with fields that match the properties of this class.</param>
        protected Event(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            // _isDirty is not reset before Fill, because Fill's property setters set it anyway; it
            // is cleared right after Fill instead.
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            // Fill can also turn _isReadOnly on when the DataRow's table lacks any of the fifteen
            // columns, for example a row from a query that selected only id and name.
            Fill(dr);
            // Cleared after Fill, so a freshly copied row is not written back by the next Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class with the given concurrency option.
        ///</summary>
        ///<remarks>Inserts a new record into the database when Save() is called</remarks>
        protected Event(ConcurrencyOptions concurrency)
        {
            // The concurrency option is fixed at construction; for a new record no snapshot exists
            // until Save has inserted it and serialized the result.
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class with the data of the row with the given id and the given concurrency option.
        ///</summary>
        protected Event(long id, ConcurrencyOptions concurrency)
        {
            // Same as the id-only constructor, except that a non-Ignore option makes Get store a
            // snapshot that later UPDATE checks compare against.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class with the given fields of the row with the given id and the given concurrency option.
        ///</summary>
        protected Event(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // Combines partial loading with a concurrency option; the read-only rule is the same
            // as in the two-argument constructor.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        ///<summary>
        ///Initializes an instance of the Event class from a DataRow with the given concurrency option.
        ///</summary>
        ///<remarks>
        /// Sets the properties with the data from the DataRow.
        /// </remarks>
        /// <param name="dr">A DataRow with fields that match the properties of this class.</param>
        protected Event(DataRow dr, ConcurrencyOptions concurrency)
        {
            // DataRow copy with a concurrency option: Fill takes the snapshot at its end, once
            // every field holds its copied value.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Id_savegame, true },
                { Fields.Day, true },
                { Fields.Cost, true },
                { Fields.Payed, true },
                { Fields.Friends_ids, true },
                { Fields.Name, true },
                { Fields.Id_event, true },
                { Fields.Dresscode, true },
                { Fields.Assisted, true },
                { Fields.Dresscode_color, true },
                { Fields.Read, true },
                { Fields.Param1, true },
                { Fields.Is_game, true },
                { Fields.Id_company, true }
            };
            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Day, "day" },
                { Fields.Cost, "cost" },
                { Fields.Payed, "payed" },
                { Fields.Friends_ids, "friends_ids" },
                { Fields.Name, "name" },
                { Fields.Id_event, "id_event" },
                { Fields.Dresscode, "dresscode" },
                { Fields.Assisted, "assisted" },
                { Fields.Dresscode_color, "dresscode_color" },
                { Fields.Read, "read" },
                { Fields.Param1, "param1" },
                { Fields.Is_game, "is_game" },
                { Fields.Id_company, "id_company" }
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Populates the instance of the object based on the data in a DataRow.
        /// </summary>
        /// <param name="dr">DataRow with fields that match the properties of this class.</param>
        protected void Fill(DataRow dr)
        {
            // Each column follows the same three-way rule. A column missing from the row's table
            // sets NULL and makes the object read-only. A DBNull value sets NULL. Any other value
            // goes through the property setter and clears the null flag.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
					SetNull(Fields.Id);
				} else {
                    // The direct cast needs a boxed Int64 in the DataRow; a column holding another
                    // type, such as Int32 or double, throws InvalidCastException here.
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
				}
			} else {
                // With the key column absent, Id keeps its previous value and is flagged NULL, and
                // the read-only flag makes Save(false) throw instead of writing the row.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
                {
					SetNull(Fields.Id_savegame);
				} else {
                    Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Id_savegame);
            }

            if (HasField(_internalNameDictionary[Fields.Day], dr))
            {
                if (dr[_internalNameDictionary[Fields.Day]] == DBNull.Value)
                {
					SetNull(Fields.Day);
				} else {
                    // Convert.ToSingle accepts whichever numeric type the row holds, for example a
                    // double 3.5 becomes 3.5f, where a direct cast would require a boxed float.
                    Day = Convert.ToSingle(dr[_internalNameDictionary[Fields.Day]]);
                    UnsetNull(Fields.Day);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Day);
            }

            if (HasField(_internalNameDictionary[Fields.Cost], dr))
            {
                if (dr[_internalNameDictionary[Fields.Cost]] == DBNull.Value)
                {
					SetNull(Fields.Cost);
				} else {
                    Cost = (long) dr[_internalNameDictionary[Fields.Cost]];
                    UnsetNull(Fields.Cost);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Cost);
            }

            if (HasField(_internalNameDictionary[Fields.Payed], dr))
            {
                if (dr[_internalNameDictionary[Fields.Payed]] == DBNull.Value)
                {
					SetNull(Fields.Payed);
				} else {
                    Payed = (long) dr[_internalNameDictionary[Fields.Payed]];
                    UnsetNull(Fields.Payed);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Payed);
            }

            if (HasField(_internalNameDictionary[Fields.Friends_ids], dr))
            {
                if (dr[_internalNameDictionary[Fields.Friends_ids]] == DBNull.Value)
                {
					SetNull(Fields.Friends_ids);
				} else {
                    // Text columns are cast directly, so a non-string value stored in this column
                    // throws InvalidCastException.
                    Friends_ids = (string) dr[_internalNameDictionary[Fields.Friends_ids]];
                    UnsetNull(Fields.Friends_ids);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Friends_ids);
            }

            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
                {
					SetNull(Fields.Name);
				} else {
                    Name = (string) dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }

            if (HasField(_internalNameDictionary[Fields.Id_event], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_event]] == DBNull.Value)
                {
					SetNull(Fields.Id_event);
				} else {
                    Id_event = (long) dr[_internalNameDictionary[Fields.Id_event]];
                    UnsetNull(Fields.Id_event);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Id_event);
            }

            if (HasField(_internalNameDictionary[Fields.Dresscode], dr))
            {
                if (dr[_internalNameDictionary[Fields.Dresscode]] == DBNull.Value)
                {
					SetNull(Fields.Dresscode);
				} else {
                    Dresscode = (long) dr[_internalNameDictionary[Fields.Dresscode]];
                    UnsetNull(Fields.Dresscode);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Dresscode);
            }

            if (HasField(_internalNameDictionary[Fields.Assisted], dr))
            {
                if (dr[_internalNameDictionary[Fields.Assisted]] == DBNull.Value)
                {
					SetNull(Fields.Assisted);
				} else {
                    Assisted = (long) dr[_internalNameDictionary[Fields.Assisted]];
                    UnsetNull(Fields.Assisted);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Assisted);
            }

            if (HasField(_internalNameDictionary[Fields.Dresscode_color], dr))
            {
                if (dr[_internalNameDictionary[Fields.Dresscode_color]] == DBNull.Value)
                {
					SetNull(Fields.Dresscode_color);
				} else {
                    Dresscode_color = (long) dr[_internalNameDictionary[Fields.Dresscode_color]];
                    UnsetNull(Fields.Dresscode_color);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Dresscode_color);
            }

            if (HasField(_internalNameDictionary[Fields.Read], dr))
            {
                if (dr[_internalNameDictionary[Fields.Read]] == DBNull.Value)
                {
					SetNull(Fields.Read);
				} else {
                    Read = (long) dr[_internalNameDictionary[Fields.Read]];
                    UnsetNull(Fields.Read);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Read);
            }

            if (HasField(_internalNameDictionary[Fields.Param1], dr))
            {
                if (dr[_internalNameDictionary[Fields.Param1]] == DBNull.Value)
                {
					SetNull(Fields.Param1);
				} else {
                    Param1 = (long) dr[_internalNameDictionary[Fields.Param1]];
                    UnsetNull(Fields.Param1);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Param1);
            }

            if (HasField(_internalNameDictionary[Fields.Is_game], dr))
            {
                if (dr[_internalNameDictionary[Fields.Is_game]] == DBNull.Value)
                {
					SetNull(Fields.Is_game);
				} else {
                    Is_game = (long) dr[_internalNameDictionary[Fields.Is_game]];
                    UnsetNull(Fields.Is_game);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Is_game);
            }

            if (HasField(_internalNameDictionary[Fields.Id_company], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_company]] == DBNull.Value)
                {
					SetNull(Fields.Id_company);
				} else {
                    Id_company = (long) dr[_internalNameDictionary[Fields.Id_company]];
                    UnsetNull(Fields.Id_company);
				}
			} else {
                _isReadOnly = true;
                SetNull(Fields.Id_company);
            }

            // The snapshot is taken last, after every property holds its loaded value, so it
            // reflects the row exactly as copied.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
					_concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names one at a time with an exact, case-sensitive comparison;
        /// Get calls this once for each of its fourteen non-key columns on every row read.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;

        }

        /// <summary>
        /// DataRow variant: answers from the row's table schema, so it reports whether the column
        /// exists, not whether it holds a value.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return(row.Table.Columns.Contains(fieldName));
        }

        /// <summary>
        /// Populates the instance of the object based on the database primary key.
        /// </summary>
        /// <param name="id">A containing the primary key of the record.</param>
        protected void Get(long id, List<Fields> fields)
        {
            // The key column is always selected first, because the reader loop reads Id without
            // checking that the column is present.
            string LayerGenSelectClause = "[id],";
            if (fields == null || fields.Count == 0)
                LayerGenSelectClause = "*";
            else
            {
                foreach (Fields f in fields)
                {
                    LayerGenSelectClause += "[" + _internalNameDictionary[f] + "],";
                }
                // Removes the trailing comma, so fields {Name, Day} give the clause
                // [id],[name],[day].
                LayerGenSelectClause = LayerGenSelectClause.TrimEnd(new char[] { ',' });
            }
			// id is a long, so concatenating it yields a plain integer literal, for example WHERE
			// id=42.
			string LayerGenSql = "SELECT " + LayerGenSelectClause + " FROM [event] WHERE id=" + id;
			// The connection comes from SingletonConnection and is neither closed nor disposed
			// here; only the command is disposed by the using block.
			SqliteConnection LayerGenConnection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand LayerGenSqlCommand = new SqliteCommand()) 
			{
				LayerGenSqlCommand.CommandType = CommandType.Text;
				LayerGenSqlCommand.CommandText = LayerGenSql;
				LayerGenSqlCommand.Connection = LayerGenConnection;
				try
				{
					using (SqliteDataReader LayerGenReader = LayerGenSqlCommand.ExecuteReader()) 
					{
						// No matching row raises RowNotFoundException, which the catch below
						// wraps, so callers receive an Exception whose InnerException is the
						// RowNotFoundException.
						if (!LayerGenReader.HasRows)
							throw new RowNotFoundException("event: Could not find row with id of " + id);

						// The lookup is by primary key, so at most one row is expected; each row
						// read overwrites every field, so if several came back the last one's
						// values would remain.
						while (LayerGenReader.Read())
						{
							// Reads through LayerGenPrimaryKey, and the direct cast requires the
							// key to come back as a 64-bit integer.
							Id = (long) LayerGenReader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
    
                          // A column left out of a partial select and a column holding NULL are
                          // treated the same: both set the NULL flag and leave the backing field
                          // unchanged.
                          if (!HasField("id_savegame", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("id_savegame")))
                            {
								SetNull(Fields.Id_savegame);
							} else {
                                Id_savegame = (long) LayerGenReader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
							}
    
                          if (!HasField("day", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("day")))
                            {
								SetNull(Fields.Day);
							} else {
                                // Convert.ToSingle again narrows whatever numeric type the reader
                                // returns for day to float.
                                Day = Convert.ToSingle(LayerGenReader["day"]);
                                UnsetNull(Fields.Day);
							}
    
                          if (!HasField("cost", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("cost")))
                            {
								SetNull(Fields.Cost);
							} else {
                                Cost = (long) LayerGenReader["cost"];
                                UnsetNull(Fields.Cost);
							}
    
                          if (!HasField("payed", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("payed")))
                            {
								SetNull(Fields.Payed);
							} else {
                                Payed = (long) LayerGenReader["payed"];
                                UnsetNull(Fields.Payed);
							}
    
                          if (!HasField("friends_ids", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("friends_ids")))
                            {
								SetNull(Fields.Friends_ids);
							} else {
                                Friends_ids = (string) LayerGenReader["friends_ids"];
                                UnsetNull(Fields.Friends_ids);
							}
    
                          if (!HasField("name", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("name")))
                            {
								SetNull(Fields.Name);
							} else {
                                Name = (string) LayerGenReader["name"];
                                UnsetNull(Fields.Name);
							}
    
                          if (!HasField("id_event", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("id_event")))
                            {
								SetNull(Fields.Id_event);
							} else {
                                Id_event = (long) LayerGenReader["id_event"];
                                UnsetNull(Fields.Id_event);
							}
    
                          if (!HasField("dresscode", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("dresscode")))
                            {
								SetNull(Fields.Dresscode);
							} else {
                                Dresscode = (long) LayerGenReader["dresscode"];
                                UnsetNull(Fields.Dresscode);
							}
    
                          if (!HasField("assisted", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("assisted")))
                            {
								SetNull(Fields.Assisted);
							} else {
                                Assisted = (long) LayerGenReader["assisted"];
                                UnsetNull(Fields.Assisted);
							}
    
                          if (!HasField("dresscode_color", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("dresscode_color")))
                            {
								SetNull(Fields.Dresscode_color);
							} else {
                                Dresscode_color = (long) LayerGenReader["dresscode_color"];
                                UnsetNull(Fields.Dresscode_color);
							}
    
                          if (!HasField("read", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("read")))
                            {
								SetNull(Fields.Read);
							} else {
                                Read = (long) LayerGenReader["read"];
                                UnsetNull(Fields.Read);
							}
    
                          if (!HasField("param1", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("param1")))
                            {
								SetNull(Fields.Param1);
							} else {
                                Param1 = (long) LayerGenReader["param1"];
                                UnsetNull(Fields.Param1);
							}
    
                          if (!HasField("is_game", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("is_game")))
                            {
								SetNull(Fields.Is_game);
							} else {
                                Is_game = (long) LayerGenReader["is_game"];
                                UnsetNull(Fields.Is_game);
							}
    
                          if (!HasField("id_company", LayerGenReader) || LayerGenReader.IsDBNull(LayerGenReader.GetOrdinal("id_company")))
                            {
								SetNull(Fields.Id_company);
							} else {
                                Id_company = (long) LayerGenReader["id_company"];
                                UnsetNull(Fields.Id_company);
							}
						}
						// The setters above all set _isDirty, so it is cleared here; otherwise a
						// freshly loaded object would be rewritten by the next Save.
						_isDirty = false;
						// With a non-Ignore option the loaded values are serialized now and become
						// the baseline that IsDataEqual compares against before the next UPDATE.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				} catch (Exception LayerGenError) {
					// Any failure, including a failed column cast or a missing row, is rethrown
					// with the SQL text in the message and the original error as InnerException.
					throw new Exception("SQL: " + LayerGenSqlCommand.CommandText, LayerGenError);
				}
			}
        } // end of Get

        /// <summary>
        /// Populates this instance with the data from the primary key.
        /// </summary>
        /// <param name="id">The value of the primary key.</param>
        void Get(long id)
        {
             // Passing null selects all columns with *, so the object stays writable.
             this.Get(id, null);
        }

        /// <summary>
        /// Sets the value of the field to Unset which means it is no longer set to null.
        /// </summary>
        /// <param name="field">A Fields enumeration value.</param>
        void UnsetNull(Fields field)
        {
            // Clears the flag without touching _isDirty, because every caller is either a setter
            // or a load step, and each of those manages the dirty flag itself.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Sets the value of the field to indicate that it is null.
        /// </summary>
        /// <param name="field">A Fields enumeration value.</param>
        public void SetNull(Fields field)
        {
            // Marking a field NULL counts as a change, so Save(false) writes it even when no
            // property was assigned; the backing value itself stays in place.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Gets the value of the field to indicate whether or not it is null.
        /// </summary>
        /// <param name="field">A Fields enumeration value.</param>
        public bool IsNull(Fields field)
        {
            // Returns only the flag; the property getter still returns the backing value, for
            // example Cost can read 0 while IsNull(Fields.Cost) is true.
            return _nullDictionary[field];
        }

        /// <summary>
        /// Sets all the fields to null.
        /// </summary>
        void ResetToDefault()
        {
            // Flags every column except Id as NULL; the backing values remain but would be written
            // as NULL on the next save unless reassigned.
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Day] = true;
            _nullDictionary[Fields.Cost] = true;
            _nullDictionary[Fields.Payed] = true;
            _nullDictionary[Fields.Friends_ids] = true;
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Id_event] = true;
            _nullDictionary[Fields.Dresscode] = true;
            _nullDictionary[Fields.Assisted] = true;
            _nullDictionary[Fields.Dresscode_color] = true;
            _nullDictionary[Fields.Read] = true;
            _nullDictionary[Fields.Param1] = true;
            _nullDictionary[Fields.Is_game] = true;
            _nullDictionary[Fields.Id_company] = true;
            // _oldPrimaryKeyValue takes the current _id, which Delete has just removed from the
            // table.
            _oldPrimaryKeyValue = _id;
        }

		#endregion

		#region Data Methods

        /// <summary>
        /// Deletes a row from the 'event' table.
        /// </summary>
		public void Delete()
		{
            // Matches on the current _id rather than _oldPrimaryKeyValue; an object that was never
            // inserted has _id 0, so the statement deletes nothing unless a row has id 0.
            string LayerGenSql = "DELETE FROM [event] WHERE [id]="+_id;
            SqliteConnection LayerGenConnection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand LayerGenSqlCommand = new SqliteCommand()) 
            {
                LayerGenSqlCommand.Connection = LayerGenConnection;
                LayerGenSqlCommand.CommandType = CommandType.Text;
                LayerGenSqlCommand.CommandText = LayerGenSql;
                try
                {
                    // A failure here is rethrown before ResetToDefault runs, so the object keeps
                    // its values and flags.
                    LayerGenSqlCommand.ExecuteNonQuery();
                }
                catch (Exception LayerGenError)
                {
                    throw new System.Exception("SQL: " + LayerGenSqlCommand.CommandText, LayerGenError);
                }
            }
			// Once the row is gone, all columns except Id are flagged NULL and _isUpdate is false.
			// A later assignment followed by Save therefore inserts a new row with a new id. For
			// example, setting only Name and then saving writes Name and NULL for the other
			// thirteen columns.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		} 

        /// <summary>
        /// Calls a function to save the values to the database.
        /// </summary>
        /// <exception cref="DAO.ReadOnlyException">Thrown when trying to update a read-only object. But insert is okay.</exception>
		public void Save()
		{
			// Same as Save(false): a read-only object with pending changes throws
			// ReadOnlyException.
			Save(false);
		}

        /// <summary>
        /// Calls a function to save the values to the database, with the ability to force save when read-only.
        /// </summary>
        /// <param name="forceSave">Used to force save an object that has been read-only.</param>
        /// <exception cref="DAO.ReadOnlyException">Thrown when trying to update a read-only object. But insert is okay.</exception>
		public void Save(bool forceSave)
		{
            // No need to update, record hasn't changed
            if (!_isDirty) return;

            // Checked only after the dirty test, so an unchanged read-only object returns quietly
            // instead of throwing; the check comes before the INSERT/UPDATE branch, so both paths
            // are subject to it.
            if(_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("event is in a read-only state because only partial fields have been loaded!");

			if(!_isUpdate) // insert new record
			{
				// The SELECT last_insert_rowid() in the same command text returns the key SQLite
				// generated for this insert, which ExecuteScalar picks up below.
				const string LayerGenSql = "INSERT INTO [event] ([assisted],[cost],[day],[dresscode],[dresscode_color],[friends_ids],[id_company],[id_event],[id_savegame],[is_game],[name],[param1],[payed],[read]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";
                SqliteConnection LayerGenConnection = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand LayerGenSqlCommand = new SqliteCommand()) 
				{
					try 
					{
						LayerGenSqlCommand.Connection = LayerGenConnection;
						LayerGenSqlCommand.CommandType = CommandType.Text;
						LayerGenSqlCommand.CommandText = LayerGenSql;
                          // Each column gets a typed parameter: DBNull.Value when its null flag is
                          // set, otherwise the backing field; parameter names must match the
                          // placeholders in the statement above.
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Assisted) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _assisted});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Cost) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _cost});
                          // Day is bound as DbType.Single, the only parameter that is neither
                          // Int64 nor String.
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _day});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _dresscode});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _dresscode_color});
                          // A null Friends_ids or Name already had its flag set by the setter, so
                          // DBNull.Value is sent rather than a null reference.
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Friends_ids) ? new SqliteParameter("@val6", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.String) {Value = _friends_ids});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_company) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _id_company});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_event) ? new SqliteParameter("@val8", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) {Value = _id_event});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _id_savegame});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Is_game) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) {Value = _is_game});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val11", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.String) {Value = _name});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64) {Value = _param1});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Payed) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64) {Value = _payed});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Read) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64) {Value = _read});

						// The scalar result is the generated rowid; the cast below needs it as a
						// boxed long.
						object LayerGenResult = LayerGenSqlCommand.ExecuteScalar();
						_id = (long) LayerGenResult;
						// The new key becomes the remembered key and _isUpdate turns true, so the
						// next Save updates this row instead of inserting a second one.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} 
					catch (Exception LayerGenError) 
                    {
                        // An error whose message contains is full goes to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown; _id,
                        // _isUpdate and _isDirty keep their earlier values, so if that handler
                        // returns, a later Save attempts the INSERT again.
                        if (LayerGenError.Message.Contains("is full")) 
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)LayerGenError);
                        } 
                        else 
                        {
						    throw new System.Exception("SQL: " + LayerGenSqlCommand.CommandText, LayerGenError);
                        }
					}
                }
			} else { // update existing object
				// Every column is rewritten, not only the changed ones, and [id] is not in the SET
				// list, so this statement never changes the stored key.
				const string LayerGenSql = "UPDATE [event] SET [assisted]=@val1,[cost]=@val2,[day]=@val3,[dresscode]=@val4,[dresscode_color]=@val5,[friends_ids]=@val6,[id_company]=@val7,[id_event]=@val8,[id_savegame]=@val9,[is_game]=@val10,[name]=@val11,[param1]=@val12,[payed]=@val13,[read]=@val14 WHERE id=@val15";
                SqliteConnection LayerGenConnection = SingletonConnection.getConnection(_connectionString);
				// Created outside a using block; the finally below disposes it on every path,
				// including the OutOfSyncException thrown before execution.
				SqliteCommand LayerGenSqlCommand = new SqliteCommand();
				try 
				{
					LayerGenSqlCommand.Connection = LayerGenConnection;
					LayerGenSqlCommand.CommandType = CommandType.Text;
					LayerGenSqlCommand.CommandText = LayerGenSql;
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Assisted) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _assisted});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Cost) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _cost});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _day});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _dresscode});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _dresscode_color});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Friends_ids) ? new SqliteParameter("@val6", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.String) {Value = _friends_ids});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_company) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _id_company});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_event) ? new SqliteParameter("@val8", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) {Value = _id_event});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _id_savegame});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Is_game) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) {Value = _is_game});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val11", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.String) {Value = _name});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64) {Value = _param1});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Payed) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64) {Value = _payed});
                          LayerGenSqlCommand.Parameters.Add(IsNull(Fields.Read) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64) {Value = _read});
                    // @val15 is bound with AddWithValue to the key remembered at load or insert
                    // time, so a changed Id property does not change which row is updated.
                    LayerGenSqlCommand.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);

					// The check runs after the parameters are built but before any write; its
					// OutOfSyncException is outside the inner try, so it reaches the caller
					// unwrapped and the row is left as it was.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("event: Row is out of sync with database! Changes not written to database!");
					}

					try 
					{
						LayerGenSqlCommand.ExecuteNonQuery();
						// After a successful write the remembered key and flags are refreshed, and
						// with concurrency enabled a new snapshot replaces the old one, so the
						// next UPDATE compares against what was just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} 
					catch (Exception LayerGenError) 
                    {
                        // Same disk-full handling as the insert path; _isDirty stays set, so the
                        // changes remain pending if the handler returns.
                        if (LayerGenError.Message.Contains("is full")) 
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)LayerGenError);
                        } 
                        else 
                        {
						    throw new System.Exception("SQL: " + LayerGenSqlCommand.CommandText, LayerGenError);
                        }
					}
				} 
				finally 
				{
					LayerGenSqlCommand?.Dispose();
				}
			} //else
		} // end of Save

        /// <summary>
        /// Returns a DataTable with data of all rows.
        /// </summary>
        internal static DataTable GetAll()
        {
			// Returns every row and column of the table through the substitution helper with no
			// arguments.
			const string LayerGenSql = "SELECT * FROM [event]";
			return GetBySqlStatement(LayerGenSql);
        }

        /// <summary>
        /// Returns a DataTable with data resulting from the execution of the sql statement passed in as the first argument.
        /// </summary>
        /// <param name="sql">The String value of the Sql statement you wish to execute, with optional parameters</param>
        /// <param name="sqlParams">The optional variable object type list of parameters passed in (replaces {0} {1} {2}, etc..)</param>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // LayerGenParamCounter tracks each argument's position, while LayerGenValueCounter
            // counts only strings, so parameter names stay consecutive: for the arguments (party,
            // 3, x) the placeholders {0}, {1} and {2} become @val1, an inlined 3 and @val2.
            int LayerGenParamCounter = 0;
            int LayerGenValueCounter = 1;
            Dictionary<string, string> LayerGenSqlParams = new Dictionary<string, string>();
            foreach (object LayerGenParam in sqlParams)
            {
                if (LayerGenParam is string)
                {
                    // The quoted form '{0}' is replaced first, so its surrounding quotes disappear
                    // with it; WHERE name='{0}' becomes WHERE name=@val1, and the value is then
                    // bound rather than pasted into the text.
                    sql = sql.Replace("'{" + LayerGenParamCounter + "}'", "@val" + LayerGenValueCounter);
                    sql = sql.Replace("{" + LayerGenParamCounter + "}", "@val" + LayerGenValueCounter);

                    LayerGenSqlParams.Add("@val" + LayerGenValueCounter, (string)LayerGenParam);
                    LayerGenValueCounter++;
                }
                else
                {
                    // Non-string arguments are written into the SQL text using invariant culture,
                    // so 2.5f becomes 2.5 whatever the machine's decimal separator is.
                    sql = sql.Replace("{" + LayerGenParamCounter + "}", Convert.ToString(LayerGenParam, System.Globalization.CultureInfo.InvariantCulture));
                }
                LayerGenParamCounter++;
            }

            // A static method has no instance connection string, so it is fetched again from
            // Universal.
            SqliteConnection LayerGenConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand LayerGenSqlCommand = new SqliteCommand()) {
				LayerGenSqlCommand.Connection = LayerGenConnection;
				LayerGenSqlCommand.CommandType = CommandType.Text;
				LayerGenSqlCommand.CommandText = sql;
                foreach (KeyValuePair<string, string> LayerGenSqlParam in LayerGenSqlParams)
                {
                    // Each string argument is bound as a parameter under the name chosen in the
                    // loop above.
                    LayerGenSqlCommand.Parameters.AddWithValue(LayerGenSqlParam.Key, LayerGenSqlParam.Value);
                }   
				try 
                {
                    using (SqliteDataAdapter LayerGenSda = new SqliteDataAdapter()) {
                        using (DataSet LayerGenDs = new DataSet()) {
                            LayerGenSda.SelectCommand = LayerGenSqlCommand;
                            // The adapter runs the command and loads the result into a new
                            // DataSet; only the first table is returned.
                            LayerGenSda.Fill(LayerGenDs);
                            if (LayerGenDs.Tables.Count > 0) 
                            {
                                return LayerGenDs.Tables[0];
                            }
                        }
                    }
				} catch (Exception LayerGenError) {
					throw new System.Exception("SQL: " + LayerGenSqlCommand.CommandText, LayerGenError);
				}
			}
            // Reached only when Fill produced no table, so callers must handle a null result.
            return null;
        }

        /// <summary>
        /// Builds the concurrency snapshot by concatenating the bytes of all fifteen property
        /// values in a fixed order. Each long adds 8 bytes and Day adds 4. A string adds a length
        /// prefix plus its UTF-8 bytes, and a null string adds nothing. With both strings null the
        /// array is 100 bytes; setting Name to party makes it 106. Null flags are not included.
        /// </summary>
        private byte[] GetSerializedObject(Event cls) 
        { 
            byte[] val1 = ObjectToByteArray(cls.Id);
            byte[] val2 = ObjectToByteArray(cls.Id_savegame);
            byte[] val3 = ObjectToByteArray(cls.Day);
            byte[] val4 = ObjectToByteArray(cls.Cost);
            byte[] val5 = ObjectToByteArray(cls.Payed);
            byte[] val6 = ObjectToByteArray(cls.Friends_ids);
            byte[] val7 = ObjectToByteArray(cls.Name);
            byte[] val8 = ObjectToByteArray(cls.Id_event);
            byte[] val9 = ObjectToByteArray(cls.Dresscode);
            byte[] val10 = ObjectToByteArray(cls.Assisted);
            byte[] val11 = ObjectToByteArray(cls.Dresscode_color);
            byte[] val12 = ObjectToByteArray(cls.Read);
            byte[] val13 = ObjectToByteArray(cls.Param1);
            byte[] val14 = ObjectToByteArray(cls.Is_game);
            byte[] val15 = ObjectToByteArray(cls.Id_company);

            // The total length is the sum of all fifteen parts, and each BlockCopy below starts at
            // the sum of the lengths before it, so the parts sit end to end with no separators.
            var returnArray = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length];
            Buffer.BlockCopy(val1, 0, returnArray, 0, val1.Length);
            Buffer.BlockCopy(val2, 0, returnArray, 0 + val1.Length, val2.Length);
            Buffer.BlockCopy(val3, 0, returnArray, 0 + val1.Length + val2.Length, val3.Length);
            Buffer.BlockCopy(val4, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
            Buffer.BlockCopy(val5, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
            Buffer.BlockCopy(val6, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length, val6.Length);
            Buffer.BlockCopy(val7, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length, val7.Length);
            Buffer.BlockCopy(val8, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length, val8.Length);
            Buffer.BlockCopy(val9, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length, val9.Length);
            Buffer.BlockCopy(val10, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length, val10.Length);
            Buffer.BlockCopy(val11, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length, val11.Length);
            Buffer.BlockCopy(val12, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length, val12.Length);
            Buffer.BlockCopy(val13, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length, val13.Length);
            Buffer.BlockCopy(val14, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length, val14.Length);
            Buffer.BlockCopy(val15, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length, val15.Length);

            return returnArray;
        }

        /// <summary>
        /// Checks the database to see if the data is the same as what was loaded.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Constructs a DAO.Event from the current Id and serializes it the same way as the
            // stored snapshot, so the two byte arrays can be compared directly.
            Event dbClass = new DAO.Event(Id);
            byte[] array1 = _concurrencyArray;
            byte[] array2 = GetSerializedObject(dbClass);
 
            // Only the two strings vary in length, so a length mismatch means one of them changed;
            // otherwise the bytes are compared one by one, and the first difference returns false.
            if (array1.Length != array2.Length)
                return false;
 
            for (int i=0; i<array1.Length; i++) 
            {
                if (array1[i] != array2[i])
                    return false; 
            }
 
            return true;
        }

        /// <summary>
        /// Encodes one boxed property value: a long as 8 little-endian bytes, a float as 4 bytes,
        /// and anything else through ToString as a length-prefixed string.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) 
        {
            if(obj == null) 
            {
                // A null string contributes no bytes at all to the snapshot.
                return new byte[0];
            }
            
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                if (obj is long)
                    writer.Write((long)obj);
                else if (obj is float)
                    writer.Write((float)obj);
                else
                    writer.Write(obj.ToString());
                // Flushing before ToArray makes sure everything the writer buffered has reached
                // the MemoryStream.
                writer.Flush();
                return ms.ToArray();
            }
        }
        #endregion
    }
}
