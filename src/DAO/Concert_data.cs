/*
 * Maps one row of the concert_data SQLite table onto an object. Constructors load a row by id (all
 * columns or a chosen subset) or copy one from a DataRow, typed properties hold the columns, and
 * Save writes the object back as an INSERT or an UPDATE. Each column has a null flag in a
 * per-object dictionary that the setters, the loaders and Save's parameter building all consult,
 * and a dirty flag decides whether Save does anything at all. Loading only some columns marks the
 * object read-only, so Save refuses unless forced. With a concurrency mode other than Ignore, a
 * byte image of every field is taken after each load and save and compared with a fresh copy
 * before an UPDATE.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using Fields = DAO.Concert_data.Fields;
using ConcurrencyOptions = DAO.Concert_data.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base holding the state and SQL for one concert_data row; IsDataEqual instantiates
	/// the concrete DAO.Concert_data, and the static helpers return whole tables for ad-hoc
	/// SELECTs.
	/// </summary>
	[System.Serializable]
	public abstract class Concert_data
	{
		#region Member Variables
		/// <summary>
		/// The table name, bare and in bracketed form; the SQL strings in this class spell the
		/// bracketed form out directly.
		/// </summary>
		protected const string LayerGenTableName = "concert_data";
		protected const string LayerGenTableNameDelimited = "[concert_data]";
		private const string LayerGenFieldNames = "[anticipated_price],[creation_date],[difficulty],[id_organizer],[init_subscribers],[instruments],[marketing_type],[min_players],[players],[recorded],[score],[score_to_beat],[song],[visitors]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Name of the key column; Id's entry in _internalNameDictionary and the reader lookup in
		/// Get both use it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Database key: 0 until a row is loaded or an INSERT returns the new rowid.
		/// </summary>
		private long _id;
		private long _min_players;
		private string _players;
		private string _visitors;
		private long _song;
		private float _anticipated_price;
		private float _score;
		private string _instruments;
		private long _difficulty;
		private float _creation_date;
		private long _init_subscribers;
		private long _id_organizer;
		private long _recorded;
		private long _marketing_type;
		private long _score_to_beat;
		/// <summary>
		/// Raised by every setter and by SetNull. Save returns at once while it is false, and loads
		/// and saves clear it.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses UPDATE (true) over INSERT (false) in Save. The id and DataRow constructors start
		/// it true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True once only some columns are loaded; Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte image from GetSerializedObject, taken after a load or a save. It stays null while
		/// the concurrency mode is Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flags, all starting true. A value-type property can read 0 while its flag
		/// still says null, and Save sends NULL in that case.
		/// </summary>
		private readonly Dictionary<DAO.Concert_data.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name for DataRow lookups and for building the
		/// SELECT column list in Get.
		/// </summary>
		private readonly Dictionary<DAO.Concert_data.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause; it is refreshed from _id after each constructor,
		/// save and reset.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// This field initializer runs before any constructor body, so each constructor can copy it
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		#region Constructors
		/// <summary>
		/// Blank object for a new row. _isUpdate is false, so the first Save is an INSERT, and
		/// every column starts flagged null, so any field never assigned is written as NULL.
		/// </summary>
		protected Concert_data ()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

		    _internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			// Records the key a later UPDATE would target; for a blank object it is still 0.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the full row for id through Get. A missing row raises RowNotFoundException, which
		/// reaches the caller as the inner exception of a plain Exception.
		/// </summary>
		protected Concert_data (long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			// Get assigns through the property setters, which mark the object dirty; Get clears
			// that flag itself after reading.
			this.Get(id);
			// This must follow Get, so that the WHERE key of a later UPDATE is the loaded id
			// rather than 0.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id. A non-empty list makes the object read-only
		/// because Save always writes all fourteen data columns, and the unloaded ones would go out
		/// as NULL. A null or empty list loads every column and leaves the object writable.
		/// </summary>
		protected Concert_data (long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Example: a list holding only Fields.Score gives true; null or an empty list gives
			// false.
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a row that has already been fetched, such as one from GetAll. Any
		/// column missing from the row's table sets _isReadOnly inside Fill.
		/// </summary>
		protected Concert_data (DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			// Fill assigns through the setters, so _isDirty can only be cleared after it returns.
			this.Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region AdditionalConstructors
		/// <summary>
		/// Like the parameterless constructor, but with a chosen concurrency mode. No row is read,
		/// so no byte image exists until the first Save takes one.
		/// </summary>
		protected Concert_data (ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

		    _internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the id constructor, but with a chosen concurrency mode. Get takes the byte image
		/// when the mode is not Ignore.
		/// </summary>
		protected Concert_data (long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			this.Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the column-list constructor, but with a chosen concurrency mode. The image is
		/// taken from the partial load, with unloaded fields at their default values.
		/// </summary>
		protected Concert_data (long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the DataRow constructor, but with a chosen concurrency mode. Fill takes the byte
		/// image at its end.
		/// </summary>
		protected Concert_data (DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Concert_data.Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true }
			};

			_internalNameDictionary = new Dictionary<DAO.Concert_data.Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" }
			};

			this.Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Fields

		/// <summary>
		/// The setter is protected. It marks the object dirty but leaves the null flag alone, so
		/// Fill and Get clear Fields.Id themselves.
		/// </summary>
		public virtual long Id
		{
			get{ return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Value-type setters always clear the field's null flag. The only way to write NULL for
		/// such a column is to call SetNull after the last assignment.
		/// </summary>
		public virtual long Min_players
		{
			get{ return _min_players; }
			set
			{
				_min_players = value;
				_isDirty = true;
				UnsetNull(Fields.Min_players);
			}
		}

		/// <summary>
		/// String setters map null to SetNull and anything else to UnsetNull, so the flag always
		/// follows the value.
		/// </summary>
		public virtual string Players
		{
			get{ return _players; }
			set
			{
				_players = value;
				_isDirty = true;
				if(value == null)
					SetNull(Fields.Players);
				else
					UnsetNull(Fields.Players);
			}
		}

		public virtual string Visitors
		{
			get{ return _visitors; }
			set
			{
				_visitors = value;
				_isDirty = true;
				if(value == null)
					SetNull(Fields.Visitors);
				else
					UnsetNull(Fields.Visitors);
			}
		}

		public virtual long Song
		{
			get{ return _song; }
			set
			{
				_song = value;
				_isDirty = true;
				UnsetNull(Fields.Song);
			}
		}

		public virtual float Anticipated_price
		{
			get{ return _anticipated_price; }
			set
			{
				_anticipated_price = value;
				_isDirty = true;
				UnsetNull(Fields.Anticipated_price);
			}
		}

		public virtual float Score
		{
			get{ return _score; }
			set
			{
				_score = value;
				_isDirty = true;
				UnsetNull(Fields.Score);
			}
		}

		public virtual string Instruments
		{
			get{ return _instruments; }
			set
			{
				_instruments = value;
				_isDirty = true;
				if(value == null)
					SetNull(Fields.Instruments);
				else
					UnsetNull(Fields.Instruments);
			}
		}

		public virtual long Difficulty
		{
			get{ return _difficulty; }
			set
			{
				_difficulty = value;
				_isDirty = true;
				UnsetNull(Fields.Difficulty);
			}
		}

		public virtual float Creation_date
		{
			get{ return _creation_date; }
			set
			{
				_creation_date = value;
				_isDirty = true;
				UnsetNull(Fields.Creation_date);
			}
		}

		public virtual long Init_subscribers
		{
			get{ return _init_subscribers; }
			set
			{
				_init_subscribers = value;
				_isDirty = true;
				UnsetNull(Fields.Init_subscribers);
			}
		}

		public virtual long Id_organizer
		{
			get{ return _id_organizer; }
			set
			{
				_id_organizer = value;
				_isDirty = true;
				UnsetNull(Fields.Id_organizer);
			}
		}

		public virtual long Recorded
		{
			get{ return _recorded; }
			set
			{
				_recorded = value;
				_isDirty = true;
				UnsetNull(Fields.Recorded);
			}
		}

		public virtual long Marketing_type
		{
			get{ return _marketing_type; }
			set
			{
				_marketing_type = value;
				_isDirty = true;
				UnsetNull(Fields.Marketing_type);
			}
		}

		public virtual long Score_to_beat
		{
			get{ return _score_to_beat; }
			set
			{
				_score_to_beat = value;
				_isDirty = true;
				UnsetNull(Fields.Score_to_beat);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Copies each column from a DataRow in three cases. If the column is absent, the field is
		/// flagged null and the object becomes read-only. If the column holds DBNull, the field is
		/// flagged null only. Otherwise the value goes through the setter and the flag is cleared.
		/// </summary>
		protected void Fill (DataRow dr)
		{
			// HasField checks the table schema, not the value. A present column holding DBNull
			// therefore does not make the object read-only.
			if (HasField(_internalNameDictionary [Fields.Id], dr))
			{
				if (dr [_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
					SetNull (Fields.Id);
				}
				else
				{
					// This is an unboxing cast, so the cell must box exactly as Int64, or an
					// InvalidCastException is thrown. The same holds for every long column below.
					Id = (long)dr [_internalNameDictionary[Fields.Id]];
					UnsetNull (Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Id);
			}
			if (HasField(_internalNameDictionary [Fields.Min_players], dr))
			{
				if (dr [_internalNameDictionary[Fields.Min_players]] == System.DBNull.Value) {
					SetNull (Fields.Min_players);
				}
				else
				{
					Min_players = (long)dr [_internalNameDictionary[Fields.Min_players]];
					UnsetNull (Fields.Min_players);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Min_players);
			}
			if (HasField(_internalNameDictionary [Fields.Players], dr))
			{
				if (dr [_internalNameDictionary[Fields.Players]] == System.DBNull.Value) {
					SetNull (Fields.Players);
				}
				else
				{
					Players = (string)dr [_internalNameDictionary[Fields.Players]];
					UnsetNull (Fields.Players);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Players);
			}
			if (HasField(_internalNameDictionary [Fields.Visitors], dr))
			{
				if (dr [_internalNameDictionary[Fields.Visitors]] == System.DBNull.Value) {
					SetNull (Fields.Visitors);
				}
				else
				{
					Visitors = (string)dr [_internalNameDictionary[Fields.Visitors]];
					UnsetNull (Fields.Visitors);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Visitors);
			}
			if (HasField(_internalNameDictionary [Fields.Song], dr))
			{
				if (dr [_internalNameDictionary[Fields.Song]] == System.DBNull.Value) {
					SetNull (Fields.Song);
				}
				else
				{
					Song = (long)dr [_internalNameDictionary[Fields.Song]];
					UnsetNull (Fields.Song);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Song);
			}
			if (HasField(_internalNameDictionary [Fields.Anticipated_price], dr))
			{
				if (dr [_internalNameDictionary[Fields.Anticipated_price]] == System.DBNull.Value) {
					SetNull (Fields.Anticipated_price);
				}
				else
				{
					// Convert.ToSingle accepts any convertible numeric (a boxed double 2.5 becomes
					// 2.5f), unlike the unboxing casts used for the long columns.
					Anticipated_price = Convert.ToSingle (dr [_internalNameDictionary[Fields.Anticipated_price]]);
					UnsetNull (Fields.Anticipated_price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Anticipated_price);
			}
			if (HasField(_internalNameDictionary [Fields.Score], dr))
			{
				if (dr [_internalNameDictionary[Fields.Score]] == System.DBNull.Value) {
					SetNull (Fields.Score);
				}
				else
				{
					Score = Convert.ToSingle (dr [_internalNameDictionary[Fields.Score]]);
					UnsetNull (Fields.Score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Score);
			}
			if (HasField(_internalNameDictionary [Fields.Instruments], dr))
			{
				if (dr [_internalNameDictionary[Fields.Instruments]] == System.DBNull.Value) {
					SetNull (Fields.Instruments);
				}
				else
				{
					Instruments = (string)dr [_internalNameDictionary[Fields.Instruments]];
					UnsetNull (Fields.Instruments);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Instruments);
			}
			if (HasField(_internalNameDictionary [Fields.Difficulty], dr))
			{
				if (dr [_internalNameDictionary[Fields.Difficulty]] == System.DBNull.Value) {
					SetNull (Fields.Difficulty);
				}
				else
				{
					Difficulty = (long)dr [_internalNameDictionary[Fields.Difficulty]];
					UnsetNull (Fields.Difficulty);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Difficulty);
			}
			if (HasField(_internalNameDictionary [Fields.Creation_date], dr))
			{
				if (dr [_internalNameDictionary[Fields.Creation_date]] == System.DBNull.Value) {
					SetNull (Fields.Creation_date);
				}
				else
				{
					Creation_date = Convert.ToSingle (dr [_internalNameDictionary[Fields.Creation_date]]);
					UnsetNull (Fields.Creation_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Creation_date);
			}
			if (HasField(_internalNameDictionary [Fields.Init_subscribers], dr))
			{
				if (dr [_internalNameDictionary[Fields.Init_subscribers]] == System.DBNull.Value) {
					SetNull (Fields.Init_subscribers);
				}
				else
				{
					Init_subscribers = (long)dr [_internalNameDictionary[Fields.Init_subscribers]];
					UnsetNull (Fields.Init_subscribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Init_subscribers);
			}
			if (HasField(_internalNameDictionary [Fields.Id_organizer], dr))
			{
				if (dr [_internalNameDictionary[Fields.Id_organizer]] == System.DBNull.Value) {
					SetNull (Fields.Id_organizer);
				}
				else
				{
					Id_organizer = (long)dr [_internalNameDictionary[Fields.Id_organizer]];
					UnsetNull (Fields.Id_organizer);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Id_organizer);
			}
			if (HasField(_internalNameDictionary [Fields.Recorded], dr))
			{
				if (dr [_internalNameDictionary[Fields.Recorded]] == System.DBNull.Value) {
					SetNull (Fields.Recorded);
				}
				else
				{
					Recorded = (long)dr [_internalNameDictionary[Fields.Recorded]];
					UnsetNull (Fields.Recorded);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Recorded);
			}
			if (HasField(_internalNameDictionary [Fields.Marketing_type], dr))
			{
				if (dr [_internalNameDictionary[Fields.Marketing_type]] == System.DBNull.Value) {
					SetNull (Fields.Marketing_type);
				}
				else
				{
					Marketing_type = (long)dr [_internalNameDictionary[Fields.Marketing_type]];
					UnsetNull (Fields.Marketing_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Marketing_type);
			}
			if (HasField(_internalNameDictionary [Fields.Score_to_beat], dr))
			{
				if (dr [_internalNameDictionary[Fields.Score_to_beat]] == System.DBNull.Value) {
					SetNull (Fields.Score_to_beat);
				}
				else
				{
					Score_to_beat = (long)dr [_internalNameDictionary[Fields.Score_to_beat]];
					UnsetNull (Fields.Score_to_beat);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull (Fields.Score_to_beat);
			}

			// The image is taken only after every field has been assigned, so it matches exactly
			// what was loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);

			}
		}

		/// <summary>
		/// Linear scan over the result columns with exact, case-sensitive string equality. Get
		/// needs it because a partial SELECT returns only the requested columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i=0 ; i<reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// DataRow overload: it asks the row's table schema instead of a live reader.
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds "SELECT &lt;cols&gt; FROM [concert_data] WHERE id=&lt;id&gt;". For example,
		/// fields [Score, Song] gives "[id],[score],[song]", and a null or empty list gives "*".
		/// The id is a long, so it is concatenated as plain digits.
		/// </summary>
		protected void Get (long id, List<Fields> fields)
		{
			// id always leads the list because the read loop below reads it unconditionally.
			string fieldString = "[id]," ;

			if (fields == null || fields.Count == 0)
				fieldString = "*" ;
			else {

				foreach(Fields field in fields)
				{
					fieldString += "[" + _internalNameDictionary[field] + "]," ;
				}

				// Strips the trailing comma left after the last column.
				fieldString = fieldString.TrimEnd(new char[]{','}) ;

			}
			string sql = @"SELECT " + fieldString + " FROM [concert_data] WHERE id=" + id;
			// Shared connection from DAO.SingletonConnection; this method disposes only the
			// command and reader, never the connection.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				// Every exception raised inside this try, including RowNotFoundException, is
				// rethrown as a plain Exception whose message carries the SQL and whose inner
				// exception is the original.
				try {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {


                        // An empty result means no row has this id.
                        if (!reader.HasRows)
					{
						throw new DAO.RowNotFoundException(@"concert_data: Could not find row with id of " + id);
					}

					// Fields are assigned for each row read; since the filter is on the key, that
					// is the one matching row.
					while(reader.Read())
					{
                        // Read without HasField because the column list always includes id.
                        this.Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
						// The || short-circuits, so GetOrdinal is only called for a column the
						// reader actually has. Columns left out of a partial SELECT are flagged
						// null.
						if(!HasField("min_players", reader) || reader.IsDBNull(reader.GetOrdinal("min_players")))
							SetNull(Fields.Min_players);
						else
						{
							this.Min_players = (long)reader["min_players"];
                            UnsetNull(Fields.Min_players);
						}
						if(!HasField("players", reader) || reader.IsDBNull(reader.GetOrdinal("players")))
							SetNull(Fields.Players);
						else
						{
							this.Players = (string)reader["players"];
                            UnsetNull(Fields.Players);
						}
						if(!HasField("visitors", reader) || reader.IsDBNull(reader.GetOrdinal("visitors")))
							SetNull(Fields.Visitors);
						else
						{
							this.Visitors = (string)reader["visitors"];
                            UnsetNull(Fields.Visitors);
						}
						if(!HasField("song", reader) || reader.IsDBNull(reader.GetOrdinal("song")))
							SetNull(Fields.Song);
						else
						{
							this.Song = (long)reader["song"];
                            UnsetNull(Fields.Song);
						}
						if(!HasField("anticipated_price", reader) || reader.IsDBNull(reader.GetOrdinal("anticipated_price")))
							SetNull(Fields.Anticipated_price);
						else
						{
							this.Anticipated_price = (float)reader["anticipated_price"];
                            UnsetNull(Fields.Anticipated_price);
						}
						if(!HasField("score", reader) || reader.IsDBNull(reader.GetOrdinal("score")))
							SetNull(Fields.Score);
						else
						{
							this.Score = (float)reader["score"];
                            UnsetNull(Fields.Score);
						}
						if(!HasField("instruments", reader) || reader.IsDBNull(reader.GetOrdinal("instruments")))
							SetNull(Fields.Instruments);
						else
						{
							this.Instruments = (string)reader["instruments"];
                            UnsetNull(Fields.Instruments);
						}
						if(!HasField("difficulty", reader) || reader.IsDBNull(reader.GetOrdinal("difficulty")))
							SetNull(Fields.Difficulty);
						else
						{
							this.Difficulty = (long)reader["difficulty"];
                            UnsetNull(Fields.Difficulty);
						}
						if(!HasField("creation_date", reader) || reader.IsDBNull(reader.GetOrdinal("creation_date")))
							SetNull(Fields.Creation_date);
						else
						{
							this.Creation_date = (float)reader["creation_date"];
                            UnsetNull(Fields.Creation_date);
						}
						if(!HasField("init_subscribers", reader) || reader.IsDBNull(reader.GetOrdinal("init_subscribers")))
							SetNull(Fields.Init_subscribers);
						else
						{
							this.Init_subscribers = (long)reader["init_subscribers"];
                            UnsetNull(Fields.Init_subscribers);
						}
						if(!HasField("id_organizer", reader) || reader.IsDBNull(reader.GetOrdinal("id_organizer")))
							SetNull(Fields.Id_organizer);
						else
						{
							this.Id_organizer = (long)reader["id_organizer"];
                            UnsetNull(Fields.Id_organizer);
						}
						if(!HasField("recorded", reader) || reader.IsDBNull(reader.GetOrdinal("recorded")))
							SetNull(Fields.Recorded);
						else
						{
							this.Recorded = (long)reader["recorded"];
                            UnsetNull(Fields.Recorded);
						}
						if(!HasField("marketing_type", reader) || reader.IsDBNull(reader.GetOrdinal("marketing_type")))
							SetNull(Fields.Marketing_type);
						else
						{
							this.Marketing_type = (long)reader["marketing_type"];
                            UnsetNull(Fields.Marketing_type);
						}
						if(!HasField("score_to_beat", reader) || reader.IsDBNull(reader.GetOrdinal("score_to_beat")))
							SetNull(Fields.Score_to_beat);
						else
						{
							this.Score_to_beat = (long)reader["score_to_beat"];
                            UnsetNull(Fields.Score_to_beat);
						}
					}

					// Cleared after the loop, because every setter above raised it.
					_isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);

					}
					}
				} catch (Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
		
		/// <summary>
		/// Full-row load used by the id constructors; passing null selects "*".
		/// </summary>
		private void Get (long id)
		{
            this.Get (id, null);
		}

		/// <summary>
		/// Leaves _isDirty alone; it is only called alongside a setter or while loading.
		/// </summary>
		private void UnsetNull (Fields field)
		{
			_nullDictionary [field] = false;
		}

		/// <summary>
		/// Marks the object dirty so Save writes NULL, but leaves the property value as it is. For
		/// example, after Score = 3.5 and then SetNull(Fields.Score), Save sends NULL for score
		/// while Score still returns 3.5.
		/// </summary>
		public void SetNull (Fields field)
		{
			_isDirty = true;
			_nullDictionary [field] = true;
		}

		/// <summary>
		/// Reports the flag, not the value: a long field that was never assigned reads 0 but
		/// returns true here.
		/// </summary>
		public bool IsNull (Fields field)
		{
			return _nullDictionary [field];
		}

		/// <summary>
		/// Flags every data column null but keeps the in-memory values and Id's flag, then points
		/// the update key at the current _id.
		/// </summary>
		private void ResetToDefault()
		{
                    _nullDictionary[Fields.Min_players] = true;
                    _nullDictionary[Fields.Players] = true;
                    _nullDictionary[Fields.Visitors] = true;
                    _nullDictionary[Fields.Song] = true;
                    _nullDictionary[Fields.Anticipated_price] = true;
                    _nullDictionary[Fields.Score] = true;
                    _nullDictionary[Fields.Instruments] = true;
                    _nullDictionary[Fields.Difficulty] = true;
                    _nullDictionary[Fields.Creation_date] = true;
                    _nullDictionary[Fields.Init_subscribers] = true;
                    _nullDictionary[Fields.Id_organizer] = true;
                    _nullDictionary[Fields.Recorded] = true;
                    _nullDictionary[Fields.Marketing_type] = true;
                    _nullDictionary[Fields.Score_to_beat] = true;
                            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Removes the row for the current _id, then resets. With _isUpdate false a later Save
		/// inserts a new row, but _isDirty is false, so nothing happens until a setter or SetNull
		/// runs. Any column not assigned again then goes out as NULL.
		/// </summary>
		public void Delete()
		{
			// _id is a long and is concatenated as digits.
			string sql = @"DELETE FROM [concert_data] WHERE [id]=" + _id;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				try {
					cmd.ExecuteNonQuery();
				} catch (Exception e) {
					throw new Exception ("SQL: " + cmd.CommandText, e);
				}
			}
			// Reached only if the DELETE succeeded, since a failure throws above.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		public void Save()
		{
			this.Save(false);
		}
		
		/// <summary>
		/// Checks run in this order: nothing dirty means no work, read-only without forceSave
		/// throws ReadOnlyException, and otherwise _isUpdate picks INSERT or UPDATE. Forcing a
		/// partially loaded object writes NULL for every column that was never loaded, because
		/// those flags stayed true.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
				return;

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("concert_data is in a read-only state because only partial fields have been loaded!");

			if(!_isUpdate)
			{
				// Both statements run in one command. ExecuteScalar returns the first column of
				// the first row, which is the rowid SQLite assigned by the trailing SELECT.
				string sql = @"INSERT INTO [concert_data] ([anticipated_price],[creation_date],[difficulty],[id_organizer],[init_subscribers],[instruments],[marketing_type],[min_players],[players],[recorded],[score],[score_to_beat],[song],[visitors]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try {
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.Text;
						cmd.CommandText = sql;
						// Parameters follow the alphabetical column order @val1 to @val14. A set
						// null flag sends DBNull regardless of the backing field; otherwise the
						// backing field is sent.
						cmd.Parameters.Add (IsNull(Fields.Anticipated_price) ? new SqliteParameter("@val1",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Single){Value	= _anticipated_price});
						cmd.Parameters.Add (IsNull(Fields.Creation_date) ? new SqliteParameter("@val2",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2",DbType.Single){Value	= _creation_date});
						cmd.Parameters.Add (IsNull(Fields.Difficulty) ? new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Int64){Value	= _difficulty});
						cmd.Parameters.Add (IsNull(Fields.Id_organizer) ? new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Int64){Value	= _id_organizer});
						cmd.Parameters.Add (IsNull(Fields.Init_subscribers) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value	= _init_subscribers});
						cmd.Parameters.Add (IsNull(Fields.Instruments) ? new SqliteParameter("@val6",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val6",DbType.String){Value = _instruments});
						cmd.Parameters.Add (IsNull(Fields.Marketing_type) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value	= _marketing_type});
						cmd.Parameters.Add (IsNull(Fields.Min_players) ? new SqliteParameter("@val8",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8",DbType.Int64){Value	= _min_players});
						cmd.Parameters.Add (IsNull(Fields.Players) ? new SqliteParameter("@val9",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9",DbType.String){Value = _players});
						cmd.Parameters.Add (IsNull(Fields.Recorded) ? new SqliteParameter("@val10",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10",DbType.Int64){Value	= _recorded});
						cmd.Parameters.Add (IsNull(Fields.Score) ? new SqliteParameter("@val11",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11",DbType.Single){Value	= _score});
						cmd.Parameters.Add (IsNull(Fields.Score_to_beat) ? new SqliteParameter("@val12",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12",DbType.Int64){Value	= _score_to_beat});
						cmd.Parameters.Add (IsNull(Fields.Song) ? new SqliteParameter("@val13",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value	= _song});
						cmd.Parameters.Add (IsNull(Fields.Visitors) ? new SqliteParameter("@val14",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val14",DbType.String){Value = _visitors});

						object result = cmd.ExecuteScalar();
						// Assigned to the field rather than to Id, so the dirty flag is not raised
						// again. From here the object is treated as an existing row.
						_id = (long)result;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception e) {

						// The error text decides the path. A message containing "is full" is
						// passed to SqliteDatabase.HandleDiskFullException, and unless that
						// throws, Save returns with _isUpdate and _isDirty unchanged. Any other
						// error is wrapped with the SQL text.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception ("SQL: " + cmd.CommandText, e);
						}
					}
				}
			} else {
				// Writes all fourteen data columns, never id, and finds the row by @val15.
				string sql = @"UPDATE [concert_data] SET [anticipated_price]=@val1,[creation_date]=@val2,[difficulty]=@val3,[id_organizer]=@val4,[init_subscribers]=@val5,[instruments]=@val6,[marketing_type]=@val7,[min_players]=@val8,[players]=@val9,[recorded]=@val10,[score]=@val11,[score_to_beat]=@val12,[song]=@val13,[visitors]=@val14 WHERE id=@val15";
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				// Created outside a using block; the finally below disposes it.
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					cmd.CommandText = sql;
					cmd.Parameters.Add (IsNull(Fields.Anticipated_price) ? new SqliteParameter("@val1",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Single){Value	= _anticipated_price});
					cmd.Parameters.Add (IsNull(Fields.Creation_date) ? new SqliteParameter("@val2",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2",DbType.Single){Value	= _creation_date});
					cmd.Parameters.Add (IsNull(Fields.Difficulty) ? new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Int64){Value	= _difficulty});
					cmd.Parameters.Add (IsNull(Fields.Id_organizer) ? new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Int64){Value	= _id_organizer});
					cmd.Parameters.Add (IsNull(Fields.Init_subscribers) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value	= _init_subscribers});
					cmd.Parameters.Add (IsNull(Fields.Instruments) ? new SqliteParameter("@val6",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val6",DbType.String){Value = _instruments});
					cmd.Parameters.Add (IsNull(Fields.Marketing_type) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value	= _marketing_type});
					cmd.Parameters.Add (IsNull(Fields.Min_players) ? new SqliteParameter("@val8",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8",DbType.Int64){Value	= _min_players});
					cmd.Parameters.Add (IsNull(Fields.Players) ? new SqliteParameter("@val9",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9",DbType.String){Value = _players});
					cmd.Parameters.Add (IsNull(Fields.Recorded) ? new SqliteParameter("@val10",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10",DbType.Int64){Value	= _recorded});
					cmd.Parameters.Add (IsNull(Fields.Score) ? new SqliteParameter("@val11",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11",DbType.Single){Value	= _score});
					cmd.Parameters.Add (IsNull(Fields.Score_to_beat) ? new SqliteParameter("@val12",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12",DbType.Int64){Value	= _score_to_beat});
					cmd.Parameters.Add (IsNull(Fields.Song) ? new SqliteParameter("@val13",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value	= _song});
					cmd.Parameters.Add (IsNull(Fields.Visitors) ? new SqliteParameter("@val14",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val14",DbType.String){Value = _visitors});
					// The row is matched on the key recorded at load or last save, not on the
					// current _id.
					cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);

					// Checked before the write. With concurrency on, IsDataEqual compares the
					// stored image with a fresh one, and a mismatch throws OutOfSyncException. The
					// outer try has no catch, so that exception reaches the caller unwrapped and
					// nothing is written.
					if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException("concert_data: Row is out of sync with database! Changes not written to database!");

					try {
						cmd.ExecuteNonQuery();
						// After a successful write the state matches a fresh load: key recorded,
						// clean, and a new image taken if concurrency is on.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception e) {

						// Same disk-full routing as in the INSERT branch.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception ("SQL: " + cmd.CommandText, e);
						}
					}
				}
				finally
				{
					if(cmd != null)
					{
						cmd.Dispose();
					}
				}
			}
		}
		#endregion

		#region StaticMethods

		/// <summary>
		/// Every row and column as a DataTable; each DataRow can feed the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll ()
		{
			return GetBySqlStatement(@"SELECT * FROM [concert_data]");
		}
		
		internal static DataTable GetBySqlStatement (string sql, params object[] sqlParams)
		{
			// count is the argument's index, while paramNum numbers only the string arguments. For
			// example, (5, "a", "b") turns {0} into 5, {1} into @val1 and {2} into @val2.
			int count = 0;
			int paramNum = 1;
			Dictionary<string,string> dict = new Dictionary<string, string>();
			foreach (object param in sqlParams) {
				if(param is string){
					// The quoted form is replaced first so that no quotes are left around the
					// parameter name.
					sql = sql.Replace ("'{" + count + "}'", "@val" + paramNum);
					sql = sql.Replace ("{" + count + "}", "@val" + paramNum);
					dict.Add("@val" + paramNum, (string)param);
					paramNum++;
				}
				else
					sql = sql.Replace ("{" + count + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				count++;
			}
			// As a static method it has no instance connection string, so it fetches its own.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				foreach(KeyValuePair<string,string> kvp in dict)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try {
					using (SqliteDataAdapter adapt = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()) {
							adapt.SelectCommand = cmd;
							adapt.Fill (ds);

							// Returns the first table; if the adapter produced none, the method
							// falls through and returns null.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				} catch (Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			return null;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Concatenates each field's bytes in a fixed order, from Id through Score_to_beat, reading
		/// through the virtual properties. Nine longs at 8 bytes each and three floats at 4 bytes
		/// each give 84 bytes. Each non-null string adds BinaryWriter's length prefix plus its
		/// UTF-8 bytes, so "ab" adds 3, and a null string adds nothing.
		/// </summary>
		private byte[] GetSerializedObject(Concert_data cls)
		{
			byte[] b1 = ObjectToByteArray(cls.Id);
			byte[] b2 = ObjectToByteArray(cls.Min_players);
			byte[] b3 = ObjectToByteArray(cls.Players);
			byte[] b4 = ObjectToByteArray(cls.Visitors);
			byte[] b5 = ObjectToByteArray(cls.Song);
			byte[] b6 = ObjectToByteArray(cls.Anticipated_price);
			byte[] b7 = ObjectToByteArray(cls.Score);
			byte[] b8 = ObjectToByteArray(cls.Instruments);
			byte[] b9 = ObjectToByteArray(cls.Difficulty);
			byte[] b10 = ObjectToByteArray(cls.Creation_date);
			byte[] b11 = ObjectToByteArray(cls.Init_subscribers);
			byte[] b12 = ObjectToByteArray(cls.Id_organizer);
			byte[] b13 = ObjectToByteArray(cls.Recorded);
			byte[] b14 = ObjectToByteArray(cls.Marketing_type);
			byte[] b15 = ObjectToByteArray(cls.Score_to_beat);
			// Total length of all parts; each copy below starts at the sum of the lengths before
			// it.
			byte[] ret = new byte[b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length + b15.Length];

			System.Array.Copy(b1, 0, ret, 0, b1.Length);
			System.Array.Copy(b2, 0, ret, 0 + b1.Length, b2.Length);
			System.Array.Copy(b3, 0, ret, 0 + b1.Length + b2.Length, b3.Length);
			System.Array.Copy(b4, 0, ret, 0 + b1.Length + b2.Length + b3.Length, b4.Length);
			System.Array.Copy(b5, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length, b5.Length);
			System.Array.Copy(b6, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length, b6.Length);
			System.Array.Copy(b7, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length, b7.Length);
			System.Array.Copy(b8, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length, b8.Length);
			System.Array.Copy(b9, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length, b9.Length);
			System.Array.Copy(b10, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length, b10.Length);
			System.Array.Copy(b11, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length, b11.Length);
			System.Array.Copy(b12, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length, b12.Length);
			System.Array.Copy(b13, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length, b13.Length);
			System.Array.Copy(b14, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length, b14.Length);
			System.Array.Copy(b15, 0, ret, 0 + b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length + b9.Length + b10.Length + b11.Length + b12.Length + b13.Length + b14.Length, b15.Length);
			return ret;
		}
		
		/// <summary>
		/// Serializes a DAO.Concert_data built from the current Id and compares it with the stored
		/// image, first by length and then byte by byte. For example, if players changed from "ab"
		/// to "abc" in the table, the images differ in length by one byte and the method returns
		/// false.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Uses this.Id rather than _oldPrimaryKeyValue to choose the row to compare against.
			DAO.Concert_data newMe = new DAO.Concert_data (this.Id);

			var byteArray1 = this._concurrencyArray;
			var byteArray2 = GetSerializedObject(newMe);

			if (byteArray1.Length != byteArray2.Length) return false;

			for (int i = 0; i < byteArray1.Length; i++)
			{
				if (byteArray1[i] != byteArray2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns an empty array for null. A boxed long becomes 8 bytes and a boxed float 4 bytes;
		/// anything else is written as its ToString text with BinaryWriter's length prefix.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
			return new byte[0];
			
			using (MemoryStream ms = new MemoryStream())
			using (BinaryWriter bw = new BinaryWriter(ms))
			{
				if (obj is long)
					bw.Write((long)obj);
				else if (obj is float)
					bw.Write((float)obj);
				else
					bw.Write(obj.ToString());
				// Flushes the writer before reading the stream, so that no buffered bytes are left
				// out of the array.
				bw.Flush();
				return ms.ToArray();
			}
		}
		#endregion
	}
}
