/*
 * Maps rows of the situation_card SQLite table onto an abstract record object that subclasses
 * construct, load, edit and persist. Each constructor first builds per-instance null flags and
 * column-name maps, then loads a row by id through Get, copies one from a DataRow through Fill, or
 * starts empty for an insert. Property setters mark the object dirty and clear that field's null
 * flag; Save then issues an INSERT when no row is bound yet, or an UPDATE keyed by the id captured
 * at load time, and Delete removes the row and returns the object to insert mode. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of all values is taken after
 * each load or save and compared with a fresh read of the row before any UPDATE. Static helpers
 * return whole tables, either unfiltered or from SQL with placeholder substitution.
 */
namespace DAOData
{
	using System;
	using System.Data;
	using System.Data.Common;
	using Mono.Data.Sqlite;
	using ConcurrencyOptions = DAO.Situation_card.ConcurrencyOptions;
	/// <summary>
	/// The situation_card_base class.
	/// </summary>
	[Serializable]
	public abstract class Situation_card
	{
		#region Table Metadata
		protected const string LayerGenTableName = "situation_card";
		/// <summary>
		/// Bracket-delimited table name spliced into the INSERT and UPDATE text built in Save.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[situation_card]";
		private const string LayerGenFieldNames = "[channel],[channel_type_filter],[emotion_bad],[emotion_good],[min_user_level],[section],[skill_improve],[skill_value],[title],[video_type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		/// <summary>
		/// Column name read back by Get to fill Id; Get also places it in every select list it
		/// builds, so this column is always present in the reader.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion

		#region Private Members
		/// <summary>
		/// Stays 0 until a row is loaded, filled from a DataRow, or inserted, where Save stores the
		/// id returned by last_insert_rowid().
		/// </summary>
		private long _id;
		private long _video_type;
		private string _title;
		private long _section;
		private long _channel;
		private long _channel_type_filter;
		private long _min_user_level;
		private long _skill_improve;
		private long _skill_value;
		private long _emotion_good;
		private long _emotion_bad;
		/// <summary>
		/// Set by every property setter and by SetNull; Save returns without touching the database
		/// while this is false, so a load must clear it after its setters have run.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Evaluated once per instance when the field initialiser runs, before any constructor
		/// body, and copied into _connectionString for all later commands.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		#region Parameterless Constructor
		/// <summary>
		/// Insert-mode constructor: _isUpdate is false, so the first Save writes a new row instead
		/// of updating one.
		/// </summary>
		protected Situation_card ()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Every field starts flagged null, so an insert writes DBNull for any column whose
			// property was never set, even though the long backing fields hold 0.
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			// Translates each Fields value to its column name; Fill and the partial select in Get
			// depend on it, so it must be built before either is called.
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};
			// _id is still 0 here, so an object created this way has no key to update until Save
			// inserts it.
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Limited Constructor

		/// <summary>
		/// Loads the row with the given id immediately; a missing row makes Get throw, so
		/// construction fails instead of yielding an empty object.
		/// </summary>
		protected Situation_card (long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			// Must follow both dictionary initialisers because Get calls UnsetNull and SetNull,
			// which index _nullDictionary. After Get, _id holds the loaded key and is recorded as
			// the key for later UPDATEs.
			Get(id);
			_oldPrimaryKeyValue = _id;

		}
		#endregion

		#region Fields Limited Constructor

