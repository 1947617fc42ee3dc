/*
 * Maps one row of the SQLite table story onto an object whose fields are loaded, tracked and
 * written back through Mono.Data.Sqlite. Data comes in through Get, which builds a SELECT and
 * reads a SqliteDataReader, or through Fill, which copies from a DataRow. Both go through the
 * public property setters, which mark the object dirty and clear a per-field null flag. Save picks
 * INSERT or UPDATE from _isUpdate and binds each column as NULL when its flag in _nullDictionary
 * is set, and Delete removes the row by id and resets those flags. With any ConcurrencyOptions
 * other than Ignore, a byte snapshot taken after each load or save is compared with a fresh read
 * before an UPDATE, while the static methods return whole DataTables instead of objects.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using Fields = DAO.Story.Fields;
using ConcurrencyOptions = DAO.Story.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// The base of a generated DAO class.
	/// DOT NOT MAKE CHANGES TO THIS CLASS. IT WILL BE OVERWRITTEN WHEN THE TEMPLATES ARE REGENERATED.
	/// Instead make changes to the DAO class since it derrives from this class.
	/// </summary>
	[Serializable]
	public abstract class Story
	{
		/// <summary>
		/// Used inside explicit brackets by Get, Delete and Save; GetAll spells the same table name
		/// literally, so a rename has to touch both.
		/// </summary>
		protected const string LayerGenTableName = "story";
		protected const string LayerGenTableNameDelimited = "[story]";
		private const string LayerGenFieldNames = "[complete],[creation_date],[experience],[finish_date],[id_channel],[id_savegame],[id_youtuber],[min_subs],[min_views],[money],[param1],[param2],[param3],[type]";
		/// <summary>
		/// The placeholder count must stay equal to the column count above, or SQLite rejects the
		/// INSERT for a values/columns mismatch.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Column name of the key; it is also the value _internalNameDictionary gives for Fields.Id
		/// and the column Get reads the id from.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// Written by Fill, Get and the INSERT branch of Save; Delete and IsDataEqual use it to
		/// address the row.
		/// </summary>
		private long _id;
		private long _type;
		private long _id_savegame;
		private long _id_channel;
		private long _id_youtuber;
		private long _param1;
		private long _param2;
		private long _param3;
		/// <summary>
		/// The two date columns are held as float and bound as DbType.Single, while every other
		/// column is a long bound as Int64.
		/// </summary>
		private float _creation_date;
		private float _finish_date;
		private long _complete;
		private long _money;
		private long _experience;
		private long _min_views;
		private long _min_subs;

		/// <summary>
		/// Set by every public setter, by the Id setter and by SetNull; Save returns at once while
		/// it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses UPDATE (true) or INSERT (false) in Save. The id and DataRow constructors start
		/// it true and the others false; a successful insert sets it and Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, either because a field list was passed or
		/// because Fill met a DataRow lacking one of the columns; Save then throws unless forceSave
		/// is true.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot from GetSerializedObject, taken after each load and each successful save when
		/// concurrency is not Ignore; IsDataEqual compares a fresh read against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flag, where true means the column is NULL or was never set. All flags
		/// start true, so a new object saved with only Money assigned inserts NULL into the other
		/// thirteen columns. Setters clear a flag; SetNull, Fill, Get and ResetToDefault set flags.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Fields, bool> _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
		{
			{ Fields.Id, true },
			{ Fields.Type, true },
			{ Fields.Id_savegame, true },
			{ Fields.Id_channel, true },
			{ Fields.Id_youtuber, true },
			{ Fields.Param1, true },
			{ Fields.Param2, true },
			{ Fields.Param3, true },
			{ Fields.Creation_date, true },
			{ Fields.Finish_date, true },
			{ Fields.Complete, true },
			{ Fields.Money, true },
			{ Fields.Experience, true },
			{ Fields.Min_views, true },
			{ Fields.Min_subs, true }
		};
		/// <summary>
		/// Column name for each Fields value. Fill looks columns up through it and Get(id, fields)
		/// builds its column list from it, so it must contain every Fields member that can be
		/// passed in.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Fields, string> _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
		{
			{ Fields.Id, LayerGenPrimaryKey },
			{ Fields.Type, "type" },
			{ Fields.Id_savegame, "id_savegame" },
			{ Fields.Id_channel, "id_channel" },
			{ Fields.Id_youtuber, "id_youtuber" },
			{ Fields.Param1, "param1" },
			{ Fields.Param2, "param2" },
			{ Fields.Param3, "param3" },
			{ Fields.Creation_date, "creation_date" },
			{ Fields.Finish_date, "finish_date" },
			{ Fields.Complete, "complete" },
			{ Fields.Money, "money" },
			{ Fields.Experience, "experience" },
			{ Fields.Min_views, "min_views" },
			{ Fields.Min_subs, "min_subs" }
		};
		/// <summary>
		/// Key value the row had when loaded or last saved. The UPDATE uses it in its WHERE clause,
		/// so the statement targets the stored row even if Id was changed in memory by a derived
		/// class.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is ready when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		
		#region Base Methods

        #region Constructs

        /// <summary>
        /// Creates an unsaved record. With _isUpdate false the first Save inserts, and
        /// _oldPrimaryKeyValue is 0 because _id still holds its default.
        /// </summary>
        protected Story()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id through Get, which throws if no row matches,
		/// then records that id as the key for later updates.
		/// </summary>
		protected Story(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);

			_oldPrimaryKeyValue = _id;
		}		
		
		/// <summary>
		/// Loads only the listed columns. A non-empty list makes the object read-only, since Save
		/// writes all fourteen columns and would otherwise store defaults over columns that were
		/// never read. A null or empty list loads all columns and stays writable.
		/// </summary>
		protected Story(long id, System.Collections.Generic.List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count != 0;
			_connectionString = ConnectionString;

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fill runs the setters and may call SetNull, and both set _isDirty, so the flag is
		/// cleared only after Fill returns. A row missing any column leaves the object read-only.
		/// </summary>
		protected Story(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);

			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		//
		// Now ones with concurrency param
		//
		protected Story(ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor, but any option other than Ignore makes the
			// first successful Save take a snapshot for later out-of-sync checks.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Like Story(long id); with concurrency enabled the snapshot is taken at the end of Get,
		/// before _oldPrimaryKeyValue is recorded.
		/// </summary>
		protected Story(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);

			_oldPrimaryKeyValue = _id;
		}		
		
		/// <summary>
		/// Partial load with concurrency. The snapshot still covers all fields, and the unloaded
		/// ones hold their default values.
		/// </summary>
		protected Story(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count != 0;
			_connectionString = ConnectionString;

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow load with concurrency; Fill takes the snapshot as its last step.
		/// </summary>
		protected Story(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);

			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		

		#endregion


		#region Properties
		
		/// <summary>
		/// The unique ID of the record. This is the primary key. 
		/// Once the record has been inserted into the database (via a Save())
		/// it will be updated with a valid id.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			// Marks the object dirty but, unlike the other setters, leaves the null flag for
			// Fields.Id as it is. The setter is protected, so only this class and derived ones can
			// change the key.
			protected set { _id = value; _isDirty = true; }
		}
		
		public virtual long Type
		{
			get { return _type; }
			// Each setter stores the value, marks the object dirty and clears the field's null
			// flag. Assigning any value, including 0, therefore makes Save write it instead of
			// NULL.
			set { _type = value; _isDirty = true; UnsetNull(Fields.Type); }
		}
			
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); }
		}
			
		public virtual long Id_channel
		{
			get { return _id_channel; }
			set { _id_channel = value; _isDirty = true; UnsetNull(Fields.Id_channel); }
		}
			
		public virtual long Id_youtuber
		{
			get { return _id_youtuber; }
			set { _id_youtuber = value; _isDirty = true; UnsetNull(Fields.Id_youtuber); }
		}
			
		public virtual long Param1
		{
			get { return _param1; }
			set { _param1 = value; _isDirty = true; UnsetNull(Fields.Param1); }
		}
			
		public virtual long Param2
		{
			get { return _param2; }
			set { _param2 = value; _isDirty = true; UnsetNull(Fields.Param2); }
		}
			
		public virtual long Param3
		{
			get { return _param3; }
			set { _param3 = value; _isDirty = true; UnsetNull(Fields.Param3); }
		}
			
		public virtual float Creation_date
		{
			get { return _creation_date; }
			// Dates are single-precision. In the concurrency snapshot each contributes 4 bytes,
			// against 8 for each long field.
			set { _creation_date = value; _isDirty = true; UnsetNull(Fields.Creation_date); }
		}
			
		public virtual float Finish_date
		{
			get { return _finish_date; }
			set { _finish_date = value; _isDirty = true; UnsetNull(Fields.Finish_date); }
		}
			
		public virtual long Complete
		{
			get { return _complete; }
			set { _complete = value; _isDirty = true; UnsetNull(Fields.Complete); }
		}
			
		public virtual long Money
		{
			get { return _money; }
			set { _money = value; _isDirty = true; UnsetNull(Fields.Money); }
		}
			
		public virtual long Experience
		{
			get { return _experience; }
			set { _experience = value; _isDirty = true; UnsetNull(Fields.Experience); }
		}
			
		public virtual long Min_views
		{
			get { return _min_views; }
			set { _min_views = value; _isDirty = true; UnsetNull(Fields.Min_views); }
		}
			
		public virtual long Min_subs
		{
			get { return _min_subs; }
			set { _min_subs = value; _isDirty = true; UnsetNull(Fields.Min_subs); }
		}
			

		#endregion

		#region Methods

		/// <summary>
		/// Copies each column from the DataRow. A present value goes through the setter and clears
		/// the null flag, and DBNull sets the flag. A column absent from the row's table sets the
		/// flag and also makes the object read-only. For example, a row from SELECT id, money
		/// leaves Money set and the other thirteen fields flagged null, and Save then refuses
		/// without forceSave.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Id);
				}
				else
				{
					// The value is unboxed straight to long, which needs the column to arrive as
					// Int64; any other boxed type throws InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Type]]  == System.DBNull.Value)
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
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Id_channel], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_channel]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Id_channel);
				}
				else
				{
					Id_channel = (long)dr[_internalNameDictionary[Fields.Id_channel]];
					UnsetNull(Fields.Id_channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_channel);
			}
			if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_youtuber]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Id_youtuber);
				}
				else
				{
					Id_youtuber = (long)dr[_internalNameDictionary[Fields.Id_youtuber]];
					UnsetNull(Fields.Id_youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Param1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param1]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Param1);
				}
				else
				{
					Param1 = (long)dr[_internalNameDictionary[Fields.Param1]];
					UnsetNull(Fields.Param1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param1);
			}
			if (HasField(_internalNameDictionary[Fields.Param2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param2]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Param2);
				}
				else
				{
					Param2 = (long)dr[_internalNameDictionary[Fields.Param2]];
					UnsetNull(Fields.Param2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param2);
			}
			if (HasField(_internalNameDictionary[Fields.Param3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param3]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Param3);
				}
				else
				{
					Param3 = (long)dr[_internalNameDictionary[Fields.Param3]];
					UnsetNull(Fields.Param3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param3);
			}
			if (HasField(_internalNameDictionary[Fields.Creation_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Creation_date]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Creation_date);
				}
				else
				{
					// Convert.ToSingle accepts whatever numeric type the column arrives as, where
					// an unbox to float would need an exact Single.
					Creation_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Creation_date]]);
					UnsetNull(Fields.Creation_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Creation_date);
			}
			if (HasField(_internalNameDictionary[Fields.Finish_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Finish_date]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Finish_date);
				}
				else
				{
					Finish_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Finish_date]]);
					UnsetNull(Fields.Finish_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Finish_date);
			}
			if (HasField(_internalNameDictionary[Fields.Complete], dr))
			{
				if (dr[_internalNameDictionary[Fields.Complete]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Complete);
				}
				else
				{
					Complete = (long)dr[_internalNameDictionary[Fields.Complete]];
					UnsetNull(Fields.Complete);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Complete);
			}
			if (HasField(_internalNameDictionary[Fields.Money], dr))
			{
				if (dr[_internalNameDictionary[Fields.Money]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Money);
				}
				else
				{
					Money = (long)dr[_internalNameDictionary[Fields.Money]];
					UnsetNull(Fields.Money);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Money);
			}
			if (HasField(_internalNameDictionary[Fields.Experience], dr))
			{
				if (dr[_internalNameDictionary[Fields.Experience]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Experience);
				}
				else
				{
					Experience = (long)dr[_internalNameDictionary[Fields.Experience]];
					UnsetNull(Fields.Experience);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Experience);
			}
			if (HasField(_internalNameDictionary[Fields.Min_views], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_views]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Min_views);
				}
				else
				{
					Min_views = (long)dr[_internalNameDictionary[Fields.Min_views]];
					UnsetNull(Fields.Min_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_views);
			}
			if (HasField(_internalNameDictionary[Fields.Min_subs], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_subs]]  == System.DBNull.Value)
				{ 
					SetNull(Fields.Min_subs);
				}
				else
				{
					Min_subs = (long)dr[_internalNameDictionary[Fields.Min_subs]];
					UnsetNull(Fields.Min_subs);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_subs);
			}

			// Taken after every field is set, so the snapshot reflects the row as loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Scans the reader's column names one at a time with case-sensitive string equality. Get
		/// calls it once per column for each row read.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			for(int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName)
					return true;
			
			return false;
		}

		/// <summary>
		/// Checks the schema of the table the row belongs to, not the row's value, so a present
		/// column holding DBNull still counts as present.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Update the values of the in-memory class with values in the database for the current primary key
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<Fields> fields)
		{
			// The id column is always requested because the reader loop reads it unconditionally.
			// With fields {Type, Money} the list becomes [id],[type],[money] once the trailing
			// comma is trimmed; a null or empty list gives *.
			string columns = "[id],";
			if (fields == null || fields.Count == 0)
			{
				columns = "*";
			}
			else
			{
				foreach(Fields f in fields)
					columns += "[" + _internalNameDictionary[f] + "],";
				columns = columns.TrimEnd(new char[] {','});
				
			}
			
			// id is a long, so it goes into the text as plain digits, e.g. WHERE id=42.
			string sql = "SELECT " + columns + " FROM [" + LayerGenTableName + "] WHERE id=" + id;

			// The connection comes from DAO.SingletonConnection and is neither opened nor disposed
			// here; only the command and reader are disposed.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		   
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// Thrown inside the try, so it reaches the caller wrapped in the generic
						// Exception below, with RowNotFoundException as InnerException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("story" + ": Could not find row with id of " + id);
						
						// Columns that were not selected fail HasField and are flagged null, while
						// the field keeps its in-memory value.
						while(reader.Read())
						{
							
							
							// Read without a HasField check because id is present both under * and
							// in the explicit column list.
							Id = (long)reader[LayerGenPrimaryKey];
								UnsetNull(Fields.Id);
							
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								Type = (long)reader["type"];
								UnsetNull(Fields.Type);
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
							if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
							{
								SetNull(Fields.Id_channel);
							}
							else
							{
								Id_channel = (long)reader["id_channel"];
								UnsetNull(Fields.Id_channel);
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
							if (!HasField("param1", reader) || reader.IsDBNull(reader.GetOrdinal("param1")))
							{
								SetNull(Fields.Param1);
							}
							else
							{
								Param1 = (long)reader["param1"];
								UnsetNull(Fields.Param1);
							}
							if (!HasField("param2", reader) || reader.IsDBNull(reader.GetOrdinal("param2")))
							{
								SetNull(Fields.Param2);
							}
							else
							{
								Param2 = (long)reader["param2"];
								UnsetNull(Fields.Param2);
							}
							if (!HasField("param3", reader) || reader.IsDBNull(reader.GetOrdinal("param3")))
							{
								SetNull(Fields.Param3);
							}
							else
							{
								Param3 = (long)reader["param3"];
								UnsetNull(Fields.Param3);
							}
							if (!HasField("creation_date", reader) || reader.IsDBNull(reader.GetOrdinal("creation_date")))
							{
								SetNull(Fields.Creation_date);
							}
							else
							{
								Creation_date = System.Convert.ToSingle(reader["creation_date"]);
								UnsetNull(Fields.Creation_date);
							}
							if (!HasField("finish_date", reader) || reader.IsDBNull(reader.GetOrdinal("finish_date")))
							{
								SetNull(Fields.Finish_date);
							}
							else
							{
								Finish_date = System.Convert.ToSingle(reader["finish_date"]);
								UnsetNull(Fields.Finish_date);
							}
							if (!HasField("complete", reader) || reader.IsDBNull(reader.GetOrdinal("complete")))
							{
								SetNull(Fields.Complete);
							}
							else
							{
								Complete = (long)reader["complete"];
								UnsetNull(Fields.Complete);
							}
							if (!HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")))
							{
								SetNull(Fields.Money);
							}
							else
							{
								Money = (long)reader["money"];
								UnsetNull(Fields.Money);
							}
							if (!HasField("experience", reader) || reader.IsDBNull(reader.GetOrdinal("experience")))
							{
								SetNull(Fields.Experience);
							}
							else
							{
								Experience = (long)reader["experience"];
								UnsetNull(Fields.Experience);
							}
							if (!HasField("min_views", reader) || reader.IsDBNull(reader.GetOrdinal("min_views")))
							{
								SetNull(Fields.Min_views);
							}
							else
							{
								Min_views = (long)reader["min_views"];
								UnsetNull(Fields.Min_views);
							}
							if (!HasField("min_subs", reader) || reader.IsDBNull(reader.GetOrdinal("min_subs")))
							{
								SetNull(Fields.Min_subs);
							}
							else
							{
								Min_subs = (long)reader["min_subs"];
								UnsetNull(Fields.Min_subs);
							}
						}

						// Taken once the reader loop has copied every column.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception exp)
				{
					// Any failure, including the not-found case, is rethrown with the SQL text in
					// the message and the original exception as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, exp);
				}
			}
		}

		/// <summary>
		/// Update the values of the in-memory class with values in the database for the current primary key
		/// </summary>
		private void Get(long id)
		{
			// A null field list makes Get select every column with *.
			Get(id, null);
		}

		#region Private Methods


		/// <summary>
		/// Used internally to remove a field name from the null dictionary.
		/// This happens when the an in-memory record has a field assigned
		/// (either via the Set... generated method or directly)
		/// </summary>
		/// <param name="field">The field to remove</param>
		private void UnsetNull(Fields field)
		{
			// Only clears the flag. Unlike SetNull it leaves _isDirty alone, because the setters
			// that call it have already set it.
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public so callers can store NULL for a column. The in-memory value is kept, but Save
		/// binds DBNull for any flagged field.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}		

		/// <summary>
		/// Reads the flag through the dictionary indexer, which throws KeyNotFoundException for a
		/// Fields value not among the fifteen entered in the initializer.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Reset the Dictionary of Null values
		/// </summary>
		private void ResetToDefault()
		{
			// Flags every non-key column as null and leaves Fields.Id and all in-memory values
			// untouched. After a Delete, a Save that follows one setter call inserts that one
			// value and NULL for the rest.
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Id_channel] = true;
			_nullDictionary[Fields.Id_youtuber] = true;
			_nullDictionary[Fields.Param1] = true;
			_nullDictionary[Fields.Param2] = true;
			_nullDictionary[Fields.Param3] = true;
			_nullDictionary[Fields.Creation_date] = true;
			_nullDictionary[Fields.Finish_date] = true;
			_nullDictionary[Fields.Complete] = true;
			_nullDictionary[Fields.Money] = true;
			_nullDictionary[Fields.Experience] = true;
			_nullDictionary[Fields.Min_views] = true;
			_nullDictionary[Fields.Min_subs] = true;
			// Keeps the stored key in step with _id.
			_oldPrimaryKeyValue = _id;


		}
		
		#endregion

		/// <summary>
		/// Deletes the current record from the database
		/// </summary>
		public void Delete()
		{
			// Addresses the row by the current _id rather than _oldPrimaryKeyValue; as a long it
			// is written into the text as digits.
			string sql = "DELETE FROM [" + LayerGenTableName +"] WHERE [id]=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
					
				}
				catch(Exception exp)
				{
					throw new Exception("SQL: " + cmd.CommandText, exp);
				}
			}
			
			// Runs only after the DELETE succeeded, so a failure leaves flags and state unchanged.
			ResetToDefault();
			
			_isDirty = false;
			// With both flags false, Save does nothing until a setter runs, and it then inserts a
			// new row rather than updating the deleted one.
			_isUpdate = false;
			
		}

		/// <summary>
		/// Saves the current class to the database
		/// </summary>
		public void Save()
		{
			// Same as Save(false), so a read-only object throws instead of saving.
			Save(false);
		}
		
		/// <summary>
		/// Saves the current class to the database
		/// </summary>
		public void Save(bool forceSave)
		{
			//
			// No need to save it no changes have been made
			//
			if (!_isDirty)
				return;
			
			// Checked only when there is something to save, so a read-only object that is not
			// dirty returns without an error.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("story is in a read-only state because only partial fields have been loaded!");

			//
			//  We are inserting a new record
			//
			if (!_isUpdate)
			{


				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{

				
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The INSERT and the SELECT last_insert_rowid() run as one command, and
						// the scalar returned by ExecuteScalar below is taken as the new row's id.
						cmd.CommandText = "INSERT INTO [" + LayerGenTableName + "] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();"; 
						// Parameters follow the order of LayerGenFieldNames. Each binds DBNull
						// when the field's null flag is set and the field value otherwise.
						cmd.Parameters.Add(IsNull(Fields.Complete)?new SqliteParameter("@val1",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value=_complete});
						cmd.Parameters.Add(IsNull(Fields.Creation_date)?new SqliteParameter("@val2",DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val2",DbType.Single){Value=_creation_date});
						cmd.Parameters.Add(IsNull(Fields.Experience)?new SqliteParameter("@val3",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3",DbType.Int64){Value=_experience});
						cmd.Parameters.Add(IsNull(Fields.Finish_date)?new SqliteParameter("@val4",DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val4",DbType.Single){Value=_finish_date});
						cmd.Parameters.Add(IsNull(Fields.Id_channel)?new SqliteParameter("@val5",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value=_id_channel});
						cmd.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter("@val6",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val6",DbType.Int64){Value=_id_savegame});
						cmd.Parameters.Add(IsNull(Fields.Id_youtuber)?new SqliteParameter("@val7",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value=_id_youtuber});
						cmd.Parameters.Add(IsNull(Fields.Min_subs)?new SqliteParameter("@val8",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val8",DbType.Int64){Value=_min_subs});
						cmd.Parameters.Add(IsNull(Fields.Min_views)?new SqliteParameter("@val9",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val9",DbType.Int64){Value=_min_views});
						cmd.Parameters.Add(IsNull(Fields.Money)?new SqliteParameter("@val10",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val10",DbType.Int64){Value=_money});
						cmd.Parameters.Add(IsNull(Fields.Param1)?new SqliteParameter("@val11",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val11",DbType.Int64){Value=_param1});
						cmd.Parameters.Add(IsNull(Fields.Param2)?new SqliteParameter("@val12",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val12",DbType.Int64){Value=_param2});
						cmd.Parameters.Add(IsNull(Fields.Param3)?new SqliteParameter("@val13",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value=_param3});
						cmd.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val14",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val14",DbType.Int64){Value=_type});
					
						object results = cmd.ExecuteScalar();
						// Unboxed straight to long; the new key becomes both _id and the key used
						// by later updates.
						_id = (long)results;
						_oldPrimaryKeyValue = _id;
					
						// From here on Save issues UPDATE statements for this object.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception exp)
					{

						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown.
						// _isUpdate and _isDirty stay as they were, so a later Save tries the
						// insert again.
						if (exp.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exp);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exp);					
						}
					}
				}
				
			}
			else
			{

				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				// This branch disposes the command in the finally block instead of a using. That
				// also covers the OutOfSyncException thrown before execution.
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Every non-key column is written whatever changed, and @val15 picks the row
					// by the key it had when loaded or last saved.
					cmd.CommandText = "UPDATE " +  "[" + LayerGenTableName + "]" + " SET [complete]=@val1,[creation_date]=@val2,[experience]=@val3,[finish_date]=@val4,[id_channel]=@val5,[id_savegame]=@val6,[id_youtuber]=@val7,[min_subs]=@val8,[min_views]=@val9,[money]=@val10,[param1]=@val11,[param2]=@val12,[param3]=@val13,[type]=@val14 WHERE id=@val15";
					cmd.Parameters.Add(IsNull(Fields.Complete)?new SqliteParameter("@val1",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value=_complete});
					cmd.Parameters.Add(IsNull(Fields.Creation_date)?new SqliteParameter("@val2",DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val2",DbType.Single){Value=_creation_date});
					cmd.Parameters.Add(IsNull(Fields.Experience)?new SqliteParameter("@val3",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3",DbType.Int64){Value=_experience});
					cmd.Parameters.Add(IsNull(Fields.Finish_date)?new SqliteParameter("@val4",DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val4",DbType.Single){Value=_finish_date});
					cmd.Parameters.Add(IsNull(Fields.Id_channel)?new SqliteParameter("@val5",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5",DbType.Int64){Value=_id_channel});
					cmd.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter("@val6",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val6",DbType.Int64){Value=_id_savegame});
					cmd.Parameters.Add(IsNull(Fields.Id_youtuber)?new SqliteParameter("@val7",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val7",DbType.Int64){Value=_id_youtuber});
					cmd.Parameters.Add(IsNull(Fields.Min_subs)?new SqliteParameter("@val8",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val8",DbType.Int64){Value=_min_subs});
					cmd.Parameters.Add(IsNull(Fields.Min_views)?new SqliteParameter("@val9",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val9",DbType.Int64){Value=_min_views});
					cmd.Parameters.Add(IsNull(Fields.Money)?new SqliteParameter("@val10",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val10",DbType.Int64){Value=_money});
					cmd.Parameters.Add(IsNull(Fields.Param1)?new SqliteParameter("@val11",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val11",DbType.Int64){Value=_param1});
					cmd.Parameters.Add(IsNull(Fields.Param2)?new SqliteParameter("@val12",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val12",DbType.Int64){Value=_param2});
					cmd.Parameters.Add(IsNull(Fields.Param3)?new SqliteParameter("@val13",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val13",DbType.Int64){Value=_param3});
					cmd.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter("@val14",DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val14",DbType.Int64){Value=_type});
					// AddWithValue infers the parameter type from the long.
					cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);
					

					// Runs after the command is built but before it executes. IsDataEqual reloads
					// the row and compares it with the snapshot, so a change stored by another
					// writer since the load or last save stops the update.
					if ((_concurrency != ConcurrencyOptions.Ignore) && !(IsDataEqual()))
					{
						// Thrown outside the inner try, so it is not wrapped, and the object stays
						// dirty.
						throw new DAO.OutOfSyncException("story" + ": Row is out of sync with database! Changes not written to database!");
					}
					try
					{
						cmd.ExecuteNonQuery();
						// Moves the stored key to the current Id so the next update finds the row
						// under that key.
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
						
					}
					catch(Exception exp)
					{
						// Same disk-full handling as the insert branch; the object stays dirty
						// afterwards.
						if (exp.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exp);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exp);					
						}

						
					}
				}
				finally
				{
					if (cmd != null)
						cmd.Dispose();
				}
				
			}
			
		
		}

		
		#endregion

		#region Static Methods

		/// <summary>
		/// Returns every row of the table as a DataTable, or null when the query yields no table.
		/// </summary>
		internal static System.Data.DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [story]");
		}

		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			System.Collections.Generic.Dictionary<string, string> parameters = new System.Collections.Generic.Dictionary<string, string>();
			foreach(object p in sqlParams)
			{
				if (p is string)
				{
					// The quoted form must be replaced first. Otherwise the next line would leave
					// quotes around the parameter name, and SQLite would read it as a literal
					// string.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					parameters.Add("@val" + j, (string) p);
					j++;
				}
				else // We assume its a numeric type
				{
					sql = sql.Replace("{" + i + "}", p.ToString());
				}
				i++;
			}
			
			// Static, so it reads the connection string directly rather than from an instance
			// field.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach(System.Collections.Generic.KeyValuePair<string,string> param in parameters)
					cmd.Parameters.AddWithValue(param.Key, param.Value);
				
				try
				{
					using (SqliteDataAdapter ad = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							ad.SelectCommand = cmd;
							// The adapter runs the select command and loads its result into a new
							// table in the DataSet.
							ad.Fill(ds);
							
							// Only the first result table is returned.
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
						}
					}
				}
				catch(Exception exp)
				{
					throw new Exception("SQL: " + cmd.CommandText, exp);					
				}
			}
			
			// Reached when the DataSet ends up with no tables.
			return null;
			
		}

		// Serialize and byte these data fields for the versioning
		private byte[] GetSerializedObject(Story cls)
		{
			
			// Each field is turned into bytes through its property, in declaration order. Longs
			// give 8 bytes and floats 4, so 13 longs and 2 floats make a snapshot of 13×8 + 2×4 =
			// 112 bytes. The null flags are not part of it.
			byte[] bid = ObjectToByteArray(cls.Id);
			byte[] btype = ObjectToByteArray(cls.Type);
			byte[] bid_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] bid_channel = ObjectToByteArray(cls.Id_channel);
			byte[] bid_youtuber = ObjectToByteArray(cls.Id_youtuber);
			byte[] bparam1 = ObjectToByteArray(cls.Param1);
			byte[] bparam2 = ObjectToByteArray(cls.Param2);
			byte[] bparam3 = ObjectToByteArray(cls.Param3);
			byte[] bcreation_date = ObjectToByteArray(cls.Creation_date);
			byte[] bfinish_date = ObjectToByteArray(cls.Finish_date);
			byte[] bcomplete = ObjectToByteArray(cls.Complete);
			byte[] bmoney = ObjectToByteArray(cls.Money);
			byte[] bexperience = ObjectToByteArray(cls.Experience);
			byte[] bmin_views = ObjectToByteArray(cls.Min_views);
			byte[] bmin_subs = ObjectToByteArray(cls.Min_subs);
			
			// Each Array.Copy writes at an offset equal to the summed lengths of all earlier
			// pieces. For example, type starts at 8, id_savegame at 16, creation_date at 64,
			// finish_date at 68 and min_subs at 104.
			byte[] concurrencyArray = new byte[bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length + bcomplete.Length + bmoney.Length + bexperience.Length + bmin_views.Length + bmin_subs.Length];
			Array.Copy(bid, 0, concurrencyArray, 0, bid.Length);
			Array.Copy(btype, 0, concurrencyArray, 0 + bid.Length, btype.Length);
			Array.Copy(bid_savegame, 0, concurrencyArray, 0 + bid.Length + btype.Length, bid_savegame.Length);
			Array.Copy(bid_channel, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length, bid_channel.Length);
			Array.Copy(bid_youtuber, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length, bid_youtuber.Length);
			Array.Copy(bparam1, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length, bparam1.Length);
			Array.Copy(bparam2, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length, bparam2.Length);
			Array.Copy(bparam3, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length, bparam3.Length);
			Array.Copy(bcreation_date, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length, bcreation_date.Length);
			Array.Copy(bfinish_date, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length, bfinish_date.Length);
			Array.Copy(bcomplete, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length, bcomplete.Length);
			Array.Copy(bmoney, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length + bcomplete.Length, bmoney.Length);
			Array.Copy(bexperience, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length + bcomplete.Length + bmoney.Length, bexperience.Length);
			Array.Copy(bmin_views, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length + bcomplete.Length + bmoney.Length + bexperience.Length, bmin_views.Length);
			Array.Copy(bmin_subs, 0, concurrencyArray, 0 + bid.Length + btype.Length + bid_savegame.Length + bid_channel.Length + bid_youtuber.Length + bparam1.Length + bparam2.Length + bparam3.Length + bcreation_date.Length + bfinish_date.Length + bcomplete.Length + bmoney.Length + bexperience.Length + bmin_views.Length, bmin_subs.Length);

			return concurrencyArray;
		}
		
		/// <summary>
		/// Retrieves the current record from the database and compares all the current values
		/// with those in the database to see if any have been updated.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a fresh DAO.Story for the current Id so the row's present database values can
			// be serialized the same way as this object's.
			Story cls = new DAO.Story(Id);
			byte[] tempArray = _concurrencyArray;
			// Both arrays come from GetSerializedObject, so equal field values give byte-for-byte
			// equal arrays.
			byte[] currentarray = GetSerializedObject(cls);
			// Lengths are compared first so the byte loop below never indexes past the shorter
			// array.
			if (tempArray.Length != currentarray.Length)
				return false;
			
			for(int j = 0; j < tempArray.Length; j++)
			{
				if (tempArray[j] != currentarray[j])
					return false;
			}
			
			return true;
			
		}
		

		/// <summary>
		/// Floats are converted to 4 bytes as they are, and every other value goes through
		/// Convert.ToInt64 to 8 bytes. For example, 5 becomes 05 00 00 00 00 00 00 00 on a
		/// little-endian machine. A null gives an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if(obj == null)
				return new byte[0];

			if (obj is float)
				return BitConverter.GetBytes((float)obj);
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion
		#endregion
	}
}
