/*
 * Maps one row of the SQLite table network_user onto an object and moves it between memory and the
 * database. Constructors fill the fourteen columns in one of two ways: a query on the primary key
 * through Get, optionally for a chosen column list, or a copy from a DataRow through Fill. Every
 * field starts flagged null in _nullDictionary and loses the flag as a value arrives. Property
 * setters set _isDirty, and Save turns a dirty object into an INSERT when _isUpdate is false, or
 * otherwise an UPDATE keyed on _oldPrimaryKeyValue. With a concurrency option other than Ignore, a
 * byte snapshot is taken after each load or save and compared with a fresh read of the row before
 * an update is written.
 */
using System;
using System.Data;
using DAO;
using System.Data.SqlClient;
using System.Collections.Generic; 
using Mono.Data.Sqlite;
using System.Linq;
using Fields = DAO.Network_user.Fields;
using ConcurrencyOptions = DAO.Network_user.ConcurrencyOptions;

namespace DAOData {
/// <summary>
/// The generated super class for the <see cref="Network_user"></see> class.
/// </summary> 
/// <remarks>
/// To customize, override this class in the <see cref="Network_user"></see> class.
/// </remarks>
[Serializable]
public abstract class Network_user 
{
	protected const string LayerGenTableName = "network_user";
	/// <summary>
	/// The bracketed table name is the one put into the DELETE, INSERT and UPDATE statements built
	/// below.
	/// </summary>
	protected const string LayerGenTableNameDelimited = "[network_user]";

	private const string LayerGenFieldNames = "[banned],[date_banned],[id_channel],[id_network],[id_savegame],[id_youtuber],[join_date],[month_encargos],[month_events],[month_money],[month_subs],[month_videos],[month_views]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
	/// <summary>
	/// Key column name; Fields.Id maps to it in _internalNameDictionary, and Get reads the key back
	/// through it.
	/// </summary>
	protected const string LayerGenPrimaryKey = "id";

	/// <summary>
	/// Private member variables that hold the row field values. These variables
	/// are read and changed via their corresponding public Property get and set accessors.
	/// </summary>
	private long _id;
	/// <summary>
	/// Backing values: eleven are long and three (month_money and the two date columns) are float.
	/// Because NULL is tracked separately in _nullDictionary, a value here cannot be told from NULL
	/// without calling IsNull.
	/// </summary>
	private long _id_network;
	private long _id_youtuber;
	private long _id_channel;
	private long _month_views;
	private long _month_subs;
	private long _month_videos;
	private float _month_money;
	private long _month_events;
	private long _month_encargos;
	private long _banned;
	private float _date_banned;
	private long _id_savegame;
	private float _join_date;
	/// <summary>
	/// Set by every public property setter and by SetNull, and cleared after a load or a successful
	/// save; Save does nothing while it is false.
	/// </summary>
	private bool _isDirty;
	
	/// <summary>
	/// Copied from ConnectionString in each constructor and handed to
	/// SingletonConnection.getConnection by Get, Delete and Save.
	/// </summary>
	private readonly string _connectionString;
	

	/// <summary>
	/// This is true if the row is loaded from the database.
	/// </summary>
	protected bool _isUpdate;
	
	/// <summary>
	/// True when only some columns were loaded, either through a non-empty field list or a DataRow
	/// whose table lacks a column; Save refuses to write then unless forced.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Byte snapshot from GetSerializedObject, taken after a load or save only when _concurrency is
	/// not Ignore; IsDataEqual compares a fresh read of the row against it.
	/// </summary>
	private byte[] _concurrencyArray;
	private readonly ConcurrencyOptions _concurrency;
	/// <summary>
	/// Per-field NULL flag, needed because the long and float backing fields cannot hold null;
	/// every constructor starts all fourteen flags at true.
	/// </summary>
	private readonly Dictionary<Fields, bool> _nullDictionary;
	/// <summary>
	/// Maps each Fields value to its column name, used to build the column list in Get and to look
	/// columns up in a DataRow in Fill.
	/// </summary>
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	/// <summary>
	/// Key the row had when it was loaded or last saved; the UPDATE's WHERE clause uses it rather
	/// than the current _id.
	/// </summary>
	private long _oldPrimaryKeyValue;
	/// <summary>
	/// Field initializers run before any constructor body, so this value is ready when each
	/// constructor copies it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();
	
	/// <summary>
	/// The internal default constructor.
	/// </summary>
	protected Network_user()
	{
		// New, unsaved row: _isUpdate false sends the first Save down the INSERT branch, and every
		// field stays NULL until its setter runs.
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = false;
		this._isDirty = false;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
		
		// _id is still 0 here, so the old key starts at 0 until Save stores the id SQLite returns.
		this._oldPrimaryKeyValue = this._id;
	}
	
