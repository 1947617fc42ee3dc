/*
 * Maps one row of the SQLite table course_state to an object and back. Constructors either start a
 * new unsaved object, or load a row by id through Get or from a DataRow through Fill. Property
 * setters and SetNull mark the object dirty and record per-field null flags in _nullDictionary,
 * which Save turns into DBNull parameters. Save inserts while _isUpdate is false and updates
 * afterwards, keyed by _oldPrimaryKeyValue; Delete removes the row and puts the object back into
 * insert mode. When a concurrency option other than Ignore is chosen, a byte snapshot taken after
 * each load or write is compared with a fresh read before every update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData {

    [Serializable]
    public abstract class Course_state
    {

	  protected const string LayerGenTableName = "course_state";
	  protected const string LayerGenTableNameDelimited = "[course_state]";
	  private const string LayerGenFieldNames = "[course_type],[done],[id_savegame],[id_youtuber],[progress]";
	  private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
	  protected const string LayerGenPrimaryKey = "id";
	  private long _id;
	  private long _id_savegame;
	  private long _course_type;
	  private float _progress;
	  private long _done;
	  private long _id_youtuber;
	  /// <summary>
	  /// Set by every property setter and by SetNull, and cleared after a load, insert, update or
	  /// delete; Save does nothing while it is false.
	  /// </summary>
	  private bool _isDirty = false;
	  private readonly string _connectionString;


	  private readonly string ConnectionString = Universal.GetConnectionString();

	  /// <summary>
	  /// False means the next Save inserts a new row, true means it updates the row whose key is
	  /// _oldPrimaryKeyValue.
	  /// </summary>
	  protected bool _isUpdate = false;
	  /// <summary>
	  /// True after a partial load, so that Save refuses to write columns it never read unless
	  /// forceSave is passed.
	  /// </summary>
	  private bool _isReadOnly = false;

	  /// <summary>
	  /// 44-byte snapshot of the field values built by GetSerializedObject; it is only taken when
	  /// _concurrency is not Ignore.
	  /// </summary>
	  private byte[] _concurrencyArray = null;
	  private readonly DAO.Course_state.ConcurrencyOptions _concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;

	  /// <summary>
	  /// Every field starts flagged null, so a new object inserts DBNull for any column whose
	  /// setter was never called.
	  /// </summary>
	  private readonly Dictionary<DAO.Course_state.Fields, bool> _nullDictionary = new Dictionary<DAO.Course_state.Fields, bool>()
	   {
		{DAO.Course_state.Fields.Id, true},
		{DAO.Course_state.Fields.Id_savegame, true},
		{DAO.Course_state.Fields.Course_type, true},
		{DAO.Course_state.Fields.Progress, true},
		{DAO.Course_state.Fields.Done, true},
		{DAO.Course_state.Fields.Id_youtuber, true},
	   };

	  private readonly Dictionary<DAO.Course_state.Fields, string> _internalNameDictionary = new Dictionary<DAO.Course_state.Fields, string>()
	   {
		{DAO.Course_state.Fields.Id, LayerGenPrimaryKey},
		{DAO.Course_state.Fields.Id_savegame, "id_savegame"},
		{DAO.Course_state.Fields.Course_type, "course_type"},
		{DAO.Course_state.Fields.Progress, "progress"},
		{DAO.Course_state.Fields.Done, "done"},
		{DAO.Course_state.Fields.Id_youtuber, "id_youtuber"},
	   };

	  /// <summary>
	  /// Key used in the UPDATE's WHERE clause, kept apart from _id and refreshed to _id after each
	  /// successful write.
	  /// </summary>
	  private long _oldPrimaryKeyValue;

        /// <summary>
        /// New unsaved object with _id still 0, so the first Save inserts.
        /// </summary>
        protected Course_state() {
		 _concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
		 _connectionString = ConnectionString;
		 _isUpdate = false;
		 _isDirty = false;
		 _isReadOnly = false;
		 _oldPrimaryKeyValue = _id;
	  }

	  protected Course_state(long id) {
		 _concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isDirty = false;_isReadOnly = false;

		Get(id);
		_oldPrimaryKeyValue = _id;
	  }

	  /// <summary>
	  /// A non-empty field list loads only those columns and makes the object read-only; a null or
	  /// empty list loads every column and leaves it writable.
	  /// </summary>
	  protected Course_state(long id, List<DAO.Course_state.Fields> fields) {
		 _concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isDirty = false;_isReadOnly = (fields != null) && (fields.Count > 0);

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	  }

	  /// <summary>
	  /// Fill goes through the property setters, which set _isDirty, so the flag is cleared again
	  /// afterwards.
	  /// </summary>
	  protected Course_state(DataRow dr) {
		 _concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isReadOnly = false;

		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	  }

	  protected Course_state(DAO.Course_state.ConcurrencyOptions concurrency) {
		 _concurrency = concurrency;
		 _connectionString = ConnectionString;
		 _isUpdate = false;
		 _isDirty = false;
		 _isReadOnly = false;
		 _oldPrimaryKeyValue = _id;
	  }

	  protected Course_state(long id, DAO.Course_state.ConcurrencyOptions concurrency) {
		 _concurrency = concurrency;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isDirty = false;_isReadOnly = false;

		Get(id);
		_oldPrimaryKeyValue = _id;
	  }

	  protected Course_state(long id, List<DAO.Course_state.Fields> fields, DAO.Course_state.ConcurrencyOptions concurrency) {
		 _concurrency = concurrency;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isDirty = false;_isReadOnly = (fields != null) && (fields.Count > 0);

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	  }

	  protected Course_state(DataRow dr, DAO.Course_state.ConcurrencyOptions concurrency) {
		 _concurrency = concurrency;
		 _connectionString = ConnectionString;
		 _isUpdate = true;_isReadOnly = false;

		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	  }

	public virtual long Id {
		get { return _id; }
		// Protected, so outside code cannot change the key; Fill and Get assign it after reading a
		// row.
		protected set { _id = value; _isDirty = true; }
	}


	public virtual long Id_savegame {
		get { return _id_savegame; }
		set { _id_savegame = value; _isDirty = true; UnsetNull(DAO.Course_state.Fields.Id_savegame); }
	}


	public virtual long Course_type {
		get { return _course_type; }
		set { _course_type = value; _isDirty = true; UnsetNull(DAO.Course_state.Fields.Course_type); }
	}


	public virtual float Progress {
		get { return _progress; }
		set { _progress = value; _isDirty = true; UnsetNull(DAO.Course_state.Fields.Progress); }
	}


	public virtual long Done {
		get { return _done; }
		set { _done = value; _isDirty = true; UnsetNull(DAO.Course_state.Fields.Done); }
	}


	public virtual long Id_youtuber {
		get { return _id_youtuber; }
		set { _id_youtuber = value; _isDirty = true; UnsetNull(DAO.Course_state.Fields.Id_youtuber); }
	}

	/// <summary>
	/// For each column, a DBNull value sets the null flag and a present value goes through the
	/// setter; the long columns must come back boxed as long or the cast throws, while progress is
	/// converted with Convert.ToSingle. A column missing from the row's table marks the whole
	/// object read-only.
	/// </summary>
	protected void Fill(DataRow dr) {

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Id], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Id]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Id);
 			}else {
		 		Id = (long)dr[_internalNameDictionary[DAO.Course_state.Fields.Id]];
				UnsetNull(DAO.Course_state.Fields.Id);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Id);
		}

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Id_savegame], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Id_savegame]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Id_savegame);
 			}else {
		 		Id_savegame = (long)dr[_internalNameDictionary[DAO.Course_state.Fields.Id_savegame]];
				UnsetNull(DAO.Course_state.Fields.Id_savegame);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Id_savegame);
		}

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Course_type], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Course_type]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Course_type);
 			}else {
		 		Course_type = (long)dr[_internalNameDictionary[DAO.Course_state.Fields.Course_type]];
				UnsetNull(DAO.Course_state.Fields.Course_type);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Course_type);
		}

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Progress], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Progress]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Progress);
 			}else {
		 		Progress = Convert.ToSingle(dr[_internalNameDictionary[DAO.Course_state.Fields.Progress]]);
				UnsetNull(DAO.Course_state.Fields.Progress);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Progress);
		}

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Done], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Done]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Done);
 			}else {
		 		Done = (long)dr[_internalNameDictionary[DAO.Course_state.Fields.Done]];
				UnsetNull(DAO.Course_state.Fields.Done);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Done);
		}

		if(HasField(_internalNameDictionary[DAO.Course_state.Fields.Id_youtuber], dr)) {
 			if (dr[_internalNameDictionary[DAO.Course_state.Fields.Id_youtuber]] == DBNull.Value) {
 				SetNull(DAO.Course_state.Fields.Id_youtuber);
 			}else {
		 		Id_youtuber = (long)dr[_internalNameDictionary[DAO.Course_state.Fields.Id_youtuber]];
				UnsetNull(DAO.Course_state.Fields.Id_youtuber);
			}
		}else {
			_isReadOnly = true;
                  SetNull(DAO.Course_state.Fields.Id_youtuber);
		}

		// Snapshot taken after all fields are set, so a later IsDataEqual compares against the row
		// as it was loaded.
		if(_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore) {
			_concurrencyArray = GetSerializedObject(this);
		}

	}

	/// <summary>
	/// Linear scan of the reader's column names using exact string equality.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader)
	 {
		 for (int i = 0; i < reader.FieldCount; ++i)
		 {
			 if (reader.GetName(i) == fieldName)
				 return true;
		 }
		 return false;
	 }

	 protected bool HasField(string fieldName, DataRow row)
	 {
		 return row.Table.Columns.Contains(fieldName);
	 }

	/// <summary>
	/// Builds the column list from the requested fields: for {Progress, Done} it yields "SELECT
	/// [id],[progress],[done] FROM [course_state] WHERE id=5", and a null or empty list yields
	/// "SELECT *". Including Id in the list puts [id] in the query twice. Columns that were not
	/// fetched are flagged null.
	/// </summary>
	protected void Get(long id, List<DAO.Course_state.Fields> fields) {
		
		string fieldNamesToFetch = "[id],";

		if((fields == null) || (fields.Count == 0)) {
			fieldNamesToFetch = "*";
		}else {
			foreach(DAO.Course_state.Fields f in fields) {
				fieldNamesToFetch += "[" + _internalNameDictionary[f] + "],";
			}
			// Drops the comma left after the last appended column.
			fieldNamesToFetch = fieldNamesToFetch.TrimEnd(new char[] {','});
		}

		string sqlSelect = "SELECT " + fieldNamesToFetch + " FROM [course_state] WHERE id="  + id ;
		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		using (SqliteCommand cmd = new SqliteCommand())
           {
              cmd.CommandType = CommandType.Text;
              cmd.CommandText = sqlSelect;
              cmd.Connection = conn;
              try
              {
                  using (SqliteDataReader r = cmd.ExecuteReader()) {
                       // This exception is raised inside the try block, so callers receive it as
                       // the inner exception of the general "SQL: ..." exception thrown below.
                       if (!r.HasRows)
                           throw new DAO.RowNotFoundException("course_state: Could not find row with id of " + id);

                       while (r.Read()){
                		Id = (long)r[LayerGenPrimaryKey];
				UnsetNull(DAO.Course_state.Fields.Id);
					if(!HasField("id_savegame", r) || r.IsDBNull(r.GetOrdinal("id_savegame"))) {
			 			SetNull(DAO.Course_state.Fields.Id_savegame);
			 		}else {
 						Id_savegame = (long)r["id_savegame"];
						UnsetNull(DAO.Course_state.Fields.Id_savegame);
					}
					if(!HasField("course_type", r) || r.IsDBNull(r.GetOrdinal("course_type"))) {
			 			SetNull(DAO.Course_state.Fields.Course_type);
			 		}else {
 						Course_type = (long)r["course_type"];
						UnsetNull(DAO.Course_state.Fields.Course_type);
					}
					if(!HasField("progress", r) || r.IsDBNull(r.GetOrdinal("progress"))) {
			 			SetNull(DAO.Course_state.Fields.Progress);
			 		}else {
 						Progress = (float)r["progress"];
						UnsetNull(DAO.Course_state.Fields.Progress);
					}
					if(!HasField("done", r) || r.IsDBNull(r.GetOrdinal("done"))) {
			 			SetNull(DAO.Course_state.Fields.Done);
			 		}else {
 						Done = (long)r["done"];
						UnsetNull(DAO.Course_state.Fields.Done);
					}
					if(!HasField("id_youtuber", r) || r.IsDBNull(r.GetOrdinal("id_youtuber"))) {
			 			SetNull(DAO.Course_state.Fields.Id_youtuber);
			 		}else {
 						Id_youtuber = (long)r["id_youtuber"];
						UnsetNull(DAO.Course_state.Fields.Id_youtuber);
					}
	
			       }

				// Cleared after the loop because the setters called above each set it.
				_isDirty = false;
				if(_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore) {
					_concurrencyArray = GetSerializedObject(this);
				}
			}
                  
              }
              catch (Exception ex)
              {
                  // Wraps any failure together with the query text, so every error from this
                  // method surfaces as a plain Exception.
                  throw new Exception("SQL: " + cmd.CommandText, ex);
              }
          }

	}

	private void Get(long id) {
		Get(id, null);
	}

     /// <summary>
     /// Only clears the flag; callers that change a value set _isDirty themselves.
     /// </summary>
     private void UnsetNull(DAO.Course_state.Fields field) {
          _nullDictionary[field] = false;
     }

     /// <summary>
     /// Counts as a change, so a later Save writes DBNull for this column even if no setter was
     /// called.
     /// </summary>
     public void SetNull(DAO.Course_state.Fields field) {
		_isDirty = true;
          _nullDictionary[field] = true;
     }

     public bool IsNull(DAO.Course_state.Fields field) {
          return _nullDictionary[field];
     }

	/// <summary>
	/// Flags every non-key field null without clearing the stored values, so a later insert writes
	/// DBNull for any column not set again.
	/// </summary>
	private void ResetToDefault() {
          _nullDictionary[DAO.Course_state.Fields.Id_savegame] = true;
          _nullDictionary[DAO.Course_state.Fields.Course_type] = true;
          _nullDictionary[DAO.Course_state.Fields.Progress] = true;
          _nullDictionary[DAO.Course_state.Fields.Done] = true;
          _nullDictionary[DAO.Course_state.Fields.Id_youtuber] = true;
		_oldPrimaryKeyValue = _id;
	}
    /// <summary>
    /// Deletes by _id, then switches to insert mode with _isDirty false, so nothing is written
    /// again until a setter or SetNull marks the object dirty.
    /// </summary>
    public void Delete()
    {
        string sqlDelete = "DELETE FROM [course_state] WHERE [id]="  + _id ;
        SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sqlDelete;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
        }
        ResetToDefault();
		_isDirty = false;
		_isUpdate = false;
    }

	public void Save() {

		Save(false);
	}

	/// <summary>
	/// Order matters: a clean object returns silently before the read-only check, so a partially
	/// loaded but unchanged object never throws.
	/// </summary>
	public void Save(bool forceSave) {
		
		if(! _isDirty) {return;}

		if(_isReadOnly && (! forceSave) ) {
			throw new DAO.ReadOnlyException("course_state is in a read-only state because only partial fields have been loaded!");
		}

		if(! _isUpdate){
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
     		using (SqliteCommand cmd = new SqliteCommand())
			{
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// The second statement returns the new row's rowid, which ExecuteScalar reads
					// and assigns to _id.
					cmd.CommandText = "INSERT INTO [course_state] ([course_type],[done],[id_savegame],[id_youtuber],[progress]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
					// Each parameter carries DBNull when its field is flagged null, otherwise the
					// stored value; progress is sent as Single and the rest as Int64.
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Course_type)? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _course_type });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Done)? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _done });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Id_savegame)? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Id_youtuber)? new SqliteParameter("@val4",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4",DbType.Int64) { Value = _id_youtuber });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Progress)? new SqliteParameter("@val5",DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val5",DbType.Single) { Value = _progress });

					object idAfterInsert = cmd.ExecuteScalar();
               				_id = (long)idAfterInsert;
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
					if(_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
					}
				}
            		catch (Exception ex)
            		{
					// A disk-full error is passed as a SqliteException to
					// SqliteDatabase.HandleDiskFullException instead of being rethrown, and the
					// object stays dirty and in insert mode.
					if(ex.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException((SqliteException)ex);
					}else {
              				throw new Exception("SQL: " + cmd.CommandText, ex);
					}
        			}
			}
		}else {
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			// Not in a using block; the finally below disposes it on every path.
			SqliteCommand cmd = new SqliteCommand();

				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [course_state] SET [course_type]=@val1,[done]=@val2,[id_savegame]=@val3,[id_youtuber]=@val4,[progress]=@val5 WHERE id=@val6";
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Course_type)? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _course_type });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Done)? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _done });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Id_savegame)? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Id_youtuber)? new SqliteParameter("@val4",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4",DbType.Int64) { Value = _id_youtuber });
					cmd.Parameters.Add(IsNull(DAO.Course_state.Fields.Progress)? new SqliteParameter("@val5",DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val5",DbType.Single) { Value = _progress });
					// Uses the key the row was loaded or last saved under, not the current _id.
					cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);

					if(_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore) {
						// Runs before the write; on a mismatch the OutOfSyncException passes
						// straight out, since the outer try has only a finally.
						if (!IsDataEqual()) {throw new DAO.OutOfSyncException("course_state: Row is out of sync with database! Changes not written to database!");}
					}
		
					try {
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;

						_isDirty = false;
						if(_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}catch(Exception ex) {

						if(ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}else {
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
				 	    }
				}
        		 	finally {
               			cmd.Dispose();
            		 	}
		}
	}

	 internal static DataTable GetAll(){
		return GetBySqlStatement("SELECT * FROM [course_state]");
	 }

      internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {

		int valNo = 0;

		int sqlParamCount = 1;

		string sqlParamName;

		Dictionary<string, string> sqlStringParams = new Dictionary<string, string>();

		foreach(var obj in sqlParams) {

		   if (obj is String) {
		      sqlParamName = "@val" + sqlParamCount.ToString();
              sql = sql.Replace("'{" + valNo + "}'", sqlParamName);
		      sql = sql.Replace("{" + valNo + "}", sqlParamName);
              sqlStringParams.Add(sqlParamName , (string)obj);
              sqlParamCount++;
		   }else {
		      sql = sql.Replace("{" + valNo + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
		   }
           valNo++;
		}
          // Static, so it takes the connection string directly rather than an instance field.
          SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
          using (SqliteCommand cmd = new SqliteCommand())
           {
              cmd.Connection = conn;
              cmd.CommandType = CommandType.Text;
              cmd.CommandText = sql;

            foreach(KeyValuePair<string, string> entry in sqlStringParams) {
              cmd.Parameters.AddWithValue(entry.Key, entry.Value);
		   }

              try
              {
                  using (SqliteDataAdapter a = new SqliteDataAdapter())
                  {
                      using (DataSet ds = new DataSet())
                      {
                          a.SelectCommand = cmd;
                          a.Fill(ds);
                          // Returns the first result table; if the query yields no table at all,
                          // execution falls through to the null at the end.
                          if (ds.Tables.Count > 0)
                              return ds.Tables[0];
                      }
                  }

              }
              catch (Exception ex)
              {
                  throw new Exception("SQL: " + cmd.CommandText, ex);
              }
          }
          return null;
	  }

	/// <summary>
	/// Concatenates the six field values in a fixed order, Id, Id_savegame, Course_type, Progress,
	/// Done, Id_youtuber, giving 8+8+8+4+8+8 = 44 bytes. Null flags are not included, so a field
	/// flagged null is compared by whatever value it still holds.
	/// </summary>
	byte[] GetSerializedObject(Course_state cls)
	{
		byte[] bytes_Id = ObjectToByteArray(cls.Id);
		byte[] bytes_Id_savegame = ObjectToByteArray(cls.Id_savegame);
		byte[] bytes_Course_type = ObjectToByteArray(cls.Course_type);
		byte[] bytes_Progress = ObjectToByteArray(cls.Progress);
		byte[] bytes_Done = ObjectToByteArray(cls.Done);
		byte[] bytes_Id_youtuber = ObjectToByteArray(cls.Id_youtuber);

		byte[] returnValue = new byte[bytes_Id.Length+bytes_Id_savegame.Length+bytes_Course_type.Length+bytes_Progress.Length+bytes_Done.Length+bytes_Id_youtuber.Length];

		System.Array.Copy(bytes_Id, 0, returnValue, 0, bytes_Id.Length);
		System.Array.Copy(bytes_Id_savegame, 0, returnValue, 0+bytes_Id.Length, bytes_Id_savegame.Length);
		System.Array.Copy(bytes_Course_type, 0, returnValue, 0+bytes_Id.Length+bytes_Id_savegame.Length, bytes_Course_type.Length);
		System.Array.Copy(bytes_Progress, 0, returnValue, 0+bytes_Id.Length+bytes_Id_savegame.Length+bytes_Course_type.Length, bytes_Progress.Length);
		System.Array.Copy(bytes_Done, 0, returnValue, 0+bytes_Id.Length+bytes_Id_savegame.Length+bytes_Course_type.Length+bytes_Progress.Length, bytes_Done.Length);
		System.Array.Copy(bytes_Id_youtuber, 0, returnValue, 0+bytes_Id.Length+bytes_Id_savegame.Length+bytes_Course_type.Length+bytes_Progress.Length+bytes_Done.Length, bytes_Id_youtuber.Length);


        return returnValue;
    }

	/// <summary>
	/// Loads the current row again through a separate DAO.Course_state instance and compares its
	/// snapshot byte by byte with the one stored at load or last save; a length difference alone
	/// returns false.
	/// </summary>
	protected bool IsDataEqual() {
		DAO.Course_state clsFromDb = new DAO.Course_state(Id);

		byte[] bøtes = _concurrencyArray;
		byte[] bytesFromDb = GetSerializedObject(clsFromDb);

		if (bøtes.Length != bytesFromDb.Length) {return false;}

		for (int i = 0; i < bøtes.Length; i += 1) 
		{
			if (bøtes[i] != bytesFromDb[i]) {return false;}
		}

		return true;
	}

	/// <summary>
	/// Properties passed here arrive boxed, so long gives 8 bytes and float 4 bytes from
	/// BitConverter in the machine's byte order; any other type falls back to the UTF-8 bytes of
	/// its invariant-culture string.
	/// </summary>
	byte[] ObjectToByteArray(object obj)
	{
	    if(obj == null)
		     return new byte[0];
	    if(obj is long)
		     return BitConverter.GetBytes((long)obj);
	    if(obj is float)
		     return BitConverter.GetBytes((float)obj);
	    return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
	}

    }

}
