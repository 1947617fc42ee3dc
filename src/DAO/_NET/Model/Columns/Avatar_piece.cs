/*
 * Maps one row of the SQLite table avatar_piece onto eleven long fields, with a per-field null
 * flag, and reads, inserts, updates and deletes that row. A constructor either starts a new
 * unsaved row or loads one by id (all columns or a chosen subset) or from a DataRow, through Get
 * or Fill. Property setters mark the object dirty and clear the field's null flag. Save then
 * inserts when no row is bound yet, or updates the row found by the key recorded at load time.
 * When a concurrency mode other than Ignore is chosen, the field values are kept as a byte
 * snapshot, and an update is refused if the stored row no longer matches it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Avatar_piece.Fields;
using ConcurrencyOptions = DAO.Avatar_piece.ConcurrencyOptions;

namespace DAOData {

	/// <summary>
	/// Handles row data for avatar_piece.
	/// </summary>
	[System.Serializable()]
	abstract public class Avatar_piece
	{
		/// <summary>
		/// Evaluated once per instance by the field initializer, before any constructor body runs,
		/// and then copied into _connectionString.
		/// </summary>
		readonly private string ConnectionString = Universal.GetConnectionString();

		#region Variables
		/// <summary>
		/// Backing fields for the columns; what a value means is given only by the null flag in
		/// _nullDictionary, since a null column leaves the long at whatever it held before.
		/// </summary>
		long _id;
		long _enum_type;
		long _type;
		long _variation;
		long _color;
		long _default_type;
		long _default_variation;
		long _default_color;
		long _id_savegame;
		long _id_youtuber;
		long _id_cloth;
		/// <summary>
		/// True after any setter or SetNull call; Save returns at once while this is false, so an
		/// unchanged object is never written.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses INSERT (false) or UPDATE (true) in Save; the id-loading and DataRow constructors
		/// and a successful insert set it, and Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, so Save refuses to write partial data unless
		/// forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the field values taken after each load or save; it stays null while
		/// _concurrency is Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "avatar_piece";
		protected const string LayerGenTableNameDelimited = "[avatar_piece]";
		/// <summary>
		/// Per-field null flags; every constructor starts all of them at true, so a column never
		/// given a value is written as NULL.
		/// </summary>
		readonly private Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name in SQL; Fill and Get look columns up through
		/// it.
		/// </summary>
		readonly private Dictionary<Fields, string> _internalNameDictionary;
		const string LayerGenFieldNames = "[color],[default_color],[default_type],[default_variation],[enum_type],[id_cloth],[id_savegame],[id_youtuber],[type],[variation]";
		const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Key used in the UPDATE's WHERE clause, so the row is found by the id it had when loaded
		/// or last saved.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece()
		{
			// New, unsaved row: with _isUpdate false the first Save performs an INSERT, and _id
			// stays 0 until that insert returns the generated key.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// For a new object this records 0, which is overwritten when the insert returns the
			// real key.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// The row is loaded from the database in this constructor, so later saves are updates.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// Loads every column; a missing id surfaces as an Exception wrapping the not-found
			// error raised in Get.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means only part of the row is loaded, so the object becomes
			// read-only for Save; a null or empty list loads everything and stays writable.
			_isReadOnly = (null != fields && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// Loads [id] plus the listed columns; columns left out are flagged null.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// The row is assumed to come from the database, so saving it performs an update keyed
			// by its id column.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// Fill goes through the property setters, which mark the object dirty; the next line
			// clears that so a freshly filled object is not written back.
			Fill(dr);
			// Must follow Fill, otherwise Save would write back values that were just read.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor, but with a chosen concurrency mode; the
			// snapshot is first taken when the insert in Save succeeds.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// With concurrency enabled, Get also takes the first snapshot used by later update
			// checks.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Read-only rule is the same as in the constructor without a concurrency mode; a
			// non-empty list blocks Save without forceSave.
			_isReadOnly = (null != fields && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Avatar_piece"/> class.
		/// </summary>
		protected Avatar_piece(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Enum_type, true},
				{Fields.Type, true},
				{Fields.Variation, true},
				{Fields.Color, true},
				{Fields.Default_type, true},
				{Fields.Default_variation, true},
				{Fields.Default_color, true},
				{Fields.Id_savegame, true},
				{Fields.Id_youtuber, true},
				{Fields.Id_cloth, true}
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Enum_type, "enum_type"},
				{Fields.Type, "type"},
				{Fields.Variation, "variation"},
				{Fields.Color, "color"},
				{Fields.Default_type, "default_type"},
				{Fields.Default_variation, "default_variation"},
				{Fields.Default_color, "default_color"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Id_youtuber, "id_youtuber"},
				{Fields.Id_cloth, "id_cloth"}
			};
			// Any column the DataRow lacks makes the object read-only, and with concurrency
			// enabled Fill takes the snapshot at its end.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Setter is protected and, unlike the others, leaves the null flag alone; Fill and Get
		/// clear it explicitly after assigning.
		/// </summary>
		virtual public long Id
		{
			get { return this._id; } 
			protected set
			{
				this._id = value;
				this._isDirty = true;
			}
		}
		
		/// <summary>
		/// Each public setter stores the value, marks the object dirty and clears the field's null
		/// flag, so a later Save writes the value rather than NULL.
		/// </summary>
		virtual public long Enum_type
		{
			get { return this._enum_type; }
			set
			{
				this._enum_type = value;
				this._isDirty = true;
				UnsetNull(Fields.Enum_type);
			}
		}
		
		virtual public long Type
		{
			get { return this._type; }
			set
			{
				this._type = value;
				this._isDirty = true;
				UnsetNull(Fields.Type);
			}
		}
		
		virtual public long Variation
		{
			get { return this._variation; }
			set
			{
				this._variation = value;
				this._isDirty = true;
				UnsetNull(Fields.Variation);
			}
		}
		
		virtual public long Color
		{
			get { return this._color; }
			set
			{
				this._color = value;
				this._isDirty = true;
				UnsetNull(Fields.Color);
			}
		}
		
		virtual public long Default_type
		{
			get { return this._default_type; }
			set
			{
				this._default_type = value;
				this._isDirty = true;
				UnsetNull(Fields.Default_type);
			}
		}
		
		virtual public long Default_variation
		{
			get { return this._default_variation; }
			set
			{
				this._default_variation = value;
				this._isDirty = true;
				UnsetNull(Fields.Default_variation);
			}
		}
		
		virtual public long Default_color
		{
			get { return this._default_color; }
			set
			{
				this._default_color = value;
				this._isDirty = true;
				UnsetNull(Fields.Default_color);
			}
		}
		
		virtual public long Id_savegame
		{
			get { return this._id_savegame; }
			set
			{
				this._id_savegame = value;
				this._isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}
		
		virtual public long Id_youtuber
		{
			get { return this._id_youtuber; }
			set
			{
				this._id_youtuber = value;
				this._isDirty = true;
				UnsetNull(Fields.Id_youtuber);
			}
		}
		
		virtual public long Id_cloth
		{
			get { return this._id_cloth; }
			set
			{
				this._id_cloth = value;
				this._isDirty = true;
				UnsetNull(Fields.Id_cloth);
			}
		}
		
		
		#endregion

		#region Population Methods
		/// <summary>
		/// Fills the object data.
		/// </summary>
		/// <param name="dr">The dr.</param>
		protected void Fill (DataRow dr )
		{
			// Each column goes through the same three cases: absent from the row marks the object
			// read-only and the field null, DBNull marks it null, otherwise the value is cast to
			// long and assigned.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) 
				{
					SetNull(Fields.Id);
				}
				else 
				{
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else 
			{
				// A missing column means the object holds only part of the row, so Save will
				// refuse to write it without forceSave.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Enum_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Enum_type]] == DBNull.Value) 
				{
					SetNull(Fields.Enum_type);
				}
				else 
				{
					Enum_type = (long) dr[_internalNameDictionary[Fields.Enum_type]];
					UnsetNull(Fields.Enum_type);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Enum_type);
			}
			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value) 
				{
					SetNull(Fields.Type);
				}
				else 
				{
					Type = (long) dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}
			if (HasField(_internalNameDictionary[Fields.Variation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Variation]] == DBNull.Value) 
				{
					SetNull(Fields.Variation);
				}
				else 
				{
					Variation = (long) dr[_internalNameDictionary[Fields.Variation]];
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
				if (dr[_internalNameDictionary[Fields.Color]] == DBNull.Value) 
				{
					SetNull(Fields.Color);
				}
				else 
				{
					Color = (long) dr[_internalNameDictionary[Fields.Color]];
					UnsetNull(Fields.Color);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Color);
			}
			if (HasField(_internalNameDictionary[Fields.Default_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Default_type]] == DBNull.Value) 
				{
					SetNull(Fields.Default_type);
				}
				else 
				{
					Default_type = (long) dr[_internalNameDictionary[Fields.Default_type]];
					UnsetNull(Fields.Default_type);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Default_type);
			}
			if (HasField(_internalNameDictionary[Fields.Default_variation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Default_variation]] == DBNull.Value) 
				{
					SetNull(Fields.Default_variation);
				}
				else 
				{
					Default_variation = (long) dr[_internalNameDictionary[Fields.Default_variation]];
					UnsetNull(Fields.Default_variation);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Default_variation);
			}
			if (HasField(_internalNameDictionary[Fields.Default_color], dr))
			{
				if (dr[_internalNameDictionary[Fields.Default_color]] == DBNull.Value) 
				{
					SetNull(Fields.Default_color);
				}
				else 
				{
					Default_color = (long) dr[_internalNameDictionary[Fields.Default_color]];
					UnsetNull(Fields.Default_color);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Default_color);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value) 
				{
					SetNull(Fields.Id_savegame);
				}
				else 
				{
					Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value) 
				{
					SetNull(Fields.Id_youtuber);
				}
				else 
				{
					Id_youtuber = (long) dr[_internalNameDictionary[Fields.Id_youtuber]];
					UnsetNull(Fields.Id_youtuber);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Id_cloth], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_cloth]] == DBNull.Value) 
				{
					SetNull(Fields.Id_cloth);
				}
				else 
				{
					Id_cloth = (long) dr[_internalNameDictionary[Fields.Id_cloth]];
					UnsetNull(Fields.Id_cloth);
				}
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id_cloth);
			}
			// Snapshot taken after every field is assigned, so it reflects the values just loaded.
			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		/// <summary>
		/// Linear scan over the reader's column names with an exact string comparison; Get needs it
		/// because a partial SELECT returns only some columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
		    for (var i = 0; i < reader.FieldCount; i++)
			{
		        if (reader.GetName(i) == fieldName)
				{
		            return true;
				}
			}
		    return false;
		}

		/// <summary>
		/// DataRow variant that asks the row's table schema whether the column exists.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Gets with the specified identity.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns></returns>
		/// <exception cref="DAO.RowNotFoundException"></exception>
		protected void Get(long id, List<Fields> fields)
		{	
			// Starts with [id] so the key is always selected and can be read below; for fields =
			// [Color, Type] the list becomes "[id],[color],[type],", and the trailing comma is
			// trimmed.
			string fieldNames = "[id],";
			// A null or empty list selects every column with *.
			if (null == fields || fields.Count == 0)
			{
				fieldNames = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				}

				fieldNames =  fieldNames.TrimEnd(new[] { ',' });
			}
			
			// Example: id 5 with all fields gives "SELECT * FROM [avatar_piece] WHERE id=5".
			string SQL = "SELECT " + fieldNames + " FROM [avatar_piece] WHERE id=" + id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = SQL;
				command.Connection = connection;
				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						// An empty result throws RowNotFoundException, but the catch below wraps
						// it, so callers receive an Exception whose inner exception is the
						// not-found error.
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("avatar_piece: Could not find row with id of " + id);
						}
						else
						{
							// Each row read overwrites the fields, so if several rows came back
							// the last one would win.
							while(reader.Read())
							{
								// Read without a presence check because both SELECT forms include
								// id; the cast requires the provider to return the column as
								// Int64.
								Id = (long)reader[LayerGenPrimaryKey];
								UnsetNull(Fields.Id);
								// A column left out of a partial SELECT is treated the same as a
								// NULL column, and both mark the field null.
								if (HasField("enum_type", reader) && !reader.IsDBNull(reader.GetOrdinal("enum_type")))
								{
								    Enum_type = (long)reader["enum_type"];
									UnsetNull(Fields.Enum_type);
								}
								else
									SetNull(Fields.Enum_type);
								if (HasField("type", reader) && !reader.IsDBNull(reader.GetOrdinal("type")))
								{
								    Type = (long)reader["type"];
									UnsetNull(Fields.Type);
								}
								else
									SetNull(Fields.Type);
								if (HasField("variation", reader) && !reader.IsDBNull(reader.GetOrdinal("variation")))
								{
								    Variation = (long)reader["variation"];
									UnsetNull(Fields.Variation);
								}
								else
									SetNull(Fields.Variation);
								if (HasField("color", reader) && !reader.IsDBNull(reader.GetOrdinal("color")))
								{
								    Color = (long)reader["color"];
									UnsetNull(Fields.Color);
								}
								else
									SetNull(Fields.Color);
								if (HasField("default_type", reader) && !reader.IsDBNull(reader.GetOrdinal("default_type")))
								{
								    Default_type = (long)reader["default_type"];
									UnsetNull(Fields.Default_type);
								}
								else
									SetNull(Fields.Default_type);
								if (HasField("default_variation", reader) && !reader.IsDBNull(reader.GetOrdinal("default_variation")))
								{
								    Default_variation = (long)reader["default_variation"];
									UnsetNull(Fields.Default_variation);
								}
								else
									SetNull(Fields.Default_variation);
								if (HasField("default_color", reader) && !reader.IsDBNull(reader.GetOrdinal("default_color")))
								{
								    Default_color = (long)reader["default_color"];
									UnsetNull(Fields.Default_color);
								}
								else
									SetNull(Fields.Default_color);
								if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame")))
								{
								    Id_savegame = (long)reader["id_savegame"];
									UnsetNull(Fields.Id_savegame);
								}
								else
									SetNull(Fields.Id_savegame);
								if (HasField("id_youtuber", reader) && !reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
								{
								    Id_youtuber = (long)reader["id_youtuber"];
									UnsetNull(Fields.Id_youtuber);
								}
								else
									SetNull(Fields.Id_youtuber);
								if (HasField("id_cloth", reader) && !reader.IsDBNull(reader.GetOrdinal("id_cloth")))
								{
								    Id_cloth = (long)reader["id_cloth"];
									UnsetNull(Fields.Id_cloth);
								}
								else
									SetNull(Fields.Id_cloth);

							}
						}
						// SetNull calls during the read mark the object dirty, so the flag is
						// cleared only after all fields are set.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
					// Every failure here, including the not-found case, is rethrown with the SQL
					// text attached and the original as the inner exception.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
		
		private void Get(long id)
		{
			// Null field list means a full SELECT *.
			Get(id, null);
		}

		#endregion
		
		#region Null Methods
		private void UnsetNull(Fields field)
		{
			// Changes only the flag; the dirty state is left to the caller or setter.
			_nullDictionary[field] = false;	
		}
		
		public void SetNull(Fields field)
		{
			// Public so callers can null a column; marking dirty makes the next Save write NULL
			// for it.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Called after Delete; flags every non-key field null but keeps the stored longs, so a
		/// later insert writes NULL for any field not set again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Enum_type] = true;
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Variation] = true;
			_nullDictionary[Fields.Color] = true;
			_nullDictionary[Fields.Default_type] = true;
			_nullDictionary[Fields.Default_variation] = true;
			_nullDictionary[Fields.Default_color] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Id_youtuber] = true;
			_nullDictionary[Fields.Id_cloth] = true;
			// Keeps the key in step with _id after the reset.
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		
		#region Method
		/// <summary>
		/// Deletes from database based on primary key.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id; a row with no matching id produces no error, since
			// ExecuteNonQuery's affected-row count is not checked.
			String SQLDELETE = "DELETE FROM [avatar_piece] WHERE [id]=" + _id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = SQLDELETE;
				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			// Runs only after the DELETE succeeds, because a failure throws out of the using block
			// first.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false the object is treated as new again; a property must be set
			// before Save will insert it, because the object is no longer dirty.
			_isUpdate = false;
		}
		
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves to the database. Will do an insert on a new row or update an existing.
		/// </summary>
		public void Save(bool forceSave)
		{
			// Checked before the read-only test, so even Save(true) does nothing on an unchanged
			// object.
			if (!_isDirty)
			{
				return;
			}
			// forceSave allows writing a partially loaded object; unloaded fields are flagged null
			// and are written as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("avatar_piece is in a read-only state because only partial fields have been loaded!");
			}
			// _isUpdate decides between INSERT and UPDATE; it is false for new objects and after
			// Delete.
			if (!_isUpdate)
			{
				// Do a insert and get the primary key.
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						// Runs the INSERT and a SELECT last_insert_rowid() in one command, so
						// ExecuteScalar returns the key SQLite assigned to the new row.
						command.CommandText = "INSERT INTO [avatar_piece] ([color],[default_color],[default_type],[default_variation],[enum_type],[id_cloth],[id_savegame],[id_youtuber],[type],[variation]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
						// Each parameter is DBNull when its null flag is set, otherwise the
						// backing field; @val1..@val10 follow the alphabetical column list.
						command.Parameters.Add(IsNull(Fields.Color) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = this._color});
						command.Parameters.Add(IsNull(Fields.Default_color) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = this._default_color});
						command.Parameters.Add(IsNull(Fields.Default_type) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = this._default_type});
						command.Parameters.Add(IsNull(Fields.Default_variation) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = this._default_variation});
						command.Parameters.Add(IsNull(Fields.Enum_type) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = this._enum_type});
						command.Parameters.Add(IsNull(Fields.Id_cloth) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) {Value = this._id_cloth});
						command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = this._id_savegame});
						command.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val8", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) {Value = this._id_youtuber});
						command.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = this._type});
						command.Parameters.Add(IsNull(Fields.Variation) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) {Value = this._variation});
						// The scalar is the row id from last_insert_rowid(), unboxed to long on
						// the next line.
						object id = command.ExecuteScalar();
						this._id = (long)id;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						// Snapshot of the inserted values, so the first update under concurrency
						// can compare against them.
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception ex)
					{
						// Errors whose message contains "is full" go to the disk-full handler
						// instead of being rethrown; in that case the lines after ExecuteScalar
						// did not run, so the object is still dirty and not bound to a row.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
			}
			else
			{
				// Do Update
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					// Every column except id is written from the current values, matched by the
					// stored old key in @val11.
					command.CommandText = "UPDATE [avatar_piece] SET [color]=@val1,[default_color]=@val2,[default_type]=@val3,[default_variation]=@val4,[enum_type]=@val5,[id_cloth]=@val6,[id_savegame]=@val7,[id_youtuber]=@val8,[type]=@val9,[variation]=@val10 WHERE id=@val11";
					command.Parameters.Add(IsNull(Fields.Color) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = this._color });
					command.Parameters.Add(IsNull(Fields.Default_color) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = this._default_color });
					command.Parameters.Add(IsNull(Fields.Default_type) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = this._default_type });
					command.Parameters.Add(IsNull(Fields.Default_variation) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = this._default_variation });
					command.Parameters.Add(IsNull(Fields.Enum_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = this._enum_type });
					command.Parameters.Add(IsNull(Fields.Id_cloth) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = this._id_cloth });
					command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = this._id_savegame });
					command.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = this._id_youtuber });
					command.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = this._type });
					command.Parameters.Add(IsNull(Fields.Variation) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = this._variation });
					// Uses _oldPrimaryKeyValue rather than _id so the row is found by the key it
					// had when loaded or last saved.
					command.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
					// With concurrency enabled, the stored row is read again and compared to the
					// snapshot before anything is written; a mismatch throws OutOfSyncException,
					// which sits outside the try and is not wrapped.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				    {
						throw new DAO.OutOfSyncException("avatar_piece: Row is out of sync with database! Changes not written to database!");
				    }
					try
					{

					command.ExecuteNonQuery();
					// The current id becomes the key for the next update.
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
					// A new snapshot taken after the write, so the next comparison is against what
					// was just saved.
					if(_concurrency != ConcurrencyOptions.Ignore)
						_concurrencyArray = GetSerializedObject(this);
					}
					catch (Exception ex)
					{
						// Same disk-full routing as the insert; the object stays dirty if the
						// update did not complete.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
			}
		}
		#endregion
		
		#region Custom DataTable Methods (optional)
		internal static DataTable GetAll()
		{
			// Passes no parameters, so the SQL runs unchanged and the whole table comes back as a
			// DataTable.
			return GetBySqlStatement("SELECT * FROM [avatar_piece]", new object[0]);
		}

		/// <summary>
		/// Gets one or more ? objects and all properties using an arbitrary SQL statement.
		/// When writing the sql statement, on non-numeric fields, use '{#}' instead of just {#}. {0},{1}, see example.
		/// </summary>
		/// <param name="sql">The SQL.</param>
		/// <param name="sqlParams">The SQL params.</param>
		/// <returns></returns>
		/// <example>GetBySqlStatement("SELECT * FROM [table] WHERE [numericalColumn]={0}", 55) or GetBySqlStatement("SELECT * FROM [table] WHERE [nonNumericColumn]='{0}'", 55)</example>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// valCount is the placeholder index {n} over all arguments, while count numbers only
			// the string arguments that become @valN parameters.
			int valCount = 0;
			int count = 1;
			Dictionary<string, string> stringParams = new Dictionary<string, string>();
			foreach (object obj in sqlParams)
			{
				// Example: "WHERE [type]={0} AND [name]='{1}'" with (3, "x") becomes "WHERE
				// [type]=3 AND [name]=@val1", with @val1 bound to "x".
				if (obj is string)
				{
					// The quoted form is replaced first so the quotes around a string placeholder
					// are removed along with it; a bare {n} is also replaced.
					sql = sql.Replace("'{" + valCount +"}'", "@val" + count);
					sql = sql.Replace("{" + valCount + "}", "@val" + count);
					stringParams.Add("@val" + count, (string)obj);
					count += 1;
				}
				else
				{
					// Non-string values are written straight into the SQL as invariant-culture
					// text, so 1.5 becomes "1.5" under any locale.
					sql = sql.Replace("{" + valCount +"}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
				}
				valCount += 1;
			}
			
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				// Only string arguments become command parameters; everything else is already
				// inlined above.
				foreach (var param in stringParams)
					command.Parameters.AddWithValue(param.Key, param.Value);
				
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet dataSet = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(dataSet);
							// Only the first result table is returned; with no tables the method
							// falls through to null.
							if (dataSet.Tables.Count > 0)
								return dataSet.Tables[0];
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			// Reached only when the adapter produced no tables, because errors throw in the catch.
			return null;
		}
		#endregion
		
		#region Concurrency Methods
		private byte[] GetSerializedObject(Avatar_piece cls)
		{
			// Each field value becomes 8 bytes, so the snapshot is 88 bytes; null flags are not
			// included, so only the stored long values are compared.
			byte[] item17 = ObjectToByteArray(cls.Id);
			byte[] item18 = ObjectToByteArray(cls.Enum_type);
			byte[] item19 = ObjectToByteArray(cls.Type);
			byte[] item20 = ObjectToByteArray(cls.Variation);
			byte[] item21 = ObjectToByteArray(cls.Color);
			byte[] item22 = ObjectToByteArray(cls.Default_type);
			byte[] item23 = ObjectToByteArray(cls.Default_variation);
			byte[] item24 = ObjectToByteArray(cls.Default_color);
			byte[] item25 = ObjectToByteArray(cls.Id_savegame);
			byte[] item26 = ObjectToByteArray(cls.Id_youtuber);
			byte[] item27 = ObjectToByteArray(cls.Id_cloth);
			// Total length is the sum of the pieces; the copies below place each piece right after
			// the previous one, in the order Id, Enum_type, … Id_cloth.
			byte[] rv = new byte[item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length + item23.Length + item24.Length + item25.Length + item26.Length + item27.Length];
			// The offset of each copy is the sum of the lengths before it, e.g. Type starts at
			// byte 16 when each piece is 8 bytes.
			System.Array.Copy(item17, 0, rv, 0, item17.Length);
			System.Array.Copy(item18, 0, rv, 0 + item17.Length, item18.Length);
			System.Array.Copy(item19, 0, rv, 0 + item17.Length + item18.Length, item19.Length);
			System.Array.Copy(item20, 0, rv, 0 + item17.Length + item18.Length + item19.Length, item20.Length);
			System.Array.Copy(item21, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length, item21.Length);
			System.Array.Copy(item22, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length, item22.Length);
			System.Array.Copy(item23, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length, item23.Length);
			System.Array.Copy(item24, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length + item23.Length, item24.Length);
			System.Array.Copy(item25, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length + item23.Length + item24.Length, item25.Length);
			System.Array.Copy(item26, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length + item23.Length + item24.Length + item25.Length, item26.Length);
			System.Array.Copy(item27, 0, rv, 0 + item17.Length + item18.Length + item19.Length + item20.Length + item21.Length + item22.Length + item23.Length + item24.Length + item25.Length + item26.Length, item27.Length);
			return rv;
		}	
		
		/// <summary>
		/// Reports whether the stored row still matches the snapshot taken at the last load or
		/// save.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a DAO.Avatar_piece for this.Id, which reads the row's current database
			// values, and serializes it the same way as the snapshot.
			DAO.Avatar_piece newcls = new DAO.Avatar_piece(this.Id);
			
			byte[] oldBytes = _concurrencyArray;
			byte[] newBytes = GetSerializedObject(newcls);
			
			// A length difference alone means the data differ; otherwise the loop compares byte by
			// byte and stops at the first mismatch.
			if (oldBytes.Length != newBytes.Length)
			{
				return false;
			}
			for (int i = 0; i < oldBytes.Length; i++)
			{
				if (oldBytes[i] != newBytes[i])
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Utility Methods
		private byte[] ObjectToByteArray(object obj)
		{
			// A null argument gives an empty array; the boxed long properties passed in here are
			// never null.
			if (obj == null)
				return new byte[0];
			// Converts the value to Int64 and returns its 8 bytes in the machine's byte order,
			// which matches the snapshot because both are made in the same process.
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion		
	}
}