	/// <summary>
	/// Create from the primary key.
	/// </summary>
	protected Network_user(long id)
	{
		this._concurrency = ConcurrencyOptions.Ignore;
		// _isUpdate is true before Get runs, so a later Save updates the row with this key instead
		// of inserting.
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
	
		// Loads every column; if no row has this id, Get throws (an Exception wrapping
		// RowNotFoundException) and construction fails.
		Get(id);
		// Assigned only after Get so that it holds the key as actually read from the database.
		this._oldPrimaryKeyValue = this._id;
	}
	
	/// <summary>
	/// Create from the primary key, and only the specified fields.  All other
	/// fields in the row will be set to NULL, and the row will be in read-only mode.
	/// </summary>
	protected Network_user(long id, List< Fields > fields)
	{
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = true;
		this._isDirty = false;
		// A null or empty list means all columns are loaded and the object stays writable; any
		// non-empty list makes it read-only, even one naming every column.
		this._isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
	
		// Loads [id] plus the listed columns only; the remaining fields keep the NULL flag set
		// above.
		Get(id, fields);
		this._oldPrimaryKeyValue = this._id;
	}

	/// <summary>
	/// Builds from a DataRow without querying the database; columns missing from the row's table
	/// make the object read-only (see Fill).
	/// </summary>
	protected Network_user(DataRow dr)
	{
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = true;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
	
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");

		// Fill goes through the property setters, which set _isDirty, so the flag is cleared only
		// after Fill returns; in the other order an untouched row would look changed and Save
		// would write it.
		Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = this._id;
	}

	/// <summary>
	/// Creates an empty row with the given concurrency option.
	/// </summary>
	protected Network_user(ConcurrencyOptions concurrency)
	{
		// This constructor loads nothing, so with a non-Ignore option the first snapshot comes
		// from the first successful Save.
		this._concurrency = concurrency;
		this._isUpdate = false;
		this._isDirty = false;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
		
		this._oldPrimaryKeyValue = this._id;
	}
	
	/// <summary>
	/// Create from the primary key with the given concurrency option.
	/// </summary>
	protected Network_user(long id, ConcurrencyOptions concurrency)
	{
		// The option is stored before Get so that Get, when it is not Ignore, takes the first
		// snapshot of the loaded row.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
	
		Get(id);
		this._oldPrimaryKeyValue = this._id;
	}
	
	/// <summary>
	/// Create from the primary key, and only the specified fields, with the given
	/// concurrency option.
	/// </summary>
	protected Network_user(long id, List< Fields > fields, ConcurrencyOptions concurrency)
	{
		// The option is stored before Get, so a snapshot of the partly loaded row is taken when
		// concurrency is on; saving this row still needs forceSave because of the read-only flag.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
		
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");
	
		Get(id, fields);
		this._oldPrimaryKeyValue = this._id;
	}

	protected Network_user(DataRow dr, ConcurrencyOptions concurrency)
	{
		// Set before Fill so that Fill's last step takes a snapshot when the option is not Ignore.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isReadOnly = false;
		
		_connectionString = ConnectionString;
	
		_nullDictionary = new Dictionary<Fields, bool>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Id_network, true);
		_nullDictionary.Add(Fields.Id_youtuber, true);
		_nullDictionary.Add(Fields.Id_channel, true);
		_nullDictionary.Add(Fields.Month_views, true);
		_nullDictionary.Add(Fields.Month_subs, true);
		_nullDictionary.Add(Fields.Month_videos, true);
		_nullDictionary.Add(Fields.Month_money, true);
		_nullDictionary.Add(Fields.Month_events, true);
		_nullDictionary.Add(Fields.Month_encargos, true);
		_nullDictionary.Add(Fields.Banned, true);
		_nullDictionary.Add(Fields.Date_banned, true);
		_nullDictionary.Add(Fields.Id_savegame, true);
		_nullDictionary.Add(Fields.Join_date, true);
		
		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
		_internalNameDictionary.Add(Fields.Id_network, "id_network");
		_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
		_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
		_internalNameDictionary.Add(Fields.Month_views, "month_views");
		_internalNameDictionary.Add(Fields.Month_subs, "month_subs");
		_internalNameDictionary.Add(Fields.Month_videos, "month_videos");
		_internalNameDictionary.Add(Fields.Month_money, "month_money");
		_internalNameDictionary.Add(Fields.Month_events, "month_events");
		_internalNameDictionary.Add(Fields.Month_encargos, "month_encargos");
		_internalNameDictionary.Add(Fields.Banned, "banned");
		_internalNameDictionary.Add(Fields.Date_banned, "date_banned");
		_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
		_internalNameDictionary.Add(Fields.Join_date, "join_date");

		Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = this._id;
	}

	
	#region Public Properties
	/// <summary>
	/// The setter is protected, so outside code cannot change the key; Fill and Get set it from the
	/// database and Save assigns _id directly after an insert. Unlike the other setters it leaves
	/// the NULL flag alone, so its callers clear it themselves.
	/// </summary>
	public virtual long Id
	{
		get { return _id;}
		protected set { this._id = value ; _isDirty = true; }
	}
	
