/*
 * Maps one row of the SQLite table music_song to an abstract object with nineteen typed
 * properties, and tracks per-field null flags, a dirty flag, whether the row already exists, and a
 * read-only flag. The constructors fill the object either through Get, which runs a SELECT by id
 * and reads it with a data reader, or through Fill, which copies values from a DataRow. Save runs
 * an INSERT or an UPDATE with parameters @val1 to @val18 bound in alphabetical column order, and
 * Delete removes the row by id and resets the object. When the concurrency option is not Ignore, a
 * byte snapshot of all property values is taken after each load and each save. Before an update is
 * written, that snapshot is compared with a fresh DAO.Music_song built for the same Id. The static
 * GetAll and GetBySqlStatement return DataTables, with {n} placeholders replaced by parameters or
 * literal text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;
using System.Linq;
using DAO;
using Fields = DAO.Music_song.Fields;
using ConcurrencyOptions = DAO.Music_song.ConcurrencyOptions;

namespace DAOData
{
#pragma warning disable 219

	// === Base Class ===
	[Serializable()]
	public abstract class Music_song {

		#region Consts
		/// <summary>
		/// Bare table name; the bracketed form below is the one spliced into every SQL string this
		/// class builds.
		/// </summary>
		protected const string LayerGenTableName = "music_song";
		protected const string LayerGenTableNameDelimited = "[music_song]";

		/// <summary>
		/// Field initializers run before any constructor body, so this is read once per instance
		/// and then copied into _connectionString by each constructor.
		/// </summary>
		private readonly String ConnectionString = Universal.GetConnectionString();
		private const string LayerGenFieldNames = "[composed],[core_data],[duration],[hype],[id_company_artist],[id_company_discografica],[id_genre],[launch_date],[name],[price],[rating],[retire_date],[royalties_level],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18";
		/// <summary>
		/// Name of the key column; Get reads the id from the reader by this name, and every SELECT
		/// in Get includes it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion

		#region Properties
		// class fields
		private long _id;
        /// <summary>
        /// Backing fields for the persistent properties. The public setters are the only paths in
        /// this class that change them, apart from the insert in Save, which writes _id directly.
        /// </summary>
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
        private float _retire_date;
        private string _core_data;

		// other fields
		private bool _isDirty;
		/// <summary>
		/// Per-instance copy used by Get, Delete and Save; the static GetBySqlStatement asks
		/// Universal for its own connection string on each call.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// True means the row is believed to exist, so Save issues an UPDATE; false means Save
		/// issues an INSERT. The load constructors set it, a successful insert sets it, and Delete
		/// clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through a partial field list or through a
		/// DataRow that lacks a column. Save(false) then refuses to write, because the UPDATE sets
		/// all eighteen columns and unloaded ones are flagged null.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot produced by GetSerializedObject after load or save; it is only assigned when
		/// _concurrency is not Ignore, so it stays null under Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Chosen in the constructor and never changed afterwards; anything other than Ignore turns
		/// on snapshotting and the out-of-sync check in Save.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		// null dictonary
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
		{
			{Fields.Id,true},
			{Fields.Name,true},
			{Fields.Id_genre,true},
			{Fields.Id_company_discografica,true},
			{Fields.Id_company_artist,true},
			{Fields.Rating,true},
			{Fields.Duration,true},
			{Fields.Price,true},
			{Fields.Royalties_level,true},
			{Fields.Composed,true},
			{Fields.Trending_start,true},
			{Fields.Trending_grow,true},
			{Fields.Trending_decrease,true},
			{Fields.Trending_date_change,true},
			{Fields.Trending_current,true},
			{Fields.Hype,true},
			{Fields.Launch_date,true},
			{Fields.Retire_date,true},
			{Fields.Core_data,true},
		};

		/// <summary>
		/// Column name for each field, used by Fill to find columns in a DataRow and by Get to
		/// build a partial column list. The per-column reads in Get use string literals instead, so
		/// a column rename has to be changed in both places.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		{
			{Fields.Id, "id"},
			{Fields.Name, "name"},
			{Fields.Id_genre, "id_genre"},
			{Fields.Id_company_discografica, "id_company_discografica"},
			{Fields.Id_company_artist, "id_company_artist"},
			{Fields.Rating, "rating"},
			{Fields.Duration, "duration"},
			{Fields.Price, "price"},
			{Fields.Royalties_level, "royalties_level"},
			{Fields.Composed, "composed"},
			{Fields.Trending_start, "trending_start"},
			{Fields.Trending_grow, "trending_grow"},
			{Fields.Trending_decrease, "trending_decrease"},
			{Fields.Trending_date_change, "trending_date_change"},
			{Fields.Trending_current, "trending_current"},
			{Fields.Hype, "hype"},
			{Fields.Launch_date, "launch_date"},
			{Fields.Retire_date, "retire_date"},
			{Fields.Core_data, "core_data"},
		};



		// reference fields
		private long _oldPrimaryKeyValue;


		#endregion

		#region Constructors
		// base constructor
		protected Music_song() 
		{
			// New unsaved object. Every null flag starts true from the dictionary initializer, so
			// a Save after setting only Name inserts NULL into the other seventeen columns.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// _id is still 0 here, so a new object remembers 0 as its old key until an insert
			// replaces it.
			_oldPrimaryKeyValue = _id;
        }

		// load constructor
		protected Music_song(long id) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// Get throws if no row has this id, so construction fails instead of returning an
			// empty object; the old key is recorded after Get, so it holds the loaded id.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            Get(id);
			_oldPrimaryKeyValue = _id;
        }

		// Partial select fill fields constructor
		protected Music_song(long id, List<Fields> fields) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list makes the object read-only. For example, [Name] loads only id
			// and name, and a plain Save would then write NULL over the other columns. A null or
			// empty list falls back to a full load and leaves the object writable.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
        }

		// DataRow Constructor
		protected Music_song(DataRow dr) 
		{
			// Fill may itself set _isReadOnly to true when the row lacks columns, so this false is
			// only the starting value.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            Fill(dr);
            // Fill assigns through the property setters, which mark the object dirty; clearing the
            // flag afterwards makes a freshly filled object count as unchanged.
            _isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

		// base constructor
		protected Music_song(ConcurrencyOptions concurrency) 
		{
			// Same as the default constructor, but with a caller-chosen concurrency mode; no
			// snapshot exists until the first load or save.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
        }

		// load constructor
		protected Music_song(long id, ConcurrencyOptions concurrency) 
		{
			// Load with concurrency: Get takes the snapshot at the end of a successful read when
			// this mode is not Ignore.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            Get(id);
			_oldPrimaryKeyValue = _id;
        }

		// Partial select fill fields constructor
		protected Music_song(long id, List<Fields> fields, ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Same read-only rule as the other partial constructor: any non-empty list blocks a
			// plain Save.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
        }

		// DataRow Constructor
		protected Music_song(DataRow dr, ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
            // The snapshot is taken inside Fill, after all values are set, so it reflects the
            // DataRow contents.
            Fill(dr);
            _isDirty = false;
			_oldPrimaryKeyValue = _id;
        }
		#endregion

		#region Public Properties

		// Your friendly persistent property of type long
		public virtual long Id
		{
			get { return _id; }
			// The setter is protected and leaves the null flag untouched; Fill and Get clear the
			// Id flag right after they assign it.
			protected set { _id = value; _isDirty = true; }
		} 

		// Your friendly persistent property of type string
		public virtual string Name
		{
			get { return _name; }
			// A null string sets the null flag, so the column is written as NULL; any other value
			// clears it. SetNull also marks the object dirty.
			set { _name = value; _isDirty = true; if(value == null) { SetNull(Fields.Name); } else { UnsetNull(Fields.Name); } } 
		} 

		// Your friendly persistent property of type long
		public virtual long Id_genre
		{
			get { return _id_genre; }
			// Value-type setters can only clear the null flag; to store NULL in this column a
			// caller must call SetNull after the last assignment.
			set { _id_genre = value; _isDirty = true; UnsetNull(Fields.Id_genre); }
		} 

		// Your friendly persistent property of type long
		public virtual long Id_company_discografica
		{
			get { return _id_company_discografica; }
			set { _id_company_discografica = value; _isDirty = true; UnsetNull(Fields.Id_company_discografica); }
		} 

		// Your friendly persistent property of type long
		public virtual long Id_company_artist
		{
			get { return _id_company_artist; }
			set { _id_company_artist = value; _isDirty = true; UnsetNull(Fields.Id_company_artist); }
		} 

		// Your friendly persistent property of type long
		public virtual long Rating
		{
			get { return _rating; }
			set { _rating = value; _isDirty = true; UnsetNull(Fields.Rating); }
		} 

		// Your friendly persistent property of type float
		public virtual float Duration
		{
			get { return _duration; }
			// Floats are bound as DbType.Single in Save, so values are stored with single
			// precision.
			set { _duration = value; _isDirty = true; UnsetNull(Fields.Duration); }
		} 

		// Your friendly persistent property of type float
		public virtual float Price
		{
			get { return _price; }
			set { _price = value; _isDirty = true; UnsetNull(Fields.Price); }
		} 

		// Your friendly persistent property of type long
		public virtual long Royalties_level
		{
			get { return _royalties_level; }
			set { _royalties_level = value; _isDirty = true; UnsetNull(Fields.Royalties_level); }
		} 

		// Your friendly persistent property of type long
		public virtual long Composed
		{
			get { return _composed; }
			set { _composed = value; _isDirty = true; UnsetNull(Fields.Composed); }
		} 

		// Your friendly persistent property of type float
		public virtual float Trending_start
		{
			get { return _trending_start; }
			set { _trending_start = value; _isDirty = true; UnsetNull(Fields.Trending_start); }
		} 

		// Your friendly persistent property of type float
		public virtual float Trending_grow
		{
			get { return _trending_grow; }
			set { _trending_grow = value; _isDirty = true; UnsetNull(Fields.Trending_grow); }
		} 

		// Your friendly persistent property of type float
		public virtual float Trending_decrease
		{
			get { return _trending_decrease; }
			set { _trending_decrease = value; _isDirty = true; UnsetNull(Fields.Trending_decrease); }
		} 

		// Your friendly persistent property of type float
		public virtual float Trending_date_change
		{
			get { return _trending_date_change; }
			set { _trending_date_change = value; _isDirty = true; UnsetNull(Fields.Trending_date_change); }
		} 

		// Your friendly persistent property of type float
		public virtual float Trending_current
		{
			get { return _trending_current; }
			set { _trending_current = value; _isDirty = true; UnsetNull(Fields.Trending_current); }
		} 

		// Your friendly persistent property of type float
		public virtual float Hype
		{
			get { return _hype; }
			set { _hype = value; _isDirty = true; UnsetNull(Fields.Hype); }
		} 

		// Your friendly persistent property of type float
		public virtual float Launch_date
		{
			get { return _launch_date; }
			set { _launch_date = value; _isDirty = true; UnsetNull(Fields.Launch_date); }
		} 

		// Your friendly persistent property of type float
		public virtual float Retire_date
		{
			get { return _retire_date; }
			set { _retire_date = value; _isDirty = true; UnsetNull(Fields.Retire_date); }
		} 

		// Your friendly persistent property of type string
		public virtual string Core_data
		{
			get { return _core_data; }
			// Same null handling as Name: a null assignment flags the column as NULL and anything
			// else unflags it.
			set { _core_data = value; _isDirty = true; if(value == null) { SetNull(Fields.Core_data); } else { UnsetNull(Fields.Core_data); } } 
		} 

		#endregion 

		#region Persistence Methods

		/// <summary>
		/// For each of the nineteen columns: if the row's table has that column, DBNull sets the
		/// null flag and any other value goes through the setter; if the column is missing, the
		/// object becomes read-only and the field is flagged null. Long columns are unboxed
		/// directly, so the DataRow must hold Int64 there, while float columns go through
		/// Convert.ToSingle and also accept double or integer values.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column means this is a partial row, so Save(false) must refuse to
				// overwrite the unloaded columns.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if(dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if(HasField(_internalNameDictionary[Fields.Id_genre], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_genre]] == DBNull.Value)
				{
					SetNull(Fields.Id_genre);
				}
				else
				{
					Id_genre = (long)dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}
			if(HasField(_internalNameDictionary[Fields.Id_company_discografica], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_company_discografica]] == DBNull.Value)
				{
					SetNull(Fields.Id_company_discografica);
				}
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
			if(HasField(_internalNameDictionary[Fields.Id_company_artist], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_company_artist]] == DBNull.Value)
				{
					SetNull(Fields.Id_company_artist);
				}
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
			if(HasField(_internalNameDictionary[Fields.Rating], dr))
			{
				if(dr[_internalNameDictionary[Fields.Rating]] == DBNull.Value)
				{
					SetNull(Fields.Rating);
				}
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
			if(HasField(_internalNameDictionary[Fields.Duration], dr))
			{
				if(dr[_internalNameDictionary[Fields.Duration]] == DBNull.Value)
				{
					SetNull(Fields.Duration);
				}
				else
				{
					// Convert.ToSingle narrows a double, as SQLite REAL columns usually arrive in
					// a DataTable, to float.
					Duration = Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
					UnsetNull(Fields.Duration);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Duration);
			}
			if(HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if(dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
				{
					SetNull(Fields.Price);
				}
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
			if(HasField(_internalNameDictionary[Fields.Royalties_level], dr))
			{
				if(dr[_internalNameDictionary[Fields.Royalties_level]] == DBNull.Value)
				{
					SetNull(Fields.Royalties_level);
				}
				else
				{
					Royalties_level = (long)dr[_internalNameDictionary[Fields.Royalties_level]];
					UnsetNull(Fields.Royalties_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Royalties_level);
			}
			if(HasField(_internalNameDictionary[Fields.Composed], dr))
			{
				if(dr[_internalNameDictionary[Fields.Composed]] == DBNull.Value)
				{
					SetNull(Fields.Composed);
				}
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
			if(HasField(_internalNameDictionary[Fields.Trending_start], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_start]] == DBNull.Value)
				{
					SetNull(Fields.Trending_start);
				}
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
			if(HasField(_internalNameDictionary[Fields.Trending_grow], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_grow]] == DBNull.Value)
				{
					SetNull(Fields.Trending_grow);
				}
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
			if(HasField(_internalNameDictionary[Fields.Trending_decrease], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_decrease]] == DBNull.Value)
				{
					SetNull(Fields.Trending_decrease);
				}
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
			if(HasField(_internalNameDictionary[Fields.Trending_date_change], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_date_change]] == DBNull.Value)
				{
					SetNull(Fields.Trending_date_change);
				}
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
			if(HasField(_internalNameDictionary[Fields.Trending_current], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_current]] == DBNull.Value)
				{
					SetNull(Fields.Trending_current);
				}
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
			if(HasField(_internalNameDictionary[Fields.Hype], dr))
			{
				if(dr[_internalNameDictionary[Fields.Hype]] == DBNull.Value)
				{
					SetNull(Fields.Hype);
				}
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
			if(HasField(_internalNameDictionary[Fields.Launch_date], dr))
			{
				if(dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				}
				else
				{
					Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
			if(HasField(_internalNameDictionary[Fields.Retire_date], dr))
			{
				if(dr[_internalNameDictionary[Fields.Retire_date]] == DBNull.Value)
				{
					SetNull(Fields.Retire_date);
				}
				else
				{
					Retire_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
			if(HasField(_internalNameDictionary[Fields.Core_data], dr))
			{
				if(dr[_internalNameDictionary[Fields.Core_data]] == DBNull.Value)
				{
					SetNull(Fields.Core_data);
				}
				else
				{
					Core_data = (string)dr[_internalNameDictionary[Fields.Core_data]];
					UnsetNull(Fields.Core_data);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Core_data);
			}
			// The snapshot is taken after every field is set, so it captures the values exactly as
			// loaded.
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Linear, case-sensitive scan of the result's column names. Get calls it once per column
        /// per row, so a full load makes eighteen scans over at most nineteen names.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i = 0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The DataRow version just asks the owning table's column collection.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the column list and reads one row into the fields. For example, [Name, Hype]
		/// gives "[id],[name],[hype]". Columns not selected fail the HasField check below and end
		/// up flagged null, which is how a partial load leaves them.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// id is always selected because the loop reads it unconditionally; without it the cast
			// at the start of each row would fail.
			string toSelect = "[id],";
			if(fields == null || fields.Count == 0)
			{
				toSelect = "*";
			}
			else
			{
				foreach(Fields field in fields)
				{
					toSelect += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the comma left after the last appended column.
				toSelect = toSelect.TrimEnd(',');
			}

			// id is a long, so the concatenated WHERE clause contains only digits and an optional
			// minus sign.
			string sql = "SELECT " + toSelect + " FROM " + Music_song.LayerGenTableNameDelimited + " WHERE id=" + id;
			// Only the command is disposed at the end of this method; the connection is not closed
			// here.
			var con = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = con;
			
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						if (!reader.HasRows)
						{
							// An empty result turns into RowNotFoundException, which the catch
							// below then wraps along with the SQL text.
							throw new RowNotFoundException("music_song: Could not find row with id of " + id);
						}

						// Should always be only one row... but just in case use a while loop
						while (reader.Read())
						{
							
							// The key is read by LayerGenPrimaryKey and unboxed as Int64.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
							
							// A column that is missing from a partial SELECT and a column holding
							// NULL are treated alike: both just set the null flag.
							if(!HasField("name",reader) || reader.IsDBNull(reader.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
							
							
							
							if(!HasField("id_genre",reader) || reader.IsDBNull(reader.GetOrdinal("id_genre")))
							{
								SetNull(Fields.Id_genre);
							}
							else
							{
								Id_genre = (long)reader["id_genre"];
								UnsetNull(Fields.Id_genre);
							}
							
							
							
							if(!HasField("id_company_discografica",reader) || reader.IsDBNull(reader.GetOrdinal("id_company_discografica")))
							{
								SetNull(Fields.Id_company_discografica);
							}
							else
							{
								Id_company_discografica = (long)reader["id_company_discografica"];
								UnsetNull(Fields.Id_company_discografica);
							}
							
							
							
							if(!HasField("id_company_artist",reader) || reader.IsDBNull(reader.GetOrdinal("id_company_artist")))
							{
								SetNull(Fields.Id_company_artist);
							}
							else
							{
								Id_company_artist = (long)reader["id_company_artist"];
								UnsetNull(Fields.Id_company_artist);
							}
							
							
							
							if(!HasField("rating",reader) || reader.IsDBNull(reader.GetOrdinal("rating")))
							{
								SetNull(Fields.Rating);
							}
							else
							{
								Rating = (long)reader["rating"];
								UnsetNull(Fields.Rating);
							}
							
							
							
							if(!HasField("duration",reader) || reader.IsDBNull(reader.GetOrdinal("duration")))
							{
								SetNull(Fields.Duration);
							}
							else
							{
								// Unlike Fill, this unboxes the value directly, so the provider
								// must return a boxed Single for this column or the cast throws.
								Duration = (float)reader["duration"];
								UnsetNull(Fields.Duration);
							}
							
							
							
							if(!HasField("price",reader) || reader.IsDBNull(reader.GetOrdinal("price")))
							{
								SetNull(Fields.Price);
							}
							else
							{
								Price = (float)reader["price"];
								UnsetNull(Fields.Price);
							}
							
							
							
							if(!HasField("royalties_level",reader) || reader.IsDBNull(reader.GetOrdinal("royalties_level")))
							{
								SetNull(Fields.Royalties_level);
							}
							else
							{
								Royalties_level = (long)reader["royalties_level"];
								UnsetNull(Fields.Royalties_level);
							}
							
							
							
							if(!HasField("composed",reader) || reader.IsDBNull(reader.GetOrdinal("composed")))
							{
								SetNull(Fields.Composed);
							}
							else
							{
								Composed = (long)reader["composed"];
								UnsetNull(Fields.Composed);
							}
							
							
							
							if(!HasField("trending_start",reader) || reader.IsDBNull(reader.GetOrdinal("trending_start")))
							{
								SetNull(Fields.Trending_start);
							}
							else
							{
								Trending_start = (float)reader["trending_start"];
								UnsetNull(Fields.Trending_start);
							}
							
							
							
							if(!HasField("trending_grow",reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow")))
							{
								SetNull(Fields.Trending_grow);
							}
							else
							{
								Trending_grow = (float)reader["trending_grow"];
								UnsetNull(Fields.Trending_grow);
							}
							
							
							
							if(!HasField("trending_decrease",reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease")))
							{
								SetNull(Fields.Trending_decrease);
							}
							else
							{
								Trending_decrease = (float)reader["trending_decrease"];
								UnsetNull(Fields.Trending_decrease);
							}
							
							
							
							if(!HasField("trending_date_change",reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change")))
							{
								SetNull(Fields.Trending_date_change);
							}
							else
							{
								Trending_date_change = (float)reader["trending_date_change"];
								UnsetNull(Fields.Trending_date_change);
							}
							
							
							
							if(!HasField("trending_current",reader) || reader.IsDBNull(reader.GetOrdinal("trending_current")))
							{
								SetNull(Fields.Trending_current);
							}
							else
							{
								Trending_current = (float)reader["trending_current"];
								UnsetNull(Fields.Trending_current);
							}
							
							
							
							if(!HasField("hype",reader) || reader.IsDBNull(reader.GetOrdinal("hype")))
							{
								SetNull(Fields.Hype);
							}
							else
							{
								Hype = (float)reader["hype"];
								UnsetNull(Fields.Hype);
							}
							
							
							
							if(!HasField("launch_date",reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
							{
								SetNull(Fields.Launch_date);
							}
							else
							{
								Launch_date = (float)reader["launch_date"];
								UnsetNull(Fields.Launch_date);
							}
							
							
							
							if(!HasField("retire_date",reader) || reader.IsDBNull(reader.GetOrdinal("retire_date")))
							{
								SetNull(Fields.Retire_date);
							}
							else
							{
								Retire_date = (float)reader["retire_date"];
								UnsetNull(Fields.Retire_date);
							}
							
							
							
							if(!HasField("core_data",reader) || reader.IsDBNull(reader.GetOrdinal("core_data")))
							{
								SetNull(Fields.Core_data);
							}
							else
							{
								Core_data = (string)reader["core_data"];
								UnsetNull(Fields.Core_data);
							}
							

						}
						
						// The setters marked the object dirty while loading; clearing the flag
						// here means an unmodified loaded object is skipped by Save.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							// Taken after the loop, so it holds the values of the last row read.
							_concurrencyArray = GetSerializedObject(this); 
						}
						
					}
				}
				catch (Exception ex)
				{
					// Every failure in the read, including a missing row or a bad cast, reaches
					// callers as a plain Exception whose message carries the SQL and whose
					// InnerException is the cause.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// Full load: a null field list selects all columns.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}



		/// <summary>
		/// Clearing a flag does not mark the object dirty; the setters that call this have already
		/// done so.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// The only way to store NULL in a value-type column. It marks the object dirty so the next
		/// Save writes it, and a later property assignment clears the flag again.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Each Fields value used in this class has an entry from the initializer, so these lookups
		/// find a key.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every field except Id as null but keeps the backing values, so the getters still
		/// return the old data while an insert would write NULLs.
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
                          
			_nullDictionary[Fields.Retire_date] = true;   
                          
			_nullDictionary[Fields.Core_data] = true;   


			// Records the current id as the old key, so the object no longer points at its former
			// row.
			_oldPrimaryKeyValue = _id;
		}

		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + Music_song.LayerGenTableNameDelimited + " WHERE " + "[id]=" + _id + "";
			SqliteConnection con = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = con;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only when the DELETE succeeded; a failure throws above and leaves the
			// object's state unchanged.
			ResetToDefault();
			_isDirty = false;
			// The object now counts as new: after any property is set, Save inserts a fresh row
			// with a new id instead of updating the deleted one.
			_isUpdate = false;
		}

		public void Save()
		{
            // A plain save honours the read-only flag.
            Save(false);
		}

		public void Save(bool forceSave)
		{
			// Nothing is written if no setter or SetNull ran since the last load or save; this
			// check comes before the read-only check, so an unchanged partial object does not
			// throw.
			if (!_isDirty) return;

			// forceSave lets a partial object write anyway; columns that were not loaded are
			// flagged null and are written as NULL.
			if(_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("music_song is in a read-only state because only partial fields have been loaded!");
			}


			if(!_isUpdate)
			{
				// insert
				string sql = "INSERT INTO " + Music_song.LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
				var con = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						// The INSERT and the SELECT of last_insert_rowid run as one command, and
						// ExecuteScalar returns that rowid as the new key.
						cmd.Connection = con;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						
						// Each parameter is DBNull when its null flag is set and the backing value
						// otherwise. @val1 is composed and @val18 is trending_start, matching the
						// alphabetical order of LayerGenFieldNames.
						cmd.Parameters.Add( IsNull(Fields.Composed) ? new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value = _composed});
						
						cmd.Parameters.Add( IsNull(Fields.Core_data) ? new SqliteParameter("@val2",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val2",DbType.String){Value = _core_data});
						
						cmd.Parameters.Add( IsNull(Fields.Duration) ? new SqliteParameter("@val3",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Single){Value = _duration});
						
						cmd.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val4",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Single){Value = _hype});
						
						cmd.Parameters.Add( IsNull(Fields.Id_company_artist) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value = _id_company_artist});
						
						cmd.Parameters.Add( IsNull(Fields.Id_company_discografica) ? new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6",DbType.Int64){Value = _id_company_discografica});
						
						cmd.Parameters.Add( IsNull(Fields.Id_genre) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value = _id_genre});
						
						cmd.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val8",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val8",DbType.Single){Value = _launch_date});
						
						cmd.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val9",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9",DbType.String){Value = _name});
						
						cmd.Parameters.Add( IsNull(Fields.Price) ? new SqliteParameter("@val10",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10",DbType.Single){Value = _price});
						
						cmd.Parameters.Add( IsNull(Fields.Rating) ? new SqliteParameter("@val11",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11",DbType.Int64){Value = _rating});
						
						cmd.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val12",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val12",DbType.Single){Value = _retire_date});
						
						cmd.Parameters.Add( IsNull(Fields.Royalties_level) ? new SqliteParameter("@val13",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value = _royalties_level});
						
						cmd.Parameters.Add( IsNull(Fields.Trending_current) ? new SqliteParameter("@val14",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val14",DbType.Single){Value = _trending_current});
						
						cmd.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val15",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val15",DbType.Single){Value = _trending_date_change});
						
						cmd.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val16",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val16",DbType.Single){Value = _trending_decrease});
						
						cmd.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val17",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val17",DbType.Single){Value = _trending_grow});
						
						cmd.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val18",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val18",DbType.Single){Value = _trending_start});
						
						object pk = cmd.ExecuteScalar();
						// SQLite returns the rowid as a boxed Int64, so this unboxing matches; the
						// new key is written straight into _id.
						_id = (long)pk;
						_oldPrimaryKeyValue = _id;
						// From here on, Save on this object issues UPDATE against the new row.
						_isUpdate = true;
						_isDirty = false;
						
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this); 
					    }
					}
					catch (Exception ex)
					{
						// Disk-full errors are found by their message text and handed to
						// SqliteDatabase.HandleDiskFullException without a rethrow here. Because
						// the state lines above were skipped, the object stays dirty and unsaved.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}    
			}
			else
			{
				// update
				string sql = "UPDATE " + Music_song.LayerGenTableNameDelimited + " SET [composed]=@val1,[core_data]=@val2,[duration]=@val3,[hype]=@val4,[id_company_artist]=@val5,[id_company_discografica]=@val6,[id_genre]=@val7,[launch_date]=@val8,[name]=@val9,[price]=@val10,[rating]=@val11,[retire_date]=@val12,[royalties_level]=@val13,[trending_current]=@val14,[trending_date_change]=@val15,[trending_decrease]=@val16,[trending_grow]=@val17,[trending_start]=@val18 WHERE id=@val19";
				// The UPDATE sets all eighteen non-key columns from the fields, with NULL for
				// flagged ones, and targets the row through @val19.
				var con = SingletonConnection.getConnection(_connectionString);
				// Disposed in the finally block below rather than by using, so the command is
				// released whether the update succeeds, fails or is out of sync.
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = con;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					
					cmd.Parameters.Add( IsNull(Fields.Composed) ? new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value =  _composed});
					
					cmd.Parameters.Add( IsNull(Fields.Core_data) ? new SqliteParameter("@val2",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val2",DbType.String){Value =  _core_data});
					
					cmd.Parameters.Add( IsNull(Fields.Duration) ? new SqliteParameter("@val3",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Single){Value =  _duration});
					
					cmd.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val4",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Single){Value =  _hype});
					
					cmd.Parameters.Add( IsNull(Fields.Id_company_artist) ? new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value =  _id_company_artist});
					
					cmd.Parameters.Add( IsNull(Fields.Id_company_discografica) ? new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6",DbType.Int64){Value =  _id_company_discografica});
					
					cmd.Parameters.Add( IsNull(Fields.Id_genre) ? new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value =  _id_genre});
					
					cmd.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val8",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val8",DbType.Single){Value =  _launch_date});
					
					cmd.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val9",DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9",DbType.String){Value =  _name});
					
					cmd.Parameters.Add( IsNull(Fields.Price) ? new SqliteParameter("@val10",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10",DbType.Single){Value =  _price});
					
					cmd.Parameters.Add( IsNull(Fields.Rating) ? new SqliteParameter("@val11",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11",DbType.Int64){Value =  _rating});
					
					cmd.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val12",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val12",DbType.Single){Value =  _retire_date});
					
					cmd.Parameters.Add( IsNull(Fields.Royalties_level) ? new SqliteParameter("@val13",DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value =  _royalties_level});
					
					cmd.Parameters.Add( IsNull(Fields.Trending_current) ? new SqliteParameter("@val14",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val14",DbType.Single){Value =  _trending_current});
					
					cmd.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val15",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val15",DbType.Single){Value =  _trending_date_change});
					
					cmd.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val16",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val16",DbType.Single){Value =  _trending_decrease});
					
					cmd.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val17",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val17",DbType.Single){Value =  _trending_grow});
					
					cmd.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val18",DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val18",DbType.Single){Value =  _trending_start});
					
					// The WHERE clause uses the key recorded at load or insert, not the current
					// Id.
					cmd.Parameters.AddWithValue("@val19", _oldPrimaryKeyValue);

					// Check for concurrency violation
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						// The check runs before anything is written. This throw is not wrapped,
						// because the outer try has only a finally, so callers receive
						// OutOfSyncException itself.
						throw new OutOfSyncException("music_song: Row is out of sync with database! Changes not written to database!");
					}
										
					try
                    {
                        // Only after a successful execute are the old key, the flags and the
                        // snapshot refreshed, so the next concurrency check compares against what
                        // was just written.
                        cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this); 
					    }
					}
					catch (Exception ex)
					{
						if(ex.Message.Contains("is full"))
						{
							// Same disk-full path as the insert: the object stays dirty and its
							// snapshot is unchanged.
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}

				}
				finally
				{
					// cmd is assigned before the try, so this test always passes; disposal happens
					// on every exit path.
					if (cmd != null)
						cmd.Dispose();
				}
			}
		}

		internal static DataTable GetAll()
		{
			// Whole table with no parameters, so the placeholder loop in GetBySqlStatement does
			// nothing.
			return GetBySqlStatement("SELECT * FROM " + Music_song.LayerGenTableNameDelimited);
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// turn {x} into proper params
			int index = 0;
			int paramCounter = 1;
			Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
			foreach(object param in sqlParams)
			{
				if(param is string)
				{
					// The quoted form '{n}' is replaced first, so the quotes around the
					// placeholder are dropped and the parameter is not read as a string literal.
					sql = sql.Replace("\'{" + index + "}\'", "@val" + paramCounter);
					sql = sql.Replace("{" + index + "}", "@val" + paramCounter);
					paramDictionary.Add("@val" + paramCounter, param.ToString());
					paramCounter++;
				}
				else
				{
					// Invariant culture keeps the decimal point a dot, for example 2.5 and not
					// 2,5, whatever the device locale is.
					sql = sql.Replace("{" + index + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				// index advances for every argument, while paramCounter advances only for strings;
				// {1} can therefore become @val1 when {0} was a number.
				index++;
			}
			var con = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = con;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(KeyValuePair<string, string> entry in paramDictionary)
				{
					cmd.Parameters.AddWithValue(entry.Key, entry.Value);
				}
			
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet dataSet = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(dataSet);
							// Returns the first result table; if the statement produced none,
							// control falls through to the null return at the end.
							if (dataSet.Tables.Count > 0)
							{
								return dataSet.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Errors come back wrapped with the final SQL text, after placeholder
					// replacement.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}

		/// <summary>
		/// Concatenates the binary form of all nineteen property values in declaration order. Longs
		/// take 8 bytes and floats 4, strings are length-prefixed by BinaryWriter, and a null
		/// string adds nothing. With both strings null that gives 7×8 + 10×4 = 96 bytes. Null flags
		/// are not included, so a value-type field flagged null still contributes its backing
		/// value.
		/// </summary>
		private byte[] GetSerializedObject(Music_song cls)
		{
			// Order is important here.
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] name = ObjectToByteArray(cls.Name);
			byte[] id_genre = ObjectToByteArray(cls.Id_genre);
			byte[] id_company_discografica = ObjectToByteArray(cls.Id_company_discografica);
			byte[] id_company_artist = ObjectToByteArray(cls.Id_company_artist);
			byte[] rating = ObjectToByteArray(cls.Rating);
			byte[] duration = ObjectToByteArray(cls.Duration);
			byte[] price = ObjectToByteArray(cls.Price);
			byte[] royalties_level = ObjectToByteArray(cls.Royalties_level);
			byte[] composed = ObjectToByteArray(cls.Composed);
			byte[] trending_start = ObjectToByteArray(cls.Trending_start);
			byte[] trending_grow = ObjectToByteArray(cls.Trending_grow);
			byte[] trending_decrease = ObjectToByteArray(cls.Trending_decrease);
			byte[] trending_date_change = ObjectToByteArray(cls.Trending_date_change);
			byte[] trending_current = ObjectToByteArray(cls.Trending_current);
			byte[] hype = ObjectToByteArray(cls.Hype);
			byte[] launch_date = ObjectToByteArray(cls.Launch_date);
			byte[] retire_date = ObjectToByteArray(cls.Retire_date);
			byte[] core_data = ObjectToByteArray(cls.Core_data);

			// The buffer is the sum of all nineteen part lengths, so the copies below fill it
			// exactly.
			byte[] retArray = new byte[id.Length 
				 + name.Length 
				 + id_genre.Length 
				 + id_company_discografica.Length 
				 + id_company_artist.Length 
				 + rating.Length 
				 + duration.Length 
				 + price.Length 
				 + royalties_level.Length 
				 + composed.Length 
				 + trending_start.Length 
				 + trending_grow.Length 
				 + trending_decrease.Length 
				 + trending_date_change.Length 
				 + trending_current.Length 
				 + hype.Length 
				 + launch_date.Length 
				 + retire_date.Length 
				 + core_data.Length];
				 
			// Each offset is the sum of the lengths of every part before it; the order here must
			// match both the length sum and the order of the byte arrays above.
			System.Array.Copy(id, 0, retArray, 0, id.Length);
			System.Array.Copy(name, 0, retArray, 0 + id.Length, name.Length);
			System.Array.Copy(id_genre, 0, retArray, 0 + id.Length + name.Length, id_genre.Length);
			System.Array.Copy(id_company_discografica, 0, retArray, 0 + id.Length + name.Length + id_genre.Length, id_company_discografica.Length);
			System.Array.Copy(id_company_artist, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length, id_company_artist.Length);
			System.Array.Copy(rating, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length, rating.Length);
			System.Array.Copy(duration, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length, duration.Length);
			System.Array.Copy(price, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length, price.Length);
			System.Array.Copy(royalties_level, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length, royalties_level.Length);
			System.Array.Copy(composed, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length, composed.Length);
			System.Array.Copy(trending_start, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length, trending_start.Length);
			System.Array.Copy(trending_grow, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length, trending_grow.Length);
			System.Array.Copy(trending_decrease, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length, trending_decrease.Length);
			System.Array.Copy(trending_date_change, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length, trending_date_change.Length);
			System.Array.Copy(trending_current, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length, trending_current.Length);
			System.Array.Copy(hype, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length, hype.Length);
			System.Array.Copy(launch_date, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length, launch_date.Length);
			System.Array.Copy(retire_date, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length, retire_date.Length);
			System.Array.Copy(core_data, 0, retArray, 0 + id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length + retire_date.Length, core_data.Length);
			// Both sides of the concurrency check use this method, so any change to the order or
			// encoding changes both snapshots alike.
			return retArray;
		}

		/// <summary>
		/// Compares the snapshot from the last load or save with a snapshot of a DAO.Music_song
		/// constructed for the current Id. Save calls this only when concurrency is not Ignore,
		/// which is also the only case in which _concurrencyArray gets assigned.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Music_song cls = new DAO.Music_song(Id);
			byte[] origVersion = _concurrencyArray;
			byte[] currentVersion = GetSerializedObject(cls);
			// Different lengths mean at least one string differs in length, so the data cannot
			// match.
			if (origVersion.Length != currentVersion.Length) return false;
			// Byte-by-byte comparison; the first difference in any field returns false.
			for (int i = 0; i < origVersion.Length; i++)
			{
				if (origVersion[i] != currentVersion[i])
					return false;
			}
			// Every byte matched, so the stored row matches the values seen at the last load or
			// save.
			return true;
		}

		/// <summary>
		/// Values arrive boxed, so the is checks match the exact runtime types: long and float are
		/// written as raw little-endian binary, and anything else, which here means strings, as a
		/// length-prefixed string via ToString.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) 
		{
			// A null string yields zero bytes, so it adds nothing to the snapshot.
			if(obj == null)
				return new byte[0];

			using (var ms = new MemoryStream()) 
			{
				using (var writer = new BinaryWriter(ms))
				{
					if (obj is long)
						writer.Write((long)obj);
					else if (obj is float)
						writer.Write((float)obj);
					else
						writer.Write(obj.ToString());
					// Flushes the writer so that the MemoryStream holds every byte before ToArray
					// copies them out.
					writer.Flush();
					return ms.ToArray();
				}
			} 
		}

		#endregion

	}
}
