/*
 * Maps one row of the SQLite table channel_stats onto an object that can be loaded, edited,
 * inserted, updated and deleted. Constructors either start a blank object meant for insertion or
 * load a row, by id through Get or from a DataRow through Fill; both paths write through the
 * public properties and a per-field null map, then clear the dirty flag. Save chooses INSERT or
 * UPDATE from _isUpdate and binds every column as a parameter, sending DBNull for fields flagged
 * null. It refuses to write a partially loaded object unless forced. When a concurrency option
 * other than Ignore is set, a byte snapshot of all field values is taken after each load or save
 * and compared with a fresh read before an UPDATE. Static helpers return whole query results as a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Channel_stats.Fields;
using ConcurrencyOptions = DAO.Channel_stats.ConcurrencyOptions;
 
namespace DAOData
{
	/// <summary>
	/// Abstract base for the row object; instances are created through a derived type, as
	/// IsDataEqual does with DAO.Channel_stats. The protected constructors decide whether a later
	/// Save inserts or updates.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class Channel_stats
	{
		/// <summary>
		/// Table name both bare and bracket-delimited; the SQL strings below spell out the same
		/// bracketed name directly.
		/// </summary>
		protected const string LayerGenTableName = "channel_stats";
		protected const string LayerGenTableNameDelimited = "[channel_stats]";
		private const string LayerGenFieldNames = "[day],[dislikes],[id_channel],[likes],[money],[status],[subs],[views]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8";
		/// <summary>
		/// Primary key column; Get always selects it and reads it back, even when only some fields
		/// are requested.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
 
		
		#region Data Member Variables
		/// <summary>
		/// Backing values; whether a value counts as SQL NULL is kept separately in
		/// _nullDictionary, not in these fields.
		/// </summary>
		private long _id;
		private long _id_channel;
		private long _day;
		private long _views;
		private long _subs;
		private long _likes;
		private long _dislikes;
		private float _status;
		private float _money;
		#endregion
		
		/// <summary>
		/// Set by every property setter and by SetNull; Save does nothing while it is false, so
		/// loading code must clear it after filling.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save runs INSERT, true means UPDATE; a successful insert sets it
		/// and Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when the object holds only some columns; Save then throws ReadOnlyException unless
		/// called with forceSave.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of all nine field values as bytes, taken after load or save when concurrency is
		/// not Ignore; IsDataEqual compares a fresh read against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flag; true means the column is written as DBNull. All fields start as
		/// null, property setters clear their own flag, and SetNull sets it again.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name, used by Fill to look up DataRow columns and by Get
		/// to build a partial SELECT list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		
		#region Constructors
		/// <summary>
		/// This will create a completely new row in the database when <see cref="Save"/> is called.
		/// </summary>
		protected Channel_stats()
		{
			// Blank object: Ignore disables snapshots, and _isUpdate false makes the first Save an
			// INSERT of whatever properties were set, with all others sent as NULL.
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			// ConnectionString is an instance field initializer, so it has already run by the time
			// this constructor body reads it.
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			// _id is still zero here, so the remembered key is zero until an insert assigns the
			// real row id.
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// This will create an <see cref="Channel_stats"/> object with the corresponding data from the database.
		/// </summary>
		/// <param name="id">
		/// The primary key of the Channel_stats you want to load.
		/// </param>
		protected Channel_stats(long id)
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			// Marks the object as an existing row; Get below fills every column and clears the
			// dirty flag its own setters raised.
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			this.Get(id);
			// Captured only after Get, so it holds the id read from the database rather than the
			// default zero.
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// This will create an <see cref="Channel_stats"/> object with the corresponding data from the database.
		/// </summary>
		/// <param name="id">
		/// The primary key of the Channel_stats you want to load.
		/// </param>
		/// <param name="fields">
		/// The enumerated fields of the Channel_stats to load. When fields are given, the object is read-only.
		/// </param>
		protected Channel_stats(long id, List<Fields> fields)
		{
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			this._isDirty = false;
			// A non-empty field list makes the object read-only; a null or empty list loads every
			// column and keeps it writable.
			this._isReadOnly = fields != null && fields.Count > 0;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			// Only the requested columns plus id are selected; Get marks every other field as
			// null.
			this.Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// This will create an <see cref="Channel_stats"/> object with the data contained in <see cref="System.Data.DataRow"/>.
		/// </summary>
		/// <param name="dr">
		/// The DataRow you want to load the data from.
		/// </param>
		protected Channel_stats(DataRow dr)
		{
			// _isDirty is not set before Fill, since Fill's property setters raise it anyway; it
			// is cleared right after.
			this._concurrency = ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			// Fill also sets _isReadOnly if the DataRow's table lacks any of the nine columns, so
			// a row from a narrow SELECT cannot be saved without force.
			this.Fill(dr);
			this._isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// This will create an <see cref="Channel_stats"/> object with the given concurrency option.
		/// </summary>
		protected Channel_stats(ConcurrencyOptions concurrency)
		{
			// Same as the blank constructor, except a non-Ignore option makes each successful Save
			// take a snapshot for later UPDATE checks.
			this._concurrency = concurrency;
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Loads the whole row by id with the given concurrency option; with a non-Ignore option
		/// Get stores the snapshot that a later Save compares against.
		/// </summary>
		protected Channel_stats(long id, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			this.Get(id);
			this._oldPrimaryKeyValue = this._id;
		}
		
		
		/// <summary>
		/// Partial load with a concurrency option; the snapshot still covers all nine fields,
		/// including ones left at their defaults because they were not selected.
		/// </summary>
		protected Channel_stats(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = fields != null && fields.Count > 0;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			this.Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Builds from a DataRow with a concurrency option; Fill takes the snapshot when the option
		/// is not Ignore.
		/// </summary>
		protected Channel_stats(DataRow dr, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_channel, true},
				{Fields.Day, true},
				{Fields.Views, true},
				{Fields.Subs, true},
				{Fields.Likes, true},
				{Fields.Dislikes, true},
				{Fields.Status, true},
				{Fields.Money, true},
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {{Fields.Id, "id"},{Fields.Id_channel, "id_channel"},{Fields.Day, "day"},{Fields.Views, "views"},{Fields.Subs, "subs"},{Fields.Likes, "likes"},{Fields.Dislikes, "dislikes"},{Fields.Status, "status"},{Fields.Money, "money"}};
			this.Fill(dr);
			this._isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Resolved once per instance when the object is created, before any constructor body runs.
		/// </summary>
		private readonly String ConnectionString = Universal.GetConnectionString();
		
		#endregion
		
		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot change the key; it flags the object
		/// dirty but does not touch the Id null flag, which the load paths manage themselves.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return this._id;
			}
			protected set
			{
				this._id = value;
				this._isDirty = true;
			}
		}
		/// <summary>
		/// Each settable property stores the value, flags the object dirty and clears that field's
		/// null flag, so the value is written instead of NULL on the next Save.
		/// </summary>
		public virtual long Id_channel
		{
			get
			{
				return this._id_channel;
			}
			set
			{
				this._id_channel = value;
				this._isDirty = true;
				UnsetNull(Fields.Id_channel);
			}
		}
		public virtual long Day
		{
			get
			{
				return this._day;
			}
			set
			{
				this._day = value;
				this._isDirty = true;
				UnsetNull(Fields.Day);
			}
		}
		public virtual long Views
		{
			get
			{
				return this._views;
			}
			set
			{
				this._views = value;
				this._isDirty = true;
				UnsetNull(Fields.Views);
			}
		}
		public virtual long Subs
		{
			get
			{
				return this._subs;
			}
			set
			{
				this._subs = value;
				this._isDirty = true;
				UnsetNull(Fields.Subs);
			}
		}
		public virtual long Likes
		{
			get
			{
				return this._likes;
			}
			set
			{
				this._likes = value;
				this._isDirty = true;
				UnsetNull(Fields.Likes);
			}
		}
		public virtual long Dislikes
		{
			get
			{
				return this._dislikes;
			}
			set
			{
				this._dislikes = value;
				this._isDirty = true;
				UnsetNull(Fields.Dislikes);
			}
		}
		/// <summary>
		/// Kept as float; Save binds it as DbType.Single, and the load paths convert with
		/// Convert.ToSingle.
		/// </summary>
		public virtual float Status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
				this._isDirty = true;
				UnsetNull(Fields.Status);
			}
		}
		public virtual float Money
		{
			get
			{
				return this._money;
			}
			set
			{
				this._money = value;
				this._isDirty = true;
				UnsetNull(Fields.Money);
			}
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Copies each column from the row in a fixed pattern: DBNull marks the field null, a value
		/// is set through its property and unflagged, and a missing column marks the field null and
		/// the whole object read-only.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(this._internalNameDictionary[Fields.Id], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Id]] == System.DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					// The direct cast expects the cell to hold a boxed long, as SQLite integer
					// columns do; another boxed type would throw InvalidCastException.
					this.Id = (long)dr[this._internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A column absent from the DataTable means the object was built from a partial
				// result, so saving it would overwrite that column with NULL.
				this._isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(this._internalNameDictionary[Fields.Id_channel], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Id_channel]] == System.DBNull.Value)
					SetNull(Fields.Id_channel);
				else
				{
					this.Id_channel = (long)dr[this._internalNameDictionary[Fields.Id_channel]];
					UnsetNull(Fields.Id_channel);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_channel);
			}
			if(HasField(this._internalNameDictionary[Fields.Day], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Day]] == System.DBNull.Value)
					SetNull(Fields.Day);
				else
				{
					this.Day = (long)dr[this._internalNameDictionary[Fields.Day]];
					UnsetNull(Fields.Day);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Day);
			}
			if(HasField(this._internalNameDictionary[Fields.Views], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Views]] == System.DBNull.Value)
					SetNull(Fields.Views);
				else
				{
					this.Views = (long)dr[this._internalNameDictionary[Fields.Views]];
					UnsetNull(Fields.Views);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Views);
			}
			if(HasField(this._internalNameDictionary[Fields.Subs], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Subs]] == System.DBNull.Value)
					SetNull(Fields.Subs);
				else
				{
					this.Subs = (long)dr[this._internalNameDictionary[Fields.Subs]];
					UnsetNull(Fields.Subs);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Subs);
			}
			if(HasField(this._internalNameDictionary[Fields.Likes], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Likes]] == System.DBNull.Value)
					SetNull(Fields.Likes);
				else
				{
					this.Likes = (long)dr[this._internalNameDictionary[Fields.Likes]];
					UnsetNull(Fields.Likes);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Likes);
			}
			if(HasField(this._internalNameDictionary[Fields.Dislikes], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Dislikes]] == System.DBNull.Value)
					SetNull(Fields.Dislikes);
				else
				{
					this.Dislikes = (long)dr[this._internalNameDictionary[Fields.Dislikes]];
					UnsetNull(Fields.Dislikes);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Dislikes);
			}
			if(HasField(this._internalNameDictionary[Fields.Status], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Status]] == System.DBNull.Value)
					SetNull(Fields.Status);
				else
				{
					// Convert.ToSingle is used rather than a cast because the cell may hold a
					// double, and unboxing a double straight to float throws.
					this.Status = (float)Convert.ToSingle(dr[this._internalNameDictionary[Fields.Status]]);
					UnsetNull(Fields.Status);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Status);
			}
			if(HasField(this._internalNameDictionary[Fields.Money], dr))
			{
				if(dr[this._internalNameDictionary[Fields.Money]] == System.DBNull.Value)
					SetNull(Fields.Money);
				else
				{
					this.Money = (float)Convert.ToSingle(dr[this._internalNameDictionary[Fields.Money]]);
					UnsetNull(Fields.Money);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Money);
			}
			// Snapshot taken after all fields are set, so it reflects the loaded row exactly.
			if (this._concurrency != ConcurrencyOptions.Ignore)
				this._concurrencyArray = GetSerializedObject(this);
		}
		
		/// <summary>
		/// Scans the reader's columns with a case-sensitive comparison; returns false when the
		/// reader has no columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName)
    				return true;
			return false;
		}
		
		/// <summary>
		/// Checks the DataRow's table schema rather than the row's values, so a present column with
		/// a DBNull cell still counts.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			//this is case insensitive, just as a note
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds a SELECT by id, reads the single matching row through the property setters, then
		/// clears the dirty flag. Any failure, including a missing row, is rethrown as a plain
		/// Exception carrying the SQL text.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			string SQL;
			// The key column is always listed first, so the id can be read back even for a partial
			// load.
			string fieldNames = "[" + LayerGenPrimaryKey + "],";
			// A null or empty list selects all columns with *.
			if (fields == null || fields.Count == 0)
				fieldNames = "*";
			else
			{
				foreach (Fields field in fields)
					fieldNames += "[" + this._internalNameDictionary[field] + "],";
				// Example: fields [Views, Likes] give "[id],[views],[likes]," and trimming the
				// trailing comma yields "[id],[views],[likes]".
				fieldNames = fieldNames.TrimEnd(new[] { ',' });
			}
			SQL = "SELECT " + fieldNames + " FROM [channel_stats] WHERE id=" + id;
			// Reuses the shared connection from SingletonConnection; it is not opened or disposed
			// here.
			SqliteConnection SQLconn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQL;
				cmd.Connection = SQLconn;
				try {
					using (SqliteDataReader reader = cmd.ExecuteReader()) {
						// The RowNotFoundException thrown here is inside the try, so the caller
						// receives it as the inner exception of the generic Exception built in the
						// catch.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("channel_stats: Could not find row with id of " + id);
						else {
							while (reader.Read()) {
								this.Id = (long)reader[Channel_stats.LayerGenPrimaryKey];
								this.UnsetNull(Fields.Id);
								// A column left out of a partial SELECT is treated like a NULL
								// cell, so unselected fields end up flagged null.
								if (!this.HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
									this.SetNull(Fields.Id_channel);
								else
								{
									this.Id_channel = (long)reader["id_channel"];
									this.UnsetNull(Fields.Id_channel);
								}
								if (!this.HasField("day", reader) || reader.IsDBNull(reader.GetOrdinal("day")))
									this.SetNull(Fields.Day);
								else
								{
									this.Day = (long)reader["day"];
									this.UnsetNull(Fields.Day);
								}
								if (!this.HasField("views", reader) || reader.IsDBNull(reader.GetOrdinal("views")))
									this.SetNull(Fields.Views);
								else
								{
									this.Views = (long)reader["views"];
									this.UnsetNull(Fields.Views);
								}
								if (!this.HasField("subs", reader) || reader.IsDBNull(reader.GetOrdinal("subs")))
									this.SetNull(Fields.Subs);
								else
								{
									this.Subs = (long)reader["subs"];
									this.UnsetNull(Fields.Subs);
								}
								if (!this.HasField("likes", reader) || reader.IsDBNull(reader.GetOrdinal("likes")))
									this.SetNull(Fields.Likes);
								else
								{
									this.Likes = (long)reader["likes"];
									this.UnsetNull(Fields.Likes);
								}
								if (!this.HasField("dislikes", reader) || reader.IsDBNull(reader.GetOrdinal("dislikes")))
									this.SetNull(Fields.Dislikes);
								else
								{
									this.Dislikes = (long)reader["dislikes"];
									this.UnsetNull(Fields.Dislikes);
								}
								if (!this.HasField("status", reader) || reader.IsDBNull(reader.GetOrdinal("status")))
									this.SetNull(Fields.Status);
								else
								{
									// SQLite returns REAL values as double, so they are converted
									// rather than unboxed.
									this.Status = (float)Convert.ToSingle(reader["status"]);
									this.UnsetNull(Fields.Status);
								}
								if (!this.HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")))
									this.SetNull(Fields.Money);
								else
								{
									this.Money = (float)Convert.ToSingle(reader["money"]);
									this.UnsetNull(Fields.Money);
								}
							}
							// The setters above flagged the object dirty, so this reset is what
							// lets a freshly loaded object skip a needless Save.
							this._isDirty = false;
							if (this._concurrency != ConcurrencyOptions.Ignore)
								this._concurrencyArray = GetSerializedObject(this);
						}
					}
				} catch (Exception e) {
					// Wraps every failure, keeping the original as the inner exception and adding
					// the executed SQL to the message.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
		
		private void Get(long id)
		{
			// A null field list means a full load, keeping the object writable.
			this.Get(id, null);
		}
		
		/// <summary>
		/// Clears the null flag without marking the object dirty; callers that change a value flag
		/// dirtiness through the property setter.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			this._nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Public so callers can write NULL to a column; it marks the object dirty so the next Save
		/// sends DBNull for that field.
		/// </summary>
		public void SetNull(Fields field)
		{
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Lets callers tell a real zero apart from a NULL column, since both leave the backing
		/// value at zero.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return this._nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every field except Id as null but leaves the backing values untouched; the current
		/// id becomes the remembered key.
		/// </summary>
		private void ResetToDefault()
		{
			this._nullDictionary[Fields.Id_channel] = true;
			this._nullDictionary[Fields.Day] = true;
			this._nullDictionary[Fields.Views] = true;
			this._nullDictionary[Fields.Subs] = true;
			this._nullDictionary[Fields.Likes] = true;
			this._nullDictionary[Fields.Dislikes] = true;
			this._nullDictionary[Fields.Status] = true;
			this._nullDictionary[Fields.Money] = true;
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// This will remove your corresponding information from the database and reset itself to default values.
		/// </summary>
		public void Delete()
		{
			string SQL;
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			SQL = "DELETE FROM [channel_stats] WHERE [id]=" + this._id;
			SqliteConnection SQLconn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = SQLconn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQL;
				try {
					cmd.ExecuteNonQuery();
				} catch (Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// Runs only if the DELETE did not throw; afterwards, with _isUpdate false, the next
			// Save after any property change inserts a new row.
			this.ResetToDefault();
			this._isDirty = false;
			this._isUpdate = false;
		}
		
		public void Save()
		{
			// Normal save, which throws ReadOnlyException for a partially loaded object.
			this.Save(false);
		}
		
		/// <summary>
		/// This will persist your changes to the database if any changes have been made.
		/// </summary>
		/// <exception cref="DAO.OutOfSyncException">
		/// Thrown when the data from the database is different than the object's data and was modified somewhere else.
		/// </exception>
		/// <exception cref="DAO.ReadOnlyException">
		/// Thrown when the object was loaded with only part of the table's corresponding row.
		/// </exception>
		public void Save(bool forceSave)
		{
			string SQL;
			
			// Skips all database work when nothing has changed since the last load or save.
			if (!this._isDirty)
				return;
			
			// forceSave lets a partial object be written, which sends NULL for every column that
			// was not loaded.
			if(this._isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("channel_stats is in a read-only state because only partial fields have been loaded!");
			
			if (!this._isUpdate) {
				// The INSERT and the key lookup run as one batch, so ExecuteScalar returns the new
				// row's id from last_insert_rowid.
				SQL = "INSERT INTO [channel_stats] ([day],[dislikes],[id_channel],[likes],[money],[status],[subs],[views]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8); SELECT last_insert_rowid();";
				SqliteConnection SQLconn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = SQLconn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = SQL;
						// Each parameter is bound as DBNull when its null flag is set and as the
						// stored value otherwise; @val1 through @val8 follow the alphabetical
						// column order.
						cmd.Parameters.Add((IsNull(Fields.Day) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = this._day}));
						cmd.Parameters.Add((IsNull(Fields.Dislikes) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = this._dislikes}));
						cmd.Parameters.Add((IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = this._id_channel}));
						cmd.Parameters.Add((IsNull(Fields.Likes) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = this._likes}));
						cmd.Parameters.Add((IsNull(Fields.Money) ? new SqliteParameter("@val5", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Single){Value = this._money}));
						cmd.Parameters.Add((IsNull(Fields.Status) ? new SqliteParameter("@val6", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Single){Value = this._status}));
						cmd.Parameters.Add((IsNull(Fields.Subs) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = this._subs}));
						cmd.Parameters.Add((IsNull(Fields.Views) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = this._views}));
						object r = cmd.ExecuteScalar();
						// SQLite returns the new row id as a boxed long, which becomes both the
						// current and the remembered key.
						this._id = (long)r;
						this._oldPrimaryKeyValue = this._id;
						this._isUpdate = true;
						this._isDirty = false;
						if (this._concurrency != ConcurrencyOptions.Ignore)
							this._concurrencyArray = GetSerializedObject(this);
					} catch (Exception e) {
                        // A disk-full error is passed to SqliteDatabase.HandleDiskFullException
                        // and not rethrown here; the object then stays dirty and not yet inserted,
                        // so a later Save retries the INSERT.
                        if (e.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			} else {
				// Every column is rewritten on update, not only changed ones; @val9 holds the key
				// the row had when it was loaded.
				SQL = "UPDATE [channel_stats] SET [day]=@val1,[dislikes]=@val2,[id_channel]=@val3,[likes]=@val4,[money]=@val5,[status]=@val6,[subs]=@val7,[views]=@val8 WHERE id=@val9";
				SqliteConnection SQLconn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					cmd.Connection = SQLconn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = SQL;
					cmd.Parameters.Add((IsNull(Fields.Day) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = this._day}));
					cmd.Parameters.Add((IsNull(Fields.Dislikes) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = this._dislikes}));
					cmd.Parameters.Add((IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = this._id_channel}));
					cmd.Parameters.Add((IsNull(Fields.Likes) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = this._likes}));
					cmd.Parameters.Add((IsNull(Fields.Money) ? new SqliteParameter("@val5", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Single){Value = this._money}));
					cmd.Parameters.Add((IsNull(Fields.Status) ? new SqliteParameter("@val6", System.Data.DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Single){Value = this._status}));
					cmd.Parameters.Add((IsNull(Fields.Subs) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = this._subs}));
					cmd.Parameters.Add((IsNull(Fields.Views) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = this._views}));
					
					//for updating
					cmd.Parameters.AddWithValue("@val9", this._oldPrimaryKeyValue);
					// With concurrency enabled, the row is re-read and compared before writing;
					// this exception is thrown outside the try, so it reaches the caller
					// unwrapped.
					if (this._concurrency != ConcurrencyOptions.Ignore && !this.IsDataEqual())
						throw new DAO.OutOfSyncException("channel_stats: Row is out of sync with database! Changes not written to database!");
					try {
						cmd.ExecuteNonQuery();
						// Only after a successful write does the remembered key move to the
						// current id and the snapshot refresh.
						this._oldPrimaryKeyValue = this._id;
						this._isUpdate = true;
						this._isDirty = false;
						if (this._concurrency != ConcurrencyOptions.Ignore)
							this._concurrencyArray = GetSerializedObject(this);
					} catch (Exception e) {
                        if (e.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
				
			}
		}
		
		/// <summary>
		/// Reads the whole table into a DataTable with no parameters.
		/// </summary>
		internal static DataTable GetAll()
		{
			return Channel_stats.GetBySqlStatement("SELECT * FROM [channel_stats]");
		}
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			//need to ensure replacement parameters will work
			int loopCount = 0;
			// Counts string parameters only, while loopCount follows the argument position.
			// Example: "... WHERE id_channel={0} AND x='{1}'" with (5, "abc") becomes "... WHERE
			// id_channel=5 AND x=@val1", with @val1 bound to "abc".
			int valCount = 1;
			Dictionary<String,String> sqlParameters = new Dictionary<String,String>();
			foreach (object replaceParam in sqlParams) {
				// The quoted form '{n}' is replaced first so the surrounding quotes are removed
				// along with the placeholder.
				if (replaceParam is String) {
					//first, handle parameterized strings
					sql = sql.Replace("'{"+loopCount+"}'","@val" + valCount);
					
					//next, handle normal strings
					sql = sql.Replace("{"+loopCount+"}","@val" + valCount);
					
					sqlParameters.Add("@val" + valCount, (String)replaceParam);
					valCount++;
				} else {
					sql = sql.Replace("{"+loopCount+"}",Convert.ToString(replaceParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				loopCount++;
			}
			// Static method, so it reads the connection string directly instead of using the
			// instance field.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<String,String> sqlParam in sqlParameters)
					cmd.Parameters.AddWithValue(sqlParam.Key, sqlParam.Value);
				try {
					using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter()) {
						using (DataSet dataSet = new DataSet()) {
							dataAdapter.SelectCommand = cmd;
							dataAdapter.Fill(dataSet);
							// A statement that returns no result set leaves the DataSet with no
							// tables, and the method falls through to return null.
							if (dataSet.Tables.Count > 0)
								return dataSet.Tables[0];
						}
					}
				} catch (Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			return null;
		}
		
		
		
		#region Concurrency
		/// <summary>
		/// Concatenates the bytes of all nine values in a fixed order: seven longs at 8 bytes and
		/// two floats at 4 bytes, giving 64 bytes in total. Null flags are not included, so a NULL
		/// column and a zero compare the same.
		/// </summary>
		private byte[] GetSerializedObject(Channel_stats cls) {
			var a = ObjectToByteArray(cls.Id);
			var b = ObjectToByteArray(cls.Id_channel);
			var c = ObjectToByteArray(cls.Day);
			var d = ObjectToByteArray(cls.Views);
			var e = ObjectToByteArray(cls.Subs);
			var f = ObjectToByteArray(cls.Likes);
			var g = ObjectToByteArray(cls.Dislikes);
			var h = ObjectToByteArray(cls.Status);
			var i = ObjectToByteArray(cls.Money);

						
			// Each Array.Copy offset is the sum of the lengths of the pieces before it, so the
			// pieces sit back to back without gaps.
			var byteArray = new byte[a.Length+b.Length+c.Length+d.Length+e.Length+f.Length+g.Length+h.Length+i.Length];
						
			Array.Copy(a,0,byteArray,0,a.Length);
			Array.Copy(b,0,byteArray,0 + a.Length,b.Length);
			Array.Copy(c,0,byteArray,0 + a.Length+b.Length,c.Length);
			Array.Copy(d,0,byteArray,0 + a.Length+b.Length+c.Length,d.Length);
			Array.Copy(e,0,byteArray,0 + a.Length+b.Length+c.Length+d.Length,e.Length);
			Array.Copy(f,0,byteArray,0 + a.Length+b.Length+c.Length+d.Length+e.Length,f.Length);
			Array.Copy(g,0,byteArray,0 + a.Length+b.Length+c.Length+d.Length+e.Length+f.Length,g.Length);
			Array.Copy(h,0,byteArray,0 + a.Length+b.Length+c.Length+d.Length+e.Length+f.Length+g.Length,h.Length);
			Array.Copy(i,0,byteArray,0 + a.Length+b.Length+c.Length+d.Length+e.Length+f.Length+g.Length+h.Length,i.Length);
			return byteArray;
		}
		/// <summary>
		/// Loads the row again through DAO.Channel_stats by the current Id and compares its byte
		/// snapshot with the stored one byte by byte. It returns false on the first difference in
		/// length or content.
		/// </summary>
		protected bool IsDataEqual()
		{
			// This constructs a full object, so a missing row surfaces as the wrapped exception
			// from Get rather than as false.
			var newObj = new DAO.Channel_stats(this.Id);
			var oldArr = this._concurrencyArray;
			var newArr = this.GetSerializedObject(newObj);
			if (oldArr.Length != newArr.Length)
				return false;
			for (int i = 0; i < oldArr.Length; i++)
			{
				if (oldArr[i] != newArr[i])
					return false;
			}
			return true;
		}
		/// <summary>
		/// The values arrive boxed, so the type checks match long and float; BitConverter produces
		/// machine byte order, which is consistent within a single process. Any other type falls
		/// back to the UTF-8 bytes of its invariant string form.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) 
		{
	    	if (obj == null)
	        	return new byte[0];
	    	if (obj is long)
	        	return BitConverter.GetBytes((long)obj);
	    	if (obj is float)
	        	return BitConverter.GetBytes((float)obj);
	    	return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
		}
		#endregion
		#endregion
	}
} 
