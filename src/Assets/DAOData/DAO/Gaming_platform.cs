/*
 * Maps rows of the gaming_platform SQLite table onto an abstract entity whose properties mirror
 * the table's thirteen data columns plus the id key. Every constructor builds the same per-field
 * null map and column-name map, which Fill, Get and Save depend on. A constructor either starts a
 * blank record for insertion or loads one by id (optionally only some columns) or from a DataRow.
 * Setters mark the object dirty and clear the field's null flag. Save then issues an INSERT or an
 * UPDATE, depending on whether the record came from the database, and binds DBNull for each
 * flagged field. When a concurrency option other than Ignore is chosen, a byte snapshot of the
 * values is taken after each load or save and compared with a fresh read before any update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;
using DAO;
#region S-Sharp Layer
namespace DAOData {
#endregion
	/// <summary>
	/// Abstract, so instances exist only through subclasses that call one of the protected
	/// constructors. IsDataEqual passes a DAO.Gaming_platform where this type is expected, so that
	/// class must convert to this one.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class Gaming_platform {
		#region S-Sharp Layer
		#region C-Sharp Master DAO Layer
		
		#region Table Definition
		
		/// <summary>
		/// Bare table name, used in exception messages and as the source of the delimited form
		/// below.
		/// </summary>
		protected const string LayerGenTableName = "gaming_platform";
		/// <summary>
		/// Bracket-quoted table name such as [gaming_platform], spliced into every SELECT, INSERT,
		/// UPDATE and DELETE built here.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[anounce_date],[anounce_retire_date],[digital_games],[id_company],[image],[is_mobile],[launch_date],[name],[physical_games],[platform_type],[price],[retire_date],[traction]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
		/// <summary>
		/// Key column name. It is also the entry for Id in _internalNameDictionary, the column Get
		/// reads unconditionally, and the column Delete filters on.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		
		
		#endregion
		
		#region Local Field Definitions
		
		/// <summary>
		/// Row key. It changes only through the protected Id setter, through Fill or Get, or when
		/// an insert reads back the new rowid.
		/// </summary>
		private long _id;
		/// <summary>
		/// The six float columns start here. Value-typed fields cannot hold null, so whether a
		/// column is NULL lives in _nullDictionary. A field flagged null may still hold 0 or an
		/// earlier value, and Save ignores that value.
		/// </summary>
		private float _anounce_date;
		private float _launch_date;
		private float _anounce_retire_date;
		private float _retire_date;
		private float _traction;
		private float _price;
		/// <summary>
		/// String columns. Assigning through the property keeps the null flag in step with a null
		/// value, but SetNull from Fill or Get leaves whatever string was already stored.
		/// </summary>
		private string _name;
		private string _image;
		/// <summary>
		/// The five integer columns, all held as long because the readers cast them straight to
		/// long.
		/// </summary>
		private long _is_mobile;
		private long _digital_games;
		private long _physical_games;
		private long _platform_type;
		private long _id_company;
		
		
		#endregion
		
		/// <summary>
		/// Set by every property setter and by SetNull, even when the value does not change.
		/// Cleared after a load, an insert, an update or a delete. Save does nothing at all while
		/// it is false.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Field initialisers run before any constructor body, so every constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Connection string that instance methods hand to SingletonConnection. The static query
		/// methods call Universal.GetConnectionString themselves instead.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save inserts and true means it updates. The loading constructors
		/// and a successful insert set it; Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, by a field list or by a DataRow that lacks
		/// columns. Save then throws ReadOnlyException unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Bytes from GetSerializedObject captured after the last load or save, and only when
		/// concurrency is not Ignore; otherwise it stays null. IsDataEqual compares a fresh read of
		/// the row against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed per instance by the constructor. Ignore skips both the snapshot and the
		/// out-of-sync check in Save.
		/// </summary>
		private readonly DAO.Gaming_platform.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Null flag for each field, all starting true. Save binds DBNull for every flagged field
		/// whatever its backing value holds.
		/// </summary>
		private readonly Dictionary<DAO.Gaming_platform.Fields, bool> _nullDictionary;
		/// <summary>
		/// Field enum to column name. Fill uses it to find DataRow columns and Get uses it to build
		/// a partial SELECT list.
		/// </summary>
		private readonly Dictionary<DAO.Gaming_platform.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when it was loaded or last saved. The UPDATE's WHERE binds this, so it
		/// targets the stored row even if _id has since changed through the protected setter.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		#region Constructors
		
		/// <summary>
		/// Blank record that is not yet in the database, with concurrency off. _isUpdate is false,
		/// so the first Save inserts. Nothing is dirty until a property is set, so calling Save on
		/// an untouched instance writes nothing.
		/// </summary>
		protected Gaming_platform() {
			
			#region Set Defaults
			
			_concurrency = DAO.Gaming_platform.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			// Every field starts flagged null. Setters and the loaders clear the flags of the
			// values they actually supply.
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			// Id maps through the key constant, and the other entries use the literal column names
			// that also appear in the SQL strings.
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			// _id is still 0 here, so the old key starts at 0 until an insert sets both.
			_oldPrimaryKeyValue = _id;
		}

		
		/// <summary>
		/// Loads a full row by key and marks it as existing, so Save updates it. If no row matches,
		/// Get throws an Exception wrapping RowNotFoundException and construction fails.
		/// </summary>
		protected Gaming_platform(long id) {
			
			#region Set Defaults
			
			_concurrency = DAO.Gaming_platform.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			
			// Must run after both dictionaries exist, because Get calls SetNull and UnsetNull and
			// indexes the name map.
			Get(id);
			// Taken after the load so later UPDATEs filter on the key that was actually read.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Partial load. A non-empty field list selects only those columns plus id and leaves the
		/// object read-only. A null or empty list loads every column and stays writable. For
		/// example, fields {Name} selects [id],[name]; the other twelve fields stay flagged null,
		/// and Save throws ReadOnlyException unless forced.
		/// </summary>
		protected Gaming_platform(long id, List<DAO.Gaming_platform.Fields> fields) {
			
			#region Set Defaults
			
			_concurrency = DAO.Gaming_platform.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Mirrors Get, where a null or empty list becomes SELECT *.
			_isReadOnly =  (fields != null && fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a DataRow, such as one from GetAll or GetBySqlStatement. Fill
		/// makes it read-only if any expected column is missing from the row's table.
		/// </summary>
		protected Gaming_platform(DataRow dr) {
			
			#region Set Defaults
			_concurrency = DAO.Gaming_platform.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			#endregion

			
			// Fill assigns through the setters, which mark the object dirty. Clearing the flag
			// afterwards makes a freshly filled row count as unchanged, so Save skips it.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Blank record with a chosen concurrency mode. No snapshot exists until the first Save
		/// inserts and takes one, so the out-of-sync check can only apply from the second Save
		/// onward.
		/// </summary>
		protected Gaming_platform( DAO.Gaming_platform.ConcurrencyOptions concurrency) {
			
			#region Set Defaults
			
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			_oldPrimaryKeyValue = _id;
		}

		
		/// <summary>
		/// Like the plain key constructor, but when concurrency is not Ignore, Get stores the
		/// snapshot at the end of the load.
		/// </summary>
		protected Gaming_platform(long id, DAO.Gaming_platform.ConcurrencyOptions concurrency) {
			
			#region Set Defaults
			
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Partial load combined with a concurrency mode. The read-only rule is the same as in the
		/// other field-list constructor.
		/// </summary>
		protected Gaming_platform(long id, List<DAO.Gaming_platform.Fields> fields, DAO.Gaming_platform.ConcurrencyOptions concurrency) {
			
			#region Set Defaults
			
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly =  (fields != null && fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			
			#endregion

			
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// DataRow load with a concurrency mode. Fill takes the snapshot before the dirty flag is
		/// cleared here.
		/// </summary>
		protected Gaming_platform(DataRow dr, DAO.Gaming_platform.ConcurrencyOptions concurrency) {
			
			#region Set Defaults
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_platform.Fields, bool>();
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Traction, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Price, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Name, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Image, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, true );
			_nullDictionary.Add( DAO.Gaming_platform.Fields.Id_company, true );

			_internalNameDictionary = new Dictionary<DAO.Gaming_platform.Fields, string>();
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id, Gaming_platform.LayerGenPrimaryKey );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_date, "anounce_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Launch_date, "launch_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Anounce_retire_date, "anounce_retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Retire_date, "retire_date" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Traction, "traction" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Price, "price" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Name, "name" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Image, "image" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Is_mobile, "is_mobile" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Digital_games, "digital_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Physical_games, "physical_games" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Platform_type, "platform_type" );
			_internalNameDictionary.Add( DAO.Gaming_platform.Fields.Id_company, "id_company" );
			#endregion

			// Fill runs last, after both dictionaries are ready. The dirty reset follows for the
			// same reason as in the other DataRow constructor.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// The setter is protected, so callers outside the hierarchy cannot change the key. It
		/// marks the object dirty but leaves the null flag alone, so Fill and Get clear Id's flag
		/// themselves.
		/// </summary>
		public virtual long Id {
	        get {return _id;}
	        protected set {_id = value; _isDirty = true;}
		}
		
		/// <summary>
		/// Each value-type setter marks the object dirty and clears the field's null flag, even
		/// when the value is unchanged. To store NULL, call SetNull after setting.
		/// </summary>
		public virtual float Anounce_date {
	        get {return _anounce_date;}
	        set {_anounce_date = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Anounce_date);}
		}
		
		public virtual float Launch_date {
	        get {return _launch_date;}
	        set {_launch_date = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Launch_date);}
		}
		
		public virtual float Anounce_retire_date {
	        get {return _anounce_retire_date;}
	        set {_anounce_retire_date = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);}
		}
		
		public virtual float Retire_date {
	        get {return _retire_date;}
	        set {_retire_date = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Retire_date);}
		}
		
		public virtual float Traction {
	        get {return _traction;}
	        set {_traction = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Traction);}
		}
		
		public virtual float Price {
	        get {return _price;}
	        set {_price = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Price);}
		}
		
		public virtual string Name {
	        get {return _name;}
	        set {_name = value; _isDirty = true; if(value == null){SetNull(DAO.Gaming_platform.Fields.Name);} else {UnsetNull(DAO.Gaming_platform.Fields.Name);}}
		}
		
		public virtual string Image {
	        get {return _image;}
	        set {_image = value; _isDirty = true; if(value == null){SetNull(DAO.Gaming_platform.Fields.Image);} else {UnsetNull(DAO.Gaming_platform.Fields.Image);}}
		}
		
		/// <summary>
		/// Integer setters follow the same pattern as the float ones: mark dirty, then clear the
		/// null flag.
		/// </summary>
		public virtual long Is_mobile {
	        get {return _is_mobile;}
	        set {_is_mobile = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Is_mobile);}
		}
		
		public virtual long Digital_games {
	        get {return _digital_games;}
	        set {_digital_games = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Digital_games);}
		}
		
		public virtual long Physical_games {
	        get {return _physical_games;}
	        set {_physical_games = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Physical_games);}
		}
		
		public virtual long Platform_type {
	        get {return _platform_type;}
	        set {_platform_type = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Platform_type);}
		}
		
		public virtual long Id_company {
	        get {return _id_company;}
	        set {_id_company = value; _isDirty = true; UnsetNull(DAO.Gaming_platform.Fields.Id_company);}
		}
		
		#endregion

		#region Private/Internal Methods
		
		/// <summary>
		/// Copies one DataRow into all fourteen fields. A missing column makes the object read-only
		/// and flags the field null. DBNull flags it null. Any other value is assigned through the
		/// setter. Floats pass through Convert.ToSingle, so a double column is narrowed, while
		/// longs and strings are cast directly. For example, a row whose table has only id and name
		/// leaves twelve fields flagged null and the object read-only.
		/// </summary>
		protected void Fill(DataRow dr) {		
			
			// Id is handled like the data fields, but it needs the explicit UnsetNull below
			// because its setter does not touch the null flag.
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Id], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Id]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Id);
				}
				else {
					Id = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Id]];
					UnsetNull(DAO.Gaming_platform.Fields.Id);
				}
			}
			else {
				// A row without the key column still loads, but the object becomes read-only, so
				// Save refuses to write it unless forced.
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Id);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_date], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_date]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Anounce_date);
				}
				else {
					// Convert.ToSingle accepts any convertible numeric type; a double 1.5 becomes
					// 1.5f.
					Anounce_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_date]]);
					UnsetNull(DAO.Gaming_platform.Fields.Anounce_date);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Anounce_date);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Launch_date], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Launch_date]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Launch_date);
				}
				else {
					Launch_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Launch_date]]);
					UnsetNull(DAO.Gaming_platform.Fields.Launch_date);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Launch_date);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_retire_date], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_retire_date]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);
				}
				else {
					Anounce_retire_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Anounce_retire_date]]);
					UnsetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Retire_date], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Retire_date]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Retire_date);
				}
				else {
					Retire_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Retire_date]]);
					UnsetNull(DAO.Gaming_platform.Fields.Retire_date);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Retire_date);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Traction], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Traction]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Traction);
				}
				else {
					Traction = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Traction]]);
					UnsetNull(DAO.Gaming_platform.Fields.Traction);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Traction);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Price], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Price]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Price);
				}
				else {
					Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Price]]);
					UnsetNull(DAO.Gaming_platform.Fields.Price);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Price);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Name], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Name]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Name);
				}
				else {
					// A direct cast, so the name column value must already be a string.
					Name = (string)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Name]];
					UnsetNull(DAO.Gaming_platform.Fields.Name);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Name);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Image], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Image]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Image);
				}
				else {
					Image = (string)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Image]];
					UnsetNull(DAO.Gaming_platform.Fields.Image);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Image);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Is_mobile], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Is_mobile]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Is_mobile);
				}
				else {
					// Direct casts, so integer columns must arrive boxed as long.
					Is_mobile = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Is_mobile]];
					UnsetNull(DAO.Gaming_platform.Fields.Is_mobile);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Is_mobile);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Digital_games], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Digital_games]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Digital_games);
				}
				else {
					Digital_games = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Digital_games]];
					UnsetNull(DAO.Gaming_platform.Fields.Digital_games);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Digital_games);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Physical_games], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Physical_games]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Physical_games);
				}
				else {
					Physical_games = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Physical_games]];
					UnsetNull(DAO.Gaming_platform.Fields.Physical_games);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Physical_games);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Platform_type], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Platform_type]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Platform_type);
				}
				else {
					Platform_type = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Platform_type]];
					UnsetNull(DAO.Gaming_platform.Fields.Platform_type);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Platform_type);
			}
			
			if(HasField(_internalNameDictionary[DAO.Gaming_platform.Fields.Id_company], dr)) {
				if(dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Id_company]] == System.DBNull.Value) {
					SetNull(DAO.Gaming_platform.Fields.Id_company);
				}
				else {
					Id_company = (long)dr[_internalNameDictionary[DAO.Gaming_platform.Fields.Id_company]];
					UnsetNull(DAO.Gaming_platform.Fields.Id_company);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_platform.Fields.Id_company);
			}

			// Taken after every field is assigned, so the snapshot covers exactly the loaded
			// values.
			if(_concurrency != DAO.Gaming_platform.ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Linear, exact, case-sensitive scan of the reader's column names. Get calls it for each
		/// field on each row, so a row costs up to thirteen scans.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			for(int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Checks the row's owning table, so every row from the same DataTable gives the same
		/// answer for a column.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds a column list, runs a SELECT by key, and copies the result through the setters.
		/// For example, id 7 with fields {Price, Name} gives SELECT [id],[price],[name] FROM
		/// [gaming_platform] WHERE id=7. Listing a field twice repeats the column in the query.
		/// </summary>
		protected void Get(long id, List<DAO.Gaming_platform.Fields> fields) {

			// id is always selected first so that the unconditional read of the key below always
			// finds its column.
			string fieldList = "[id]"; //always include primary key
			if(fields == null || fields.Count == 0) {
				fieldList = "*";
			}
			else {
				foreach (DAO.Gaming_platform.Fields field in fields) {
					fieldList += ",[" + _internalNameDictionary[field] + "]";
				}
				// The loop puts each comma before a name, so the list never ends with one and this
				// trim leaves it unchanged.
				fieldList = fieldList.TrimEnd(',');
			}

			// The key is a long formatted straight into the SQL text.
			string sql = "SELECT " + fieldList + " FROM " + Gaming_platform.LayerGenTableNameDelimited + " WHERE id=" + id;

			// The shared connection from SingletonConnection is not disposed here; only the
			// command is.
			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.CommandType = System.Data.CommandType.Text;
				command.CommandText = sql;
				command.Connection = connection;
		
				// Any failure inside, including the RowNotFoundException thrown just below, is
				// rethrown as a plain Exception whose message is the SQL and whose InnerException
				// is the original. Callers must inspect InnerException to tell a missing row from
				// other errors.
				try {	
					using (SqliteDataReader reader = command.ExecuteReader()) {
			
						if(!reader.HasRows) {
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
						}
			
						// If the query returned more than one row, the values from the last row
						// are the ones kept.
						while(reader.Read()) {
			
							// Read without a presence check because id is always in the select
							// list. The cast requires the value to be a long.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Gaming_platform.Fields.Id);
							// A column left out of a partial select is flagged null exactly like a
							// DBNull value, and its backing field keeps its default.
							if(HasField("anounce_date", reader) && !reader.IsDBNull(reader.GetOrdinal("anounce_date"))) {
								Anounce_date = (float)reader["anounce_date"];
								UnsetNull(DAO.Gaming_platform.Fields.Anounce_date);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Anounce_date);
							}
							if(HasField("launch_date", reader) && !reader.IsDBNull(reader.GetOrdinal("launch_date"))) {
								Launch_date = (float)reader["launch_date"];
								UnsetNull(DAO.Gaming_platform.Fields.Launch_date);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Launch_date);
							}
							if(HasField("anounce_retire_date", reader) && !reader.IsDBNull(reader.GetOrdinal("anounce_retire_date"))) {
								Anounce_retire_date = (float)reader["anounce_retire_date"];
								UnsetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Anounce_retire_date);
							}
							if(HasField("retire_date", reader) && !reader.IsDBNull(reader.GetOrdinal("retire_date"))) {
								Retire_date = (float)reader["retire_date"];
								UnsetNull(DAO.Gaming_platform.Fields.Retire_date);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Retire_date);
							}
							if(HasField("traction", reader) && !reader.IsDBNull(reader.GetOrdinal("traction"))) {
								Traction = (float)reader["traction"];
								UnsetNull(DAO.Gaming_platform.Fields.Traction);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Traction);
							}
							if(HasField("price", reader) && !reader.IsDBNull(reader.GetOrdinal("price"))) {
								Price = (float)reader["price"];
								UnsetNull(DAO.Gaming_platform.Fields.Price);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Price);
							}
							if(HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name"))) {
								Name = (string)reader["name"];
								UnsetNull(DAO.Gaming_platform.Fields.Name);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Name);
							}
							if(HasField("image", reader) && !reader.IsDBNull(reader.GetOrdinal("image"))) {
								Image = (string)reader["image"];
								UnsetNull(DAO.Gaming_platform.Fields.Image);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Image);
							}
							if(HasField("is_mobile", reader) && !reader.IsDBNull(reader.GetOrdinal("is_mobile"))) {
								Is_mobile = (long)reader["is_mobile"];
								UnsetNull(DAO.Gaming_platform.Fields.Is_mobile);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Is_mobile);
							}
							if(HasField("digital_games", reader) && !reader.IsDBNull(reader.GetOrdinal("digital_games"))) {
								Digital_games = (long)reader["digital_games"];
								UnsetNull(DAO.Gaming_platform.Fields.Digital_games);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Digital_games);
							}
							if(HasField("physical_games", reader) && !reader.IsDBNull(reader.GetOrdinal("physical_games"))) {
								Physical_games = (long)reader["physical_games"];
								UnsetNull(DAO.Gaming_platform.Fields.Physical_games);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Physical_games);
							}
							if(HasField("platform_type", reader) && !reader.IsDBNull(reader.GetOrdinal("platform_type"))) {
								Platform_type = (long)reader["platform_type"];
								UnsetNull(DAO.Gaming_platform.Fields.Platform_type);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Platform_type);
							}
							if(HasField("id_company", reader) && !reader.IsDBNull(reader.GetOrdinal("id_company"))) {
								Id_company = (long)reader["id_company"];
								UnsetNull(DAO.Gaming_platform.Fields.Id_company);
							}
							else {
								SetNull(DAO.Gaming_platform.Fields.Id_company);
							}
						}

						// Cleared after the setters and SetNull calls marked the object dirty, so
						// a freshly loaded object has nothing to save.
						_isDirty = false;
						// Snapshot of the loaded values, which IsDataEqual later compares against
						// before an update.
						if(_concurrency != DAO.Gaming_platform.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}

		}
		
		/// <summary>
		/// Full load: a null list makes Get select every column.
		/// </summary>
		private void Get(long id) {
			Get(id, null);
		}

		/// <summary>
		/// Does not mark the object dirty. Every call site here follows a setter that already did.
		/// </summary>
		private void UnsetNull(DAO.Gaming_platform.Fields field) {
			this._nullDictionary[field] = false;
		}
		
		public void SetNull(DAO.Gaming_platform.Fields field) {
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reports the flag only, not whether the backing value is the type's default.
		/// </summary>
		public bool IsNull(DAO.Gaming_platform.Fields field) {
			return this._nullDictionary[field];
		}

		/// <summary>
		/// Flags every data field null but leaves the backing values and Id untouched. It also
		/// re-aligns the old key with _id. Delete uses it to turn the object back into a blank,
		/// unsaved record.
		/// </summary>
		private void ResetToDefault() {
			this._nullDictionary[DAO.Gaming_platform.Fields.Anounce_date] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Launch_date] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Anounce_retire_date] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Retire_date] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Traction] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Price] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Name] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Image] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Is_mobile] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Digital_games] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Physical_games] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Platform_type] = true;
			this._nullDictionary[DAO.Gaming_platform.Fields.Id_company] = true;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row by the current _id, then treats the object as never saved: fields
		/// flagged null, not dirty, and _isUpdate false. For example, after Delete, setting Name =
		/// "X" and calling Save inserts a new row with only name filled, and _id takes the new
		/// rowid.
		/// </summary>
		public void Delete() {

			// Filters on _id rather than _oldPrimaryKeyValue, formatted into the SQL text.
			string sql = "DELETE FROM " + Gaming_platform.LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) {
				command.Connection = connection;
				command.CommandType = System.Data.CommandType.Text;
				command.CommandText = sql;
		

				// On failure the wrapped exception skips the reset below, so the object keeps its
				// loaded state and flags.
				try {	
					command.ExecuteNonQuery();
				}
				catch(Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}

			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;

		}

		/// <summary>
		/// Shorthand that refuses to write a partially loaded object.
		/// </summary>
		public void Save() {
			Save(false);
		}
		/// <summary>
		/// Entry point for writes. It returns early when nothing changed, enforces the read-only
		/// rule, then inserts or updates based on _isUpdate. Both paths bind the same thirteen
		/// parameters from the null flags and backing fields.
		/// </summary>
		public void Save(bool forceSave) {

			// Checked before the read-only rule, so an unchanged partial object never throws.
			if(!_isDirty) {
				return;
			}
			// forceSave lets a partially loaded object be written. Fields that were never loaded
			// are still flagged null, so they are written as NULL.
			if(_isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}

			// Insert path for blank records and for records cleared by Delete.
			if(_isUpdate == false) {
				// The INSERT and a SELECT of last_insert_rowid run as one command, so the scalar
				// read back is the new row's key.
				string sql = "INSERT INTO " + Gaming_platform.LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand()) {
					try
					{
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.Text;
						command.CommandText = sql;

				
							// One parameter per column, in the order of LayerGenFieldNames. A
							// flagged field binds DBNull, and the DbType matches the field's C#
							// type: Single, Int64 or String.
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Anounce_date)) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = _anounce_date});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Anounce_retire_date)) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = _anounce_retire_date});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Digital_games)) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _digital_games});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Id_company)) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _id_company});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Image)) ? new SqliteParameter("@val5", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String){Value = _image});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Is_mobile)) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _is_mobile});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Launch_date)) ? new SqliteParameter("@val7", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Single){Value = _launch_date});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Name)) ? new SqliteParameter("@val8", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.String){Value = _name});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Physical_games)) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _physical_games});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Platform_type)) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _platform_type});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Price)) ? new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single){Value = _price});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Retire_date)) ? new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Single){Value = _retire_date});
							command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Traction)) ? new SqliteParameter("@val13", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value = _traction});
						// The result comes from the trailing SELECT, and the cast below expects it
						// as a long.
						object pkID = command.ExecuteScalar();

						// could potentially be lost with multiple threads and very bad luck, but this is what needs to be done in sqlite
						_id = (long)pkID;
						// The new key also becomes the old key, so the next Save's UPDATE targets
						// the row just inserted.
						_oldPrimaryKeyValue = _id;

						// From here on the object counts as stored, so the next Save takes the
						// UPDATE path.
						_isUpdate = true;
						_isDirty = false;

						// Snapshot of what was just written, so a later update can detect changes
						// made by others since.
						if(_concurrency != DAO.Gaming_platform.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}

					}
					catch(Exception ex) {
						// A message containing "is full" is treated as a full database. The
						// exception is cast to SqliteException and handed to
						// SqliteDatabase.HandleDiskFullException without being rethrown here, so
						// Save returns with _isDirty still true and _isUpdate unchanged. Any other
						// error is wrapped with the SQL text.
						if(ex.Message.Contains("is full")) { //Sqlite Full
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else {
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
			}
			else {
				
				// Writes all thirteen columns on every update, changed or not. @val14 in the WHERE
				// is bound to the old key.
				string sql = "UPDATE " + Gaming_platform.LayerGenTableNameDelimited + " SET [anounce_date]=@val1,[anounce_retire_date]=@val2,[digital_games]=@val3,[id_company]=@val4,[image]=@val5,[is_mobile]=@val6,[launch_date]=@val7,[name]=@val8,[physical_games]=@val9,[platform_type]=@val10,[price]=@val11,[retire_date]=@val12,[traction]=@val13 WHERE id=@val14";
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand command = new SqliteCommand()) {

					command.Connection = connection;
					command.CommandType = System.Data.CommandType.Text;
					command.CommandText = sql;

				
						// Same binding as the insert path, so NULL flags and value types behave
						// identically for both statements.
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Anounce_date)) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = _anounce_date});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Anounce_retire_date)) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = _anounce_retire_date});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Digital_games)) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _digital_games});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Id_company)) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _id_company});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Image)) ? new SqliteParameter("@val5", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String){Value = _image});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Is_mobile)) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _is_mobile});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Launch_date)) ? new SqliteParameter("@val7", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Single){Value = _launch_date});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Name)) ? new SqliteParameter("@val8", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.String){Value = _name});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Physical_games)) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _physical_games});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Platform_type)) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _platform_type});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Price)) ? new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single){Value = _price});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Retire_date)) ? new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Single){Value = _retire_date});
						command.Parameters.Add((IsNull(DAO.Gaming_platform.Fields.Traction)) ? new SqliteParameter("@val13", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value = _traction});
					// Binds the key the row was loaded or last saved with, not the current _id.
					command.Parameters.AddWithValue("@val14", _oldPrimaryKeyValue);
					#region Check Current State
					// Runs before execution and outside the try, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written. IsDataEqual performs its own SELECT
					// of the row.
					if(_concurrency != DAO.Gaming_platform.ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
					}
					#endregion

					try {
						command.ExecuteNonQuery();
						// After a successful update the current key becomes the reference key for
						// later updates.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						// Refreshes the snapshot to the values just written, so the next check
						// compares against this save.
						if(_concurrency != DAO.Gaming_platform.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception ex) {
						// Same disk-full handling as the insert path. A handled disk-full error
						// leaves the object dirty, so a later Save retries the whole update.
						if(ex.Message.Contains("is full")) { //Sqlite Full
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else {
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
			}
		}

		#endregion

		#region Public Static Methods
		
		/// <summary>
		/// Every row and column of the table, returned as a DataTable whose rows can feed the
		/// DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			
			return GetBySqlStatement("SELECT * FROM " + Gaming_platform.LayerGenTableNameDelimited);
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int paramNumber = 0;
			// Counts string parameters only, while paramNumber counts every argument. With ("Box",
			// 5, "Img"), {2} therefore maps to @val2.
			int autoNumber = 1;
			Dictionary<string,string> valDictionary = new Dictionary<string,string>();
			foreach(object sqlParam in sqlParams) {
				if(sqlParam is string) {
					// The quoted form is replaced first so the surrounding quotes disappear with
					// it. The bound parameter carries the string, so the SQL needs no quotes
					// around it.
					sql = sql.Replace("'{" + paramNumber + "}'", "@val" + autoNumber);
					sql = sql.Replace("{" + paramNumber + "}", "@val" + autoNumber);				
					valDictionary.Add("@val" + autoNumber, (string)sqlParam);
					autoNumber++;
				}
				else {
					// Non-string values are written into the SQL using the invariant culture, so
					// 2.5 appears as 2.5 regardless of the machine's locale.
					sql = sql.Replace("{" + paramNumber + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				paramNumber++;
			}

			// Static, so it cannot use an instance's stored string and reads the connection string
			// on each call.
			SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = System.Data.CommandType.Text;
				command.CommandText = sql;
				// Binds each string placeholder collected above by its @valN name.
				foreach(KeyValuePair<string,string> kvp in valDictionary) {
					command.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try 
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter()) {
						using (DataSet dataSet = new DataSet()) {
							adapter.SelectCommand = command;
							adapter.Fill(dataSet);
							// Only the first result table is returned. A statement that produces
							// no table ends in null below.
							if(dataSet.Tables.Count > 0) {
								return dataSet.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}

			return null;
		}
		#endregion

		#region Concurrency Check

		/// <summary>
		/// Concatenates a binary encoding of every property in fixed order: Id, then the fields in
		/// declaration order. Null flags are not encoded, only property values. A row with every
		/// number set, Name "Box" and Image null gives 8 for Id, plus 6 floats times 4 (24), plus 5
		/// longs times 8 (40), plus 4 bytes for the name and 0 for the image: 76 bytes in total.
		/// </summary>
		private byte[] GetSerializedObject(Gaming_platform cls) {
			byte[] arrId = ObjectToByteArray(cls.Id);
			byte[] arr_anounce_date = ObjectToByteArray(cls.Anounce_date);
			byte[] arr_launch_date = ObjectToByteArray(cls.Launch_date);
			byte[] arr_anounce_retire_date = ObjectToByteArray(cls.Anounce_retire_date);
			byte[] arr_retire_date = ObjectToByteArray(cls.Retire_date);
			byte[] arr_traction = ObjectToByteArray(cls.Traction);
			byte[] arr_price = ObjectToByteArray(cls.Price);
			byte[] arr_name = ObjectToByteArray(cls.Name);
			byte[] arr_image = ObjectToByteArray(cls.Image);
			byte[] arr_is_mobile = ObjectToByteArray(cls.Is_mobile);
			byte[] arr_digital_games = ObjectToByteArray(cls.Digital_games);
			byte[] arr_physical_games = ObjectToByteArray(cls.Physical_games);
			byte[] arr_platform_type = ObjectToByteArray(cls.Platform_type);
			byte[] arr_id_company = ObjectToByteArray(cls.Id_company);
            
			// Sized to the exact sum of all parts, so the copies below fill it with no gaps.
			byte[] rv = new byte[arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length + arr_is_mobile.Length + arr_digital_games.Length + arr_physical_games.Length + arr_platform_type.Length + arr_id_company.Length];
			// Each copy's offset is the running total of the lengths before it, so the order here
			// must match the length sum above.
			System.Array.Copy(arrId, 0, rv, 0, arrId.Length);
			System.Array.Copy(arr_anounce_date, 0, rv, 0 + arrId.Length, arr_anounce_date.Length);
			System.Array.Copy(arr_launch_date, 0, rv, 0 + arrId.Length + arr_anounce_date.Length, arr_launch_date.Length);
			System.Array.Copy(arr_anounce_retire_date, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length, arr_anounce_retire_date.Length);
			System.Array.Copy(arr_retire_date, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length, arr_retire_date.Length);
			System.Array.Copy(arr_traction, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length, arr_traction.Length);
			System.Array.Copy(arr_price, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length, arr_price.Length);
			System.Array.Copy(arr_name, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length, arr_name.Length);
			System.Array.Copy(arr_image, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length, arr_image.Length);
			System.Array.Copy(arr_is_mobile, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length, arr_is_mobile.Length);
			System.Array.Copy(arr_digital_games, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length + arr_is_mobile.Length, arr_digital_games.Length);
			System.Array.Copy(arr_physical_games, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length + arr_is_mobile.Length + arr_digital_games.Length, arr_physical_games.Length);
			System.Array.Copy(arr_platform_type, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length + arr_is_mobile.Length + arr_digital_games.Length + arr_physical_games.Length, arr_platform_type.Length);
			System.Array.Copy(arr_id_company, 0, rv, 0 + arrId.Length + arr_anounce_date.Length + arr_launch_date.Length + arr_anounce_retire_date.Length + arr_retire_date.Length + arr_traction.Length + arr_price.Length + arr_name.Length + arr_image.Length + arr_is_mobile.Length + arr_digital_games.Length + arr_physical_games.Length + arr_platform_type.Length, arr_id_company.Length);
			return rv;
		}
		
		/// <summary>
		/// Reads the row afresh as a DAO.Gaming_platform keyed by the current Id, encodes it the
		/// same way as the snapshot, and compares byte by byte. For example, a snapshot with Name
		/// "Box" (76 bytes) against a database Name of "Boxes" (78 bytes) fails on length alone.
		/// Save calls this only on the update path with concurrency on, and each way onto that path
		/// (Get, Fill or an insert) has stored a snapshot first.
		/// </summary>
		protected bool IsDataEqual(){
			DAO.Gaming_platform databaseCls = new DAO.Gaming_platform(Id);
			byte[] databaseData = _concurrencyArray;
			byte[] currentData = GetSerializedObject(databaseCls);
			// A length difference can only come from a changed string length, so it rejects the
			// match without a byte scan.
			if(databaseData.Length != currentData.Length)
		        return false;
		    for (int i = 0; i < databaseData.Length; i++)
		    {
		        if (databaseData[i] != currentData[i])
		            return false;
		    }
		    return true;
		}
		
	    /// <summary>
	    /// Encodes one property value. Null becomes zero bytes, a long becomes 8 bytes, a float
	    /// becomes 4 bytes, and anything else is written as its string form. Properties of the same
	    /// type therefore always encode to the same width, except for strings.
	    /// </summary>
	    private byte[] ObjectToByteArray(Object obj) {
	        // A null string contributes nothing, so the fields after it shift to earlier offsets
	        // in the snapshot.
	        if (obj == null) {
	            return new byte[0];
	        }
	
	        using(MemoryStream ms = new MemoryStream()) {
	            using(BinaryWriter writer = new BinaryWriter(ms)) {
	                // BinaryWriter writes the long as eight little-endian bytes and the float as
	                // four.
	                if (obj is long) {
	                    writer.Write((long)obj);
	                }
	                else if (obj is float) {
	                    writer.Write((float)obj);
	                }
	                else {
	                    // Strings are written with a length prefix followed by their UTF-8 bytes,
	                    // so "Box" becomes one length byte plus three text bytes.
	                    writer.Write(obj.ToString());
	                }
	            }
	            // Disposing the writer has already flushed every byte, and ToArray still works on
	            // the closed MemoryStream.
	            return ms.ToArray();
	        }
	     }
	    #endregion

		#endregion
		#endregion
    } // end of Gaming_platform class

} // end of DAOData namespace
