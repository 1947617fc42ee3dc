/*
 * Maps one row of the story_data SQLite table onto an object and back, and offers static queries
 * that return DataTables. A constructor starts a new unsaved object, loads a row by id through Get
 * (optionally only some columns), or copies a DataRow through Fill. Property setters then mark the
 * object dirty and keep a per-field null map in step. Save reads that null map to bind either NULL
 * or the field value, inserting when _isUpdate is false and otherwise updating the row keyed by
 * _oldPrimaryKeyValue. Delete removes the row and returns the object to insert mode. With a
 * concurrency option other than Ignore, each load or save stores a byte snapshot of all
 * properties, and Save refuses to update if a fresh copy of the row no longer matches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Fields = DAO.Story_data.Fields;
using ConcurrencyOptions = DAO.Story_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract    base class to file 'Story_data.cs'.
    /// This class does implement much of the generated
    /// method responsible for working with the properities in a table.
    /// This file is where you can regenerate this file and not have
    /// to worry about the extended partial class file becoming out of sync.
    /// </summary>
    [System.Serializable]
    abstract public class Story_data {
        /// <summary>
        /// The name of this table.
        /// </summary>
        protected const string LayerGenTableName = "story_data";

        /// <summary>
        /// The table name with the brackets [].
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[story_data]";

        /// <summary>
        /// All fields but the primary key separated by comma.
        /// </summary>
        private const string LayerGenFieldNames = "[can_repeat],[condition1_min_val],[condition1_type],[condition2_min_val],[condition2_type],[duration],[generate_random],[name],[param1],[param2],[param3],[paramstring1]";

        /// <summary>
        /// Field names seperated by comma but with variables like @val1,@val2 etc.
        /// </summary>
        private const string LayerGenValueNames  = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";

        /// <summary>
        /// The primary key name of the table.
        /// </summary>
        /// <remarks>
        /// If the table has composite primary key then this attribute will be null.
        /// </remarks>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Member variable for the Property Id
        /// </summary>
        private long _id;

        /// <summary>
        /// Member variable for the Property Name
        /// </summary>
        private string _name;

        /// <summary>
        /// Member variable for the Property Condition1_type
        /// </summary>
        private string _condition1_type;

        /// <summary>
        /// Member variable for the Property Condition1_min_val
        /// </summary>
        private long _condition1_min_val;

        /// <summary>
        /// Member variable for the Property Condition2_type
        /// </summary>
        private string _condition2_type;

        /// <summary>
        /// Member variable for the Property Condition2_min_val
        /// </summary>
        private long _condition2_min_val;

        /// <summary>
        /// Member variable for the Property Duration
        /// </summary>
        private float _duration;

        /// <summary>
        /// Member variable for the Property Generate_random
        /// </summary>
        private long _generate_random;

        /// <summary>
        /// Member variable for the Property Can_repeat
        /// </summary>
        private long _can_repeat;

        /// <summary>
        /// Member variable for the Property Param1
        /// </summary>
        private long _param1;

        /// <summary>
        /// Member variable for the Property Param2
        /// </summary>
        private long _param2;

        /// <summary>
        /// Member variable for the Property Param3
        /// </summary>
        private long _param3;

        /// <summary>
        /// Member variable for the Property Paramstring1
        /// </summary>
        private string _paramstring1;

		/// <summary>
		/// Raised by every property setter and by SetNull, and cleared by Get, by the DataRow
		/// constructors, by a successful Save and by Delete. Save returns at once while it is
		/// false.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Connection string passed to DAO.SingletonConnection.getConnection by Get, Delete and
		/// Save; the static GetBySqlStatement cannot see it and asks Universal again.
		/// </summary>
		private readonly string _connectionString;
        /// <summary>
        /// Instance field initializers run before any constructor body, so this already holds
        /// Universal's connection string when each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Chooses the Save branch: false issues an INSERT, true issues an UPDATE. It is true from
		/// the loading constructors or after a successful insert, and false again after Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either by a non-empty field list or by a DataRow
		/// lacking a column. Save then throws ReadOnlyException unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;

        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken after the last load or save; IsDataEqual
        /// compares a fresh copy of the row against it. It is never assigned while _concurrency is
        /// Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed per object at construction; any value other than Ignore turns on snapshotting and
        /// the out-of-sync check in Save.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// True means the field counts as NULL: Save binds DBNull for it whatever the backing field
        /// holds. Every field starts true, so on a new object each column whose property was never
        /// set is inserted as NULL.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name; Fill uses it to look up DataRow columns, and
        /// Get(long, List&lt;Fields&gt;) uses it to build the SELECT list.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// The UPDATE's SET list has no id column, so this value, not Id, decides which row an
        /// UPDATE writes to. It holds the id the object was loaded, inserted or last updated with.
        /// </summary>
        private long _oldPrimaryKeyValue;

		/// <summary>
        /// Base constructor for file Story_data.cs
		/// </summary>
		protected Story_data() {
			// Starts a new, unsaved object: _isUpdate false means the first Save inserts, and the
			// concurrency check is off.
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

			// All thirteen fields begin flagged null; the setters clear a flag as values are
			// assigned.
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				// Id maps to LayerGenPrimaryKey; every other entry is the column name that Fill
				// looks up in a DataRow and Get places in its SELECT list.
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			// _id still has its default of 0 here, so an unsaved object's old key is 0.
			_oldPrimaryKeyValue = _id;			
			
		}
        
		/// <summary>
		/// Loads every column of the row with this id into the object and puts it in update mode.
		/// </summary>
		protected Story_data(long id) {
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
                        _isDirty = false;
            _isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			// Get must run after both dictionaries exist, because it reads the null map and writes
			// to it through the setters and SetNull. Called before them, it would hit a null
			// dictionary and throw NullReferenceException.
			Get(id);			
			// Get has already set _id from the row, so the old key now matches the stored row.
			_oldPrimaryKeyValue = _id;			
			
		}

		/// <summary>
		/// Loads only the listed columns plus id; every unlisted column is flagged null.
		/// </summary>
		protected Story_data(long id, List<Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
                        _isDirty = false;
                        // A null or empty list reads all columns, so the object stays writable.
                        // Any listed subset makes it read-only, since Save would otherwise write
                        // NULL to every column that was not loaded.
                        _isReadOnly = fields != null && fields.Count>0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			Get(id, fields);			
			_oldPrimaryKeyValue = _id;			
			
		}

        
		/// <summary>
		/// Copies a row already in memory, for example one from the DataTable that
		/// GetBySqlStatement returns, without querying the database.
		/// </summary>
		protected Story_data(DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;			            
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			// Fill assigns through the property setters, which raise _isDirty. It may also set
			// _isReadOnly if the row lacks a column.
			Fill(dr);
			
			
			
			// Clears the dirty flag those setters raised, so an object copied from a row and left
			// unchanged is not written back by Save.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
        
		/// <summary>
		/// Same as the default constructor but with the given concurrency option; with anything but
		/// Ignore, the first snapshot is taken when the insert in Save succeeds.
		/// </summary>
		protected Story_data(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
            _isUpdate = false;
                        _isDirty = false;
            _isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			_oldPrimaryKeyValue = _id;			
			
		}
        
		/// <summary>
		/// Full load by id with the given concurrency option; Get takes the first snapshot when
		/// that option is not Ignore.
		/// </summary>
		protected Story_data(long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
            			_isDirty = false;				            
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			Get(id);			
			_oldPrimaryKeyValue = _id;			
			
		}

		/// <summary>
		/// Partial load with a concurrency option. The snapshot covers the partly loaded object, so
		/// unloaded string properties add no bytes and unloaded numbers add their default values.
		/// </summary>
		protected Story_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
            			_isDirty = false;			            
			_isReadOnly = fields != null && fields.Count>0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			Get(id, fields);			
			_oldPrimaryKeyValue = _id;			
			
		}

        
		/// <summary>
		/// DataRow copy with a concurrency option; Fill takes the snapshot at its end, before
		/// _isDirty is cleared here.
		/// </summary>
		protected Story_data(DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
            _isUpdate = true;			            
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary< Fields, bool >{
				{Fields.Id, true}, 				{Fields.Name, true}, 				{Fields.Condition1_type, true}, 				{Fields.Condition1_min_val, true}, 				{Fields.Condition2_type, true}, 				{Fields.Condition2_min_val, true}, 				{Fields.Duration, true}, 				{Fields.Generate_random, true}, 				{Fields.Can_repeat, true}, 				{Fields.Param1, true}, 				{Fields.Param2, true}, 				{Fields.Param3, true}, 				{Fields.Paramstring1, true}}; 
				_internalNameDictionary = new Dictionary<Fields, string >(){
				{Fields.Id, LayerGenPrimaryKey}, 				{Fields.Name, "name"}, 				{Fields.Condition1_type, "condition1_type"}, 				{Fields.Condition1_min_val, "condition1_min_val"}, 				{Fields.Condition2_type, "condition2_type"}, 				{Fields.Condition2_min_val, "condition2_min_val"}, 				{Fields.Duration, "duration"}, 				{Fields.Generate_random, "generate_random"}, 				{Fields.Can_repeat, "can_repeat"}, 				{Fields.Param1, "param1"}, 				{Fields.Param2, "param2"}, 				{Fields.Param3, "param3"}, 				{Fields.Paramstring1, "paramstring1"}};
			Fill(dr);			
			
			
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
        
		/// <summary>
		/// Primary key, readable by anyone but settable only by this class and its subclasses.
		/// </summary>
		public virtual long Id  {
			get {
				return _id;
			}
			// Unlike the other setters, this one leaves the null map alone, so Fill and Get call
			// UnsetNull(Fields.Id) themselves after assigning it.
			protected set {
				_id = value;
				_isDirty = true;
			}
		}
		
        /// <summary>
        /// String setters flag the field null when given null and clear the flag otherwise, so
        /// after this setter Save binds DBNull exactly when the value is null.
        /// </summary>
        virtual public string Name {
            get {
                return _name;
            }
            set {
				_name = value;
                _isDirty = true;
				if(value == null)
                {
                	SetNull(Fields.Name);
                }
                else 
                {
                	UnsetNull(Fields.Name);
                }
            }
        }
		
        virtual public string Condition1_type {
            get {
                return _condition1_type;
            }
            set {
				_condition1_type = value;
                _isDirty = true;
				if(value == null)
                {
                	SetNull(Fields.Condition1_type);
                }
                else 
                {
                	UnsetNull(Fields.Condition1_type);
                }
            }
        }
		
        /// <summary>
        /// Value-type setters always clear the null flag: once any value is assigned, including 0,
        /// Save writes it instead of NULL. Only SetNull(Fields.Condition1_min_val) can flag it null
        /// again.
        /// </summary>
        virtual public long Condition1_min_val {
            get {
                return _condition1_min_val;
            }
            set {
				_condition1_min_val = value;
                _isDirty = true;
				                	UnsetNull(Fields.Condition1_min_val);
            }
        }
		
        virtual public string Condition2_type {
            get {
                return _condition2_type;
            }
            set {
				_condition2_type = value;
                _isDirty = true;
				if(value == null)
                {
                	SetNull(Fields.Condition2_type);
                }
                else 
                {
                	UnsetNull(Fields.Condition2_type);
                }
            }
        }
		
        virtual public long Condition2_min_val {
            get {
                return _condition2_min_val;
            }
            set {
				_condition2_min_val = value;
                _isDirty = true;
				                	UnsetNull(Fields.Condition2_min_val);
            }
        }
		
        /// <summary>
        /// Stored as float and bound as DbType.Single; Fill and Get convert the column with
        /// Convert.ToSingle instead of a cast.
        /// </summary>
        virtual public float Duration {
            get {
                return _duration;
            }
            set {
				_duration = value;
                _isDirty = true;
				                	UnsetNull(Fields.Duration);
            }
        }
		
        virtual public long Generate_random {
            get {
                return _generate_random;
            }
            set {
				_generate_random = value;
                _isDirty = true;
				                	UnsetNull(Fields.Generate_random);
            }
        }
		
        virtual public long Can_repeat {
            get {
                return _can_repeat;
            }
            set {
				_can_repeat = value;
                _isDirty = true;
				                	UnsetNull(Fields.Can_repeat);
            }
        }
		
        virtual public long Param1 {
            get {
                return _param1;
            }
            set {
				_param1 = value;
                _isDirty = true;
				                	UnsetNull(Fields.Param1);
            }
        }
		
        virtual public long Param2 {
            get {
                return _param2;
            }
            set {
				_param2 = value;
                _isDirty = true;
				                	UnsetNull(Fields.Param2);
            }
        }
		
        virtual public long Param3 {
            get {
                return _param3;
            }
            set {
				_param3 = value;
                _isDirty = true;
				                	UnsetNull(Fields.Param3);
            }
        }
		
        virtual public string Paramstring1 {
            get {
                return _paramstring1;
            }
            set {
				_paramstring1 = value;
                _isDirty = true;
				if(value == null)
                {
                	SetNull(Fields.Paramstring1);
                }
                else 
                {
                	UnsetNull(Fields.Paramstring1);
                }
            }
        }
		
		/// <summary>
		/// Copies each column of the DataRow into the matching property. Each field falls into one
		/// of three cases. If the column is absent, the object becomes read-only and the field is
		/// flagged null. If the value is DBNull, the field is flagged null but the backing field
		/// keeps its previous value. Otherwise the value is assigned and the flag cleared. Columns
		/// of the row outside the thirteen mapped names are ignored.
		/// </summary>
		protected void Fill(DataRow dr){
        if(HasField(_internalNameDictionary[Fields.Id], dr)) {
            if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) {
                SetNull(Fields.Id);
            } else {
                // The cast unboxes, so it succeeds only when the column holds a boxed long; a
                // DataTable column typed as Int32 would throw InvalidCastException here.
                Id = (long)dr[_internalNameDictionary[Fields.Id]];
                UnsetNull(Fields.Id);
            }
        }
        else
        {
            // A row with only some columns, such as the result of SELECT id, name, cannot describe
            // the whole record, so Save will refuse to write unless forced.
            _isReadOnly = true;
            SetNull(Fields.Id);
        }		
        if(HasField(_internalNameDictionary[Fields.Name], dr)) {
            if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value) {
                SetNull(Fields.Name);
            } else {
                Name = (string)dr[_internalNameDictionary[Fields.Name]];
                UnsetNull(Fields.Name);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Name);
        }		
        if(HasField(_internalNameDictionary[Fields.Condition1_type], dr)) {
            if (dr[_internalNameDictionary[Fields.Condition1_type]] == DBNull.Value) {
                SetNull(Fields.Condition1_type);
            } else {
                Condition1_type = (string)dr[_internalNameDictionary[Fields.Condition1_type]];
                UnsetNull(Fields.Condition1_type);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Condition1_type);
        }		
        if(HasField(_internalNameDictionary[Fields.Condition1_min_val], dr)) {
            if (dr[_internalNameDictionary[Fields.Condition1_min_val]] == DBNull.Value) {
                SetNull(Fields.Condition1_min_val);
            } else {
                Condition1_min_val = (long)dr[_internalNameDictionary[Fields.Condition1_min_val]];
                UnsetNull(Fields.Condition1_min_val);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Condition1_min_val);
        }		
        if(HasField(_internalNameDictionary[Fields.Condition2_type], dr)) {
            if (dr[_internalNameDictionary[Fields.Condition2_type]] == DBNull.Value) {
                SetNull(Fields.Condition2_type);
            } else {
                Condition2_type = (string)dr[_internalNameDictionary[Fields.Condition2_type]];
                UnsetNull(Fields.Condition2_type);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Condition2_type);
        }		
        if(HasField(_internalNameDictionary[Fields.Condition2_min_val], dr)) {
            if (dr[_internalNameDictionary[Fields.Condition2_min_val]] == DBNull.Value) {
                SetNull(Fields.Condition2_min_val);
            } else {
                Condition2_min_val = (long)dr[_internalNameDictionary[Fields.Condition2_min_val]];
                UnsetNull(Fields.Condition2_min_val);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Condition2_min_val);
        }		
        if(HasField(_internalNameDictionary[Fields.Duration], dr)) {
            if (dr[_internalNameDictionary[Fields.Duration]] == DBNull.Value) {
                SetNull(Fields.Duration);
            } else {
                // Convert.ToSingle accepts any convertible number, such as a boxed double, whereas
                // an unboxing cast to float succeeds only on a boxed float.
                Duration = Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
                UnsetNull(Fields.Duration);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Duration);
        }		
        if(HasField(_internalNameDictionary[Fields.Generate_random], dr)) {
            if (dr[_internalNameDictionary[Fields.Generate_random]] == DBNull.Value) {
                SetNull(Fields.Generate_random);
            } else {
                Generate_random = (long)dr[_internalNameDictionary[Fields.Generate_random]];
                UnsetNull(Fields.Generate_random);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Generate_random);
        }		
        if(HasField(_internalNameDictionary[Fields.Can_repeat], dr)) {
            if (dr[_internalNameDictionary[Fields.Can_repeat]] == DBNull.Value) {
                SetNull(Fields.Can_repeat);
            } else {
                Can_repeat = (long)dr[_internalNameDictionary[Fields.Can_repeat]];
                UnsetNull(Fields.Can_repeat);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Can_repeat);
        }		
        if(HasField(_internalNameDictionary[Fields.Param1], dr)) {
            if (dr[_internalNameDictionary[Fields.Param1]] == DBNull.Value) {
                SetNull(Fields.Param1);
            } else {
                Param1 = (long)dr[_internalNameDictionary[Fields.Param1]];
                UnsetNull(Fields.Param1);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Param1);
        }		
        if(HasField(_internalNameDictionary[Fields.Param2], dr)) {
            if (dr[_internalNameDictionary[Fields.Param2]] == DBNull.Value) {
                SetNull(Fields.Param2);
            } else {
                Param2 = (long)dr[_internalNameDictionary[Fields.Param2]];
                UnsetNull(Fields.Param2);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Param2);
        }		
        if(HasField(_internalNameDictionary[Fields.Param3], dr)) {
            if (dr[_internalNameDictionary[Fields.Param3]] == DBNull.Value) {
                SetNull(Fields.Param3);
            } else {
                Param3 = (long)dr[_internalNameDictionary[Fields.Param3]];
                UnsetNull(Fields.Param3);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Param3);
        }		
        if(HasField(_internalNameDictionary[Fields.Paramstring1], dr)) {
            if (dr[_internalNameDictionary[Fields.Paramstring1]] == DBNull.Value) {
                SetNull(Fields.Paramstring1);
            } else {
                Paramstring1 = (string)dr[_internalNameDictionary[Fields.Paramstring1]];
                UnsetNull(Fields.Paramstring1);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(Fields.Paramstring1);
        }		
			
			// The snapshot is taken after every property is assigned, so it records the values
			// just read; the DataRow constructors clear _isDirty after this.
			if(_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
		}
        
		/// <summary>
		/// Case-sensitive linear scan of the reader's column names. Get calls it before GetOrdinal,
		/// which throws for a column that was not selected.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader){
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Checks the table's schema, not the row's values, so a column that is present but holds
		/// DBNull still counts as present.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row){
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Reads one row by id into this object. The SELECT list is "*" for a null or empty list,
		/// and otherwise id followed by the listed columns. Each property whose column was not
		/// selected or holds NULL is flagged null. Any failure, including a missing row, reaches
		/// the caller as an Exception whose message starts with "SQL: " followed by the query text.
		/// </summary>
		protected void Get(long id, List<Fields> fields) {
			// id is always selected because the read loop below reads it unconditionally.
			string selectSql = "[id],";
			if(fields == null || fields.Count == 0){
				// "*" can also bring in columns outside the map; the read loop only looks up the
				// mapped names, so extra columns are ignored.
				selectSql = "*";
			}
			else {
				foreach(Fields field in fields){
					selectSql += "[" + _internalNameDictionary[field] + "],";
				}
				
				// Example: fields {Name, Duration} build "[id],[name],[duration],", and TrimEnd
				// drops the final comma to give "[id],[name],[duration]".
				selectSql = selectSql.TrimEnd(',');
			}
            // id is a long, so only digits and an optional minus sign are concatenated into the
            // statement text.
            string sql = "SELECT " + selectSql + " FROM [story_data] WHERE id=" + id;
            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command and reader are.
            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqlComm = new SqliteCommand()) {
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sql;
                sqlComm.Connection = cn;

                try {
					using (SqliteDataReader r = sqlComm.ExecuteReader())
					{
                        // This exception is thrown inside the try block, so the catch below wraps
                        // it; callers see it as the InnerException of the "SQL: " Exception.
                        if(!r.HasRows) throw new DAO.RowNotFoundException("story_data: Could not find row with id of " + id);
                        while (r.Read()) {
						
                        	// The unboxing cast needs id to come back as a boxed long. The Id
                        	// setter does not touch the null map, hence the explicit UnsetNull.
                        	Id = (long)r[LayerGenPrimaryKey];
                        	UnsetNull(Fields.Id);
                        	// The && order matters: HasField is checked first because GetOrdinal
                        	// would throw for a column outside the SELECT list, which is the
                        	// normal case after a partial load.
                        	if(HasField("name", r) && !r.IsDBNull( r.GetOrdinal("name" ) ) ) {
                        		Name = (string)r["name"];
                        		UnsetNull(Fields.Name);
                        	}
                        	else {
                        		// Reached both for a NULL value and for an unselected column; in
                        		// either case _name keeps its previous value because the setter is
                        		// not called.
                        		SetNull(Fields.Name);
                        	}
                        	if(HasField("condition1_type", r) && !r.IsDBNull( r.GetOrdinal("condition1_type" ) ) ) {
                        		Condition1_type = (string)r["condition1_type"];
                        		UnsetNull(Fields.Condition1_type);
                        	}
                        	else {
                        		SetNull(Fields.Condition1_type);
                        	}
                        	if(HasField("condition1_min_val", r) && !r.IsDBNull( r.GetOrdinal("condition1_min_val" ) ) ) {
                        		Condition1_min_val = (long)r["condition1_min_val"];
                        		UnsetNull(Fields.Condition1_min_val);
                        	}
                        	else {
                        		SetNull(Fields.Condition1_min_val);
                        	}
                        	if(HasField("condition2_type", r) && !r.IsDBNull( r.GetOrdinal("condition2_type" ) ) ) {
                        		Condition2_type = (string)r["condition2_type"];
                        		UnsetNull(Fields.Condition2_type);
                        	}
                        	else {
                        		SetNull(Fields.Condition2_type);
                        	}
                        	if(HasField("condition2_min_val", r) && !r.IsDBNull( r.GetOrdinal("condition2_min_val" ) ) ) {
                        		Condition2_min_val = (long)r["condition2_min_val"];
                        		UnsetNull(Fields.Condition2_min_val);
                        	}
                        	else {
                        		SetNull(Fields.Condition2_min_val);
                        	}
                        	if(HasField("duration", r) && !r.IsDBNull( r.GetOrdinal("duration" ) ) ) {
                        		Duration = Convert.ToSingle(r["duration"]);
                        		UnsetNull(Fields.Duration);
                        	}
                        	else {
                        		SetNull(Fields.Duration);
                        	}
                        	if(HasField("generate_random", r) && !r.IsDBNull( r.GetOrdinal("generate_random" ) ) ) {
                        		Generate_random = (long)r["generate_random"];
                        		UnsetNull(Fields.Generate_random);
                        	}
                        	else {
                        		SetNull(Fields.Generate_random);
                        	}
                        	if(HasField("can_repeat", r) && !r.IsDBNull( r.GetOrdinal("can_repeat" ) ) ) {
                        		Can_repeat = (long)r["can_repeat"];
                        		UnsetNull(Fields.Can_repeat);
                        	}
                        	else {
                        		SetNull(Fields.Can_repeat);
                        	}
                        	if(HasField("param1", r) && !r.IsDBNull( r.GetOrdinal("param1" ) ) ) {
                        		Param1 = (long)r["param1"];
                        		UnsetNull(Fields.Param1);
                        	}
                        	else {
                        		SetNull(Fields.Param1);
                        	}
                        	if(HasField("param2", r) && !r.IsDBNull( r.GetOrdinal("param2" ) ) ) {
                        		Param2 = (long)r["param2"];
                        		UnsetNull(Fields.Param2);
                        	}
                        	else {
                        		SetNull(Fields.Param2);
                        	}
                        	if(HasField("param3", r) && !r.IsDBNull( r.GetOrdinal("param3" ) ) ) {
                        		Param3 = (long)r["param3"];
                        		UnsetNull(Fields.Param3);
                        	}
                        	else {
                        		SetNull(Fields.Param3);
                        	}
                        	if(HasField("paramstring1", r) && !r.IsDBNull( r.GetOrdinal("paramstring1" ) ) ) {
                        		Paramstring1 = (string)r["paramstring1"];
                        		UnsetNull(Fields.Paramstring1);
                        	}
                        	else {
                        		SetNull(Fields.Paramstring1);
                        	}
						}

                        // The setters above raised _isDirty; clearing it makes the freshly loaded
                        // state count as saved.
                        _isDirty = false;
                        // Snapshot of the values just read, which IsDataEqual compares against
                        // during the next Save.
                        if(_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
                    }
                } catch (Exception sqlExc) {
                    // Any exception from the block is wrapped with the SQL text, including
                    // RowNotFoundException and an InvalidCastException from the casts above.
                    throw new Exception("SQL: " + sqlComm.CommandText, sqlExc);
                } 
            }
		}
		
		/// <summary>
		/// Full load: a null field list selects every column.
		/// </summary>
		private void Get(long id) {
            Get(id, null); 
		}
		
        /// <summary>
        /// Clears a null flag without touching _isDirty; every setter that calls it has already
        /// raised the flag.
        /// </summary>
        private void UnsetNull(Fields field){
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Flags the field as NULL for the next Save and raises _isDirty so that Save does not skip
        /// the object. The backing field keeps its value, so the property getter still returns it.
        /// </summary>
        public void SetNull(Fields field){
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag Save uses. For a value-type field this can be true while the getter
        /// returns a number, for example 0 after a NULL column was read into a new object.
        /// </summary>
        public bool IsNull(Fields field){
            return _nullDictionary[field];
        }
		
		/// <summary>
		/// Flags every column except Id as null and sets the old key to the current _id; the
		/// backing fields keep their values.
		/// </summary>
		private void ResetToDefault() {
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Condition1_type] = true;
            _nullDictionary[Fields.Condition1_min_val] = true;
            _nullDictionary[Fields.Condition2_type] = true;
            _nullDictionary[Fields.Condition2_min_val] = true;
            _nullDictionary[Fields.Duration] = true;
            _nullDictionary[Fields.Generate_random] = true;
            _nullDictionary[Fields.Can_repeat] = true;
            _nullDictionary[Fields.Param1] = true;
            _nullDictionary[Fields.Param2] = true;
            _nullDictionary[Fields.Param3] = true;
            _nullDictionary[Fields.Paramstring1] = true;
        _oldPrimaryKeyValue = _id;	
		}
		
        /// <summary>
        /// Deletes the row with the current _id and turns the object back into an unsaved one. If
        /// the command fails, the wrapped exception skips the reset lines, so the object's state is
        /// unchanged.
        /// </summary>
        public void Delete() {
            // Keys on _id, not on _oldPrimaryKeyValue as UPDATE does.
            string sql = "DELETE FROM [story_data] WHERE [id]=" + _id;
            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqlComm = new SqliteCommand()) {
                sqlComm.Connection = cn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sql;

                try {
                    sqlComm.ExecuteNonQuery();
                } catch (Exception sqlExc) {
                    throw new Exception("SQL: " + sqlComm.CommandText, sqlExc);
                } 
            }

            // After the reset every column is flagged null, so a later Save inserts NULL for each
            // column whose property is not assigned again.
            ResetToDefault();
            _isDirty = false;
            // Back in insert mode, but with _isDirty false, so Save does nothing until a property
            // is assigned.
            _isUpdate = false;
		}
		
        /// <summary>
        /// Same as Save(false): a read-only object throws instead of saving.
        /// </summary>
        public void Save() {
			Save(false);
		}
		
		/// <summary>
		/// Writes the object's state: an INSERT when _isUpdate is false, otherwise an UPDATE of the
		/// row keyed by _oldPrimaryKeyValue. Each of the twelve data columns is bound from its
		/// backing field, or as DBNull when IsNull reports the field as null.
		/// </summary>
		public void Save(bool forceSave) {
			// A clean object is not written, and neither the read-only check nor the concurrency
			// check runs for it.
			if(!_isDirty) return;
            // With forceSave, a partly loaded object is written anyway; every column that was not
            // loaded is flagged null and is therefore written as NULL.
            if(_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("story_data is in a read-only state because only partial fields have been loaded!");
			

            if (!_isUpdate) {
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand sqlComm = new SqliteCommand()) {
                    Object objvalue;
                    try {
                        sqlComm.Connection = cn;
                        sqlComm.CommandType = CommandType.Text;
                        // Columns and @val1 to @val12 pair up by position, in alphabetical column
                        // order. SELECT last_insert_rowid() returns the rowid SQLite assigned to
                        // the new row as the scalar result.
                        sqlComm.CommandText = "INSERT INTO [story_data] ([can_repeat],[condition1_min_val],[condition1_type],[condition2_min_val],[condition2_type],[duration],[generate_random],[name],[param1],[param2],[param3],[paramstring1]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";
                        // Each parameter carries DBNull or the field value according to the null
                        // flag, so a flagged field is written as NULL even if its backing field
                        // holds a value.
                        sqlComm.Parameters.Add(IsNull(Fields.Can_repeat) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value=_can_repeat});
                sqlComm.Parameters.Add(IsNull(Fields.Condition1_min_val) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value=_condition1_min_val});
                sqlComm.Parameters.Add(IsNull(Fields.Condition1_type) ? new SqliteParameter("@val3", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.String) {Value=_condition1_type});
                sqlComm.Parameters.Add(IsNull(Fields.Condition2_min_val) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value=_condition2_min_val});
                sqlComm.Parameters.Add(IsNull(Fields.Condition2_type) ? new SqliteParameter("@val5", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.String) {Value=_condition2_type});
                sqlComm.Parameters.Add(IsNull(Fields.Duration) ? new SqliteParameter("@val6", System.Data.DbType.Single) {Value=DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Single) {Value=_duration});
                sqlComm.Parameters.Add(IsNull(Fields.Generate_random) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value=_generate_random});
                sqlComm.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.String) {Value=_name});
                sqlComm.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64) {Value=_param1});
                sqlComm.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) {Value=_param2});
                sqlComm.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64) {Value=_param3});
                sqlComm.Parameters.Add(IsNull(Fields.Paramstring1) ? new SqliteParameter("@val12", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.String) {Value=_paramstring1});
						objvalue = sqlComm.ExecuteScalar();
						// The unboxing cast expects the scalar to be a boxed long. _id is assigned
						// directly, not through Id, so _isDirty is not raised again.
						_id = (long)objvalue;
						//reset old primary key value
						_oldPrimaryKeyValue = _id;

                        // From here on Save updates this row instead of inserting another one.
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception sqlExc) {
                        // When the message contains "is full", the exception goes to
                        // SqliteDatabase.HandleDiskFullException and this method does not rethrow
                        // it. The state lines above were skipped, so the object stays dirty with
                        // _isUpdate false.
                        if(sqlExc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)sqlExc);
						}
						else
						{
							throw new Exception("SQL: " + sqlComm.CommandText, sqlExc);
						}
                    }
                }
            }
            else {
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand sqlComm = new SqliteCommand()) {
				sqlComm.Connection = cn;

                sqlComm.CommandType = CommandType.Text;
                // SET lists all twelve data columns but not id; @val13 carries _oldPrimaryKeyValue
                // for the WHERE clause.
                sqlComm.CommandText = "UPDATE [story_data] SET [can_repeat]=@val1,[condition1_min_val]=@val2,[condition1_type]=@val3,[condition2_min_val]=@val4,[condition2_type]=@val5,[duration]=@val6,[generate_random]=@val7,[name]=@val8,[param1]=@val9,[param2]=@val10,[param3]=@val11,[paramstring1]=@val12 WHERE id=@val13";
                 
				
                sqlComm.Parameters.Add(IsNull(Fields.Can_repeat) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value=_can_repeat});
                sqlComm.Parameters.Add(IsNull(Fields.Condition1_min_val) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value=_condition1_min_val});
                sqlComm.Parameters.Add(IsNull(Fields.Condition1_type) ? new SqliteParameter("@val3", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.String) {Value=_condition1_type});
                sqlComm.Parameters.Add(IsNull(Fields.Condition2_min_val) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value=_condition2_min_val});
                sqlComm.Parameters.Add(IsNull(Fields.Condition2_type) ? new SqliteParameter("@val5", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.String) {Value=_condition2_type});
                sqlComm.Parameters.Add(IsNull(Fields.Duration) ? new SqliteParameter("@val6", System.Data.DbType.Single) {Value=DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Single) {Value=_duration});
                sqlComm.Parameters.Add(IsNull(Fields.Generate_random) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value=_generate_random});
                sqlComm.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.String) {Value=_name});
                sqlComm.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64) {Value=_param1});
                sqlComm.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) {Value=_param2});
                sqlComm.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value=DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64) {Value=_param3});
                sqlComm.Parameters.Add(IsNull(Fields.Paramstring1) ? new SqliteParameter("@val12", System.Data.DbType.String) {Value=DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.String) {Value=_paramstring1});
                // AddWithValue leaves the provider to infer the parameter type from the boxed
                // long.
                sqlComm.Parameters.AddWithValue("@val13",_oldPrimaryKeyValue);
					
					// This check sits outside the try block, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written. IsDataEqual builds its fresh copy
					// from the current Id.
					if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) throw new DAO.OutOfSyncException("story_data: Row is out of sync with database! Changes not written to database!");
				
                    try {
                        // The affected-row count is not checked, so an UPDATE that matches no row
                        // raises nothing here and the object still becomes clean.
                        sqlComm.ExecuteNonQuery();
						// Moving the old key to the current _id keeps the next UPDATE aimed at the
						// key the object now reports.
						_oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;
                        // Refreshes the snapshot so the next Save compares against what was just
                        // written.
                        if(_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
                    } catch(Exception sqlExc)  {
                        if(sqlExc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)sqlExc);
						}
						else
						{
							throw new Exception("SQL: " + sqlComm.CommandText, sqlExc);
						}
                    }
				}
            }
		}
		
		/// <summary>
		/// Returns every row of story_data as a DataTable, or null when the adapter produced no
		/// table.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [story_data]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[ ] sqlParams) 
		{

			// count follows the argument index while paramCount numbers only string arguments. So
			// for arguments (5, "x"), {0} becomes 5 and {1} becomes @val1.
			int count=0;
			int paramCount=1;
			Dictionary<string,string> parameters=new Dictionary<string, string>();
			foreach(object o in sqlParams)
				{
					if(o is string)
					{
						// The quoted form is replaced first; otherwise '{0}' would turn into
						// '@val1', a string literal instead of a parameter reference.
						sql=sql.Replace("'{" + count + "}'","@val" + paramCount);
						sql=sql.Replace("{" + count + "}","@val" + paramCount);
						
						// paramCount rises after every string, so each key is new and Add never
						// meets a duplicate.
						parameters.Add("@val" + paramCount,(string)o);
						paramCount++;
					}
					else
					{
                        // InvariantCulture writes a float 1.5 as 1.5 in any locale. A null
                        // argument is not a string, and Convert.ToString turns it into empty text.
                        sql = sql.Replace("{" + count + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                    }
				count++;
			}

            // This method is static, so it has no instance connection string and asks Universal
            // directly.
            SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand sqlComm = new SqliteCommand()) {
				sqlComm.Connection = cn;
				sqlComm.CommandType = CommandType.Text;
				sqlComm.CommandText = sql;
				foreach(var parameter in parameters)
				{
					sqlComm.Parameters.AddWithValue(parameter.Key,parameter.Value);
				}

				try {
					using(SqliteDataAdapter adapter = new SqliteDataAdapter()) {
					using(DataSet ds = new DataSet())
					{
						adapter.SelectCommand = sqlComm;
						// The adapter runs the command built above with its parameters; only the
						// first result table is returned.
						adapter.Fill(ds);
						if(ds.Tables.Count>0)
						{
                            return ds.Tables[0];
                        }
					}
					}
				} catch (Exception sqlExc) {
					throw new Exception("SQL: " + sqlComm.CommandText, sqlExc);
				} 
			}
			// Reached only when the query yields no table.
			return null;
		}
		#region Concurrency Checking
		/// <summary>
		/// Concatenates the byte encodings of Id and the twelve data properties, in declaration
		/// order, into one array. With every string null the result is 68 bytes: eight longs at 8
		/// bytes each plus 4 for the float Duration. Each non-null string adds a length prefix and
		/// its UTF-8 bytes; for example, Name "Intro" adds 6.
		/// </summary>
		private byte[] GetSerializedObject(Story_data cls) {

			byte[] temp;
			// Each property is boxed on its way into ObjectToByteArray, which picks the encoding
			// from the boxed type.
			temp = ObjectToByteArray(cls.Id);
			byte[] arr1 = ObjectToByteArray(cls.Name);
			byte[] arr2 = ObjectToByteArray(cls.Condition1_type);
			byte[] arr3 = ObjectToByteArray(cls.Condition1_min_val);
			byte[] arr4 = ObjectToByteArray(cls.Condition2_type);
			byte[] arr5 = ObjectToByteArray(cls.Condition2_min_val);
			byte[] arr6 = ObjectToByteArray(cls.Duration);
			byte[] arr7 = ObjectToByteArray(cls.Generate_random);
			byte[] arr8 = ObjectToByteArray(cls.Can_repeat);
			byte[] arr9 = ObjectToByteArray(cls.Param1);
			byte[] arr10 = ObjectToByteArray(cls.Param2);
			byte[] arr11 = ObjectToByteArray(cls.Param3);
			byte[] arr12 = ObjectToByteArray(cls.Paramstring1);

			// The total length is summed first so that a single array can hold every part.
			byte[] rv = new byte[temp.Length + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length + arr9.Length + arr10.Length + arr11.Length + arr12.Length];
            System.Buffer.BlockCopy(temp, 0, rv, 0, temp.Length);
			// Each offset is the sum of the lengths of the parts before it, so the parts lie end
			// to end with no separators; only the string length prefixes mark where a string ends.
			System.Buffer.BlockCopy(arr1, 0, rv, temp.Length + 0, arr1.Length);
			System.Buffer.BlockCopy(arr2, 0, rv, temp.Length + 0 + arr1.Length, arr2.Length);
			System.Buffer.BlockCopy(arr3, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length, arr3.Length);
			System.Buffer.BlockCopy(arr4, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length, arr4.Length);
			System.Buffer.BlockCopy(arr5, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length, arr5.Length);
			System.Buffer.BlockCopy(arr6, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length, arr6.Length);
			System.Buffer.BlockCopy(arr7, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length, arr7.Length);
			System.Buffer.BlockCopy(arr8, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length, arr8.Length);
			System.Buffer.BlockCopy(arr9, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length, arr9.Length);
			System.Buffer.BlockCopy(arr10, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length + arr9.Length, arr10.Length);
			System.Buffer.BlockCopy(arr11, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length + arr9.Length + arr10.Length, arr11.Length);
			System.Buffer.BlockCopy(arr12, 0, rv, temp.Length + 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length + arr9.Length + arr10.Length + arr11.Length, arr12.Length);
			return rv;
		}
		
		/// <summary>
		/// True when the row, freshly read through DAO.Story_data by the current Id, serializes to
		/// exactly the bytes of _concurrencyArray. Save calls it only when _concurrency is not
		/// Ignore.
		/// </summary>
		protected bool IsDataEqual() {
			Story_data temp = new DAO.Story_data(Id);
			byte[] arr1 = _concurrencyArray;
			byte[] arr2 = GetSerializedObject(temp);
			// Different lengths already prove a difference, for example a string that grew by one
			// character; otherwise the bytes are compared one by one.
			if(arr1.Length != arr2.Length) return false;
			for(int i=0; i<arr1.Length; i++) {
				if(arr1[i] != arr2[i]) return false;
			}return true;
		}
		
		/// <summary>
		/// Encodes one value: null as an empty array, a boxed long as 8 bytes, a boxed float as 4
		/// bytes, and anything else as its ToString text. BinaryWriter writes that text as UTF-8
		/// bytes preceded by their length.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) {
			// Returning an empty array lets null strings take part in the snapshot. A null and an
			// empty string still differ, since "" encodes as a single zero length byte.
			if(obj == null) return new byte[0];
			using(MemoryStream ms = new MemoryStream())
			using(BinaryWriter bw = new BinaryWriter(ms)) {
				if(obj is long) bw.Write((long)obj);
				else if(obj is float) bw.Write((float)obj);
				else bw.Write(obj.ToString());
				bw.Flush();
				return ms.ToArray();
			}
		}
		#endregion
    }
}
