/*
 * Gaming_game_default.cs
 *
 * Data access object is capable of the following operations:
 *  - Query table and get results into DataSet
 *  - Retrieve/Persist one or more columns from a single row
 *  - Persist new or existing row
 *  - Delete row
 *  - Track changes to row (HasChanges)
 *  - Track nulls (IsNull) on non-primitive Types
 *  - Reset to default values
 *  - Perform various optimistic concurrency options if enabled
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Gaming_game_default.Fields;
using ConcurrencyOptions = DAO.Gaming_game_default.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	///Updates, inserts, deletes, gets the table gaming_game_default.
	/// </summary>
	/// <remarks>
	/// 
	/// Table Definition:
	/// gaming_game_default(id "integer" (0,0) ,name "varchar" (0,0) null,id_genre "integer" (0,0) null,id_platform "integer"
	/// (0,0) null,anounce_date "numeric" (0,0) null,launch_date "numeric" (0,0) null,retire_date "numeric" (0,0) null,hype "integer" (0,0)
	/// null,rating "integer" (0,0) null,trending_start "numeric" (0,0) null,trending_grow "numeric" (0,0) null,trending_decrease "numeric" (0,0)
	/// null,trending_date_change "numeric" (0,0) null,price "numeric" (0,0) null,id_company "integer" (0,0) null)
	/// 
	/// </remarks>
	[Serializable]
	public abstract class Gaming_game_default
	{
		#region Base Methods
		
		#region Properties

        /// <summary>
        /// Bare table name; the next constant wraps it in square brackets, which SQLite accepts as
        /// identifier quotes.
        /// </summary>
        protected const string LayerGenTableName = "gaming_game_default";
        protected const string LayerGenTableNameDelimited = "[" + Gaming_game_default.LayerGenTableName + "]";              
#pragma warning disable 414
        private const string LayerGenFieldNames = "[anounce_date],[hype],[id_company],[id_genre],[id_platform],[launch_date],[name],[price],[rating],[retire_date],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";               
#pragma warning restore 414
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";              
        /// <summary>
        /// Primary key column name. It is also the value mapped to Fields.Id in the name dictionary
        /// and the column Get reads from the reader on every row without first checking that it was
        /// selected.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";        		
#pragma warning disable 414
        /// <summary>
        /// Backing fields for the fifteen columns. The value types cannot hold null, so whether a
        /// column is null is tracked separately in _nullDictionary; a 0 here may stand for either a
        /// stored 0 or a NULL, and only IsNull tells them apart.
        /// </summary>
        private long _id;
#pragma warning restore 414
        /// <summary>
        /// The only reference-typed column; its setter raises or clears the null flag depending on
        /// whether the assigned value is null.
        /// </summary>
        private string _name;	                   
#pragma warning disable 414
        private long _id_genre;
#pragma warning restore 414
        private long _id_platform;
#pragma warning disable 414
        /// <summary>
        /// The table declares these columns numeric but they are held as float, which keeps about
        /// seven significant digits, so a stored 16777217 reads back as 16777216.
        /// </summary>
        private float _anounce_date;
#pragma warning restore 414
        private float _launch_date;
#pragma warning disable 414
        private float _retire_date;
#pragma warning restore 414
        private long _hype;
#pragma warning disable 414
        private long _rating;
#pragma warning restore 414
        private float _trending_start;
#pragma warning disable 414
        private float _trending_grow;
#pragma warning restore 414
        private float _trending_decrease;
#pragma warning disable 414
        private float _trending_date_change;
#pragma warning restore 414
        private float _price;
#pragma warning disable 414
        private long _id_company;
#pragma warning restore 414
      
		
		
		/// <summary>
		/// Set by every public setter and by SetNull. Save returns at once while it is false, so an
		/// object that was loaded and never changed never reaches the database.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Copied from ConnectionString in every constructor; field initializers run before any
		/// constructor body, so that field is already populated when the copy is made.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// Chooses between INSERT (false) and UPDATE (true) in Save. The loading constructors set
		/// it true, a successful insert sets it true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True once only some of the columns were loaded. Save refuses to write unless forceSave
		/// is passed, because every unloaded column is flagged null and would be written as NULL by
		/// the full-row UPDATE.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of all column values, taken after each load and each successful save when
		/// concurrency checking is on; IsDataEqual compares it with a fresh read of the row.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed for the life of the object. Any value other than Ignore turns on snapshot taking
		/// and the comparison that runs before each UPDATE.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Read from Universal once per instance when the object is built.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
						
		#endregion
		
		#region Constructors
        /// <summary>
        /// Object constructor.
        /// </summary>
        protected Gaming_game_default()
        {                                                 
			// Blank new row: every column starts flagged null and _isUpdate is false, so the first
			// Save after a setter call inserts, and the database assigns the id.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            // Every column starts flagged null; the load paths and the setters clear flags one at
            // a time, so any column that is never loaded or set is written as NULL.
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            // Maps each Fields value to its column name. Fill, Get and partial field lists all
            // resolve names through it, so a new column needs an entry here in every constructor,
            // and in the null dictionary next to it.
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
            // _id is still 0 at this point, so a new object's UPDATE key is 0 until an insert
            // replaces it.
            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
        /// Gets and populates existing object.
        /// </summary>
        protected Gaming_game_default(long id)
        {
			_concurrency = ConcurrencyOptions.Ignore;
			// Loads the whole row at once. If no row has this id, Get throws a wrapped exception
			// and the constructor fails with it, so no caller receives a half-filled object.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			Get(id);
			// Set after Get so the UPDATE key is the id actually read back from the row.
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
        /// Gets and populates existing object with only specific fields.
        /// </summary>
        protected Gaming_game_default(long id, List<Fields> fields)
        {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list marks the object read-only, while a null or empty list loads
			// every column and leaves it writable, matching the case where Get selects '*'.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			// For example, passing a list holding only Fields.Name selects [id],[name]; every
			// other column is then flagged null and keeps its default backing value.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
        /// Populates objects from existing DataRow.
        /// </summary>
        protected Gaming_game_default(System.Data.DataRow dr)
        {
			_concurrency = ConcurrencyOptions.Ignore;
			// _isDirty is cleared only after Fill, because Fill assigns through the property
			// setters, and each of those marks the object dirty.
			_isUpdate = true;
			// Starts writable; Fill turns read-only on if the row's table lacks any of the fifteen
			// columns.
			_isReadOnly = false;
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Optimistic concurrency Constructors
		/// </summary>
		protected Gaming_game_default(ConcurrencyOptions concurrency)
        {
			// Same as the blank constructor apart from the chosen concurrency mode; no snapshot
			// exists until a later Fill, Get or insert takes one.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Full load with a concurrency mode: Get takes the snapshot at the end of the read, before
		/// the UPDATE key is recorded here.
		/// </summary>
		protected Gaming_game_default(long id, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Partial load with a concurrency mode; the snapshot then covers the unloaded columns at
		/// their default values of 0 or null.
		/// </summary>
		protected Gaming_game_default(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// DataRow load with a concurrency mode; Fill takes the snapshot itself once all columns
		/// have been copied.
		/// </summary>
		protected Gaming_game_default(System.Data.DataRow dr, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { {Fields.Id, true} , {Fields.Name, true} , {Fields.Id_genre, true} , {Fields.Id_platform, true} , {Fields.Anounce_date, true} , {Fields.Launch_date, true} , {Fields.Retire_date, true} , {Fields.Hype, true} , {Fields.Rating, true} , {Fields.Trending_start, true} , {Fields.Trending_grow, true} , {Fields.Trending_decrease, true} , {Fields.Trending_date_change, true} , {Fields.Price, true} , {Fields.Id_company, true}  };
            _internalNameDictionary = new Dictionary<Fields, string>()   { {Fields.Id, Gaming_game_default.LayerGenPrimaryKey} , {Fields.Name, "name"} , {Fields.Id_genre, "id_genre"} , {Fields.Id_platform, "id_platform"} , {Fields.Anounce_date, "anounce_date"} , {Fields.Launch_date, "launch_date"} , {Fields.Retire_date, "retire_date"} , {Fields.Hype, "hype"} , {Fields.Rating, "rating"} , {Fields.Trending_start, "trending_start"} , {Fields.Trending_grow, "trending_grow"} , {Fields.Trending_decrease, "trending_decrease"} , {Fields.Trending_date_change, "trending_date_change"} , {Fields.Price, "price"} , {Fields.Id_company, "id_company"}  };
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot change the key. Load paths assign it
		/// through the setter, while Save writes the inserted key straight into the field.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}
		    protected set
	        {
				_id = value;
				_isDirty = true;
			}
		}
		public virtual string Name
		{
			get
			{
				return _name;
			}
			// Assigning null flags the column so Save writes NULL; any other string, the empty
			// string included, clears the flag.
			set
			{
				_name = value;
				_isDirty = true;
				if (value == null) { SetNull(Fields.Name); } else { UnsetNull(Fields.Name); }
			}
		}
		
		
		public virtual long Id_genre
		{
			get
			{
				return _id_genre;
			}
			// Numeric setters always clear the null flag. To store NULL, call SetNull after the
			// last assignment, since any later assignment clears the flag again.
			set
			{
				_id_genre = value;
				_isDirty = true;
				UnsetNull(Fields.Id_genre);
			}
		}
		
		
		public virtual long Id_platform
		{
			get
			{
				return _id_platform;
			}
			set
			{
				_id_platform = value;
				_isDirty = true;
				UnsetNull(Fields.Id_platform);
			}
		}
		
		
		public virtual float Anounce_date
		{
			get
			{
				return _anounce_date;
			}
			set
			{
				_anounce_date = value;
				_isDirty = true;
				UnsetNull(Fields.Anounce_date);
			}
		}
		
		
		public virtual float Launch_date
		{
			get
			{
				return _launch_date;
			}
			set
			{
				_launch_date = value;
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}
		
		
		public virtual float Retire_date
		{
			get
			{
				return _retire_date;
			}
			set
			{
				_retire_date = value;
				_isDirty = true;
				UnsetNull(Fields.Retire_date);
			}
		}
		
		
		public virtual long Hype
		{
			get
			{
				return _hype;
			}
			set
			{
				_hype = value;
				_isDirty = true;
				UnsetNull(Fields.Hype);
			}
		}
		
		
		public virtual long Rating
		{
			get
			{
				return _rating;
			}
			set
			{
				_rating = value;
				_isDirty = true;
				UnsetNull(Fields.Rating);
			}
		}
		
		
		public virtual float Trending_start
		{
			get
			{
				return _trending_start;
			}
			set
			{
				_trending_start = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_start);
			}
		}
		
		
		public virtual float Trending_grow
		{
			get
			{
				return _trending_grow;
			}
			set
			{
				_trending_grow = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_grow);
			}
		}
		
		
		public virtual float Trending_decrease
		{
			get
			{
				return _trending_decrease;
			}
			set
			{
				_trending_decrease = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_decrease);
			}
		}
		
		
		public virtual float Trending_date_change
		{
			get
			{
				return _trending_date_change;
			}
			set
			{
				_trending_date_change = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_date_change);
			}
		}
		
		
		public virtual float Price
		{
			get
			{
				return _price;
			}
			set
			{
				_price = value;
				_isDirty = true;
				UnsetNull(Fields.Price);
			}
		}
		
		
		public virtual long Id_company
		{
			get
			{
				return _id_company;
			}
			set
			{
				_id_company = value;
				_isDirty = true;
				UnsetNull(Fields.Id_company);
			}
		}
		#endregion
	
	    #region Get From DataRow

        /// <summary>
        /// Copies one DataRow into the object column by column. Each column either is absent from
        /// the row's table, which flags it null and makes the object read-only, holds DBNull, which
        /// flags it null, or holds a value, which is assigned through the setter and clears the
        /// flag. Because the setters dirty the object, callers reset _isDirty afterwards.
        /// </summary>
        protected void Fill(DataRow dr)
        {
                
			// Id goes through the same test, so a DataRow without an id column leaves the key at 0
			// and makes the object read-only.
			if(HasField(_internalNameDictionary[Fields.Id], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				} 
				else
				{
					// Unboxing cast: the cell must hold a boxed long exactly; a boxed int or
					// decimal throws InvalidCastException here.
					this.Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} 
			else 
			{
				// A missing column is treated as a partial load; the null flag plus the read-only
				// state keep Save, without forceSave, from overwriting that column with NULL.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Name], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				} 
				else
				{
					this.Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if(HasField(_internalNameDictionary[Fields.Id_genre], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Id_genre]] == DBNull.Value)
				{
					SetNull(Fields.Id_genre);
				} 
				else
				{
					this.Id_genre = (long)dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}
			if(HasField(_internalNameDictionary[Fields.Id_platform], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Id_platform]] == DBNull.Value)
				{
					SetNull(Fields.Id_platform);
				} 
				else
				{
					this.Id_platform = (long)dr[_internalNameDictionary[Fields.Id_platform]];
					UnsetNull(Fields.Id_platform);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_platform);
			}
			if(HasField(_internalNameDictionary[Fields.Anounce_date], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Anounce_date]] == DBNull.Value)
				{
					SetNull(Fields.Anounce_date);
				} 
				else
				{
					// Convert.ToSingle accepts any numeric type, such as a double or decimal, so
					// these columns do not depend on the exact boxed type the way the long casts
					// do.
					this.Anounce_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Anounce_date]]);
					UnsetNull(Fields.Anounce_date);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Anounce_date);
			}
			if(HasField(_internalNameDictionary[Fields.Launch_date], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				} 
				else
				{
					this.Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
			if(HasField(_internalNameDictionary[Fields.Retire_date], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Retire_date]] == DBNull.Value)
				{
					SetNull(Fields.Retire_date);
				} 
				else
				{
					this.Retire_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
			if(HasField(_internalNameDictionary[Fields.Hype], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Hype]] == DBNull.Value)
				{
					SetNull(Fields.Hype);
				} 
				else
				{
					this.Hype = (long)dr[_internalNameDictionary[Fields.Hype]];
					UnsetNull(Fields.Hype);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Hype);
			}
			if(HasField(_internalNameDictionary[Fields.Rating], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Rating]] == DBNull.Value)
				{
					SetNull(Fields.Rating);
				} 
				else
				{
					this.Rating = (long)dr[_internalNameDictionary[Fields.Rating]];
					UnsetNull(Fields.Rating);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Rating);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_start], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Trending_start]] == DBNull.Value)
				{
					SetNull(Fields.Trending_start);
				} 
				else
				{
					this.Trending_start = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_start);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_grow], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Trending_grow]] == DBNull.Value)
				{
					SetNull(Fields.Trending_grow);
				} 
				else
				{
					this.Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_decrease], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Trending_decrease]] == DBNull.Value)
				{
					SetNull(Fields.Trending_decrease);
				} 
				else
				{
					this.Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_date_change], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Trending_date_change]] == DBNull.Value)
				{
					SetNull(Fields.Trending_date_change);
				} 
				else
				{
					this.Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}
			if(HasField(_internalNameDictionary[Fields.Price], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
				{
					SetNull(Fields.Price);
				} 
				else
				{
					this.Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}
			if(HasField(_internalNameDictionary[Fields.Id_company], dr)) 
			{
				if(dr[_internalNameDictionary[Fields.Id_company]] == DBNull.Value)
				{
					SetNull(Fields.Id_company);
				} 
				else
				{
					this.Id_company = (long)dr[_internalNameDictionary[Fields.Id_company]];
					UnsetNull(Fields.Id_company);
				}
			} 
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_company);
			}
			// Snapshot taken after every column has been copied, so it reflects the loaded state
			// before any caller edits.
			if (_concurrency != ConcurrencyOptions.Ignore) 
			{
         		_concurrencyArray = GetSerializedObject(this); 
  			}			
        }
        #endregion
        #region Get From Reader


        /// <summary>
        /// Linear scan over the result's column names using ordinal, case-sensitive string
        /// comparison. Get calls it once per column for each row it reads, fourteen scans per row.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader) 
		{
			for (int i=0; i<reader.FieldCount; i++) 
			{
				if (reader.GetName(i) == fieldName) 
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// DataRow variant: asks the column collection of the row's owning table.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row) 
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Selects one row by id and copies it into the object. With a field list it selects id
		/// plus those columns, and each column missing from the result is flagged null; with a null
		/// or empty list it selects every column.
		/// </summary>
		protected void Get(long id, List<Fields> fields) 
		{
			//get all fields for object here
			string flds = "[id],";
			if (fields == null || fields.Count == 0)
			{
				flds = "*";
			}
			else
			{
				foreach (Fields f in fields) 
				{
					flds += "[" + _internalNameDictionary[f] + "],";
				}
				// Strips the comma left after the last name, so fields Name and Price give
				// "[id],[name],[price]".
				flds = flds.TrimEnd(new char[]{','});
			}
             // The id is a long, so it is appended as its decimal digits; for id 42 the statement
             // ends with WHERE id=42.
             string sql = @"SELECT " + flds + @" FROM [gaming_game_default] WHERE id=" + id;
			
			SqliteConnection myConnection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand myCommand = new SqliteCommand())
			{
				myCommand.CommandType = CommandType.Text;
				myCommand.CommandText = sql;
				myCommand.Connection = myConnection;

				
				try 
				{
					using (SqliteDataReader reader = myCommand.ExecuteReader())
					{
						// Thrown inside the try, so callers receive it wrapped in a
						// System.Exception carrying the SQL text, with the RowNotFoundException as
						// its InnerException.
						if(!reader.HasRows) throw new RowNotFoundException("gaming_game_default: Could not find row with id of " + id);
						while(reader.Read())
						{
							// Assigned through the setter, which marks the object dirty; the flag
							// is cleared again after the loop.
							this.Id = (long)reader[Gaming_game_default.LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
						// HasField is tested first so GetOrdinal is only asked for a column the
						// SELECT actually returned; a column that is missing and one that is NULL
						// both end up flagged null.
						if(HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name")))
						{
							this.Name = (string)reader["name"];
							UnsetNull(Fields.Name);
						} 
						else 
						{
							SetNull(Fields.Name);
						}
							
						if(HasField("id_genre", reader) && !reader.IsDBNull(reader.GetOrdinal("id_genre")))
						{
							this.Id_genre = (long)reader["id_genre"];
							UnsetNull(Fields.Id_genre);
						} 
						else 
						{
							SetNull(Fields.Id_genre);
						}
							
						if(HasField("id_platform", reader) && !reader.IsDBNull(reader.GetOrdinal("id_platform")))
						{
							this.Id_platform = (long)reader["id_platform"];
							UnsetNull(Fields.Id_platform);
						} 
						else 
						{
							SetNull(Fields.Id_platform);
						}
							
						if(HasField("anounce_date", reader) && !reader.IsDBNull(reader.GetOrdinal("anounce_date")))
						{
							this.Anounce_date = Convert.ToSingle(reader["anounce_date"]);
							UnsetNull(Fields.Anounce_date);
						} 
						else 
						{
							SetNull(Fields.Anounce_date);
						}
							
						if(HasField("launch_date", reader) && !reader.IsDBNull(reader.GetOrdinal("launch_date")))
						{
							this.Launch_date = Convert.ToSingle(reader["launch_date"]);
							UnsetNull(Fields.Launch_date);
						} 
						else 
						{
							SetNull(Fields.Launch_date);
						}
							
						if(HasField("retire_date", reader) && !reader.IsDBNull(reader.GetOrdinal("retire_date")))
						{
							this.Retire_date = Convert.ToSingle(reader["retire_date"]);
							UnsetNull(Fields.Retire_date);
						} 
						else 
						{
							SetNull(Fields.Retire_date);
						}
							
						if(HasField("hype", reader) && !reader.IsDBNull(reader.GetOrdinal("hype")))
						{
							this.Hype = (long)reader["hype"];
							UnsetNull(Fields.Hype);
						} 
						else 
						{
							SetNull(Fields.Hype);
						}
							
						if(HasField("rating", reader) && !reader.IsDBNull(reader.GetOrdinal("rating")))
						{
							this.Rating = (long)reader["rating"];
							UnsetNull(Fields.Rating);
						} 
						else 
						{
							SetNull(Fields.Rating);
						}
							
						if(HasField("trending_start", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_start")))
						{
							this.Trending_start = Convert.ToSingle(reader["trending_start"]);
							UnsetNull(Fields.Trending_start);
						} 
						else 
						{
							SetNull(Fields.Trending_start);
						}
							
						if(HasField("trending_grow", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_grow")))
						{
							this.Trending_grow = Convert.ToSingle(reader["trending_grow"]);
							UnsetNull(Fields.Trending_grow);
						} 
						else 
						{
							SetNull(Fields.Trending_grow);
						}
							
						if(HasField("trending_decrease", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_decrease")))
						{
							this.Trending_decrease = Convert.ToSingle(reader["trending_decrease"]);
							UnsetNull(Fields.Trending_decrease);
						} 
						else 
						{
							SetNull(Fields.Trending_decrease);
						}
							
						if(HasField("trending_date_change", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_date_change")))
						{
							this.Trending_date_change = Convert.ToSingle(reader["trending_date_change"]);
							UnsetNull(Fields.Trending_date_change);
						} 
						else 
						{
							SetNull(Fields.Trending_date_change);
						}
							
						if(HasField("price", reader) && !reader.IsDBNull(reader.GetOrdinal("price")))
						{
							this.Price = Convert.ToSingle(reader["price"]);
							UnsetNull(Fields.Price);
						} 
						else 
						{
							SetNull(Fields.Price);
						}
							
						if(HasField("id_company", reader) && !reader.IsDBNull(reader.GetOrdinal("id_company")))
						{
							this.Id_company = (long)reader["id_company"];
							UnsetNull(Fields.Id_company);
						} 
						else 
						{
							SetNull(Fields.Id_company);
						}
							
						}
                    	// Cleared after the loop because the setters and the SetNull calls above
                    	// all set _isDirty.
                    	_isDirty = false;
                    	// Snapshot of the freshly read values, later compared by IsDataEqual
                    	// before an UPDATE.
                    	if (_concurrency != ConcurrencyOptions.Ignore ) { _concurrencyArray = GetSerializedObject(this); }	
					}
				} 
				catch (System.Exception __dataException) 
				{
                    // Every failure in the read, including a missing row or a failed cast,
                    // surfaces as a System.Exception whose message starts with "SQL: " followed by
                    // the statement text.
                    throw new System.Exception("SQL: " + myCommand.CommandText, __dataException);
				}
			}
		}
		
		/// <summary>
		/// Full-row load used by the id constructors; passing null makes Get select '*'.
		/// </summary>
		private void Get(long id) 
		{
			Get(id, null);

		}

		
        #endregion
        #region Set Nulls

        /// <summary>
        /// Null flag per column, seeded with all fifteen keys in every constructor; IsNull, SetNull
        /// and UnsetNull throw KeyNotFoundException for a Fields value without a key.
        /// </summary>
        private Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Column name per Fields value, used to build partial SELECT lists and to look up DataRow
        /// columns.
        /// </summary>
        private Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// Clears a flag without touching _isDirty; the setters that call it mark the object dirty
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field) 
		{
			_nullDictionary[field] = false;
		}

		
        /// <summary>
        /// Public way to write NULL, needed for the numeric columns whose setters cannot take null.
        /// It marks the object dirty so the next Save writes; the backing value is left as it is
        /// and only the bound parameter becomes DBNull.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Save consults this for each column to choose between DBNull and the backing value.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
		/// Resets Object to new state
        /// </summary>
        private void ResetToDefault()
        {
            // Raises every flag except Id's. Backing values are left untouched, so the getters
            // still return the old values while Save would write NULL for each column that is not
            // set again.
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Id_genre] = true;
            _nullDictionary[Fields.Id_platform] = true;
            _nullDictionary[Fields.Anounce_date] = true;
            _nullDictionary[Fields.Launch_date] = true;
            _nullDictionary[Fields.Retire_date] = true;
            _nullDictionary[Fields.Hype] = true;
            _nullDictionary[Fields.Rating] = true;
            _nullDictionary[Fields.Trending_start] = true;
            _nullDictionary[Fields.Trending_grow] = true;
            _nullDictionary[Fields.Trending_decrease] = true;
            _nullDictionary[Fields.Trending_date_change] = true;
            _nullDictionary[Fields.Price] = true;
            _nullDictionary[Fields.Id_company] = true;
			// The key follows the current _id, which Delete does not clear.
			_oldPrimaryKeyValue = _id;
        }
        #endregion
        #region Delete
		
        /// <summary>
        /// Deletes by the current _id, not by _oldPrimaryKeyValue. On failure the wrapped exception
        /// propagates and the object keeps its state; on success it becomes a new unsaved object,
        /// so setting a column and calling Save inserts a fresh row with a new id.
        /// </summary>
        public void Delete()
        {
            // For id 42 this runs DELETE FROM [gaming_game_default] WHERE [id]=42; a missing row
            // is not an error, since the statement simply affects zero rows.
            string sql = @"DELETE FROM [gaming_game_default] WHERE [id]=" + _id;
				
			SqliteConnection myConnection = SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand myCommand = new SqliteCommand())
			{
				myCommand.Connection = myConnection;
				myCommand.CommandType = CommandType.Text;
				myCommand.CommandText = sql;
				try 
				{
                    myCommand.ExecuteNonQuery();
				} 
				catch (System.Exception __dataException) 
				{
                    throw new System.Exception("SQL: " + myCommand.CommandText, __dataException);
				}
			}
			// Runs only after the DELETE succeeded, because a failure leaves the method from the
			// catch above.
			ResetToDefault();
            _isDirty = false;
			_isUpdate = false;
        }        
        #endregion

        #region Save
        /// <summary>
        /// Saves this instance to database. 
        /// </summary>               
        public void Save()
        {
            // Equivalent to Save(false), so an object loaded with a partial field list throws
            // instead of writing.
            Save(false);
        }
        
        /// <summary>
        /// Decides in order: nothing to do if clean, refuse if read-only without forceSave, then
        /// INSERT for a new object or UPDATE for a loaded one.
        /// </summary>
        public void Save(bool forceSave) 
		{
            // Tested before the read-only check, so a clean partial object returns quietly instead
            // of throwing.
            if (!_isDirty) return;
			
			//Row has been persisted as a partial row
			if (_isReadOnly == true && forceSave == false)
			{
				// forceSave true skips this, and the UPDATE then writes NULL for every column that
				// was not loaded and not set since.
				throw new DAO.ReadOnlyException("gaming_game_default is in a read-only state because only partial fields have been loaded!");
			}
			
            if (!_isUpdate) 
			{
                // id is left out so SQLite assigns it; the trailing SELECT last_insert_rowid()
                // runs in the same command text and returns that key to ExecuteScalar.
                string sql = @"INSERT INTO [gaming_game_default] ([anounce_date],[hype],[id_company],[id_genre],[id_platform],[launch_date],[name],[price],[rating],[retire_date],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";
					
                SqliteConnection myConnection = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand myCommand = new SqliteCommand ())
				{
                    try 
					{
                        myCommand.Connection = myConnection;
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = sql;
						// Each column is bound as DBNull when flagged null, otherwise as its
						// backing value with a matching DbType; the parameter names must stay
						// aligned with the column order in the statement text.
						myCommand.Parameters.Add( IsNull(Fields.Anounce_date) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _anounce_date});	
						myCommand.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _hype});	
						myCommand.Parameters.Add( IsNull(Fields.Id_company) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_company});	
						myCommand.Parameters.Add( IsNull(Fields.Id_genre) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_genre});	
						myCommand.Parameters.Add( IsNull(Fields.Id_platform) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_platform});	
						myCommand.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = _launch_date});	
						myCommand.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _name});	
						myCommand.Parameters.Add( IsNull(Fields.Price) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _price});	
						myCommand.Parameters.Add( IsNull(Fields.Rating) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _rating});	
						myCommand.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _retire_date});	
						myCommand.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _trending_date_change});	
						myCommand.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _trending_decrease});	
						myCommand.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_grow});	
						myCommand.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_start});
                        // The new key comes back as a boxed long; if the largest id so far is 41,
                        // the new row usually gets 42, which becomes both _id and the UPDATE key.
                        long myID = (long)myCommand.ExecuteScalar();
                        _id = myID;
						_oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Snapshot of what was just inserted, so a following UPDATE compares
                        // against it.
                        if (_concurrency != ConcurrencyOptions.Ignore ) {_concurrencyArray = GetSerializedObject(this); }
                    } 
					catch (System.Exception __dataException) 
					{
                        // A message containing "is full" is passed to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown here;
                        // the state changes above were skipped, so the object stays dirty with
                        // _isUpdate false and a later Save retries the insert.
                        if (__dataException.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)__dataException);
                        else
                            throw new System.Exception("SQL: " + myCommand.CommandText, __dataException);
					}
				}
            } 
			else 
			{
                // Writes all fourteen columns, not only changed ones, so every column flagged null
                // is overwritten with NULL; @val15 picks the row by the key recorded at load or at
                // the last save.
                string sql = @"UPDATE [gaming_game_default] SET [anounce_date]=@val1,[hype]=@val2,[id_company]=@val3,[id_genre]=@val4,[id_platform]=@val5,[launch_date]=@val6,[name]=@val7,[price]=@val8,[rating]=@val9,[retire_date]=@val10,[trending_date_change]=@val11,[trending_decrease]=@val12,[trending_grow]=@val13,[trending_start]=@val14 WHERE id=@val15";
                    
                SqliteConnection myConnection = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand myCommand = new SqliteCommand ())
				{
				    myCommand.Connection = myConnection;
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = sql;
                    myCommand.Parameters.Add( IsNull(Fields.Anounce_date) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _anounce_date});	
					myCommand.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _hype});	
					myCommand.Parameters.Add( IsNull(Fields.Id_company) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_company});	
					myCommand.Parameters.Add( IsNull(Fields.Id_genre) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_genre});	
					myCommand.Parameters.Add( IsNull(Fields.Id_platform) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_platform});	
					myCommand.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = _launch_date});	
					myCommand.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _name});	
					myCommand.Parameters.Add( IsNull(Fields.Price) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _price});	
					myCommand.Parameters.Add( IsNull(Fields.Rating) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _rating});	
					myCommand.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _retire_date});	
					myCommand.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _trending_date_change});	
					myCommand.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _trending_decrease});	
					myCommand.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_grow});	
					myCommand.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_start});
                    // AddWithValue takes its type from the boxed long.
                    myCommand.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);
					// Runs before the try, so OutOfSyncException reaches the caller unwrapped and
					// nothing is written to the row.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    { throw new OutOfSyncException("gaming_game_default: Row is out of sync with database! Changes not written to database!"); }
                    try 
					{
                        myCommand.ExecuteNonQuery();
                        // After success the old key catches up with _id and a new snapshot is
                        // taken, so the next Save compares against what was just written.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore ) { _concurrencyArray = GetSerializedObject(this); }
                    } 
					catch (System.Exception __dataException) 
					{
                        // Same disk-full handling as the insert; the state updates above were
                        // skipped, so the object stays dirty and can be saved again.
                        if (__dataException.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)__dataException);
                        else
                            throw new System.Exception("SQL: " + myCommand.CommandText, __dataException);
					}
				}
			}	
        }        
        #endregion
        #region GetAll

		
		/// <summary>
		/// Every row and column of the table as a DataTable, or null if the adapter produced no
		/// table.
		/// </summary>
		internal static DataTable GetAll() 
		{
		
            string sql = @"SELECT * FROM [gaming_game_default]";
			
			// Empty argument array, so GetBySqlStatement performs no substitution and runs the
			// text as it is.
			object[] sqlParams = new object[0];

            return GetBySqlStatement(sql, sqlParams);
		}		
        #endregion
        
        #region GetBySqlStatement

		/// <summary>
		///Query using native SQL statement.<para/>
		///{0} = first, {1} = second and so on<para/>
		///'{0}' = When a value needs to be enclosed in a single quote
		/// </summary>
		/// <returns>Populated DataTable</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) 
		{

			// pCount is the placeholder index and advances for every argument; vCount numbers the
			// SQL parameters and advances only for strings, so the two differ once a non-string
			// argument has been seen.
			int pCount = 0;
			int vCount = 1;
			var dict = new Dictionary<string, string>();
		
	        foreach (object item in sqlParams) 
	        {
				// Strings become named parameters. The quoted form '{n}' is replaced first so its
				// quotes vanish with it; if {n} were replaced first, the parameter name would sit
				// inside a string literal and be sent as plain text.
				if (item is string)
				{
					sql = sql.Replace("'{" + pCount + "}'", "@val" + vCount);
					sql = sql.Replace("{" + pCount + "}", "@val" + vCount);
					// Example: "SELECT * FROM [gaming_game_default] WHERE name='{0}' AND hype>{1}"
					// with ("Pong", 5) becomes "... WHERE name=@val1 AND hype>5", and @val1 is
					// bound to "Pong".
					dict.Add("@val" + vCount, (string)item);
					vCount++;
				}
				else
				{
					// Non-strings are written into the SQL text in invariant culture, so a float
					// 2.5 appears as 2.5 whatever the thread culture is.
					sql = sql.Replace("{" + pCount + "}", Convert.ToString(item, System.Globalization.CultureInfo.InvariantCulture));
				}
				pCount++;
	        }
			
			// Reads Universal's connection string directly, since a static method has no instance
			// field to use.
			SqliteConnection myConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand myCommand = new SqliteCommand())

			{
				myCommand.Connection = myConnection;
				myCommand.CommandType = CommandType.Text;
				myCommand.CommandText = sql;
				
				foreach (KeyValuePair<string, string> entry in dict)
				{
				    // Every collected parameter is bound as a string value.
				    myCommand.Parameters.AddWithValue(entry.Key, entry.Value);
				}
				
				try 
				{
					using (SqliteDataAdapter myAdapter = new SqliteDataAdapter())
					{
						using (DataSet myDataSet = new DataSet())	
						{
							myAdapter.SelectCommand = myCommand;
							// Runs the select and loads each result set into its own table of the
							// DataSet.
							myAdapter.Fill(myDataSet);
							if (myDataSet.Tables.Count > 0)
							{
								// Only the first result set is returned; any further ones are
								// dropped.
								return myDataSet.Tables[0];
							}
						}
					}
				} 
				catch (System.Exception __dataException) 
				{
                    throw new System.Exception("SQL: " + myCommand.CommandText, __dataException);
				}
			}            
            
            // Reached only when the adapter produced no table, since both the return of a table
            // and the rethrow leave earlier.
            return null;
		}
		#endregion
	
		/// <summary>
		/// Concatenates the byte forms of all fifteen property values, in declaration order, into
		/// the concurrency snapshot. It reads through the virtual getters, so subclass overrides
		/// change the bytes. With a four-character ASCII name the result is 6×8 bytes for the
		/// longs, 8×4 for the floats and 4 for the name, 84 bytes in all.
		/// </summary>
		private byte[] GetSerializedObject(Gaming_game_default cls)
        {
            // Null flags are not included, so a null numeric column and one holding 0 give the
            // same bytes, as do a null name and an empty one.
            byte[] idNull = ObjectToByteArray(cls.Id);
            byte[] nameNull = ObjectToByteArray(cls.Name);
            byte[] id_genreNull = ObjectToByteArray(cls.Id_genre);
            byte[] id_platformNull = ObjectToByteArray(cls.Id_platform);
            byte[] anounce_dateNull = ObjectToByteArray(cls.Anounce_date);
            byte[] launch_dateNull = ObjectToByteArray(cls.Launch_date);
            byte[] retire_dateNull = ObjectToByteArray(cls.Retire_date);
            byte[] hypeNull = ObjectToByteArray(cls.Hype);
            byte[] ratingNull = ObjectToByteArray(cls.Rating);
            byte[] trending_startNull = ObjectToByteArray(cls.Trending_start);
            byte[] trending_growNull = ObjectToByteArray(cls.Trending_grow);
            byte[] trending_decreaseNull = ObjectToByteArray(cls.Trending_decrease);
            byte[] trending_date_changeNull = ObjectToByteArray(cls.Trending_date_change);
            byte[] priceNull = ObjectToByteArray(cls.Price);
            byte[] id_companyNull = ObjectToByteArray(cls.Id_company);
          
            // Total length is the sum of the parts; a null name contributes zero bytes.
            byte[] returnByteArray = new byte[idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length + trending_growNull.Length + trending_decreaseNull.Length + trending_date_changeNull.Length + priceNull.Length + id_companyNull.Length];
            // Each copy starts at the sum of the lengths copied before it, so the pieces sit back
            // to back in the same order as the conversions above.
            System.Array.Copy(idNull, 0, returnByteArray, 0, idNull.Length);
            System.Array.Copy(nameNull, 0, returnByteArray, 0 + idNull.Length, nameNull.Length);
            System.Array.Copy(id_genreNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length, id_genreNull.Length);
            System.Array.Copy(id_platformNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length, id_platformNull.Length);
            System.Array.Copy(anounce_dateNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length, anounce_dateNull.Length);
            System.Array.Copy(launch_dateNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length, launch_dateNull.Length);
            System.Array.Copy(retire_dateNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length, retire_dateNull.Length);
            System.Array.Copy(hypeNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length, hypeNull.Length);
            System.Array.Copy(ratingNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length, ratingNull.Length);
            System.Array.Copy(trending_startNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length, trending_startNull.Length);
            System.Array.Copy(trending_growNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length, trending_growNull.Length);
            System.Array.Copy(trending_decreaseNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length + trending_growNull.Length, trending_decreaseNull.Length);
            System.Array.Copy(trending_date_changeNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length + trending_growNull.Length + trending_decreaseNull.Length, trending_date_changeNull.Length);
            System.Array.Copy(priceNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length + trending_growNull.Length + trending_decreaseNull.Length + trending_date_changeNull.Length, priceNull.Length);
            System.Array.Copy(id_companyNull, 0, returnByteArray, 0 + idNull.Length + nameNull.Length + id_genreNull.Length + id_platformNull.Length + anounce_dateNull.Length + launch_dateNull.Length + retire_dateNull.Length + hypeNull.Length + ratingNull.Length + trending_startNull.Length + trending_growNull.Length + trending_decreaseNull.Length + trending_date_changeNull.Length + priceNull.Length, id_companyNull.Length);
           
            return returnByteArray;
        }
		
		/// <summary>
		/// True when a freshly built object for this id serializes to exactly the bytes of the
		/// snapshot taken at load or last save; Save calls it before each UPDATE when concurrency
		/// checking is on.
		/// </summary>
		protected bool IsDataEqual() 
		{
			// Built from the current Id, not from _oldPrimaryKeyValue.
			DAO.Gaming_game_default cls = new DAO.Gaming_game_default(this.Id);
			
			// Set by Fill, Get or a successful Save whenever the mode is not Ignore, which is the
			// only case in which Save calls this method.
			byte[] myCurrentObject    = _concurrencyArray;
			byte[] myConcurrencyArray = GetSerializedObject(cls);

			// A length mismatch, such as a name that grew from 4 to 5 bytes, already shows a
			// difference without running the byte loop.
			if(myCurrentObject.Length != myConcurrencyArray.Length) 
				return false;

            for(int i = 0; i < myCurrentObject.Length; i++) 
			{
				if (myCurrentObject[i] != myConcurrencyArray[i]) 
				{
					return false;
				}
			}
			return true;		
        }

		/// <summary>
		/// Encodes one boxed value: null as no bytes, a long as 8 bytes and a float as 4 bytes from
		/// BitConverter in the machine's byte order, and anything else as the UTF-8 bytes of
		/// ToString.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) 
		{
            if (obj == null)
                return new byte[] { };
            // The callers pass properties as object, so the values arrive boxed and these type
            // tests see long and float directly.
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return Encoding.UTF8.GetBytes(obj.ToString());
        }	
    }
}
