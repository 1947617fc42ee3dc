/*
 * Maps one row of the gaming_game SQLite table onto an object that keeps, for each column, a
 * value, a null flag and a shared dirty flag. Constructors either start an unsaved row or load
 * one, through Get (by id, optionally only some columns) or Fill (from a DataRow). Property
 * setters raise the dirty flag and set or clear the column's null flag. Save then issues an INSERT
 * or an UPDATE depending on _isUpdate, sending DBNull for flagged columns, and Delete removes the
 * row. Under a concurrency option other than Ignore, an UPDATE first compares a byte snapshot
 * taken at load or save time against a newly built instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;
using System.Data;
using DAO;

namespace DAOData {
	/// <summary> 
	/// The abstract base class for <see cref="Gaming_game"/>.
	/// SINGLETON CLASSES CANNOT BE PARENTS TO OTHER OBJECTS (i.e. SingletonGaming_game : Gaming_game IS ILLEGAL.)
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class Gaming_game {

		#region Variables and Properties
		
		/// <summary>
		/// The name of the table the data is stored in.
		/// </summary>
		protected const string LayerGenTableName = "gaming_game";
		
		/// <summary>
		/// The name of the table surrounded by <c>[]</c>.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[gaming_game]";
		
		/// <summary>
		/// The table's fields.
		/// </summary>
		private const string LayerGenFieldNames = "[anounce_date],[edition],[hype],[id_company],[id_default],[id_genre],[id_platform],[id_savegame],[launch_date],[name],[num_types_video_done],[price],[rating],[retire_date],[sales],[state],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		
		/// <summary>
		/// The parameter names.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21";
		
		/// <summary>
		/// The primary key(s).
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";		
		
		/// <summary>
		/// Cache for the ConnectionString property.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Internal storage for the Id property.
		/// </summary>
		private Int64 _id;
		
		/// <summary>
		/// Internal storage for the Name property.
		/// </summary>
		private String _name;
		
		/// <summary>
		/// Internal storage for the Id_genre property.
		/// </summary>
		private Int64 _id_genre;
		
		/// <summary>
		/// Internal storage for the Id_platform property.
		/// </summary>
		private Int64 _id_platform;
		
		/// <summary>
		/// Internal storage for the Edition property.
		/// </summary>
		private Int64 _edition;
		
		/// <summary>
		/// Internal storage for the State property.
		/// </summary>
		private Int64 _state;
		
		/// <summary>
		/// Internal storage for the Anounce_date property.
		/// </summary>
		private Single _anounce_date;
		
		/// <summary>
		/// Internal storage for the Launch_date property.
		/// </summary>
		private Single _launch_date;
		
		/// <summary>
		/// Internal storage for the Retire_date property.
		/// </summary>
		private Single _retire_date;
		
		/// <summary>
		/// Internal storage for the Hype property.
		/// </summary>
		private Int64 _hype;
		
		/// <summary>
		/// Internal storage for the Rating property.
		/// </summary>
		private Int64 _rating;
		
		/// <summary>
		/// Internal storage for the Trending_start property.
		/// </summary>
		private Single _trending_start;
		
		/// <summary>
		/// Internal storage for the Trending_grow property.
		/// </summary>
		private Single _trending_grow;
		
		/// <summary>
		/// Internal storage for the Trending_decrease property.
		/// </summary>
		private Single _trending_decrease;
		
		/// <summary>
		/// Internal storage for the Trending_date_change property.
		/// </summary>
		private Single _trending_date_change;
		
		/// <summary>
		/// Internal storage for the Trending_current property.
		/// </summary>
		private Single _trending_current;
		
		/// <summary>
		/// Internal storage for the Sales property.
		/// </summary>
		private Int64 _sales;
		
		/// <summary>
		/// Internal storage for the Price property.
		/// </summary>
		private Single _price;
		
		/// <summary>
		/// Internal storage for the Id_savegame property.
		/// </summary>
		private Int64 _id_savegame;
		
		/// <summary>
		/// Internal storage for the Num_types_video_done property.
		/// </summary>
		private String _num_types_video_done;
		
		/// <summary>
		/// Internal storage for the Id_default property.
		/// </summary>
		private Int64 _id_default;
		
		/// <summary>
		/// Internal storage for the Id_company property.
		/// </summary>
		private Int64 _id_company;
		
		/// <summary>
		/// Indicates whether this instance is dirty.
		/// </summary>
		private Boolean _isDirty;		
		
		/// <summary>
		/// The connection string to connect to the database with
		/// </summary>
		private readonly string _connectionString;
		
		/// <summary>
		/// Stores the state of the object if it both exists in the database or not.
		/// </summary>
		protected Boolean _isUpdate;
		
		/// <summary>
		/// If some fields have been loaded, but not all, the object is marked as read-only to
		/// prevent accidental erasing of data.		
		/// </summary>
		private Boolean _isReadOnly;
		
		/// <summary>
		/// Stores the hash value of the loaded data.
		/// </summary>
		private byte[] _concurrencyArray;

		/// <summary>
		/// Stores the concurrency option for saves.
		/// </summary>
		private readonly DAO.Gaming_game.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Dictionary to figure out which fields are empty
		/// </summary>
		private readonly Dictionary<DAO.Gaming_game.Fields, bool> _nullDictionary;
		/// <summary>
		/// Dictionary to translate the field name into the internal stored name
		/// </summary>
		private readonly Dictionary<DAO.Gaming_game.Fields, string> _internalNameDictionary;

		/// <summary>
		/// Stores the old value of the primary key.  This value will be changed when saved.		
		/// </summary>
		private Int64 _oldPrimaryKeyValue;

		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class.  By doing
		/// so, you are saying this class does not exist in the database (that is, it does not
		/// have an underlying row within the database).  As a result, when saving an instance, an
		/// INSERT will be called and the Primary Key(s) (if any) will be updated with the new
		/// value(s) from the database.
		/// </summary>
		protected Gaming_game () {
			// _concurrency is assigned before anything else because Get, Fill and Save take the
			// byte snapshot only when it differs from Ignore. This overload fixes it at Ignore, so
			// no snapshot is ever taken and the UPDATE path never compares.
			this._concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
			// With _isUpdate false, the first Save issues an INSERT. It reads the generated key
			// back with last_insert_rowid() and only then switches the object to UPDATE mode.
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			// The ConnectionString field's initializer has already called
			// Universal.GetConnectionString() before this body runs. Every query made by this
			// instance uses the copy in _connectionString; the static methods read the global
			// value instead.
			this._connectionString = this.ConnectionString;
		
			// Every column, the key included, starts flagged null. A column only loses the flag
			// when a setter, Get or Fill gives it a value. Save sends DBNull for each flagged
			// column, so on a fresh object a column never assigned is inserted as NULL rather than
			// as the backing field's default 0 or 0.0.
			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			// Maps each Fields value to its column name. Fill looks up DataRow columns through it,
			// and Get builds the column list of a partial SELECT from it. Id maps to
			// LayerGenPrimaryKey, so the key column's name lives in one constant.
			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			
			// Here _id still holds its default 0, so a fresh object's recorded UPDATE key is 0
			// until Save's INSERT replaces it with the generated id.
			this._oldPrimaryKeyValue = _id;
			
		}			
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class.  By doing
		/// so, you are saying this class does exist in the database.  As a result, when saving an instance, an
		/// UPDATE will be called and the instance will be updated using its Primary Key(s).
		/// </summary>	
		/// <param name="id">Id value to match.</param>
		protected Gaming_game (Int64 id) {
			this._concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
			// _isUpdate is true because the row is read right away, so a later Save issues an
			// UPDATE keyed by the loaded id instead of inserting a copy.
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// Loads every column, since Get with no field list selects *. If no row has this id,
			// the RowNotFoundException reaches the caller as the inner exception of an Exception
			// that carries the SQL text. Get assigns through the virtual properties, so an
			// override in a subclass runs here before that subclass's own constructor body.
			Get(id);
			
			// The key is recorded after the load, and the UPDATE's WHERE uses it. A later change
			// of Id through the protected setter therefore still writes to the row that was read.
			this._oldPrimaryKeyValue = _id;
			
		}	
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class with only certain fields loaded.  
		/// By doing
		/// so, you are saying this class does exist in the database.  As a result, when saving an instance, an
		/// UPDATE will be called and the instance will be updated using its Primary Key(s).
		/// <para>
		/// NOTE: This instance will be considered a "read-only" instance because not all fields were loaded from the database
		/// and data corruption could occur if saved back to the database.  As a result, Save() will fail unless you
		/// call Save(true) to force the save.
		/// </para>
		/// </summary>	
		/// <param name="id">Id value to match.</param>
		/// <param name="fields">List of fields to load.</param>
		protected Gaming_game (Int64 id, List<DAO.Gaming_game.Fields> fields) {
			this._concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			this._isDirty = false;
			// A non-empty field list reads only some columns, so the object becomes read-only and
			// Save throws ReadOnlyException unless called as Save(true). A null or empty list
			// makes Get select *, loading every column and leaving the object writable.
			this._isReadOnly = (fields != null && fields.Count != 0);
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// Selects [id] plus the listed columns. Columns not in the list stay flagged null, so
			// a forced Save would send DBNull for each of them, because the UPDATE writes every
			// column.
			Get(id, fields);
			
			// Recorded after the partial load, like the full-load constructor, so the UPDATE key
			// is the id actually read.
			this._oldPrimaryKeyValue = _id;
			
		}			

		/// <summary>
		/// Initializes a new instance of the <see cref="Gaming_game"/> class with a <see cref="System.Data.DataRow"/>
		/// to fill the object.  This constructor is used internally to create
		/// sub-classes that inherit from this class.
		/// </summary>
		/// <param name="dr">DataRow to retrieve information from.</param>
		protected Gaming_game (DataRow dr) {
			this._concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			// _isReadOnly starts false, but Fill sets it to true for any table column that dr's
			// table lacks. A DataRow from a narrower SELECT therefore yields a read-only object
			// even through this constructor.
			this._isReadOnly = false;
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// Fill assigns through the property setters, which raise _isDirty, and _isDirty is not
			// assigned before this call. The reset after Fill makes a freshly filled object read
			// as unchanged, so Save returns at once until a setter or SetNull runs.
			Fill(dr);

			this._isDirty = false;
			// The key recorded after Fill is 0 when the DataRow had no id column or a DBNull id,
			// because _id then keeps its default.
			this._oldPrimaryKeyValue = _id;
			
		}					
			
		#region Concurrency Constructors
		

		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class.  By doing
		/// so, you are saying this class does not exist in the database (that is, it does not
		/// have an underlying row within the database).  As a result, when saving an instance, an
		/// INSERT will be called and the Primary Key(s) (if any) will be updated with the new
		/// value(s) from the database.
		/// </summary>
		/// <param name="concurrency">Specifies the behavior when saving in regards of
		/// changes to the underlying database.</param>
		protected Gaming_game (DAO.Gaming_game.ConcurrencyOptions concurrency) {
			// Stores the caller's option. A new row has nothing loaded to snapshot, so Save's
			// INSERT takes the first snapshot once the row is written, and a later UPDATE then has
			// something to compare against.
			_concurrency = concurrency;
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			
			// As in the parameterless constructor, the recorded key is the default 0 until an
			// INSERT assigns a real id.
			this._oldPrimaryKeyValue = _id;
			
		}
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class.  By doing
		/// so, you are saying this class does exist in the database.  As a result, when saving an instance, an
		/// UPDATE will be called and the instance will be updated using its Primary Key(s).
		/// </summary>
		/// <param name="id">Id value to match.</param>
		/// <param name="concurrency">Specifies the behavior when saving in regards of
		/// changes to the underlying database.</param>
		protected Gaming_game (Int64 id, DAO.Gaming_game.ConcurrencyOptions concurrency) {
			// _concurrency is set before Get on purpose: Get ends by taking the snapshot only when
			// the option is not Ignore. Without that snapshot, the non-Ignore UPDATE path would
			// have nothing to compare.
			_concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// A full load. With a non-Ignore option, Get leaves _concurrencyArray holding the
			// serialized values of all twenty-two properties as read.
			Get(id);
			
			this._oldPrimaryKeyValue = _id;
			
		}	
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="Gaming_game"/> class with only certain fields loaded.  
		/// By doing
		/// so, you are saying this class does exist in the database.  As a result, when saving an instance, an
		/// UPDATE will be called and the instance will be updated using its Primary Key(s).
		/// <para>
		/// NOTE: This instance will be considered a "read-only" instance because not all fields were loaded from the database
		/// and data corruption could occur if saved back to the database.  As a result, Save() will fail unless you
		/// call Save(true) to force the save.
		/// </para>
		/// </summary>
		/// <param name="id">Id value to match.</param>
		/// <param name="concurrency">Specifies the behavior when saving in regards of
		/// changes to the underlying database.</param>
		/// <param name="fields">List of fields to load.</param>
		protected Gaming_game (Int64 id, List<DAO.Gaming_game.Fields> fields, DAO.Gaming_game.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			// Same read-only rule as the other partial-load overload: any listed field makes Save
			// refuse unless forced, whatever concurrency option is chosen.
			this._isReadOnly = (fields != null && fields.Count != 0);
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// When concurrency is on, the snapshot is built from whatever the properties hold
			// after this partial load. Columns not selected contribute their backing defaults, 0
			// for numbers and no bytes for a null string.
			Get(id, fields);
			
			this._oldPrimaryKeyValue = _id;
			
		}			

		/// <summary>
		/// Initializes a new instance of the <see cref="Gaming_game"/> class with a <see cref="System.Data.DataRow"/>
		/// to fill the object.  This constructor is used internally to create
		/// sub-classes that inherit from this class.
		/// </summary>
		/// <param name="dr">DataRow to retrieve information from.</param>
		/// <param name="concurrency">Specifies the behavior when saving in regards of
		/// changes to the underlying database.</param>
		protected Gaming_game (DataRow dr, DAO.Gaming_game.ConcurrencyOptions concurrency) {
			// The option is set before Fill, because Fill's last step takes the concurrency
			// snapshot only when the option is not Ignore.
			_concurrency = concurrency;
			this._isUpdate = true;
			this._isReadOnly = false;
			this._connectionString = this.ConnectionString;

			this._nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool>();
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Name, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_genre, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_platform, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Edition, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.State, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Launch_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Retire_date, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Hype, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Rating, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_start, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Trending_current, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Sales, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Price, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_default, true);
			this._nullDictionary.Add(DAO.Gaming_game.Fields.Id_company, true);

			this._internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string>();
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Name, "name");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_genre, "id_genre");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_platform, "id_platform");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Edition, "edition");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.State, "state");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Anounce_date, "anounce_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Launch_date, "launch_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Retire_date, "retire_date");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Hype, "hype");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Rating, "rating");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_start, "trending_start");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_grow, "trending_grow");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_decrease, "trending_decrease");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_date_change, "trending_date_change");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Trending_current, "trending_current");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Sales, "sales");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Price, "price");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Num_types_video_done, "num_types_video_done");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_default, "id_default");
			this._internalNameDictionary.Add(DAO.Gaming_game.Fields.Id_company, "id_company");
			// Fill reads each value from dr's own columns and casts it to the property type, with
			// the Single columns going through Convert.ToSingle. A column missing from dr's table
			// turns the object read-only.
			Fill(dr);

			this._isDirty = false;
			// Stored after Fill and the dirty reset, so an UPDATE targets the id found in the
			// DataRow.
			this._oldPrimaryKeyValue = _id;
			
		}					
		#endregion
		#endregion
		#region Columns
		
			/// <summary>
			/// This is the Primary Key.
			/// </summary>
			public virtual Int64 Id
			{
				// The getters return the backing value even when the column is flagged null.
				// IsNull is the only way to tell a stored 0 from NULL; for example, after
				// SetNull(Fields.Sales) on a loaded object, Sales still returns the old number.
				get {
					return _id; 
				}
				// The key's setter is protected, so only this class and subclasses can change it.
				// It raises _isDirty but leaves the Id null flag alone; Fill and Get clear that
				// flag themselves after assigning.
				protected set {
					_id = value; 
					_isDirty = true;
				}
			}

			public virtual String Name
			{
				get {
					return _name; 
				}
				// Assigning null flags the column null, so Save writes DBNull; any non-null string
				// clears the flag. Either way the object becomes dirty, even when the same value
				// is assigned again.
				set {
					_name = value; 
					_isDirty = true;
					if (value == null) {
						SetNull(DAO.Gaming_game.Fields.Name);
					} else {
						UnsetNull(DAO.Gaming_game.Fields.Name);
					}
				}
			}

			public virtual Int64 Id_genre
			{
				get {
					return _id_genre; 
				}
				// Value-type setters always clear the null flag, because an Int64 cannot carry
				// null. To store NULL again, call SetNull after the assignment; the order matters,
				// since the last call decides what Save sends.
				set {
					_id_genre = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Id_genre);
				}
			}

			public virtual Int64 Id_platform
			{
				get {
					return _id_platform; 
				}
				// Like the other numeric setters, any assignment, even of the current value, marks
				// the object dirty. The next Save then rewrites every column of the row.
				set {
					_id_platform = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Id_platform);
				}
			}

			public virtual Int64 Edition
			{
				get {
					return _edition; 
				}
				set {
					_edition = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Edition);
				}
			}

			public virtual Int64 State
			{
				get {
					return _state; 
				}
				set {
					_state = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.State);
				}
			}

			public virtual Single Anounce_date
			{
				get {
					return _anounce_date; 
				}
				// The date columns hold Single values, not DateTime. Save sends them as
				// DbType.Single, Fill converts whatever numeric the DataRow holds with
				// Convert.ToSingle, and Get requires a boxed Single from the reader.
				set {
					_anounce_date = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
				}
			}

			public virtual Single Launch_date
			{
				get {
					return _launch_date; 
				}
				set {
					_launch_date = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Launch_date);
				}
			}

			public virtual Single Retire_date
			{
				get {
					return _retire_date; 
				}
				set {
					_retire_date = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Retire_date);
				}
			}

			public virtual Int64 Hype
			{
				get {
					return _hype; 
				}
				set {
					_hype = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Hype);
				}
			}

			public virtual Int64 Rating
			{
				get {
					return _rating; 
				}
				set {
					_rating = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Rating);
				}
			}

			public virtual Single Trending_start
			{
				get {
					return _trending_start; 
				}
				// Each trending setter changes only its own column and null flag; nothing in this
				// class keeps the five trending values consistent with one another.
				set {
					_trending_start = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Trending_start);
				}
			}

			public virtual Single Trending_grow
			{
				get {
					return _trending_grow; 
				}
				set {
					_trending_grow = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
				}
			}

			public virtual Single Trending_decrease
			{
				get {
					return _trending_decrease; 
				}
				set {
					_trending_decrease = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
				}
			}

			public virtual Single Trending_date_change
			{
				get {
					return _trending_date_change; 
				}
				set {
					_trending_date_change = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
				}
			}

			public virtual Single Trending_current
			{
				get {
					return _trending_current; 
				}
				set {
					_trending_current = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Trending_current);
				}
			}

			public virtual Int64 Sales
			{
				get {
					return _sales; 
				}
				// Sales is an Int64 column; like the others, the value is written unchanged and no
				// range is enforced here.
				set {
					_sales = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Sales);
				}
			}

			public virtual Single Price
			{
				get {
					return _price; 
				}
				// Price is stored as Single, so a value such as 19.99 is kept at float precision,
				// and Save sends that rounded value as DbType.Single.
				set {
					_price = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Price);
				}
			}

			public virtual Int64 Id_savegame
			{
				get {
					return _id_savegame; 
				}
				set {
					_id_savegame = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
				}
			}

			public virtual String Num_types_video_done
			{
				get {
					return _num_types_video_done; 
				}
				// Stored as text. As with Name, a null value flags the column null and any other
				// value clears the flag.
				set {
					_num_types_video_done = value; 
					_isDirty = true;
					if (value == null) {
						SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
					} else {
						UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
					}
				}
			}

			public virtual Int64 Id_default
			{
				get {
					return _id_default; 
				}
				set {
					_id_default = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Id_default);
				}
			}

			public virtual Int64 Id_company
			{
				get {
					return _id_company; 
				}
				set {
					// The last column setter; it follows the same pattern as the other Int64
					// setters, always clearing the null flag.
					_id_company = value; 
					_isDirty = true;
					UnsetNull(DAO.Gaming_game.Fields.Id_company);
				}
			}


		#endregion
		#region Methods
		
		
		/// <summary>
		/// Fills this class with values from a <see cref="System.Data.DataRow"/>.
		/// </summary>
		protected void Fill(DataRow dr) {

			// Every column follows the same three-way pattern. If the column is absent from dr's
			// table, the object becomes read-only and the field is flagged null. If it is present
			// but DBNull, it is flagged null. Otherwise the value is cast and assigned through the
			// property. For example, a row from "SELECT id, name FROM gaming_game" fills Id and
			// Name, flags the other twenty columns null and leaves the object read-only.
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id], dr)) {
				// A DBNull value only sets the flag; the backing field keeps what it held before,
				// 0 on a freshly constructed object.
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id);
				} else {
					// (Int64) here is an unboxing cast, so the DataRow must hold a boxed Int64 for
					// this column; any other boxed type throws InvalidCastException. The same
					// holds for every Int64 column below.
					this.Id = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id]];
					UnsetNull(DAO.Gaming_game.Fields.Id);
				}
			} else {
				// A DataRow without the key column still yields an object, but a read-only one
				// whose Id keeps its default 0; the constructor then records 0 as the UPDATE key.
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Name], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Name]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Name);
				} else {
					// Strings are cast directly as well, so the DataRow value for name must be a
					// string.
					this.Name = (String)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Name]];
					UnsetNull(DAO.Gaming_game.Fields.Name);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Name);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id_genre);
				} else {
					this.Id_genre = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre]];
					UnsetNull(DAO.Gaming_game.Fields.Id_genre);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id_genre);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id_platform);
				} else {
					this.Id_platform = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform]];
					UnsetNull(DAO.Gaming_game.Fields.Id_platform);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id_platform);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Edition], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Edition]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Edition);
				} else {
					this.Edition = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Edition]];
					UnsetNull(DAO.Gaming_game.Fields.Edition);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Edition);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.State], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.State]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.State);
				} else {
					this.State = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.State]];
					UnsetNull(DAO.Gaming_game.Fields.State);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.State);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Anounce_date);
				} else {
					// The Single columns go through Convert.ToSingle rather than an unboxing cast.
					// A double or integer held in the DataRow is therefore converted, rounded to
					// float precision, instead of throwing.
					this.Anounce_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date]]);
					UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Anounce_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Launch_date);
				} else {
					this.Launch_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date]]);
					UnsetNull(DAO.Gaming_game.Fields.Launch_date);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Launch_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Retire_date);
				} else {
					this.Retire_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date]]);
					UnsetNull(DAO.Gaming_game.Fields.Retire_date);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Retire_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Hype], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Hype]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Hype);
				} else {
					this.Hype = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Hype]];
					UnsetNull(DAO.Gaming_game.Fields.Hype);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Hype);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Rating], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Rating]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Rating);
				} else {
					this.Rating = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Rating]];
					UnsetNull(DAO.Gaming_game.Fields.Rating);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Rating);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Trending_start);
				} else {
					this.Trending_start = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start]]);
					UnsetNull(DAO.Gaming_game.Fields.Trending_start);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Trending_start);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Trending_grow);
				} else {
					this.Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow]]);
					UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Trending_grow);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Trending_decrease);
				} else {
					this.Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease]]);
					UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Trending_decrease);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Trending_date_change);
				} else {
					// Same conversion as the other Single columns; a value such as 2.75 stored as
					// double becomes 2.75f.
					this.Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change]]);
					UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Trending_date_change);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Trending_current);
				} else {
					this.Trending_current = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current]]);
					UnsetNull(DAO.Gaming_game.Fields.Trending_current);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Trending_current);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Sales], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Sales]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Sales);
				} else {
					this.Sales = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Sales]];
					UnsetNull(DAO.Gaming_game.Fields.Sales);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Sales);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Price], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Price]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Price);
				} else {
					this.Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Price]]);
					UnsetNull(DAO.Gaming_game.Fields.Price);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Price);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id_savegame);
				} else {
					this.Id_savegame = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame]];
					UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
				} else {
					// Like Name, this text column is taken with a direct cast and needs a string
					// in the DataRow.
					this.Num_types_video_done = (String)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done]];
					UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_default], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_default]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id_default);
				} else {
					this.Id_default = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_default]];
					UnsetNull(DAO.Gaming_game.Fields.Id_default);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id_default);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_company], dr)) {
				if (dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_company]] == DBNull.Value) {
					SetNull(DAO.Gaming_game.Fields.Id_company);
				} else {
					this.Id_company = (Int64)dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_company]];
					UnsetNull(DAO.Gaming_game.Fields.Id_company);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_game.Fields.Id_company);
			}
			// The snapshot is taken only after every column has been assigned, so it reflects the
			// filled values. Under Ignore it is skipped and _concurrencyArray stays null, which
			// only the non-Ignore UPDATE path would read.
			if (_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		
		/// <summary>
		/// Determines whether a <see cref="SqliteDataReader"/> contains the given field.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			// Scans the reader's columns by position and compares names with ordinary string
			// equality, so the match is case-sensitive. Each lookup costs one pass over
			// FieldCount, and Get makes one lookup per column per row.
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Asks the DataRow's owning table whether the column exists. Fill uses this to tell an
		/// absent column, which makes the object read-only, from a present column holding DBNull.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the SELECT, runs it and copies the row into the properties. Every failure inside
		/// the try is rethrown as an Exception whose message starts with the SQL text and whose
		/// inner exception is the original, including the RowNotFoundException for a missing row.
		/// </summary>
		protected void Get(Int64 id, List<DAO.Gaming_game.Fields> fields) {
			// The key column is always selected, even for a partial load, because the reader loop
			// reads it without a HasField check.
			string cols = "[id],";
			// A null or empty list means a full load, and * replaces the whole column list.
			if (fields == null || fields.Count == 0) {
				cols = "*";
			} else {
				foreach (DAO.Gaming_game.Fields field in fields) {
					cols += "[" + _internalNameDictionary[field] + "],";
				}
				// TrimEnd drops the trailing comma. For fields [Name, Price] and id 42, cols
				// becomes "[id],[name],[price]" and the statement is "SELECT [id],[name],[price]
				// FROM [gaming_game] WHERE id=42".
				cols = cols.TrimEnd(',');
			}
			// Unlike Save, which uses parameters, this statement writes the Int64 key into the SQL
			// text itself.
			string sql = "SELECT " + cols + " FROM [gaming_game] WHERE id=" + id;
			
			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command is scoped by using.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

				try {
					using (SqliteDataReader reader = cmd.ExecuteReader()) {
						// HasRows is checked before Read, so a missing id fails with a message
						// naming the id instead of leaving every field at its default.
						if (!reader.HasRows) {
							throw new DAO.RowNotFoundException("gaming_game: Could not find row with id of " + id);
						}

						while (reader.Read()) {
							// The key is read by name, and its null flag is cleared right after.
							// This is why the column list always includes [id].
							this.Id = (Int64) reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Gaming_game.Fields.Id);
							// For each other column, both a column left out of a partial SELECT
							// and a DBNull value end in SetNull. Unlike Fill, Get never sets
							// _isReadOnly; for partial loads the read-only state comes from the
							// constructor.
							if (HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name"))) {	
								this.Name = (String) reader["name"];
								UnsetNull(DAO.Gaming_game.Fields.Name);
							} else {
								SetNull(DAO.Gaming_game.Fields.Name);
							}
							if (HasField("id_genre", reader) && !reader.IsDBNull(reader.GetOrdinal("id_genre"))) {	
								this.Id_genre = (Int64) reader["id_genre"];
								UnsetNull(DAO.Gaming_game.Fields.Id_genre);
							} else {
								SetNull(DAO.Gaming_game.Fields.Id_genre);
							}
							if (HasField("id_platform", reader) && !reader.IsDBNull(reader.GetOrdinal("id_platform"))) {	
								this.Id_platform = (Int64) reader["id_platform"];
								UnsetNull(DAO.Gaming_game.Fields.Id_platform);
							} else {
								SetNull(DAO.Gaming_game.Fields.Id_platform);
							}
							if (HasField("edition", reader) && !reader.IsDBNull(reader.GetOrdinal("edition"))) {	
								this.Edition = (Int64) reader["edition"];
								UnsetNull(DAO.Gaming_game.Fields.Edition);
							} else {
								SetNull(DAO.Gaming_game.Fields.Edition);
							}
							if (HasField("state", reader) && !reader.IsDBNull(reader.GetOrdinal("state"))) {	
								this.State = (Int64) reader["state"];
								UnsetNull(DAO.Gaming_game.Fields.State);
							} else {
								SetNull(DAO.Gaming_game.Fields.State);
							}
							if (HasField("anounce_date", reader) && !reader.IsDBNull(reader.GetOrdinal("anounce_date"))) {	
								// (Single) is an unboxing cast, not a conversion, so the reader
								// must return a boxed Single for this column. Fill uses
								// Convert.ToSingle for the same columns.
								this.Anounce_date = (Single) reader["anounce_date"];
								UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
							} else {
								SetNull(DAO.Gaming_game.Fields.Anounce_date);
							}
							if (HasField("launch_date", reader) && !reader.IsDBNull(reader.GetOrdinal("launch_date"))) {	
								this.Launch_date = (Single) reader["launch_date"];
								UnsetNull(DAO.Gaming_game.Fields.Launch_date);
							} else {
								SetNull(DAO.Gaming_game.Fields.Launch_date);
							}
							if (HasField("retire_date", reader) && !reader.IsDBNull(reader.GetOrdinal("retire_date"))) {	
								this.Retire_date = (Single) reader["retire_date"];
								UnsetNull(DAO.Gaming_game.Fields.Retire_date);
							} else {
								SetNull(DAO.Gaming_game.Fields.Retire_date);
							}
							if (HasField("hype", reader) && !reader.IsDBNull(reader.GetOrdinal("hype"))) {	
								this.Hype = (Int64) reader["hype"];
								UnsetNull(DAO.Gaming_game.Fields.Hype);
							} else {
								SetNull(DAO.Gaming_game.Fields.Hype);
							}
							if (HasField("rating", reader) && !reader.IsDBNull(reader.GetOrdinal("rating"))) {	
								this.Rating = (Int64) reader["rating"];
								UnsetNull(DAO.Gaming_game.Fields.Rating);
							} else {
								SetNull(DAO.Gaming_game.Fields.Rating);
							}
							if (HasField("trending_start", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_start"))) {	
								this.Trending_start = (Single) reader["trending_start"];
								UnsetNull(DAO.Gaming_game.Fields.Trending_start);
							} else {
								SetNull(DAO.Gaming_game.Fields.Trending_start);
							}
							if (HasField("trending_grow", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_grow"))) {	
								this.Trending_grow = (Single) reader["trending_grow"];
								UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
							} else {
								SetNull(DAO.Gaming_game.Fields.Trending_grow);
							}
							if (HasField("trending_decrease", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_decrease"))) {	
								this.Trending_decrease = (Single) reader["trending_decrease"];
								UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
							} else {
								SetNull(DAO.Gaming_game.Fields.Trending_decrease);
							}
							if (HasField("trending_date_change", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_date_change"))) {	
								this.Trending_date_change = (Single) reader["trending_date_change"];
								UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
							} else {
								SetNull(DAO.Gaming_game.Fields.Trending_date_change);
							}
							if (HasField("trending_current", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_current"))) {	
								this.Trending_current = (Single) reader["trending_current"];
								UnsetNull(DAO.Gaming_game.Fields.Trending_current);
							} else {
								SetNull(DAO.Gaming_game.Fields.Trending_current);
							}
							if (HasField("sales", reader) && !reader.IsDBNull(reader.GetOrdinal("sales"))) {	
								this.Sales = (Int64) reader["sales"];
								UnsetNull(DAO.Gaming_game.Fields.Sales);
							} else {
								SetNull(DAO.Gaming_game.Fields.Sales);
							}
							if (HasField("price", reader) && !reader.IsDBNull(reader.GetOrdinal("price"))) {	
								// Price, like every Single column in this loop, needs the reader
								// to supply a boxed Single.
								this.Price = (Single) reader["price"];
								UnsetNull(DAO.Gaming_game.Fields.Price);
							} else {
								SetNull(DAO.Gaming_game.Fields.Price);
							}
							if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame"))) {	
								this.Id_savegame = (Int64) reader["id_savegame"];
								UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
							} else {
								SetNull(DAO.Gaming_game.Fields.Id_savegame);
							}
							if (HasField("num_types_video_done", reader) && !reader.IsDBNull(reader.GetOrdinal("num_types_video_done"))) {	
								this.Num_types_video_done = (String) reader["num_types_video_done"];
								UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
							} else {
								SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
							}
							if (HasField("id_default", reader) && !reader.IsDBNull(reader.GetOrdinal("id_default"))) {	
								this.Id_default = (Int64) reader["id_default"];
								UnsetNull(DAO.Gaming_game.Fields.Id_default);
							} else {
								SetNull(DAO.Gaming_game.Fields.Id_default);
							}
							if (HasField("id_company", reader) && !reader.IsDBNull(reader.GetOrdinal("id_company"))) {	
								this.Id_company = (Int64) reader["id_company"];
								UnsetNull(DAO.Gaming_game.Fields.Id_company);
							} else {
								SetNull(DAO.Gaming_game.Fields.Id_company);
							}
						}	
									
						// Clears the dirty flag that the setters and SetNull calls raised during
						// the load. The object then reads as unchanged, and Save does nothing
						// until something is modified.
						this._isDirty = false;
						// The snapshot is taken after the reset and only under a non-Ignore
						// option. Save's UPDATE path later compares it byte for byte with a newly
						// built instance.
						if (this._concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore) {
							this._concurrencyArray = GetSerializedObject(this);
						}
					}						
				} catch (Exception err) {
					// The wrapping puts the SQL text in the message; callers that need the
					// specific cause, such as RowNotFoundException, must look at InnerException.
					throw new Exception("SQL: " + cmd.CommandText, err);
				}
			}			
		}
		
		private void Get(Int64 id) {
			// A full-load shortcut used by the id-only constructors: a null list makes Get select
			// *.
			this.Get(id, null);
		}
        #region Null Functions
        /// <summary>
        /// This method marks the passed in field as "non-null".
        /// </summary>
        /// <param name="field">The Gaming_game.Fields enum item to mark as not null.</param>
		private void UnsetNull(DAO.Gaming_game.Fields field) {
			// Only clears the flag. Unlike SetNull, it leaves _isDirty alone, because each caller
			// is either a setter that has just raised it or a load that resets it afterwards.
			this._nullDictionary[field] = false;
		}

        /// <summary>
        /// This method marks the passed in field as "null".
        /// </summary>
        /// <param name="field">The Gaming_game.Fields enum item to mark as null.</param>
		public void SetNull(DAO.Gaming_game.Fields field) {
			// Flagging a column null counts as a change, so Save writes it even if no setter ran.
			// For example, on a loaded object, SetNull(Fields.Price) followed by Save() updates
			// the row with price = NULL.
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}

        /// <summary>
        /// This method determines whether a given field is null or not.
        /// </summary>
        /// <param name="field">The Gaming_game.Fields enum item to check.</param>
        /// <returns>true if the field is null, false otherwise.</returns>
		public bool IsNull(DAO.Gaming_game.Fields field) {
			// The Dictionary indexer throws KeyNotFoundException for a Fields value it lacks;
			// every constructor adds the same twenty-two entries.
			return this._nullDictionary[field];
		}
		#endregion
		
		
		
		/// <summary>
		/// Flags every non-key column null but keeps the backing values and the Id flag. A later
		/// Save sends DBNull for each flagged column, whatever value the backing field still holds.
		/// </summary>
		private void ResetToDefault() {
			this._nullDictionary[DAO.Gaming_game.Fields.Name] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Id_genre] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Id_platform] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Edition] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.State] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Anounce_date] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Launch_date] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Retire_date] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Hype] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Rating] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Trending_start] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Trending_grow] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Trending_decrease] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Trending_date_change] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Trending_current] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Sales] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Price] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Id_savegame] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Num_types_video_done] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Id_default] = true;
			this._nullDictionary[DAO.Gaming_game.Fields.Id_company] = true;
	
			// Records the current id as the UPDATE key, although Delete also sets _isUpdate false,
			// so the next Save inserts.
			this._oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes this instance of <see cref="Gaming_game"/> from the database.
		/// </summary>
		public void Delete() {

			// The key comes from _id, the current Id value, and is written into the SQL text.
			// _oldPrimaryKeyValue, which the UPDATE uses, plays no part here.
			string sql = "DELETE FROM [gaming_game] WHERE [id]=" + _id;

			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				// Any failure is rethrown with the SQL text. In that case the steps below never
				// run, so the object keeps its values, flags and UPDATE mode.
				try {
						cmd.ExecuteNonQuery();
				} catch (Exception err) {
					throw new Exception("SQL: " + cmd.CommandText, err);
				}
			}		
			
			// After a successful delete, every non-key column is flagged null and _isUpdate
			// becomes false, so the object stands for a new row. Once a setter marks it dirty
			// again, Save issues an INSERT that writes NULL for every column not set since, and
			// the database assigns a new id.
			this.ResetToDefault();
			
			// Clearing _isDirty makes an immediate Save() return without writing, even though the
			// object is now in INSERT mode.
			this._isDirty = false;
			this._isUpdate = false;
		}	
		
		/// <summary>
		/// Saves this instance of <see cref="Gaming_game"/>.  As a result, an INSERT or
		/// UPDATE is triggered depending upon whether this represents a new row
		/// or not.
		/// </summary>
		public void Save() {
			// Equivalent to Save(false): a read-only instance with changes throws instead of
			// writing.
			Save(false);
		}

		/// <summary>
		/// Saves this instance of <see cref="Gaming_game"/>.  As a result, an INSERT or UPDATE is triggered depending upon whether this represents a new row or not.
		/// </summary>
		/// <param name="forceSave">For read-only instances (those where the entire row has not been loaded), this will force a save.</param>
		/// <exception cref="DAO.ReadOnlyException">Thrown when an UPDATE is attempted on read-only or partial instances of the <see cref="Gaming_game"/> because a loss of data integrity could occur.</exception>
		public void Save(bool forceSave) {
			// A clean object returns before any other check, so even a read-only instance saves
			// without error when nothing changed.
			if (!_isDirty) return;

			// forceSave only bypasses this guard. The guard applies to INSERT and UPDATE alike,
			// and a forced save of a partial load writes NULL to every column that was not loaded.
			if (this._isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException("gaming_game is in a read-only state because only partial fields have been loaded!");
			}
			
			// _isUpdate picks the statement. It is false for objects from the parameterless and
			// concurrency-only constructors and after Delete; it is true after any load or
			// successful INSERT.
			if (!this._isUpdate) { // Its a standard INSERT

				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// The id column is left out so the database assigns it, and the appended
						// SELECT last_insert_rowid() makes the command return the new key. The
						// placeholders @val1 to @val21 follow the list's alphabetical column
						// order, and the Parameters.Add calls below must match them one for one.
						cmd.CommandText = "INSERT INTO [gaming_game] ([anounce_date],[edition],[hype],[id_company],[id_default],[id_genre],[id_platform],[id_savegame],[launch_date],[name],[num_types_video_done],[price],[rating],[retire_date],[sales],[state],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21); SELECT last_insert_rowid();";
						// Each parameter carries DBNull when its column is flagged null and the
						// backing field otherwise. A fresh object with only Name set therefore
						// inserts NULL, not zeros, into the other twenty columns.
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Anounce_date) ? new SqliteParameter("@val1", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Single) {Value = (object)this._anounce_date});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Edition) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = (object)this._edition}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Hype) ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = (object)this._hype}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_company) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = (object)this._id_company}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_default) ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = (object)this._id_default}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_genre) ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = (object)this._id_genre}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_platform) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = (object)this._id_platform}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_savegame) ? new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = (object)this._id_savegame}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Launch_date) ? new SqliteParameter("@val9", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Single) {Value = (object)this._launch_date});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Name) ? new SqliteParameter("@val10", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.String) {Value = (object)this._name});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Num_types_video_done) ? new SqliteParameter("@val11", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.String) {Value = (object)this._num_types_video_done});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Price) ? new SqliteParameter("@val12", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Single) {Value = (object)this._price});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Rating) ? new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = (object)this._rating}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Retire_date) ? new SqliteParameter("@val14", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Single) {Value = (object)this._retire_date});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Sales) ? new SqliteParameter("@val15", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Int64) {Value = (object)this._sales}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.State) ? new SqliteParameter("@val16", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Int64) {Value = (object)this._state}); 
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_current) ? new SqliteParameter("@val17", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val17", System.Data.DbType.Single) {Value = (object)this._trending_current});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_date_change) ? new SqliteParameter("@val18", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val18", System.Data.DbType.Single) {Value = (object)this._trending_date_change});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_decrease) ? new SqliteParameter("@val19", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val19", System.Data.DbType.Single) {Value = (object)this._trending_decrease});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_grow) ? new SqliteParameter("@val20", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", System.Data.DbType.Single) {Value = (object)this._trending_grow});
						cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_start) ? new SqliteParameter("@val21", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val21", System.Data.DbType.Single) {Value = (object)this._trending_start});

						// ExecuteScalar returns the rowid produced by the trailing SELECT. It is
						// unboxed to Int64 and written straight to _id, bypassing the Id setter so
						// the object is not made dirty again.
						object newID = cmd.ExecuteScalar();
						this._id = (Int64)newID;
						
						// The new key becomes the UPDATE key and _isUpdate turns true, so the next
						// Save on this object updates the row just inserted.
						this._oldPrimaryKeyValue = _id;
						
						this._isUpdate = true;
						this._isDirty = false;
					
						// Under a non-Ignore option, a new object's first snapshot is taken here,
						// after the insert, so its first UPDATE has something to compare against.
						if (this._concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore) {
							this._concurrencyArray = GetSerializedObject(this);
						}
						
					} catch (Exception err) {
						// An error whose message contains "is full" goes to
						// SqliteDatabase.HandleDiskFullException and is not rethrown here; any
						// other error is rethrown with the SQL text. If the handler returns, the
						// flags above were never updated, so the object stays dirty and still in
						// INSERT mode.
						if (err.Message.Contains("is full")) { SqliteDatabase.HandleDiskFullException((SqliteException)err); }
						else { throw new Exception("SQL: " + cmd.CommandText, err); }
					}
				}
				
			} else { // ITS AN UPDATE
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				// This command is not in a using block; the finally below disposes it on every
				// path, including when OutOfSyncException is thrown.
				SqliteCommand cmd = new SqliteCommand();
				try {
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// Every column is written, not only the changed ones, so an object loaded with
					// only some columns would write NULL to the rest; this is what the read-only
					// guard above blocks. @val22 in the WHERE holds _oldPrimaryKeyValue, so the
					// row updated is the one last loaded or saved, and the id column itself is
					// never in the SET list.
					cmd.CommandText = "UPDATE [gaming_game] SET [anounce_date]=@val1,[edition]=@val2,[hype]=@val3,[id_company]=@val4,[id_default]=@val5,[id_genre]=@val6,[id_platform]=@val7,[id_savegame]=@val8,[launch_date]=@val9,[name]=@val10,[num_types_video_done]=@val11,[price]=@val12,[rating]=@val13,[retire_date]=@val14,[sales]=@val15,[state]=@val16,[trending_current]=@val17,[trending_date_change]=@val18,[trending_decrease]=@val19,[trending_grow]=@val20,[trending_start]=@val21 WHERE id=@val22";
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Anounce_date) ? new SqliteParameter("@val1", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Single) {Value = (object)this._anounce_date});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Edition) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = (object)this._edition}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Hype) ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = (object)this._hype}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_company) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = (object)this._id_company}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_default) ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = (object)this._id_default}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_genre) ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = (object)this._id_genre}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_platform) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = (object)this._id_platform}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Id_savegame) ? new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = (object)this._id_savegame}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Launch_date) ? new SqliteParameter("@val9", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Single) {Value = (object)this._launch_date});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Name) ? new SqliteParameter("@val10", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.String) {Value = (object)this._name});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Num_types_video_done) ? new SqliteParameter("@val11", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.String) {Value = (object)this._num_types_video_done});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Price) ? new SqliteParameter("@val12", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Single) {Value = (object)this._price});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Rating) ? new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = (object)this._rating}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Retire_date) ? new SqliteParameter("@val14", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Single) {Value = (object)this._retire_date});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Sales) ? new SqliteParameter("@val15", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Int64) {Value = (object)this._sales}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.State) ? new SqliteParameter("@val16", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Int64) {Value = (object)this._state}); 
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_current) ? new SqliteParameter("@val17", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val17", System.Data.DbType.Single) {Value = (object)this._trending_current});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_date_change) ? new SqliteParameter("@val18", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val18", System.Data.DbType.Single) {Value = (object)this._trending_date_change});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_decrease) ? new SqliteParameter("@val19", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val19", System.Data.DbType.Single) {Value = (object)this._trending_decrease});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_grow) ? new SqliteParameter("@val20", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", System.Data.DbType.Single) {Value = (object)this._trending_grow});
					cmd.Parameters.Add(IsNull(DAO.Gaming_game.Fields.Trending_start) ? new SqliteParameter("@val21", System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val21", System.Data.DbType.Single) {Value = (object)this._trending_start});
					// AddWithValue infers the parameter type from the boxed Int64, unlike the
					// explicitly typed parameters above.
					cmd.Parameters.AddWithValue("@val22", this._oldPrimaryKeyValue);
					
					// The comparison runs before the write. If the newly built instance serializes
					// differently from the snapshot, it throws OutOfSyncException and nothing is
					// written. Under Ignore the check is skipped entirely.
					if (_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new DAO.OutOfSyncException("gaming_game: Row is out of sync with database! Changes not written to database!"); 
					}
					try {
						// The affected-row count is discarded; the flags below are reset whenever
						// the statement runs without throwing.
						cmd.ExecuteNonQuery();
						
						this._oldPrimaryKeyValue = _id;
						
						this._isUpdate = true;
						this._isDirty = false;
						
						// A fresh snapshot replaces the old one, so the next UPDATE compares
						// against the values just written rather than those first loaded.
						if (this._concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore) {
							this._concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception err) {
						if (err.Message.Contains("is full")) { SqliteDatabase.HandleDiskFullException((SqliteException)err); }
						else { throw new Exception("SQL: " + cmd.CommandText, err); }
					}
				
				} finally {
					if (cmd != null) { cmd.Dispose(); }
				}
			}			
		}
		#endregion
		#region Static Methods
		
		
		/// <summary>
		/// Gets all rows from the database table.
		/// </summary>
		/// <returns>A <see cref="DataTable"/> filled with rows from the database table.</returns>
		internal static DataTable GetAll() {
			// Returns every row with every column, so DataRows from this table passed to the
			// DataRow constructors find all their columns and stay writable.
			return DAOData.Gaming_game.GetBySqlStatement("SELECT * FROM [gaming_game]");
		}

		/// <summary>
		/// Gets objects from the database based on a SQL clause. Parameters are .net string replacements (i.e., {0}, {1}). This returns a <see cref="DataTable" />
		/// of the database results.
		/// </summary>
		/// <param name="sql">SQL WHERE clause to use in retrieval.</param>
		/// <param name="sqlParams">Optional list of parameters, which are replaced when a . net string replacement is used. These are also checked for NULL values</param>
		/// <returns>A <see cref="DataTable"/> with the results, or <c>null</c> if none was returned.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {

			//if they specified SQL parameters, do a ReplaceCommas and a Format
			int i = 0;
			// i counts every placeholder, while j numbers only string parameters, so the two drift
			// apart once a non-string appears. For example, "SELECT * FROM [gaming_game] WHERE
			// id={0} AND name='{1}'" with (7, "Zed") gives "... WHERE id=7 AND name=@val1", plus
			// one parameter @val1 = "Zed".
			int j = 1; // 1-based index
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			foreach (object param in sqlParams) {
				// A string becomes a named parameter. The quoted form '{n}' is replaced first, so
				// the quotes written in the caller's SQL vanish along with the placeholder; any
				// bare {n} is then replaced as well.
				if (param is string) {
					sql = sql.Replace("'{" + i + "}'", "@val" + j.ToString());
					sql = sql.Replace("{" + i + "}", "@val" + j.ToString());
					replacements.Add("@val" + j.ToString(), (string) param);
					j++;
				} else {
					// Non-string values are written into the SQL text with invariant formatting,
					// so 1.5 becomes "1.5" whatever the current culture. A null parameter also
					// lands here, since null is not a string.
					sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}

			// This method is static, so it uses the global connection string rather than an
			// instance's copy.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				// Parameters exist only for string values, and each key @valN matches the text
				// substituted into the SQL above.
				foreach (KeyValuePair<string,string> kvp in replacements) {
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try {
					using (SqliteDataAdapter da = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()){
							da.SelectCommand = cmd;
							da.Fill(ds);
							// The first table of the filled DataSet is returned. If the adapter
							// produced no table, control falls through to return null.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							} 
						}
					}
				} catch (Exception err) {
					throw new Exception("SQL: " + cmd.CommandText, err);
				}
			}
			return null;
		}
		#endregion
		#region Concurrency Methods

        /// <summary>
        /// Concatenates per-property encodings in a fixed order, Id first and Id_company last. Each
        /// Int64 takes 8 bytes, each Single 4, and a string a 4-byte length plus its UTF-8 bytes,
        /// or nothing when null. With Name "Ab" and Num_types_video_done null, the eleven Int64s
        /// give 88 bytes, the nine Singles 36 and Name 6: 130 bytes in all.
        /// </summary>
        private byte[] GetSerializedObject(DAOData.Gaming_game cls) {
            // Values are read through the properties of cls, so overrides in a subclass decide
            // what is compared. The null flags are not part of the encoding, only the values the
            // properties return.
            byte[] val1 = ObjectToByteArray(cls.Id);
            byte[] val2 = ObjectToByteArray(cls.Name);
            byte[] val3 = ObjectToByteArray(cls.Id_genre);
            byte[] val4 = ObjectToByteArray(cls.Id_platform);
            byte[] val5 = ObjectToByteArray(cls.Edition);
            byte[] val6 = ObjectToByteArray(cls.State);
            byte[] val7 = ObjectToByteArray(cls.Anounce_date);
            byte[] val8 = ObjectToByteArray(cls.Launch_date);
            byte[] val9 = ObjectToByteArray(cls.Retire_date);
            byte[] val10 = ObjectToByteArray(cls.Hype);
            byte[] val11 = ObjectToByteArray(cls.Rating);
            byte[] val12 = ObjectToByteArray(cls.Trending_start);
            byte[] val13 = ObjectToByteArray(cls.Trending_grow);
            byte[] val14 = ObjectToByteArray(cls.Trending_decrease);
            byte[] val15 = ObjectToByteArray(cls.Trending_date_change);
            byte[] val16 = ObjectToByteArray(cls.Trending_current);
            byte[] val17 = ObjectToByteArray(cls.Sales);
            byte[] val18 = ObjectToByteArray(cls.Price);
            byte[] val19 = ObjectToByteArray(cls.Id_savegame);
            byte[] val20 = ObjectToByteArray(cls.Num_types_video_done);
            byte[] val21 = ObjectToByteArray(cls.Id_default);
            byte[] val22 = ObjectToByteArray(cls.Id_company);

            // The buffer size is the sum of all twenty-two parts. Each Array.Copy offset below is
            // the running total of the lengths before it, so the parts sit back to back with no
            // gaps.
            byte[] retVal = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + 
                val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + 
                val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + 
                val21.Length + val22.Length];
                System.Array.Copy(val1, 0, retVal, 0, val1.Length);
                System.Array.Copy(val2, 0, retVal, 0 + val1.Length, val2.Length);
                System.Array.Copy(val3, 0, retVal, 0 + val1.Length + val2.Length, val3.Length);
                System.Array.Copy(val4, 0, retVal, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
                System.Array.Copy(val5, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
                System.Array.Copy(val6, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length, val6.Length);
                System.Array.Copy(val7, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length, val7.Length);
                System.Array.Copy(val8, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length, val8.Length);
                System.Array.Copy(val9, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length, val9.Length);
                System.Array.Copy(val10, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length, val10.Length);
                System.Array.Copy(val11, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length, val11.Length);
                System.Array.Copy(val12, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length, val12.Length);
                System.Array.Copy(val13, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length, val13.Length);
                System.Array.Copy(val14, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length, val14.Length);
                System.Array.Copy(val15, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length, val15.Length);
                System.Array.Copy(val16, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length, val16.Length);
                System.Array.Copy(val17, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length, val17.Length);
                System.Array.Copy(val18, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length, val18.Length);
                System.Array.Copy(val19, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length, val19.Length);
                System.Array.Copy(val20, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length, val20.Length);
                System.Array.Copy(val21, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length, val21.Length);
                // The last copy ends exactly at retVal.Length. Adding a property means adding its
                // length to the size sum and to the offset of every copy after it.
                System.Array.Copy(val22, 0, retVal, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length, val22.Length);
            return retVal;
        }		

		
		/// <summary>
		/// Loads this row again and compares it to what is currently stored in the database.
		/// If any data is different, returns <c>false</c>; otherwise returns <c>true</c>;
		/// </summary>
        /// <returns><c>true</c>, if the data is the same; otherwise <c>false</c>.</returns>
		protected bool IsDataEqual() {
            // The comparison instance is a DAO.Gaming_game built from the current Id, not from
            // _oldPrimaryKeyValue, and it is serialized through the same GetSerializedObject as
            // the snapshot.
            DAO.Gaming_game temp = new DAO.Gaming_game(this.Id);
            // a is the snapshot from the last load or save. It exists only under a non-Ignore
            // option, which is the only case in which Save calls this method.
            byte[] a = this._concurrencyArray;
            byte[] b = this.GetSerializedObject(temp);
            
            // A length difference already proves a change, for example Name going from "Ab" (6
            // bytes) to "Abc" (7 bytes). Otherwise the arrays are compared byte by byte, and the
            // first mismatch returns false.
            if (a.Length != b.Length) { return false; }

            for (int i = 0; i < a.Length; i++) {
                if (a[i] != b[i]) { return false; }
            }
            return true;
            
		}
		#endregion

        #region Serializer Methods

        /// <summary>
        /// This method converts a field value into bytes for comparison.
        /// </summary>
        /// <param name="obj">The Object to convert.</param>
        /// <returns>An array of type byte</returns>
        private byte[] ObjectToByteArray(Object obj) {

            // A null value contributes no bytes, so a null string and a non-null one differ at
            // least by the four length bytes the non-null one carries.
            if (obj == null) {
                return new byte[0];
	        }

            // The value arrives boxed as object, and the is tests check the boxed type. An Int64
            // yields its 8 BitConverter bytes and a Single its 4, in the machine's byte order; the
            // snapshot and the comparison are encoded in the same process, so the orders match.
            if (obj is Int64) {
                return BitConverter.GetBytes((Int64)obj);
            }
            if (obj is Single) {
                return BitConverter.GetBytes((Single)obj);
            }

            // Any other value, here only strings, is encoded from ToString() as UTF-8 after a
            // 4-byte length. The prefix keeps the field boundaries fixed, so bytes cannot shift
            // from one string into another and still give the same sequence. For example, "Zed"
            // becomes four length bytes for 3 followed by three UTF-8 bytes, 7 in all.
            byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
            byte[] retVal = new byte[text.Length + 4];
            System.Array.Copy(BitConverter.GetBytes(text.Length), 0, retVal, 0, 4);
            System.Array.Copy(text, 0, retVal, 4, text.Length);
            return retVal;

        }
        #endregion
	}
}
