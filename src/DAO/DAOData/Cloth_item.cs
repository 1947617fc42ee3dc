/*
 * Maps one row of the SQLite table cloth_item to an object. It loads a row by id (all columns or
 * some), or from a DataRow, and exposes each column as a property. It writes changes back with
 * INSERT or UPDATE, or removes the row with DELETE. Each column has a backing field plus a flag in
 * _nullDictionary, so even long and float columns can be NULL. Property setters mark the object
 * dirty, Save does nothing unless it is dirty, and _isUpdate chooses between INSERT and UPDATE.
 * Unless concurrency is Ignore, a byte snapshot taken after each load or save is checked against a
 * fresh copy of the row before any UPDATE.
 */
namespace DAOData
{
	   using System.Collections.Generic;
				using System;
		using System.Data;
				using Mono.Data.Sqlite;
		using Fields = DAO.Cloth_item.Fields;
		using ConcurrencyOptions = DAO.Cloth_item.ConcurrencyOptions;
		
	    /// <summary>
    /// The base class for the cloth_item.
    /// </summary>
	[Serializable]
	public abstract class Cloth_item
	{
		/// <summary>
		/// Table name, bare and bracket-delimited; protected, so derived types can reach them when
		/// building their own queries against the same table.
		/// </summary>
		protected const string LayerGenTableName = "cloth_item";
		protected const string LayerGenTableNameDelimited = "[cloth_item]";
		private const string LayerGenFieldNames = "[buy_location],[color],[color_hex],[dresscode],[dresscode_color],[is_in_character_creation],[level],[model],[num_house],[path_prefab],[path_texture],[price],[reward_audio],[reward_edition],[reward_effects],[reward_interpret],[reward_motivation],[reward_script],[reward_social],[season],[sex],[store_icon_path],[title],[type],[variation]";
		/// <summary>
		/// Twenty-five placeholders, one per column above, numbered in the same order.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25";
		/// <summary>
		/// Column name of the primary key; every constructor maps Fields.Id to it in
		/// _internalNameDictionary.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Backing fields hold the last value set or loaded. When a column's null flag is set, the
		/// field keeps whatever it held (0 or null by default), and the getter still returns that
		/// value.
		/// </summary>
		private long _id;
		/// <summary>
		/// The only floating-point column; it is read, written and serialized as a 4-byte float,
		/// unlike the 8-byte long columns.
		/// </summary>
		private float _price;
		private long _level;
		private long _reward_motivation;
		private long _reward_social;
		private long _reward_script;
		private long _reward_interpret;
		private long _reward_audio;
		private long _reward_edition;
		private long _reward_effects;
		private long _type;
		private long _model;
		private long _variation;
		private long _color;
		private long _num_house;
		private long _sex;
		private string _title;
		private long _is_in_character_creation;
		private string _store_icon_path;
		private long _dresscode;
		private long _dresscode_color;
		private long _buy_location;
		private string _path_prefab;
		private string _path_texture;
		private string _color_hex;
		private long _season;
		/// <summary>
		/// A field initializer runs before any constructor body, so Universal.GetConnectionString()
		/// is called once per instance; each constructor copies the result into _connectionString.
		/// </summary>
		readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Becomes true after any property setter or SetNull call; Save returns at once while it is
		/// false, and loads and successful saves clear it.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Connection string that Get, Delete and Save pass to
		/// DAO.SingletonConnection.getConnection; the static GetBySqlStatement reads its own
		/// instead.
		/// </summary>
		readonly string _connectionString;
		/// <summary>
		/// False means the next Save runs INSERT; true means it runs UPDATE against
		/// _oldPrimaryKeyValue. Constructors that load a row set it true, as does a successful
		/// insert; Delete sets it false again.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or through
		/// a DataRow that lacks a column; Save then throws ReadOnlyException unless forceSave is
		/// passed.
		/// </summary>
		private bool _isReadOnly;
		#region Concurrency
		/// <summary>
		/// Snapshot from GetSerializedObject, taken after each load or save when concurrency is not
		/// Ignore; IsDataEqual compares it with the row now in the database.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed by the constructor; Ignore skips every snapshot and the out-of-sync check that
		/// Save makes before an UPDATE.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		#endregion
		
		#region Null Dictionary
		/// <summary>
		/// Null flag per field: true means the column was loaded as NULL, or will be written as
		/// NULL. Every constructor adds all 26 keys as true, so IsNull, SetNull and UnsetNull
		/// always find their key.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		#endregion
		
		#region Internal Name Dictionary
		/// <summary>
		/// Maps each Fields value to its column name; Fill and Get(id, fields) look names up here,
		/// so it is complete before either of them runs.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		#endregion
		
		#region Current Primary Key Value
		private long _oldPrimaryKeyValue;
		#endregion
		
		#region Constructor
		/// <summary>
		/// New, unsaved record: every field starts null-flagged, _isUpdate is false so the first
		/// Save inserts, and nothing is read from the database.
		/// </summary>
		protected Cloth_item ()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
			_nullDictionary   = new Dictionary<Fields, bool>();
			// Id starts null-flagged as well. Only Fill and Get clear that flag, because the Id
			// setter does not touch the null dictionary.
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			// Same column names as the INSERT and UPDATE text in Save; renaming a column means
			// changing both places.
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

