/*
 * Maps one row of the SQLite savegame table onto an object that can be loaded, edited, inserted,
 * updated and deleted. A row arrives either from a DataRow through Fill or from the database by id
 * through Get. Both paths copy each column into a private field and record in a per-column null
 * dictionary whether that value is NULL. Property setters mark the object dirty and set or clear
 * those null flags. Save then writes every non-key column, as an INSERT for a new object or as an
 * UPDATE matched on the id the row was loaded with. When a concurrency option other than Ignore is
 * chosen, each load and save keeps a byte snapshot of all values, and an update first rereads the
 * row and refuses to write if the bytes no longer match, while static helpers return whole result
 * sets as DataTables with {n} markers turned into SQL parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Savegame.Fields;
using ConcurrencyOptions = DAO.Savegame.ConcurrencyOptions;

namespace DAOData {
	/// <summary>
	/// Abstract base that holds the column values plus the bookkeeping flags that decide what Save
	/// does. Every constructor builds its own null dictionary and column-name dictionary before
	/// loading anything, because Fill and Get read both of them. IsDataEqual constructs a
	/// DAO.Savegame by id to read the row again for the concurrency comparison.
	/// </summary>
	[System.Serializable]
	public abstract class Savegame {
		protected const string LayerGenTableName = "savegame";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[arrow_times],[cards_awarded],[current_date],[db_version],[house],[id_archienemigo],[last_month],[last_week],[money],[name],[random_hash],[save_date],[study_hours],[study_times],[tutorial],[unpayed],[work_hours]";
		/// <summary>
		/// Seventeen placeholders, one for each name in LayerGenFieldNames. Adding a column means
		/// extending both strings, the UPDATE text and both parameter blocks in Save, each at the
		/// same position.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
		/// <summary>
		/// Used as the id column name in the SELECT, DELETE and reader lookups, and as the internal
		/// name that _internalNameDictionary gives Fields.Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// Backing fields for the columns. A value only counts as present while its entry in
		/// _nullDictionary is false, because Save sends DBNull for any flagged column whatever the
		/// field holds.
		/// </summary>
		private long _id = default(long);
		private float _current_date = default(float);
		private string _save_date = default(string);
		private string _name = default(string);
		private float _money = default(float);
		private long _house = default(long);
		private float _work_hours = default(float);
		private float _study_hours = default(float);
		private long _study_times = default(long);
		private long _last_week = default(long);
		private long _last_month = default(long);
		private string _tutorial = default(string);
		private long _id_archienemigo = default(long);
		private long _arrow_times = default(long);
		private long _unpayed = default(long);
		private long _db_version = default(long);
		private string _random_hash = default(string);
		private long _cards_awarded = default(long);

		/// <summary>
		/// Set by every property setter and by SetNull. Save returns at once while it is false, so
		/// each load clears it after copying the values in.
		/// </summary>
		private bool _isDirty = default(bool);
		/// <summary>
		/// Copied from ConnectionString in each constructor and passed to
		/// SingletonConnection.getConnection by every instance query.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// Chooses between INSERT (false) and UPDATE (true) in Save. It starts true whenever the
		/// object is built from an id or a DataRow, and it becomes true after a successful insert.
		/// </summary>
		protected bool _isUpdate = default(bool);
		/// <summary>
		/// Becomes true after a partial load, which is either a non-empty field list in the
		/// constructor or a DataRow missing any column. Save then throws unless it is forced.
		/// </summary>
		private bool _isReadOnly = default(bool);
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken after each load or save while concurrency
		/// checking is on. IsDataEqual compares a fresh read of the row against it.
		/// </summary>
		private byte[] _concurrencyArray;

		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the column is NULL and Save will write DBNull for it. Every constructor
		/// starts all entries as true.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill uses it to look up cells, and Get uses
		/// it to build a partial column list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// The key the row had when it was loaded or last saved. UPDATE matches on this value
		/// rather than on _id, and it is refreshed after each successful write.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Evaluated for every instance as it is created, so each object keeps the connection
		/// string it was built with.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Default constructor
		/// </summary>
		protected Savegame() : this(ConcurrencyOptions.Ignore) {}
		
		/// <summary>
		/// Constructor with id
		/// </summary>
		/// <param name="id">id</param>
		protected Savegame(long id) : this(id, ConcurrencyOptions.Ignore) {}
		
		/// <summary>
		/// Constructor with id, fields
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="fields">fields</param>
		protected Savegame(long id, List<Fields> fields) : this(id, fields, ConcurrencyOptions.Ignore) {}
		
		/// <summary>
		/// Constructor with Datarow
		/// </summary>
		/// <param name="dr">Datarow</param>
		protected Savegame(DataRow dr) {
			// A DataRow is taken to be an existing row, so the object starts in update mode with
			// the Ignore concurrency option.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = this.ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Current_date, true},
				{Fields.Save_date, true},
				{Fields.Name, true},
				{Fields.Money, true},
				{Fields.House, true},
				{Fields.Work_hours, true},
				{Fields.Study_hours, true},
				{Fields.Study_times, true},
				{Fields.Last_week, true},
				{Fields.Last_month, true},
				{Fields.Tutorial, true},
				{Fields.Id_archienemigo, true},
				{Fields.Arrow_times, true},
				{Fields.Unpayed, true},
				{Fields.Db_version, true},
				{Fields.Random_hash, true},
				{Fields.Cards_awarded, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Current_date, "current_date"},
				{Fields.Save_date, "save_date"},
				{Fields.Name, "name"},
				{Fields.Money, "money"},
				{Fields.House, "house"},
				{Fields.Work_hours, "work_hours"},
				{Fields.Study_hours, "study_hours"},
				{Fields.Study_times, "study_times"},
				{Fields.Last_week, "last_week"},
				{Fields.Last_month, "last_month"},
				{Fields.Tutorial, "tutorial"},
				{Fields.Id_archienemigo, "id_archienemigo"},
				{Fields.Arrow_times, "arrow_times"},
				{Fields.Unpayed, "unpayed"},
				{Fields.Db_version, "db_version"},
				{Fields.Random_hash, "random_hash"},
				{Fields.Cards_awarded, "cards_awarded"},
			};

			// Fill assigns through the property setters, and those mark the object dirty. The flag
			// is cleared right after, or a freshly loaded object would write itself back on its
			// next Save.
			Fill(dr);
			_isDirty = false;
			
			// Captured after Fill so that a later UPDATE targets the id read from the row.
			_oldPrimaryKeyValue = _id;
		}

		#region ConcurrencyOptions constructors
		/// <summary>
		/// Default constructor with concurrency option
		/// </summary>
		protected Savegame(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			// With neither an id nor a row, the object is new, and Save will INSERT it.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = this.ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Current_date, true},
				{Fields.Save_date, true},
				{Fields.Name, true},
				{Fields.Money, true},
				{Fields.House, true},
				{Fields.Work_hours, true},
				{Fields.Study_hours, true},
				{Fields.Study_times, true},
				{Fields.Last_week, true},
				{Fields.Last_month, true},
				{Fields.Tutorial, true},
				{Fields.Id_archienemigo, true},
				{Fields.Arrow_times, true},
				{Fields.Unpayed, true},
				{Fields.Db_version, true},
				{Fields.Random_hash, true},
				{Fields.Cards_awarded, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Current_date, "current_date"},
				{Fields.Save_date, "save_date"},
				{Fields.Name, "name"},
				{Fields.Money, "money"},
				{Fields.House, "house"},
				{Fields.Work_hours, "work_hours"},
				{Fields.Study_hours, "study_hours"},
				{Fields.Study_times, "study_times"},
				{Fields.Last_week, "last_week"},
				{Fields.Last_month, "last_month"},
				{Fields.Tutorial, "tutorial"},
				{Fields.Id_archienemigo, "id_archienemigo"},
				{Fields.Arrow_times, "arrow_times"},
				{Fields.Unpayed, "unpayed"},
				{Fields.Db_version, "db_version"},
				{Fields.Random_hash, "random_hash"},
				{Fields.Cards_awarded, "cards_awarded"},
			};

			// _id still holds 0 here, so the old key stays 0 until an insert assigns the real one.
			_oldPrimaryKeyValue = _id;

		}
		
		/// <summary>
		/// Constructor with id, concurrency option
		/// </summary>
		/// <param name="id">id</param>
		protected Savegame(long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			// Starts in update mode because Get below either loads the row or throws.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = this.ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Current_date, true},
				{Fields.Save_date, true},
				{Fields.Name, true},
				{Fields.Money, true},
				{Fields.House, true},
				{Fields.Work_hours, true},
				{Fields.Study_hours, true},
				{Fields.Study_times, true},
				{Fields.Last_week, true},
				{Fields.Last_month, true},
				{Fields.Tutorial, true},
				{Fields.Id_archienemigo, true},
				{Fields.Arrow_times, true},
				{Fields.Unpayed, true},
				{Fields.Db_version, true},
				{Fields.Random_hash, true},
				{Fields.Cards_awarded, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Current_date, "current_date"},
				{Fields.Save_date, "save_date"},
				{Fields.Name, "name"},
				{Fields.Money, "money"},
				{Fields.House, "house"},
				{Fields.Work_hours, "work_hours"},
				{Fields.Study_hours, "study_hours"},
				{Fields.Study_times, "study_times"},
				{Fields.Last_week, "last_week"},
				{Fields.Last_month, "last_month"},
				{Fields.Tutorial, "tutorial"},
				{Fields.Id_archienemigo, "id_archienemigo"},
				{Fields.Arrow_times, "arrow_times"},
				{Fields.Unpayed, "unpayed"},
				{Fields.Db_version, "db_version"},
				{Fields.Random_hash, "random_hash"},
				{Fields.Cards_awarded, "cards_awarded"},
			};

			// Get with no field list selects every column. A missing id surfaces as an Exception
			// that wraps RowNotFoundException, and construction does not finish.
			this.Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor with id, fields and concurrency option
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="fields">fields</param>
		protected Savegame(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means a partial load, and Save then refuses to run unless it
			// is forced. A null or empty list loads every column. For example, fields [Name] makes
			// the object read-only, while an empty list does not.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = this.ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Current_date, true},
				{Fields.Save_date, true},
				{Fields.Name, true},
				{Fields.Money, true},
				{Fields.House, true},
				{Fields.Work_hours, true},
				{Fields.Study_hours, true},
				{Fields.Study_times, true},
				{Fields.Last_week, true},
				{Fields.Last_month, true},
				{Fields.Tutorial, true},
				{Fields.Id_archienemigo, true},
				{Fields.Arrow_times, true},
				{Fields.Unpayed, true},
				{Fields.Db_version, true},
				{Fields.Random_hash, true},
				{Fields.Cards_awarded, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Current_date, "current_date"},
				{Fields.Save_date, "save_date"},
				{Fields.Name, "name"},
				{Fields.Money, "money"},
				{Fields.House, "house"},
				{Fields.Work_hours, "work_hours"},
				{Fields.Study_hours, "study_hours"},
				{Fields.Study_times, "study_times"},
				{Fields.Last_week, "last_week"},
				{Fields.Last_month, "last_month"},
				{Fields.Tutorial, "tutorial"},
				{Fields.Id_archienemigo, "id_archienemigo"},
				{Fields.Arrow_times, "arrow_times"},
				{Fields.Unpayed, "unpayed"},
				{Fields.Db_version, "db_version"},
				{Fields.Random_hash, "random_hash"},
				{Fields.Cards_awarded, "cards_awarded"},
			};

			// Selects the id plus the listed columns only. Get's HasField checks flag each column
			// that was not listed as NULL.
			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor with Datarow and concurrency option
		/// </summary>
		/// <param name="dr">Datarow</param>
		protected Savegame(DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			// Same as the DataRow constructor without options, but _concurrency is assigned first.
			// Fill therefore sees the chosen option and takes the snapshot when it is not Ignore.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = this.ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Current_date, true},
				{Fields.Save_date, true},
				{Fields.Name, true},
				{Fields.Money, true},
				{Fields.House, true},
				{Fields.Work_hours, true},
				{Fields.Study_hours, true},
				{Fields.Study_times, true},
				{Fields.Last_week, true},
				{Fields.Last_month, true},
				{Fields.Tutorial, true},
				{Fields.Id_archienemigo, true},
				{Fields.Arrow_times, true},
				{Fields.Unpayed, true},
				{Fields.Db_version, true},
				{Fields.Random_hash, true},
				{Fields.Cards_awarded, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Current_date, "current_date"},
				{Fields.Save_date, "save_date"},
				{Fields.Name, "name"},
				{Fields.Money, "money"},
				{Fields.House, "house"},
				{Fields.Work_hours, "work_hours"},
				{Fields.Study_hours, "study_hours"},
				{Fields.Study_times, "study_times"},
				{Fields.Last_week, "last_week"},
				{Fields.Last_month, "last_month"},
				{Fields.Tutorial, "tutorial"},
				{Fields.Id_archienemigo, "id_archienemigo"},
				{Fields.Arrow_times, "arrow_times"},
				{Fields.Unpayed, "unpayed"},
				{Fields.Db_version, "db_version"},
				{Fields.Random_hash, "random_hash"},
				{Fields.Cards_awarded, "cards_awarded"},
			};

			Fill(dr);
			_isDirty = false;
			
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		/// <summary>
		/// Primary Key.
		/// </summary>
		public virtual long Id {
			get { return _id; }
			// Only loads can set the key. This setter leaves the null flag alone, so Fill and Get
			// call UnsetNull for Id themselves.
			protected set { _id = value; _isDirty = true; }
		}
		
		public virtual float Current_date {
			get {return _current_date;}
			// Setting any value-typed column always clears its null flag, since a float or long
			// cannot hold NULL. SetNull is the only way to mark such a column NULL again.
			set {_current_date = value; _isDirty = true; UnsetNull(Fields.Current_date);}
		}
		
		public virtual string Save_date {
			get {return _save_date;}
			set { 
				_save_date = value; 
				_isDirty = true; 
				// String columns use null to mean NULL. Assigning null flags the column so that
				// Save writes DBNull, and any other string clears the flag.
				if (value == null) { 
					SetNull(Fields.Save_date); 
				} else { 
					UnsetNull(Fields.Save_date); 
				}
			}
		}
		
		public virtual string Name {
			get {return _name;}
			set { 
				_name = value; 
				_isDirty = true; 
				if (value == null) { 
					SetNull(Fields.Name); 
				} else { 
					UnsetNull(Fields.Name); 
				}
			}
		}
		
		public virtual float Money {
			get {return _money;}
			set {_money = value; _isDirty = true; UnsetNull(Fields.Money);}
		}
		
		public virtual long House {
			get {return _house;}
			set {_house = value; _isDirty = true; UnsetNull(Fields.House);}
		}
		
		public virtual float Work_hours {
			get {return _work_hours;}
			set {_work_hours = value; _isDirty = true; UnsetNull(Fields.Work_hours);}
		}
		
		public virtual float Study_hours {
			get {return _study_hours;}
			set {_study_hours = value; _isDirty = true; UnsetNull(Fields.Study_hours);}
		}
		
		public virtual long Study_times {
			get {return _study_times;}
			set {_study_times = value; _isDirty = true; UnsetNull(Fields.Study_times);}
		}
		
		public virtual long Last_week {
			get {return _last_week;}
			set {_last_week = value; _isDirty = true; UnsetNull(Fields.Last_week);}
		}
		
		public virtual long Last_month {
			get {return _last_month;}
			set {_last_month = value; _isDirty = true; UnsetNull(Fields.Last_month);}
		}
		
		public virtual string Tutorial {
			get {return _tutorial;}
			set { 
				_tutorial = value; 
				_isDirty = true; 
				if (value == null) { 
					SetNull(Fields.Tutorial); 
				} else { 
					UnsetNull(Fields.Tutorial); 
				}
			}
		}
		
		public virtual long Id_archienemigo {
			get {return _id_archienemigo;}
			set {_id_archienemigo = value; _isDirty = true; UnsetNull(Fields.Id_archienemigo);}
		}
		
		public virtual long Arrow_times {
			get {return _arrow_times;}
			set {_arrow_times = value; _isDirty = true; UnsetNull(Fields.Arrow_times);}
		}
		
		public virtual long Unpayed {
			get {return _unpayed;}
			set {_unpayed = value; _isDirty = true; UnsetNull(Fields.Unpayed);}
		}
		
		public virtual long Db_version {
			get {return _db_version;}
			set {_db_version = value; _isDirty = true; UnsetNull(Fields.Db_version);}
		}
		
		public virtual string Random_hash {
			get {return _random_hash;}
			set { 
				_random_hash = value; 
				_isDirty = true; 
				if (value == null) { 
					SetNull(Fields.Random_hash); 
				} else { 
					UnsetNull(Fields.Random_hash); 
				}
			}
		}
		
		public virtual long Cards_awarded {
			get {return _cards_awarded;}
			set {_cards_awarded = value; _isDirty = true; UnsetNull(Fields.Cards_awarded);}
		}
		
		/// <summary>
		/// Fills all class variables from a DataRow
		/// </summary>
		/// <param name="dr">DataRow</param>
		protected void Fill(DataRow dr) {
			// Each column goes through the same three cases. A column absent from the row's table
			// makes the object read-only and flags that column NULL. DBNull flags it NULL. Any
			// other value is converted and assigned through its property.
			if (HasField (_internalNameDictionary[Fields.Id], dr)) {
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
					SetNull(Fields.Id);
				} else {
					// The direct (long) unboxing requires the cell to hold an Int64; a cell of
					// another integer type throws InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} else {
				// A DataRow from a query that left this column out, such as SELECT name FROM
				// savegame, yields a read-only object. Otherwise an unforced Save would write
				// DBNull into every column that was never read.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField (_internalNameDictionary[Fields.Current_date], dr)) {
				if (dr[_internalNameDictionary[Fields.Current_date]] == System.DBNull.Value) {
					SetNull(Fields.Current_date);
				} else {
					// Float columns go through Convert.ToSingle, so a double or integer cell is
					// accepted and narrowed to float.
					Current_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Current_date]]);
					UnsetNull(Fields.Current_date);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Current_date);
			}
			if (HasField (_internalNameDictionary[Fields.Save_date], dr)) {
				if (dr[_internalNameDictionary[Fields.Save_date]] == System.DBNull.Value) {
					SetNull(Fields.Save_date);
				} else {
					// String columns are cast directly, so the cell must already hold a string.
					Save_date = (string)dr[_internalNameDictionary[Fields.Save_date]];
					UnsetNull(Fields.Save_date);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Save_date);
			}
			if (HasField (_internalNameDictionary[Fields.Name], dr)) {
				if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value) {
					SetNull(Fields.Name);
				} else {
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField (_internalNameDictionary[Fields.Money], dr)) {
				if (dr[_internalNameDictionary[Fields.Money]] == System.DBNull.Value) {
					SetNull(Fields.Money);
				} else {
					Money = Convert.ToSingle(dr[_internalNameDictionary[Fields.Money]]);
					UnsetNull(Fields.Money);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Money);
			}
			if (HasField (_internalNameDictionary[Fields.House], dr)) {
				if (dr[_internalNameDictionary[Fields.House]] == System.DBNull.Value) {
					SetNull(Fields.House);
				} else {
					House = (long)dr[_internalNameDictionary[Fields.House]];
					UnsetNull(Fields.House);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.House);
			}
			if (HasField (_internalNameDictionary[Fields.Work_hours], dr)) {
				if (dr[_internalNameDictionary[Fields.Work_hours]] == System.DBNull.Value) {
					SetNull(Fields.Work_hours);
				} else {
					Work_hours = Convert.ToSingle(dr[_internalNameDictionary[Fields.Work_hours]]);
					UnsetNull(Fields.Work_hours);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Work_hours);
			}
			if (HasField (_internalNameDictionary[Fields.Study_hours], dr)) {
				if (dr[_internalNameDictionary[Fields.Study_hours]] == System.DBNull.Value) {
					SetNull(Fields.Study_hours);
				} else {
					Study_hours = Convert.ToSingle(dr[_internalNameDictionary[Fields.Study_hours]]);
					UnsetNull(Fields.Study_hours);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Study_hours);
			}
			if (HasField (_internalNameDictionary[Fields.Study_times], dr)) {
				if (dr[_internalNameDictionary[Fields.Study_times]] == System.DBNull.Value) {
					SetNull(Fields.Study_times);
				} else {
					Study_times = (long)dr[_internalNameDictionary[Fields.Study_times]];
					UnsetNull(Fields.Study_times);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Study_times);
			}
			if (HasField (_internalNameDictionary[Fields.Last_week], dr)) {
				if (dr[_internalNameDictionary[Fields.Last_week]] == System.DBNull.Value) {
					SetNull(Fields.Last_week);
				} else {
					Last_week = (long)dr[_internalNameDictionary[Fields.Last_week]];
					UnsetNull(Fields.Last_week);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Last_week);
			}
			if (HasField (_internalNameDictionary[Fields.Last_month], dr)) {
				if (dr[_internalNameDictionary[Fields.Last_month]] == System.DBNull.Value) {
					SetNull(Fields.Last_month);
				} else {
					Last_month = (long)dr[_internalNameDictionary[Fields.Last_month]];
					UnsetNull(Fields.Last_month);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Last_month);
			}
			if (HasField (_internalNameDictionary[Fields.Tutorial], dr)) {
				if (dr[_internalNameDictionary[Fields.Tutorial]] == System.DBNull.Value) {
					SetNull(Fields.Tutorial);
				} else {
					Tutorial = (string)dr[_internalNameDictionary[Fields.Tutorial]];
					UnsetNull(Fields.Tutorial);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Tutorial);
			}
			if (HasField (_internalNameDictionary[Fields.Id_archienemigo], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_archienemigo]] == System.DBNull.Value) {
					SetNull(Fields.Id_archienemigo);
				} else {
					Id_archienemigo = (long)dr[_internalNameDictionary[Fields.Id_archienemigo]];
					UnsetNull(Fields.Id_archienemigo);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_archienemigo);
			}
			if (HasField (_internalNameDictionary[Fields.Arrow_times], dr)) {
				if (dr[_internalNameDictionary[Fields.Arrow_times]] == System.DBNull.Value) {
					SetNull(Fields.Arrow_times);
				} else {
					Arrow_times = (long)dr[_internalNameDictionary[Fields.Arrow_times]];
					UnsetNull(Fields.Arrow_times);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Arrow_times);
			}
			if (HasField (_internalNameDictionary[Fields.Unpayed], dr)) {
				if (dr[_internalNameDictionary[Fields.Unpayed]] == System.DBNull.Value) {
					SetNull(Fields.Unpayed);
				} else {
					Unpayed = (long)dr[_internalNameDictionary[Fields.Unpayed]];
					UnsetNull(Fields.Unpayed);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Unpayed);
			}
			if (HasField (_internalNameDictionary[Fields.Db_version], dr)) {
				if (dr[_internalNameDictionary[Fields.Db_version]] == System.DBNull.Value) {
					SetNull(Fields.Db_version);
				} else {
					Db_version = (long)dr[_internalNameDictionary[Fields.Db_version]];
					UnsetNull(Fields.Db_version);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Db_version);
			}
			if (HasField (_internalNameDictionary[Fields.Random_hash], dr)) {
				if (dr[_internalNameDictionary[Fields.Random_hash]] == System.DBNull.Value) {
					SetNull(Fields.Random_hash);
				} else {
					Random_hash = (string)dr[_internalNameDictionary[Fields.Random_hash]];
					UnsetNull(Fields.Random_hash);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Random_hash);
			}
			if (HasField (_internalNameDictionary[Fields.Cards_awarded], dr)) {
				if (dr[_internalNameDictionary[Fields.Cards_awarded]] == System.DBNull.Value) {
					SetNull(Fields.Cards_awarded);
				} else {
					Cards_awarded = (long)dr[_internalNameDictionary[Fields.Cards_awarded]];
					UnsetNull(Fields.Cards_awarded);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Cards_awarded);
			}

			// The snapshot is taken only after every column has been copied, so it reflects the
			// values as loaded.
			if (_concurrency != ConcurrencyOptions.Ignore) {
				byte[] concurrencyArray = GetSerializedObject(this);
				_concurrencyArray = concurrencyArray;
			}
		}

		
		/// <summary>
		/// Checks whether reader contains a certain field
		/// </summary>
		/// <param name="fieldName">The field name</param>
		/// <param name="reader">SqliteReader object</param>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			// Linear scan by name using ordinal string equality, so the match is case-sensitive.
			// Get calls it once for each column of each row it reads.
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks whether datarow contains a certain field
		/// </summary>
		/// <param name="fieldName">The field name</param>
		/// <param name="row">The DataRow</param>
		protected bool HasField(string fieldName, DataRow row) {
			// Checks the owning table's columns, so the answer is the same for every row of one
			// DataTable.
			return (row.Table.Columns.Contains(fieldName));
		}

		/// <summary>
		/// Gets all attributes from first record found in database
		/// </summary>
		/// <param name="id">Primary Key</param>
		/// <param name="fields">List of fields to get</param>
		protected void Get(long id, List<Fields> fields) {
			// The list starts with the key column so that even a partial select returns id, which
			// the read loop unboxes without a check.
			string fieldsCommaSeparated = "[" + LayerGenPrimaryKey + "],";
			
			if (fields == null || fields.Count == 0) {
				fieldsCommaSeparated = "*";
			} else {
				foreach (Fields field in fields) {
					fieldsCommaSeparated += "[" + _internalNameDictionary[field] + "],";
				}
				
				// Drops the final comma. For example, fields [Name, Money] give
				// [id],[name],[money]. Listing Fields.Id as well puts [id] in the list twice.
				fieldsCommaSeparated = fieldsCommaSeparated.TrimEnd(new char[]{','});
			}

			// The id is a long and is formatted straight into the text. For id 5, the query ends
			// with WHERE id=5.
			string sql = "SELECT " + fieldsCommaSeparated + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;

			
			
			// The connection returned by SingletonConnection.getConnection is not disposed here;
			// only the command is.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try {
					using (SqliteDataReader reader = cmd.ExecuteReader()) {
						// This throw happens inside the try, so callers receive
						// RowNotFoundException as the inner exception of the Exception raised in
						// the catch below.
						if (!reader.HasRows) {
							throw new RowNotFoundException("savegame: Could not find row with id of " + id);
						}

						// Each row read overwrites every field, so if the query returned several
						// rows, the last one wins.
						while (reader.Read()) {
							// Id is unboxed with no DBNull check, and its column is always part of
							// the select.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// A column left out of a partial select is flagged NULL in the same
							// way as a NULL value. Because of short-circuit evaluation, IsDBNull
							// is only reached when the column exists.
							if (!HasField("current_date", reader) || reader.IsDBNull(reader.GetOrdinal("current_date"))) {
								SetNull(Fields.Current_date);
							} else {
								Current_date = Convert.ToSingle(reader["current_date"]);
								UnsetNull(Fields.Current_date);
							}
							if (!HasField("save_date", reader) || reader.IsDBNull(reader.GetOrdinal("save_date"))) {
								SetNull(Fields.Save_date);
							} else {
								Save_date = (string)reader["save_date"];
								UnsetNull(Fields.Save_date);
							}
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name"))) {
								SetNull(Fields.Name);
							} else {
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money"))) {
								SetNull(Fields.Money);
							} else {
								Money = Convert.ToSingle(reader["money"]);
								UnsetNull(Fields.Money);
							}
							if (!HasField("house", reader) || reader.IsDBNull(reader.GetOrdinal("house"))) {
								SetNull(Fields.House);
							} else {
								House = (long)reader["house"];
								UnsetNull(Fields.House);
							}
							if (!HasField("work_hours", reader) || reader.IsDBNull(reader.GetOrdinal("work_hours"))) {
								SetNull(Fields.Work_hours);
							} else {
								Work_hours = Convert.ToSingle(reader["work_hours"]);
								UnsetNull(Fields.Work_hours);
							}
							if (!HasField("study_hours", reader) || reader.IsDBNull(reader.GetOrdinal("study_hours"))) {
								SetNull(Fields.Study_hours);
							} else {
								Study_hours = Convert.ToSingle(reader["study_hours"]);
								UnsetNull(Fields.Study_hours);
							}
							if (!HasField("study_times", reader) || reader.IsDBNull(reader.GetOrdinal("study_times"))) {
								SetNull(Fields.Study_times);
							} else {
								Study_times = (long)reader["study_times"];
								UnsetNull(Fields.Study_times);
							}
							if (!HasField("last_week", reader) || reader.IsDBNull(reader.GetOrdinal("last_week"))) {
								SetNull(Fields.Last_week);
							} else {
								Last_week = (long)reader["last_week"];
								UnsetNull(Fields.Last_week);
							}
							if (!HasField("last_month", reader) || reader.IsDBNull(reader.GetOrdinal("last_month"))) {
								SetNull(Fields.Last_month);
							} else {
								Last_month = (long)reader["last_month"];
								UnsetNull(Fields.Last_month);
							}
							if (!HasField("tutorial", reader) || reader.IsDBNull(reader.GetOrdinal("tutorial"))) {
								SetNull(Fields.Tutorial);
							} else {
								Tutorial = (string)reader["tutorial"];
								UnsetNull(Fields.Tutorial);
							}
							if (!HasField("id_archienemigo", reader) || reader.IsDBNull(reader.GetOrdinal("id_archienemigo"))) {
								SetNull(Fields.Id_archienemigo);
							} else {
								Id_archienemigo = (long)reader["id_archienemigo"];
								UnsetNull(Fields.Id_archienemigo);
							}
							if (!HasField("arrow_times", reader) || reader.IsDBNull(reader.GetOrdinal("arrow_times"))) {
								SetNull(Fields.Arrow_times);
							} else {
								Arrow_times = (long)reader["arrow_times"];
								UnsetNull(Fields.Arrow_times);
							}
							if (!HasField("unpayed", reader) || reader.IsDBNull(reader.GetOrdinal("unpayed"))) {
								SetNull(Fields.Unpayed);
							} else {
								Unpayed = (long)reader["unpayed"];
								UnsetNull(Fields.Unpayed);
							}
							if (!HasField("db_version", reader) || reader.IsDBNull(reader.GetOrdinal("db_version"))) {
								SetNull(Fields.Db_version);
							} else {
								Db_version = (long)reader["db_version"];
								UnsetNull(Fields.Db_version);
							}
							if (!HasField("random_hash", reader) || reader.IsDBNull(reader.GetOrdinal("random_hash"))) {
								SetNull(Fields.Random_hash);
							} else {
								Random_hash = (string)reader["random_hash"];
								UnsetNull(Fields.Random_hash);
							}
							if (!HasField("cards_awarded", reader) || reader.IsDBNull(reader.GetOrdinal("cards_awarded"))) {
								SetNull(Fields.Cards_awarded);
							} else {
								Cards_awarded = (long)reader["cards_awarded"];
								UnsetNull(Fields.Cards_awarded);
							}

						}

						// Cleared after the loop because every setter call above marked the object
						// dirty.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							byte[] concurrencyArray = GetSerializedObject(this);
							_concurrencyArray = concurrencyArray;
						}
					}
				} catch (Exception e) {
					// Every failure is rethrown with the SQL text as the message, including the
					// empty-result case.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
		
		// Convenient method
		private void Get(long id) {
			// Full load of every column, used by the constructor that takes only an id.
			this.Get(id, null);
		}

		/// <summary>
		/// Set dictionary to give value that is to be set
		/// </summary> 
		/// <param name="field">Field in question</param>
		private void UnsetNull(Fields field) {
			// Clears the flag only. Unlike SetNull it leaves _isDirty alone, which is why each
			// setter sets _isDirty itself.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Set dictionary to give value that is to be set
		/// </summary> 
		/// <param name="field">Field in question</param>
		public void SetNull(Fields field) {
			// Public so that callers can mark a value-typed column NULL, which its setter cannot
			// do. It marks the object dirty so the next Save writes DBNull.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Get dictionary value whether a field has been set or not
		/// </summary> 
		/// <param name="field">Field in question</param>
		public bool IsNull(Fields field) {
			// Reads the same flag that Save checks when it chooses between DBNull and the field's
			// value.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Set all values to their defaults
		/// </summary> 
		private void ResetToDefault() {
			// Flags every column except Id as NULL. The backing fields keep their values, but Save
			// ignores them while they are flagged.
			_nullDictionary[Fields.Current_date] = true;
			_nullDictionary[Fields.Save_date] = true;
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Money] = true;
			_nullDictionary[Fields.House] = true;
			_nullDictionary[Fields.Work_hours] = true;
			_nullDictionary[Fields.Study_hours] = true;
			_nullDictionary[Fields.Study_times] = true;
			_nullDictionary[Fields.Last_week] = true;
			_nullDictionary[Fields.Last_month] = true;
			_nullDictionary[Fields.Tutorial] = true;
			_nullDictionary[Fields.Id_archienemigo] = true;
			_nullDictionary[Fields.Arrow_times] = true;
			_nullDictionary[Fields.Unpayed] = true;
			_nullDictionary[Fields.Db_version] = true;
			_nullDictionary[Fields.Random_hash] = true;
			_nullDictionary[Fields.Cards_awarded] = true;
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes row in database that is represented by this object.
		/// </summary> 
		public void Delete() {
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[" + LayerGenPrimaryKey + "]=" + _id + "";

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try {
					// On failure the exception leaves before the reset below, so the object keeps
					// its previous state.
					cmd.ExecuteNonQuery();
				} catch (Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

			// After a delete the object is back in insert mode with every non-key column flagged
			// NULL. A following Save does nothing until a setter marks the object dirty, and after
			// that it INSERTs a new row.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Save object to database
		/// </summary> 
		public void Save() {
			// Unforced save, which a partially loaded object refuses with ReadOnlyException.
			Save(false);
		}

		/// <summary>
		/// Save object to database
		/// </summary> 
		/// <param name="forceSave">Forces object to be saved to database, even
		/// if it is Readonly due to partial load of attributes</param>
		public void Save(bool forceSave) {
			// Nothing changed since the last load or save means no SQL is run. A fresh object that
			// was never touched is therefore not inserted.
			if ( !_isDirty ) return;
			// Forcing the save writes a partially loaded object anyway, and every column that was
			// not loaded then goes out as NULL.
			if ( _isReadOnly && !forceSave ) {
				throw new DAO.ReadOnlyException("savegame is in a read-only state because only partial fields have been loaded!");
			}
			
			if ( !_isUpdate ) {
				// The trailing SELECT last_insert_rowid() makes ExecuteScalar return the key
				// SQLite assigned to the new row.
				string sql = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
			
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
				try {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					// Parameters are added in the exact order of LayerGenFieldNames, and each one
					// carries DBNull when its flag is set. A new object with only Name and Money
					// set inserts NULL into the other fifteen columns.
					cmd.Parameters.Add(IsNull(Fields.Arrow_times) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _arrow_times } );
					cmd.Parameters.Add(IsNull(Fields.Cards_awarded) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cards_awarded } );
					cmd.Parameters.Add(IsNull(Fields.Current_date) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _current_date } );
					cmd.Parameters.Add(IsNull(Fields.Db_version) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _db_version } );
					cmd.Parameters.Add(IsNull(Fields.House) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _house } );
					cmd.Parameters.Add(IsNull(Fields.Id_archienemigo) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_archienemigo } );
					cmd.Parameters.Add(IsNull(Fields.Last_month) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _last_month } );
					cmd.Parameters.Add(IsNull(Fields.Last_week) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _last_week } );
					cmd.Parameters.Add(IsNull(Fields.Money) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Single) { Value = _money } );
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _name } );
					cmd.Parameters.Add(IsNull(Fields.Random_hash) ? new SqliteParameter("@val11", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.String) { Value = _random_hash } );
					cmd.Parameters.Add(IsNull(Fields.Save_date) ? new SqliteParameter("@val12", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.String) { Value = _save_date } );
					cmd.Parameters.Add(IsNull(Fields.Study_hours) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _study_hours } );
					cmd.Parameters.Add(IsNull(Fields.Study_times) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _study_times } );
					cmd.Parameters.Add(IsNull(Fields.Tutorial) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _tutorial } );
					cmd.Parameters.Add(IsNull(Fields.Unpayed) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _unpayed } );
					cmd.Parameters.Add(IsNull(Fields.Work_hours) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _work_hours } );
					object scalarResult = cmd.ExecuteScalar();
					// The scalar is unboxed as long and becomes both _id and the key for later
					// updates. The object then switches to update mode.
					_id = (long)(scalarResult);
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore) {
						byte[] concurrencyArray = GetSerializedObject(this);
						_concurrencyArray = concurrencyArray;
					}

				} catch (Exception e) {
					// A message containing "is full" is passed to
					// SqliteDatabase.HandleDiskFullException and is not rethrown here. The object
					// then stays dirty and in insert mode, so a later Save tries the insert again.
					if (e.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException(((SqliteException)e));
					} else {
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}}
			} else {
				// Sets every non-key column and leaves the id column unchanged. The row is located
				// through @val18.
				string sql = "UPDATE " + LayerGenTableNameDelimited + " SET [arrow_times]=@val1,[cards_awarded]=@val2,[current_date]=@val3,[db_version]=@val4,[house]=@val5,[id_archienemigo]=@val6,[last_month]=@val7,[last_week]=@val8,[money]=@val9,[name]=@val10,[random_hash]=@val11,[save_date]=@val12,[study_hours]=@val13,[study_times]=@val14,[tutorial]=@val15,[unpayed]=@val16,[work_hours]=@val17"+ " WHERE " + "id=@val18";

				
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				// Not in a using block; the finally below disposes it.
				SqliteCommand cmd = new SqliteCommand();
				try {
					cmd.Connection = conn;				
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					cmd.Parameters.Add(IsNull(Fields.Arrow_times) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _arrow_times } );
					cmd.Parameters.Add(IsNull(Fields.Cards_awarded) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cards_awarded } );
					cmd.Parameters.Add(IsNull(Fields.Current_date) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _current_date } );
					cmd.Parameters.Add(IsNull(Fields.Db_version) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _db_version } );
					cmd.Parameters.Add(IsNull(Fields.House) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _house } );
					cmd.Parameters.Add(IsNull(Fields.Id_archienemigo) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_archienemigo } );
					cmd.Parameters.Add(IsNull(Fields.Last_month) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _last_month } );
					cmd.Parameters.Add(IsNull(Fields.Last_week) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _last_week } );
					cmd.Parameters.Add(IsNull(Fields.Money) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Single) { Value = _money } );
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _name } );
					cmd.Parameters.Add(IsNull(Fields.Random_hash) ? new SqliteParameter("@val11", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.String) { Value = _random_hash } );
					cmd.Parameters.Add(IsNull(Fields.Save_date) ? new SqliteParameter("@val12", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.String) { Value = _save_date } );
					cmd.Parameters.Add(IsNull(Fields.Study_hours) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _study_hours } );
					cmd.Parameters.Add(IsNull(Fields.Study_times) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _study_times } );
					cmd.Parameters.Add(IsNull(Fields.Tutorial) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _tutorial } );
					cmd.Parameters.Add(IsNull(Fields.Unpayed) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _unpayed } );
					cmd.Parameters.Add(IsNull(Fields.Work_hours) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _work_hours } );
					// The WHERE value is the key from the last load or save, so the UPDATE targets
					// the row this object came from.
					cmd.Parameters.AddWithValue("@val18", _oldPrimaryKeyValue);

					// The concurrency check runs before the write and reads the row again. Its
					// OutOfSyncException is thrown outside the inner catch, so it reaches the
					// caller unwrapped and the command is still disposed.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new OutOfSyncException("savegame: Row is out of sync with database! Changes not written to database!");
					}

					try {
						cmd.ExecuteNonQuery();
						// The snapshot is retaken so that the next update compares against what
						// was just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							byte[] concurrencyArray = GetSerializedObject(this);
							_concurrencyArray = concurrencyArray;
						}
					} catch (Exception e) {				
						// Same disk-full handling as the insert path: the object stays dirty and
						// the update can be attempted again.
						if (e.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException(((SqliteException)e));
						} else {
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				} finally {
					if (cmd != null)
						((IDisposable)cmd).Dispose();
				}
			}
		}

		/// <summary>
		/// Returns all rows from the savegame table.
		/// </summary>
		internal static DataTable GetAll() {
			// Unfiltered read of the whole table with no markers or parameters.
			return Savegame.GetBySqlStatement("SELECT * FROM [savegame]");
		}

		/// <summary>
		/// Returns all rows from the savegame table that match a where clause.
		/// </summary>
		/// <param name="sql">The beginning of the SQL you want to use to obtain your results, with {#} tags instead of where values.</param>
		/// <param name="sqlParams">Strings and/or objects that will fill the value markers in the SQL.</param>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			//translate {#} into parameters
			int paramStart = 0;
			// Markers count from {0} while parameter names count from @val1, so {0} becomes @val1,
			// {1} becomes @val2, and so on.
			int count = 1;
			Dictionary<string, object> keysAndValues = new Dictionary<string, object>();
			foreach (object param in sqlParams) {
				// The quoted form is replaced first so that quotes around a marker are removed
				// along with it. For example, name='{0}' becomes name=@val1, and house={1} becomes
				// house=@val2.
				sql = sql.Replace("'{" + paramStart + "}'", "@val" + count);
				sql = sql.Replace("{" + paramStart + "}", "@val" + count);
				// Every argument gets a parameter, even when its marker never appears in the text.
				keysAndValues.Add("@val" + count, param);
				count++;
				paramStart++;
			}

			// Static, so it reads the connection string itself instead of using an instance field.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, object> item in keysAndValues) {
					cmd.Parameters.AddWithValue(item.Key, item.Value);
				}

				try {
					using (SqliteDataAdapter adapter = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()) {
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);

							// Returns the first table the adapter filled. When the statement
							// produced none, the method falls through and returns null.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
					}
				} catch (Exception e) {
					// Failures are wrapped with the final SQL text, with the markers already
					// replaced by parameter names.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			return null;
		}

		/// <summary>
		/// Get serialized object.
		/// </summary>
		/// <param name="cls">Savegame object</param>
		private byte[] GetSerializedObject(Savegame cls) {
			// Convert each field to a byte array
			byte[] b1 = ObjectToByteArray(cls.Id);
			// Values are read through the properties in declaration order, and from cls rather
			// than this, so IsDataEqual can serialize another instance the same way. A long adds 8
			// bytes, a float 4, a string a length prefix plus its UTF-8 bytes, and a null string
			// nothing.
			byte[] b2 = ObjectToByteArray(cls.Current_date);
			byte[] b3 = ObjectToByteArray(cls.Save_date);
			byte[] b4 = ObjectToByteArray(cls.Name);
			byte[] b5 = ObjectToByteArray(cls.Money);
			byte[] b6 = ObjectToByteArray(cls.House);
			byte[] b7 = ObjectToByteArray(cls.Work_hours);
			byte[] b8 = ObjectToByteArray(cls.Study_hours);
			byte[] b9 = ObjectToByteArray(cls.Study_times);
			byte[] b10 = ObjectToByteArray(cls.Last_week);
			byte[] b11 = ObjectToByteArray(cls.Last_month);
			byte[] b12 = ObjectToByteArray(cls.Tutorial);
			byte[] b13 = ObjectToByteArray(cls.Id_archienemigo);
			byte[] b14 = ObjectToByteArray(cls.Arrow_times);
			byte[] b15 = ObjectToByteArray(cls.Unpayed);
			byte[] b16 = ObjectToByteArray(cls.Db_version);
			byte[] b17 = ObjectToByteArray(cls.Random_hash);
			// Null flags are not serialized. A column flagged NULL and one holding the same field
			// value with its flag cleared produce identical bytes.
			byte[] b18 = ObjectToByteArray(cls.Cards_awarded);

			// Create an aggregate byte array to hold all the fields
			byte[] objectDataAsStream = new byte[b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length + b15.Length + b16.Length + b17.Length + b18.Length];

			// Fill the byte arrays
			System.Array.Copy(b1, 0, objectDataAsStream, 0, b1.Length);
			// Each copy starts where the previous ones end. Id fills bytes 0 to 7, Current_date
			// fills bytes 8 to 11, and Save_date starts at byte 12.
			System.Array.Copy(b2, 0, objectDataAsStream, 0 + b1.Length, b2.Length);
			System.Array.Copy(b3, 0, objectDataAsStream, 0 + b1.Length + b2.Length, b3.Length);
			System.Array.Copy(b4, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length, b4.Length);
			System.Array.Copy(b5, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length, b5.Length);
			System.Array.Copy(b6, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length, b6.Length);
			System.Array.Copy(b7, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length, b7.Length);
			System.Array.Copy(b8, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length, b8.Length);
			System.Array.Copy(b9, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length, b9.Length);
			System.Array.Copy(b10, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length, b10.Length);
			System.Array.Copy(b11, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length, b11.Length);
			System.Array.Copy(b12, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length, b12.Length);
			System.Array.Copy(b13, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length, b13.Length);
			System.Array.Copy(b14, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length, b14.Length);
			System.Array.Copy(b15, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length, b15.Length);
			System.Array.Copy(b16, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length + b15.Length, b16.Length);
			System.Array.Copy(b17, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length + b15.Length + b16.Length, b17.Length);
			System.Array.Copy(b18, 0, objectDataAsStream, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length + b15.Length + b16.Length + b17.Length, b18.Length);
			// With Save_date "ab" and Name null, the first four entries take 8 + 4 + 3 + 0 bytes.
			return objectDataAsStream;
		}

		/// <summary>
		/// Check if Savegame row is equal to data in database, based on _concurrencyArray.
		/// </summary>
		protected bool IsDataEqual() {
			// Rereads the row through a new DAO.Savegame built from the current Id, then compares
			// its serialized values byte for byte with the snapshot from the last load or save.
			DAO.Savegame tempObject = new DAO.Savegame(this.Id);
			byte[] firstObject = _concurrencyArray;
			byte[] secondObject = GetSerializedObject(tempObject);

			// A length difference, such as a string column of another length, settles the result
			// before the byte loop runs.
			if (firstObject.Length != secondObject.Length) return false;

			for (int i = 0; i < firstObject.Length; i++) {
				if (firstObject[i] != secondObject[i]) return false;
			}

			return true;
		}

		/// <summary>
		/// Converts all fields into a byte object.
		/// </summary>
		/// <param name="obj">object for converting</param>
		private byte[] ObjectToByteArray(object obj) {
			// Convert object to byte array
			if (obj == null) {
				// Boxed longs and floats are never null, so only a null string column reaches this
				// branch, and it contributes no bytes.
				return new byte[0];
			}

			using (MemoryStream ms = new MemoryStream()) {
				using (BinaryWriter bw = new BinaryWriter(ms)) {
					// Values arrive boxed, so the is checks pick the BinaryWriter overload: 8
					// bytes for a long and 4 for a float.
					if (obj is long) {
						bw.Write((long)obj);
					} else if (obj is float) {
						bw.Write((float)obj);
					} else {
						// Anything else, which here means the string columns, is written as a
						// length prefix followed by its characters.
						bw.Write(obj.ToString());
					}
				}

				// ToArray runs after the BinaryWriter has been disposed, which also closed the
				// stream. MemoryStream.ToArray still returns the written bytes after it is closed.
				return ms.ToArray();
			}
		}
	}
}
