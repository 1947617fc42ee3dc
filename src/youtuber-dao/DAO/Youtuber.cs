/*
 * Maps one row of the SQLite youtuber table onto an abstract object that subclasses build through
 * the protected constructors. An object is either loaded by id through Get, which selects all
 * columns or a chosen set, or copied from a DataRow through Fill. Public setters store the value,
 * mark the object dirty and clear that column's null flag. Save then writes all 31 data columns,
 * as an INSERT while _isUpdate is false or an UPDATE keyed on _oldPrimaryKeyValue once it is true,
 * and Delete removes the row and returns the object to insert mode. With a concurrency option
 * other than Ignore, each load and save stores a byte snapshot of all property values, and an
 * UPDATE first compares it with a snapshot of a newly constructed DAO.Youtuber for the same Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using Mono.Data.Sqlite;

using Fields = DAO.Youtuber.Fields;
using ConcurrencyOptions = DAO.Youtuber.ConcurrencyOptions;

namespace DAOData
{ 
	/// <summary>
	/// Serializable class Youtuber.
	/// </summary>
	[System.Serializable]
	public abstract class Youtuber
	{
		#region SQL

		/// <summary>
		/// Bare table name. The statements in this class spell [youtuber] out literally rather than
		/// reading this constant, so renaming the table means editing those strings as well.
		/// </summary>
		protected const string LayerGenTableName      = "youtuber";
		/// <summary>
		/// Bracketed form quotes the table name as an identifier in SQLite statements.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[youtuber]";
		
		private const string LayerGenFieldNames = "[acting],[cooking],[cooking_exp],[editing],[effects],[energy],[fashion],[fashion_exp],[followers],"
			+ "[gaming],[gaming_exp],[hunger],[id_savegame],[is_professional],[last_ranking_calculed],[life],[life_exp],[main_exp],[main_level],"
			+ "[motivation],[music],[music_exp],[name],[perk],[player_controlled],[scripting],[sex],[social_life],[sound],[talent_points],[voice_type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,"
			+ "@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31";

		/// <summary>
		/// Key column. Get always selects it and reads it without a presence check. The INSERT
		/// leaves it out and reads the new value back with last_insert_rowid().
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion SQL
	
		#region Members
		
		/// <summary>
		/// A field initializer runs for every instance before any constructor body. Each object
		/// therefore gets whatever Universal.GetConnectionString returns at the moment it is
		/// created.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Per-instance copy used by Get, Delete and Save. The static GetBySqlStatement cannot see
		/// it and calls Universal.GetConnectionString again on every call.
		/// </summary>
		private readonly string _connectionString;
		
		/// <summary>
		/// Backing fields hold the last value set or loaded. Whether a column is NULL is tracked
		/// separately in _nullDictionary, so a 0 here may stand for either 0 or NULL in the row.
		/// Check IsNull to tell the two apart.
		/// </summary>
		private long   _id;
		private long   _id_savegame;
		private string _name;
		private long   _player_controlled;
		private float  _energy;
		private float  _hunger;
		private float  _social_life;
		private float  _motivation;
		private float  _scripting;
		private float  _acting;
		private float  _sound;
		private float  _editing;
		private float  _effects;
		private long   _sex;
		private long   _followers;
		private long   _gaming;
		private long   _cooking;
		private long   _life;
		private long   _music;
		private long   _fashion;
		private float  _gaming_exp;
		private float  _cooking_exp;
		private float  _life_exp;
		private float  _music_exp;
		private float  _fashion_exp;
		private long   _perk;
		private float  _main_exp;
		private long   _main_level;
		private long   _is_professional;
		private long   _talent_points;
		private long   _last_ranking_calculed;
		private long   _voice_type;
		
		/// <summary>
		/// Chooses the Save path: false gives an INSERT, true an UPDATE. Constructors that load a
		/// row set it true, and so does a successful INSERT. Delete sets it back to false. It is
		/// protected, so subclasses can flip it as well.
		/// </summary>
		protected bool   _isUpdate;
		
		/// <summary>
		/// Set by every public setter, by the protected Id setter and by SetNull. Cleared after
		/// loads and after successful saves. When it is false, Save returns before doing any work.
		/// </summary>
		private bool   _isDirty;
		/// <summary>
		/// Turns true when only some columns were loaded, either from a non-empty field list or
		/// from a DataRow missing a column. Save then refuses to write unless forceSave is passed.
		/// Every save writes all 31 columns, and unloaded columns carry a null flag, so they would
		/// be written as NULL.
		/// </summary>
		private bool   _isReadOnly;
		
		// Concurrency properties
		private byte[]                       _concurrencyArray;
		/// <summary>
		/// Fixed in the constructor. Anything other than Ignore makes loads and saves store a
		/// snapshot in _concurrencyArray, and makes each UPDATE compare that snapshot against the
		/// database first.
		/// </summary>
		private readonly ConcurrencyOptions  _concurrency;
		
		// NULL handling
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
		                                         {
									{Fields.Id, true},
									{Fields.Id_savegame, true},
									{Fields.Name, true},
									{Fields.Player_controlled, true},
									{Fields.Energy, true},
									{Fields.Hunger, true},
									{Fields.Social_life, true},
									{Fields.Motivation, true},
									{Fields.Scripting, true},
									{Fields.Acting, true},
									{Fields.Sound, true},
									{Fields.Editing, true},
									{Fields.Effects, true},
									{Fields.Sex, true},
									{Fields.Followers, true},
									{Fields.Gaming, true},
									{Fields.Cooking, true},
									{Fields.Life, true},
									{Fields.Music, true},
									{Fields.Fashion, true},
									{Fields.Gaming_exp, true},
									{Fields.Cooking_exp, true},
									{Fields.Life_exp, true},
									{Fields.Music_exp, true},
									{Fields.Fashion_exp, true},
									{Fields.Perk, true},
									{Fields.Main_exp, true},
									{Fields.Main_level, true},
									{Fields.Is_professional, true},
									{Fields.Talent_points, true},
									{Fields.Last_ranking_calculed, true},
									{Fields.Voice_type, true},

		                                         	};

		// Name/Value lookups for the fields
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		                                         {
									{Fields.Id, LayerGenPrimaryKey},
									{Fields.Id_savegame, "id_savegame"},
									{Fields.Name, "name"},
									{Fields.Player_controlled, "player_controlled"},
									{Fields.Energy, "energy"},
									{Fields.Hunger, "hunger"},
									{Fields.Social_life, "social_life"},
									{Fields.Motivation, "motivation"},
									{Fields.Scripting, "scripting"},
									{Fields.Acting, "acting"},
									{Fields.Sound, "sound"},
									{Fields.Editing, "editing"},
									{Fields.Effects, "effects"},
									{Fields.Sex, "sex"},
									{Fields.Followers, "followers"},
									{Fields.Gaming, "gaming"},
									{Fields.Cooking, "cooking"},
									{Fields.Life, "life"},
									{Fields.Music, "music"},
									{Fields.Fashion, "fashion"},
									{Fields.Gaming_exp, "gaming_exp"},
									{Fields.Cooking_exp, "cooking_exp"},
									{Fields.Life_exp, "life_exp"},
									{Fields.Music_exp, "music_exp"},
									{Fields.Fashion_exp, "fashion_exp"},
									{Fields.Perk, "perk"},
									{Fields.Main_exp, "main_exp"},
									{Fields.Main_level, "main_level"},
									{Fields.Is_professional, "is_professional"},
									{Fields.Talent_points, "talent_points"},
									{Fields.Last_ranking_calculed, "last_ranking_calculed"},
									{Fields.Voice_type, "voice_type"},

		                                         	};
		
		/// <summary>
		/// The key the UPDATE's WHERE clause binds, kept apart from _id. Constructors, successful
		/// saves and ResetToDefault copy _id into it.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		#endregion Members
		
		#region Constructors

		/// <summary>
		/// Default constructor for class Youtuber.
		/// </summary>
		protected Youtuber()
		{
			// A new, unsaved object. Save will INSERT, but because _isDirty starts false, Save
			// does nothing until at least one property is set.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate    = false;
			_isDirty     = false;
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// _id is still 0 here. While _isUpdate is false only the INSERT path can run, and that
			// path replaces both _id and this key with the new row id.
			_oldPrimaryKeyValue = _id;
			
		}
		
		/// <summary>
		/// Constructor for class Youtuber which takes all required fields.
		/// </summary>
		/// <param name="id">value for id []</param>
		protected Youtuber(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// Set before Get so that the loaded object saves as an UPDATE of the row it came from.
			_isUpdate    = true;
			_isDirty     = false;
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Get object from database
			Get(id);
			// Copied after Get so the UPDATE targets the loaded id. If Get throws, the exception
			// leaves the constructor and no object is produced.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor for class Youtuber which takes all required fields, and an list of fields to retrieve.
		/// </summary>
		/// <param name="id">value for id []</param>
		protected Youtuber(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate    = true;
			_isDirty     = false;
			// A non-empty list loads only part of the row, so the object is read-only for a plain
			// Save. A null or empty list loads every column through SELECT * and leaves the object
			// writable. For example, fields {Name} gives read-only, while new List<Fields>() does
			// not.
			_isReadOnly  = fields != null && fields.Count > 0;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Get object from database
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor for class Youtuber which gets all data in a DataRow.
		/// </summary>
		/// <param name="dr">The row of data to fill this object with.</param>
		protected Youtuber(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate    = true;
			// Starts writable, but Fill turns read-only on if the row lacks any of the 32 columns
			// it looks for.
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Fill from DataRow
			Fill(dr);
			// Cleared only after Fill, because Fill assigns through the setters and each of them
			// sets the flag true. Moving this line above Fill would leave a freshly filled object
			// dirty.
			_isDirty     = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Default constructor for class Youtuber with a concurrency option.
		/// </summary>
		/// <param name="concurrency">the concurrency option for this object.</param>
		protected Youtuber(ConcurrencyOptions concurrency)
		{
			// Same as the default constructor apart from the concurrency option. No snapshot
			// exists until the first load or INSERT stores one.
			_concurrency = concurrency;
			_isUpdate    = false;
			_isDirty     = false;
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor for class Youtuber which takes all required fields and a concurrency option.
		/// </summary>
		/// <param name="id">value for id []</param>
		/// <param name="concurrency">the concurrency option for this object.</param>
		protected Youtuber(long id, ConcurrencyOptions concurrency)
		{
			// With a concurrency option other than Ignore, the Get call below also stores the
			// first snapshot.
			_concurrency = concurrency;
			_isUpdate    = true;
			_isDirty     = false;
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Get object from database
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor for class Youtuber which takes all required fields, a list of fields to retrieve and a concurrency option.
		/// </summary>
		/// <param name="id">value for id []</param>
		/// <param name="fields">a list of fields that should be retrieved from the database.</param>
		/// <param name="concurrency">the concurrency option for this object.</param>
		protected Youtuber(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate    = true;
			_isDirty     = false;
			// Same read-only rule as the (id, fields) constructor: any non-empty list blocks a
			// plain Save, whether or not it names every column.
			_isReadOnly  = fields != null && fields.Count > 0;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Get object from database
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor for class Youtuber which gets all data in a DataRow and takes a concurrency option.
		/// </summary>
		/// <param name="dr">The row of data to fill this object with.</param>
		/// <param name="concurrency">the concurrency option for this object.</param>
		protected Youtuber(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate    = true;
			_isReadOnly  = false;
			// Refresh the connection string in case it was modified remotely
			_connectionString = ConnectionString;
			// Fill from DataRow
			Fill(dr);
			// Under concurrency, Fill has already stored the snapshot. The snapshot records values
			// only, so clearing the dirty flag here does not change it.
			_isDirty     = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#endregion Constructors

		#region Properties with private data

		/// <summary>
		/// Public Get/Set for Id
		/// </summary>
		public virtual Int64 Id
		{
			get
			{
				return _id;
			}
			// Protected setter for subclasses and the load paths. It marks the object dirty but,
			// unlike the other setters, does not clear the Id null flag, so Fill and Get clear
			// that flag themselves.
			protected set
			{
				_id       = value;
				_isDirty = true;
			}
		}
		
		/// <summary>
		/// Public Get/Set for Id_savegame
		/// </summary>
		public virtual Int64 Id_savegame
		{
			get
			{
				return _id_savegame;
			}
			set
			{
				_id_savegame       = value;
				// Assigning the value the field already holds still marks the object dirty. The
				// next Save will then write the whole row again.
				_isDirty = true;
				
				// Every long is a real value, so any assignment, including 0, clears the null
				// flag, and the column is written as that number from then on.
				UnsetNull(Fields.Id_savegame);
			}
		}


		/// <summary>
		/// Public Get/Set for Name
		/// </summary>
		public virtual String Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name       = value;
				_isDirty = true;
				
				// Name is the only reference-typed column, so assigning null here is how it
				// becomes NULL. Every other column needs SetNull to become NULL again.
				if (value == null)
				{
					SetNull(Fields.Name);
				}
				else
				{
					UnsetNull(Fields.Name);
				}
			}
		}


		/// <summary>
		/// Public Get/Set for Player_controlled
		/// </summary>
		public virtual Int64 Player_controlled
		{
			get
			{
				return _player_controlled;
			}
			set
			{
				_player_controlled       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Player_controlled);
			}
		}


		/// <summary>
		/// Public Get/Set for Energy
		/// </summary>
		public virtual Single Energy
		{
			get
			{
				return _energy;
			}
			set
			{
				_energy       = value;
				_isDirty = true;
				
				// Float columns follow the same pattern. The value is stored exactly as given,
				// with no range check.
				UnsetNull(Fields.Energy);
			}
		}


		/// <summary>
		/// Public Get/Set for Hunger
		/// </summary>
		public virtual Single Hunger
		{
			get
			{
				return _hunger;
			}
			set
			{
				_hunger       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Hunger);
			}
		}


		/// <summary>
		/// Public Get/Set for Social_life
		/// </summary>
		public virtual Single Social_life
		{
			get
			{
				return _social_life;
			}
			set
			{
				_social_life       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Social_life);
			}
		}


		/// <summary>
		/// Public Get/Set for Motivation
		/// </summary>
		public virtual Single Motivation
		{
			get
			{
				return _motivation;
			}
			set
			{
				_motivation       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Motivation);
			}
		}


		/// <summary>
		/// Public Get/Set for Scripting
		/// </summary>
		public virtual Single Scripting
		{
			get
			{
				return _scripting;
			}
			set
			{
				_scripting       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Scripting);
			}
		}


		/// <summary>
		/// Public Get/Set for Acting
		/// </summary>
		public virtual Single Acting
		{
			get
			{
				return _acting;
			}
			set
			{
				_acting       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Acting);
			}
		}


		/// <summary>
		/// Public Get/Set for Sound
		/// </summary>
		public virtual Single Sound
		{
			get
			{
				return _sound;
			}
			set
			{
				_sound       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Sound);
			}
		}


		/// <summary>
		/// Public Get/Set for Editing
		/// </summary>
		public virtual Single Editing
		{
			get
			{
				return _editing;
			}
			set
			{
				_editing       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Editing);
			}
		}


		/// <summary>
		/// Public Get/Set for Effects
		/// </summary>
		public virtual Single Effects
		{
			get
			{
				return _effects;
			}
			set
			{
				_effects       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Effects);
			}
		}


		/// <summary>
		/// Public Get/Set for Sex
		/// </summary>
		public virtual Int64 Sex
		{
			get
			{
				return _sex;
			}
			set
			{
				_sex       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Sex);
			}
		}


		/// <summary>
		/// Public Get/Set for Followers
		/// </summary>
		public virtual Int64 Followers
		{
			get
			{
				return _followers;
			}
			set
			{
				_followers       = value;
				// The new count stays in memory only. Nothing reaches the table until Save runs.
				_isDirty = true;
				
				UnsetNull(Fields.Followers);
			}
		}


		/// <summary>
		/// Public Get/Set for Gaming
		/// </summary>
		public virtual Int64 Gaming
		{
			get
			{
				return _gaming;
			}
			set
			{
				_gaming       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Gaming);
			}
		}


		/// <summary>
		/// Public Get/Set for Cooking
		/// </summary>
		public virtual Int64 Cooking
		{
			get
			{
				return _cooking;
			}
			set
			{
				_cooking       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Cooking);
			}
		}


		/// <summary>
		/// Public Get/Set for Life
		/// </summary>
		public virtual Int64 Life
		{
			get
			{
				return _life;
			}
			set
			{
				_life       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Life);
			}
		}


		/// <summary>
		/// Public Get/Set for Music
		/// </summary>
		public virtual Int64 Music
		{
			get
			{
				return _music;
			}
			set
			{
				_music       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Music);
			}
		}


		/// <summary>
		/// Public Get/Set for Fashion
		/// </summary>
		public virtual Int64 Fashion
		{
			get
			{
				return _fashion;
			}
			set
			{
				_fashion       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Fashion);
			}
		}


		/// <summary>
		/// Public Get/Set for Gaming_exp
		/// </summary>
		public virtual Single Gaming_exp
		{
			get
			{
				return _gaming_exp;
			}
			set
			{
				_gaming_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Gaming_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Cooking_exp
		/// </summary>
		public virtual Single Cooking_exp
		{
			get
			{
				return _cooking_exp;
			}
			set
			{
				_cooking_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Cooking_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Life_exp
		/// </summary>
		public virtual Single Life_exp
		{
			get
			{
				return _life_exp;
			}
			set
			{
				_life_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Life_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Music_exp
		/// </summary>
		public virtual Single Music_exp
		{
			get
			{
				return _music_exp;
			}
			set
			{
				_music_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Music_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Fashion_exp
		/// </summary>
		public virtual Single Fashion_exp
		{
			get
			{
				return _fashion_exp;
			}
			set
			{
				_fashion_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Fashion_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Perk
		/// </summary>
		public virtual Int64 Perk
		{
			get
			{
				return _perk;
			}
			set
			{
				_perk       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Perk);
			}
		}


		/// <summary>
		/// Public Get/Set for Main_exp
		/// </summary>
		public virtual Single Main_exp
		{
			get
			{
				return _main_exp;
			}
			set
			{
				_main_exp       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Main_exp);
			}
		}


		/// <summary>
		/// Public Get/Set for Main_level
		/// </summary>
		public virtual Int64 Main_level
		{
			get
			{
				return _main_level;
			}
			set
			{
				_main_level       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Main_level);
			}
		}


		/// <summary>
		/// Public Get/Set for Is_professional
		/// </summary>
		public virtual Int64 Is_professional
		{
			get
			{
				return _is_professional;
			}
			set
			{
				_is_professional       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Is_professional);
			}
		}


		/// <summary>
		/// Public Get/Set for Talent_points
		/// </summary>
		public virtual Int64 Talent_points
		{
			get
			{
				return _talent_points;
			}
			set
			{
				_talent_points       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Talent_points);
			}
		}


		/// <summary>
		/// Public Get/Set for Last_ranking_calculed
		/// </summary>
		public virtual Int64 Last_ranking_calculed
		{
			get
			{
				return _last_ranking_calculed;
			}
			set
			{
				_last_ranking_calculed       = value;
				_isDirty = true;
				
				UnsetNull(Fields.Last_ranking_calculed);
			}
		}


		/// <summary>
		/// Public Get/Set for Voice_type
		/// </summary>
		public virtual Int64 Voice_type
		{
			get
			{
				return _voice_type;
			}
			set
			{
				_voice_type       = value;
				_isDirty = true;
				
				// Last of the 31 writable columns. A new column needs a field, a property, entries
				// in both dictionaries, a Fill block, a Get block, snapshot bytes, and a parameter
				// in both Save statements.
				UnsetNull(Fields.Voice_type);
			}
		}


		#endregion Properties with private data
		
		#region FILL methods

		// Fill by DataRow
		/// <summary>
		/// Fill(row) method for Youtuber.
		/// </summary>
		/// <param name="dr">DataRow of data to fill the members of this object.</param>
		protected void Fill(DataRow dr)
		{
			// Each of the 32 columns gets the same three-way rule. If the column is present and
			// non-NULL, the value goes in through its property; if present and NULL, the field is
			// marked null; if absent, it is marked null and the object becomes read-only. For
			// example, a row from SELECT id,name fills Id and Name and leaves 30 columns null and
			// the object read-only.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Direct unbox: the cell must hold a boxed Int64 exactly. An Int32 or a double
					// in this column makes the cast throw InvalidCastException.
					Id = (Int64) dr[_internalNameDictionary[Fields.Id]];
					
					UnsetNull(Fields.Id);
					
				}
			}
			else
			{
				// An absent column would otherwise be overwritten with NULL by Save, so the object
				// is locked against a plain Save.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (Int64) dr[_internalNameDictionary[Fields.Id_savegame]];
					
					UnsetNull(Fields.Id_savegame);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}

			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					// A cell that is not a string makes this cast throw InvalidCastException.
					Name = (String) dr[_internalNameDictionary[Fields.Name]];
					
					UnsetNull(Fields.Name);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			if (HasField(_internalNameDictionary[Fields.Player_controlled], dr))
			{
				if (dr[_internalNameDictionary[Fields.Player_controlled]] == DBNull.Value)
				{
					SetNull(Fields.Player_controlled);
				}
				else
				{
					Player_controlled = (Int64) dr[_internalNameDictionary[Fields.Player_controlled]];
					
					UnsetNull(Fields.Player_controlled);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Player_controlled);
			}

			if (HasField(_internalNameDictionary[Fields.Energy], dr))
			{
				if (dr[_internalNameDictionary[Fields.Energy]] == DBNull.Value)
				{
					SetNull(Fields.Energy);
				}
				else
				{
					// Float columns go through Convert.ToSingle, so a cell holding a double such
					// as 0.75 or an integer such as 3 becomes 0.75f or 3f.
					Energy = Convert.ToSingle(dr[_internalNameDictionary[Fields.Energy]]);
					
					UnsetNull(Fields.Energy);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Energy);
			}

			if (HasField(_internalNameDictionary[Fields.Hunger], dr))
			{
				if (dr[_internalNameDictionary[Fields.Hunger]] == DBNull.Value)
				{
					SetNull(Fields.Hunger);
				}
				else
				{
					Hunger = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hunger]]);
					
					UnsetNull(Fields.Hunger);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hunger);
			}

			if (HasField(_internalNameDictionary[Fields.Social_life], dr))
			{
				if (dr[_internalNameDictionary[Fields.Social_life]] == DBNull.Value)
				{
					SetNull(Fields.Social_life);
				}
				else
				{
					Social_life = Convert.ToSingle(dr[_internalNameDictionary[Fields.Social_life]]);
					
					UnsetNull(Fields.Social_life);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Social_life);
			}

			if (HasField(_internalNameDictionary[Fields.Motivation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Motivation]] == DBNull.Value)
				{
					SetNull(Fields.Motivation);
				}
				else
				{
					Motivation = Convert.ToSingle(dr[_internalNameDictionary[Fields.Motivation]]);
					
					UnsetNull(Fields.Motivation);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Motivation);
			}

			if (HasField(_internalNameDictionary[Fields.Scripting], dr))
			{
				if (dr[_internalNameDictionary[Fields.Scripting]] == DBNull.Value)
				{
					SetNull(Fields.Scripting);
				}
				else
				{
					Scripting = Convert.ToSingle(dr[_internalNameDictionary[Fields.Scripting]]);
					
					UnsetNull(Fields.Scripting);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Scripting);
			}

			if (HasField(_internalNameDictionary[Fields.Acting], dr))
			{
				if (dr[_internalNameDictionary[Fields.Acting]] == DBNull.Value)
				{
					SetNull(Fields.Acting);
				}
				else
				{
					Acting = Convert.ToSingle(dr[_internalNameDictionary[Fields.Acting]]);
					
					UnsetNull(Fields.Acting);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Acting);
			}

			if (HasField(_internalNameDictionary[Fields.Sound], dr))
			{
				if (dr[_internalNameDictionary[Fields.Sound]] == DBNull.Value)
				{
					SetNull(Fields.Sound);
				}
				else
				{
					Sound = Convert.ToSingle(dr[_internalNameDictionary[Fields.Sound]]);
					
					UnsetNull(Fields.Sound);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sound);
			}

			if (HasField(_internalNameDictionary[Fields.Editing], dr))
			{
				if (dr[_internalNameDictionary[Fields.Editing]] == DBNull.Value)
				{
					SetNull(Fields.Editing);
				}
				else
				{
					Editing = Convert.ToSingle(dr[_internalNameDictionary[Fields.Editing]]);
					
					UnsetNull(Fields.Editing);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Editing);
			}

			if (HasField(_internalNameDictionary[Fields.Effects], dr))
			{
				if (dr[_internalNameDictionary[Fields.Effects]] == DBNull.Value)
				{
					SetNull(Fields.Effects);
				}
				else
				{
					Effects = Convert.ToSingle(dr[_internalNameDictionary[Fields.Effects]]);
					
					UnsetNull(Fields.Effects);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Effects);
			}

			if (HasField(_internalNameDictionary[Fields.Sex], dr))
			{
				if (dr[_internalNameDictionary[Fields.Sex]] == DBNull.Value)
				{
					SetNull(Fields.Sex);
				}
				else
				{
					// Sex, Followers, Gaming, Cooking, Life, Music, Fashion, Perk, Main_level,
					// Is_professional, Talent_points, Last_ranking_calculed and Voice_type all
					// unbox straight to Int64, like Id.
					Sex = (Int64) dr[_internalNameDictionary[Fields.Sex]];
					
					UnsetNull(Fields.Sex);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex);
			}

			if (HasField(_internalNameDictionary[Fields.Followers], dr))
			{
				if (dr[_internalNameDictionary[Fields.Followers]] == DBNull.Value)
				{
					SetNull(Fields.Followers);
				}
				else
				{
					Followers = (Int64) dr[_internalNameDictionary[Fields.Followers]];
					
					UnsetNull(Fields.Followers);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Followers);
			}

			if (HasField(_internalNameDictionary[Fields.Gaming], dr))
			{
				if (dr[_internalNameDictionary[Fields.Gaming]] == DBNull.Value)
				{
					SetNull(Fields.Gaming);
				}
				else
				{
					Gaming = (Int64) dr[_internalNameDictionary[Fields.Gaming]];
					
					UnsetNull(Fields.Gaming);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Gaming);
			}

			if (HasField(_internalNameDictionary[Fields.Cooking], dr))
			{
				if (dr[_internalNameDictionary[Fields.Cooking]] == DBNull.Value)
				{
					SetNull(Fields.Cooking);
				}
				else
				{
					Cooking = (Int64) dr[_internalNameDictionary[Fields.Cooking]];
					
					UnsetNull(Fields.Cooking);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Cooking);
			}

			if (HasField(_internalNameDictionary[Fields.Life], dr))
			{
				if (dr[_internalNameDictionary[Fields.Life]] == DBNull.Value)
				{
					SetNull(Fields.Life);
				}
				else
				{
					Life = (Int64) dr[_internalNameDictionary[Fields.Life]];
					
					UnsetNull(Fields.Life);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Life);
			}

			if (HasField(_internalNameDictionary[Fields.Music], dr))
			{
				if (dr[_internalNameDictionary[Fields.Music]] == DBNull.Value)
				{
					SetNull(Fields.Music);
				}
				else
				{
					Music = (Int64) dr[_internalNameDictionary[Fields.Music]];
					
					UnsetNull(Fields.Music);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Music);
			}

			if (HasField(_internalNameDictionary[Fields.Fashion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Fashion]] == DBNull.Value)
				{
					SetNull(Fields.Fashion);
				}
				else
				{
					Fashion = (Int64) dr[_internalNameDictionary[Fields.Fashion]];
					
					UnsetNull(Fields.Fashion);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Fashion);
			}

			if (HasField(_internalNameDictionary[Fields.Gaming_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Gaming_exp]] == DBNull.Value)
				{
					SetNull(Fields.Gaming_exp);
				}
				else
				{
					// The five per-skill experience columns and Main_exp are floats, converted the
					// same way as Energy.
					Gaming_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Gaming_exp]]);
					
					UnsetNull(Fields.Gaming_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Gaming_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Cooking_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Cooking_exp]] == DBNull.Value)
				{
					SetNull(Fields.Cooking_exp);
				}
				else
				{
					Cooking_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Cooking_exp]]);
					
					UnsetNull(Fields.Cooking_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Cooking_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Life_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Life_exp]] == DBNull.Value)
				{
					SetNull(Fields.Life_exp);
				}
				else
				{
					Life_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Life_exp]]);
					
					UnsetNull(Fields.Life_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Life_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Music_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Music_exp]] == DBNull.Value)
				{
					SetNull(Fields.Music_exp);
				}
				else
				{
					Music_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Music_exp]]);
					
					UnsetNull(Fields.Music_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Music_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Fashion_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Fashion_exp]] == DBNull.Value)
				{
					SetNull(Fields.Fashion_exp);
				}
				else
				{
					Fashion_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Fashion_exp]]);
					
					UnsetNull(Fields.Fashion_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Fashion_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Perk], dr))
			{
				if (dr[_internalNameDictionary[Fields.Perk]] == DBNull.Value)
				{
					SetNull(Fields.Perk);
				}
				else
				{
					Perk = (Int64) dr[_internalNameDictionary[Fields.Perk]];
					
					UnsetNull(Fields.Perk);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Perk);
			}

			if (HasField(_internalNameDictionary[Fields.Main_exp], dr))
			{
				if (dr[_internalNameDictionary[Fields.Main_exp]] == DBNull.Value)
				{
					SetNull(Fields.Main_exp);
				}
				else
				{
					Main_exp = Convert.ToSingle(dr[_internalNameDictionary[Fields.Main_exp]]);
					
					UnsetNull(Fields.Main_exp);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Main_exp);
			}

			if (HasField(_internalNameDictionary[Fields.Main_level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Main_level]] == DBNull.Value)
				{
					SetNull(Fields.Main_level);
				}
				else
				{
					Main_level = (Int64) dr[_internalNameDictionary[Fields.Main_level]];
					
					UnsetNull(Fields.Main_level);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Main_level);
			}

			if (HasField(_internalNameDictionary[Fields.Is_professional], dr))
			{
				if (dr[_internalNameDictionary[Fields.Is_professional]] == DBNull.Value)
				{
					SetNull(Fields.Is_professional);
				}
				else
				{
					Is_professional = (Int64) dr[_internalNameDictionary[Fields.Is_professional]];
					
					UnsetNull(Fields.Is_professional);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Is_professional);
			}

			if (HasField(_internalNameDictionary[Fields.Talent_points], dr))
			{
				if (dr[_internalNameDictionary[Fields.Talent_points]] == DBNull.Value)
				{
					SetNull(Fields.Talent_points);
				}
				else
				{
					Talent_points = (Int64) dr[_internalNameDictionary[Fields.Talent_points]];
					
					UnsetNull(Fields.Talent_points);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Talent_points);
			}

			if (HasField(_internalNameDictionary[Fields.Last_ranking_calculed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Last_ranking_calculed]] == DBNull.Value)
				{
					SetNull(Fields.Last_ranking_calculed);
				}
				else
				{
					Last_ranking_calculed = (Int64) dr[_internalNameDictionary[Fields.Last_ranking_calculed]];
					
					UnsetNull(Fields.Last_ranking_calculed);
					
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_ranking_calculed);
			}

			if (HasField(_internalNameDictionary[Fields.Voice_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Voice_type]] == DBNull.Value)
				{
					SetNull(Fields.Voice_type);
				}
				else
				{
					Voice_type = (Int64) dr[_internalNameDictionary[Fields.Voice_type]];
					
					UnsetNull(Fields.Voice_type);
					
				}
			}
			else
			{
				// Voice_type is the last column checked. The concurrency snapshot below therefore
				// sees every assignment this method made.
				_isReadOnly = true;
				SetNull(Fields.Voice_type);
			}
		// The snapshot is taken after every column is assigned so that it reflects the whole
		// loaded row. It records values, not null flags, so a NULL column and a 0 give the same
		// bytes.
		if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		#endregion FILL methods
		
		#region Read methods
		
		/// <summary>
		/// Determines if a certain field exists in a SqliteDataReader object.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for in a DataReader.</param>
		/// <param name="reader">A SqliteDataReader object to check for the existance of a field.</param>
		/// <returns>true if the field exists in the SqliteDataReader</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan over the result's column names using case-sensitive string equality. Get
			// calls it once for each of the 31 non-key columns, so each loaded row costs up to 31
			// × 32 name comparisons.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			// Callers treat an absent column the same as NULL rather than failing.
			return false;
		}
		
		/// <summary>
		/// Determines if a certain field exists in a DataRow object.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for in a DataRow.</param>
		/// <param name="row">A DataRow object to check for the existance of a field.</param>
		/// <returns>true if the field exists in the DataRow</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the table's schema, not the cell value, so a column that exists but holds
			// DBNull still counts as present.
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Gets a row from the youtuber table.
		/// </summary>
		/// <param name="id">value for id.</param>
		/// <param name="fields">a list of fields that should be retrieved from the database.</param>
		protected void Get(long id, List<Fields> fields)
		{
			// With a field list, the key is always selected first, because the read loop below
			// reads id unconditionally. For example, fields {Name, Energy} gives
			// "[id],[name],[energy]" once the trailing comma is trimmed.
			string strFields = "[id],";
			
			if (fields == null || fields.Count == 0)
			{
				// A null or empty list selects every column.
				strFields = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					strFields += "[" + _internalNameDictionary[field] + "],";
				}
				
				// Removes the comma left by the last appended column. With a list of only one
				// field, "[id],[name]," becomes "[id],[name]".
				strFields = strFields.TrimEnd(',');
			}
			
			// Build SQL Select statement to return the desired object values
			string sql =
				"SELECT " + strFields + " FROM [youtuber] WHERE id=" + id;
			// id is a long, so the concatenated WHERE clause holds a plain numeric literal. The
			// connection comes from the shared singleton helper and is not closed here; only the
			// command is disposed.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand dummy = new SqliteCommand())
			{
				dummy.CommandType = CommandType.Text;
				dummy.CommandText = sql;
				dummy.Connection  = cn;
				try
				{
					// The reader is disposed when this block ends, including when the not-found
					// throw below leaves it.
					using (SqliteDataReader reader = dummy.ExecuteReader())
					{
						if (!reader.HasRows)
						{
							// This throw sits inside the try, so the catch below wraps it. Callers
							// therefore receive a plain Exception whose message starts with "SQL:
							// " and whose InnerException is the RowNotFoundException.
							throw new DAO.RowNotFoundException("youtuber: Could not find row with id of " + id);
						}
				
				
						// The key is in the WHERE clause, so at most one row is expected. Any
						// later row would overwrite the values from an earlier one.
						while (reader.Read())
						{
							// Goes through the protected setter, which raises _isDirty. The flag
							// is cleared once the loop ends.
							Id = (Int64) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// HasField runs first because a partial field list can leave this
							// column out of the result, and GetOrdinal cannot look up an absent
							// name. Absent and NULL both end as a null flag.
							if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								Id_savegame = (Int64) reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							else
							{
								// SetNull also raises _isDirty. The flag is reset after the loop,
								// so the loaded object still comes out clean.
								SetNull(Fields.Id_savegame);
							}
							if (HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name")))
							{
								Name = (String) reader["name"];
								UnsetNull(Fields.Name);
							}
							else
							{
								SetNull(Fields.Name);
							}
							if (HasField("player_controlled", reader) && !reader.IsDBNull(reader.GetOrdinal("player_controlled")))
							{
								Player_controlled = (Int64) reader["player_controlled"];
								UnsetNull(Fields.Player_controlled);
							}
							else
							{
								SetNull(Fields.Player_controlled);
							}
							if (HasField("energy", reader) && !reader.IsDBNull(reader.GetOrdinal("energy")))
							{
								// A direct (Single) unbox, unlike Fill's Convert.ToSingle. It
								// succeeds only when the reader hands back a boxed float for this
								// column.
								Energy = (Single) reader["energy"];
								UnsetNull(Fields.Energy);
							}
							else
							{
								SetNull(Fields.Energy);
							}
							if (HasField("hunger", reader) && !reader.IsDBNull(reader.GetOrdinal("hunger")))
							{
								Hunger = (Single) reader["hunger"];
								UnsetNull(Fields.Hunger);
							}
							else
							{
								SetNull(Fields.Hunger);
							}
							if (HasField("social_life", reader) && !reader.IsDBNull(reader.GetOrdinal("social_life")))
							{
								Social_life = (Single) reader["social_life"];
								UnsetNull(Fields.Social_life);
							}
							else
							{
								SetNull(Fields.Social_life);
							}
							if (HasField("motivation", reader) && !reader.IsDBNull(reader.GetOrdinal("motivation")))
							{
								Motivation = (Single) reader["motivation"];
								UnsetNull(Fields.Motivation);
							}
							else
							{
								SetNull(Fields.Motivation);
							}
							if (HasField("scripting", reader) && !reader.IsDBNull(reader.GetOrdinal("scripting")))
							{
								Scripting = (Single) reader["scripting"];
								UnsetNull(Fields.Scripting);
							}
							else
							{
								SetNull(Fields.Scripting);
							}
							if (HasField("acting", reader) && !reader.IsDBNull(reader.GetOrdinal("acting")))
							{
								Acting = (Single) reader["acting"];
								UnsetNull(Fields.Acting);
							}
							else
							{
								SetNull(Fields.Acting);
							}
							if (HasField("sound", reader) && !reader.IsDBNull(reader.GetOrdinal("sound")))
							{
								Sound = (Single) reader["sound"];
								UnsetNull(Fields.Sound);
							}
							else
							{
								SetNull(Fields.Sound);
							}
							if (HasField("editing", reader) && !reader.IsDBNull(reader.GetOrdinal("editing")))
							{
								Editing = (Single) reader["editing"];
								UnsetNull(Fields.Editing);
							}
							else
							{
								SetNull(Fields.Editing);
							}
							if (HasField("effects", reader) && !reader.IsDBNull(reader.GetOrdinal("effects")))
							{
								Effects = (Single) reader["effects"];
								UnsetNull(Fields.Effects);
							}
							else
							{
								SetNull(Fields.Effects);
							}
							if (HasField("sex", reader) && !reader.IsDBNull(reader.GetOrdinal("sex")))
							{
								// Integer columns unbox straight to Int64, so the reader must
								// return a boxed long for each of them.
								Sex = (Int64) reader["sex"];
								UnsetNull(Fields.Sex);
							}
							else
							{
								SetNull(Fields.Sex);
							}
							if (HasField("followers", reader) && !reader.IsDBNull(reader.GetOrdinal("followers")))
							{
								Followers = (Int64) reader["followers"];
								UnsetNull(Fields.Followers);
							}
							else
							{
								SetNull(Fields.Followers);
							}
							if (HasField("gaming", reader) && !reader.IsDBNull(reader.GetOrdinal("gaming")))
							{
								Gaming = (Int64) reader["gaming"];
								UnsetNull(Fields.Gaming);
							}
							else
							{
								SetNull(Fields.Gaming);
							}
							if (HasField("cooking", reader) && !reader.IsDBNull(reader.GetOrdinal("cooking")))
							{
								Cooking = (Int64) reader["cooking"];
								UnsetNull(Fields.Cooking);
							}
							else
							{
								SetNull(Fields.Cooking);
							}
							if (HasField("life", reader) && !reader.IsDBNull(reader.GetOrdinal("life")))
							{
								Life = (Int64) reader["life"];
								UnsetNull(Fields.Life);
							}
							else
							{
								SetNull(Fields.Life);
							}
							if (HasField("music", reader) && !reader.IsDBNull(reader.GetOrdinal("music")))
							{
								Music = (Int64) reader["music"];
								UnsetNull(Fields.Music);
							}
							else
							{
								SetNull(Fields.Music);
							}
							if (HasField("fashion", reader) && !reader.IsDBNull(reader.GetOrdinal("fashion")))
							{
								Fashion = (Int64) reader["fashion"];
								UnsetNull(Fields.Fashion);
							}
							else
							{
								SetNull(Fields.Fashion);
							}
							if (HasField("gaming_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("gaming_exp")))
							{
								Gaming_exp = (Single) reader["gaming_exp"];
								UnsetNull(Fields.Gaming_exp);
							}
							else
							{
								SetNull(Fields.Gaming_exp);
							}
							if (HasField("cooking_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("cooking_exp")))
							{
								Cooking_exp = (Single) reader["cooking_exp"];
								UnsetNull(Fields.Cooking_exp);
							}
							else
							{
								SetNull(Fields.Cooking_exp);
							}
							if (HasField("life_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("life_exp")))
							{
								Life_exp = (Single) reader["life_exp"];
								UnsetNull(Fields.Life_exp);
							}
							else
							{
								SetNull(Fields.Life_exp);
							}
							if (HasField("music_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("music_exp")))
							{
								Music_exp = (Single) reader["music_exp"];
								UnsetNull(Fields.Music_exp);
							}
							else
							{
								SetNull(Fields.Music_exp);
							}
							if (HasField("fashion_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("fashion_exp")))
							{
								Fashion_exp = (Single) reader["fashion_exp"];
								UnsetNull(Fields.Fashion_exp);
							}
							else
							{
								SetNull(Fields.Fashion_exp);
							}
							if (HasField("perk", reader) && !reader.IsDBNull(reader.GetOrdinal("perk")))
							{
								Perk = (Int64) reader["perk"];
								UnsetNull(Fields.Perk);
							}
							else
							{
								SetNull(Fields.Perk);
							}
							if (HasField("main_exp", reader) && !reader.IsDBNull(reader.GetOrdinal("main_exp")))
							{
								// Main_exp is a float like the other experience columns, while
								// Main_level, read next, is an Int64.
								Main_exp = (Single) reader["main_exp"];
								UnsetNull(Fields.Main_exp);
							}
							else
							{
								SetNull(Fields.Main_exp);
							}
							if (HasField("main_level", reader) && !reader.IsDBNull(reader.GetOrdinal("main_level")))
							{
								Main_level = (Int64) reader["main_level"];
								UnsetNull(Fields.Main_level);
							}
							else
							{
								SetNull(Fields.Main_level);
							}
							if (HasField("is_professional", reader) && !reader.IsDBNull(reader.GetOrdinal("is_professional")))
							{
								Is_professional = (Int64) reader["is_professional"];
								UnsetNull(Fields.Is_professional);
							}
							else
							{
								SetNull(Fields.Is_professional);
							}
							if (HasField("talent_points", reader) && !reader.IsDBNull(reader.GetOrdinal("talent_points")))
							{
								Talent_points = (Int64) reader["talent_points"];
								UnsetNull(Fields.Talent_points);
							}
							else
							{
								SetNull(Fields.Talent_points);
							}
							if (HasField("last_ranking_calculed", reader) && !reader.IsDBNull(reader.GetOrdinal("last_ranking_calculed")))
							{
								Last_ranking_calculed = (Int64) reader["last_ranking_calculed"];
								UnsetNull(Fields.Last_ranking_calculed);
							}
							else
							{
								SetNull(Fields.Last_ranking_calculed);
							}
							if (HasField("voice_type", reader) && !reader.IsDBNull(reader.GetOrdinal("voice_type")))
							{
								// Last column read. After the loop, all 32 null flags have been
								// decided for this row.
								Voice_type = (Int64) reader["voice_type"];
								UnsetNull(Fields.Voice_type);
							}
							else
							{
								SetNull(Fields.Voice_type);
							}
						}
						// Cleared after all the setters have run, so a freshly loaded object is
						// clean. Save on it does nothing until a property changes.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Snapshot of what was just loaded. The first UPDATE after this load
							// compares against it.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception x)
				{
					// Every failure inside the try, including the not-found case, comes out as one
					// wrapped Exception carrying the SQL text.
					throw new Exception("SQL: " + dummy.CommandText, x);
				}
			}
		}
		
		/// <summary>
		/// Gets a row from the youtuber table.
		/// </summary>
		/// <param name="id">value for id.</param>
		private void Get(long id)
		{
			// A null field list means SELECT *, so the object is fully loaded and stays writable.
			Get(id, null);
		}
		
		#endregion Read methods

		#region NULL logic
		
		private void UnsetNull(Fields field)
		{
			// Leaves _isDirty alone. The setters that call this method raise the flag themselves.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Sets a field in this object to null. Useful for setting fields in the database 
		/// to null when passing in null is ambiguous.
		/// </summary>
		/// <param name="field">A value from the <see cref="Fields"/> enumeration.</param>
		public void SetNull(Fields field)
		{
			// Marks the object dirty so Save writes the NULL even when no value setter ran. The
			// backing field keeps its old value, but Save checks this flag first and sends DBNull.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Gets the value indicating whether the specified field is null.
		/// </summary>
		/// <param name="field">A value from the <see cref="Fields"/> enumeration.</param>
		/// <returns>true if the specified field is null; otherwise, false.</returns>
		public bool IsNull(Fields field)
		{
			// All 32 fields start true, so a field that was never set or loaded reads as null. A
			// Fields value that was never seeded in the dictionary would throw
			// KeyNotFoundException.
			return _nullDictionary[field];
		}
		
		#endregion
		
		#region Delete method

		private void ResetToDefault()
		{
			// Marks the 31 data columns null but leaves Id's flag and every backing value
			// untouched. Getters still return the deleted row's data, while the next INSERT writes
			// NULL for each column that is not set again.
			_nullDictionary[Fields.Id_savegame]                 = true;
			_nullDictionary[Fields.Name]                        = true;
			_nullDictionary[Fields.Player_controlled]           = true;
			_nullDictionary[Fields.Energy]                      = true;
			_nullDictionary[Fields.Hunger]                      = true;
			_nullDictionary[Fields.Social_life]                 = true;
			_nullDictionary[Fields.Motivation]                  = true;
			_nullDictionary[Fields.Scripting]                   = true;
			_nullDictionary[Fields.Acting]                      = true;
			_nullDictionary[Fields.Sound]                       = true;
			_nullDictionary[Fields.Editing]                     = true;
			_nullDictionary[Fields.Effects]                     = true;
			_nullDictionary[Fields.Sex]                         = true;
			_nullDictionary[Fields.Followers]                   = true;
			_nullDictionary[Fields.Gaming]                      = true;
			_nullDictionary[Fields.Cooking]                     = true;
			_nullDictionary[Fields.Life]                        = true;
			_nullDictionary[Fields.Music]                       = true;
			_nullDictionary[Fields.Fashion]                     = true;
			_nullDictionary[Fields.Gaming_exp]                  = true;
			_nullDictionary[Fields.Cooking_exp]                 = true;
			_nullDictionary[Fields.Life_exp]                    = true;
			_nullDictionary[Fields.Music_exp]                   = true;
			_nullDictionary[Fields.Fashion_exp]                 = true;
			_nullDictionary[Fields.Perk]                        = true;
			_nullDictionary[Fields.Main_exp]                    = true;
			_nullDictionary[Fields.Main_level]                  = true;
			_nullDictionary[Fields.Is_professional]             = true;
			_nullDictionary[Fields.Talent_points]               = true;
			_nullDictionary[Fields.Last_ranking_calculed]       = true;
			_nullDictionary[Fields.Voice_type]                  = true;

			// _oldPrimaryKeyValue keeps the deleted id, since _id is not changed here.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes this object from the database.
		/// </summary>
		public void Delete()
		{
			
			// Deletes by the current _id rather than _oldPrimaryKeyValue. The affected-row count
			// is ignored, so deleting an id that has no row finishes without error.
			string sql =
					"DELETE FROM [youtuber] WHERE [id]=" + _id;
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand dummy = new SqliteCommand())
			{
				dummy.Connection  = cn;
				dummy.CommandType = CommandType.Text;
				dummy.CommandText = sql;
				try
				{
					dummy.ExecuteNonQuery();
				}
				catch (Exception x)
				{
					// A failure leaves through this throw before ResetToDefault runs, so the
					// object keeps its null flags and its update mode.
					throw new Exception("SQL: " + dummy.CommandText, x);
				}
			}

			// mark this object as deleted.
			ResetToDefault();
			// With _isDirty and _isUpdate both false, a Save right after Delete does nothing.
			// Setting any property first makes the next Save insert a new row under a new id.
			_isDirty    = false;
			_isUpdate   = false;
		}
		
		#endregion Delete method
		
		#region SAVE method
		public void Save()
		{
			// A plain save refuses read-only objects. Use Save(true) to write a partially loaded
			// object anyway.
			Save(false);
		}
		
		/// <summary>
		/// Saves this object to the database.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object skips all database work, including the concurrency comparison.
			if (!_isDirty)
			{
				return;
			}

			// forceSave writes all 31 columns anyway, so columns that were never loaded go out as
			// NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("youtuber is in a read-only state because only partial fields have been loaded!");
			}

			// Insert mode covers new objects and objects reset by Delete.
			if (!_isUpdate)
			{
				// The trailing SELECT last_insert_rowid() runs in the same command text, so
				// ExecuteScalar returns the id of the row just inserted.
				string insert =
					"INSERT INTO [youtuber] " +
					"(" +
					"[acting],[cooking],[cooking_exp],[editing],[effects],[energy],[fashion],[fashion_exp],[followers],"
			+ "[gaming],[gaming_exp],[hunger],[id_savegame],[is_professional],[last_ranking_calculed],[life],[life_exp],[main_exp],[main_level],"
			+ "[motivation],[music],[music_exp],[name],[perk],[player_controlled],[scripting],[sex],[social_life],[sound],[talent_points],[voice_type]"
			+ ")" +
					" VALUES " +
					"(@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,"
			+ "@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31)" +
					"; SELECT last_insert_rowid();";

				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand insertCommand = new SqliteCommand())
				{
					try
					{
						insertCommand.Connection  = cn;
						insertCommand.CommandType = CommandType.Text;
						insertCommand.CommandText = insert;
			// Every column gets a typed parameter: DBNull when its null flag is set, otherwise the
			// backing value. A new object on which only Name was set therefore inserts the name
			// and 30 NULLs.
			if (IsNull(Fields.Acting))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val1", DbType.Single){Value = (Single) _acting});
			}
			if (IsNull(Fields.Cooking))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = (Int64) _cooking});
			}
			if (IsNull(Fields.Cooking_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val3", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val3", DbType.Single){Value = (Single) _cooking_exp});
			}
			if (IsNull(Fields.Editing))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val4", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val4", DbType.Single){Value = (Single) _editing});
			}
			if (IsNull(Fields.Effects))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val5", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val5", DbType.Single){Value = (Single) _effects});
			}
			if (IsNull(Fields.Energy))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val6", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val6", DbType.Single){Value = (Single) _energy});
			}
			if (IsNull(Fields.Fashion))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){Value = (Int64) _fashion});
			}
			if (IsNull(Fields.Fashion_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val8", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val8", DbType.Single){Value = (Single) _fashion_exp});
			}
			if (IsNull(Fields.Followers))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val9", DbType.Int64){Value = (Int64) _followers});
			}
			if (IsNull(Fields.Gaming))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val10", DbType.Int64){Value = (Int64) _gaming});
			}
			if (IsNull(Fields.Gaming_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val11", DbType.Single){Value = (Single) _gaming_exp});
			}
			if (IsNull(Fields.Hunger))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val12", DbType.Single){Value = (Single) _hunger});
			}
			if (IsNull(Fields.Id_savegame))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){Value = (Int64) _id_savegame});
			}
			if (IsNull(Fields.Is_professional))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val14", DbType.Int64){Value = (Int64) _is_professional});
			}
			if (IsNull(Fields.Last_ranking_calculed))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){Value = (Int64) _last_ranking_calculed});
			}
			if (IsNull(Fields.Life))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){Value = (Int64) _life});
			}
			if (IsNull(Fields.Life_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val17", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val17", DbType.Single){Value = (Single) _life_exp});
			}
			if (IsNull(Fields.Main_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val18", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val18", DbType.Single){Value = (Single) _main_exp});
			}
			if (IsNull(Fields.Main_level))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val19", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val19", DbType.Int64){Value = (Int64) _main_level});
			}
			if (IsNull(Fields.Motivation))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val20", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val20", DbType.Single){Value = (Single) _motivation});
			}
			if (IsNull(Fields.Music))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val21", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val21", DbType.Int64){Value = (Int64) _music});
			}
			if (IsNull(Fields.Music_exp))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val22", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val22", DbType.Single){Value = (Single) _music_exp});
			}
			if (IsNull(Fields.Name))
			{
				// Sent as DbType.String. Because of the Name setter's null handling, a null _name
				// always arrives here with its flag set.
				insertCommand.Parameters.Add(new SqliteParameter("@val23", DbType.String){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val23", DbType.String){Value = (String) _name});
			}
			if (IsNull(Fields.Perk))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val24", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val24", DbType.Int64){Value = (Int64) _perk});
			}
			if (IsNull(Fields.Player_controlled))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val25", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val25", DbType.Int64){Value = (Int64) _player_controlled});
			}
			if (IsNull(Fields.Scripting))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val26", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val26", DbType.Single){Value = (Single) _scripting});
			}
			if (IsNull(Fields.Sex))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val27", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val27", DbType.Int64){Value = (Int64) _sex});
			}
			if (IsNull(Fields.Social_life))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val28", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val28", DbType.Single){Value = (Single) _social_life});
			}
			if (IsNull(Fields.Sound))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val29", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val29", DbType.Single){Value = (Single) _sound});
			}
			if (IsNull(Fields.Talent_points))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val30", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val30", DbType.Int64){Value = (Int64) _talent_points});
			}
			if (IsNull(Fields.Voice_type))
			{
				insertCommand.Parameters.Add(new SqliteParameter("@val31", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				// @val31 completes the positional list; the parameter count must match the
				// placeholders in the INSERT text.
				insertCommand.Parameters.Add(new SqliteParameter("@val31", DbType.Int64){Value = (Int64) _voice_type});
			}
						// The scalar is unboxed straight to Int64. _id is assigned directly rather
						// than through the Id setter, so _isDirty is not raised again.
						_id = (Int64) insertCommand.ExecuteScalar();
						// Later UPDATEs target the row just inserted.
						_oldPrimaryKeyValue = _id;
						
						// Switches the object to update mode, so the next Save becomes an UPDATE
						// of this row.
						_isUpdate = true;
						_isDirty = false;
		if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Snapshot of the values just written, including the new Id, for the
							// next UPDATE to compare against.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception x)
					{
			// A disk-full error is recognised by its message text and handed to
			// SqliteDatabase.HandleDiskFullException instead of being wrapped. The cast requires
			// that exception to be a SqliteException.
			if (x.Message.Contains("is full"))
			{
				SqliteDatabase.HandleDiskFullException((SqliteException) x);
			}
						else
			{
							// Any other failure is wrapped with the SQL text. The object stays in
							// insert mode and dirty, so Save can be called again.
							throw new Exception("SQL: " + insertCommand.CommandText, x);
						}
					}
				}
			}
			else
			{
				// @val32 is bound to _oldPrimaryKeyValue, so the row loaded or inserted is the one
				// updated. id is not among the SET columns, so the key value stored in the table
				// never changes here.
				string sql =
					"UPDATE [youtuber] SET " +
					"[acting]=@val1,[cooking]=@val2,[cooking_exp]=@val3,[editing]=@val4,[effects]=@val5,[energy]=@val6,[fashion]=@val7,[fashion_exp]=@val8,[followers]=@val9,"
			+ "[gaming]=@val10,[gaming_exp]=@val11,[hunger]=@val12,[id_savegame]=@val13,[is_professional]=@val14,[last_ranking_calculed]=@val15,[life]=@val16,[life_exp]=@val17,[main_exp]=@val18,[main_level]=@val19,"
			+ "[motivation]=@val20,[music]=@val21,[music_exp]=@val22,[name]=@val23,[perk]=@val24,[player_controlled]=@val25,[scripting]=@val26,[sex]=@val27,[social_life]=@val28,[sound]=@val29,[talent_points]=@val30,[voice_type]=@val31"
			+ " WHERE id=@val32";
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				// Created outside a using block and disposed in the finally below. That finally
				// also covers the out-of-sync throw.
				SqliteCommand updateCommand = new SqliteCommand();
				try
				{
					updateCommand.Connection  = cn;
					updateCommand.CommandType = CommandType.Text;
					updateCommand.CommandText = sql;
			// The same 31 typed parameters, in the same order, as the INSERT.
			if (IsNull(Fields.Acting))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val1", DbType.Single){Value = (Single) _acting});
			}
			if (IsNull(Fields.Cooking))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = (Int64) _cooking});
			}
			if (IsNull(Fields.Cooking_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val3", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val3", DbType.Single){Value = (Single) _cooking_exp});
			}
			if (IsNull(Fields.Editing))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val4", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val4", DbType.Single){Value = (Single) _editing});
			}
			if (IsNull(Fields.Effects))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val5", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val5", DbType.Single){Value = (Single) _effects});
			}
			if (IsNull(Fields.Energy))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val6", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val6", DbType.Single){Value = (Single) _energy});
			}
			if (IsNull(Fields.Fashion))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){Value = (Int64) _fashion});
			}
			if (IsNull(Fields.Fashion_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val8", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val8", DbType.Single){Value = (Single) _fashion_exp});
			}
			if (IsNull(Fields.Followers))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val9", DbType.Int64){Value = (Int64) _followers});
			}
			if (IsNull(Fields.Gaming))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val10", DbType.Int64){Value = (Int64) _gaming});
			}
			if (IsNull(Fields.Gaming_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val11", DbType.Single){Value = (Single) _gaming_exp});
			}
			if (IsNull(Fields.Hunger))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val12", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val12", DbType.Single){Value = (Single) _hunger});
			}
			if (IsNull(Fields.Id_savegame))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){Value = (Int64) _id_savegame});
			}
			if (IsNull(Fields.Is_professional))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val14", DbType.Int64){Value = (Int64) _is_professional});
			}
			if (IsNull(Fields.Last_ranking_calculed))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){Value = (Int64) _last_ranking_calculed});
			}
			if (IsNull(Fields.Life))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){Value = (Int64) _life});
			}
			if (IsNull(Fields.Life_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val17", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val17", DbType.Single){Value = (Single) _life_exp});
			}
			if (IsNull(Fields.Main_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val18", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val18", DbType.Single){Value = (Single) _main_exp});
			}
			if (IsNull(Fields.Main_level))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val19", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val19", DbType.Int64){Value = (Int64) _main_level});
			}
			if (IsNull(Fields.Motivation))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val20", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val20", DbType.Single){Value = (Single) _motivation});
			}
			if (IsNull(Fields.Music))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val21", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val21", DbType.Int64){Value = (Int64) _music});
			}
			if (IsNull(Fields.Music_exp))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val22", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val22", DbType.Single){Value = (Single) _music_exp});
			}
			if (IsNull(Fields.Name))
			{
				// A NULL name is sent with DbType.String, just as in the INSERT.
				updateCommand.Parameters.Add(new SqliteParameter("@val23", DbType.String){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val23", DbType.String){Value = (String) _name});
			}
			if (IsNull(Fields.Perk))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val24", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val24", DbType.Int64){Value = (Int64) _perk});
			}
			if (IsNull(Fields.Player_controlled))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val25", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val25", DbType.Int64){Value = (Int64) _player_controlled});
			}
			if (IsNull(Fields.Scripting))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val26", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val26", DbType.Single){Value = (Single) _scripting});
			}
			if (IsNull(Fields.Sex))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val27", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val27", DbType.Int64){Value = (Int64) _sex});
			}
			if (IsNull(Fields.Social_life))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val28", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val28", DbType.Single){Value = (Single) _social_life});
			}
			if (IsNull(Fields.Sound))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val29", DbType.Single){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val29", DbType.Single){Value = (Single) _sound});
			}
			if (IsNull(Fields.Talent_points))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val30", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val30", DbType.Int64){Value = (Int64) _talent_points});
			}
			if (IsNull(Fields.Voice_type))
			{
				updateCommand.Parameters.Add(new SqliteParameter("@val31", DbType.Int64){Value = DBNull.Value });
			}
			else
			{
				// Voice_type is bound last. The key parameter follows so the WHERE clause can
				// match.
				updateCommand.Parameters.Add(new SqliteParameter("@val31", DbType.Int64){Value = (Int64) _voice_type});
			}

					// AddWithValue infers the parameter type from the boxed long.
					updateCommand.Parameters.AddWithValue("@val32", _oldPrimaryKeyValue);
					
					// Checked before anything is written. With concurrency enabled, any byte
					// difference between the stored snapshot and a new one for the same Id stops
					// the update. This throw is outside the inner try, so it reaches the caller
					// unwrapped.
					if (_concurrency != ConcurrencyOptions.Ignore
						&& !IsDataEqual()
						)
					{
						throw new DAO.OutOfSyncException("youtuber: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
					// The affected-row count is not checked. An UPDATE that matches no row still
					// counts as a success and clears _isDirty.
					updateCommand.ExecuteNonQuery();
					// After a successful write, the key used for the next UPDATE becomes the
					// current _id.
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty  = false;
		if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Fresh snapshot, so the next UPDATE compares against what this save
							// wrote.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception x)
					{
			// Same disk-full routing as the INSERT path. Other errors are wrapped with the UPDATE
			// text and leave the object dirty.
			if (x.Message.Contains("is full"))
			{
				SqliteDatabase.HandleDiskFullException((SqliteException) x);
			}
					else
			{
						throw new Exception("SQL: " + updateCommand.CommandText, x);
					}
					}
				}
				finally
				{
					// Dispose runs whether the update succeeded, was rejected as out of sync, or
					// failed.
					if (updateCommand != null)
						updateCommand.Dispose();
				}
			}
		}
		#endregion SAVE method

		#region GetAll/GetBySqlStatement

		/// <summary>
		/// Gets all records in the table as DataRows in a DataTable.
		/// </summary>
		/// <returns>All rows of data in a <see cref="DataTable"/>.</returns>
		internal static DataTable GetAll()
		{
			// Every row and column as a DataTable, whose rows can be passed to the DataRow
			// constructors. Returns null if the adapter produced no table.
			return (GetBySqlStatement("SELECT * FROM [youtuber]"));
		}
		
		/// <summary>
		/// Gets a set of records in the table as DataRows in a DataTable.
		/// </summary>
		/// <param name="sql">a SQL statement representing the DataRows to be
		/// returned</param>
		/// <returns>rows of data in a <see cref="DataTable"/>.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// massage sql statement to include sqlite parameter names
			int index = 0;
			// paramNo counts only string arguments while index counts every argument, so string
			// parameters are named @val1, @val2 and so on without gaps.
			int paramNo = 1;
			Dictionary<string, string> parameterizedElements = new Dictionary<string, string>();
			
			// Placeholders use {n} by argument position. For example, "... WHERE name='{0}' AND
			// id_savegame={1}" with arguments ("abc", 3) becomes "... WHERE name=@val1 AND
			// id_savegame=3", with @val1 bound to "abc".
			foreach (object val in sqlParams)
			{
				if (val is string)
				{
					// The quoted form is replaced first, so '{0}' loses its quotes and becomes a
					// bare parameter. The second Replace handles placeholders written without
					// quotes.
					sql = sql.Replace("'{" + index + "}'", "@val" + paramNo);
					sql = sql.Replace("{" + index + "}", "@val" + paramNo);
					parameterizedElements.Add("@val" + paramNo, (string)val);
					paramNo++;
				}
				else
				{
					// Non-string values are inlined as text in invariant culture. A value of 1.5f
					// becomes 1.5 even under a culture that writes a comma as the decimal
					// separator.
					sql = sql.Replace("{" + index + "}", Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture));
				}

				index++;
			}

			// Static method, so it cannot use the instance's _connectionString and asks Universal
			// directly.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand dummy = new SqliteCommand())
			{
				dummy.Connection  = cn;
				dummy.CommandType = CommandType.Text;
				dummy.CommandText = sql;
				foreach(KeyValuePair<string, string> kvp in parameterizedElements)
				{
					// Every bound value is one of the strings collected in the loop above.
					dummy.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = dummy;
							// Runs the SELECT and loads its result into a new table in the data
							// set.
							da.Fill(ds);
				
							if (ds.Tables.Count > 0) 
							{
								// Only the first table is returned. A statement producing several
								// result sets returns just the first.
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception x)
				{
					throw new Exception(
						"SQL: " + dummy.CommandText, x);
				}
			}
			// Reached only when the adapter produced no table at all.
			return null;
		}
		
		#endregion GetAll/GetBySqlStatement
		
		#region Serialization

		/// <summary>
		/// Gets a serialized object for concurrency control
		/// </summary>
		private byte[] GetSerializedObject(Youtuber cls)
		{
			// Reads through the virtual properties of cls, so a subclass that overrides them
			// decides the bytes. Null flags play no part in the snapshot.
			byte[] sId                     = this.ObjectToByteArray(cls.Id);
			byte[] sId_savegame            = this.ObjectToByteArray(cls.Id_savegame);
			// Name is written as a length-prefixed UTF-8 string, while a null Name contributes no
			// bytes at all.
			byte[] sName                   = this.ObjectToByteArray(cls.Name);
			byte[] sPlayer_controlled      = this.ObjectToByteArray(cls.Player_controlled);
			byte[] sEnergy                 = this.ObjectToByteArray(cls.Energy);
			byte[] sHunger                 = this.ObjectToByteArray(cls.Hunger);
			byte[] sSocial_life            = this.ObjectToByteArray(cls.Social_life);
			byte[] sMotivation             = this.ObjectToByteArray(cls.Motivation);
			byte[] sScripting              = this.ObjectToByteArray(cls.Scripting);
			byte[] sActing                 = this.ObjectToByteArray(cls.Acting);
			byte[] sSound                  = this.ObjectToByteArray(cls.Sound);
			byte[] sEditing                = this.ObjectToByteArray(cls.Editing);
			byte[] sEffects                = this.ObjectToByteArray(cls.Effects);
			byte[] sSex                    = this.ObjectToByteArray(cls.Sex);
			byte[] sFollowers              = this.ObjectToByteArray(cls.Followers);
			byte[] sGaming                 = this.ObjectToByteArray(cls.Gaming);
			byte[] sCooking                = this.ObjectToByteArray(cls.Cooking);
			byte[] sLife                   = this.ObjectToByteArray(cls.Life);
			byte[] sMusic                  = this.ObjectToByteArray(cls.Music);
			byte[] sFashion                = this.ObjectToByteArray(cls.Fashion);
			byte[] sGaming_exp             = this.ObjectToByteArray(cls.Gaming_exp);
			byte[] sCooking_exp            = this.ObjectToByteArray(cls.Cooking_exp);
			byte[] sLife_exp               = this.ObjectToByteArray(cls.Life_exp);
			byte[] sMusic_exp              = this.ObjectToByteArray(cls.Music_exp);
			byte[] sFashion_exp            = this.ObjectToByteArray(cls.Fashion_exp);
			byte[] sPerk                   = this.ObjectToByteArray(cls.Perk);
			byte[] sMain_exp               = this.ObjectToByteArray(cls.Main_exp);
			byte[] sMain_level             = this.ObjectToByteArray(cls.Main_level);
			byte[] sIs_professional        = this.ObjectToByteArray(cls.Is_professional);
			byte[] sTalent_points          = this.ObjectToByteArray(cls.Talent_points);
			byte[] sLast_ranking_calculed  = this.ObjectToByteArray(cls.Last_ranking_calculed);
			byte[] sVoice_type             = this.ObjectToByteArray(cls.Voice_type);

			// create new output array
			byte[] objectArraySrc = new byte[    sId.Length
                                                 + sId_savegame.Length
                                                 + sName.Length
                                                 + sPlayer_controlled.Length
                                                 + sEnergy.Length
                                                 + sHunger.Length
                                                 + sSocial_life.Length
                                                 + sMotivation.Length
                                                 + sScripting.Length
                                                 + sActing.Length
                                                 + sSound.Length
                                                 + sEditing.Length
                                                 + sEffects.Length
                                                 + sSex.Length
                                                 + sFollowers.Length
                                                 + sGaming.Length
                                                 + sCooking.Length
                                                 + sLife.Length
                                                 + sMusic.Length
                                                 + sFashion.Length
                                                 + sGaming_exp.Length
                                                 + sCooking_exp.Length
                                                 + sLife_exp.Length
                                                 + sMusic_exp.Length
                                                 + sFashion_exp.Length
                                                 + sPerk.Length
                                                 + sMain_exp.Length
                                                 + sMain_level.Length
                                                 + sIs_professional.Length
                                                 + sTalent_points.Length
                                                 + sLast_ranking_calculed.Length
                                                 + sVoice_type.Length
			                                     ];
			
			// Build the output array			
			Array.Copy(sId, 0,                  objectArraySrc, 0, sId.Length);
			// Each piece starts where the previous ones end: Id at 0, Id_savegame at 8, Name at
			// 16. With Name "abc" (one length byte plus 3 characters), Player_controlled starts at
			// 20.
			Array.Copy(sId_savegame, 0,         objectArraySrc, 0 + sId.Length, sId_savegame.Length);
			Array.Copy(sName, 0,                objectArraySrc, 0 + sId.Length + sId_savegame.Length, sName.Length);
			Array.Copy(sPlayer_controlled, 0,   objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length, sPlayer_controlled.Length);
			Array.Copy(sEnergy, 0,              objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length, sEnergy.Length);
			Array.Copy(sHunger, 0,              objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length, sHunger.Length);
			Array.Copy(sSocial_life, 0,         objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length, sSocial_life.Length);
			Array.Copy(sMotivation, 0,          objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length, sMotivation.Length);
			Array.Copy(sScripting, 0,           objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length, sScripting.Length);
			Array.Copy(sActing, 0,              objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length, sActing.Length);
			Array.Copy(sSound, 0,               objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length, sSound.Length);
			Array.Copy(sEditing, 0,             objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length, sEditing.Length);
			Array.Copy(sEffects, 0,             objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length, sEffects.Length);
			Array.Copy(sSex, 0,                 objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length, sSex.Length);
			Array.Copy(sFollowers, 0,           objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length, sFollowers.Length);
			Array.Copy(sGaming, 0,              objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length, sGaming.Length);
			Array.Copy(sCooking, 0,             objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length, sCooking.Length);
			Array.Copy(sLife, 0,                objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length, sLife.Length);
			Array.Copy(sMusic, 0,               objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length, sMusic.Length);
			Array.Copy(sFashion, 0,             objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length, sFashion.Length);
			Array.Copy(sGaming_exp, 0,          objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length, sGaming_exp.Length);
			Array.Copy(sCooking_exp, 0,         objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length, sCooking_exp.Length);
			Array.Copy(sLife_exp, 0,            objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length, sLife_exp.Length);
			Array.Copy(sMusic_exp, 0,           objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length, sMusic_exp.Length);
			Array.Copy(sFashion_exp, 0,         objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length, sFashion_exp.Length);
			Array.Copy(sPerk, 0,                objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length, sPerk.Length);
			Array.Copy(sMain_exp, 0,            objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length, sMain_exp.Length);
			Array.Copy(sMain_level, 0,          objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length + sMain_exp.Length, sMain_level.Length);
			Array.Copy(sIs_professional, 0,     objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length + sMain_exp.Length + sMain_level.Length, sIs_professional.Length);
			Array.Copy(sTalent_points, 0,       objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length + sMain_exp.Length + sMain_level.Length + sIs_professional.Length, sTalent_points.Length);
			Array.Copy(sLast_ranking_calculed, 0,objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length + sMain_exp.Length + sMain_level.Length + sIs_professional.Length + sTalent_points.Length, sLast_ranking_calculed.Length);
			// Voice_type fills the tail. 16 longs at 8 bytes and 15 floats at 4 bytes make 188
			// bytes, plus the name's bytes; with Name "abc" the total is 192.
			Array.Copy(sVoice_type, 0,          objectArraySrc, 0 + sId.Length + sId_savegame.Length + sName.Length + sPlayer_controlled.Length + sEnergy.Length + sHunger.Length + sSocial_life.Length + sMotivation.Length + sScripting.Length + sActing.Length + sSound.Length + sEditing.Length + sEffects.Length + sSex.Length + sFollowers.Length + sGaming.Length + sCooking.Length + sLife.Length + sMusic.Length + sFashion.Length + sGaming_exp.Length + sCooking_exp.Length + sLife_exp.Length + sMusic_exp.Length + sFashion_exp.Length + sPerk.Length + sMain_exp.Length + sMain_level.Length + sIs_professional.Length + sTalent_points.Length + sLast_ranking_calculed.Length, sVoice_type.Length);


			// The array is built fresh on every call, so a stored snapshot is not affected by
			// later property changes.
			return objectArraySrc;
		}
		
		/// <summary>
		/// Determines whether the row in the database still matches the data loaded into this object.
		/// </summary>
		/// <returns>true if the database row is unchanged; otherwise, false.</returns>
		protected bool IsDataEqual()
		{
			// compare current object's serialized array with database's
			// serialized array
			DAO.Youtuber db = new DAO.Youtuber(Id);
			// The comparison uses the current Id, not _oldPrimaryKeyValue. _concurrencyArray must
			// already hold a snapshot; every load and INSERT stores one when concurrency is
			// enabled.
			byte[] concurrencySrc = _concurrencyArray;
			// Same layout as the stored snapshot, so comparing the two byte for byte shows whether
			// any value differs.
			byte[] concurrencyDst = GetSerializedObject(db);

			// A different Name length changes the total size, so that case is caught here before
			// the byte loop.
			if (concurrencySrc.Length != concurrencyDst.Length)
			{
				return false;
			}
			for (int i = 0; i < concurrencySrc.Length; i++)
			{
				// The first differing byte ends the check. For example, Followers going from 10 to
				// 11 changes one byte in its 8-byte slot.
				if (concurrencySrc[i] != concurrencyDst[i])
				{
					return false;
				}
			}
			
			// Equal length and equal bytes mean every property value matches, including Id.
			return true;
		}

		/// <summary>
		/// Gets a serialized object for concurrency control
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			// Only Name can reach this method as null. An empty array stands for null in the
			// concatenated snapshot.
			if (obj == null)
				return new byte[0];
			using (MemoryStream ms = new MemoryStream()) 
			{
				using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
				{
					// The properties return Int64 and Single, boxed as long and float, so these
					// branches yield 8 and 4 bytes. Anything else is written with BinaryWriter's
					// length-prefixed UTF-8 string format.
					if (obj is long)
						bw.Write((long)obj);
					else if (obj is float)
						bw.Write((float)obj);
					else
						bw.Write(obj.ToString());
					// Flushed before ToArray so that every buffered byte is in the stream.
					bw.Flush();
					return ms.ToArray();
				}
			}
		}
		#endregion
	}
}