		/// <summary>
		/// Partial load: only the listed columns plus id are selected, and every other field is
		/// flagged null.
		/// </summary>
		protected Situation_card (long id, System.Collections.Generic.List<DAO.Situation_card.Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty field list marks the object read-only, so Save throws unless forceSave
			// is passed; a null or empty list selects every column and leaves the object writable.
			_isReadOnly = (fields != null && fields.Count != 0) ? true : false;

			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			// For example, fields { Title, Section } produces the select list
			// [id],[title],[section], so Video_type and the rest end up flagged null.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region DataRow Constructor

		/// <summary>
		/// Wraps an existing DataRow, for example one from GetAll, without querying the database;
		/// _isDirty is deliberately left unset until after Fill.
		/// </summary>
		protected Situation_card (DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			// Fill assigns through the property setters, which set _isDirty, so it is cleared
			// afterwards to mark the freshly copied row as unchanged.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Parameterless Constructor with Concurrency

		/// <summary>
		/// Same as the parameterless constructor except for the concurrency mode, which is readonly
		/// and can only be chosen here. A snapshot is first taken when Save inserts the row.
		/// </summary>
		protected Situation_card (ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Limited Constructor with Concurrency

		/// <summary>
		/// Loads by id like the plain id constructor; with a mode other than Ignore, Get also
		/// records the concurrency snapshot.
		/// </summary>
		protected Situation_card (long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			Get(id);
			_oldPrimaryKeyValue = _id;

		}
		#endregion

		#region Fields Limited Constructor with Concurrency

		/// <summary>
		/// Partial load with a concurrency mode; the read-only rule from the field list applies
		/// unchanged.
		/// </summary>
		protected Situation_card (long id, System.Collections.Generic.List<DAO.Situation_card.Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count != 0) ? true : false;

			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region DataRow Constructor with Concurrency

		/// <summary>
		/// DataRow copy with a concurrency mode; Fill records the snapshot when the mode is not
		/// Ignore.
		/// </summary>
		protected Situation_card (DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool>
			{ { DAO.Situation_card.Fields.Id, true },
			{ DAO.Situation_card.Fields.Video_type, true },
			{ DAO.Situation_card.Fields.Title, true },
			{ DAO.Situation_card.Fields.Section, true },
			{ DAO.Situation_card.Fields.Channel, true },
			{ DAO.Situation_card.Fields.Channel_type_filter, true },
			{ DAO.Situation_card.Fields.Min_user_level, true },
			{ DAO.Situation_card.Fields.Skill_improve, true },
			{ DAO.Situation_card.Fields.Skill_value, true },
			{ DAO.Situation_card.Fields.Emotion_good, true },
			{ DAO.Situation_card.Fields.Emotion_bad, true }};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string>
			{ { DAO.Situation_card.Fields.Id, "id" },
			{ DAO.Situation_card.Fields.Video_type, "video_type" },
			{ DAO.Situation_card.Fields.Title, "title" },
			{ DAO.Situation_card.Fields.Section, "section" },
			{ DAO.Situation_card.Fields.Channel, "channel" },
			{ DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter" },
			{ DAO.Situation_card.Fields.Min_user_level, "min_user_level" },
			{ DAO.Situation_card.Fields.Skill_improve, "skill_improve" },
			{ DAO.Situation_card.Fields.Skill_value, "skill_value" },
			{ DAO.Situation_card.Fields.Emotion_good, "emotion_good" },
			{ DAO.Situation_card.Fields.Emotion_bad, "emotion_bad" }};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot rebind the key. Changing it in a
		/// subclass does not retarget UPDATE, which uses _oldPrimaryKeyValue, although Delete uses
		/// the new value.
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

		/// <summary>
		/// The same pattern holds for every long property: store the value, mark the object dirty
		/// and clear the null flag. Assigning 0 therefore writes 0, not NULL.
		/// </summary>
		public virtual long Video_type
		{
			get
			{
				return _video_type;
			}

			set
			{
				_video_type = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Video_type);
			}
		}

		/// <summary>
		/// The only nullable-by-value property: assigning null flags the field null so Save sends
		/// DBNull, and any other string, including an empty one, clears the flag.
		/// </summary>
		public virtual string Title
		{
			get
			{
				return _title;
			}

			set
			{
				_title = value;
				_isDirty = true;
				if (value == null)
				{
					SetNull(DAO.Situation_card.Fields.Title);
				}
				else
				{
					UnsetNull(DAO.Situation_card.Fields.Title);
				}
			}
		}

		public virtual long Section
		{
			get
			{
				return _section;
			}

			set
			{
				_section = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Section);
			}
		}

		public virtual long Channel
		{
			get
			{
				return _channel;
			}

			set
			{
				_channel = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Channel);
			}
		}

		public virtual long Channel_type_filter
		{
			get
			{
				return _channel_type_filter;
			}

			set
			{
				_channel_type_filter = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
			}
		}

		public virtual long Min_user_level
		{
			get
			{
				return _min_user_level;
			}

			set
			{
				_min_user_level = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Min_user_level);
			}
		}

		public virtual long Skill_improve
		{
			get
			{
				return _skill_improve;
			}

			set
			{
				_skill_improve = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Skill_improve);
			}
		}