	/// <summary>
	/// Each public setter marks the object dirty and clears the field's NULL flag, so assigning 0
	/// stores a real 0 rather than NULL; SetNull is the way to write NULL.
	/// </summary>
	public virtual long Id_network
	{
		get { return _id_network;}
		set { this._id_network = value ; _isDirty = true; UnsetNull(Fields.Id_network); }
	}
	
	public virtual long Id_youtuber
	{
		get { return _id_youtuber;}
		set { this._id_youtuber = value ; _isDirty = true; UnsetNull(Fields.Id_youtuber); }
	}
	
	public virtual long Id_channel
	{
		get { return _id_channel;}
		set { this._id_channel = value ; _isDirty = true; UnsetNull(Fields.Id_channel); }
	}
	
	public virtual long Month_views
	{
		get { return _month_views;}
		set { this._month_views = value ; _isDirty = true; UnsetNull(Fields.Month_views); }
	}
	
	public virtual long Month_subs
	{
		get { return _month_subs;}
		set { this._month_subs = value ; _isDirty = true; UnsetNull(Fields.Month_subs); }
	}
	
	public virtual long Month_videos
	{
		get { return _month_videos;}
		set { this._month_videos = value ; _isDirty = true; UnsetNull(Fields.Month_videos); }
	}
	
	public virtual float Month_money
	{
		get { return _month_money;}
		set { this._month_money = value ; _isDirty = true; UnsetNull(Fields.Month_money); }
	}
	
	public virtual long Month_events
	{
		get { return _month_events;}
		set { this._month_events = value ; _isDirty = true; UnsetNull(Fields.Month_events); }
	}
	
	public virtual long Month_encargos
	{
		get { return _month_encargos;}
		set { this._month_encargos = value ; _isDirty = true; UnsetNull(Fields.Month_encargos); }
	}
	
	public virtual long Banned
	{
		get { return _banned;}
		set { this._banned = value ; _isDirty = true; UnsetNull(Fields.Banned); }
	}
	
	public virtual float Date_banned
	{
		get { return _date_banned;}
		set { this._date_banned = value ; _isDirty = true; UnsetNull(Fields.Date_banned); }
	}
	
	public virtual long Id_savegame
	{
		get { return _id_savegame;}
		set { this._id_savegame = value ; _isDirty = true; UnsetNull(Fields.Id_savegame); }
	}
	
	public virtual float Join_date
	{
		get { return _join_date;}
		set { this._join_date = value ; _isDirty = true; UnsetNull(Fields.Join_date); }
	}
	
