/*
 * Maps one row of the SQLite table music_song_default to an object with typed properties, a null
 * flag for each field, and dirty, update and read-only states. Constructors either start empty for
 * an insert, load a row by id through Get, or copy a DataRow through Fill. Both loaders assign
 * values through the property setters, and the calling constructor then clears the dirty flag
 * those setters raised. Save turns the current state into either a parameterized INSERT that reads
 * back the new rowid or an UPDATE keyed by the id seen at load time, and Delete removes the row by
 * id. When the concurrency option is anything other than Ignore, each load and save stores a byte
 * snapshot of all field values, and Save compares that snapshot with a freshly constructed object
 * before updating. Static helpers run ad hoc SELECTs into a DataTable, turning positional
 * placeholders into parameters or inline text.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;


namespace DAOData
{
	using Fields = DAO.Music_song_default.Fields;
	using ConcurrencyOptions = DAO.Music_song_default.ConcurrencyOptions;

	/// <summary>
	/// Abstract base holding the column state, so instances come only through derived classes;
	/// IsDataEqual builds a DAO.Music_song_default from an id, so that derived type must offer a
	/// constructor taking a long.
	/// </summary>
	[Serializable()]
	public abstract class Music_song_default 
	{
		#region Default Values
		/// <summary>
		/// Bare table name for derived code; the SQL built in this class writes the table name
		/// literally instead of reading this constant.
		/// </summary>
		protected const string LayerGenTableName = "music_song_default";
		/// <summary>
		/// Table name wrapped in square brackets, a quoting form SQLite accepts for identifiers.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[" + "music_song_default" + "]";
		private const string LayerGenFieldNames = "[composed],[core_data],[duration],[hype],[id_company_artist],[id_company_discografica],[id_genre],[launch_date],[name],[price],[rating],[royalties_level],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		/// <summary>
		/// Seventeen placeholders, one per non-key column; id is left out because SQLite assigns it
		/// and Save reads it back with last_insert_rowid().
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
		/// <summary>
		/// Name of the key column, used in _internalNameDictionary and as the column Get reads the
		/// id from.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		#endregion
		#region Private Variables
		/// <summary>
		/// Field initializer, so it is evaluated before any constructor body runs; each constructor
		/// then copies it into _connectionString.
		/// </summary>
		private readonly String ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Backing values; for the value-type fields a database NULL shows only in _nullDictionary,
		/// since the number itself keeps whatever it last held.
		/// </summary>
		private long _id;
		private string _name;
		private long _id_genre;
		private long _id_company_discografica;
		private long _id_company_artist;
		private long _rating;
		private float _duration;
		private float _price;
		private long _royalties_level;
		private long _composed;
		private float _trending_start;
		private float _trending_grow;
		private float _trending_decrease;
		private float _trending_date_change;
		private float _trending_current;
		private float _hype;
		private float _launch_date;
		private string _core_data;

		/// <summary>
		/// Raised by every property setter and by SetNull; Save returns at once while it is false,
		/// and each loading constructor clears it after Get or Fill.
		/// </summary>
		private bool _isDirty;
		private readonly String _connectionString;
		/// <summary>
		/// False means the next Save inserts a new row, true means it updates the row keyed by
		/// _oldPrimaryKeyValue; set by loading constructors and by a successful insert, and cleared
		/// by Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either by a non-empty field list or by Fill
		/// meeting a DataRow without a column; Save then refuses to write unless forced, because
		/// the missing columns are flagged null and would be written as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken after each load or save when concurrency
		/// is not Ignore; it stays null otherwise.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction; the code here only tests whether it equals Ignore.
		/// </summary>
		private readonly DAO.Music_song_default.ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the column is NULL, and Save then sends DBNull for it whatever the backing
		/// field holds.
		/// </summary>
		private readonly Dictionary<DAO.Music_song_default.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name; Get uses it to build the partial SELECT and Fill
		/// uses it to look columns up in a DataRow.
		/// </summary>
		private readonly Dictionary<DAO.Music_song_default.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the WHERE clause of an UPDATE; refreshed after each load, insert and update
		/// so that it tracks the id the row has in the database.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Blank instance for a new row: every field starts null, _isUpdate is false so the first
		/// Save inserts, and nothing is read from the database.
		/// </summary>
		protected Music_song_default () {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			// Every field, key included, starts as NULL until a setter or a loader clears its
			// flag; IsNull indexes this dictionary directly, so it throws for any field not added
			// here.
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			// Column name for each field; the key maps to LayerGenPrimaryKey and the others to
			// literal column names.
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			// _id is still 0 at this point, so an unsaved object carries 0 as its old key.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with this id through Get, which throws if no row matches; the object then
		/// starts in update mode with nothing dirty.
		/// </summary>
		protected Music_song_default (long id) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			// Get assigns through property setters, which set _isDirty, so the flag is cleared
			// only after loading finishes.
			Get(id);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id; a non-empty list makes the object read-only,
		/// while a null or empty list loads every column and leaves the object writable.
		/// </summary>
		protected Music_song_default (long id, List<DAO.Music_song_default.Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Example: fields = [Name] gives true here, so a later Save() throws
			// ReadOnlyException, and only Save(true) writes, sending NULL for every column that
			// was not loaded.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			// Get marks columns outside the list as null through its HasField checks, and SetNull
			// also raises _isDirty; the next line clears it.
			Get(id, fields);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Builds the object from a row already fetched, such as one from GetAll or
		/// GetBySqlStatement, without another query; _isDirty is not assigned before Fill because
		/// it defaults to false and is cleared after Fill.
		/// </summary>
		protected Music_song_default (DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			// Fill sets _isReadOnly if the row's table lacks any of the columns.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency mode; no snapshot
		/// exists until a load or save takes one.
		/// </summary>
		protected Music_song_default (ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads by id with a chosen concurrency mode; when the mode is not Ignore, Get stores the
		/// snapshot that Save later compares against.
		/// </summary>
		protected Music_song_default (long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			Get(id);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency mode; as with the other field-list constructor, a
		/// non-empty list makes the object read-only.
		/// </summary>
		protected Music_song_default (long id, List<DAO.Music_song_default.Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			Get(id, fields);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Copies a DataRow with a chosen concurrency mode; when the mode is not Ignore, Fill takes
		/// the snapshot at its end.
		/// </summary>
		protected Music_song_default (DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Music_song_default.Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			
			
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_genre, true);
			_nullDictionary.Add(Fields.Id_company_discografica, true);
			_nullDictionary.Add(Fields.Id_company_artist, true);
			_nullDictionary.Add(Fields.Rating, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Price, true);
			_nullDictionary.Add(Fields.Royalties_level, true);
			_nullDictionary.Add(Fields.Composed, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Core_data, true);
			_internalNameDictionary = new Dictionary<DAO.Music_song_default.Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			
			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_genre, "id_genre");
			_internalNameDictionary.Add(Fields.Id_company_discografica, "id_company_discografica");
			_internalNameDictionary.Add(Fields.Id_company_artist, "id_company_artist");
			_internalNameDictionary.Add(Fields.Rating, "rating");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Price, "price");
			_internalNameDictionary.Add(Fields.Royalties_level, "royalties_level");
			_internalNameDictionary.Add(Fields.Composed, "composed");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Core_data, "core_data");
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot change the key; it marks the object
		/// dirty but leaves the Id null flag alone, and the loaders clear that flag themselves.
		/// </summary>
		public virtual long Id {
			get {return _id;}
			protected set {_id = value; _isDirty = true;}
		}

		/// <summary>
		/// Assigning null marks the column NULL through SetNull, which also raises _isDirty; any
		/// non-null string clears the flag.
		/// </summary>
		public virtual string Name {
			get {return _name;}
			set 
			{
				_name = value;
				_isDirty = true;
				if (value == null) 
					SetNull(Fields.Name);
				else
					UnsetNull(Fields.Name);
			}
		}

		/// <summary>
		/// Value-type setters always clear the null flag, so the only way back to NULL is
		/// SetNull(Fields.Id_genre).
		/// </summary>
		public virtual long Id_genre {
			get {return _id_genre;}
			set 
			{
				_id_genre = value;
				_isDirty = true;
				UnsetNull(Fields.Id_genre);
			}
		}

		/// <summary>
		/// Integer column; Fill and Get unbox it directly as long.
		/// </summary>
		public virtual long Id_company_discografica {
			get {return _id_company_discografica;}
			set 
			{
				_id_company_discografica = value;
				_isDirty = true;
				UnsetNull(Fields.Id_company_discografica);
			}
		}

		public virtual long Id_company_artist {
			get {return _id_company_artist;}
			set 
			{
				_id_company_artist = value;
				_isDirty = true;
				UnsetNull(Fields.Id_company_artist);
			}
		}

		/// <summary>
		/// A plain long with no range check; any value is stored and written as given.
		/// </summary>
		public virtual long Rating {
			get {return _rating;}
			set 
			{
				_rating = value;
				_isDirty = true;
				UnsetNull(Fields.Rating);
			}
		}

		/// <summary>
		/// Float column; Fill and Get read it with Convert.ToSingle, so a numeric value of another
		/// type, such as double, is narrowed to single precision.
		/// </summary>
		public virtual float Duration {
			get {return _duration;}
			set 
			{
				_duration = value;
				_isDirty = true;
				UnsetNull(Fields.Duration);
			}
		}

		/// <summary>
		/// Bound as DbType.Single on save, so the database receives the float value rather than the
		/// text a user typed.
		/// </summary>
		public virtual float Price {
			get {return _price;}
			set 
			{
				_price = value;
				_isDirty = true;
				UnsetNull(Fields.Price);
			}
		}

		/// <summary>
		/// Integer column with the same null handling as Id_genre.
		/// </summary>
		public virtual long Royalties_level {
			get {return _royalties_level;}
			set 
			{
				_royalties_level = value;
				_isDirty = true;
				UnsetNull(Fields.Royalties_level);
			}
		}

		/// <summary>
		/// Integer column with the same null handling as Id_genre.
		/// </summary>
		public virtual long Composed {
			get {return _composed;}
			set 
			{
				_composed = value;
				_isDirty = true;
				UnsetNull(Fields.Composed);
			}
		}

		/// <summary>
		/// The trending and hype values below are all floats, with the same setter pattern and the
		/// same Convert.ToSingle reads as Duration.
		/// </summary>
		public virtual float Trending_start {
			get {return _trending_start;}
			set 
			{
				_trending_start = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_start);
			}
		}

		public virtual float Trending_grow {
			get {return _trending_grow;}
			set 
			{
				_trending_grow = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_grow);
			}
		}

		public virtual float Trending_decrease {
			get {return _trending_decrease;}
			set 
			{
				_trending_decrease = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_decrease);
			}
		}

		public virtual float Trending_date_change {
			get {return _trending_date_change;}
			set 
			{
				_trending_date_change = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_date_change);
			}
		}

		public virtual float Trending_current {
			get {return _trending_current;}
			set 
			{
				_trending_current = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_current);
			}
		}

		public virtual float Hype {
			get {return _hype;}
			set 
			{
				_hype = value;
				_isDirty = true;
				UnsetNull(Fields.Hype);
			}
		}

		/// <summary>
		/// Stored as a float, not as a DateTime; Save binds it as DbType.Single.
		/// </summary>
		public virtual float Launch_date {
			get {return _launch_date;}
			set 
			{
				_launch_date = value;
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}

		/// <summary>
		/// Same null handling as Name: null goes through SetNull, and any other string clears the
		/// flag.
		/// </summary>
		public virtual string Core_data {
			get {return _core_data;}
			set 
			{
				_core_data = value;
				_isDirty = true;
				if (value == null) 
					SetNull(Fields.Core_data);
				else
					UnsetNull(Fields.Core_data);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Copies a DataRow into the properties, each column in the same pattern: a DBNull cell
		/// marks the field null, a present value goes through the setter, and a missing column
		/// marks the field null and makes the whole object read-only. The setters raise _isDirty,
		/// and the calling constructor clears it afterwards.
		/// </summary>
		protected void Fill(DataRow dr) {
			// Primary Key
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Id], dr)) {
				// Comparing with DBNull.Value works because DataRow returns that singleton for
				// NULL cells.
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					// A direct unbox, so the cell must hold a long; an Int32 or any other type
					// throws InvalidCastException here.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column of any kind makes Save refuse unless forced; when the key
				// column is the missing one, _id also keeps its previous value.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			// Name
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Name], dr)) {
				if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value)
					SetNull(Fields.Name);
				else
				{
					// Cast to string, so a cell of another type throws InvalidCastException.
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			// Id_genre
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Id_genre], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_genre]] == System.DBNull.Value)
					SetNull(Fields.Id_genre);
				else
				{
					// Same direct long unbox as the key, with the same type requirement.
					Id_genre = (long)dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}

			// Id_company_discografica
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Id_company_discografica], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_company_discografica]] == System.DBNull.Value)
					SetNull(Fields.Id_company_discografica);
				else
				{
					Id_company_discografica = (long)dr[_internalNameDictionary[Fields.Id_company_discografica]];
					UnsetNull(Fields.Id_company_discografica);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_company_discografica);
			}

			// Id_company_artist
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Id_company_artist], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_company_artist]] == System.DBNull.Value)
					SetNull(Fields.Id_company_artist);
				else
				{
					Id_company_artist = (long)dr[_internalNameDictionary[Fields.Id_company_artist]];
					UnsetNull(Fields.Id_company_artist);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_company_artist);
			}

			// Rating
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Rating], dr)) {
				if (dr[_internalNameDictionary[Fields.Rating]] == System.DBNull.Value)
					SetNull(Fields.Rating);
				else
				{
					Rating = (long)dr[_internalNameDictionary[Fields.Rating]];
					UnsetNull(Fields.Rating);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rating);
			}

			// Duration
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Duration], dr)) {
				if (dr[_internalNameDictionary[Fields.Duration]] == System.DBNull.Value)
					SetNull(Fields.Duration);
				else
				{
					// Convert.ToSingle accepts any convertible numeric, unlike the long unboxes
					// above; for example, a double 0.1 becomes the nearest float.
					Duration = Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
					UnsetNull(Fields.Duration);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Duration);
			}

			// Price
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Price], dr)) {
				if (dr[_internalNameDictionary[Fields.Price]] == System.DBNull.Value)
					SetNull(Fields.Price);
				else
				{
					Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}

			// Royalties_level
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Royalties_level], dr)) {
				if (dr[_internalNameDictionary[Fields.Royalties_level]] == System.DBNull.Value)
					SetNull(Fields.Royalties_level);
				else
				{
					// Integer columns in this method all use the direct unbox, and float columns
					// all use Convert.ToSingle.
					Royalties_level = (long)dr[_internalNameDictionary[Fields.Royalties_level]];
					UnsetNull(Fields.Royalties_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Royalties_level);
			}

			// Composed
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Composed], dr)) {
				if (dr[_internalNameDictionary[Fields.Composed]] == System.DBNull.Value)
					SetNull(Fields.Composed);
				else
				{
					Composed = (long)dr[_internalNameDictionary[Fields.Composed]];
					UnsetNull(Fields.Composed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Composed);
			}

			// Trending_start
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Trending_start], dr)) {
				if (dr[_internalNameDictionary[Fields.Trending_start]] == System.DBNull.Value)
					SetNull(Fields.Trending_start);
				else
				{
					Trending_start = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_start);
			}

			// Trending_grow
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Trending_grow], dr)) {
				if (dr[_internalNameDictionary[Fields.Trending_grow]] == System.DBNull.Value)
					SetNull(Fields.Trending_grow);
				else
				{
					Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}

			// Trending_decrease
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Trending_decrease], dr)) {
				if (dr[_internalNameDictionary[Fields.Trending_decrease]] == System.DBNull.Value)
					SetNull(Fields.Trending_decrease);
				else
				{
					Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}

			// Trending_date_change
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Trending_date_change], dr)) {
				if (dr[_internalNameDictionary[Fields.Trending_date_change]] == System.DBNull.Value)
					SetNull(Fields.Trending_date_change);
				else
				{
					Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}

			// Trending_current
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Trending_current], dr)) {
				if (dr[_internalNameDictionary[Fields.Trending_current]] == System.DBNull.Value)
					SetNull(Fields.Trending_current);
				else
				{
					Trending_current = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_current]]);
					UnsetNull(Fields.Trending_current);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_current);
			}

			// Hype
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Hype], dr)) {
				if (dr[_internalNameDictionary[Fields.Hype]] == System.DBNull.Value)
					SetNull(Fields.Hype);
				else
				{
					Hype = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hype]]);
					UnsetNull(Fields.Hype);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hype);
			}

			// Launch_date
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Launch_date], dr)) {
				if (dr[_internalNameDictionary[Fields.Launch_date]] == System.DBNull.Value)
					SetNull(Fields.Launch_date);
				else
				{
					// Read as a float like the other single-precision columns, so no date parsing
					// happens here.
					Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}

			// Core_data
			// Fill the value only if it is in the returned table
			if (HasField(_internalNameDictionary[Fields.Core_data], dr)) {
				if (dr[_internalNameDictionary[Fields.Core_data]] == System.DBNull.Value)
					SetNull(Fields.Core_data);
				else
				{
					// Last column; once it is read, the snapshot below covers the full set of
					// values just filled.
					Core_data = (string)dr[_internalNameDictionary[Fields.Core_data]];
					UnsetNull(Fields.Core_data);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Core_data);
			}

			// Serialize the concurrency check if need to be.
			if (_concurrency != DAO.Music_song_default.ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);

		}
		/// <summary>
		/// Linear scan of the reader's columns with an exact, case-sensitive comparison; Get calls
		/// it once per column per row, so each row costs seventeen scans.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}
		/// <summary>
		/// DataRow version; it delegates to the table's column collection instead of scanning.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Builds a SELECT for one id, runs it on the connection supplied by
		/// DAO.SingletonConnection and copies the result into the properties. A null or empty list
		/// selects every column; otherwise id plus the listed columns are selected.
		/// </summary>
		protected void Get(long id, List<DAO.Music_song_default.Fields> fields) 
		{
			// Id always leads the list because the read loop below reads the key column
			// unconditionally.
			string sqlFields = "[id],";

			// The * branch means every column is present, so none of the HasField checks below
			// fail.
			if (fields == null || fields.Count == 0)
			{
				sqlFields = "*";
			}
			else
			{
				foreach (DAO.Music_song_default.Fields field in fields)
				{
					// Example: [Name, Price] yields "[id],[name],[price],", and the TrimEnd below
					// drops the final comma.
					sqlFields += "[" + _internalNameDictionary[field] + "],";
				}

				// TrimEnd removes only trailing commas, so the separators between columns stay.
				sqlFields = sqlFields.TrimEnd(new char[] { ',' });
			}

			// The id is a long, so concatenating it adds only digits and a possible minus sign;
			// for id 5 the text ends in WHERE id=5.
			string sql = "SELECT " + sqlFields + " FROM [music_song_default] WHERE id=" + id;

			// The connection comes from a shared provider and is not disposed here; only the
			// command and reader are.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) 
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = conn;
				try 
				{
                    // The reader's using block closes the result before the command is disposed.
                    using (SqliteDataReader reader = command.ExecuteReader()) 
					{
						// This throw sits inside the try, so callers receive it wrapped in the
						// generic Exception below, with RowNotFoundException as its
						// InnerException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("music_song_default: Could not find row with id of " + id);	
						// A key lookup returns at most one row in practice; if several rows came
						// back, the last one read would win.
						while (reader.Read())
						{
							// Unboxed directly, so the key must come back as a long; the column is
							// always present because of the [id] prefix or the *.
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
							// Name
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name"))) 
								SetNull(Fields.Name);
							else {
								// Reached only when the column is in the result and not NULL; the
								// HasField test runs first, so GetOrdinal is never called for a
								// column that was not selected.
								Name = (string) reader["name"];
								UnsetNull(Fields.Name);
							}

							// Id_genre
							if (!HasField("id_genre", reader) || reader.IsDBNull(reader.GetOrdinal("id_genre"))) 
								SetNull(Fields.Id_genre);
							else {
								// Direct unbox as long, the same rule as in Fill.
								Id_genre = (long) reader["id_genre"];
								UnsetNull(Fields.Id_genre);
							}

							// Id_company_discografica
							if (!HasField("id_company_discografica", reader) || reader.IsDBNull(reader.GetOrdinal("id_company_discografica"))) 
								SetNull(Fields.Id_company_discografica);
							else {
								Id_company_discografica = (long) reader["id_company_discografica"];
								UnsetNull(Fields.Id_company_discografica);
							}

							// Id_company_artist
							if (!HasField("id_company_artist", reader) || reader.IsDBNull(reader.GetOrdinal("id_company_artist"))) 
								SetNull(Fields.Id_company_artist);
							else {
								Id_company_artist = (long) reader["id_company_artist"];
								UnsetNull(Fields.Id_company_artist);
							}

							// Rating
							if (!HasField("rating", reader) || reader.IsDBNull(reader.GetOrdinal("rating"))) 
								SetNull(Fields.Rating);
							else {
								Rating = (long) reader["rating"];
								UnsetNull(Fields.Rating);
							}

							// Duration
							if (!HasField("duration", reader) || reader.IsDBNull(reader.GetOrdinal("duration"))) 
								SetNull(Fields.Duration);
							else {
								// Convert.ToSingle narrows the value, unlike the direct unboxes
								// used for the integer columns.
								Duration = Convert.ToSingle(reader["duration"]);
								UnsetNull(Fields.Duration);
							}

							// Price
							if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price"))) 
								SetNull(Fields.Price);
							else {
								Price = Convert.ToSingle(reader["price"]);
								UnsetNull(Fields.Price);
							}

							// Royalties_level
							if (!HasField("royalties_level", reader) || reader.IsDBNull(reader.GetOrdinal("royalties_level"))) 
								SetNull(Fields.Royalties_level);
							else {
								Royalties_level = (long) reader["royalties_level"];
								UnsetNull(Fields.Royalties_level);
							}

							// Composed
							if (!HasField("composed", reader) || reader.IsDBNull(reader.GetOrdinal("composed"))) 
								SetNull(Fields.Composed);
							else {
								Composed = (long) reader["composed"];
								UnsetNull(Fields.Composed);
							}

							// Trending_start
							if (!HasField("trending_start", reader) || reader.IsDBNull(reader.GetOrdinal("trending_start"))) 
								SetNull(Fields.Trending_start);
							else {
								// The float columns from here to Launch_date all follow the
								// Duration pattern.
								Trending_start = Convert.ToSingle(reader["trending_start"]);
								UnsetNull(Fields.Trending_start);
							}

							// Trending_grow
							if (!HasField("trending_grow", reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow"))) 
								SetNull(Fields.Trending_grow);
							else {
								Trending_grow = Convert.ToSingle(reader["trending_grow"]);
								UnsetNull(Fields.Trending_grow);
							}

							// Trending_decrease
							if (!HasField("trending_decrease", reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease"))) 
								SetNull(Fields.Trending_decrease);
							else {
								Trending_decrease = Convert.ToSingle(reader["trending_decrease"]);
								UnsetNull(Fields.Trending_decrease);
							}

							// Trending_date_change
							if (!HasField("trending_date_change", reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change"))) 
								SetNull(Fields.Trending_date_change);
							else {
								Trending_date_change = Convert.ToSingle(reader["trending_date_change"]);
								UnsetNull(Fields.Trending_date_change);
							}

							// Trending_current
							if (!HasField("trending_current", reader) || reader.IsDBNull(reader.GetOrdinal("trending_current"))) 
								SetNull(Fields.Trending_current);
							else {
								Trending_current = Convert.ToSingle(reader["trending_current"]);
								UnsetNull(Fields.Trending_current);
							}

							// Hype
							if (!HasField("hype", reader) || reader.IsDBNull(reader.GetOrdinal("hype"))) 
								SetNull(Fields.Hype);
							else {
								Hype = Convert.ToSingle(reader["hype"]);
								UnsetNull(Fields.Hype);
							}

							// Launch_date
							if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date"))) 
								SetNull(Fields.Launch_date);
							else {
								Launch_date = Convert.ToSingle(reader["launch_date"]);
								UnsetNull(Fields.Launch_date);
							}

							// Core_data
							if (!HasField("core_data", reader) || reader.IsDBNull(reader.GetOrdinal("core_data"))) 
								SetNull(Fields.Core_data);
							else {
								// Cast to string, so a non-text value in core_data throws and is
								// wrapped by the catch below.
								Core_data = (string) reader["core_data"];
								UnsetNull(Fields.Core_data);
							}
						}
						
						// Serialize the concurrency check if need to be.
						if (_concurrency != DAO.Music_song_default.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception e) 
				{
					// Any failure, including RowNotFoundException and cast errors, is rethrown
					// with the SQL text prefixed to the message and the original as inner
					// exception.
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Full-row load; passing null makes Get select *.
		/// </summary>
		private void Get(long id) {
			Get(id, null);
		}

		/// <summary>
		/// Clears the null flag without touching _isDirty, because the setters raise that
		/// themselves.
		/// </summary>
		private void UnsetNull(Fields field) 
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Public so callers can write NULL into a value-type column, whose setter would otherwise
		/// always clear the flag; it marks the object dirty so that Save does not skip the change.
		/// </summary>
		public void SetNull(Fields field) 
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reads the flag Save uses to choose DBNull; throws KeyNotFoundException for a field not
		/// registered in the constructor.
		/// </summary>
		public bool IsNull(Fields field) 
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Marks every non-key field null so that a later insert writes NULLs unless values are set
		/// again; the backing values and the Id flag are left as they were.
		/// </summary>
		private void ResetToDefault() 
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Id_genre] = true;
			_nullDictionary[Fields.Id_company_discografica] = true;
			_nullDictionary[Fields.Id_company_artist] = true;
			_nullDictionary[Fields.Rating] = true;
			_nullDictionary[Fields.Duration] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Royalties_level] = true;
			_nullDictionary[Fields.Composed] = true;
			_nullDictionary[Fields.Trending_start] = true;
			_nullDictionary[Fields.Trending_grow] = true;
			_nullDictionary[Fields.Trending_decrease] = true;
			_nullDictionary[Fields.Trending_date_change] = true;
			_nullDictionary[Fields.Trending_current] = true;
			_nullDictionary[Fields.Hype] = true;
			_nullDictionary[Fields.Launch_date] = true;
			_nullDictionary[Fields.Core_data] = true;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Deletes by the current _id, not by _oldPrimaryKeyValue, then switches to insert mode;
		/// the dirty flag is cleared, so a following Save does nothing until some property is set.
		/// </summary>
		public void Delete() 
		{
			// Example: with _id 42 the text is DELETE FROM [music_song_default] WHERE [id]=42; if
			// no row matches, the statement simply affects zero rows.
			String sql = "DELETE FROM " + "[" + "music_song_default" + "]" + " WHERE " + "[" + "id" + "]" + "=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				try 
				{
					command.ExecuteNonQuery();
				}
				catch (Exception e) 
				{
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}

			// Runs only after a successful delete, because a failure is rethrown above.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
        
		/// <summary>
		/// Unforced save, which refuses read-only objects.
		/// </summary>
		public void Save() 
		{
			Save(false);
		}

		/// <summary>
		/// Writes pending changes: nothing if the object is clean, ReadOnlyException if it was
		/// partially loaded and not forced, otherwise an INSERT for a new object or an UPDATE for a
		/// loaded one. Every non-key column is written each time, with DBNull for each field
		/// flagged null.
		/// </summary>
		public void Save(bool forceSave) 
		{
			// Checked before read-only, so a clean partial object returns quietly instead of
			// throwing.
			if (!_isDirty) return;
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("music_song_default is in a read-only state because only partial fields have been loaded!");

			// Insert branch: _isUpdate is false after the parameterless or concurrency-only
			// constructor, or after Delete.
			if (!_isUpdate)
			{
				// Save new record
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
                        command.Connection = conn;
						command.CommandType = CommandType.Text;
                        // Two statements in one command; the INSERT yields no rows, so
                        // ExecuteScalar reads the new rowid from the trailing SELECT.
                        command.CommandText = "INSERT INTO [" + "music_song_default" + "] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Parameters are added in the same alphabetical order as
						// LayerGenFieldNames; each is typed explicitly and set to DBNull when
						// IsNull reports the field null, whatever the backing value holds.
						command.Parameters.Add(IsNull(Fields.Composed) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _composed });
						command.Parameters.Add(IsNull(Fields.Core_data) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _core_data });
						command.Parameters.Add(IsNull(Fields.Duration) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _duration });
						command.Parameters.Add(IsNull(Fields.Hype) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _hype });
						command.Parameters.Add(IsNull(Fields.Id_company_artist) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_company_artist });
						command.Parameters.Add(IsNull(Fields.Id_company_discografica) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_company_discografica });
						command.Parameters.Add(IsNull(Fields.Id_genre) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _id_genre });
						command.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _launch_date });
						command.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _name });
						command.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _price });
						command.Parameters.Add(IsNull(Fields.Rating) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _rating });
						command.Parameters.Add(IsNull(Fields.Royalties_level) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _royalties_level });
						command.Parameters.Add(IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_current });
						command.Parameters.Add(IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_date_change });
						command.Parameters.Add(IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Single) { Value = _trending_decrease });
						command.Parameters.Add(IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Single) { Value = _trending_grow });
						command.Parameters.Add(IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _trending_start });
						object o = command.ExecuteScalar();
	                    // last_insert_rowid() returns a 64-bit integer, so the direct unbox fits;
	                    // from here the object points at the new row and is in update mode.
	                    _id = (long) o;
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						// Serialize the concurrency check if need to be.
						if (_concurrency != DAO.Music_song_default.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception e)
					{
						// Disk-full errors are recognized by message text and handed to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown; on
						// that path _isUpdate stays false and the object stays dirty, so a retry
						// inserts again.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
	                        throw new Exception("SQL: " + command.CommandText, e);
						}
	                }
				}
			}
			else
			{
				// Update record
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				// Not in a using block; the finally below disposes it on every path, including the
				// out-of-sync throw.
				SqliteCommand command = new SqliteCommand();
				try
				{
                    command.Connection = conn;
					command.CommandType = CommandType.Text;
					// Same column order and placeholders as the INSERT, with @val18 for the key;
					// the key column itself is not in the SET list.
					command.CommandText = "UPDATE " + "[" + "music_song_default" + "]" + " SET [" + "composed" + "]" + "=@val1" + ",[" + "core_data" + "]" + "=@val2" + ",[" + "duration" + "]" + "=@val3" + ",[" + "hype" + "]" + "=@val4" + ",[" + "id_company_artist" + "]" + "=@val5" + ",[" + "id_company_discografica" + "]" + "=@val6" + ",[" + "id_genre" + "]" + "=@val7" + ",[" + "launch_date" + "]" + "=@val8" + ",[" + "name" + "]" + "=@val9" + ",[" + "price" + "]" + "=@val10" + ",[" + "rating" + "]" + "=@val11" + ",[" + "royalties_level" + "]" + "=@val12" + ",[" + "trending_current" + "]" + "=@val13" + ",[" + "trending_date_change" + "]" + "=@val14" + ",[" + "trending_decrease" + "]" + "=@val15" + ",[" + "trending_grow" + "]" + "=@val16" + ",[" + "trending_start" + "]" + "=@val17" + " WHERE " + "id" + "=@val18";

					// Same per-field null test as the insert, so a field flagged null overwrites
					// the stored value with NULL.
					command.Parameters.Add(IsNull(Fields.Composed) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _composed });
					command.Parameters.Add(IsNull(Fields.Core_data) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _core_data });
					command.Parameters.Add(IsNull(Fields.Duration) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _duration });
					command.Parameters.Add(IsNull(Fields.Hype) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _hype });
					command.Parameters.Add(IsNull(Fields.Id_company_artist) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_company_artist });
					command.Parameters.Add(IsNull(Fields.Id_company_discografica) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_company_discografica });
					command.Parameters.Add(IsNull(Fields.Id_genre) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _id_genre });
					command.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _launch_date });
					command.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _name });
					command.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _price });
					command.Parameters.Add(IsNull(Fields.Rating) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _rating });
					command.Parameters.Add(IsNull(Fields.Royalties_level) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _royalties_level });
					command.Parameters.Add(IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_current });
					command.Parameters.Add(IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_date_change });
					command.Parameters.Add(IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Single) { Value = _trending_decrease });
					command.Parameters.Add(IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Single) { Value = _trending_grow });
					command.Parameters.Add(IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _trending_start });
					// AddWithValue infers the type from the long; the old key is used so the row
					// that was loaded is the one updated, even if Id has changed since.
					command.Parameters.AddWithValue("@val18", _oldPrimaryKeyValue);
					
					// Check the data if the concurrency check is set to be enforced.
					if (_concurrency != DAO.Music_song_default.ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException("music_song_default: Row is out of sync with database! Changes not written to database!");
						
					// Reached only when concurrency is Ignore or the snapshot matched; an
					// OutOfSyncException above skips the write and, since the outer try has no
					// catch, reaches the caller unwrapped.
					try
					{
						command.ExecuteNonQuery();
                        // After a successful update the current Id becomes the key for the next
                        // update; _isUpdate is already true here.
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						// Serialize the concurrency check if need to be.
						if (_concurrency != DAO.Music_song_default.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception e)
					{
						// Same disk-full handling as the insert; on that path the object stays
						// dirty and keeps its old snapshot.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
	                        throw new Exception("SQL: " + command.CommandText, e);
						}
					}
				}
				finally
				{
					if (command != null)
						command.Dispose();
				}
			}
		}

		#endregion

		#region Static Methods and subclasses used for static methods
		/// <summary>
		/// Reads every row of the table into a DataTable through GetBySqlStatement with no
		/// arguments.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [" + "music_song_default" + "]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			int intCurCount = 0;
			int intCurKey = 1;
			Dictionary<string,string> unnamedKey = new Dictionary<string, string>();
			foreach(object sqlParam in sqlParams) 
			{
				if (sqlParam is string) 
				{
					// The quoted form is replaced first so that the quotes around a string
					// placeholder disappear; for example, "WHERE name='{0}' AND rating>{1}" with
					// ("x", 3) becomes "WHERE name=@val1 AND rating>3".
					sql = sql.Replace("'{" + intCurCount + "}'", "@val" + intCurKey);
					sql = sql.Replace("{" + intCurCount + "}", "@val" + intCurKey);
					unnamedKey.Add("@val"+intCurKey, (string)sqlParam);
					intCurKey ++;
				} 
				else 
				{
					// Invariant culture writes a float such as 2.5 as "2.5" whatever the machine's
					// locale; a null argument is not a string, so it takes this branch and becomes
					// empty text.
					sql = sql.Replace("{" + intCurCount + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				intCurCount ++;
			}
			
			// Uses the global connection string, since this static method has no instance field to
			// read.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach(KeyValuePair<string, string> unkVal in unnamedKey)
				{
					// Every collected value is a string, so AddWithValue binds each one as text.
					command.Parameters.AddWithValue(unkVal.Key, unkVal.Value);
				}

				
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = command;
	                        // Fill runs the command and adds one table per result set.
	                        adapter.Fill(ds);
					        if (ds.Tables.Count > 0)
					            return ds.Tables[0];
						}
					}
				}
				catch (Exception e) 
				{
                    throw new Exception("SQL: " + command.CommandText, e);
                }
			}

			// Reached when the query produced no result set.
			return null;
		}

		#endregion

		#region Serialization and Deserialization
		/// <summary>
		/// Holds a byte array of the object as it was serialized from the database,
		/// for checking against the current data to check if the underlying data has changed.
		/// </summary>
		private byte[] GetSerializedObject(Music_song_default cls) {
			// Each property is turned into bytes in a fixed order, Id first and Core_data last;
			// the getters' values are used, so a field flagged null still contributes its current
			// number.
			byte[] arrId = ObjectToByteArray(cls.Id);
			byte[] arrName = ObjectToByteArray(cls.Name);
			byte[] arrId_genre = ObjectToByteArray(cls.Id_genre);
			byte[] arrId_company_discografica = ObjectToByteArray(cls.Id_company_discografica);
			byte[] arrId_company_artist = ObjectToByteArray(cls.Id_company_artist);
			byte[] arrRating = ObjectToByteArray(cls.Rating);
			byte[] arrDuration = ObjectToByteArray(cls.Duration);
			byte[] arrPrice = ObjectToByteArray(cls.Price);
			byte[] arrRoyalties_level = ObjectToByteArray(cls.Royalties_level);
			byte[] arrComposed = ObjectToByteArray(cls.Composed);
			byte[] arrTrending_start = ObjectToByteArray(cls.Trending_start);
			byte[] arrTrending_grow = ObjectToByteArray(cls.Trending_grow);
			byte[] arrTrending_decrease = ObjectToByteArray(cls.Trending_decrease);
			byte[] arrTrending_date_change = ObjectToByteArray(cls.Trending_date_change);
			byte[] arrTrending_current = ObjectToByteArray(cls.Trending_current);
			byte[] arrHype = ObjectToByteArray(cls.Hype);
			byte[] arrLaunch_date = ObjectToByteArray(cls.Launch_date);
			byte[] arrCore_data = ObjectToByteArray(cls.Core_data);
			// The total length is the sum of the parts; for example, with Name "Ab" and Core_data
			// null, seven longs give 56 bytes, nine floats 36, Name 3 (one length byte plus two
			// UTF-8 bytes) and Core_data none, 95 in all.
			byte[] all = new byte[arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length + arrTrending_date_change.Length + arrTrending_current.Length + arrHype.Length + arrLaunch_date.Length + arrCore_data.Length];
			// Each offset is the sum of all earlier lengths, so the parts sit end to end with no
			// separators.
			Array.Copy(arrId, 0, all, 0, arrId.Length);
			Array.Copy(arrName, 0, all, 0 + arrId.Length, arrName.Length);
			Array.Copy(arrId_genre, 0, all, 0 + arrId.Length + arrName.Length, arrId_genre.Length);
			Array.Copy(arrId_company_discografica, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length, arrId_company_discografica.Length);
			Array.Copy(arrId_company_artist, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length, arrId_company_artist.Length);
			Array.Copy(arrRating, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length, arrRating.Length);
			Array.Copy(arrDuration, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length, arrDuration.Length);
			Array.Copy(arrPrice, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length, arrPrice.Length);
			Array.Copy(arrRoyalties_level, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length, arrRoyalties_level.Length);
			Array.Copy(arrComposed, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length, arrComposed.Length);
			Array.Copy(arrTrending_start, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length, arrTrending_start.Length);
			Array.Copy(arrTrending_grow, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length, arrTrending_grow.Length);
			Array.Copy(arrTrending_decrease, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length, arrTrending_decrease.Length);
			Array.Copy(arrTrending_date_change, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length, arrTrending_date_change.Length);
			Array.Copy(arrTrending_current, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length + arrTrending_date_change.Length, arrTrending_current.Length);
			Array.Copy(arrHype, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length + arrTrending_date_change.Length + arrTrending_current.Length, arrHype.Length);
			Array.Copy(arrLaunch_date, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length + arrTrending_date_change.Length + arrTrending_current.Length + arrHype.Length, arrLaunch_date.Length);
			Array.Copy(arrCore_data, 0, all, 0 + arrId.Length + arrName.Length + arrId_genre.Length + arrId_company_discografica.Length + arrId_company_artist.Length + arrRating.Length + arrDuration.Length + arrPrice.Length + arrRoyalties_level.Length + arrComposed.Length + arrTrending_start.Length + arrTrending_grow.Length + arrTrending_decrease.Length + arrTrending_date_change.Length + arrTrending_current.Length + arrHype.Length + arrLaunch_date.Length, arrCore_data.Length);

			return all;
		}

		/// <summary>
		/// Gets a value indicating the data in the object matches the data in the database.  Use this if concurrency could be 
		/// an issue for your application.
		/// </summary>
		protected bool IsDataEqual() {
			// Builds a second object of the derived DAO type from this Id, serializes it the same
			// way, and compares it byte by byte with the snapshot taken at load or at the last
			// save.
			var dbObj = new DAO.Music_song_default(this.Id);
			byte[] arrObj = _concurrencyArray;
			byte[] arrDb = GetSerializedObject(dbObj);
			// A length difference already means some string changed length or switched between
			// null and a value.
			if (arrObj.Length != arrDb.Length)
				return false;

			// Equal lengths still need the full scan, since equal-width numbers can differ in any
			// byte.
			for (int i = 0; i < arrObj.Length; i++)
			{
				if (arrObj[i] != arrDb[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Encodes one value with BinaryWriter: strings as a 7-bit length prefix plus UTF-8 bytes,
		/// longs as 8 bytes and floats as 4, both little-endian; null gives an empty array. Values
		/// arrive boxed as object, so the type checks pick the matching overload.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) {
			if (obj == null) return new byte[0];
			using (var ms = new System.IO.MemoryStream())
			using (var writer = new System.IO.BinaryWriter(ms, System.Text.Encoding.UTF8))
			{
				if (obj is string)
					writer.Write((string)obj);
				else if (obj is long)
					writer.Write((long)obj);
				else if (obj is float)
					writer.Write((float)obj);
				else
					writer.Write(obj.ToString());
				// Flushes the writer so any buffered bytes reach the stream before ToArray copies
				// it.
				writer.Flush();
				return ms.ToArray();
			}
		}
		#endregion
	}
}