		public virtual long Skill_value
		{
			get
			{
				return _skill_value;
			}

			set
			{
				_skill_value = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Skill_value);
			}
		}

		public virtual long Emotion_good
		{
			get
			{
				return _emotion_good;
			}

			set
			{
				_emotion_good = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Emotion_good);
			}
		}

		public virtual long Emotion_bad
		{
			get
			{
				return _emotion_bad;
			}

			set
			{
				_emotion_bad = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
			}
		}

		#endregion

		#region Public Methods


		/// <summary>
		/// Copies one DataRow into the object field by field. A column that is present but DBNull
		/// is flagged null and the property keeps its previous value. A column missing from the
		/// row's table is flagged null and also makes the whole object read-only, because saving it
		/// would overwrite that column with NULL.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Id]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Id);
				}
				else
				{
					// A direct unbox, so the column must hold a boxed long (Int64). A boxed int or
					// a string in this column throws InvalidCastException instead of converting.
					this.Id = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Id]];
					UnsetNull(DAO.Situation_card.Fields.Id);
				}
			}
			else
			{
				// A row from a projection that omits any one of the eleven columns lands here,
				// after which Save needs forceSave.
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Video_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Video_type]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Video_type);
				}
				else
				{
					this.Video_type = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Video_type]];
					UnsetNull(DAO.Situation_card.Fields.Video_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Video_type);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Title], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Title]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Title);
				}
				else
				{
					this.Title = (string)dr[_internalNameDictionary[DAO.Situation_card.Fields.Title]];
					UnsetNull(DAO.Situation_card.Fields.Title);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Title);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Section], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Section]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Section);
				}
				else
				{
					this.Section = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Section]];
					UnsetNull(DAO.Situation_card.Fields.Section);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Section);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Channel], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Channel);
				}
				else
				{
					this.Channel = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel]];
					UnsetNull(DAO.Situation_card.Fields.Channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Channel);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Channel_type_filter);
				}
				else
				{
					this.Channel_type_filter = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter]];
					UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Channel_type_filter);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Min_user_level);
				}
				else
				{
					this.Min_user_level = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level]];
					UnsetNull(DAO.Situation_card.Fields.Min_user_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Min_user_level);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Skill_improve);
				}
				else
				{
					this.Skill_improve = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve]];
					UnsetNull(DAO.Situation_card.Fields.Skill_improve);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Skill_improve);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Skill_value], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_value]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Skill_value);
				}
				else
				{
					this.Skill_value = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_value]];
					UnsetNull(DAO.Situation_card.Fields.Skill_value);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Skill_value);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Emotion_good);
				}
				else
				{
					this.Emotion_good = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good]];
					UnsetNull(DAO.Situation_card.Fields.Emotion_good);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Emotion_good);
			}
			if (HasField(_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad], dr))
			{
				if (dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad]] == System.DBNull.Value)
				{
					SetNull(DAO.Situation_card.Fields.Emotion_bad);
				}
				else
				{
					this.Emotion_bad = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad]];
					UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Emotion_bad);
			}
			// Records the loaded values as the baseline that IsDataEqual later compares with the
			// database before an UPDATE.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}


		/// <summary>
		/// Linear scan of the reader's column names using case-sensitive string equality; it
		/// returns false for a reader with no columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Checks the row's owning table schema, not the row's values, so a column that is present
		/// but DBNull still counts as present.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Loads the row with the given id, either all columns or id plus the requested ones, and
		/// copies the values into the properties. It is the shared loader for every id-based
		/// constructor and for IsDataEqual through a new instance.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<DAO.Situation_card.Fields> fields)
		{
			// Starts with the key column so Id can always be read; a null or empty list swaps this
			// for * instead.
			string selectFields = "[id],";
			if (fields == null || fields.Count == 0)
			{
				selectFields = "*";
			}
			else
			{
				foreach (DAO.Situation_card.Fields field in fields)
				{
					selectFields += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the comma left after the last appended column.
				selectFields = selectFields.TrimEnd(',');
			}

			// For example, id 42 with no field list produces SELECT * FROM [situation_card] WHERE
			// id=42.
			string sql = "SELECT " + selectFields + " FROM [situation_card] WHERE id=" + id.ToString();

			// The connection comes from the shared provider and is not disposed here; only the
			// command and reader are scoped to this call.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// Raised inside the try, so callers receive it as the inner exception of
						// the generic Exception thrown by the catch below.
						if (!dr.HasRows)
						{
							throw new DAO.RowNotFoundException("situation_card: Could not find row with id of " + id.ToString());
						}
						while (dr.Read())
						{
							// Read unconditionally because the select list always contains id.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Situation_card.Fields.Id);
							// A column that was not selected and a column holding NULL are handled
							// alike: both are flagged null, so a partial load cannot tell them
							// apart.
							if (HasField("video_type", dr) && !dr.IsDBNull(dr.GetOrdinal("video_type")))
							{
								Video_type = (long)dr["video_type"];
								UnsetNull(DAO.Situation_card.Fields.Video_type);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Video_type);
							}
							if (HasField("title", dr) && !dr.IsDBNull(dr.GetOrdinal("title")))
							{
								Title = (string)dr["title"];
								UnsetNull(DAO.Situation_card.Fields.Title);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Title);
							}
							if (HasField("section", dr) && !dr.IsDBNull(dr.GetOrdinal("section")))
							{
								Section = (long)dr["section"];
								UnsetNull(DAO.Situation_card.Fields.Section);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Section);
							}
							if (HasField("channel", dr) && !dr.IsDBNull(dr.GetOrdinal("channel")))
							{
								Channel = (long)dr["channel"];
								UnsetNull(DAO.Situation_card.Fields.Channel);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Channel);
							}
							if (HasField("channel_type_filter", dr) && !dr.IsDBNull(dr.GetOrdinal("channel_type_filter")))
							{
								Channel_type_filter = (long)dr["channel_type_filter"];
								UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Channel_type_filter);
							}
							if (HasField("min_user_level", dr) && !dr.IsDBNull(dr.GetOrdinal("min_user_level")))
							{
								Min_user_level = (long)dr["min_user_level"];
								UnsetNull(DAO.Situation_card.Fields.Min_user_level);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Min_user_level);
							}
							if (HasField("skill_improve", dr) && !dr.IsDBNull(dr.GetOrdinal("skill_improve")))
							{
								Skill_improve = (long)dr["skill_improve"];
								UnsetNull(DAO.Situation_card.Fields.Skill_improve);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Skill_improve);
							}
							if (HasField("skill_value", dr) && !dr.IsDBNull(dr.GetOrdinal("skill_value")))
							{
								Skill_value = (long)dr["skill_value"];
								UnsetNull(DAO.Situation_card.Fields.Skill_value);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Skill_value);
							}
							if (HasField("emotion_good", dr) && !dr.IsDBNull(dr.GetOrdinal("emotion_good")))
							{
								Emotion_good = (long)dr["emotion_good"];
								UnsetNull(DAO.Situation_card.Fields.Emotion_good);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Emotion_good);
							}
							if (HasField("emotion_bad", dr) && !dr.IsDBNull(dr.GetOrdinal("emotion_bad")))
							{
								Emotion_bad = (long)dr["emotion_bad"];
								UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
							}
							else
							{
								SetNull(DAO.Situation_card.Fields.Emotion_bad);
							}
						}
						// The setters and SetNull calls in the loop set _isDirty, so it is cleared
						// here; without this a freshly loaded object would be written back on the
						// next Save.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception e)
				{
					// Every failure, including RowNotFoundException, is rethrown with the SQL text
					// in the message and the original as the inner exception.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Full-row load used by the id constructors.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}
		/// <summary>
		/// Clears the null flag without marking the object dirty; callers pair it with a setter,
		/// which already sets _isDirty.
		/// </summary>
		private void UnsetNull(DAO.Situation_card.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the field null for the next Save and sets _isDirty, so calling it on a loaded
		/// object schedules an UPDATE that writes NULL to that column.
		/// </summary>
		public void SetNull(DAO.Situation_card.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		/// <summary>
		/// Reports the flag only; the property still returns its stored value, for example 0 for a
		/// long field that was never loaded.
		/// </summary>
		public bool IsNull(DAO.Situation_card.Fields field)
		{
			return _nullDictionary[field];
		}
		/// <summary>
		/// Flags every non-key field null and records the current _id as the old key. Property
		/// values are left as they were, so the getters still return the deleted row's data.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Situation_card.Fields.Video_type] = true;
			_nullDictionary[DAO.Situation_card.Fields.Title] = true;
			_nullDictionary[DAO.Situation_card.Fields.Section] = true;
			_nullDictionary[DAO.Situation_card.Fields.Channel] = true;
			_nullDictionary[DAO.Situation_card.Fields.Channel_type_filter] = true;
			_nullDictionary[DAO.Situation_card.Fields.Min_user_level] = true;
			_nullDictionary[DAO.Situation_card.Fields.Skill_improve] = true;
			_nullDictionary[DAO.Situation_card.Fields.Skill_value] = true;
			_nullDictionary[DAO.Situation_card.Fields.Emotion_good] = true;
			_nullDictionary[DAO.Situation_card.Fields.Emotion_bad] = true;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Removes the row from the database and returns the object to insert mode, so a later Save
		/// creates a new row instead of updating the deleted one.
		/// </summary>
		public void Delete()
		{
			// Keyed by the current _id, not _oldPrimaryKeyValue.
			string sql = "DELETE FROM [situation_card] WHERE [id]=" + _id;

			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// After this, _isDirty is false, so Save does nothing until some property is assigned.
			// The resulting INSERT then writes only the assigned fields and NULL for the rest.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;

		}
		/// <summary>
		/// Normal save that refuses to write a read-only (partially loaded) object.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		/// <summary>
		/// Writes pending changes: an INSERT when _isUpdate is false, otherwise an UPDATE.
		/// forceSave only bypasses the read-only check, not the dirty check.
		/// </summary>
		public void Save(bool forceSave)
		{
			// An unchanged object costs no query, even with forceSave set.
			if (!_isDirty) { return; }
			// Passing true writes all ten columns even after a partial load, so unselected columns
			// are written as NULL because their null flags are set.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("situation_card is in a read-only state because only partial fields have been loaded!");
			}
			else
			{
				// Insert path, taken for objects built without an id or after Delete.
				if (!_isUpdate)
				{
					SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
					using (SqliteCommand cmd = new SqliteCommand())
					{
						try
						{

							cmd.Connection = cn;
							cmd.CommandType = CommandType.Text;
							// Two statements run in one command; ExecuteScalar below returns the
							// first column of the first row of the result, which is the id SQLite
							// just assigned.
							cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited +
							" (" + LayerGenFieldNames + ")" +
							" VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
							// Each parameter is sent as DBNull when its field is flagged null,
							// otherwise as the backing field. The @valN order follows the
							// alphabetical column list, not the property order.
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Channel)) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _channel });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Channel_type_filter)) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _channel_type_filter });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Emotion_bad)) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _emotion_bad });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Emotion_good)) ? new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _emotion_good });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Min_user_level)) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _min_user_level });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Section)) ? new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _section });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Skill_improve)) ? new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _skill_improve });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Skill_value)) ? new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = _skill_value });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Title)) ? new SqliteParameter("@val9", System.Data.DbType.String) { Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.String) { Value = _title });
							cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Video_type)) ? new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _video_type });

							// Storing the new id and switching _isUpdate to true means the next
							// Save of this object updates the inserted row.
							object id = cmd.ExecuteScalar();
							_id = (long)id;
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
							if (_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
						catch (Exception e)
						{
							// Errors whose message contains "is full" go to the shared disk-full
							// handler and are not rethrown from here; every other error is wrapped
							// with the SQL text.
							if (e.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)e);
							}
							else
							{
								throw new Exception("SQL: " + cmd.CommandText, e);
							}
						}
					}
				}
				else
				{
					// Update path: all ten non-key columns are rewritten every time, not only the
					// ones that changed.
					SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
					using (SqliteCommand cmd = new SqliteCommand())
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [channel]=@val1,[channel_type_filter]=@val2,[emotion_bad]=@val3,[emotion_good]=@val4,[min_user_level]=@val5,[section]=@val6,[skill_improve]=@val7,[skill_value]=@val8,[title]=@val9,[video_type]=@val10" + " WHERE id=@val11";
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Channel)) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _channel });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Channel_type_filter)) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _channel_type_filter });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Emotion_bad)) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _emotion_bad });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Emotion_good)) ? new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _emotion_good });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Min_user_level)) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _min_user_level });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Section)) ? new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _section });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Skill_improve)) ? new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _skill_improve });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Skill_value)) ? new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = _skill_value });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Title)) ? new SqliteParameter("@val9", System.Data.DbType.String) { Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.String) { Value = _title });
						cmd.Parameters.Add((IsNull(DAO.Situation_card.Fields.Video_type)) ? new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _video_type });
						// The key is the id captured at load or last save, so the statement
						// targets the row this object was read from.
						cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
						// Runs before the statement, outside the try, so OutOfSyncException
						// reaches the caller unwrapped and nothing is written when another writer
						// has changed the row since the snapshot.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							if (!IsDataEqual())
							{
								throw new DAO.OutOfSyncException("situation_card: Row is out of sync with database! Changes not written to database!");
							}
						}

						try
						{
							cmd.ExecuteNonQuery();
							// Re-records the key and, below, a new snapshot, so the next UPDATE
							// compares against what was just written.
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
							if (_concurrency != ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
						catch (Exception e)
						{
							if (e.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)e);
							}
							else
							{
								throw new Exception("SQL: " + cmd.CommandText, e);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Public Static Methods
		/// <summary>
		/// Returns every row of the table as a DataTable, suitable for the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [situation_card]");
		}
		/// <summary>
		/// Runs a caller-supplied query in which {0}, {1}, … refer to sqlParams by index. String
		/// arguments become SQL parameters, other values are inlined as invariant-culture text, and
		/// the first result table is returned.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{

			// ii is the placeholder index of each argument; jj numbers only the string parameters.
			// For example, ("a", 5, "b") maps {0} to @val1, {1} to 5 and {2} to @val2.
			int ii = 0;
			int jj = 1;
			System.Collections.Generic.Dictionary<string, string> dict = new System.Collections.Generic.Dictionary<string, string>();
			foreach (object o in sqlParams)
			{
				// A quoted form '{n}' is replaced first so its quotes disappear with it. Otherwise
				// the parameter would be embedded in a string literal and not bound.
				if (o is string)
				{
					//If the o is a string, replace {0} and {'0'} with @val#, and add a key value pair to the dictionary.

					sql = sql.Replace("\'{" + ii + "}\'", "@val" + jj);
					sql = sql.Replace("{" + ii + "}", "@val" + jj);
					dict.Add("@val" + jj, (string)o);
					jj++;
				}
				else
				{
					// For example, 2.5 becomes 2.5 under any system culture, because the invariant
					// culture always uses a dot as the decimal separator.
					sql = sql.Replace("{" + ii + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				ii++;
			}
			// Static, so it reads the connection string directly instead of through an instance
			// field.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (System.Collections.Generic.KeyValuePair<string, string> kvp in dict)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				try
				{

					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// A statement that produces no result set, such as an UPDATE, leaves
							// the DataSet empty and falls through to return null.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			return null;
		}
		#endregion

		#region Concurrency

		#region Private Members
		/// <summary>
		/// False means the next Save inserts; true means it updates the row keyed by
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set by a non-empty field list or by a DataRow missing columns; Save throws while it is
		/// set unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of all property values taken after the last load or save; it is only set
		/// when concurrency is not Ignore, which is also the only case in which IsDataEqual reads
		/// it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		private readonly System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, bool> _nullDictionary;
		private readonly System.Collections.Generic.Dictionary<DAO.Situation_card.Fields, string> _internalNameDictionary;
		private readonly string _connectionString;
		/// <summary>
		/// Key of the row this object is bound to, used in the UPDATE's WHERE clause; 0 before the
		/// first load or insert.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Private Methods
		/// <summary>
		/// Concatenates the byte encodings of all eleven property values in a fixed order into one
		/// array that serves as a comparable fingerprint of the object.
		/// </summary>
		private byte[] GetSerializedObject(Situation_card cls)
		{
			byte[] hashArray;
			byte[] TCls1  = ObjectToByteArray(cls.Id);
			byte[] TCls2  = ObjectToByteArray(cls.Video_type);
			byte[] TCls3  = ObjectToByteArray(cls.Title);
			byte[] TCls4  = ObjectToByteArray(cls.Section);
			byte[] TCls5  = ObjectToByteArray(cls.Channel);
			byte[] TCls6  = ObjectToByteArray(cls.Channel_type_filter);
			byte[] TCls7  = ObjectToByteArray(cls.Min_user_level);
			byte[] TCls8  = ObjectToByteArray(cls.Skill_improve);
			byte[] TCls9  = ObjectToByteArray(cls.Skill_value);
			byte[] TCls10  = ObjectToByteArray(cls.Emotion_good);
			byte[] TCls11  = ObjectToByteArray(cls.Emotion_bad);
			// The total length is the sum of the parts. With ten long fields at 8 bytes each and
			// the title "Hi" at 3 bytes (a one-byte length prefix plus two characters), the result
			// is 83 bytes.
			hashArray = new byte[(TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length + TCls7.Length + TCls8.Length + TCls9.Length + TCls10.Length + TCls11.Length)];

			// Each part is copied at the running sum of the lengths before it: Id at 0, Video_type
			// at 8, Title at 16, and Section right after the title's bytes.
			Array.Copy(TCls1, 0, hashArray, 0, TCls1.Length);
			Array.Copy(TCls2, 0, hashArray, 0 + TCls1.Length, TCls2.Length);
			Array.Copy(TCls3, 0, hashArray, 0 + TCls1.Length + TCls2.Length, TCls3.Length);
			Array.Copy(TCls4, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length, TCls4.Length);
			Array.Copy(TCls5, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length, TCls5.Length);
			Array.Copy(TCls6, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length, TCls6.Length);
			Array.Copy(TCls7, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length, TCls7.Length);
			Array.Copy(TCls8, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length + TCls7.Length, TCls8.Length);
			Array.Copy(TCls9, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length + TCls7.Length + TCls8.Length, TCls9.Length);
			Array.Copy(TCls10, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length + TCls7.Length + TCls8.Length + TCls9.Length, TCls10.Length);
			Array.Copy(TCls11, 0, hashArray, 0 + TCls1.Length + TCls2.Length + TCls3.Length + TCls4.Length + TCls5.Length + TCls6.Length + TCls7.Length + TCls8.Length + TCls9.Length + TCls10.Length, TCls11.Length);

			return hashArray;
		}

		/// <summary>
		/// Re-reads the row by the current Id into a fresh instance and compares its fingerprint
		/// byte by byte with the stored snapshot. Any difference in any column, including the
		/// title's length, makes it return false.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Issues a full SELECT; if the row has been deleted, construction throws instead of
			// returning false.
			DAO.Situation_card cls = new DAO.Situation_card(this.Id);
			byte[] clsArray = _concurrencyArray;
			byte[] datasourceArray = GetSerializedObject(cls);
			// A length mismatch can only come from the title, since the long fields always encode
			// to 8 bytes each.
			if (clsArray.Length != datasourceArray.Length)
			{
				return false;
			}
			else
			{
				for (int i = 0; i < clsArray.Length; i++)
				{
					if (clsArray[i] != datasourceArray[i])
					{
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Encodes one value with BinaryWriter: a long as its 8-byte little-endian form, anything
		/// else as its ToString text with a length prefix in UTF-8. A null input yields zero bytes,
		/// so a null title contributes nothing to the fingerprint.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
				return new byte [0];
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
				{
					// The properties passed in are boxed longs or a string, so only this branch
					// and the string branch are reached from GetSerializedObject.
					if (obj is long)
					{
						bw.Write((long)obj);
					}
					else
					{
						bw.Write(obj.ToString());
					}
					// Flushes the writer before ToArray so the buffered bytes are in the stream
					// when it is copied out.
					bw.Flush();
					return ms.ToArray();
				}
			}
		}


		#endregion

		#endregion


	}
}