				// _id is still 0 here, so _oldPrimaryKeyValue stays 0 until an insert replaces it.
				_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id. If no such row exists, Get throws an
		/// Exception carrying the SQL text, with a RowNotFoundException as its inner exception.
		/// </summary>
		protected Cloth_item (long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// Set before Get, so once the row is loaded, Save issues UPDATE rather than INSERT.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			// Both dictionaries are filled before Get runs, because Get calls SetNull or UnsetNull
			// for every column and would throw on a missing key.
			_nullDictionary= new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			// Get(id) passes a null field list, which selects *, so _isReadOnly stays false.
			Get(id);
			// Taken after the load, so the next UPDATE targets the row just read.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id. Columns not loaded are null-flagged, so a full
		/// UPDATE would write them as NULL; a non-null, non-empty list therefore marks the object
		/// read-only.
		/// </summary>
		protected Cloth_item (long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Example: fields = {Price} makes the object read-only; a null or empty list loads all
			// columns and leaves it writable.
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			_nullDictionary= new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			// The field list goes to Get unchanged; Get always adds [id] in front of it.
			Get(id,fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Builds the object from a DataRow, such as a row of the table returned by GetAll or
		/// GetBySqlStatement, without another query.
		/// </summary>
		protected Cloth_item (DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			// _isDirty is not set before Fill. Fill's setters turn it on and the line after Fill
			// clears it; Fill may also turn _isReadOnly on if the row's table lacks a column.
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary   = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			// Fill assigns through the public setters, which mark the object dirty, so the flag is
			// cleared here. A freshly filled object therefore does not need saving.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/* Begin Concurrency Override Constructors */
				protected Cloth_item (ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor but with a chosen concurrency option. There is
			// no row to snapshot yet, so _concurrencyArray stays null until the first Save or
			// load.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
			_nullDictionary   = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as Cloth_item(long id) but with a concurrency option. _concurrency is assigned
		/// before Get, so Get takes the snapshot at the end of the load.
		/// </summary>
		protected Cloth_item (long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary= new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option. The snapshot covers the partly filled object:
		/// unloaded long and float fields contribute their default values, and unloaded strings
		/// contribute no bytes.
		/// </summary>
		protected Cloth_item (long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			_nullDictionary= new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			Get(id,fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// DataRow load with a concurrency option; Fill itself takes the snapshot before _isDirty
		/// is cleared below.
		/// </summary>
		protected Cloth_item (DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary   = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);

			_nullDictionary.Add(Fields.Price, true);

			_nullDictionary.Add(Fields.Level, true);

			_nullDictionary.Add(Fields.Reward_motivation, true);

			_nullDictionary.Add(Fields.Reward_social, true);

			_nullDictionary.Add(Fields.Reward_script, true);

			_nullDictionary.Add(Fields.Reward_interpret, true);

			_nullDictionary.Add(Fields.Reward_audio, true);

			_nullDictionary.Add(Fields.Reward_edition, true);

			_nullDictionary.Add(Fields.Reward_effects, true);

			_nullDictionary.Add(Fields.Type, true);

			_nullDictionary.Add(Fields.Model, true);

			_nullDictionary.Add(Fields.Variation, true);

			_nullDictionary.Add(Fields.Color, true);

			_nullDictionary.Add(Fields.Num_house, true);

			_nullDictionary.Add(Fields.Sex, true);

			_nullDictionary.Add(Fields.Title, true);

			_nullDictionary.Add(Fields.Is_in_character_creation, true);

			_nullDictionary.Add(Fields.Store_icon_path, true);

			_nullDictionary.Add(Fields.Dresscode, true);

			_nullDictionary.Add(Fields.Dresscode_color, true);

			_nullDictionary.Add(Fields.Buy_location, true);

			_nullDictionary.Add(Fields.Path_prefab, true);

			_nullDictionary.Add(Fields.Path_texture, true);

			_nullDictionary.Add(Fields.Color_hex, true);

			_nullDictionary.Add(Fields.Season, true);

			_internalNameDictionary= new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Price, "price");

			_internalNameDictionary.Add(Fields.Level, "level");

			_internalNameDictionary.Add(Fields.Reward_motivation, "reward_motivation");

			_internalNameDictionary.Add(Fields.Reward_social, "reward_social");

			_internalNameDictionary.Add(Fields.Reward_script, "reward_script");

			_internalNameDictionary.Add(Fields.Reward_interpret, "reward_interpret");

			_internalNameDictionary.Add(Fields.Reward_audio, "reward_audio");

			_internalNameDictionary.Add(Fields.Reward_edition, "reward_edition");

			_internalNameDictionary.Add(Fields.Reward_effects, "reward_effects");

			_internalNameDictionary.Add(Fields.Type, "type");

			_internalNameDictionary.Add(Fields.Model, "model");

			_internalNameDictionary.Add(Fields.Variation, "variation");

			_internalNameDictionary.Add(Fields.Color, "color");

			_internalNameDictionary.Add(Fields.Num_house, "num_house");

			_internalNameDictionary.Add(Fields.Sex, "sex");

			_internalNameDictionary.Add(Fields.Title, "title");

			_internalNameDictionary.Add(Fields.Is_in_character_creation, "is_in_character_creation");

			_internalNameDictionary.Add(Fields.Store_icon_path, "store_icon_path");

			_internalNameDictionary.Add(Fields.Dresscode, "dresscode");

			_internalNameDictionary.Add(Fields.Dresscode_color, "dresscode_color");

			_internalNameDictionary.Add(Fields.Buy_location, "buy_location");

			_internalNameDictionary.Add(Fields.Path_prefab, "path_prefab");

			_internalNameDictionary.Add(Fields.Path_texture, "path_texture");

			_internalNameDictionary.Add(Fields.Color_hex, "color_hex");

			_internalNameDictionary.Add(Fields.Season, "season");

			Fill(dr);
			// Cleared after Fill, since Fill's setters and SetNull calls all mark the object
			// dirty.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/* End Concurrency Override Constructors */
		#endregion
		
		#region Public Properties

					public virtual long Id
			{
				get
				{
					return _id;
				}
				// Protected, so only this class and derived types can change the key. Unlike the
				// other setters it leaves the null flag alone, so the loaders call
				// UnsetNull(Fields.Id) themselves.
				protected set
				{
					_id = value;
					_isDirty = true;
				}
			}

							public virtual float Price
				{
					// Returns the backing value even while IsNull(Fields.Price) is true, so 0 can
					// mean NULL or a real zero; IsNull tells them apart.
					get
					{
						
							return _price;
						
					}
					set
					{
						// Any assignment, 0 included, clears the null flag. To store NULL, call
						// SetNull(Fields.Price) after the last assignment, because a later
						// assignment would clear the flag again.
						_price = value;
						_isDirty = true;
						UnsetNull(Fields.Price);
					}
				}

			    			public virtual long Level
				{
					get
					{
						
							return _level;
						
					}
					set
					{
						// Integer columns follow the same pattern: store the value, mark the
						// object dirty, clear the null flag. A long column can become NULL only
						// through SetNull.
						_level = value;
						_isDirty = true;
						UnsetNull(Fields.Level);
					}
				}

							public virtual long Reward_motivation
				{
					get
					{
						
							return _reward_motivation;
						
					}
					set
					{
						_reward_motivation = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_motivation);
					}
				}

							public virtual long Reward_social
				{
					get
					{
						
							return _reward_social;
						
					}
					set
					{
						_reward_social = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_social);
					}
				}

							public virtual long Reward_script
				{
					get
					{
						
							return _reward_script;
						
					}
					set
					{
						_reward_script = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_script);
					}
				}

							public virtual long Reward_interpret
				{
					get
					{
						
							return _reward_interpret;
						
					}
					set
					{
						_reward_interpret = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_interpret);
					}
				}

							public virtual long Reward_audio
				{
					get
					{
						
							return _reward_audio;
						
					}
					set
					{
						_reward_audio = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_audio);
					}
				}

							public virtual long Reward_edition
				{
					get
					{
						
							return _reward_edition;
						
					}
					set
					{
						_reward_edition = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_edition);
					}
				}

							public virtual long Reward_effects
				{
					get
					{
						
							return _reward_effects;
						
					}
					set
					{
						_reward_effects = value;
						_isDirty = true;
						UnsetNull(Fields.Reward_effects);
					}
				}

			    			/// <summary>
			    			/// Inside this class the simple name Type refers to this property
			    			/// rather than System.Type, so Fill and Get assign it directly.
			    			/// </summary>
			    			public virtual long Type
				{
					get
					{
						
							return _type;
						
					}
					set
					{
						_type = value;
						_isDirty = true;
						UnsetNull(Fields.Type);
					}
				}

			    			public virtual long Model
				{
					get
					{
						
							return _model;
						
					}
					set
					{
						_model = value;
						_isDirty = true;
						UnsetNull(Fields.Model);
					}
				}

							public virtual long Variation
				{
					get
					{
						
							return _variation;
						
					}
					set
					{
						_variation = value;
						_isDirty = true;
						UnsetNull(Fields.Variation);
					}
				}

							public virtual long Color
				{
					get
					{
						
							return _color;
						
					}
					set
					{
						_color = value;
						_isDirty = true;
						UnsetNull(Fields.Color);
					}
				}

							public virtual long Num_house
				{
					get
					{
						
							return _num_house;
						
					}
					set
					{
						_num_house = value;
						_isDirty = true;
						UnsetNull(Fields.Num_house);
					}
				}

			    			public virtual long Sex
				{
					get
					{
						
							return _sex;
						
					}
					set
					{
						_sex = value;
						_isDirty = true;
						UnsetNull(Fields.Sex);
					}
				}

			    			public virtual string Title
				{
					get
					{
						
							return _title;
						
					}
					set
					{
						// For string columns, null doubles as NULL: assigning null sets the flag,
						// and any other value clears it.
						_title = value;
						_isDirty = true;
						if (value == null)
						{
							SetNull(Fields.Title);
						}
						else
						{
							UnsetNull(Fields.Title);
						}
					}
				}

							/// <summary>
							/// Held as a long, not a bool; Fill and Get unbox it as long, and Save
							/// sends it as DbType.Int64.
							/// </summary>
							public virtual long Is_in_character_creation
				{
					get
					{
						
							return _is_in_character_creation;
						
					}
					set
					{
						_is_in_character_creation = value;
						_isDirty = true;
						UnsetNull(Fields.Is_in_character_creation);
					}
				}

			    			public virtual string Store_icon_path
				{
					get
					{
						
							return _store_icon_path;
						
					}
					set
					{
						_store_icon_path = value;
						_isDirty = true;
						if (value == null)
						{
							SetNull(Fields.Store_icon_path);
						}
						else
						{
							UnsetNull(Fields.Store_icon_path);
						}
					}
				}

			    			public virtual long Dresscode
				{
					get
					{
						
							return _dresscode;
						
					}
					set
					{
						_dresscode = value;
						_isDirty = true;
						UnsetNull(Fields.Dresscode);
					}
				}

							public virtual long Dresscode_color
				{
					get
					{
						
							return _dresscode_color;
						
					}
					set
					{
						_dresscode_color = value;
						_isDirty = true;
						UnsetNull(Fields.Dresscode_color);
					}
				}

							public virtual long Buy_location
				{
					get
					{
						
							return _buy_location;
						
					}
					set
					{
						_buy_location = value;
						_isDirty = true;
						UnsetNull(Fields.Buy_location);
					}
				}

			    			public virtual string Path_prefab
				{
					get
					{
						
							return _path_prefab;
						
					}
					set
					{
						_path_prefab = value;
						_isDirty = true;
						if (value == null)
						{
							SetNull(Fields.Path_prefab);
						}
						else
						{
							UnsetNull(Fields.Path_prefab);
						}
					}
				}

			    			public virtual string Path_texture
				{
					get
					{
						
							return _path_texture;
						
					}
					set
					{
						_path_texture = value;
						_isDirty = true;
						if (value == null)
						{
							SetNull(Fields.Path_texture);
						}
						else
						{
							UnsetNull(Fields.Path_texture);
						}
					}
				}

			    			public virtual string Color_hex
				{
					get
					{
						
							return _color_hex;
						
					}
					set
					{
						_color_hex = value;
						_isDirty = true;
						if (value == null)
						{
							SetNull(Fields.Color_hex);
						}
						else
						{
							UnsetNull(Fields.Color_hex);
						}
					}
				}

							/// <summary>
							/// Adding a column means a backing field, a property like this one,
							/// entries in both dictionaries in every constructor, blocks in Fill
							/// and Get, a parameter in both SQL statements in Save, and a line in
							/// GetSerializedObject.
							/// </summary>
							public virtual long Season
				{
					get
					{
						
							return _season;
						
					}
					set
					{
						_season = value;
						_isDirty = true;
						UnsetNull(Fields.Season);
					}
				}

		#endregion
		
			    	/// <summary>
    	/// Fills the class from a data row.
    	/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
						// For each column: if the row's table has it, DBNull sets the null flag
						// and any other value is assigned through the property. If the table lacks
						// the column, the object becomes read-only and the field is null-flagged.
						// Setters and SetNull both mark the object dirty, so callers clear
						// _isDirty afterwards.
						if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Direct unboxing, so the cell must hold a boxed long or InvalidCastException
					// is thrown. Id goes through the protected setter, and its flag is then
					// cleared by hand.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A DataRow from a query that omitted id makes the object read-only and leaves Id
				// null-flagged, with _id still 0.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if(dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
				{
					SetNull(Fields.Price);
				}
				else
				{
					// Only Price goes through Convert.ToSingle, so a boxed double, int or decimal
					// is accepted; for example, 12.5 stored as a double becomes 12.5f.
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
				if(dr[_internalNameDictionary[Fields.Level]] == DBNull.Value)
				{
					SetNull(Fields.Level);
				}
				else
				{
					// The remaining integer columns use a plain (long) unboxing cast, so a cell
					// holding an int or any other type throws InvalidCastException.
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
				if(dr[_internalNameDictionary[Fields.Reward_motivation]] == DBNull.Value)
				{
					SetNull(Fields.Reward_motivation);
				}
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
				if(dr[_internalNameDictionary[Fields.Reward_social]] == DBNull.Value)
				{
					SetNull(Fields.Reward_social);
				}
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

			if (HasField(_internalNameDictionary[Fields.Reward_script], dr))
			{
				if(dr[_internalNameDictionary[Fields.Reward_script]] == DBNull.Value)
				{
					SetNull(Fields.Reward_script);
				}
				else
				{
					Reward_script = (long)dr[_internalNameDictionary[Fields.Reward_script]];
					UnsetNull(Fields.Reward_script);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_script);
			}

			if (HasField(_internalNameDictionary[Fields.Reward_interpret], dr))
			{
				if(dr[_internalNameDictionary[Fields.Reward_interpret]] == DBNull.Value)
				{
					SetNull(Fields.Reward_interpret);
				}
				else
				{
					Reward_interpret = (long)dr[_internalNameDictionary[Fields.Reward_interpret]];
					UnsetNull(Fields.Reward_interpret);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_interpret);
			}

			if (HasField(_internalNameDictionary[Fields.Reward_audio], dr))
			{
				if(dr[_internalNameDictionary[Fields.Reward_audio]] == DBNull.Value)
				{
					SetNull(Fields.Reward_audio);
				}
				else
				{
					Reward_audio = (long)dr[_internalNameDictionary[Fields.Reward_audio]];
					UnsetNull(Fields.Reward_audio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_audio);
			}

			if (HasField(_internalNameDictionary[Fields.Reward_edition], dr))
			{
				if(dr[_internalNameDictionary[Fields.Reward_edition]] == DBNull.Value)
				{
					SetNull(Fields.Reward_edition);
				}
				else
				{
					Reward_edition = (long)dr[_internalNameDictionary[Fields.Reward_edition]];
					UnsetNull(Fields.Reward_edition);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_edition);
			}

			if (HasField(_internalNameDictionary[Fields.Reward_effects], dr))
			{
				if(dr[_internalNameDictionary[Fields.Reward_effects]] == DBNull.Value)
				{
					SetNull(Fields.Reward_effects);
				}
				else
				{
					Reward_effects = (long)dr[_internalNameDictionary[Fields.Reward_effects]];
					UnsetNull(Fields.Reward_effects);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_effects);
			}

			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if(dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					Type = (long)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}

			if (HasField(_internalNameDictionary[Fields.Model], dr))
			{
				if(dr[_internalNameDictionary[Fields.Model]] == DBNull.Value)
				{
					SetNull(Fields.Model);
				}
				else
				{
					Model = (long)dr[_internalNameDictionary[Fields.Model]];
					UnsetNull(Fields.Model);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Model);
			}

			if (HasField(_internalNameDictionary[Fields.Variation], dr))
			{
				if(dr[_internalNameDictionary[Fields.Variation]] == DBNull.Value)
				{
					SetNull(Fields.Variation);
				}
				else
				{
					Variation = (long)dr[_internalNameDictionary[Fields.Variation]];
					UnsetNull(Fields.Variation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Variation);
			}

			if (HasField(_internalNameDictionary[Fields.Color], dr))
			{
				if(dr[_internalNameDictionary[Fields.Color]] == DBNull.Value)
				{
					SetNull(Fields.Color);
				}
				else
				{
					Color = (long)dr[_internalNameDictionary[Fields.Color]];
					UnsetNull(Fields.Color);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Color);
			}

			if (HasField(_internalNameDictionary[Fields.Num_house], dr))
			{
				if(dr[_internalNameDictionary[Fields.Num_house]] == DBNull.Value)
				{
					SetNull(Fields.Num_house);
				}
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

			if (HasField(_internalNameDictionary[Fields.Sex], dr))
			{
				if(dr[_internalNameDictionary[Fields.Sex]] == DBNull.Value)
				{
					SetNull(Fields.Sex);
				}
				else
				{
					Sex = (long)dr[_internalNameDictionary[Fields.Sex]];
					UnsetNull(Fields.Sex);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex);
			}

			if (HasField(_internalNameDictionary[Fields.Title], dr))
			{
				if(dr[_internalNameDictionary[Fields.Title]] == DBNull.Value)
				{
					SetNull(Fields.Title);
				}
				else
				{
					// String columns are cast with (string); a cell holding a non-string object
					// throws InvalidCastException.
					Title = (string)dr[_internalNameDictionary[Fields.Title]];
					UnsetNull(Fields.Title);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Title);
			}

			if (HasField(_internalNameDictionary[Fields.Is_in_character_creation], dr))
			{
				if(dr[_internalNameDictionary[Fields.Is_in_character_creation]] == DBNull.Value)
				{
					SetNull(Fields.Is_in_character_creation);
				}
				else
				{
					Is_in_character_creation = (long)dr[_internalNameDictionary[Fields.Is_in_character_creation]];
					UnsetNull(Fields.Is_in_character_creation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Is_in_character_creation);
			}

			if (HasField(_internalNameDictionary[Fields.Store_icon_path], dr))
			{
				if(dr[_internalNameDictionary[Fields.Store_icon_path]] == DBNull.Value)
				{
					SetNull(Fields.Store_icon_path);
				}
				else
				{
					Store_icon_path = (string)dr[_internalNameDictionary[Fields.Store_icon_path]];
					UnsetNull(Fields.Store_icon_path);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Store_icon_path);
			}

			if (HasField(_internalNameDictionary[Fields.Dresscode], dr))
			{
				if(dr[_internalNameDictionary[Fields.Dresscode]] == DBNull.Value)
				{
					SetNull(Fields.Dresscode);
				}
				else
				{
					Dresscode = (long)dr[_internalNameDictionary[Fields.Dresscode]];
					UnsetNull(Fields.Dresscode);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dresscode);
			}

			if (HasField(_internalNameDictionary[Fields.Dresscode_color], dr))
			{
				if(dr[_internalNameDictionary[Fields.Dresscode_color]] == DBNull.Value)
				{
					SetNull(Fields.Dresscode_color);
				}
				else
				{
					Dresscode_color = (long)dr[_internalNameDictionary[Fields.Dresscode_color]];
					UnsetNull(Fields.Dresscode_color);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dresscode_color);
			}

			if (HasField(_internalNameDictionary[Fields.Buy_location], dr))
			{
				if(dr[_internalNameDictionary[Fields.Buy_location]] == DBNull.Value)
				{
					SetNull(Fields.Buy_location);
				}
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

			if (HasField(_internalNameDictionary[Fields.Path_prefab], dr))
			{
				if(dr[_internalNameDictionary[Fields.Path_prefab]] == DBNull.Value)
				{
					SetNull(Fields.Path_prefab);
				}
				else
				{
					Path_prefab = (string)dr[_internalNameDictionary[Fields.Path_prefab]];
					UnsetNull(Fields.Path_prefab);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Path_prefab);
			}

			if (HasField(_internalNameDictionary[Fields.Path_texture], dr))
			{
				if(dr[_internalNameDictionary[Fields.Path_texture]] == DBNull.Value)
				{
					SetNull(Fields.Path_texture);
				}
				else
				{
					Path_texture = (string)dr[_internalNameDictionary[Fields.Path_texture]];
					UnsetNull(Fields.Path_texture);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Path_texture);
			}

			if (HasField(_internalNameDictionary[Fields.Color_hex], dr))
			{
				if(dr[_internalNameDictionary[Fields.Color_hex]] == DBNull.Value)
				{
					SetNull(Fields.Color_hex);
				}
				else
				{
					Color_hex = (string)dr[_internalNameDictionary[Fields.Color_hex]];
					UnsetNull(Fields.Color_hex);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Color_hex);
			}

			if (HasField(_internalNameDictionary[Fields.Season], dr))
			{
				if(dr[_internalNameDictionary[Fields.Season]] == DBNull.Value)
				{
					SetNull(Fields.Season);
				}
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

						// The snapshot is taken after every column is set, so it reflects the row
						// just read; it is skipped when concurrency is Ignore.
						if (_concurrency != ConcurrencyOptions.Ignore) 
			{ 
				_concurrencyArray = GetSerializedObject(this); 
			}
		}

		/// <summary>
		/// Returns true if a reader has a field with the given field name.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Linear scan over the reader's columns using ordinal, case-sensitive string
			// comparison. Get calls this once per column for each row, and each call costs up to
			// FieldCount comparisons.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns true if a row has a field with the given field name.
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			// Asks the row's DataTable whether the column exists, so the answer does not depend on
			// this row's cell; Fill checks DBNull separately.
			return row.Table.Columns.Contains( fieldName );
		}
		
		#region Gets
		/// <summary>
		/// Gets a record from the cloth_item by the primary key.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// [id] always comes first in the column list, so the loop below can read reader["id"];
			// a null or empty list replaces the whole list with *.
			string fieldList = "[id],";
			if ((fields == null) || (fields.Count < 1))
			{
				fieldList = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					// Each requested field adds its bracketed column name; for example, {Price,
					// Title} gives "[id],[price],[title]," before the trailing comma is trimmed.
					// Listing Fields.Id puts [id] in the list a second time.
					fieldList += "[" + _internalNameDictionary[field] + "],";
				}
				fieldList = fieldList.TrimEnd(',');
			}
			// {2} marks the column list and @val1 the id. Both are replaced as plain text, so no
			// parameter is bound: id 42 gives "SELECT * FROM [cloth_item] WHERE id=42".
			const string sql = ("SELECT {2} FROM [cloth_item] WHERE id=@val1");
			string formatedSQL = sql.Replace("{2}", fieldList);
			formatedSQL = formatedSQL.Replace("@val1", id.ToString());
			
			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command and the reader are.
			var connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = formatedSQL;
				command.Connection = connection;
				
				try
				{
					using (var reader = command.ExecuteReader())
					{
						if (!reader.HasRows)
						{
							// Thrown inside the try, so the catch below wraps it: callers get an
							// Exception with the SQL text whose InnerException is the
							// RowNotFoundException.
							throw new DAO.RowNotFoundException(("cloth_item: Could not find row with id of " + id));
						}
	
						// id is the key, so at most one row is expected; if several came back,
						// each would overwrite the fields in turn and the last would win.
						while (reader.Read())
						{
							// Unboxed as long with no null check; id is always in the column list,
							// and the cast throws if the value is not a boxed long.
							Id = (long)reader["id"];
							UnsetNull(Fields.Id);
							// A column missing from a partial select is treated like a NULL value:
							// both null-flag the field and leave its backing value unchanged.
							// Checking HasField first keeps GetOrdinal from being called on a
							// column that is not there.
							if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price")))
							{
								SetNull(Fields.Price);
							}
							else
							{
								// Unlike Fill, Get unboxes Price directly, so the reader must
								// return a boxed float here.
								Price = (float)reader["price"];
								UnsetNull(Fields.Price);
							}
							if (!HasField("level", reader) || reader.IsDBNull(reader.GetOrdinal("level")))
							{
								SetNull(Fields.Level);
							}
							else
							{
								Level = (long)reader["level"];
								UnsetNull(Fields.Level);
							}
							if (!HasField("reward_motivation", reader) || reader.IsDBNull(reader.GetOrdinal("reward_motivation")))
							{
								SetNull(Fields.Reward_motivation);
							}
							else
							{
								Reward_motivation = (long)reader["reward_motivation"];
								UnsetNull(Fields.Reward_motivation);
							}
							if (!HasField("reward_social", reader) || reader.IsDBNull(reader.GetOrdinal("reward_social")))
							{
								SetNull(Fields.Reward_social);
							}
							else
							{
								Reward_social = (long)reader["reward_social"];
								UnsetNull(Fields.Reward_social);
							}
							if (!HasField("reward_script", reader) || reader.IsDBNull(reader.GetOrdinal("reward_script")))
							{
								SetNull(Fields.Reward_script);
							}
							else
							{
								Reward_script = (long)reader["reward_script"];
								UnsetNull(Fields.Reward_script);
							}
							if (!HasField("reward_interpret", reader) || reader.IsDBNull(reader.GetOrdinal("reward_interpret")))
							{
								SetNull(Fields.Reward_interpret);
							}
							else
							{
								Reward_interpret = (long)reader["reward_interpret"];
								UnsetNull(Fields.Reward_interpret);
							}
							if (!HasField("reward_audio", reader) || reader.IsDBNull(reader.GetOrdinal("reward_audio")))
							{
								SetNull(Fields.Reward_audio);
							}
							else
							{
								Reward_audio = (long)reader["reward_audio"];
								UnsetNull(Fields.Reward_audio);
							}
							if (!HasField("reward_edition", reader) || reader.IsDBNull(reader.GetOrdinal("reward_edition")))
							{
								SetNull(Fields.Reward_edition);
							}
							else
							{
								Reward_edition = (long)reader["reward_edition"];
								UnsetNull(Fields.Reward_edition);
							}
							if (!HasField("reward_effects", reader) || reader.IsDBNull(reader.GetOrdinal("reward_effects")))
							{
								SetNull(Fields.Reward_effects);
							}
							else
							{
								Reward_effects = (long)reader["reward_effects"];
								UnsetNull(Fields.Reward_effects);
							}
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								Type = (long)reader["type"];
								UnsetNull(Fields.Type);
							}
							if (!HasField("model", reader) || reader.IsDBNull(reader.GetOrdinal("model")))
							{
								SetNull(Fields.Model);
							}
							else
							{
								Model = (long)reader["model"];
								UnsetNull(Fields.Model);
							}
							if (!HasField("variation", reader) || reader.IsDBNull(reader.GetOrdinal("variation")))
							{
								SetNull(Fields.Variation);
							}
							else
							{
								Variation = (long)reader["variation"];
								UnsetNull(Fields.Variation);
							}
							if (!HasField("color", reader) || reader.IsDBNull(reader.GetOrdinal("color")))
							{
								SetNull(Fields.Color);
							}
							else
							{
								Color = (long)reader["color"];
								UnsetNull(Fields.Color);
							}
							if (!HasField("num_house", reader) || reader.IsDBNull(reader.GetOrdinal("num_house")))
							{
								SetNull(Fields.Num_house);
							}
							else
							{
								Num_house = (long)reader["num_house"];
								UnsetNull(Fields.Num_house);
							}
							if (!HasField("sex", reader) || reader.IsDBNull(reader.GetOrdinal("sex")))
							{
								SetNull(Fields.Sex);
							}
							else
							{
								Sex = (long)reader["sex"];
								UnsetNull(Fields.Sex);
							}
							if (!HasField("title", reader) || reader.IsDBNull(reader.GetOrdinal("title")))
							{
								SetNull(Fields.Title);
							}
							else
							{
								// String columns are cast with (string) in the same way; Title,
								// Store_icon_path, Path_prefab, Path_texture and Color_hex use
								// this form.
								Title = (string)reader["title"];
								UnsetNull(Fields.Title);
							}
							if (!HasField("is_in_character_creation", reader) || reader.IsDBNull(reader.GetOrdinal("is_in_character_creation")))
							{
								SetNull(Fields.Is_in_character_creation);
							}
							else
							{
								Is_in_character_creation = (long)reader["is_in_character_creation"];
								UnsetNull(Fields.Is_in_character_creation);
							}
							if (!HasField("store_icon_path", reader) || reader.IsDBNull(reader.GetOrdinal("store_icon_path")))
							{
								SetNull(Fields.Store_icon_path);
							}
							else
							{
								Store_icon_path = (string)reader["store_icon_path"];
								UnsetNull(Fields.Store_icon_path);
							}
							if (!HasField("dresscode", reader) || reader.IsDBNull(reader.GetOrdinal("dresscode")))
							{
								SetNull(Fields.Dresscode);
							}
							else
							{
								Dresscode = (long)reader["dresscode"];
								UnsetNull(Fields.Dresscode);
							}
							if (!HasField("dresscode_color", reader) || reader.IsDBNull(reader.GetOrdinal("dresscode_color")))
							{
								SetNull(Fields.Dresscode_color);
							}
							else
							{
								Dresscode_color = (long)reader["dresscode_color"];
								UnsetNull(Fields.Dresscode_color);
							}
							if (!HasField("buy_location", reader) || reader.IsDBNull(reader.GetOrdinal("buy_location")))
							{
								SetNull(Fields.Buy_location);
							}
							else
							{
								Buy_location = (long)reader["buy_location"];
								UnsetNull(Fields.Buy_location);
							}
							if (!HasField("path_prefab", reader) || reader.IsDBNull(reader.GetOrdinal("path_prefab")))
							{
								SetNull(Fields.Path_prefab);
							}
							else
							{
								Path_prefab = (string)reader["path_prefab"];
								UnsetNull(Fields.Path_prefab);
							}
							if (!HasField("path_texture", reader) || reader.IsDBNull(reader.GetOrdinal("path_texture")))
							{
								SetNull(Fields.Path_texture);
							}
							else
							{
								Path_texture = (string)reader["path_texture"];
								UnsetNull(Fields.Path_texture);
							}
							if (!HasField("color_hex", reader) || reader.IsDBNull(reader.GetOrdinal("color_hex")))
							{
								SetNull(Fields.Color_hex);
							}
							else
							{
								Color_hex = (string)reader["color_hex"];
								UnsetNull(Fields.Color_hex);
							}
							if (!HasField("season", reader) || reader.IsDBNull(reader.GetOrdinal("season")))
							{
								SetNull(Fields.Season);
							}
							else
							{
								Season = (long)reader["season"];
								UnsetNull(Fields.Season);
							}
						}

						// Setters and SetNull above marked the object dirty; clearing the flag
						// here means Save does nothing for a just-loaded object. This also runs
						// after a partial load that left fields null-flagged.
						_isDirty = false;
						// Snapshot of the loaded values, taken while still inside the reader's
						// using block; later IsDataEqual calls compare against it.
						if (_concurrency != ConcurrencyOptions.Ignore) 
						{ 
							_concurrencyArray = GetSerializedObject(this); 
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure in the block, including RowNotFoundException and cast errors,
					// is rethrown as a plain Exception that carries the executed SQL text.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// Loads all columns; a null list makes Get select *.
		/// </summary>
		private void Get(long id)
		{
			Get(id,null);
		}
		#endregion
		/// <summary>
		/// Sets the specified null flag false.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			// Private, and does not mark the object dirty: every caller pairs it with a property
			// assignment that has already done so.
			_nullDictionary[field] = false;
		}

    	/// <summary>
		/// Sets the specified field to null.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marks the object dirty so that Save writes the NULL. The backing value is kept, so
			// the getter still returns it while the flag is set.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

    	/// <summary>
		/// Returns true if the specified field is set to null; otherwise false.
		/// </summary>
		public bool IsNull(Fields field)
		{
			// Reads the flag directly; every constructor adds all 26 keys, so the lookup cannot
			// miss for the fields this class uses.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Used after Delete. It flags every column except Id as NULL without clearing the backing
		/// values, and records the current Id as the old key. A later property assignment clears
		/// that column's flag again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Price] = true;

			_nullDictionary[Fields.Level] = true;

			_nullDictionary[Fields.Reward_motivation] = true;

			_nullDictionary[Fields.Reward_social] = true;

			_nullDictionary[Fields.Reward_script] = true;

			_nullDictionary[Fields.Reward_interpret] = true;

			_nullDictionary[Fields.Reward_audio] = true;

			_nullDictionary[Fields.Reward_edition] = true;

			_nullDictionary[Fields.Reward_effects] = true;

			_nullDictionary[Fields.Type] = true;

			_nullDictionary[Fields.Model] = true;

			_nullDictionary[Fields.Variation] = true;

			_nullDictionary[Fields.Color] = true;

			_nullDictionary[Fields.Num_house] = true;

			_nullDictionary[Fields.Sex] = true;

			_nullDictionary[Fields.Title] = true;

			_nullDictionary[Fields.Is_in_character_creation] = true;

			_nullDictionary[Fields.Store_icon_path] = true;

			_nullDictionary[Fields.Dresscode] = true;

			_nullDictionary[Fields.Dresscode_color] = true;

			_nullDictionary[Fields.Buy_location] = true;

			_nullDictionary[Fields.Path_prefab] = true;

			_nullDictionary[Fields.Path_texture] = true;

			_nullDictionary[Fields.Color_hex] = true;

			_nullDictionary[Fields.Season] = true;

			_oldPrimaryKeyValue = _id;
		}

    	/// <summary>
    	/// Deletes this instance.
    	/// </summary>
		public void Delete()
		{
			// Deletes by the current _id, not _oldPrimaryKeyValue. The id is substituted as text,
			// so an object that was never saved, with _id 0, gives WHERE [id]=0.
			const string sql = ("DELETE FROM [cloth_item] WHERE [id]=@val1");
			string formatedSql = sql.Replace("@val1", _id.ToString());

			var connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = formatedSql;
				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			// Runs only if the DELETE did not throw. Afterwards _isUpdate is false, so a later
			// Save, once some property is set, inserts a new row with a new id, and columns not
			// reassigned go in as NULL.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

    	/// <summary>
    	/// Saves this instance.
    	/// </summary>
		public void Save()
		{
			// Same as Save(false), so a read-only object throws instead of saving.
			Save(false);
		}

    	/// <summary>
    	/// Saves this instance.
    	/// </summary>
		public void Save(bool forceSave)
		{
			// Nothing has changed, so the method returns without touching the database. A new
			// object with no property assigned and no SetNull call is therefore never inserted.
			if (!_isDirty)
			{
				return;
			}
			// forceSave lets a partial load be saved, but the UPDATE below still writes all 25
			// columns, so columns that were not loaded are written as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cloth_item is in a read-only state because only partial fields have been loaded!");
			}
			// INSERT path, used for new objects and for objects after Delete.
			if (!_isUpdate)
			{
				var connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						// Two statements in one command: the INSERT, then SELECT
						// last_insert_rowid(), whose value ExecuteScalar returns. @val1 to @val25
						// follow the alphabetical column order, not the order of the properties.
						command.CommandText = "INSERT INTO [cloth_item] ([buy_location],[color],[color_hex],[dresscode],[dresscode_color],[is_in_character_creation],[level],[model],[num_house],[path_prefab],[path_texture],[price],[reward_audio],[reward_edition],[reward_effects],[reward_interpret],[reward_motivation],[reward_script],[reward_social],[season],[sex],[store_icon_path],[title],[type],[variation]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25); SELECT last_insert_rowid();";
						// Each parameter carries DBNull when the field's null flag is set and the
						// backing value otherwise; the types are Int64 for integer columns, String
						// for text columns and Single for price.
						command.Parameters.Add(IsNull(Fields.Buy_location)?new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1", DbType.Int64){Value = _buy_location});
						command.Parameters.Add(IsNull(Fields.Color)?new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val2", DbType.Int64){Value = _color});
						command.Parameters.Add(IsNull(Fields.Color_hex)?new SqliteParameter("@val3", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val3", DbType.String){Value = _color_hex});
						command.Parameters.Add(IsNull(Fields.Dresscode)?new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4", DbType.Int64){Value = _dresscode});
						command.Parameters.Add(IsNull(Fields.Dresscode_color)?new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5", DbType.Int64){Value = _dresscode_color});
						command.Parameters.Add(IsNull(Fields.Is_in_character_creation)?new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6", DbType.Int64){Value = _is_in_character_creation});
						command.Parameters.Add(IsNull(Fields.Level)?new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7", DbType.Int64){Value = _level});
						command.Parameters.Add(IsNull(Fields.Model)?new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val8", DbType.Int64){Value = _model});
						command.Parameters.Add(IsNull(Fields.Num_house)?new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val9", DbType.Int64){Value = _num_house});
						command.Parameters.Add(IsNull(Fields.Path_prefab)?new SqliteParameter("@val10", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val10", DbType.String){Value = _path_prefab});
						command.Parameters.Add(IsNull(Fields.Path_texture)?new SqliteParameter("@val11", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val11", DbType.String){Value = _path_texture});
						command.Parameters.Add(IsNull(Fields.Price)?new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value}:new SqliteParameter("@val12", DbType.Single){Value = _price});
						command.Parameters.Add(IsNull(Fields.Reward_audio)?new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val13", DbType.Int64){Value = _reward_audio});
						command.Parameters.Add(IsNull(Fields.Reward_edition)?new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val14", DbType.Int64){Value = _reward_edition});
						command.Parameters.Add(IsNull(Fields.Reward_effects)?new SqliteParameter("@val15", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val15", DbType.Int64){Value = _reward_effects});
						command.Parameters.Add(IsNull(Fields.Reward_interpret)?new SqliteParameter("@val16", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val16", DbType.Int64){Value = _reward_interpret});
						command.Parameters.Add(IsNull(Fields.Reward_motivation)?new SqliteParameter("@val17", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val17", DbType.Int64){Value = _reward_motivation});
						command.Parameters.Add(IsNull(Fields.Reward_script)?new SqliteParameter("@val18", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val18", DbType.Int64){Value = _reward_script});
						command.Parameters.Add(IsNull(Fields.Reward_social)?new SqliteParameter("@val19", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val19", DbType.Int64){Value = _reward_social});
						command.Parameters.Add(IsNull(Fields.Season)?new SqliteParameter("@val20", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val20", DbType.Int64){Value = _season});
						command.Parameters.Add(IsNull(Fields.Sex)?new SqliteParameter("@val21", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val21", DbType.Int64){Value = _sex});
						command.Parameters.Add(IsNull(Fields.Store_icon_path)?new SqliteParameter("@val22", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val22", DbType.String){Value = _store_icon_path});
						command.Parameters.Add(IsNull(Fields.Title)?new SqliteParameter("@val23", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val23", DbType.String){Value = _title});
						command.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val24", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val24", DbType.Int64){Value = _type});
						command.Parameters.Add(IsNull(Fields.Variation)?new SqliteParameter("@val25", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val25", DbType.Int64){Value = _variation});
						// Value of last_insert_rowid(), unboxed as long; it becomes both _id and
						// _oldPrimaryKeyValue, so the next Save updates this row.
						object insertedId = command.ExecuteScalar();
						_id = (long)insertedId;
						_oldPrimaryKeyValue = _id;

						// These state changes happen only after a successful insert; if it fails,
						// the object stays dirty and in insert mode.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore) 
						{ 
							_concurrencyArray = GetSerializedObject(this); 
						}
					}
					catch (Exception ex)
					{
						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException and are not rethrown by this
						// method; if that handler returns, the object is still dirty and unsaved.
						// Any other error is wrapped with the SQL text.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
			}
			else
			{
				var connection = DAO.SingletonConnection.getConnection(_connectionString);
				// Not in a using block; the finally below disposes it on every path, including an
				// OutOfSyncException thrown before the command runs.
				var command = new SqliteCommand();
				try
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					// Same 25 columns and parameter numbering as the INSERT, plus @val26 for the
					// key in the WHERE clause.
					command.CommandText = "UPDATE [cloth_item] SET [buy_location]=@val1,[color]=@val2,[color_hex]=@val3,[dresscode]=@val4,[dresscode_color]=@val5,[is_in_character_creation]=@val6,[level]=@val7,[model]=@val8,[num_house]=@val9,[path_prefab]=@val10,[path_texture]=@val11,[price]=@val12,[reward_audio]=@val13,[reward_edition]=@val14,[reward_effects]=@val15,[reward_interpret]=@val16,[reward_motivation]=@val17,[reward_script]=@val18,[reward_social]=@val19,[season]=@val20,[sex]=@val21,[store_icon_path]=@val22,[title]=@val23,[type]=@val24,[variation]=@val25 WHERE id=@val26";
					command.Parameters.Add(IsNull(Fields.Buy_location)?new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1", DbType.Int64){Value = _buy_location});
					command.Parameters.Add(IsNull(Fields.Color)?new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val2", DbType.Int64){Value = _color});
					command.Parameters.Add(IsNull(Fields.Color_hex)?new SqliteParameter("@val3", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val3", DbType.String){Value = _color_hex});
					command.Parameters.Add(IsNull(Fields.Dresscode)?new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4", DbType.Int64){Value = _dresscode});
					command.Parameters.Add(IsNull(Fields.Dresscode_color)?new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5", DbType.Int64){Value = _dresscode_color});
					command.Parameters.Add(IsNull(Fields.Is_in_character_creation)?new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6", DbType.Int64){Value = _is_in_character_creation});
					command.Parameters.Add(IsNull(Fields.Level)?new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7", DbType.Int64){Value = _level});
					command.Parameters.Add(IsNull(Fields.Model)?new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val8", DbType.Int64){Value = _model});
					command.Parameters.Add(IsNull(Fields.Num_house)?new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val9", DbType.Int64){Value = _num_house});
					command.Parameters.Add(IsNull(Fields.Path_prefab)?new SqliteParameter("@val10", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val10", DbType.String){Value = _path_prefab});
					command.Parameters.Add(IsNull(Fields.Path_texture)?new SqliteParameter("@val11", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val11", DbType.String){Value = _path_texture});
					command.Parameters.Add(IsNull(Fields.Price)?new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value}:new SqliteParameter("@val12", DbType.Single){Value = _price});
					command.Parameters.Add(IsNull(Fields.Reward_audio)?new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val13", DbType.Int64){Value = _reward_audio});
					command.Parameters.Add(IsNull(Fields.Reward_edition)?new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val14", DbType.Int64){Value = _reward_edition});
					command.Parameters.Add(IsNull(Fields.Reward_effects)?new SqliteParameter("@val15", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val15", DbType.Int64){Value = _reward_effects});
					command.Parameters.Add(IsNull(Fields.Reward_interpret)?new SqliteParameter("@val16", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val16", DbType.Int64){Value = _reward_interpret});
					command.Parameters.Add(IsNull(Fields.Reward_motivation)?new SqliteParameter("@val17", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val17", DbType.Int64){Value = _reward_motivation});
					command.Parameters.Add(IsNull(Fields.Reward_script)?new SqliteParameter("@val18", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val18", DbType.Int64){Value = _reward_script});
					command.Parameters.Add(IsNull(Fields.Reward_social)?new SqliteParameter("@val19", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val19", DbType.Int64){Value = _reward_social});
					command.Parameters.Add(IsNull(Fields.Season)?new SqliteParameter("@val20", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val20", DbType.Int64){Value = _season});
					command.Parameters.Add(IsNull(Fields.Sex)?new SqliteParameter("@val21", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val21", DbType.Int64){Value = _sex});
					command.Parameters.Add(IsNull(Fields.Store_icon_path)?new SqliteParameter("@val22", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val22", DbType.String){Value = _store_icon_path});
					command.Parameters.Add(IsNull(Fields.Title)?new SqliteParameter("@val23", DbType.String){Value = DBNull.Value}:new SqliteParameter("@val23", DbType.String){Value = _title});
					command.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val24", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val24", DbType.Int64){Value = _type});
					command.Parameters.Add(IsNull(Fields.Variation)?new SqliteParameter("@val25", DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val25", DbType.Int64){Value = _variation});
					// The WHERE value is the key as last loaded or saved. It differs from _id only
					// if Id was changed through the protected setter, and in that case the UPDATE
					// moves the row's key.
					command.Parameters.AddWithValue("@val26", _oldPrimaryKeyValue);
					// Checked after the parameters are built but before the command runs:
					// IsDataEqual re-reads the row and compares it with the snapshot. This throw
					// is outside the inner try, so it reaches the caller unwrapped and nothing is
					// written.
					if ((_concurrency != ConcurrencyOptions.Ignore) && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("cloth_item: Row is out of sync with database! Changes not written to database!");
					}
					try
					{
						command.ExecuteNonQuery();
						// Runs only after a successful UPDATE, so if Id was changed, the new value
						// becomes the key used next time.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						// Fresh snapshot of what was just written, so the next Save compares
						// against this state rather than the earlier load.
						if (_concurrency != ConcurrencyOptions.Ignore) 
						{ 
							_concurrencyArray = GetSerializedObject(this); 
						}
					}
					catch (Exception ex)
					{
						// Same disk-full handling as the insert path; on that branch _isDirty
						// stays true.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
                finally
                {
                    // Disposes the command whether the UPDATE succeeded, failed or was stopped by
                    // the out-of-sync check.
                    if (command != null) command.Dispose();
                }
			}
		}

		#region GetAll
		/// <summary>
		/// Returns all rows from the cloth_item table.
		/// </summary>
		internal static DataTable GetAll()
		{
			// The whole table as a DataTable, or null if the adapter produced no table; each row
			// can be passed to the DataRow constructors.
			return GetBySqlStatement("SELECT * FROM [cloth_item]");
		}
		#endregion
		
		#region GetByParam
				/// <summary>
		/// Gets records from the cloth_item by a SQL statement.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i indexes the {n} placeholders across all arguments; j numbers the bound @val
			// parameters and advances only for string arguments.
			int i = 0, j = 1;
			const string key = "@val";
			var dic = new Dictionary<string, string>();
			foreach (var param in sqlParams)
			{
				// Example: "SELECT * FROM [cloth_item] WHERE title='{0}' AND level>{1}" with
				// ("Hat", 3) becomes "... WHERE title=@val1 AND level>3", binding @val1 to "Hat".
				// The quoted form is replaced first, so the quotes are dropped.
				if (param is string)
				{
					//Single quotes around the parameter so it is a string.
					sql = sql.Replace("'{" + i + "}'", key + j);
					//No quotes around the parameter in case it is an int.
					sql = sql.Replace("{" + i + "}", key + j);
					dic.Add(key + j, (string)param);
					j++;
				}
				else
				{
					// Non-string arguments are written into the SQL text using the invariant
					// culture, so 2.5f becomes "2.5" whatever the current culture's decimal
					// separator; they are not bound as parameters.
					sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}
			// A static method has no instance connection string, so it fetches one from Universal.
			var connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (var command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach (KeyValuePair<string, string> kvp in dic)
				{
					// One string parameter per string argument, bound through AddWithValue under
					// the names assigned above.
					command.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				try
				{
					using (var adapter = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							adapter.SelectCommand = command;
							// Runs the SELECT and loads the results into the DataSet; the first
							// table is returned, and if there is none the method falls through to
							// return null.
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Failures are wrapped with the final SQL text, which shows non-string values
					// inline and @valN for strings.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			return null;
		}
		#endregion

		#region Get Serialized Object

		/// <summary>
		/// Concatenates the binary form of all 26 property values in a fixed order: 20 longs of 8
		/// bytes, Price as 4 bytes, and 5 strings, each length-prefixed, or 0 bytes if null.
		/// Example: with every string null the result is 164 bytes; setting Title to "Hat" adds a
		/// 1-byte length plus 3 bytes, giving 168.
		/// </summary>
		private byte[] GetSerializedObject(Cloth_item cls)
		{
			// Each property is passed as object, so its value is boxed and ObjectToByteArray
			// chooses the encoding by the runtime type.
			byte[] val1 = ObjectToByteArray(cls.Id);
			byte[] val2 = ObjectToByteArray(cls.Price);
			byte[] val3 = ObjectToByteArray(cls.Level);
			byte[] val4 = ObjectToByteArray(cls.Reward_motivation);
			byte[] val5 = ObjectToByteArray(cls.Reward_social);
			byte[] val6 = ObjectToByteArray(cls.Reward_script);
			byte[] val7 = ObjectToByteArray(cls.Reward_interpret);
			byte[] val8 = ObjectToByteArray(cls.Reward_audio);
			byte[] val9 = ObjectToByteArray(cls.Reward_edition);
			byte[] val10 = ObjectToByteArray(cls.Reward_effects);
			byte[] val11 = ObjectToByteArray(cls.Type);
			byte[] val12 = ObjectToByteArray(cls.Model);
			byte[] val13 = ObjectToByteArray(cls.Variation);
			byte[] val14 = ObjectToByteArray(cls.Color);
			byte[] val15 = ObjectToByteArray(cls.Num_house);
			byte[] val16 = ObjectToByteArray(cls.Sex);
			byte[] val17 = ObjectToByteArray(cls.Title);
			byte[] val18 = ObjectToByteArray(cls.Is_in_character_creation);
			byte[] val19 = ObjectToByteArray(cls.Store_icon_path);
			byte[] val20 = ObjectToByteArray(cls.Dresscode);
			byte[] val21 = ObjectToByteArray(cls.Dresscode_color);
			byte[] val22 = ObjectToByteArray(cls.Buy_location);
			byte[] val23 = ObjectToByteArray(cls.Path_prefab);
			byte[] val24 = ObjectToByteArray(cls.Path_texture);
			byte[] val25 = ObjectToByteArray(cls.Color_hex);
			byte[] val26 = ObjectToByteArray(cls.Season);
			// The total length is the sum of the parts; each Array.Copy below writes one part at
			// an offset equal to the combined length of all parts before it.
			byte[] val27 = new byte[val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length];
			System.Array.Copy(val1, 0, val27, 0, val1.Length);
			// Example: val1 (Id) is 8 bytes and val2 (Price) 4 bytes, so val2 starts at offset 8
			// and val3 at offset 12.
			System.Array.Copy(val2, 0, val27, 0 + val1.Length, val2.Length);
			System.Array.Copy(val3, 0, val27, 0 + val1.Length + val2.Length, val3.Length);
			System.Array.Copy(val4, 0, val27, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
			System.Array.Copy(val5, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
			System.Array.Copy(val6, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length, val6.Length);
			System.Array.Copy(val7, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length, val7.Length);
			System.Array.Copy(val8, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length, val8.Length);
			System.Array.Copy(val9, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length, val9.Length);
			System.Array.Copy(val10, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length, val10.Length);
			System.Array.Copy(val11, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length, val11.Length);
			System.Array.Copy(val12, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length, val12.Length);
			System.Array.Copy(val13, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length, val13.Length);
			System.Array.Copy(val14, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length, val14.Length);
			System.Array.Copy(val15, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length, val15.Length);
			System.Array.Copy(val16, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length, val16.Length);
			System.Array.Copy(val17, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length, val17.Length);
			System.Array.Copy(val18, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length, val18.Length);
			System.Array.Copy(val19, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length, val19.Length);
			System.Array.Copy(val20, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length, val20.Length);
			System.Array.Copy(val21, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length, val21.Length);
			System.Array.Copy(val22, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length, val22.Length);
			System.Array.Copy(val23, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length + val22.Length, val23.Length);
			System.Array.Copy(val24, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length + val22.Length + val23.Length, val24.Length);
			System.Array.Copy(val25, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length + val22.Length + val23.Length + val24.Length, val25.Length);
			System.Array.Copy(val26, 0, val27, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length + val14.Length + val15.Length + val16.Length + val17.Length + val18.Length + val19.Length + val20.Length + val21.Length + val22.Length + val23.Length + val24.Length + val25.Length, val26.Length);
			// Null flags are not part of the snapshot: a null-flagged long or float contributes
			// its backing value, just as a set one does.
			return val27;
		}

		/// <summary>
		/// True when the row now in the database serializes to the same bytes as _concurrencyArray.
		/// It builds a DAO.Cloth_item from the current Id, so every checked UPDATE costs one more
		/// read. It relies on _concurrencyArray having been set by an earlier load or save.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Uses Id, not _oldPrimaryKeyValue, to pick the row that is compared.
			Cloth_item dbCopy = new DAO.Cloth_item(Id);
			byte[] val1 = _concurrencyArray;
			byte[] val2 = GetSerializedObject(dbCopy);

			// The numeric parts have fixed sizes, so a length difference can come only from the
			// string parts; the bytes are not compared in that case.
			if (val1.Length != val2.Length)
			{
				return false;
			}

			// Byte-by-byte comparison, returning false at the first difference; for example, Price
			// 10f against 12f differs within bytes 8 to 11.
			for (int serializeIndex = 0; serializeIndex < val1.Length; serializeIndex++)
			{
				if (val1[serializeIndex] != val2[serializeIndex])
				{
					return false;
				}
			}
			return true;
		}
		
		private byte[] ObjectToByteArray(object obj)
		{
			// A null object, here a string property holding null, gives an empty array, so that
			// field adds nothing to the snapshot.
			if (obj == null)
				return new byte[0];
			using (var ms = new System.IO.MemoryStream())
			{
				using (var writer = new System.IO.BinaryWriter(ms))
				{
					// Floats and longs are written as raw little-endian bytes (4 and 8). Anything
					// else, here the strings, goes through ToString and
					// BinaryWriter.Write(string), which writes a 7-bit encoded length followed by
					// UTF-8 bytes.
					if (obj is float)
						writer.Write((float)obj);
					else if (obj is long)
						writer.Write((long)obj);
					else
						writer.Write(obj.ToString());
					// Flushed before the writer is disposed, so every byte is in the MemoryStream.
					writer.Flush();
				}
				// MemoryStream.ToArray still works after the writer has closed the stream, so the
				// bytes are returned intact.
				return ms.ToArray();
			}
		}


		#endregion
	}
}
