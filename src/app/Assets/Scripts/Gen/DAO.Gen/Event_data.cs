/*
 * Maps one row of the SQLite table event_data to an object holding an integer id and 24 data
 * columns, and loads, inserts, updates and deletes that row. An instance is loaded by id (whole
 * row or a chosen set of columns), filled from a DataRow, or created empty for insertion. Public
 * setters mark the object dirty and record in _nullDictionary whether each field holds a value,
 * and Save later turns flagged fields into NULL parameters. Save picks INSERT or UPDATE from
 * _isUpdate and refuses partly loaded objects unless forced. When a ConcurrencyOptions value other
 * than Ignore is set, each load and write keeps a byte snapshot of all values, and an UPDATE first
 * re-reads the row and stops with OutOfSyncException if its bytes differ. The static GetAll and
 * GetBySqlStatement return DataTables for bulk queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using DAOData;
using UnityEngine;
using System.Text;
using Fields = DAO.Event_data.Fields;
using ConcurrencyOptions = DAO.Event_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract, with only protected constructors, so instances come from a derived type;
    /// IsDataEqual creates a DAO.Event_data with an id to re-read a row and passes it where this
    /// type is expected.
    /// </summary>
    [System.Serializable]
    public abstract class Event_data
    {
        #region Table Name
        protected const string LayerGenTableName = "event_data";
        /// <summary>
        /// Square brackets are SQLite's identifier quoting; the SQL strings in this class spell
        /// [event_data] out directly, so renaming the table means changing those strings as well as
        /// this constant.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        #endregion

        #region Table's Fields
        private const string LayerGenFieldNames = "[cost_base],[dresscode],[dresscode_color],[energy_per_hour],[enum_channel_type],[fame_max],[fixed_day],[goal_promotion],[goal_relation],[hunger_per_hour],[level_req],[min_relation],[motivation_per_hour],[name_literal],[name_num_literals],[num_friends],[percent_professional],[regenerate],[social_per_hour],[time],[type],[weight_dresscode],[weight_promotion],[weight_relation]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24";
        #endregion

        #region Table's Primary Key
        /// <summary>
        /// Column name of the key; Get reads the id from the reader under this name, and
        /// _internalNameDictionary maps Fields.Id to it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        #endregion

        #region Private Data Members
        /// <summary>
        /// Mirrors the row's key; set from the database on load and from last_insert_rowid() after
        /// an INSERT.
        /// </summary>
        private long _id;
        private long _type;
        private long _cost_base;
        private long _num_friends;
        private long _min_relation;
        private long _dresscode;
        /// <summary>
        /// The five per-hour and time values are floats; everything else except _name_literal is a
        /// long, which matters for the byte sizes in GetSerializedObject.
        /// </summary>
        private float _energy_per_hour;
        private float _hunger_per_hour;
        private float _social_per_hour;
        private float _motivation_per_hour;
        private long _level_req;
        private float _time;
        private long _fixed_day;
        private long _dresscode_color;
        private long _fame_max;
        private long _weight_dresscode;
        private long _weight_relation;
        private long _weight_promotion;
        private long _goal_relation;
        private long _goal_promotion;
        private long _enum_channel_type;
        private long _percent_professional;
        /// <summary>
        /// The only reference-typed column; the Name_literal setter flags the field as null when it
        /// is given null.
        /// </summary>
        private string _name_literal;
        private long _name_num_literals;
        private long _regenerate;
        /// <summary>
        /// Set by each setter and by SetNull; cleared after a load, after Delete and after a
        /// successful write. Save returns at once while it is false.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Copied from ConnectionString in each constructor; instance field initializers run before
        /// constructor bodies, so the source is already filled at that point.
        /// </summary>
        private readonly string _connectionString;
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Evaluated once per instance at creation, before any constructor body runs.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion
        #region Concurrency
        /// <summary>
        /// Chooses the Save path: false sends INSERT, true sends UPDATE. Load constructors set it
        /// true, a successful INSERT sets it true, and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only part of the row is held (a non-empty field list, or a DataRow missing a
        /// column); Save then throws ReadOnlyException unless forceSave is true.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken at the last load or write; left unset
        /// while concurrency is Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly, so only a constructor can change it; with Ignore no snapshot is taken and Save
        /// skips the out-of-sync check.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
        #endregion

        /// <summary>
        /// Per-field null flags. All start true, so a new object inserts NULL for every column the
        /// caller never set, whatever the backing field holds; Save reads them through IsNull to
        /// bind DBNull.Value instead of the field.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields,bool>()
        {
           {Fields.Id, true},
           {Fields.Type, true},
           {Fields.Cost_base, true},
           {Fields.Num_friends, true},
           {Fields.Min_relation, true},
           {Fields.Dresscode, true},
           {Fields.Energy_per_hour, true},
           {Fields.Hunger_per_hour, true},
           {Fields.Social_per_hour, true},
           {Fields.Motivation_per_hour, true},
           {Fields.Level_req, true},
           {Fields.Time, true},
           {Fields.Fixed_day, true},
           {Fields.Dresscode_color, true},
           {Fields.Fame_max, true},
           {Fields.Weight_dresscode, true},
           {Fields.Weight_relation, true},
           {Fields.Weight_promotion, true},
           {Fields.Goal_relation, true},
           {Fields.Goal_promotion, true},
           {Fields.Enum_channel_type, true},
           {Fields.Percent_professional, true},
           {Fields.Name_literal, true},
           {Fields.Name_num_literals, true},
           {Fields.Regenerate, true}
        };

        /// <summary>
        /// Column name for each Fields value; Fill and the partial Get build their lookups and
        /// select lists from it, so a key missing here would throw KeyNotFoundException there.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>()
        {
           {Fields.Id, LayerGenPrimaryKey},
           {Fields.Type, "type"},
           {Fields.Cost_base, "cost_base"},
           {Fields.Num_friends, "num_friends"},
           {Fields.Min_relation, "min_relation"},
           {Fields.Dresscode, "dresscode"},
           {Fields.Energy_per_hour, "energy_per_hour"},
           {Fields.Hunger_per_hour, "hunger_per_hour"},
           {Fields.Social_per_hour, "social_per_hour"},
           {Fields.Motivation_per_hour, "motivation_per_hour"},
           {Fields.Level_req, "level_req"},
           {Fields.Time, "time"},
           {Fields.Fixed_day, "fixed_day"},
           {Fields.Dresscode_color, "dresscode_color"},
           {Fields.Fame_max, "fame_max"},
           {Fields.Weight_dresscode, "weight_dresscode"},
           {Fields.Weight_relation, "weight_relation"},
           {Fields.Weight_promotion, "weight_promotion"},
           {Fields.Goal_relation, "goal_relation"},
           {Fields.Goal_promotion, "goal_promotion"},
           {Fields.Enum_channel_type, "enum_channel_type"},
           {Fields.Percent_professional, "percent_professional"},
           {Fields.Name_literal, "name_literal"},
           {Fields.Name_num_literals, "name_num_literals"},
           {Fields.Regenerate, "regenerate"}
		};
		
		/// <summary>
		/// New unsaved row: _isUpdate false makes the first Save an INSERT. _id is still 0 here, so
		/// _oldPrimaryKeyValue starts at 0 until the INSERT returns the real key.
		/// </summary>
		protected Event_data()
		{
			_isUpdate = false;
			this._connectionString = this.ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads every column of the row with this id. If no row matches, Get throws and the object
		/// is never returned. _oldPrimaryKeyValue is taken after Get so it holds the loaded key.
		/// </summary>
		protected Event_data(long id)
		{
            _isUpdate = true;
			this._connectionString = this.ConnectionString;
		    Get(id);
		    _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. Any non-empty list makes the object read-only,
        /// even one naming every field; a null or empty list loads all columns and leaves the
        /// object writable.
        /// </summary>
        protected Event_data(long id, List<Fields> fields)
		{
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = this.ConnectionString;
		    Get(id, fields);
		    _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from an already fetched DataRow. Fill goes through the setters, which
        /// mark the object dirty, so the flag is cleared afterwards to show nothing is pending.
        /// Fill itself may set _isReadOnly back to true if the row lacks a column.
        /// </summary>
        protected Event_data(DataRow dr)
        {
            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// New row with a concurrency mode; no snapshot exists until the first INSERT succeeds and
        /// takes one.
        /// </summary>
        protected Event_data(ConcurrencyOptions concurrency)
		{
            _concurrency = concurrency;
			_isUpdate = false;
			this._connectionString = this.ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// The mode is assigned before Get because Get checks it to decide whether to take the
		/// snapshot; swapping the two lines would load without one.
		/// </summary>
		protected Event_data(long id, ConcurrencyOptions concurrency)
		{
		    _concurrency = concurrency;
            _isUpdate = true;
			this._connectionString = this.ConnectionString;
		    Get(id);
		    _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the field-list constructor, with the mode set first so the partial load is
        /// snapshotted when concurrency is on.
        /// </summary>
        protected Event_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
		    _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = this.ConnectionString;
		    Get(id, fields);
		    _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the DataRow constructor; the mode is set before Fill because Fill takes the
        /// snapshot at its end.
        /// </summary>
        protected Event_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        #region Public Properties
        /// <summary>
        /// The setter is protected and, unlike the others, leaves the null flag alone, so Fill and
        /// Get clear Fields.Id themselves with UnsetNull.
        /// </summary>
        public virtual long Id
		{
			protected set
			{
                _id = value;
                _isDirty = true;
			}
			get {return _id;}
		} 
		
		/// <summary>
		/// Assigning any value, 0 included, clears the null flag, so Save writes that value rather
		/// than NULL; SetNull(Fields.Type) is the way back to NULL. The remaining long and float
		/// properties follow the same pattern.
		/// </summary>
		public virtual long Type
		{
			get {return _type;}
			set 
            { 
			    _type = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Type);
			}
		}
		
		public virtual long Cost_base
		{
			get {return _cost_base;}
			set 
            { 
			    _cost_base = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Cost_base);
			}
		}
		
		public virtual long Num_friends
		{
			get {return _num_friends;}
			set 
            { 
			    _num_friends = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Num_friends);
			}
		}
		
		public virtual long Min_relation
		{
			get {return _min_relation;}
			set 
            { 
			    _min_relation = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Min_relation);
			}
		}
		
		public virtual long Dresscode
		{
			get {return _dresscode;}
			set 
            { 
			    _dresscode = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Dresscode);
			}
		}
		
		/// <summary>
		/// Stored as float; Save binds it as DbType.Single.
		/// </summary>
		public virtual float Energy_per_hour
		{
			get {return _energy_per_hour;}
			set 
            { 
			    _energy_per_hour = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Energy_per_hour);
			}
		}
		
		public virtual float Hunger_per_hour
		{
			get {return _hunger_per_hour;}
			set 
            { 
			    _hunger_per_hour = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Hunger_per_hour);
			}
		}
		
		public virtual float Social_per_hour
		{
			get {return _social_per_hour;}
			set 
            { 
			    _social_per_hour = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Social_per_hour);
			}
		}
		
		public virtual float Motivation_per_hour
		{
			get {return _motivation_per_hour;}
			set 
            { 
			    _motivation_per_hour = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Motivation_per_hour);
			}
		}
		
		public virtual long Level_req
		{
			get {return _level_req;}
			set 
            { 
			    _level_req = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Level_req);
			}
		}
		
		/// <summary>
		/// Float like the per-hour values, bound as DbType.Single.
		/// </summary>
		public virtual float Time
		{
			get {return _time;}
			set 
            { 
			    _time = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Time);
			}
		}
		
		public virtual long Fixed_day
		{
			get {return _fixed_day;}
			set 
            { 
			    _fixed_day = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Fixed_day);
			}
		}
		
		public virtual long Dresscode_color
		{
			get {return _dresscode_color;}
			set 
            { 
			    _dresscode_color = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Dresscode_color);
			}
		}
		
		public virtual long Fame_max
		{
			get {return _fame_max;}
			set 
            { 
			    _fame_max = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Fame_max);
			}
		}
		
		public virtual long Weight_dresscode
		{
			get {return _weight_dresscode;}
			set 
            { 
			    _weight_dresscode = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Weight_dresscode);
			}
		}
		
		public virtual long Weight_relation
		{
			get {return _weight_relation;}
			set 
            { 
			    _weight_relation = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Weight_relation);
			}
		}
		
		public virtual long Weight_promotion
		{
			get {return _weight_promotion;}
			set 
            { 
			    _weight_promotion = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Weight_promotion);
			}
		}
		
		public virtual long Goal_relation
		{
			get {return _goal_relation;}
			set 
            { 
			    _goal_relation = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Goal_relation);
			}
		}
		
		public virtual long Goal_promotion
		{
			get {return _goal_promotion;}
			set 
            { 
			    _goal_promotion = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Goal_promotion);
			}
		}
		
		public virtual long Enum_channel_type
		{
			get {return _enum_channel_type;}
			set 
            { 
			    _enum_channel_type = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Enum_channel_type);
			}
		}
		
		public virtual long Percent_professional
		{
			get {return _percent_professional;}
			set 
            { 
			    _percent_professional = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Percent_professional);
			}
		}
		
		/// <summary>
		/// The one setter that can set a null flag itself: null flags the field so Save binds
		/// DBNull.Value, and a non-null string clears the flag.
		/// </summary>
		public virtual string Name_literal
		{
			get {return _name_literal;}
			set 
            { 
			    _name_literal = value; 
			    _isDirty = true;
			    if(value == null)
			    {
			        SetNull(Fields.Name_literal);
			    }
			    else
			    {
			        UnsetNull(Fields.Name_literal);
			    }
			}
		}
		
		public virtual long Name_num_literals
		{
			get {return _name_num_literals;}
			set 
            { 
			    _name_num_literals = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Name_num_literals);
			}
		}
		
		public virtual long Regenerate
		{
			get {return _regenerate;}
			set 
            { 
			    _regenerate = value; 
			    _isDirty = true;
			    UnsetNull(Fields.Regenerate);
			}
		}
		#endregion

        #region Fill by SqliteDataReader and DataRow
        /// <summary>
        /// Copies each of the 25 columns through its property setter with one pattern: a present
        /// non-null column sets the value and clears the flag, DBNull flags the field, and a
        /// missing column flags it and makes the object read-only. Example: a row from SELECT id,
        /// type loads those two fields and leaves _isReadOnly true. Long and string columns are
        /// unboxed with a direct cast, so they must hold exactly that CLR type; float columns go
        /// through Convert.ToSingle instead.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if(HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // The Id setter sets _isDirty; the DataRow constructors clear it after Fill
                    // returns.
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A missing column means only part of the row is held; a forced save would write
                // NULL for it, because its flag is set here, and read-only blocks that unless
                // forced.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if(HasField(_internalNameDictionary[Fields.Type], dr))
            {
                if(dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
                {
                    SetNull(Fields.Type);
                }
                else
                {
                    // The setter also clears the flag, so the UnsetNull that follows repeats that
                    // step.
                    Type = (long) dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }

            if(HasField(_internalNameDictionary[Fields.Cost_base], dr))
            {
                if(dr[_internalNameDictionary[Fields.Cost_base]] == DBNull.Value)
                {
                    SetNull(Fields.Cost_base);
                }
                else
                {
                    Cost_base = (long) dr[_internalNameDictionary[Fields.Cost_base]];
                    UnsetNull(Fields.Cost_base);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cost_base);
            }

            if(HasField(_internalNameDictionary[Fields.Num_friends], dr))
            {
                if(dr[_internalNameDictionary[Fields.Num_friends]] == DBNull.Value)
                {
                    SetNull(Fields.Num_friends);
                }
                else
                {
                    Num_friends = (long) dr[_internalNameDictionary[Fields.Num_friends]];
                    UnsetNull(Fields.Num_friends);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Num_friends);
            }

            if(HasField(_internalNameDictionary[Fields.Min_relation], dr))
            {
                if(dr[_internalNameDictionary[Fields.Min_relation]] == DBNull.Value)
                {
                    SetNull(Fields.Min_relation);
                }
                else
                {
                    Min_relation = (long) dr[_internalNameDictionary[Fields.Min_relation]];
                    UnsetNull(Fields.Min_relation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Min_relation);
            }

            if(HasField(_internalNameDictionary[Fields.Dresscode], dr))
            {
                if(dr[_internalNameDictionary[Fields.Dresscode]] == DBNull.Value)
                {
                    SetNull(Fields.Dresscode);
                }
                else
                {
                    Dresscode = (long) dr[_internalNameDictionary[Fields.Dresscode]];
                    UnsetNull(Fields.Dresscode);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Dresscode);
            }

            if(HasField(_internalNameDictionary[Fields.Energy_per_hour], dr))
            {
                if(dr[_internalNameDictionary[Fields.Energy_per_hour]] == DBNull.Value)
                {
                    SetNull(Fields.Energy_per_hour);
                }
                else
                {
                    // Convert.ToSingle accepts any numeric boxed type, e.g. a boxed double 0.25
                    // becomes 0.25f, where a direct (float) cast would need the boxed value to be
                    // a float already.
                    Energy_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Energy_per_hour]]);
                    UnsetNull(Fields.Energy_per_hour);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Energy_per_hour);
            }

            if(HasField(_internalNameDictionary[Fields.Hunger_per_hour], dr))
            {
                if(dr[_internalNameDictionary[Fields.Hunger_per_hour]] == DBNull.Value)
                {
                    SetNull(Fields.Hunger_per_hour);
                }
                else
                {
                    Hunger_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hunger_per_hour]]);
                    UnsetNull(Fields.Hunger_per_hour);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Hunger_per_hour);
            }

            if(HasField(_internalNameDictionary[Fields.Social_per_hour], dr))
            {
                if(dr[_internalNameDictionary[Fields.Social_per_hour]] == DBNull.Value)
                {
                    SetNull(Fields.Social_per_hour);
                }
                else
                {
                    Social_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Social_per_hour]]);
                    UnsetNull(Fields.Social_per_hour);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Social_per_hour);
            }

            if(HasField(_internalNameDictionary[Fields.Motivation_per_hour], dr))
            {
                if(dr[_internalNameDictionary[Fields.Motivation_per_hour]] == DBNull.Value)
                {
                    SetNull(Fields.Motivation_per_hour);
                }
                else
                {
                    Motivation_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Motivation_per_hour]]);
                    UnsetNull(Fields.Motivation_per_hour);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Motivation_per_hour);
            }

            if(HasField(_internalNameDictionary[Fields.Level_req], dr))
            {
                if(dr[_internalNameDictionary[Fields.Level_req]] == DBNull.Value)
                {
                    SetNull(Fields.Level_req);
                }
                else
                {
                    Level_req = (long) dr[_internalNameDictionary[Fields.Level_req]];
                    UnsetNull(Fields.Level_req);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Level_req);
            }

            if(HasField(_internalNameDictionary[Fields.Time], dr))
            {
                if(dr[_internalNameDictionary[Fields.Time]] == DBNull.Value)
                {
                    SetNull(Fields.Time);
                }
                else
                {
                    // Time is converted the same way as the per-hour floats.
                    Time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Time]]);
                    UnsetNull(Fields.Time);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Time);
            }

            if(HasField(_internalNameDictionary[Fields.Fixed_day], dr))
            {
                if(dr[_internalNameDictionary[Fields.Fixed_day]] == DBNull.Value)
                {
                    SetNull(Fields.Fixed_day);
                }
                else
                {
                    Fixed_day = (long) dr[_internalNameDictionary[Fields.Fixed_day]];
                    UnsetNull(Fields.Fixed_day);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Fixed_day);
            }

            if(HasField(_internalNameDictionary[Fields.Dresscode_color], dr))
            {
                if(dr[_internalNameDictionary[Fields.Dresscode_color]] == DBNull.Value)
                {
                    SetNull(Fields.Dresscode_color);
                }
                else
                {
                    Dresscode_color = (long) dr[_internalNameDictionary[Fields.Dresscode_color]];
                    UnsetNull(Fields.Dresscode_color);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Dresscode_color);
            }

            if(HasField(_internalNameDictionary[Fields.Fame_max], dr))
            {
                if(dr[_internalNameDictionary[Fields.Fame_max]] == DBNull.Value)
                {
                    SetNull(Fields.Fame_max);
                }
                else
                {
                    Fame_max = (long) dr[_internalNameDictionary[Fields.Fame_max]];
                    UnsetNull(Fields.Fame_max);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Fame_max);
            }

            if(HasField(_internalNameDictionary[Fields.Weight_dresscode], dr))
            {
                if(dr[_internalNameDictionary[Fields.Weight_dresscode]] == DBNull.Value)
                {
                    SetNull(Fields.Weight_dresscode);
                }
                else
                {
                    Weight_dresscode = (long) dr[_internalNameDictionary[Fields.Weight_dresscode]];
                    UnsetNull(Fields.Weight_dresscode);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Weight_dresscode);
            }

            if(HasField(_internalNameDictionary[Fields.Weight_relation], dr))
            {
                if(dr[_internalNameDictionary[Fields.Weight_relation]] == DBNull.Value)
                {
                    SetNull(Fields.Weight_relation);
                }
                else
                {
                    Weight_relation = (long) dr[_internalNameDictionary[Fields.Weight_relation]];
                    UnsetNull(Fields.Weight_relation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Weight_relation);
            }

            if(HasField(_internalNameDictionary[Fields.Weight_promotion], dr))
            {
                if(dr[_internalNameDictionary[Fields.Weight_promotion]] == DBNull.Value)
                {
                    SetNull(Fields.Weight_promotion);
                }
                else
                {
                    Weight_promotion = (long) dr[_internalNameDictionary[Fields.Weight_promotion]];
                    UnsetNull(Fields.Weight_promotion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Weight_promotion);
            }

            if(HasField(_internalNameDictionary[Fields.Goal_relation], dr))
            {
                if(dr[_internalNameDictionary[Fields.Goal_relation]] == DBNull.Value)
                {
                    SetNull(Fields.Goal_relation);
                }
                else
                {
                    Goal_relation = (long) dr[_internalNameDictionary[Fields.Goal_relation]];
                    UnsetNull(Fields.Goal_relation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Goal_relation);
            }

            if(HasField(_internalNameDictionary[Fields.Goal_promotion], dr))
            {
                if(dr[_internalNameDictionary[Fields.Goal_promotion]] == DBNull.Value)
                {
                    SetNull(Fields.Goal_promotion);
                }
                else
                {
                    Goal_promotion = (long) dr[_internalNameDictionary[Fields.Goal_promotion]];
                    UnsetNull(Fields.Goal_promotion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Goal_promotion);
            }

            if(HasField(_internalNameDictionary[Fields.Enum_channel_type], dr))
            {
                if(dr[_internalNameDictionary[Fields.Enum_channel_type]] == DBNull.Value)
                {
                    SetNull(Fields.Enum_channel_type);
                }
                else
                {
                    Enum_channel_type = (long) dr[_internalNameDictionary[Fields.Enum_channel_type]];
                    UnsetNull(Fields.Enum_channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Enum_channel_type);
            }

            if(HasField(_internalNameDictionary[Fields.Percent_professional], dr))
            {
                if(dr[_internalNameDictionary[Fields.Percent_professional]] == DBNull.Value)
                {
                    SetNull(Fields.Percent_professional);
                }
                else
                {
                    Percent_professional = (long) dr[_internalNameDictionary[Fields.Percent_professional]];
                    UnsetNull(Fields.Percent_professional);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Percent_professional);
            }

            if(HasField(_internalNameDictionary[Fields.Name_literal], dr))
            {
                if(dr[_internalNameDictionary[Fields.Name_literal]] == DBNull.Value)
                {
                    SetNull(Fields.Name_literal);
                }
                else
                {
                    // Direct cast: the column must arrive as a string.
                    Name_literal = (string) dr[_internalNameDictionary[Fields.Name_literal]];
                    UnsetNull(Fields.Name_literal);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name_literal);
            }

            if(HasField(_internalNameDictionary[Fields.Name_num_literals], dr))
            {
                if(dr[_internalNameDictionary[Fields.Name_num_literals]] == DBNull.Value)
                {
                    SetNull(Fields.Name_num_literals);
                }
                else
                {
                    Name_num_literals = (long) dr[_internalNameDictionary[Fields.Name_num_literals]];
                    UnsetNull(Fields.Name_num_literals);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name_num_literals);
            }

            if(HasField(_internalNameDictionary[Fields.Regenerate], dr))
            {
                if(dr[_internalNameDictionary[Fields.Regenerate]] == DBNull.Value)
                {
                    SetNull(Fields.Regenerate);
                }
                else
                {
                    Regenerate = (long) dr[_internalNameDictionary[Fields.Regenerate]];
                    UnsetNull(Fields.Regenerate);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Regenerate);
            }

            if(_concurrency != ConcurrencyOptions.Ignore)
            {
#pragma warning disable 219
                Event_data cls_Event_data = this;
                _concurrencyArray = GetSerializedObject(cls_Event_data);
#pragma warning restore 219
            }
        }

        #region Check for Field Function
        /// <summary>
        /// Linear scan over the reader's columns comparing names with ==, which is ordinal and
        /// case-sensitive, so a column named TYPE would not match type.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if(reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Asks the row's table schema instead of scanning values.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        #endregion

        #endregion

        #region Get and Save
        /// <summary>
        /// Runs a SELECT for one id and copies its columns into the object through the setters. A
        /// null or empty field list selects every column; otherwise id comes first, then the listed
        /// columns, e.g. {Type, Time} and id 42 give SELECT [id],[type],[time] FROM [event_data]
        /// WHERE id=42. Columns that were not selected, or are NULL in the row, are flagged null.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // Seeded with the key column so the key read inside the loop always finds it in the
            // partial form.
            string strSelected = "[id],";
            if(fields == null)
            {
                strSelected = "*";
            }
            else if(fields.Count == 0)
            {
                strSelected = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    // Each name is followed by a comma that TrimEnd removes afterwards; a field
                    // listed twice, or Fields.Id in the list, puts that column in the select
                    // twice.
                    strSelected = strSelected + "[" + _internalNameDictionary[field]  + "],";
                }
                strSelected = strSelected.TrimEnd(',');
            }

            // id is a long, so the concatenated text is a plain integer such as 42 or -3.
            string sqlCommand = "SELECT " + strSelected + " FROM [event_data] WHERE id=" + id;

            // The connection comes from SingletonConnection and is not closed or disposed here;
            // only the command is wrapped in using.
            SqliteConnection sql_cnn = SingletonConnection.getConnection(_connectionString);

            using(SqliteCommand sql_cmd = new SqliteCommand())
            {
                sql_cmd.CommandType = CommandType.Text;
                sql_cmd.CommandText = sqlCommand;
                sql_cmd.Connection = sql_cnn;
                try
                {
                    using (SqliteDataReader reader = sql_cmd.ExecuteReader())
                    {
                        // A missing row throws RowNotFoundException, but the catch below wraps it,
                        // so callers receive an Exception whose InnerException is the
                        // RowNotFoundException.
                        if (!reader.HasRows)
                        {
                            throw new RowNotFoundException("event_data: Could not find row with id of " + id);
                        }
                        // The WHERE clause matches on id, so one row is expected; if several came
                        // back, each would overwrite the fields and the last would win.
                        while (reader.Read())
                        {
                                        {
                                            // Read without a HasField check because both forms of
                                            // the select include id.
                                            Id = (long) reader[LayerGenPrimaryKey];
                                            UnsetNull(Fields.Id);
                                        }
                                        // A column is applied only when it was selected and is not
                                        // NULL; otherwise its flag is set and the in-memory value
                                        // stays as it was, so unselected fields keep their old
                                        // values but are treated as NULL.
                                        if(HasField("type", reader) && !reader.IsDBNull(reader.GetOrdinal("type")))
                                        {
                                            Type = (long) reader["type"];
                                            UnsetNull(Fields.Type);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Type);
                                        }
                                        if(HasField("cost_base", reader) && !reader.IsDBNull(reader.GetOrdinal("cost_base")))
                                        {
                                            Cost_base = (long) reader["cost_base"];
                                            UnsetNull(Fields.Cost_base);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Cost_base);
                                        }
                                        if(HasField("num_friends", reader) && !reader.IsDBNull(reader.GetOrdinal("num_friends")))
                                        {
                                            Num_friends = (long) reader["num_friends"];
                                            UnsetNull(Fields.Num_friends);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Num_friends);
                                        }
                                        if(HasField("min_relation", reader) && !reader.IsDBNull(reader.GetOrdinal("min_relation")))
                                        {
                                            Min_relation = (long) reader["min_relation"];
                                            UnsetNull(Fields.Min_relation);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Min_relation);
                                        }
                                        if(HasField("dresscode", reader) && !reader.IsDBNull(reader.GetOrdinal("dresscode")))
                                        {
                                            Dresscode = (long) reader["dresscode"];
                                            UnsetNull(Fields.Dresscode);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Dresscode);
                                        }
                                        if(HasField("energy_per_hour", reader) && !reader.IsDBNull(reader.GetOrdinal("energy_per_hour")))
                                        {
                                            // Direct unboxing: the reader must return a boxed
                                            // float for this column, or the cast throws and the
                                            // catch below wraps it.
                                            Energy_per_hour = (float) reader["energy_per_hour"];
                                            UnsetNull(Fields.Energy_per_hour);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Energy_per_hour);
                                        }
                                        if(HasField("hunger_per_hour", reader) && !reader.IsDBNull(reader.GetOrdinal("hunger_per_hour")))
                                        {
                                            Hunger_per_hour = (float) reader["hunger_per_hour"];
                                            UnsetNull(Fields.Hunger_per_hour);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Hunger_per_hour);
                                        }
                                        if(HasField("social_per_hour", reader) && !reader.IsDBNull(reader.GetOrdinal("social_per_hour")))
                                        {
                                            Social_per_hour = (float) reader["social_per_hour"];
                                            UnsetNull(Fields.Social_per_hour);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Social_per_hour);
                                        }
                                        if(HasField("motivation_per_hour", reader) && !reader.IsDBNull(reader.GetOrdinal("motivation_per_hour")))
                                        {
                                            Motivation_per_hour = (float) reader["motivation_per_hour"];
                                            UnsetNull(Fields.Motivation_per_hour);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Motivation_per_hour);
                                        }
                                        if(HasField("level_req", reader) && !reader.IsDBNull(reader.GetOrdinal("level_req")))
                                        {
                                            Level_req = (long) reader["level_req"];
                                            UnsetNull(Fields.Level_req);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Level_req);
                                        }
                                        if(HasField("time", reader) && !reader.IsDBNull(reader.GetOrdinal("time")))
                                        {
                                            Time = (float) reader["time"];
                                            UnsetNull(Fields.Time);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Time);
                                        }
                                        if(HasField("fixed_day", reader) && !reader.IsDBNull(reader.GetOrdinal("fixed_day")))
                                        {
                                            Fixed_day = (long) reader["fixed_day"];
                                            UnsetNull(Fields.Fixed_day);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Fixed_day);
                                        }
                                        if(HasField("dresscode_color", reader) && !reader.IsDBNull(reader.GetOrdinal("dresscode_color")))
                                        {
                                            Dresscode_color = (long) reader["dresscode_color"];
                                            UnsetNull(Fields.Dresscode_color);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Dresscode_color);
                                        }
                                        if(HasField("fame_max", reader) && !reader.IsDBNull(reader.GetOrdinal("fame_max")))
                                        {
                                            Fame_max = (long) reader["fame_max"];
                                            UnsetNull(Fields.Fame_max);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Fame_max);
                                        }
                                        if(HasField("weight_dresscode", reader) && !reader.IsDBNull(reader.GetOrdinal("weight_dresscode")))
                                        {
                                            Weight_dresscode = (long) reader["weight_dresscode"];
                                            UnsetNull(Fields.Weight_dresscode);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Weight_dresscode);
                                        }
                                        if(HasField("weight_relation", reader) && !reader.IsDBNull(reader.GetOrdinal("weight_relation")))
                                        {
                                            Weight_relation = (long) reader["weight_relation"];
                                            UnsetNull(Fields.Weight_relation);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Weight_relation);
                                        }
                                        if(HasField("weight_promotion", reader) && !reader.IsDBNull(reader.GetOrdinal("weight_promotion")))
                                        {
                                            Weight_promotion = (long) reader["weight_promotion"];
                                            UnsetNull(Fields.Weight_promotion);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Weight_promotion);
                                        }
                                        if(HasField("goal_relation", reader) && !reader.IsDBNull(reader.GetOrdinal("goal_relation")))
                                        {
                                            Goal_relation = (long) reader["goal_relation"];
                                            UnsetNull(Fields.Goal_relation);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Goal_relation);
                                        }
                                        if(HasField("goal_promotion", reader) && !reader.IsDBNull(reader.GetOrdinal("goal_promotion")))
                                        {
                                            Goal_promotion = (long) reader["goal_promotion"];
                                            UnsetNull(Fields.Goal_promotion);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Goal_promotion);
                                        }
                                        if(HasField("enum_channel_type", reader) && !reader.IsDBNull(reader.GetOrdinal("enum_channel_type")))
                                        {
                                            Enum_channel_type = (long) reader["enum_channel_type"];
                                            UnsetNull(Fields.Enum_channel_type);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Enum_channel_type);
                                        }
                                        if(HasField("percent_professional", reader) && !reader.IsDBNull(reader.GetOrdinal("percent_professional")))
                                        {
                                            Percent_professional = (long) reader["percent_professional"];
                                            UnsetNull(Fields.Percent_professional);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Percent_professional);
                                        }
                                        if(HasField("name_literal", reader) && !reader.IsDBNull(reader.GetOrdinal("name_literal")))
                                        {
                                            // Strings are cast directly; a NULL never reaches the
                                            // cast because IsDBNull is checked first.
                                            Name_literal = (string) reader["name_literal"];
                                            UnsetNull(Fields.Name_literal);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Name_literal);
                                        }
                                        if(HasField("name_num_literals", reader) && !reader.IsDBNull(reader.GetOrdinal("name_num_literals")))
                                        {
                                            Name_num_literals = (long) reader["name_num_literals"];
                                            UnsetNull(Fields.Name_num_literals);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Name_num_literals);
                                        }
                                        if(HasField("regenerate", reader) && !reader.IsDBNull(reader.GetOrdinal("regenerate")))
                                        {
                                            Regenerate = (long) reader["regenerate"];
                                            UnsetNull(Fields.Regenerate);
                                        }
                                        else
                                        {
                                            SetNull(Fields.Regenerate);
                                        }
                        }
                        // The snapshot is taken after the whole row has been copied, so it
                        // reflects every loaded value.
                        if(_concurrency != ConcurrencyOptions.Ignore)
                        {
                            #pragma warning disable 219
                            Event_data cls_Event_data = this;
                            _concurrencyArray = GetSerializedObject(cls_Event_data);
                            #pragma warning restore 219
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps every failure, including the not-found case, with the SQL text so the
                    // failing statement is visible in the error.
                    throw new Exception("SQL: " + sql_cmd.CommandText, ex);
                }
            }
            // The setters and SetNull marked the object dirty while copying; clearing here leaves
            // a freshly loaded object with nothing to save. An exception skips this line.
            _isDirty = false;
        }

        /// <summary>
        /// Full load: a null field list selects every column and keeps the object writable.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        #endregion

        #region Setting Null
        /// <summary>
        /// Clears only the flag; the setters set _isDirty themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Every Fields value is pre-seeded in the dictionary, so any of those keys returns a flag
        /// without throwing.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }
        #endregion

        /// <summary>
        /// Flags all 24 data fields as null but leaves their values and the id flag alone; used
        /// after Delete so that a later Save inserts NULL for any field not set again.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Cost_base] = true;
            _nullDictionary[Fields.Num_friends] = true;
            _nullDictionary[Fields.Min_relation] = true;
            _nullDictionary[Fields.Dresscode] = true;
            _nullDictionary[Fields.Energy_per_hour] = true;
            _nullDictionary[Fields.Hunger_per_hour] = true;
            _nullDictionary[Fields.Social_per_hour] = true;
            _nullDictionary[Fields.Motivation_per_hour] = true;
            _nullDictionary[Fields.Level_req] = true;
            _nullDictionary[Fields.Time] = true;
            _nullDictionary[Fields.Fixed_day] = true;
            _nullDictionary[Fields.Dresscode_color] = true;
            _nullDictionary[Fields.Fame_max] = true;
            _nullDictionary[Fields.Weight_dresscode] = true;
            _nullDictionary[Fields.Weight_relation] = true;
            _nullDictionary[Fields.Weight_promotion] = true;
            _nullDictionary[Fields.Goal_relation] = true;
            _nullDictionary[Fields.Goal_promotion] = true;
            _nullDictionary[Fields.Enum_channel_type] = true;
            _nullDictionary[Fields.Percent_professional] = true;
            _nullDictionary[Fields.Name_literal] = true;
            _nullDictionary[Fields.Name_num_literals] = true;
            _nullDictionary[Fields.Regenerate] = true;

            // _id is not cleared, so this keeps the key of the deleted row.
            _oldPrimaryKeyValue = _id;
        }

        #region Delete
        /// <summary>
        /// Deletes the row with the current _id, then returns the object to a new-row state: fields
        /// flagged null, not dirty, _isUpdate false. A Save right after does nothing because the
        /// object is clean; once a setter runs, Save inserts a new row under the key SQLite assigns
        /// rather than restoring the old one.
        /// </summary>
        public void Delete()
        {
            // The affected-row count from ExecuteNonQuery is not checked, so an id with no row
            // causes no error and the object is still reset.
            string sqlCommand = "DELETE FROM [event_data] WHERE [id]=" + _id;

            SqliteConnection sql_cnn = SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand sql_cmd = new SqliteCommand())
            {
                sql_cmd.Connection = sql_cnn;
                sql_cmd.CommandType = CommandType.Text;
                sql_cmd.CommandText = sqlCommand;
                
                try
                {
                    sql_cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sql_cmd.CommandText, ex);
                }
            }

            // Reached only if the DELETE succeeded; a failing command leaves the object's state
            // untouched.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// Normal save: a read-only object makes this throw.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// The checks run in a fixed order: a clean object returns first, so forceSave cannot make
        /// an unchanged object write; next comes the read-only guard; then _isUpdate chooses INSERT
        /// or UPDATE. Example: a new object with no setter called is clean, so Save inserts
        /// nothing.
        /// </summary>
        public void Save(bool forceSave)
        {
            if(!_isDirty)
            {
                return;
            }
            if(_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("event_data is in a read-only state because only partial fields have been loaded!");
            }
            
            if(!_isUpdate)
            {
                // Insert path, taken for new objects and after Delete.
                SqliteConnection sql_cnn = SingletonConnection.getConnection(_connectionString);

                using(SqliteCommand sql_cmd = new SqliteCommand())
                {
                    try
                    {
                        sql_cmd.Connection = sql_cnn;
                        sql_cmd.CommandType = CommandType.Text;
                        // Both statements go in one command; the code takes the key from the
                        // trailing SELECT last_insert_rowid() through ExecuteScalar. The id column
                        // is not listed, so SQLite assigns the key.
                        sql_cmd.CommandText = "INSERT INTO [event_data] ([cost_base],[dresscode],[dresscode_color],[energy_per_hour],[enum_channel_type],[fame_max],[fixed_day],[goal_promotion],[goal_relation],[hunger_per_hour],[level_req],[min_relation],[motivation_per_hour],[name_literal],[name_num_literals],[num_friends],[percent_professional],[regenerate],[social_per_hour],[time],[type],[weight_dresscode],[weight_promotion],[weight_relation]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24); SELECT last_insert_rowid();";
                        // Parameters go in @val1 to @val24 order; each binds DBNull.Value when its
                        // field is flagged null and the field value otherwise, typed Int64, Single
                        // or String to match the property.
                        sql_cmd.Parameters.Add(IsNull(Fields.Cost_base) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _cost_base});
                        sql_cmd.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _dresscode});
                        sql_cmd.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _dresscode_color});
                        sql_cmd.Parameters.Add(IsNull(Fields.Energy_per_hour) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _energy_per_hour});
                        sql_cmd.Parameters.Add(IsNull(Fields.Enum_channel_type) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _enum_channel_type});
                        sql_cmd.Parameters.Add(IsNull(Fields.Fame_max) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) {Value = _fame_max});
                        sql_cmd.Parameters.Add(IsNull(Fields.Fixed_day) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _fixed_day});
                        sql_cmd.Parameters.Add(IsNull(Fields.Goal_promotion) ? new SqliteParameter("@val8", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) {Value = _goal_promotion});
                        sql_cmd.Parameters.Add(IsNull(Fields.Goal_relation) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _goal_relation});
                        sql_cmd.Parameters.Add(IsNull(Fields.Hunger_per_hour) ? new SqliteParameter("@val10", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Single) {Value = _hunger_per_hour});
                        sql_cmd.Parameters.Add(IsNull(Fields.Level_req) ? new SqliteParameter("@val11", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Int64) {Value = _level_req});
                        sql_cmd.Parameters.Add(IsNull(Fields.Min_relation) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64) {Value = _min_relation});
                        sql_cmd.Parameters.Add(IsNull(Fields.Motivation_per_hour) ? new SqliteParameter("@val13", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single) {Value = _motivation_per_hour});
                        sql_cmd.Parameters.Add(IsNull(Fields.Name_literal) ? new SqliteParameter("@val14", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.String) {Value = _name_literal});
                        sql_cmd.Parameters.Add(IsNull(Fields.Name_num_literals) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Int64) {Value = _name_num_literals});
                        sql_cmd.Parameters.Add(IsNull(Fields.Num_friends) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Int64) {Value = _num_friends});
                        sql_cmd.Parameters.Add(IsNull(Fields.Percent_professional) ? new SqliteParameter("@val17", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Int64) {Value = _percent_professional});
                        sql_cmd.Parameters.Add(IsNull(Fields.Regenerate) ? new SqliteParameter("@val18", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Int64) {Value = _regenerate});
                        sql_cmd.Parameters.Add(IsNull(Fields.Social_per_hour) ? new SqliteParameter("@val19", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Single) {Value = _social_per_hour});
                        sql_cmd.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter("@val20", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", DbType.Single) {Value = _time});
                        sql_cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val21", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21", DbType.Int64) {Value = _type});
                        sql_cmd.Parameters.Add(IsNull(Fields.Weight_dresscode) ? new SqliteParameter("@val22", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val22", DbType.Int64) {Value = _weight_dresscode});
                        sql_cmd.Parameters.Add(IsNull(Fields.Weight_promotion) ? new SqliteParameter("@val23", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val23", DbType.Int64) {Value = _weight_promotion});
                        sql_cmd.Parameters.Add(IsNull(Fields.Weight_relation) ? new SqliteParameter("@val24", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24", DbType.Int64) {Value = _weight_relation});

                        // The (long) cast unboxes, so the scalar must arrive boxed as a long.
                        object objectId = sql_cmd.ExecuteScalar();
                        _id = (long) objectId;
                        // Key and mode change only after the INSERT succeeds; from now on Save
                        // issues UPDATEs keyed by this id.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is taken from the values just written, giving later
                            // UPDATEs a fresh baseline.
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" is passed to
                        // SqliteDatabase.HandleDiskFullException and nothing is rethrown here; the
                        // state lines above were skipped, so the object stays dirty and in insert
                        // mode and a later Save tries the INSERT again.
                        if(ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sql_cmd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                // Update path, taken for loaded objects and after a successful INSERT.
                SqliteConnection sql_cnn = SingletonConnection.getConnection(_connectionString);

                using(SqliteCommand sql_cmd = new SqliteCommand())
                {
                    sql_cmd.Connection = sql_cnn;
                    sql_cmd.CommandType = CommandType.Text;
                    // SET lists all 24 columns, so each column is written, changed or not, and
                    // flagged fields become NULL; WHERE uses @val25, the key from the last load or
                    // save.
                    sql_cmd.CommandText = "UPDATE [event_data] SET [cost_base]=@val1,[dresscode]=@val2,[dresscode_color]=@val3,[energy_per_hour]=@val4,[enum_channel_type]=@val5,[fame_max]=@val6,[fixed_day]=@val7,[goal_promotion]=@val8,[goal_relation]=@val9,[hunger_per_hour]=@val10,[level_req]=@val11,[min_relation]=@val12,[motivation_per_hour]=@val13,[name_literal]=@val14,[name_num_literals]=@val15,[num_friends]=@val16,[percent_professional]=@val17,[regenerate]=@val18,[social_per_hour]=@val19,[time]=@val20,[type]=@val21,[weight_dresscode]=@val22,[weight_promotion]=@val23,[weight_relation]=@val24 WHERE id=@val25";
                    sql_cmd.Parameters.Add(IsNull(Fields.Cost_base) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _cost_base});
                    sql_cmd.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _dresscode});
                    sql_cmd.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _dresscode_color});
                    sql_cmd.Parameters.Add(IsNull(Fields.Energy_per_hour) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _energy_per_hour});
                    sql_cmd.Parameters.Add(IsNull(Fields.Enum_channel_type) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _enum_channel_type});
                    sql_cmd.Parameters.Add(IsNull(Fields.Fame_max) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) {Value = _fame_max});
                    sql_cmd.Parameters.Add(IsNull(Fields.Fixed_day) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _fixed_day});
                    sql_cmd.Parameters.Add(IsNull(Fields.Goal_promotion) ? new SqliteParameter("@val8", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) {Value = _goal_promotion});
                    sql_cmd.Parameters.Add(IsNull(Fields.Goal_relation) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _goal_relation});
                    sql_cmd.Parameters.Add(IsNull(Fields.Hunger_per_hour) ? new SqliteParameter("@val10", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Single) {Value = _hunger_per_hour});
                    sql_cmd.Parameters.Add(IsNull(Fields.Level_req) ? new SqliteParameter("@val11", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Int64) {Value = _level_req});
                    sql_cmd.Parameters.Add(IsNull(Fields.Min_relation) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64) {Value = _min_relation});
                    sql_cmd.Parameters.Add(IsNull(Fields.Motivation_per_hour) ? new SqliteParameter("@val13", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single) {Value = _motivation_per_hour});
                    sql_cmd.Parameters.Add(IsNull(Fields.Name_literal) ? new SqliteParameter("@val14", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.String) {Value = _name_literal});
                    sql_cmd.Parameters.Add(IsNull(Fields.Name_num_literals) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Int64) {Value = _name_num_literals});
                    sql_cmd.Parameters.Add(IsNull(Fields.Num_friends) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Int64) {Value = _num_friends});
                    sql_cmd.Parameters.Add(IsNull(Fields.Percent_professional) ? new SqliteParameter("@val17", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Int64) {Value = _percent_professional});
                    sql_cmd.Parameters.Add(IsNull(Fields.Regenerate) ? new SqliteParameter("@val18", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Int64) {Value = _regenerate});
                    sql_cmd.Parameters.Add(IsNull(Fields.Social_per_hour) ? new SqliteParameter("@val19", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Single) {Value = _social_per_hour});
                    sql_cmd.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter("@val20", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", DbType.Single) {Value = _time});
                    sql_cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val21", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21", DbType.Int64) {Value = _type});
                    sql_cmd.Parameters.Add(IsNull(Fields.Weight_dresscode) ? new SqliteParameter("@val22", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val22", DbType.Int64) {Value = _weight_dresscode});
                    sql_cmd.Parameters.Add(IsNull(Fields.Weight_promotion) ? new SqliteParameter("@val23", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val23", DbType.Int64) {Value = _weight_promotion});
                    sql_cmd.Parameters.Add(IsNull(Fields.Weight_relation) ? new SqliteParameter("@val24", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24", DbType.Int64) {Value = _weight_relation});
                	// AddWithValue takes its type from the boxed long.
                	sql_cmd.Parameters.AddWithValue("@val25", _oldPrimaryKeyValue);
                    // The check runs before the try, so an OutOfSyncException reaches the caller
                    // unwrapped and nothing is written. IsDataEqual re-reads the row by Id and
                    // compares it with the snapshot.
                    if (_concurrency != ConcurrencyOptions.Ignore &&
                        !IsDataEqual())
                    {
                        throw new OutOfSyncException("event_data: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        sql_cmd.ExecuteNonQuery();
                        // The key and the snapshot move forward only after the UPDATE succeeds.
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
                        // Same disk-full handling as the insert path; the object stays dirty, so a
                        // later Save tries the UPDATE again.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sql_cmd.CommandText, ex);
                        }
                    }
                }
            }
        }
        #endregion

        #region Get Data
        /// <summary>
        /// Every row of the table as one DataTable, or null if the adapter produced no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [event_data]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            // i follows the argument position, j counts string arguments only, so for (5, "a",
            // "b") {1} becomes @val1 and {2} becomes @val2.
            int j = 1;
            Dictionary<string, string> dictTextParams = new Dictionary<string, string>();
            foreach (var param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first so '{1}' becomes @val1 and not '@val1',
                    // which SQLite would read as a literal string.
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    dictTextParams.Add("@val" + j, (string) param);
                    j += 1;
                }
                else
                {
                    // Invariant culture keeps the decimal point, e.g. 1.5 stays 1.5 under locales
                    // that would write 1,5.
                    sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                }
                i += 1;
            }

            // Static, so it fetches the connection string itself instead of using an instance
            // field.
            SqliteConnection sql_cnn = SingletonConnection.getConnection(Universal.GetConnectionString());

            using (SqliteCommand sql_cmd = new SqliteCommand())
            {
                sql_cmd.Connection = sql_cnn;
                sql_cmd.CommandType = CommandType.Text;
                sql_cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> param in dictTextParams)
                {
                    sql_cmd.Parameters.AddWithValue(param.Key, param.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet data = new DataSet())
                        {
                            adapter.SelectCommand = sql_cmd;
                            // Fill runs the select and creates one table per result set; only the
                            // first is returned.
                            adapter.Fill(data);

                            if (data.Tables.Count > 0)
                            {
                                return data.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sql_cmd.CommandText, ex);
                }
            }
            // Reached only when the adapter produced no table at all.
            return null;
        }
        #endregion

        #region Concurrency

        /// <summary>
        /// Concatenates the bytes of all 25 values, read through the virtual properties of cls, in
        /// a fixed order: 8 bytes per long, 4 per float, and the UTF-8 bytes of Name_literal, or
        /// none if it is null. With 19 longs and 5 floats the fixed part is 152 + 20 = 172 bytes,
        /// so a Name_literal of abc gives 175. Null flags are not included, so only values take
        /// part in the comparison.
        /// </summary>
        private byte[] GetSerializedObject(Event_data cls)
        {
            byte[] IdInBytes = ObjectToByteArray(cls.Id);
            byte[] TypeInBytes = ObjectToByteArray(cls.Type);
            byte[] Cost_baseInBytes = ObjectToByteArray(cls.Cost_base);
            byte[] Num_friendsInBytes = ObjectToByteArray(cls.Num_friends);
            byte[] Min_relationInBytes = ObjectToByteArray(cls.Min_relation);
            byte[] DresscodeInBytes = ObjectToByteArray(cls.Dresscode);
            byte[] Energy_per_hourInBytes = ObjectToByteArray(cls.Energy_per_hour);
            byte[] Hunger_per_hourInBytes = ObjectToByteArray(cls.Hunger_per_hour);
            byte[] Social_per_hourInBytes = ObjectToByteArray(cls.Social_per_hour);
            byte[] Motivation_per_hourInBytes = ObjectToByteArray(cls.Motivation_per_hour);
            byte[] Level_reqInBytes = ObjectToByteArray(cls.Level_req);
            byte[] TimeInBytes = ObjectToByteArray(cls.Time);
            byte[] Fixed_dayInBytes = ObjectToByteArray(cls.Fixed_day);
            byte[] Dresscode_colorInBytes = ObjectToByteArray(cls.Dresscode_color);
            byte[] Fame_maxInBytes = ObjectToByteArray(cls.Fame_max);
            byte[] Weight_dresscodeInBytes = ObjectToByteArray(cls.Weight_dresscode);
            byte[] Weight_relationInBytes = ObjectToByteArray(cls.Weight_relation);
            byte[] Weight_promotionInBytes = ObjectToByteArray(cls.Weight_promotion);
            byte[] Goal_relationInBytes = ObjectToByteArray(cls.Goal_relation);
            byte[] Goal_promotionInBytes = ObjectToByteArray(cls.Goal_promotion);
            byte[] Enum_channel_typeInBytes = ObjectToByteArray(cls.Enum_channel_type);
            byte[] Percent_professionalInBytes = ObjectToByteArray(cls.Percent_professional);
            byte[] Name_literalInBytes = ObjectToByteArray(cls.Name_literal);
            byte[] Name_num_literalsInBytes = ObjectToByteArray(cls.Name_num_literals);
            byte[] RegenerateInBytes = ObjectToByteArray(cls.Regenerate);

            // Total size is the sum of the parts, so the array is filled with no gaps or padding.
            byte[] bytes = new byte[IdInBytes.Length +
            TypeInBytes.Length +
            Cost_baseInBytes.Length +
            Num_friendsInBytes.Length +
            Min_relationInBytes.Length +
            DresscodeInBytes.Length +
            Energy_per_hourInBytes.Length +
            Hunger_per_hourInBytes.Length +
            Social_per_hourInBytes.Length +
            Motivation_per_hourInBytes.Length +
            Level_reqInBytes.Length +
            TimeInBytes.Length +
            Fixed_dayInBytes.Length +
            Dresscode_colorInBytes.Length +
            Fame_maxInBytes.Length +
            Weight_dresscodeInBytes.Length +
            Weight_relationInBytes.Length +
            Weight_promotionInBytes.Length +
            Goal_relationInBytes.Length +
            Goal_promotionInBytes.Length +
            Enum_channel_typeInBytes.Length +
            Percent_professionalInBytes.Length +
            Name_literalInBytes.Length +
            Name_num_literalsInBytes.Length +
            RegenerateInBytes.Length];
            // Each copy starts where the previous part ended: Id at 0, Type at 8, Energy_per_hour
            // at 48 after six longs, Level_req at 64 after four floats, Name_literal at 156,
            // Name_num_literals at 156 plus the string's byte length, and Regenerate at 164 plus
            // that length.
            System.Array.Copy(IdInBytes, 0, bytes, 0, IdInBytes.Length);
            System.Array.Copy(TypeInBytes, 0, bytes, 0 + IdInBytes.Length, TypeInBytes.Length);
            System.Array.Copy(Cost_baseInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length, Cost_baseInBytes.Length);
            System.Array.Copy(Num_friendsInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length, Num_friendsInBytes.Length);
            System.Array.Copy(Min_relationInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length, Min_relationInBytes.Length);
            System.Array.Copy(DresscodeInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length, DresscodeInBytes.Length);
            System.Array.Copy(Energy_per_hourInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length, Energy_per_hourInBytes.Length);
            System.Array.Copy(Hunger_per_hourInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length, Hunger_per_hourInBytes.Length);
            System.Array.Copy(Social_per_hourInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length, Social_per_hourInBytes.Length);
            System.Array.Copy(Motivation_per_hourInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length, Motivation_per_hourInBytes.Length);
            System.Array.Copy(Level_reqInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length, Level_reqInBytes.Length);
            System.Array.Copy(TimeInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length, TimeInBytes.Length);
            System.Array.Copy(Fixed_dayInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length, Fixed_dayInBytes.Length);
            System.Array.Copy(Dresscode_colorInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length, Dresscode_colorInBytes.Length);
            System.Array.Copy(Fame_maxInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length, Fame_maxInBytes.Length);
            System.Array.Copy(Weight_dresscodeInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length, Weight_dresscodeInBytes.Length);
            System.Array.Copy(Weight_relationInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length, Weight_relationInBytes.Length);
            System.Array.Copy(Weight_promotionInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length, Weight_promotionInBytes.Length);
            System.Array.Copy(Goal_relationInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length, Goal_relationInBytes.Length);
            System.Array.Copy(Goal_promotionInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length, Goal_promotionInBytes.Length);
            System.Array.Copy(Enum_channel_typeInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length + Goal_promotionInBytes.Length, Enum_channel_typeInBytes.Length);
            System.Array.Copy(Percent_professionalInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length + Goal_promotionInBytes.Length + Enum_channel_typeInBytes.Length, Percent_professionalInBytes.Length);
            System.Array.Copy(Name_literalInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length + Goal_promotionInBytes.Length + Enum_channel_typeInBytes.Length + Percent_professionalInBytes.Length, Name_literalInBytes.Length);
            System.Array.Copy(Name_num_literalsInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length + Goal_promotionInBytes.Length + Enum_channel_typeInBytes.Length + Percent_professionalInBytes.Length + Name_literalInBytes.Length, Name_num_literalsInBytes.Length);
            System.Array.Copy(RegenerateInBytes, 0, bytes, 0 + IdInBytes.Length + TypeInBytes.Length + Cost_baseInBytes.Length + Num_friendsInBytes.Length + Min_relationInBytes.Length + DresscodeInBytes.Length + Energy_per_hourInBytes.Length + Hunger_per_hourInBytes.Length + Social_per_hourInBytes.Length + Motivation_per_hourInBytes.Length + Level_reqInBytes.Length + TimeInBytes.Length + Fixed_dayInBytes.Length + Dresscode_colorInBytes.Length + Fame_maxInBytes.Length + Weight_dresscodeInBytes.Length + Weight_relationInBytes.Length + Weight_promotionInBytes.Length + Goal_relationInBytes.Length + Goal_promotionInBytes.Length + Enum_channel_typeInBytes.Length + Percent_professionalInBytes.Length + Name_literalInBytes.Length + Name_num_literalsInBytes.Length, RegenerateInBytes.Length);
            return(bytes);
        }

        /// <summary>
        /// Builds a DAO.Event_data for Id, which reads the row again, serializes it the same way
        /// and compares it with the stored snapshot; any difference in length or bytes returns
        /// false. Here freshObjectInBytes holds the snapshot from the last load or write, and
        /// cachedObjectInBytes the bytes of the row as it reads now.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Event_data cls_Fresh = new DAO.Event_data(Id);
            byte[] freshObjectInBytes = _concurrencyArray;
            byte[] cachedObjectInBytes = GetSerializedObject(cls_Fresh);
            // A length difference can come only from Name_literal, the one part of variable size,
            // e.g. abc against abcd.
            if (freshObjectInBytes.Length != cachedObjectInBytes.Length)
            {
                return false;
            }
            // Byte-by-byte comparison; the first differing byte ends the check.
            for (int i = 0; i < freshObjectInBytes.Length; i++)
            {
                if (freshObjectInBytes[i] != cachedObjectInBytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Values arrive boxed, so the long and float tests match the property types; BitConverter
        /// uses the machine's byte order, which matches for both snapshots because they are built
        /// in the same process. Anything else, here only strings, becomes the UTF-8 bytes of
        /// ToString, and null becomes an empty array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) {
            if (obj == null) {
                return new byte[0];
            }
            if (obj is long) {
                return BitConverter.GetBytes((long) obj);
            }
            if (obj is float) {
                return BitConverter.GetBytes((float) obj);
            }
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion
    }
}