	/// <summary>
	/// Fills this object from values in the supplied <see cref="DataRow"/>.
	/// </summary>
	protected void Fill(DataRow dr)
	{
		// Every column below goes through the same three-way check: a column missing from the
		// row's table makes the object read-only and the field NULL, DBNull makes the field NULL,
		// and any other value is assigned through the setter.
		if (HasField(_internalNameDictionary[Fields.Id], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
			{
				SetNull(Fields.Id);
			}
			else
			{
				// The cast unboxes, so the DataRow value must be exactly a long; the float columns
				// below use Convert.ToSingle instead, which accepts any numeric type.
				Id = (long) dr[_internalNameDictionary[Fields.Id]] ;
				UnsetNull(Fields.Id);
			}
		}
		else
		{
			// Without the key column the object cannot be saved unless Save is forced.
			_isReadOnly = true;
			SetNull(Fields.Id);
		}
		if (HasField(_internalNameDictionary[Fields.Id_network], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_network]] == DBNull.Value)
			{
				SetNull(Fields.Id_network);
			}
			else
			{
				Id_network = (long) dr[_internalNameDictionary[Fields.Id_network]] ;
				UnsetNull(Fields.Id_network);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_network);
		}
		if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value)
			{
				SetNull(Fields.Id_youtuber);
			}
			else
			{
				Id_youtuber = (long) dr[_internalNameDictionary[Fields.Id_youtuber]] ;
				UnsetNull(Fields.Id_youtuber);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_youtuber);
		}
		if (HasField(_internalNameDictionary[Fields.Id_channel], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_channel]] == DBNull.Value)
			{
				SetNull(Fields.Id_channel);
			}
			else
			{
				Id_channel = (long) dr[_internalNameDictionary[Fields.Id_channel]] ;
				UnsetNull(Fields.Id_channel);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_channel);
		}
		if (HasField(_internalNameDictionary[Fields.Month_views], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_views]] == DBNull.Value)
			{
				SetNull(Fields.Month_views);
			}
			else
			{
				Month_views = (long) dr[_internalNameDictionary[Fields.Month_views]] ;
				UnsetNull(Fields.Month_views);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_views);
		}
		if (HasField(_internalNameDictionary[Fields.Month_subs], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_subs]] == DBNull.Value)
			{
				SetNull(Fields.Month_subs);
			}
			else
			{
				Month_subs = (long) dr[_internalNameDictionary[Fields.Month_subs]] ;
				UnsetNull(Fields.Month_subs);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_subs);
		}
		if (HasField(_internalNameDictionary[Fields.Month_videos], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_videos]] == DBNull.Value)
			{
				SetNull(Fields.Month_videos);
			}
			else
			{
				Month_videos = (long) dr[_internalNameDictionary[Fields.Month_videos]] ;
				UnsetNull(Fields.Month_videos);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_videos);
		}
		if (HasField(_internalNameDictionary[Fields.Month_money], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_money]] == DBNull.Value)
			{
				SetNull(Fields.Month_money);
			}
			else
			{
				// Convert.ToSingle narrows whatever numeric type the DataRow holds; a double such
				// as 0.1 becomes the nearest float.
				Month_money = Convert.ToSingle(dr[_internalNameDictionary[Fields.Month_money]]) ;
				UnsetNull(Fields.Month_money);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_money);
		}
		if (HasField(_internalNameDictionary[Fields.Month_events], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_events]] == DBNull.Value)
			{
				SetNull(Fields.Month_events);
			}
			else
			{
				Month_events = (long) dr[_internalNameDictionary[Fields.Month_events]] ;
				UnsetNull(Fields.Month_events);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_events);
		}
		if (HasField(_internalNameDictionary[Fields.Month_encargos], dr))
		{
			if (dr[_internalNameDictionary[Fields.Month_encargos]] == DBNull.Value)
			{
				SetNull(Fields.Month_encargos);
			}
			else
			{
				Month_encargos = (long) dr[_internalNameDictionary[Fields.Month_encargos]] ;
				UnsetNull(Fields.Month_encargos);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Month_encargos);
		}
		if (HasField(_internalNameDictionary[Fields.Banned], dr))
		{
			if (dr[_internalNameDictionary[Fields.Banned]] == DBNull.Value)
			{
				SetNull(Fields.Banned);
			}
			else
			{
				Banned = (long) dr[_internalNameDictionary[Fields.Banned]] ;
				UnsetNull(Fields.Banned);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Banned);
		}
		if (HasField(_internalNameDictionary[Fields.Date_banned], dr))
		{
			if (dr[_internalNameDictionary[Fields.Date_banned]] == DBNull.Value)
			{
				SetNull(Fields.Date_banned);
			}
			else
			{
				Date_banned = Convert.ToSingle(dr[_internalNameDictionary[Fields.Date_banned]]) ;
				UnsetNull(Fields.Date_banned);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Date_banned);
		}
		if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
			{
				SetNull(Fields.Id_savegame);
			}
			else
			{
				Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]] ;
				UnsetNull(Fields.Id_savegame);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_savegame);
		}
		if (HasField(_internalNameDictionary[Fields.Join_date], dr))
		{
			if (dr[_internalNameDictionary[Fields.Join_date]] == DBNull.Value)
			{
				SetNull(Fields.Join_date);
			}
			else
			{
				Join_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Join_date]]) ;
				UnsetNull(Fields.Join_date);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Join_date);
		}
		// Taken after all fields are set, so the snapshot reflects the row exactly as filled.
		if (this._concurrency != ConcurrencyOptions.Ignore)
		{ 
			this._concurrencyArray = GetSerializedObject(this);
		}
	}
	#endregion
	
	#region Create from database methods
	/// <summary>
	/// Linear, case-sensitive scan of the reader's column names. Get calls it once per column per
	/// row, and with a partial column list it tells a column that was not selected apart from one
	/// that is NULL.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader)
	{
		for (int i = 0; i < reader.FieldCount; i++)
		{ 
			if (reader.GetName(i) == fieldName)
			{
				return true;
			}
		}
		return false;
	}
	
	protected bool HasField(string fieldName, DataRow row)
	{
		// True when the DataRow's table has the column; Fill uses it to spot rows that came from a
		// query with a partial column list.
		return (row.Table.Columns.Contains(fieldName));
	}
	
	protected void Get(long id, List< Fields > fields)
	{
	    // The key column always comes first so the read loop can set Id. With fields [Month_views,
	    // Banned] and id 42, the query becomes SELECT [id],[month_views],[banned] FROM
	    // [network_user] WHERE id=42.
	    string sql = "[id],";
		if (fields == null || fields.Count == 0)
		{
			// A null or empty list selects every column with *, replacing the [id], prefix.
			sql = "*";
		}
		else
		{
			foreach (Fields field in fields)
			{
				sql += "[" + _internalNameDictionary[field] + "],";
			}
			// Removes the comma left after the last appended column.
			sql = sql.TrimEnd(new char[] {','});
		}
		string strSql = "SELECT " + sql + " FROM [network_user] WHERE id=" + id ;
	
		
		SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
		
		using (SqliteCommand SqlCmd = new SqliteCommand())
		{
			SqlCmd.CommandType = CommandType.Text;
			
			SqlCmd.CommandText = strSql;
			SqlCmd.Connection = conn;
			try
			{
				using (SqliteDataReader reader = SqlCmd.ExecuteReader())
				{
					// This exception is thrown inside the try, so the catch below wraps it;
					// callers see an Exception whose inner exception is the RowNotFoundException.
					if (!reader.HasRows)
						throw new RowNotFoundException("network_user: Could not find row with id of " + id);
					// The WHERE clause matches on the primary key, so at most one row is expected;
					// if several were returned, the last one read would win.
					while (reader.Read())
					{
						// Read without a HasField check because [id] is in every column list Get
						// builds.
						Id = (long)reader[LayerGenPrimaryKey];
						UnsetNull(Fields.Id);
						// A column left out of the select list is treated as NULL, which is how
						// partial loads leave unrequested fields NULL; the short-circuit || means
						// GetOrdinal runs only when the column exists.
						if (!HasField("id_network", reader) || reader.IsDBNull(reader.GetOrdinal("id_network")))
						{
							SetNull(Fields.Id_network);
						}
						else
						{
							Id_network = (long)reader["id_network"];
							UnsetNull(Fields.Id_network);
						}
						if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
						{
							SetNull(Fields.Id_youtuber);
						}
						else
						{
							Id_youtuber = (long)reader["id_youtuber"];
							UnsetNull(Fields.Id_youtuber);
						}
						if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
						{
							SetNull(Fields.Id_channel);
						}
						else
						{
							Id_channel = (long)reader["id_channel"];
							UnsetNull(Fields.Id_channel);
						}
						if (!HasField("month_views", reader) || reader.IsDBNull(reader.GetOrdinal("month_views")))
						{
							SetNull(Fields.Month_views);
						}
						else
						{
							Month_views = (long)reader["month_views"];
							UnsetNull(Fields.Month_views);
						}
						if (!HasField("month_subs", reader) || reader.IsDBNull(reader.GetOrdinal("month_subs")))
						{
							SetNull(Fields.Month_subs);
						}
						else
						{
							Month_subs = (long)reader["month_subs"];
							UnsetNull(Fields.Month_subs);
						}
						if (!HasField("month_videos", reader) || reader.IsDBNull(reader.GetOrdinal("month_videos")))
						{
							SetNull(Fields.Month_videos);
						}
						else
						{
							Month_videos = (long)reader["month_videos"];
							UnsetNull(Fields.Month_videos);
						}
						if (!HasField("month_money", reader) || reader.IsDBNull(reader.GetOrdinal("month_money")))
						{
							SetNull(Fields.Month_money);
						}
						else
						{
							// Unlike Fill, which uses Convert.ToSingle, this line unboxes, so the
							// reader must return the value boxed as float; the long columns
							// likewise need a boxed long.
							Month_money = (float)reader["month_money"];
							UnsetNull(Fields.Month_money);
						}
						if (!HasField("month_events", reader) || reader.IsDBNull(reader.GetOrdinal("month_events")))
						{
							SetNull(Fields.Month_events);
						}
						else
						{
							Month_events = (long)reader["month_events"];
							UnsetNull(Fields.Month_events);
						}
						if (!HasField("month_encargos", reader) || reader.IsDBNull(reader.GetOrdinal("month_encargos")))
						{
							SetNull(Fields.Month_encargos);
						}
						else
						{
							Month_encargos = (long)reader["month_encargos"];
							UnsetNull(Fields.Month_encargos);
						}
						if (!HasField("banned", reader) || reader.IsDBNull(reader.GetOrdinal("banned")))
						{
							SetNull(Fields.Banned);
						}
						else
						{
							Banned = (long)reader["banned"];
							UnsetNull(Fields.Banned);
						}
						if (!HasField("date_banned", reader) || reader.IsDBNull(reader.GetOrdinal("date_banned")))
						{
							SetNull(Fields.Date_banned);
						}
						else
						{
							Date_banned = (float)reader["date_banned"];
							UnsetNull(Fields.Date_banned);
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
						if (!HasField("join_date", reader) || reader.IsDBNull(reader.GetOrdinal("join_date")))
						{
							SetNull(Fields.Join_date);
						}
						else
						{
							Join_date = (float)reader["join_date"];
							UnsetNull(Fields.Join_date);
						}
					}
					// The setters above marked the object dirty; clearing the flag here makes a
					// freshly loaded row count as unchanged.
					this._isDirty = false;
					if (this._concurrency != ConcurrencyOptions.Ignore)
					{
						this._concurrencyArray = GetSerializedObject(this);
					}
				}
			} 
			catch (Exception exc) 
			{
				// Every failure, the not-found case included, is rethrown with the SQL text in the
				// message and the original exception as the inner one.
				throw new Exception("SQL: " + SqlCmd.CommandText, exc);
			}
		}
	}
	/// <summary>
	/// Passing null selects all columns.
	/// </summary>
	private void Get(long id)
	{
	    Get(id, null);
	}
	#endregion

		#region Manage Nulls
	    /// <summary>
	    /// Leaves _isDirty alone; the property setters that call it have already set it.
	    /// </summary>
	    private void UnsetNull(Fields field) 
		{
			_nullDictionary[field] = false;
	    }		
	
	    /// <summary>
	    /// Marks the field NULL and the object dirty, so the next Save writes NULL for this column;
	    /// the backing value itself is kept.
	    /// </summary>
	    public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
	
		/// <summary>
		/// Throws KeyNotFoundException only for a Fields value the constructors did not add; all
		/// fourteen columns are added.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
	    /// <summary>
	    /// Flags every column except the key as NULL without clearing the backing values, and
	    /// resets the old key to the current _id.
	    /// </summary>
	    private void ResetToDefault()
	    {
	    	_nullDictionary[Fields.Id_network] = true;
	    	_nullDictionary[Fields.Id_youtuber] = true;
	    	_nullDictionary[Fields.Id_channel] = true;
	    	_nullDictionary[Fields.Month_views] = true;
	    	_nullDictionary[Fields.Month_subs] = true;
	    	_nullDictionary[Fields.Month_videos] = true;
	    	_nullDictionary[Fields.Month_money] = true;
	    	_nullDictionary[Fields.Month_events] = true;
	    	_nullDictionary[Fields.Month_encargos] = true;
	    	_nullDictionary[Fields.Banned] = true;
	    	_nullDictionary[Fields.Date_banned] = true;
	    	_nullDictionary[Fields.Id_savegame] = true;
	    	_nullDictionary[Fields.Join_date] = true;
		   	this._oldPrimaryKeyValue = this._id;
	    }
	    #endregion
		
		/// <summary>
		/// Deletes this row from the database.  It also resets the fields of this
		/// instance to their default values.  Make sure your user interface is 
		/// up-to-date prior to calling Delete().
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue as the UPDATE does, and makes
			// no concurrency check first.
			string strSql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id ;
			
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			
			using (SqliteCommand SqlCmd = new SqliteCommand())
			{
				SqlCmd.Connection = conn;
				
				SqlCmd.CommandType = CommandType.Text;
				SqlCmd.CommandText = strSql ;
					try
					{
						SqlCmd.ExecuteNonQuery();
					}
					catch (Exception exc) 
					{
						throw new Exception("SQL: " + SqlCmd.CommandText, exc);
					}
			}
			// Reached only when the delete succeeded, because any failure throws out of the block
			// above.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false, the next Save of a dirty object inserts a new row instead of
			// updating the deleted one.
			_isUpdate = false;
		}		
		
		/// <summary>
		/// Saves this instance.
		/// </summary>
		
		public void Save()
		{
			// A save without forcing: a read-only object throws ReadOnlyException instead of
			// writing.
			Save(false);
		}		
		
		/// <summary>
		/// Saves this instance.
		/// </summary>
    	public void Save(bool forceSave)
    	{
	    	// With nothing changed since the load or last save, no SQL runs, so a new object with
	    	// no field ever set is never inserted.
	    	if (!_isDirty)
		    	return;

			// Checked after the dirty test, so an unchanged read-only object returns quietly.
			// forceSave writes anyway and sends NULL for every column that was not loaded, since
			// those keep their NULL flag.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("network_user is in a read-only state because only partial fields have been loaded!");
			if (_isUpdate == false)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand SqlCmd = new SqliteCommand())
				{
					try 
					{	
						SqlCmd.Connection = conn;
						SqlCmd.CommandType = CommandType.Text;
						
						// Inserts all thirteen non-key columns and, in the same command, selects
						// last_insert_rowid() so that ExecuteScalar returns the key SQLite
						// assigned.
						SqlCmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Parameters go in the same order as LayerGenFieldNames; a field flagged
						// NULL sends DBNull.Value, and any other field sends its backing value.
						SqlCmd.Parameters.Add(IsNull(Fields.Banned) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _banned}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Date_banned) ? new SqliteParameter("@val2", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Single){Value = _date_banned}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _id_channel}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Id_network) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _id_network}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _id_savegame}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _id_youtuber}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Join_date) ? new SqliteParameter("@val7", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Single){Value = _join_date}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_encargos) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _month_encargos}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_events) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _month_events}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_money) ? new SqliteParameter("@val10", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Single){Value = _month_money}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_subs) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _month_subs}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_videos) ? new SqliteParameter("@val12", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64){Value = _month_videos}); 
						SqlCmd.Parameters.Add(IsNull(Fields.Month_views) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _month_views}); 
						

						object objId = SqlCmd.ExecuteScalar() ;
						// SQLite returns the rowid as a 64-bit integer, which unboxes to long; the
						// current key and the old key both take it.
						_id = (long) objId;
						this._oldPrimaryKeyValue = this._id;
						
						// The object now stands for a stored row, so later saves take the UPDATE
						// branch.
						_isUpdate = true;
						_isDirty = false;
						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception exc)
					{
						// Disk-full errors are recognised by their message text and passed to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown. If
						// that call returns, _id, _isUpdate and _isDirty are as they were before,
						// so a later Save tries the insert again.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + SqlCmd.CommandText, exc);
						}
					}
				}
				
			}
			else
			{  
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				
				// The command is disposed in the finally block below rather than by a using
				// statement; both dispose it on every path.
				SqliteCommand SqlCmd = new SqliteCommand();
				try
				{
					SqlCmd.Connection = conn;
					SqlCmd.CommandType = CommandType.Text;
					// Sets every non-key column whether or not it changed, and finds the row
					// through @val14, the key as loaded or last saved.
					SqlCmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [banned]=@val1,[date_banned]=@val2,[id_channel]=@val3,[id_network]=@val4,[id_savegame]=@val5,[id_youtuber]=@val6,[join_date]=@val7,[month_encargos]=@val8,[month_events]=@val9,[month_money]=@val10,[month_subs]=@val11,[month_videos]=@val12,[month_views]=@val13" + " WHERE id=@val14";
					SqlCmd.Parameters.Add(IsNull(Fields.Banned) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _banned}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Date_banned) ? new SqliteParameter("@val2", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Single){Value = _date_banned}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _id_channel}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Id_network) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _id_network}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _id_savegame}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _id_youtuber}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Join_date) ? new SqliteParameter("@val7", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Single){Value = _join_date}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_encargos) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _month_encargos}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_events) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _month_events}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_money) ? new SqliteParameter("@val10", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Single){Value = _month_money}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_subs) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _month_subs}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_videos) ? new SqliteParameter("@val12", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64){Value = _month_videos}); 
					SqlCmd.Parameters.Add(IsNull(Fields.Month_views) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _month_views}); 
					// The old key is bound so the UPDATE still finds the row this object was
					// loaded from.
					SqlCmd.Parameters.AddWithValue("@val14", _oldPrimaryKeyValue);

			    	// The concurrency check runs before any write: IsDataEqual rereads the row and
			    	// compares it with the snapshot, and a mismatch throws OutOfSyncException.
			    	// That throw sits outside the inner try, so it reaches the caller unwrapped
			    	// and nothing is written.
			    	if (this._concurrency != ConcurrencyOptions.Ignore && !this.IsDataEqual())
					{ 
						throw new OutOfSyncException("network_user: Row is out of sync with database! Changes not written to database!"); 
					}
					try
					{
						SqlCmd.ExecuteNonQuery();
						// The old key moves to the current _id only after the update succeeded.
						this._oldPrimaryKeyValue = this._id;
						
						_isUpdate = true;
						_isDirty = false;
						// A new snapshot, so the next save compares against what was just written.
						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception exc) 
					{
						// Same disk-full handling as the insert branch; if the handler returns,
						// the flags stay set and the object remains dirty.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + SqlCmd.CommandText, exc);
						}
					}
				}
				finally
				{
					// Runs on every path out of the try, the OutOfSyncException included.
					if (SqlCmd != null)
					{ ((IDisposable)SqlCmd).Dispose(); }
				}
			}
    	} 
	#region Public static methods

	/// <summary>
	/// Returns every row of the table as a DataTable, through GetBySqlStatement with no parameters.
	/// </summary>
	static internal DataTable GetAll()
	{
		return GetBySqlStatement("SELECT * FROM [network_user]");
	}

	
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
		// String parameters become run-time parameters, all others are
		// replaced with literal values. {0} replaces sqlParams[0], etc.
		int count = 0;
		// paramCount numbers only the string parameters, while count follows every position; for
		// ("a", 7, "b") the placeholders become @val1, 7 and @val2.
		int paramCount = 1;
		Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
		foreach (object sqlParam in sqlParams)
		{
			if (sqlParam is string)
			{
				// The quoted form is replaced first so a placeholder written as '{0}' loses its
				// quotes; without this step the bare replacement would leave '@val1', a string
				// literal instead of a parameter.
				sql = sql.Replace("'{" + count.ToString() + "}'", "@val" + paramCount);
				sql = sql.Replace("{" + count.ToString() + "}", "@val" + paramCount);
				paramDictionary.Add("@val"+paramCount,(string)sqlParam);
				paramCount++;
			}
			else
			{
				// The invariant culture keeps the text the same on every machine; for example 1.5
				// becomes "1.5" and never "1,5".
				sql = sql.Replace("{" + count.ToString() + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
			}
			count++;
		}


		// The method is static, so it reads Universal.GetConnectionString() directly instead of an
		// instance's _connectionString.
		SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
		
		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			foreach (KeyValuePair<string, string> kvp in paramDictionary)
			{
				cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
			}
			try
			{
				using (SqliteDataAdapter sqlAdapter = new SqliteDataAdapter())
				{	
					using (DataSet dataSet = new DataSet())
					{
						sqlAdapter.SelectCommand = cmd;
						sqlAdapter.Fill(dataSet);
						// If the adapter yields no table, nothing is returned here and the method
						// falls through to null.
						if(dataSet.Tables.Count > 0)
							return dataSet.Tables[0];
					}
				}
			}
			catch (Exception exc) 
			{
				// Failures come back with the final SQL text, placeholders already replaced, in
				// the message.
				throw new Exception("SQL: " + cmd.CommandText, exc);
			}
		}
	
		return null;
	}
	
	
		/// <summary>
		/// Concatenates the fourteen property values in column order from Id to Join_date. Eleven
		/// longs at 8 bytes and three floats at 4 bytes give 88 + 12 = 100 bytes. NULL flags are
		/// not included, so a NULL field contributes whatever its backing value holds.
		/// </summary>
		private byte[] GetSerializedObject(Network_user cls)
	{
		// Reads through the virtual properties, so an override in a subclass changes what the
		// snapshot contains.
		byte[] a1 = ObjectToByteArray(cls.Id);
		byte[] a2 = ObjectToByteArray(cls.Id_network);
		byte[] a3 = ObjectToByteArray(cls.Id_youtuber);
		byte[] a4 = ObjectToByteArray(cls.Id_channel);
		byte[] a5 = ObjectToByteArray(cls.Month_views);
		byte[] a6 = ObjectToByteArray(cls.Month_subs);
		byte[] a7 = ObjectToByteArray(cls.Month_videos);
		byte[] a8 = ObjectToByteArray(cls.Month_money);
		byte[] a9 = ObjectToByteArray(cls.Month_events);
		byte[] a10 = ObjectToByteArray(cls.Month_encargos);
		byte[] a11 = ObjectToByteArray(cls.Banned);
		byte[] a12 = ObjectToByteArray(cls.Date_banned);
		byte[] a13 = ObjectToByteArray(cls.Id_savegame);
		byte[] a14 = ObjectToByteArray(cls.Join_date);
		// The buffer length is the sum of the parts; each Array.Copy writes at the running offset,
		// so for example a3 starts at byte 16, after two 8-byte longs.
		byte[] all = new byte[a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length + a10.Length + a11.Length + a12.Length + a13.Length + a14.Length];
		Array.Copy(a1, 0, all, 0, a1.Length);
		Array.Copy(a2, 0, all, 0 + a1.Length, a2.Length);
		Array.Copy(a3, 0, all, 0 + a1.Length + a2.Length, a3.Length);
		Array.Copy(a4, 0, all, 0 + a1.Length + a2.Length + a3.Length, a4.Length);
		Array.Copy(a5, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length, a5.Length);
		Array.Copy(a6, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length, a6.Length);
		Array.Copy(a7, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length, a7.Length);
		Array.Copy(a8, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length, a8.Length);
		Array.Copy(a9, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length, a9.Length);
		Array.Copy(a10, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length, a10.Length);
		Array.Copy(a11, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length + a10.Length, a11.Length);
		Array.Copy(a12, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length + a10.Length + a11.Length, a12.Length);
		Array.Copy(a13, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length + a10.Length + a11.Length + a12.Length, a13.Length);
		Array.Copy(a14, 0, all, 0 + a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length + a8.Length + a9.Length + a10.Length + a11.Length + a12.Length + a13.Length, a14.Length);
		return all;
	}
	
	
	protected bool IsDataEqual()
	{
		// Builds a DAO.Network_user from this.Id and serializes it with the same layout as the
		// stored snapshot.
		DAO.Network_user cls = new DAO.Network_user(this.Id);
		byte[] ba1 = this._concurrencyArray;
		byte[] ba2 = GetSerializedObject(cls);
		// A length or byte difference, such as a month_views value changed by another writer,
		// returns false and makes Save throw OutOfSyncException.
		if (ba1.Length != ba2.Length)
		{ return false; }

		for (int i = 0; i < ba1.Length; i++)
		{
			if (ba1[i] != ba2[i])
			{ return false; }
		}
		return true;
	}
	
		 	
	/// <summary>
	/// BitConverter gives 8 bytes for a long and 4 for a float in the machine's byte order, and
	/// both snapshots are built by this same method. Other objects fall back to their UTF-8 text,
	/// and null gives an empty array.
	/// </summary>
	private byte[] ObjectToByteArray(object obj)
    {
		if(obj == null)
            return new byte[0];
        if (obj is long)
            return BitConverter.GetBytes((long)obj);
        if (obj is float)
            return BitConverter.GetBytes((float)obj);
        return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
    }
	#endregion
} 

} // end namespace DAOData
