/*
 * Maps one row of the story SQLite table onto an object with a long key and fourteen data columns:
 * thirteen stored as long and experience as double. Constructors start a blank unsaved object or
 * load one through Get (a SELECT by id, optionally of chosen columns) or Fill (a DataRow), and
 * then clear the dirty flag. Setters mark the object dirty and clear a per-field null flag. Save
 * inserts when no row is known and otherwise updates every column by the loaded key, and Delete
 * removes the row and returns the object to insert mode. A concurrency option other than Ignore
 * snapshots the values after each load or save and checks them before each update.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Story Data
	/// </summary>
	[Serializable]
	public abstract class Story
	{
		protected const string LayerGenTableName  = "story";
		/// <summary>
		/// Bracket-quoted table name used in every statement built by this class, including GetAll.
		/// </summary>
		protected const string LayerGenTableNameDelimited  = "[story]";
		private const string LayerGenFieldNames  = "[id_savegame],[id_channel],[id_youtuber],[type],[param1],[param2],[param3],[creation_date],[finish_date],[complete],[money],[experience],[min_views],[min_subs]";
		private const string LayerGenValueNames  = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Primary-key column name. It is also the internal name for Fields.Id and the column Get
		/// reads unconditionally from the reader.
		/// </summary>
		protected const string LayerGenPrimaryKey  = "id";
		
	    /// <summary>
	    /// Backing values. A field flagged null in _nullDictionary still holds its last value (0 on
	    /// a new object), and the getters return that value regardless of the flag.
	    /// </summary>
	    private long _id;
		private long _id_savegame;
		private long _id_channel;
		private long _id_youtuber;
		private long _type;
		private long _param1;
		private long _param2;
		private long _param3;
		private long _creation_date;
		private long _finish_date;
		/// <summary>
		/// Stored as long like the others, but both loaders read it through Convert.ToInt64 rather
		/// than an unboxing cast, so the cell may hold any convertible type.
		/// </summary>
		private long _complete;
		private long _money;
		/// <summary>
		/// The only floating-point column. It is read with a double cast, bound as DbType.Double
		/// and serialized through the double branch of ObjectToByteArray.
		/// </summary>
		private double _experience;
		private long _min_views;
		private long _min_subs;

		/// <summary>
		/// Raised by every setter and by SetNull, and cleared after a load, a successful Save or
		/// Delete. Save returns immediately while it is false.
		/// </summary>
		private bool _isDirty; 
        private readonly string _connectionString;
	    /// <summary>
	    /// Decides whether Save inserts (false) or updates (true). Loading constructors and a
	    /// successful insert set it, and Delete resets it.
	    /// </summary>
	    protected bool _isUpdate;
        /// <summary>
        /// Set for a non-empty field list or a DataRow missing a column. An unforced Save then
        /// throws ReadOnlyException, because the UPDATE writes all fourteen data columns and the
        /// unloaded ones are still flagged null, so they would be stored as NULL.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// The 120-byte snapshot from GetSerializedObject, refreshed after each load and save when
        /// _concurrency is not Ignore. IsDataEqual compares against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction. Ignore turns off both the snapshot and the pre-update comparison.
        /// </summary>
        private readonly DAO.Story.ConcurrencyOptions _concurrency;
        /// <summary>
        /// One null flag per column, all true at first. Successful reads and setters clear them,
        /// SetNull and ResetToDefault set them, and Save binds DBNull for each flagged field.
        /// </summary>
        private readonly Dictionary<DAO.Story.Fields, bool> _nullDictionary;
        /// <summary>
        /// Translates Fields values to column names for Fill's DataRow lookups and for the column
        /// list of a partial SELECT.
        /// </summary>
        private readonly Dictionary<DAO.Story.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row the object represents in the database. The UPDATE's WHERE clause uses it,
        /// not the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Initialized before any constructor body runs, so each constructor can copy it into
        /// _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

		#region Construct

		/// <summary>
		/// Blank object for a new row, with Ignore concurrency. The first Save after any change
		/// inserts it.
		/// </summary>
		protected Story() 
		{
            _concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };
			
			_oldPrimaryKeyValue = _id;
			
			// Flags every data column null, as the dictionary initializer already did, and records
			// Id 0 as the old key.
			ResetToDefault();
		}
		
		/// <summary>
		/// Loads every column of the row with this id. _isUpdate is true so later Saves update that
		/// row.
		/// </summary>
		protected Story(long id) 
		{
            _concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

		    // On a missing row, this throws an Exception wrapping RowNotFoundException, so no
		    // object is produced.
		    Get(id);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Loads only the chosen columns plus id. A non-empty list leaves the object read-only,
		/// while null or an empty list loads everything and keeps it writable.
		/// </summary>
		protected Story(long id, List<DAO.Story.Fields> fields) 
		{
            _concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Set here because Get does not change the read-only flag itself.
			_isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Builds from an existing DataRow, such as a row of GetAll's table, without querying the
		/// database.
		/// </summary>
		protected Story(DataRow dr) 
		{
		    _concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			_isUpdate = true;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

			// Fill assigns through the setters and so marks the object dirty. The flag is reset
			// next so an untouched object is not rewritten on Save.
			Fill(dr);
			_isDirty = false; 
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New unsaved object with a chosen concurrency mode. Its snapshot first appears after the
        /// INSERT in Save.
        /// </summary>
        protected Story(DAO.Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

            _oldPrimaryKeyValue = _id;

            // Puts every data column in the null state and sets the old key to 0, matching the
            // parameterless constructor.
            ResetToDefault();
        }

        /// <summary>
        /// Full load with a concurrency mode. _concurrency is assigned before Get so the snapshot
        /// is captured during the load.
        /// </summary>
        protected Story(long id, DAO.Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with a concurrency mode. The snapshot covers all fifteen values, with 0 for
        /// columns that were not selected.
        /// </summary>
        protected Story(long id, List<DAO.Story.Fields> fields, DAO.Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow load with a concurrency mode. Fill takes the snapshot because _concurrency is
        /// set first.
        /// </summary>
        protected Story(DataRow dr, DAO.Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Story.Fields, bool>
            {
                {DAO.Story.Fields.Id, true},
                {DAO.Story.Fields.Type, true},
                {DAO.Story.Fields.Id_savegame, true},
                {DAO.Story.Fields.Id_channel, true},
                {DAO.Story.Fields.Id_youtuber, true},
                {DAO.Story.Fields.Param1, true},
                {DAO.Story.Fields.Param2, true},
                {DAO.Story.Fields.Param3, true},
                {DAO.Story.Fields.Creation_date, true},
                {DAO.Story.Fields.Finish_date, true},
                {DAO.Story.Fields.Complete, true},
                {DAO.Story.Fields.Money, true},
                {DAO.Story.Fields.Experience, true},
                {DAO.Story.Fields.Min_views, true},
                {DAO.Story.Fields.Min_subs, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Story.Fields, string>
            {
                {DAO.Story.Fields.Id, LayerGenPrimaryKey},
                {DAO.Story.Fields.Type, "type"},
                {DAO.Story.Fields.Id_savegame, "id_savegame"},
                {DAO.Story.Fields.Id_channel, "id_channel"},
                {DAO.Story.Fields.Id_youtuber, "id_youtuber"},
                {DAO.Story.Fields.Param1, "param1"},
                {DAO.Story.Fields.Param2, "param2"},
                {DAO.Story.Fields.Param3, "param3"},
                {DAO.Story.Fields.Creation_date, "creation_date"},
                {DAO.Story.Fields.Finish_date, "finish_date"},
                {DAO.Story.Fields.Complete, "complete"},
                {DAO.Story.Fields.Money, "money"},
                {DAO.Story.Fields.Experience, "experience"},
                {DAO.Story.Fields.Min_views, "min_views"},
                {DAO.Story.Fields.Min_subs, "min_subs"}
            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;

        }

        #endregion
        #region Public Properties
		/// <summary>
		/// The setter is protected and does not clear the Id null flag; Fill and Get do that
		/// themselves. Assigning a new Id does not rekey the row, because the UPDATE matches
		/// _oldPrimaryKeyValue and the id column is not in its SET list.
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			protected set 
			{ 
					_id = value;
					_isDirty = true;
			}
		}
		/// <summary>
		/// As with every data setter, assigning even an unchanged value marks the object dirty and
		/// clears the field's null flag.
		/// </summary>
		public virtual long Id_savegame
		{
			get {return _id_savegame;}
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Id_savegame);
            }
		}
		public virtual long Id_channel
		{
			get {return _id_channel;}
            set
            {
                _id_channel = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Id_channel);
            }
		}
		public virtual long Id_youtuber
		{
			get {return _id_youtuber;}
            set
            {
                _id_youtuber = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Id_youtuber);
            }
		}
		public virtual long Type
		{
			get {return _type;}
            set
            {
                _type = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Type);
            }
		}
		public virtual long Param1
		{
			get {return _param1;}
            set
            {
                _param1 = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Param1);
            }
		}
		public virtual long Param2
		{
			get {return _param2;}
            set
            {
                _param2 = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Param2);
            }
		}
		public virtual long Param3
		{
			get {return _param3;}
            set
            {
                _param3 = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Param3);
            }
		}
		public virtual long Creation_date
		{
			get {return _creation_date;}
            set
            {
                _creation_date = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Creation_date);
            }
		}
		public virtual long Finish_date
		{
			get {return _finish_date;}
            set
            {
                _finish_date = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Finish_date);
            }
		}
		/// <summary>
		/// Holds whatever long the caller assigns, and Save binds it as Int64.
		/// </summary>
		public virtual long Complete
		{
			get {return _complete;}
            set
            {
                _complete = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Complete);
            }
		}
		public virtual long Money
		{
			get {return _money;}
            set
            {
                _money = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Money);
            }
		}
		/// <summary>
		/// Bound as DbType.Double on Save, and its bytes in the snapshot are the IEEE 754 encoding.
		/// </summary>
		public virtual double Experience
		{
			get {return _experience;}
            set
            {
                _experience = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Experience);
            }
		}
		public virtual long Min_views
		{
			get {return _min_views;}
            set
            {
                _min_views = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Min_views);
            }
		}
		public virtual long Min_subs
		{
			get {return _min_subs;}
            set
            {
                _min_subs = value;
                _isDirty = true;
                UnsetNull(DAO.Story.Fields.Min_subs);
            }
		}

        #endregion
        #region Private Methods
        /// <summary>
        /// Copies all fifteen columns of a DataRow. For each column: if the table lacks it, the
        /// field is flagged null and the object becomes read-only; if the cell is DBNull, the field
        /// is flagged null; otherwise the value is assigned through the setter and the flag
        /// cleared. A snapshot follows when concurrency checking is on.
        /// </summary>
        protected void Fill(DataRow dr)
		{


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Id], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Id]] == DBNull.Value) SetNull(DAO.Story.Fields.Id);
		        else
		        {
                    // The unboxing cast needs the cell to hold exactly an Int64, and any other
                    // type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Story.Fields.Id]];
		            UnsetNull(DAO.Story.Fields.Id);
		        }
		    }
            else
		    {
		        // A missing column would be written back as NULL by Save, so the object is locked
		        // against unforced saves.
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Id);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Id_savegame], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Id_savegame]] == DBNull.Value) SetNull(DAO.Story.Fields.Id_savegame);
		        else
		        {
                    Id_savegame = (long)dr[_internalNameDictionary[DAO.Story.Fields.Id_savegame]];
		            UnsetNull(DAO.Story.Fields.Id_savegame);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Id_savegame);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Id_channel], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Id_channel]] == DBNull.Value) SetNull(DAO.Story.Fields.Id_channel);
		        else
		        {
                    Id_channel = (long)dr[_internalNameDictionary[DAO.Story.Fields.Id_channel]];
		            UnsetNull(DAO.Story.Fields.Id_channel);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Id_channel);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Id_youtuber], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Id_youtuber]] == DBNull.Value) SetNull(DAO.Story.Fields.Id_youtuber);
		        else
		        {
                    Id_youtuber = (long)dr[_internalNameDictionary[DAO.Story.Fields.Id_youtuber]];
		            UnsetNull(DAO.Story.Fields.Id_youtuber);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Id_youtuber);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Type], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Type]] == DBNull.Value) SetNull(DAO.Story.Fields.Type);
		        else
		        {
                    Type = (long)dr[_internalNameDictionary[DAO.Story.Fields.Type]];
		            UnsetNull(DAO.Story.Fields.Type);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Type);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Param1], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Param1]] == DBNull.Value) SetNull(DAO.Story.Fields.Param1);
		        else
		        {
                    Param1 = (long)dr[_internalNameDictionary[DAO.Story.Fields.Param1]];
		            UnsetNull(DAO.Story.Fields.Param1);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Param1);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Param2], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Param2]] == DBNull.Value) SetNull(DAO.Story.Fields.Param2);
		        else
		        {
                    Param2 = (long)dr[_internalNameDictionary[DAO.Story.Fields.Param2]];
		            UnsetNull(DAO.Story.Fields.Param2);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Param2);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Param3], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Param3]] == DBNull.Value) SetNull(DAO.Story.Fields.Param3);
		        else
		        {
                    Param3 = (long)dr[_internalNameDictionary[DAO.Story.Fields.Param3]];
		            UnsetNull(DAO.Story.Fields.Param3);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Param3);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Creation_date], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Creation_date]] == DBNull.Value) SetNull(DAO.Story.Fields.Creation_date);
		        else
		        {
                    Creation_date = (long)dr[_internalNameDictionary[DAO.Story.Fields.Creation_date]];
		            UnsetNull(DAO.Story.Fields.Creation_date);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Creation_date);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Finish_date], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Finish_date]] == DBNull.Value) SetNull(DAO.Story.Fields.Finish_date);
		        else
		        {
                    Finish_date = (long)dr[_internalNameDictionary[DAO.Story.Fields.Finish_date]];
		            UnsetNull(DAO.Story.Fields.Finish_date);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Finish_date);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Complete], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Complete]] == DBNull.Value) SetNull(DAO.Story.Fields.Complete);
		        else
		        {
                    // Convert.ToInt64 accepts any convertible value. For example, a cell holding
                    // Int32 1 or Boolean true gives 1, and false gives 0.
                    Complete = Convert.ToInt64(dr[_internalNameDictionary[DAO.Story.Fields.Complete]]);
		            UnsetNull(DAO.Story.Fields.Complete);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Complete);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Money], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Money]] == DBNull.Value) SetNull(DAO.Story.Fields.Money);
		        else
		        {
                    Money = (long)dr[_internalNameDictionary[DAO.Story.Fields.Money]];
		            UnsetNull(DAO.Story.Fields.Money);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Money);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Experience], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Experience]] == DBNull.Value) SetNull(DAO.Story.Fields.Experience);
		        else
		        {
                    // Requires a boxed Double. A cell of another numeric type throws
                    // InvalidCastException.
                    Experience = (double)dr[_internalNameDictionary[DAO.Story.Fields.Experience]];
		            UnsetNull(DAO.Story.Fields.Experience);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Experience);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Min_views], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Min_views]] == DBNull.Value) SetNull(DAO.Story.Fields.Min_views);
		        else
		        {
                    Min_views = (long)dr[_internalNameDictionary[DAO.Story.Fields.Min_views]];
		            UnsetNull(DAO.Story.Fields.Min_views);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Min_views);
		    }


            if (HasField(_internalNameDictionary[DAO.Story.Fields.Min_subs], dr))
		    {
		        if (dr[_internalNameDictionary[DAO.Story.Fields.Min_subs]] == DBNull.Value) SetNull(DAO.Story.Fields.Min_subs);
		        else
		        {
                    Min_subs = (long)dr[_internalNameDictionary[DAO.Story.Fields.Min_subs]];
		            UnsetNull(DAO.Story.Fields.Min_subs);
		        }
		    }
            else
		    {
		        _isReadOnly = true;
                SetNull(DAO.Story.Fields.Min_subs);
		    }

		    // The snapshot is taken only after every column has been assigned.
		    if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
		    {
		        _concurrencyArray = GetSerializedObject(this);     
		    }
			
		}
        /// <summary>
        /// Walks the reader's columns comparing names exactly, with case sensitivity. Get calls it
        /// because a partial SELECT omits some columns.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// DataRow version, delegating to the table's column collection.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
		/// <summary>
		/// Selects one row by id and copies its columns into the properties. For example, fields =
		/// [Money, Experience] builds "[id],[money],[experience]," and trims it to SELECT
		/// [id],[money],[experience] FROM [story] WHERE id=7. The [id] prefix is always there
		/// because the read loop needs it.
		/// </summary>
		protected void Get(long  id, List<DAO.Story.Fields> fields)
        {
            var fieldString = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty field list means every column.
                fieldString = "*";
            }
            else
            {
                // Names come from _internalNameDictionary. Nothing removes duplicates, so a list
                // containing Fields.Id selects [id] twice.
                fields.ForEach(field=> { fieldString += "[" + _internalNameDictionary[field] + "],"; });
                fieldString = fieldString.TrimEnd(new[] {',' });
            }

            // The id is a long, so the concatenated WHERE value consists only of digits and an
            // optional sign.
            var sql = "SELECT " + fieldString + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;
            // This method disposes the command and the reader, but not the connection obtained
            // from SingletonConnection.
            var conn = SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the catch below rethrows it wrapped. The
                        // caller sees an Exception whose message starts with "SQL:" and whose
                        // InnerException is RowNotFoundException.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("story: Could not find row with id of " + id);
                        }

                        while (reader.Read())
                        {
					        // Assigning through the setter sets _isDirty, which is cleared once
					        // all rows are read.
					        Id = (long) reader[LayerGenPrimaryKey]; 
                            UnsetNull(DAO.Story.Fields.Id);

                            // Each column is checked with HasField before GetOrdinal, which throws
                            // for a name absent from the result. An absent column and a NULL cell
                            // both leave the field flagged null.
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
					        {
					            SetNull(DAO.Story.Fields.Id_savegame);
					        }
					        else
					        {
                        		Id_savegame = (long) reader["id_savegame"];
                                UnsetNull(DAO.Story.Fields.Id_savegame);
					        }

                            if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
					        {
					            SetNull(DAO.Story.Fields.Id_channel);
					        }
					        else
					        {
                        		Id_channel = (long) reader["id_channel"];
                                UnsetNull(DAO.Story.Fields.Id_channel);
					        }

                            if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
					        {
					            SetNull(DAO.Story.Fields.Id_youtuber);
					        }
					        else
					        {
                        		Id_youtuber = (long) reader["id_youtuber"];
                                UnsetNull(DAO.Story.Fields.Id_youtuber);
					        }

                            if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
					        {
					            SetNull(DAO.Story.Fields.Type);
					        }
					        else
					        {
                        		Type = (long) reader["type"];
                                UnsetNull(DAO.Story.Fields.Type);
					        }

                            if (!HasField("param1", reader) || reader.IsDBNull(reader.GetOrdinal("param1")))
					        {
					            SetNull(DAO.Story.Fields.Param1);
					        }
					        else
					        {
                        		Param1 = (long) reader["param1"];
                                UnsetNull(DAO.Story.Fields.Param1);
					        }

                            if (!HasField("param2", reader) || reader.IsDBNull(reader.GetOrdinal("param2")))
					        {
					            SetNull(DAO.Story.Fields.Param2);
					        }
					        else
					        {
                        		Param2 = (long) reader["param2"];
                                UnsetNull(DAO.Story.Fields.Param2);
					        }

                            if (!HasField("param3", reader) || reader.IsDBNull(reader.GetOrdinal("param3")))
					        {
					            SetNull(DAO.Story.Fields.Param3);
					        }
					        else
					        {
                        		Param3 = (long) reader["param3"];
                                UnsetNull(DAO.Story.Fields.Param3);
					        }

                            if (!HasField("creation_date", reader) || reader.IsDBNull(reader.GetOrdinal("creation_date")))
					        {
					            SetNull(DAO.Story.Fields.Creation_date);
					        }
					        else
					        {
                        		Creation_date = (long) reader["creation_date"];
                                UnsetNull(DAO.Story.Fields.Creation_date);
					        }

                            if (!HasField("finish_date", reader) || reader.IsDBNull(reader.GetOrdinal("finish_date")))
					        {
					            SetNull(DAO.Story.Fields.Finish_date);
					        }
					        else
					        {
                        		Finish_date = (long) reader["finish_date"];
                                UnsetNull(DAO.Story.Fields.Finish_date);
					        }

                            if (!HasField("complete", reader) || reader.IsDBNull(reader.GetOrdinal("complete")))
					        {
					            SetNull(DAO.Story.Fields.Complete);
					        }
					        else
					        {
                        		// Read with Convert.ToInt64, as in Fill, so non-Int64 values such
                        		// as booleans are accepted.
                        		Complete = Convert.ToInt64(reader["complete"]);
                                UnsetNull(DAO.Story.Fields.Complete);
					        }

                            if (!HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")))
					        {
					            SetNull(DAO.Story.Fields.Money);
					        }
					        else
					        {
                        		Money = (long) reader["money"];
                                UnsetNull(DAO.Story.Fields.Money);
					        }

                            if (!HasField("experience", reader) || reader.IsDBNull(reader.GetOrdinal("experience")))
					        {
					            SetNull(DAO.Story.Fields.Experience);
					        }
					        else
					        {
                        		// The cast requires the reader to return a Double for this column.
                        		Experience = (double) reader["experience"];
                                UnsetNull(DAO.Story.Fields.Experience);
					        }

                            if (!HasField("min_views", reader) || reader.IsDBNull(reader.GetOrdinal("min_views")))
					        {
					            SetNull(DAO.Story.Fields.Min_views);
					        }
					        else
					        {
                        		Min_views = (long) reader["min_views"];
                                UnsetNull(DAO.Story.Fields.Min_views);
					        }

                            if (!HasField("min_subs", reader) || reader.IsDBNull(reader.GetOrdinal("min_subs")))
					        {
					            SetNull(DAO.Story.Fields.Min_subs);
					        }
					        else
					        {
                        		Min_subs = (long) reader["min_subs"];
                                UnsetNull(DAO.Story.Fields.Min_subs);
					        }

                        }
                        // Loaded values count as clean, and the snapshot is taken once the whole
                        // row has been read.
                        _isDirty = false;
                        if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
				{
					// Wraps every failure, including the row-not-found case, with the executed SQL
					// in the message.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
            }
        }

        /// <summary>
        /// Full load, with no column restriction.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        /// <summary>
        /// Clears a null flag without touching _isDirty, because each caller already manages the
        /// dirty flag.
        /// </summary>
        private void UnsetNull(DAO.Story.Fields field)
        {
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Makes the next Save store NULL for this column. The field's value is kept, and the
        /// getter still returns it.
        /// </summary>
        public void SetNull(DAO.Story.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Reports the flag consulted by Save when choosing between DBNull and the stored value.
        /// </summary>
        public bool IsNull(DAO.Story.Fields field)
        {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags all fourteen data columns null, leaving Id's flag unchanged, and makes the current
        /// Id the recorded key. Constructors use it for blank objects and Delete uses it to prepare
        /// a fresh INSERT.
        /// </summary>
        private void ResetToDefault()
		{
								_nullDictionary[DAO.Story.Fields.Id_savegame] = true;
								_nullDictionary[DAO.Story.Fields.Id_channel] = true;
								_nullDictionary[DAO.Story.Fields.Id_youtuber] = true;
								_nullDictionary[DAO.Story.Fields.Type] = true;
								_nullDictionary[DAO.Story.Fields.Param1] = true;
								_nullDictionary[DAO.Story.Fields.Param2] = true;
								_nullDictionary[DAO.Story.Fields.Param3] = true;
								_nullDictionary[DAO.Story.Fields.Creation_date] = true;
								_nullDictionary[DAO.Story.Fields.Finish_date] = true;
								_nullDictionary[DAO.Story.Fields.Complete] = true;
								_nullDictionary[DAO.Story.Fields.Money] = true;
								_nullDictionary[DAO.Story.Fields.Experience] = true;
								_nullDictionary[DAO.Story.Fields.Min_views] = true;
								_nullDictionary[DAO.Story.Fields.Min_subs] = true;
            _oldPrimaryKeyValue = _id;
		}
		#endregion

		/// <summary>
		/// Deletes the row keyed by the current Id, then returns the object to insert mode. The
		/// values remain in memory but are flagged null and clean, so Save is a no-op until a
		/// setter runs. It then inserts a new row with NULL for every column not assigned again.
		/// </summary>
		public  void Delete()
		{
			var sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[" + LayerGenPrimaryKey + "]" + "=" + _id;
            var conn = SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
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
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		#region Save
		/// <summary>
		/// Unforced save, which throws on a read-only object.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
        /// <summary>
        /// Persists pending changes. A clean object returns without any query, and a read-only
        /// object without forceSave throws ReadOnlyException. Otherwise it runs an INSERT of
        /// fourteen columns when _isUpdate is false and an UPDATE of the same columns by
        /// _oldPrimaryKeyValue when it is true.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("story is in a read-only state because only partial fields have been loaded!");

            if(!_isUpdate) {
                var conn = SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // The INSERT and SELECT last_insert_rowid() share one command text, and
                        // ExecuteScalar supplies the new key from the SELECT.
                        cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

                        // Each parameter binds DBNull when its field is flagged null and the
                        // stored value otherwise. The names @val1–@val14 follow LayerGenFieldNames
                        // order.
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_channel) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_channel });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_youtuber) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_youtuber });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Type) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _type });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param1) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _param1 });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param2) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _param2 });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param3) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _param3 });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Creation_date) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _creation_date });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Finish_date) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _finish_date });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Complete) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _complete });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Money) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _money });
                        // Experience alone is bound as DbType.Double.
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Experience) ? new SqliteParameter("@val12", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Double) { Value = _experience });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Min_views) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = _min_views });
                        cmd.Parameters.Add(IsNull(DAO.Story.Fields.Min_subs) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _min_subs });
                        var id = cmd.ExecuteScalar();
                        // Written to the backing field directly, so the object is not marked dirty
                        // again.
                        _id = (Int64)id;

                        // The new key becomes the recorded key, and subsequent Saves update this
                        // row.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException after a cast to SqliteException.
                        // This branch rethrows nothing itself, so the object remains dirty and in
                        // insert mode.
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException) e);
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
                // The update path disposes the command in the finally block instead of through a
                // using statement.
                var conn = SingletonConnection.getConnection(_connectionString);
                var cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // All fourteen data columns are rewritten, so any null-flagged field,
                    // including one never loaded, becomes NULL in the row. The id column is not
                    // updated.
                    cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " + "[id_savegame]=@val1,[id_channel]=@val2,[id_youtuber]=@val3,[type]=@val4,[param1]=@val5,[param2]=@val6,[param3]=@val7,[creation_date]=@val8,[finish_date]=@val9,[complete]=@val10,[money]=@val11,[experience]=@val12,[min_views]=@val13,[min_subs]=@val14" + " WHERE " + LayerGenPrimaryKey + "=@val15";
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_channel) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_channel });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Id_youtuber) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_youtuber });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Type) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _type });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param1) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _param1 });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param2) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _param2 });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Param3) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _param3 });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Creation_date) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _creation_date });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Finish_date) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _finish_date });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Complete) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _complete });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Money) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _money });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Experience) ? new SqliteParameter("@val12", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Double) { Value = _experience });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Min_views) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = _min_views });
                    cmd.Parameters.Add(IsNull(DAO.Story.Fields.Min_subs) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _min_subs });
                    // The WHERE value is the recorded key, so an Id changed through the protected
                    // setter still updates the originally loaded row.
                    cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);
                    // The concurrency comparison runs before execution and outside the inner try.
                    // OutOfSyncException therefore propagates unwrapped and the row is left
                    // unchanged, while the finally block still disposes the command.
                    if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException("story: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();

                        // After the write, the current Id becomes the recorded key and the
                        // snapshot is retaken from the saved values.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Disk-full errors are handled as in the insert path, and the object then
                        // stays dirty.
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
                    if (cmd != null) cmd.Dispose();
                }
            }
        }
		#endregion

	    /// <summary>
	    /// Returns all rows of the story table in a DataTable, and each row can feed the DataRow
	    /// constructors.
	    /// </summary>
	    internal static DataTable GetAll()
	    {
            return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
	    }
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var counter = 0;
            var paramSuffix = 1;
            var parameters = new Dictionary<string, string>();
            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string) //if string
                {
                    // Replacing the quoted form first removes the quotes around the placeholder,
                    // so the parameter is not read as a string literal.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + paramSuffix); //remove single quotes
                    sql = sql.Replace("{" + counter + "}", "@val" + paramSuffix);
                    parameters.Add("@val" + paramSuffix, sqlParam.ToString());
                    paramSuffix++;
                }
                else
                    sql = sql.Replace("{" + counter + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
                // counter tracks the argument index for every type, while paramSuffix increases
                // only for strings.
                counter++;
            }

	        // This method is static, so it fetches the connection string itself rather than using
	        // an instance field.
	        var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach( var key in parameters.Keys)
                    cmd.Parameters.AddWithValue(key, parameters[key]);
                try
                {
                    using (var adp = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            adp.SelectCommand = cmd;
                            adp.Fill(ds);
                            // Returns the first table filled by the adapter. If none was filled,
                            // the method returns null below.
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
            return null;
        }



        /// <summary>
        /// Builds a 120-byte image from the fifteen values, 8 bytes each in declaration order: Id
        /// at 0–7, Id_savegame at 8–15, and so on up to Experience at 96–103, Min_views at 104–111
        /// and Min_subs at 112–119. Null flags are not encoded, so a null-flagged field contributes
        /// its stored value.
        /// </summary>
        private byte[] GetSerializedObject(Story cls)
        {
            var idBytes = ObjectToByteArray(cls.Id);
            var id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
            var id_channelBytes = ObjectToByteArray(cls.Id_channel);
            var id_youtuberBytes = ObjectToByteArray(cls.Id_youtuber);
            var typeBytes = ObjectToByteArray(cls.Type);
            var param1Bytes = ObjectToByteArray(cls.Param1);
            var param2Bytes = ObjectToByteArray(cls.Param2);
            var param3Bytes = ObjectToByteArray(cls.Param3);
            var creation_dateBytes = ObjectToByteArray(cls.Creation_date);
            var finish_dateBytes = ObjectToByteArray(cls.Finish_date);
            var completeBytes = ObjectToByteArray(cls.Complete);
            var moneyBytes = ObjectToByteArray(cls.Money);
            var experienceBytes = ObjectToByteArray(cls.Experience);
            var min_viewsBytes = ObjectToByteArray(cls.Min_views);
            var min_subsBytes = ObjectToByteArray(cls.Min_subs);

            // Each value encodes to 8 bytes, so the total is 15 × 8 = 120 bytes.
            var result = new byte[idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length + completeBytes.Length + moneyBytes.Length + experienceBytes.Length + min_viewsBytes.Length + min_subsBytes.Length];
            Array.Copy(idBytes, 0, result, 0, idBytes.Length);
            Array.Copy(id_savegameBytes, 0, result, 0 + idBytes.Length, id_savegameBytes.Length);
            Array.Copy(id_channelBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length, id_channelBytes.Length);
            Array.Copy(id_youtuberBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length, id_youtuberBytes.Length);
            Array.Copy(typeBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length, typeBytes.Length);
            Array.Copy(param1Bytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length, param1Bytes.Length);
            Array.Copy(param2Bytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length, param2Bytes.Length);
            Array.Copy(param3Bytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length, param3Bytes.Length);
            Array.Copy(creation_dateBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length, creation_dateBytes.Length);
            Array.Copy(finish_dateBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length, finish_dateBytes.Length);
            Array.Copy(completeBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length, completeBytes.Length);
            Array.Copy(moneyBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length + completeBytes.Length, moneyBytes.Length);
            // Experience occupies bytes 96–103, the sum of twelve preceding 8-byte values.
            Array.Copy(experienceBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length + completeBytes.Length + moneyBytes.Length, experienceBytes.Length);
            Array.Copy(min_viewsBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length + completeBytes.Length + moneyBytes.Length + experienceBytes.Length, min_viewsBytes.Length);
            Array.Copy(min_subsBytes, 0, result, 0 + idBytes.Length + id_savegameBytes.Length + id_channelBytes.Length + id_youtuberBytes.Length + typeBytes.Length + param1Bytes.Length + param2Bytes.Length + param3Bytes.Length + creation_dateBytes.Length + finish_dateBytes.Length + completeBytes.Length + moneyBytes.Length + experienceBytes.Length + min_viewsBytes.Length, min_subsBytes.Length);
            return result;

        }

        /// <summary>
        /// Builds a DAO.Story from the current Id and compares its serialization with the stored
        /// snapshot. It returns false on any length or byte difference, and Save then throws
        /// OutOfSyncException before writing.
        /// </summary>
        protected bool IsDataEqual()
        {
            var newStoryData = new DAO.Story(Id);
            var arrayOne = _concurrencyArray;
            var arrayTwo = GetSerializedObject(newStoryData);
            // Both images come from the same fifteen fixed-size encodings, so the lengths always
            // match and the byte loop decides the result.
            if (arrayOne.Length != arrayTwo.Length)
            {
                return false;
            }
            for (var i = 0; i < arrayOne.Length; i++)
            {
                if (arrayOne[i] != arrayTwo[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Turns one value into bytes with BitConverter in the machine's byte order. Null gives an
        /// empty array, a double gives its 8-byte IEEE form, and anything else goes through
        /// Convert.ToInt64 to 8 bytes.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            // The double test must come before Convert.ToInt64, which would round Experience to a
            // whole number and hide fractional changes.
            if (obj is double)
                return BitConverter.GetBytes((double)obj);
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
    }
}
