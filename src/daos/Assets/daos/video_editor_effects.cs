/*
 * Maps rows of the video_editor_effects SQLite table onto an abstract record object that derived
 * types build empty, from an id, from an id plus a column list, or from a DataRow. Loading goes
 * through Get or Fill, which assign each field through its property and record in _nullDictionary
 * whether the column was database NULL. Save turns those flags into NULL or typed parameters for
 * an INSERT or an UPDATE, and Delete removes the row by key. Three flags steer persistence:
 * _isUpdate picks UPDATE over INSERT, _isDirty lets Save skip unchanged objects, and _isReadOnly
 * blocks saving partly loaded rows. When a concurrency option other than Ignore is chosen, a byte
 * snapshot of the field values is taken after each load or save and compared against a newly built
 * instance before each UPDATE.
 */
namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Mono.Data.Sqlite;
	using DAO;
	using Fields = DAO.Video_editor_effects.Fields;
	using ConcurrencyOptions = DAO.Video_editor_effects.ConcurrencyOptions;

	/// <summary>
	/// The video_editor_effects object.
	///
	///
	/// This object's source is from the video_editor_effects table.
	/// </summary>
	[Serializable]
	public abstract class Video_editor_effects
	{
		// Member variables
		#region Member Variables

		protected const string LayerGenTableName = "video_editor_effects";
		protected const string LayerGenTableNameDelimited = "[video_editor_effects]";
		private const string LayerGenFieldNames = "[improvement],[name],[render_points],[skill],[software_version]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
		/// <summary>
		/// Get reads this column from every result row, which is why a partial select always puts
		/// it first.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		// Fields
		private long _id;
		private string _name;
		private long _software_version;
		private long _render_points;
		private long _skill;
		private long _improvement;

		// Extra fields
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// True when the object stands for an existing row, so Save issues UPDATE; it is false for
		/// new objects and after Delete, and a successful INSERT sets it back to true.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only part of the row was loaded (a non-empty field list, or a DataRow missing a
		/// column); Save then throws unless forced.
		/// </summary>
		private bool _isReadOnly;

	    // Concurrency Fields
        private byte[] _concurrencyArray;
	    /// <summary>
	    /// Any value other than Ignore makes Fill, Get and Save store a byte snapshot in
	    /// _concurrencyArray and makes Save compare it with the database before updating.
	    /// </summary>
	    private readonly ConcurrencyOptions _concurrency;

		// List of nullable fields
		private readonly Dictionary<Fields, bool> _nullDictionary;

		// List of column internalNames
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// Key the row had when loaded or last saved; the UPDATE's WHERE clause binds this rather
		/// than _id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this is already set when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		// Constructors
		#region Constructors

        #region Default
		protected Video_editor_effects()
		{
		    _concurrency = ConcurrencyOptions.Ignore;
			// A new, unsaved record: the first Save will INSERT, and every column starts flagged
			// as null.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Fill nullable dictionary
			_nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

			// Fill internalName dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

			// _id is still 0 here, so the old key is 0 until an INSERT assigns the generated one.
			_oldPrimaryKeyValue = _id;
		}
		protected Video_editor_effects(long id)
		{
		    _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Fill nullable dictionary
			_nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

			// Fill internalName dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

		    // Get runs before the key is copied so _oldPrimaryKeyValue holds the id read from the
		    // database; if no row matches, Get throws and construction fails.
		    Get(id);

            _oldPrimaryKeyValue = _id;
        }
		protected Video_editor_effects(long id, List<Fields> fields)
		{
		    _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            // A non-empty column list loads only part of the row, so the object becomes read-only
            // for Save; a null or empty list loads every column and stays writable.
            _isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			// Fill nullable dictionary
			_nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

			// Fill internalName dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

		    Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }
		protected Video_editor_effects(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Fill nullable dictionary
			_nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

			// Fill internalName dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

			// Fill assigns through property setters, which mark the object dirty, and it may set
			// _isReadOnly if the row's table lacks a column.
			Fill(dr);

			// Clearing the flag after Fill, not before, is what leaves a freshly filled object
			// clean.
			_isDirty = false;

            _oldPrimaryKeyValue = _id;
		}
	#endregion
        #region ConcurrencyOptions
		/// <summary>
		/// No snapshot exists yet for this concurrency option; the first one is taken when Save
		/// inserts the row.
		/// </summary>
		protected Video_editor_effects(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Fill nullable dictionary
			_nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

			// Fill internalName dictionary
			_internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

			_oldPrimaryKeyValue = _id;
		}
        protected Video_editor_effects(long id, ConcurrencyOptions concurrency)
        {
            // _concurrency is assigned before Get because Get checks it to decide whether to take
            // the snapshot after loading.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Fill nullable dictionary
            _nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

            // Fill internalName dictionary
            _internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

            Get(id);

            _oldPrimaryKeyValue = _id;
        }
        protected Video_editor_effects(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // Same read-only rule as the id-and-fields constructor: any listed columns mean a
            // partial load.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            // Fill nullable dictionary
            _nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

            // Fill internalName dictionary
            _internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }
        protected Video_editor_effects(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Fill nullable dictionary
            _nullDictionary = new Dictionary<Fields, bool>
			                      {
			                          {Fields.Id, true},
			                          {Fields.Name, true},
			                          {Fields.Software_version, true},
			                          {Fields.Render_points, true},
			                          {Fields.Skill, true},
			                          {Fields.Improvement, true}
			                      };

            // Fill internalName dictionary
            _internalNameDictionary = new Dictionary<Fields, string>
			                              {
			                                  {Fields.Id, "id"},
			                                  {Fields.Name, "name"},
			                                  {Fields.Software_version, "software_version"},
			                                  {Fields.Render_points, "render_points"},
			                                  {Fields.Skill, "skill"},
			                                  {Fields.Improvement, "improvement"}
			                              };

            Fill(dr);

            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }
	#endregion
	#endregion

		// Properties
		#region Public Properties

		public virtual long Id
		{
			// The setter is protected and, unlike the others, leaves the null flag alone; Fill and
			// Get clear it themselves after assigning.
			get { return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				// Assigning null flags the column so Save writes NULL; any non-null string clears
				// the flag.
				_name = value;
				_isDirty = true;
				if (value == null) SetNull(Fields.Name);
				else UnsetNull(Fields.Name);
			}
		}

		public virtual long Software_version
		{
			get { return _software_version; }
			// Value-type setters can only clear the null flag, so storing NULL needs
			// SetNull(Fields.Software_version) after the last assignment, because a later
			// assignment clears the flag again.
			set
			{
				_software_version = value;
				_isDirty = true;
				UnsetNull(Fields.Software_version);
			}
		}

		public virtual long Render_points
		{
			get { return _render_points; }
			set
			{
				_render_points = value;
				_isDirty = true;
				UnsetNull(Fields.Render_points);
			}
		}

		public virtual long Skill
		{
			get { return _skill; }
			set
			{
				_skill = value;
				_isDirty = true;
				UnsetNull(Fields.Skill);
			}
		}

		public virtual long Improvement
		{
			get { return _improvement; }
			set
			{
				_improvement = value;
				_isDirty = true;
				UnsetNull(Fields.Improvement);
			}
		}
		#endregion

		// Methods
		#region Public Methods

	    protected void Fill(DataRow dr)
		{
			// Each column is handled the same way: if the column is missing, the object is marked
			// read-only and the field is flagged null. A DBNull flags the field null and leaves
			// its value untouched; otherwise the value is cast to long or string and assigned.
			// Example: a row from "SELECT id, name" fills Id and Name, flags the other four null
			// and sets _isReadOnly.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// The cast expects the column to hold a long; a value of any other type throws
					// InvalidCastException.
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					Name = (string) dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			if (HasField(_internalNameDictionary[Fields.Software_version], dr))
			{
				if (dr[_internalNameDictionary[Fields.Software_version]] == DBNull.Value)
				{
					SetNull(Fields.Software_version);
				}
				else
				{
					Software_version = (long) dr[_internalNameDictionary[Fields.Software_version]];
					UnsetNull(Fields.Software_version);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Software_version);
			}

			if (HasField(_internalNameDictionary[Fields.Render_points], dr))
			{
				if (dr[_internalNameDictionary[Fields.Render_points]] == DBNull.Value)
				{
					SetNull(Fields.Render_points);
				}
				else
				{
					Render_points = (long) dr[_internalNameDictionary[Fields.Render_points]];
					UnsetNull(Fields.Render_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Render_points);
			}

			if (HasField(_internalNameDictionary[Fields.Skill], dr))
			{
				if (dr[_internalNameDictionary[Fields.Skill]] == DBNull.Value)
				{
					SetNull(Fields.Skill);
				}
				else
				{
					Skill = (long) dr[_internalNameDictionary[Fields.Skill]];
					UnsetNull(Fields.Skill);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Skill);
			}

			if (HasField(_internalNameDictionary[Fields.Improvement], dr))
			{
				if (dr[_internalNameDictionary[Fields.Improvement]] == DBNull.Value)
				{
					SetNull(Fields.Improvement);
				}
				else
				{
					Improvement = (long) dr[_internalNameDictionary[Fields.Improvement]];
					UnsetNull(Fields.Improvement);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Improvement);
			}


		    // The snapshot is taken only after every field is set, so it reflects the row exactly
		    // as loaded.
		    if (_concurrency != ConcurrencyOptions.Ignore)
		    {
		        _concurrencyArray = GetSerializedObject(this);
		    }
		}

		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// The reader is scanned linearly with an exact, case-sensitive name match, because
			// partial selects can leave columns out.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			// The DataRow overload asks the schema of the row's table instead of scanning values.
			return row.Table.Columns.Contains(fieldName);
		}

		protected  void Get(long id, List<Fields> fields)
		{
			// The primary key always comes first so Get can read reader["id"] even for a partial
			// select. Example: id 7 with {Name, Skill} builds "SELECT [id],[name],[skill] FROM
			// [video_editor_effects] WHERE id=7"; TrimEnd drops the comma left by the loop.
			string fieldList = "[" + LayerGenPrimaryKey + "],";

			#region Build Select
			if (fields == null || fields.Count == 0)
			{
				fieldList = "*";
			}
			else
			{
				foreach (Fields field in fields)
					fieldList += "[" + _internalNameDictionary[field] + "],";
				fieldList = fieldList.TrimEnd(',');
			}
			// id is a long, so concatenating it contributes only digits and an optional minus
			// sign.
			string sqlCommand = "SELECT " + fieldList + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
			#endregion

			#region Execute
			// The connection comes from SingletonConnection and is not closed here; only the
			// command and the reader are disposed.
			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				cmd.Connection = cn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
                        // This is thrown inside the try, so callers receive it as the inner
                        // exception of the generic "SQL: ..." Exception.
                        if (!reader.HasRows) throw new RowNotFoundException("video_editor_effects: " + "Could not find row with id of " + id);
						// Columns absent from the select are flagged null; if several rows came
						// back, the values of the last one remain.
						while (reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// HasField is checked first because GetOrdinal throws for a column
							// that a partial select left out.
							if (HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name")))
							{
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
							else SetNull(Fields.Name);
							if (HasField("software_version", reader) && !reader.IsDBNull(reader.GetOrdinal("software_version")))
							{
								Software_version = (long)reader["software_version"];
								UnsetNull(Fields.Software_version);
							}
							else SetNull(Fields.Software_version);
							if (HasField("render_points", reader) && !reader.IsDBNull(reader.GetOrdinal("render_points")))
							{
								Render_points = (long)reader["render_points"];
								UnsetNull(Fields.Render_points);
							}
							else SetNull(Fields.Render_points);
							if (HasField("skill", reader) && !reader.IsDBNull(reader.GetOrdinal("skill")))
							{
								Skill = (long)reader["skill"];
								UnsetNull(Fields.Skill);
							}
							else SetNull(Fields.Skill);
							if (HasField("improvement", reader) && !reader.IsDBNull(reader.GetOrdinal("improvement")))
							{
								Improvement = (long)reader["improvement"];
								UnsetNull(Fields.Improvement);
							}
							else SetNull(Fields.Improvement);
						}

                        // The setters above marked the object dirty; clearing the flag here leaves
                        // a loaded object clean, and only then is the snapshot taken.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
				}
				catch (Exception ex)
				{
					// Every failure, including a missing row and cast errors, is rethrown with the
					// SQL text and keeps the original exception as its inner exception.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			#endregion
		}
		/// <summary>
		/// Passes no column list, so the whole row is selected.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// SetNull marks the object dirty because the next Save writes NULL for this column;
		/// UnsetNull does not, since its callers either set the flag themselves or clear it
		/// afterwards.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		/// <summary>
		/// Only the null flags are reset; the field values and _id stay, and the flag for Id is
		/// untouched.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Software_version] = true;
			_nullDictionary[Fields.Render_points] = true;
			_nullDictionary[Fields.Skill] = true;
			_nullDictionary[Fields.Improvement] = true;

            _oldPrimaryKeyValue = _id;
		}

		public void Delete()
		{
			#region SQL
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sqlCommand = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			#endregion

			#region Validation
			#endregion

			#region Execute
			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				try
				{
					cmd.ExecuteNonQuery();
					// Afterwards the object acts like a new one. Example: after Delete, setting
					// Skill = 3 and calling Save inserts a new row with skill 3 and the other four
					// columns NULL, because their flags were reset here.
					ResetToDefault();
					_isDirty = false;
					_isUpdate = false;
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			#endregion
		}
		public void Save()
		{
			Save(false);
		}
		public void Save(bool forceSave)
		{
			// A clean object returns before the read-only check, so calling Save on a partly
			// loaded, unchanged object raises nothing.
			if (!_isDirty) return;						// We're not changed! Don't save anything!
			// With forceSave a partial object is written anyway, and columns that were not loaded
			// are flagged null. Example: an object loaded with only Name and then saved with
			// forceSave true overwrites improvement, render_points, skill and software_version
			// with NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("video_editor_effects is in a read-only state because only partial fields have been loaded!");
			}

			#region Validation
            #endregion

            if (!_isUpdate)
			{
				#region SQL
				// The trailing SELECT lets ExecuteScalar return the rowid SQLite generated for the
				// insert.
				string sqlCommand = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
				#endregion

				#region Execute
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sqlCommand;
						// Each parameter is bound as NULL when its flag is set and as the field
						// value otherwise; the names and order must match LayerGenValueNames.
						cmd.Parameters.Add(
					IsNull(Fields.Improvement) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _improvement });
						cmd.Parameters.Add(
					IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _name });
						cmd.Parameters.Add(
					IsNull(Fields.Render_points) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _render_points });
						cmd.Parameters.Add(
					IsNull(Fields.Skill) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _skill });
						cmd.Parameters.Add(
					IsNull(Fields.Software_version) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _software_version });
						object newId = cmd.ExecuteScalar();
						// The generated key becomes both the current and the old key, and
						// _isUpdate turns true so later saves update this row.
						_id = (long)newId;
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
					catch (Exception ex)
					{
                        // Failures whose message contains "is full" are passed to
                        // SqliteDatabase.HandleDiskFullException and are not rethrown here; the
                        // cast expects a SqliteException. The state updates after ExecuteScalar
                        // never ran, so the object stays dirty.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
					}
				}
				#endregion
			}
			else
			{
				#region SQL
				// Id is not in the SET list, and @val6 binds the key the row was loaded with.
				string sqlCommand = "UPDATE " + LayerGenTableNameDelimited + " SET [improvement]=@val1,[name]=@val2,[render_points]=@val3,[skill]=@val4,[software_version]=@val5 WHERE id=@val6";
				#endregion

				#region Execute
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sqlCommand;
					cmd.Parameters.Add(
				IsNull(Fields.Improvement) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _improvement });
					cmd.Parameters.Add(
				IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _name });
					cmd.Parameters.Add(
				IsNull(Fields.Render_points) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _render_points });
					cmd.Parameters.Add(
				IsNull(Fields.Skill) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _skill });
					cmd.Parameters.Add(
				IsNull(Fields.Software_version) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _software_version });
					cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
                    // The check runs before execution and outside the try, so OutOfSyncException
                    // reaches the caller unwrapped and nothing is written. It relies on a snapshot
                    // from an earlier load or save.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) { throw new OutOfSyncException("video_editor_effects: Row is out of sync with database! Changes not written to database!"); }
					try
					{
						cmd.ExecuteNonQuery();
						// Once the update succeeds, the stored old key follows the current one.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
					catch (Exception ex)
					{
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
					}
				}
				#endregion
			}
		}
		#endregion

		// Static Methods
		#region Static Methods

        // ReSharper disable once InconsistentNaming
        internal static DataTable GetAll()
		{
			// Returns every row of the table through the same placeholder-free path.
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
		}
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			#region Parse Params
			// i follows the argument position, while valCounter advances only for strings, so @val
			// numbers can differ from placeholder numbers.
			int i = 0, valCounter = 1;
			Dictionary<string,string> sqlValues = new Dictionary<string, string>();
			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					sql = sql.Replace("'{" + i + "}'","@val" + valCounter);
					sql = sql.Replace("{" + i + "}","@val" + valCounter);
					sqlValues.Add("@val" + valCounter, (string)sqlParam);
					valCounter++;
				}
				else
				{
					sql = sql.Replace("{" + i + "}",Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}
			#endregion

			#region Execute
			SqliteConnection cn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> sqlVal in sqlValues)
				{
					cmd.Parameters.AddWithValue(sqlVal.Key, sqlVal.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// The first result table is returned; if the fill produced none,
							// execution falls through to return null.
							if (ds.Tables.Count > 0) 
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			#endregion
			return null;
		}
		#endregion

	    /// <summary>
	    /// The snapshot concatenates the encodings of id, name, software_version, render_points,
	    /// skill and improvement in that order; null flags are not included. Example: Id 5 and Name
	    /// "Blur" give 8 + 5 + 4×8 = 45 bytes.
	    /// </summary>
	    private byte[] GetSerializedObject(Video_editor_effects cls)
        {
            byte[] key = ObjectToByteArray(cls.Id);

            byte[] name = ObjectToByteArray(cls.Name);

            byte[] software_version = ObjectToByteArray(cls.Software_version);

            byte[] render_points = ObjectToByteArray(cls.Render_points);

            byte[] skill = ObjectToByteArray(cls.Skill);

            byte[] improvement = ObjectToByteArray(cls.Improvement);

            byte[] allBytes = new byte[key.Length + name.Length + software_version.Length + render_points.Length + skill.Length + improvement.Length];
            Array.Copy(key, 0, allBytes, 0, key.Length);
            Array.Copy(name, 0, allBytes, 0 + key.Length, name.Length);
            Array.Copy(software_version, 0, allBytes, 0 + key.Length + name.Length, software_version.Length);
            Array.Copy(render_points, 0, allBytes, 0 + key.Length + name.Length + software_version.Length, render_points.Length);
            Array.Copy(skill, 0, allBytes, 0 + key.Length + name.Length + software_version.Length + render_points.Length, skill.Length);
            Array.Copy(improvement, 0, allBytes, 0 + key.Length + name.Length + software_version.Length + render_points.Length + skill.Length, improvement.Length);
            return allBytes;
        }
        /// <summary>
        /// Builds a DAO.Video_editor_effects from the current Id, serializes it the same way, and
        /// compares it byte for byte with the stored snapshot; any difference in length or content
        /// returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            Video_editor_effects tmpCls = new DAO.Video_editor_effects(Id);

            var orginalData = _concurrencyArray;
            var databaseData = GetSerializedObject(tmpCls);

            if (orginalData.Length != databaseData.Length) { return false; }

            for (int i = 0; i < orginalData.Length; i++) { if (orginalData[i] != databaseData[i]) { return false; } }

            return true;
        }

        private byte[] ObjectToByteArray(object obj)
        {
            // A null value, which only Name can be here, contributes no bytes.
            if (obj == null) return new byte[0];

            using (var ms = new System.IO.MemoryStream())
            {
                using (var writer = new System.IO.BinaryWriter(ms))
                {
                    // A long is written as 8 bytes; anything else is written as its ToString text
                    // with a length prefix, so "Blur" becomes one length byte followed by four
                    // UTF-8 bytes.
                    if (obj is long) writer.Write((long)obj);
                    else writer.Write(obj.ToString());
                    writer.Flush();
                    return ms.ToArray();
                }
            }
        }


    }
}
