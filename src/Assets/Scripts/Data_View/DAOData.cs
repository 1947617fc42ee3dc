/*
 * Maps rows of the SQLite "exam" table onto an abstract record that keeps one typed field and one
 * null flag per column. Constructors start a record either empty or loaded, by id through Get or
 * from a DataRow through Fill, and set whether a later Save inserts or updates. Property setters
 * mark the record dirty. Save then runs Insert or Update, which sends every non-key column as a
 * typed parameter. When a concurrency option other than Ignore is chosen, a byte snapshot taken at
 * load or save is compared with a fresh read of the row before each Update. A static helper runs
 * ad-hoc SELECTs into a DataTable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

using System.Data;

using System.Xml.Serialization;
using System.Text;


using Mono.Data.Sqlite;

using Fields = DAO.Exam.Fields;
using ConcurrencyOptions = DAO.Exam.ConcurrencyOptions;

namespace DAOData {
	/// <summary>
	/// Active-record base for one exam row: field values live in private members, nullness lives in
	/// _nullDictionary, and _isDirty, _isUpdate and _isReadOnly decide what Save does.
	/// </summary>
	[System.Serializable]
	public abstract class Exam {
		/// <summary>
		/// Table name in plain and bracket-delimited form; the SQL strings below spell out "[exam]"
		/// literally, so renaming the table means editing those strings as well.
		/// </summary>
		protected const string LayerGenTableName = "exam";
		protected const string LayerGenTableNameDelimited = "[exam]";
		/// <summary>
		/// Instance initializer; it runs before every constructor body, which then copies it into
		/// _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private const string LayerGenFieldNames = @"[day],[done],[hours_study_week],[id_savegame],[mark],[mom_appeared],[mom_appeared_after],[times_study_month],[times_study_week]";
		private const string LayerGenValueNames = @"@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Backing fields for the ten columns; integers are long and reals are float, and
		/// GetSerializedObject relies on that to give 8 or 4 bytes per field.
		/// </summary>
		private long _id;
	    private long _id_savegame;
	    private float _hours_study_week;
	    private long _times_study_week;
	    private long _times_study_month;
	    private float _mark;
	    private float _day;
	    private long _done;
	    private long _mom_appeared;
	    private long _mom_appeared_after;

	    /// <summary>
	    /// Set by every public setter and by SetNull, and cleared after a load or a successful
	    /// write; Save does nothing while it is false.
	    /// </summary>
	    private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save inserts and true means it updates; Insert sets it to true and
		/// Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, either because a non-empty field list was given
		/// or because Fill met a DataRow without some column; Save then refuses to write unless it
		/// is forced.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the field values from GetSerializedObject, taken only when _concurrency is
		/// not Ignore; IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Ignore turns off the snapshot and the out-of-sync check; any other value turns both on.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-column null flag; every column starts as null, and a value counts only once a setter
		/// or loader clears its flag.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Enum-to-column-name map used by Fill and by Get when it builds a partial SELECT list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when it was loaded or inserted; Update's WHERE clause uses it, so the
		/// row is found by this key rather than by the current _id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// New, unsaved record: every column is null and _id is still 0, so the recorded old key is
		/// 0 until Insert assigns the real one.
		/// </summary>
		protected Exam() {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with this id at once; Get throws, wrapped with the SQL text, if no such
		/// row exists.
		/// </summary>
		protected Exam(long id) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			// Get must run before the key is recorded, because _id is only known once the row has
			// been read.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id; a non-empty list makes the record read-only,
		/// because Update writes every column and would send the ones left unloaded.
		/// </summary>
		protected Exam(long id, List<Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds a record from a row that has already been fetched, for example one from
		/// GetBySqlStatement; a column missing from the row makes the record read-only.
		/// </summary>
		protected Exam(DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			// Fill assigns values through the property setters, which set _isDirty, so the flag is
			// cleared straight after.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency mode; no snapshot
		/// exists until the record is loaded or inserted.
		/// </summary>
		protected Exam(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Id load with a concurrency mode; Get takes the snapshot at the end when the mode is not
		/// Ignore.
		/// </summary>
		protected Exam(long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency mode; the snapshot still covers all ten fields, and
		/// unloaded ones keep their default value of 0.
		/// </summary>
		protected Exam(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow load with a concurrency mode; Fill takes the snapshot after copying the columns.
		/// </summary>
		protected Exam(DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
				{Fields.Id, true},
				{Fields.Id_savegame, true},
				{Fields.Hours_study_week, true},
				{Fields.Times_study_week, true},
				{Fields.Times_study_month, true},
				{Fields.Mark, true},
				{Fields.Day, true},
				{Fields.Done, true},
				{Fields.Mom_appeared, true},
				{Fields.Mom_appeared_after, true},
			};

			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, "id"},
				{Fields.Id_savegame, "id_savegame"},
				{Fields.Hours_study_week, "hours_study_week"},
				{Fields.Times_study_week, "times_study_week"},
				{Fields.Times_study_month, "times_study_month"},
				{Fields.Mark, "mark"},
				{Fields.Day, "day"},
				{Fields.Done, "done"},
				{Fields.Mom_appeared, "mom_appeared"},
				{Fields.Mom_appeared_after, "mom_appeared_after"},
			};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// The setter is protected and leaves the null flag alone, so loaders call
		/// UnsetNull(Fields.Id) themselves; outside code cannot change the key.
		/// </summary>
		public virtual long Id {
			get { return _id; }
			protected set {
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Each public setter stores the value, marks the record dirty and clears the column's null
		/// flag, so a value assigned here is written even if it is 0.
		/// </summary>
		public virtual long Id_savegame {
			get { return _id_savegame; }
			set {
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

		public virtual float Hours_study_week {
			get { return _hours_study_week; }
			set {
				_hours_study_week = value;
				_isDirty = true;
				UnsetNull(Fields.Hours_study_week);
			}
		}

		public virtual long Times_study_week {
			get { return _times_study_week; }
			set {
				_times_study_week = value;
				_isDirty = true;
				UnsetNull(Fields.Times_study_week);
			}
		}

		public virtual long Times_study_month {
			get { return _times_study_month; }
			set {
				_times_study_month = value;
				_isDirty = true;
				UnsetNull(Fields.Times_study_month);
			}
		}

		public virtual float Mark {
			get { return _mark; }
			set {
				_mark = value;
				_isDirty = true;
				UnsetNull(Fields.Mark);
			}
		}

		public virtual float Day {
			get { return _day; }
			set {
				_day = value;
				_isDirty = true;
				UnsetNull(Fields.Day);
			}
		}

		public virtual long Done {
			get { return _done; }
			set {
				_done = value;
				_isDirty = true;
				UnsetNull(Fields.Done);
			}
		}

		public virtual long Mom_appeared {
			get { return _mom_appeared; }
			set {
				_mom_appeared = value;
				_isDirty = true;
				UnsetNull(Fields.Mom_appeared);
			}
		}

		public virtual long Mom_appeared_after {
			get { return _mom_appeared_after; }
			set {
				_mom_appeared_after = value;
				_isDirty = true;
				UnsetNull(Fields.Mom_appeared_after);
			}
		}

		/// <summary>
		/// Copies each column from the row. DBNull sets the null flag, a present value goes through
		/// the setter, and a missing column sets the null flag and also makes the record read-only.
		/// </summary>
		protected void Fill(DataRow dr) {
			if (HasField(_internalNameDictionary[Fields.Id], dr)) {
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) {
					SetNull(Fields.Id);
				}
				else {
					// A direct unbox, so the cell must already hold a boxed long; real columns
					// below use Convert.ToSingle, which accepts any numeric cell type.
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value) {
					SetNull(Fields.Id_savegame);
				}
				else {
					Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Hours_study_week], dr)) {
				if (dr[_internalNameDictionary[Fields.Hours_study_week]] == DBNull.Value) {
					SetNull(Fields.Hours_study_week);
				}
				else {
					Hours_study_week = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Hours_study_week]]);
					UnsetNull(Fields.Hours_study_week);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Hours_study_week);
			}
			if (HasField(_internalNameDictionary[Fields.Times_study_week], dr)) {
				if (dr[_internalNameDictionary[Fields.Times_study_week]] == DBNull.Value) {
					SetNull(Fields.Times_study_week);
				}
				else {
					Times_study_week = (long) dr[_internalNameDictionary[Fields.Times_study_week]];
					UnsetNull(Fields.Times_study_week);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Times_study_week);
			}
			if (HasField(_internalNameDictionary[Fields.Times_study_month], dr)) {
				if (dr[_internalNameDictionary[Fields.Times_study_month]] == DBNull.Value) {
					SetNull(Fields.Times_study_month);
				}
				else {
					Times_study_month = (long) dr[_internalNameDictionary[Fields.Times_study_month]];
					UnsetNull(Fields.Times_study_month);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Times_study_month);
			}
			if (HasField(_internalNameDictionary[Fields.Mark], dr)) {
				if (dr[_internalNameDictionary[Fields.Mark]] == DBNull.Value) {
					SetNull(Fields.Mark);
				}
				else {
					Mark = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Mark]]);
					UnsetNull(Fields.Mark);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Mark);
			}
			if (HasField(_internalNameDictionary[Fields.Day], dr)) {
				if (dr[_internalNameDictionary[Fields.Day]] == DBNull.Value) {
					SetNull(Fields.Day);
				}
				else {
					Day = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Day]]);
					UnsetNull(Fields.Day);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Day);
			}
			if (HasField(_internalNameDictionary[Fields.Done], dr)) {
				if (dr[_internalNameDictionary[Fields.Done]] == DBNull.Value) {
					SetNull(Fields.Done);
				}
				else {
					Done = (long) dr[_internalNameDictionary[Fields.Done]];
					UnsetNull(Fields.Done);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Done);
			}
			if (HasField(_internalNameDictionary[Fields.Mom_appeared], dr)) {
				if (dr[_internalNameDictionary[Fields.Mom_appeared]] == DBNull.Value) {
					SetNull(Fields.Mom_appeared);
				}
				else {
					Mom_appeared = (long) dr[_internalNameDictionary[Fields.Mom_appeared]];
					UnsetNull(Fields.Mom_appeared);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Mom_appeared);
			}
			if (HasField(_internalNameDictionary[Fields.Mom_appeared_after], dr)) {
				if (dr[_internalNameDictionary[Fields.Mom_appeared_after]] == DBNull.Value) {
					SetNull(Fields.Mom_appeared_after);
				}
				else {
					Mom_appeared_after = (long) dr[_internalNameDictionary[Fields.Mom_appeared_after]];
					UnsetNull(Fields.Mom_appeared_after);
				}
			}
			else {
				_isReadOnly = true;
				SetNull(Fields.Mom_appeared_after);
			}


			// The snapshot is taken after all ten fields are set, so it reflects the row exactly
			// as loaded.
			if (_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names; a partial SELECT relies on it
		/// to tell "not selected" apart from "selected but NULL".
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader) {
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// DataRow form, delegating to the table's column collection.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Reads one row by primary key. A null or empty field list selects every column; otherwise
		/// "[id]," is prepended to the listed columns, so the key is always read.
		/// </summary>
		protected void Get(long id, List<Fields> fields) {
			string fieldNames = "[id],";
			// Example: fields [Mark, Day] gives "[id],[mark],[day]," and then, after the trim,
			// "SELECT [id],[mark],[day] FROM [exam] WHERE id=7".
			if ((fields == null) || (fields.Count == 0))
				fieldNames = "*";
			else {
				foreach (Fields f in fields) {
					fieldNames += "[" + _internalNameDictionary[f] + "],";
				}

				fieldNames = fieldNames.TrimEnd(',');
			}

			// The id is a long, so plain concatenation puts only digits into the statement.
			string sql = "SELECT " + fieldNames + " FROM [exam] WHERE id=" + id;
			Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);

			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cnn;

				try {
					using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader()) {
						// Thrown inside the try, so callers receive it wrapped in the generic
						// Exception built in the catch, not as RowNotFoundException.
						if (!reader.HasRows) {
							throw new DAO.RowNotFoundException("exam: Could not find row with id of " + id);
						}

						// Filters on the primary key, so normally one row; each column not in the
						// partial SELECT, or NULL in the table, gets its null flag set.
						while (reader.Read()) {
										Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
									// The HasField check comes first so that GetOrdinal is never
									// called for a column the partial SELECT left out.
									if ((!HasField("id_savegame", reader)) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))) {
										SetNull(Fields.Id_savegame);
									}
									else {
										Id_savegame = (long) reader["id_savegame"];
										UnsetNull(Fields.Id_savegame);
									}
									if ((!HasField("hours_study_week", reader)) || reader.IsDBNull(reader.GetOrdinal("hours_study_week"))) {
										SetNull(Fields.Hours_study_week);
									}
									else {
										Hours_study_week = (float) reader["hours_study_week"];
										UnsetNull(Fields.Hours_study_week);
									}
									if ((!HasField("times_study_week", reader)) || reader.IsDBNull(reader.GetOrdinal("times_study_week"))) {
										SetNull(Fields.Times_study_week);
									}
									else {
										Times_study_week = (long) reader["times_study_week"];
										UnsetNull(Fields.Times_study_week);
									}
									if ((!HasField("times_study_month", reader)) || reader.IsDBNull(reader.GetOrdinal("times_study_month"))) {
										SetNull(Fields.Times_study_month);
									}
									else {
										Times_study_month = (long) reader["times_study_month"];
										UnsetNull(Fields.Times_study_month);
									}
									if ((!HasField("mark", reader)) || reader.IsDBNull(reader.GetOrdinal("mark"))) {
										SetNull(Fields.Mark);
									}
									else {
										Mark = (float) reader["mark"];
										UnsetNull(Fields.Mark);
									}
									if ((!HasField("day", reader)) || reader.IsDBNull(reader.GetOrdinal("day"))) {
										SetNull(Fields.Day);
									}
									else {
										Day = (float) reader["day"];
										UnsetNull(Fields.Day);
									}
									if ((!HasField("done", reader)) || reader.IsDBNull(reader.GetOrdinal("done"))) {
										SetNull(Fields.Done);
									}
									else {
										Done = (long) reader["done"];
										UnsetNull(Fields.Done);
									}
									if ((!HasField("mom_appeared", reader)) || reader.IsDBNull(reader.GetOrdinal("mom_appeared"))) {
										SetNull(Fields.Mom_appeared);
									}
									else {
										Mom_appeared = (long) reader["mom_appeared"];
										UnsetNull(Fields.Mom_appeared);
									}
									if ((!HasField("mom_appeared_after", reader)) || reader.IsDBNull(reader.GetOrdinal("mom_appeared_after"))) {
										SetNull(Fields.Mom_appeared_after);
									}
									else {
										Mom_appeared_after = (long) reader["mom_appeared_after"];
										UnsetNull(Fields.Mom_appeared_after);
									}
						}
						// The setters above marked the record dirty, so a freshly loaded record is
						// reset to clean; the snapshot is taken only after this point.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (System.Exception ex) {
					// Every failure, including a missing row, is rethrown with the SQL text in the
					// message and the original as the inner exception.
					var x = new Exception("SQL: " + cmd.CommandText, ex);
					throw x;
				}
			}
		}

		/// <summary>
		/// Full-row load, used by the id-only constructors.
		/// </summary>
		private void Get(long id) {
			Get(id, null);
		}

		/// <summary>
		/// Only clears the flag; the setters that call it set _isDirty themselves.
		/// </summary>
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public way to store NULL in a column; it marks the record dirty so that Save writes the
		/// NULL, while the backing field keeps its old value.
		/// </summary>
		public void SetNull(Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field) {
			return _nullDictionary[field];
		}

		/// <summary>
		/// Marks every non-key column null after a delete; field values and the Id null flag stay
		/// as they are, and the old key is moved to the current _id.
		/// </summary>
		private void ResetToDefault() {
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Hours_study_week] = true;
			_nullDictionary[Fields.Times_study_week] = true;
			_nullDictionary[Fields.Times_study_month] = true;
			_nullDictionary[Fields.Mark] = true;
			_nullDictionary[Fields.Day] = true;
			_nullDictionary[Fields.Done] = true;
			_nullDictionary[Fields.Mom_appeared] = true;
			_nullDictionary[Fields.Mom_appeared_after] = true;

			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Deletes by the current _id, then resets the null flags and clears _isUpdate. The record
		/// is also marked clean, so a later Save inserts a new row only after some setter or
		/// SetNull dirties it again.
		/// </summary>
		public void Delete() {
            string sql = "DELETE FROM [exam] WHERE [id]=" + _id;
			Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try {
					cmd.ExecuteNonQuery();
					ResetToDefault();
					_isDirty = false;
					_isUpdate = false;
				}
				catch (System.Exception ex) {
					var x = new Exception("SQL: " + cmd.CommandText, ex);
					throw x;
				}
			}
		}

		/// <summary>
		/// Normal save; it throws if the record is read-only.
		/// </summary>
		public void Save() {
			Save(false);
		}
		/// <summary>
		/// Does nothing on a clean record, so a record that was created but never assigned is not
		/// inserted. forceSave overrides the read-only check, and Update will then write the
		/// default values of any columns that were not loaded.
		/// </summary>
		public void Save(bool forceSave) {
			if (!_isDirty) {
				return;
			}

			if (_isReadOnly && (!forceSave)) {
				throw new DAO.ReadOnlyException("exam is in a read-only state because only partial fields have been loaded!");
			}

			// The insert-or-update choice is made only from _isUpdate, not from whether _id is 0.
			if (!_isUpdate) {
				Insert();
			}
			else {
				Update();
			}
		}

		/// <summary>
		/// Inserts the nine non-key columns and reads back the rowid assigned by SQLite in the same
		/// command, so the id is never sent.
		/// </summary>
		private void Insert() {
			Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				try {
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.Text;
					// The second statement, SELECT last_insert_rowid(), is what ExecuteScalar
					// returns, giving the new key.
					cmd.CommandText = "INSERT INTO [exam] ([day],[done],[hours_study_week],[id_savegame],[mark],[mom_appeared],[mom_appeared_after],[times_study_month],[times_study_week]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9); SELECT last_insert_rowid();";
					// Each parameter sends DBNull when the column's null flag is set and the field
					// value otherwise, with DbType.Single for reals and DbType.Int64 for integers.
					cmd.Parameters.Add(IsNull(Fields.Day) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Single) { Value = _day });
					cmd.Parameters.Add(IsNull(Fields.Done) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = _done });
					cmd.Parameters.Add(IsNull(Fields.Hours_study_week) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Single) { Value = _hours_study_week });
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add(IsNull(Fields.Mark) ? new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Single) { Value = _mark });
					cmd.Parameters.Add(IsNull(Fields.Mom_appeared) ? new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = _mom_appeared });
					cmd.Parameters.Add(IsNull(Fields.Mom_appeared_after) ? new Mono.Data.Sqlite.SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val7", DbType.Int64) { Value = _mom_appeared_after });
					cmd.Parameters.Add(IsNull(Fields.Times_study_month) ? new Mono.Data.Sqlite.SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val8", DbType.Int64) { Value = _times_study_month });
					cmd.Parameters.Add(IsNull(Fields.Times_study_week) ? new Mono.Data.Sqlite.SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val9", DbType.Int64) { Value = _times_study_week });

					// The scalar is unboxed straight to long, and the new key also becomes the old
					// key, so a following Update targets this row.
					object insertId = cmd.ExecuteScalar();
					_id = (long) insertId;
					_oldPrimaryKeyValue = _id;
					// The record now exists in the database; later saves update it, and a snapshot
					// is taken for concurrency checks.
					_isUpdate = true;
					_isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (System.Exception ex) {
					// Errors whose message contains "is full" go to
					// SqliteDatabase.HandleDiskFullException and are not rethrown; the record's
					// state is left unchanged in that case.
					if (ex.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException((SqliteException) ex);
					}
					else {
						var x = new Exception("SQL: " + cmd.CommandText, ex);
						throw x;
					}
				}
			}
		}


		/// <summary>
		/// Writes all nine non-key columns to the row found by _oldPrimaryKeyValue; with
		/// concurrency on, it first checks that the row still matches the snapshot.
		/// </summary>
		private void Update() {
			Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				// The id is not in the SET list, so an update never changes the primary key.
				cmd.CommandText = "UPDATE [exam] SET [day]=@val1,[done]=@val2,[hours_study_week]=@val3,[id_savegame]=@val4,[mark]=@val5,[mom_appeared]=@val6,[mom_appeared_after]=@val7,[times_study_month]=@val8,[times_study_week]=@val9 WHERE id=@val10";
				cmd.Parameters.Add(IsNull(Fields.Day) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Single) { Value = _day });
				cmd.Parameters.Add(IsNull(Fields.Done) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = _done });
				cmd.Parameters.Add(IsNull(Fields.Hours_study_week) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Single) { Value = _hours_study_week });
				cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
				cmd.Parameters.Add(IsNull(Fields.Mark) ? new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Single) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Single) { Value = _mark });
				cmd.Parameters.Add(IsNull(Fields.Mom_appeared) ? new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = _mom_appeared });
				cmd.Parameters.Add(IsNull(Fields.Mom_appeared_after) ? new Mono.Data.Sqlite.SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val7", DbType.Int64) { Value = _mom_appeared_after });
				cmd.Parameters.Add(IsNull(Fields.Times_study_month) ? new Mono.Data.Sqlite.SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val8", DbType.Int64) { Value = _times_study_month });
				cmd.Parameters.Add(IsNull(Fields.Times_study_week) ? new Mono.Data.Sqlite.SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val9", DbType.Int64) { Value = _times_study_week });
				// Untyped parameter holding the key as it was loaded or inserted.
				cmd.Parameters.AddWithValue("@val10", _oldPrimaryKeyValue);

				// The check runs before the write and outside the try, so OutOfSyncException
				// reaches the caller unwrapped and nothing is written.
				if (_concurrency != ConcurrencyOptions.Ignore) {
					if (!IsDataEqual()) {
						throw new DAO.OutOfSyncException("exam: Row is out of sync with database! Changes not written to database!");
					}
				}

				try {
					cmd.ExecuteNonQuery();

					// After a successful write, the snapshot is refreshed so that the next Update
					// compares against what was just stored.
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (System.Exception ex) {
					// Disk-full errors are handled the same way as in Insert; any other failure is
					// wrapped with the SQL text.
					if (ex.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException((SqliteException) ex);
					}
					else {
						var x = new Exception("SQL: " + cmd.CommandText, ex);
						throw x;
					}
				}
			}
		}

		/// <summary>
		/// Every row and column of the table, via the generic helper.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [exam]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {

			int i = 0;
			int j = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach (object o in sqlParams) {
				if (o is string) {
					// The quoted form is replaced first; otherwise the plain replacement would
					// leave the quotes around the parameter name.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					parameters.Add("@val" + j, (string) o);
					j++;
				}
				else {
					// Example: "WHERE id_savegame={0} AND mark>{1}" with (3, 2.5f) becomes "WHERE
					// id_savegame=3 AND mark>2.5", with no parameters; invariant culture keeps '.'
					// as the decimal mark.
					sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}

			// Static, so it reads the connection string directly instead of using the instance
			// field.
			Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> p in parameters) {
					cmd.Parameters.AddWithValue(p.Key, p.Value);
				}
				try {
					using (Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter()) {
						using (DataSet dataSet = new DataSet()) {
							adapter.SelectCommand = cmd;
							adapter.Fill(dataSet);
							// A statement that returns no result set leaves the DataSet empty,
							// which ends in the null return below.
							if (dataSet.Tables.Count > 0)
								return dataSet.Tables[0];
						}
					}
				}
				catch (System.Exception ex) {
					var x = new Exception("SQL: " + cmd.CommandText, ex);
					throw x;
				}
			}

			return null;
		}

		/// <summary>
		/// Concatenates the bytes of all ten field values, in declaration order, into one array.
		/// Longs give 8 bytes and floats give 4, so the result is 68 bytes: id at offset 0,
		/// id_savegame at 8, hours_study_week at 16, times_study_week at 20, and so on up to
		/// mom_appeared_after at 60.
		/// </summary>
		private byte[] GetSerializedObject(Exam cls) {
			byte[] original_id = ObjectToByteArray(cls.Id);
			byte[] original_id_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] original_hours_study_week = ObjectToByteArray(cls.Hours_study_week);
			byte[] original_times_study_week = ObjectToByteArray(cls.Times_study_week);
			byte[] original_times_study_month = ObjectToByteArray(cls.Times_study_month);
			byte[] original_mark = ObjectToByteArray(cls.Mark);
			byte[] original_day = ObjectToByteArray(cls.Day);
			byte[] original_done = ObjectToByteArray(cls.Done);
			byte[] original_mom_appeared = ObjectToByteArray(cls.Mom_appeared);
			byte[] original_mom_appeared_after = ObjectToByteArray(cls.Mom_appeared_after);
			// The total length is the sum of the parts; each BlockCopy below starts at the sum of
			// the lengths before it.
			byte[] originalData = new byte[original_id.Length + original_id_savegame.Length +
				original_hours_study_week.Length + original_times_study_week.Length +
				original_times_study_month.Length + original_mark.Length +
				original_day.Length + original_done.Length +
				original_mom_appeared.Length + original_mom_appeared_after.Length];
			System.Buffer.BlockCopy(original_id, 0, originalData, 0, original_id.Length);
			System.Buffer.BlockCopy(original_id_savegame, 0, originalData, 0 + original_id.Length, original_id_savegame.Length);
			System.Buffer.BlockCopy(original_hours_study_week, 0, originalData, 0 + original_id.Length + original_id_savegame.Length, original_hours_study_week.Length);
			System.Buffer.BlockCopy(original_times_study_week, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length, original_times_study_week.Length);
			System.Buffer.BlockCopy(original_times_study_month, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length, original_times_study_month.Length);
			System.Buffer.BlockCopy(original_mark, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length + original_times_study_month.Length, original_mark.Length);
			System.Buffer.BlockCopy(original_day, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length + original_times_study_month.Length + original_mark.Length, original_day.Length);
			System.Buffer.BlockCopy(original_done, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length + original_times_study_month.Length + original_mark.Length + original_day.Length, original_done.Length);
			System.Buffer.BlockCopy(original_mom_appeared, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length + original_times_study_month.Length + original_mark.Length + original_day.Length + original_done.Length, original_mom_appeared.Length);
			System.Buffer.BlockCopy(original_mom_appeared_after, 0, originalData, 0 + original_id.Length + original_id_savegame.Length + original_hours_study_week.Length + original_times_study_week.Length + original_times_study_month.Length + original_mark.Length + original_day.Length + original_done.Length + original_mom_appeared.Length, original_mom_appeared_after.Length);
			return originalData;
		}


		/// <summary>
		/// Reloads the row by the current Id and compares its byte snapshot with the stored one
		/// byte by byte. Null flags are not in the snapshot, so a NULL column and a 0 value compare
		/// as equal.
		/// </summary>
		protected bool IsDataEqual() {
			// A separate object is built for the comparison, so this object's unsaved changes are
			// not part of the check.
			DAO.Exam currentData = new DAO.Exam(Id);
			byte[] originalData = _concurrencyArray;
			byte[] currentDatabase = GetSerializedObject(currentData);
			// With only long and float fields both arrays are 68 bytes, so in practice the loop
			// below decides the result.
			if (originalData.Length != currentDatabase.Length) {
				return false;
			}
			for (int i = 0; i < originalData.Length; i++) {
				if (originalData[i] != currentDatabase[i]) {
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// The properties box their values, so the type checks match long and float directly;
		/// anything else would be encoded as UTF-8 text, and null as an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) {
			if (obj == null)
				return new byte[0];
			if (obj is long)
				return BitConverter.GetBytes((long) obj);
			if (obj is float)
				return BitConverter.GetBytes((float) obj);
			return Encoding.UTF8.GetBytes(obj.ToString());
		}

	}
}
