/*
 * Maps one row of the SQLite table gaming_name_generation onto an object holding an Int64 key and
 * six data columns, with a null flag per field and a dirty flag that setters raise. A constructor
 * fills the object either from the database by id through Get (optionally with a column subset,
 * which makes the object read-only) or from a DataRow through Fill. Save then issues an INSERT
 * while the object is new or was deleted, and otherwise an UPDATE keyed on the id captured at load
 * time; Delete removes the row. When a ConcurrencyOptions value other than Ignore is given, a byte
 * snapshot of all seven values is taken after each load or save, and an UPDATE is refused if a
 * fresh read of the row no longer serializes to the same bytes. Static helpers return the whole
 * table, or the result of a query with {n} placeholders, as a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Fields = DAO.Gaming_name_generation.Fields;
using ConcurrencyOptions = DAO.Gaming_name_generation.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Class for retrieving and updating the record in the gaming_name_generation table.
    /// </summary>
    [Serializable()]
    public abstract class Gaming_name_generation
    {
        /// <summary>
        /// Primary key of the row; only this class and derived classes can assign it, because the
        /// key comes from the database through Get, Fill or the INSERT in Save.
        /// </summary>
        public virtual Int64 Id
        {
            get { return this._id; }
            // Marks the object dirty but leaves the Id null flag unchanged, so the loaders call
            // UnsetNull themselves right after assigning it.
            protected set {
                this._id = value;
                this._isDirty = true;
            }
        }
        
        /// <summary>
        /// Only reference-typed column, so it is the only setter that can switch its own null flag
        /// on: assigning null flags Name as null, and any other value clears the flag.
        /// </summary>
        public virtual string Name
        {
            get { return this._name; }
            set {
                this._name = value;
                this._isDirty = true;
                if (value == null) { this.SetNull(Fields.Name); } else { this.UnsetNull(Fields.Name); }
            }
        }
        
        /// <summary>
        /// The Int64 setters here and below always clear their field's null flag, because a long
        /// cannot hold null; the only way to store NULL for one of them is SetNull with the
        /// matching Fields value.
        /// </summary>
        public virtual Int64 Position
        {
            get { return this._position; }
            set {
                this._position = value;
                this._isDirty = true;
                this.UnsetNull(Fields.Position);
            }
        }
        
        public virtual Int64 Genre
        {
            get { return this._genre; }
            set {
                this._genre = value;
                this._isDirty = true;
                this.UnsetNull(Fields.Genre);
            }
        }
        
        public virtual Int64 Channel_type
        {
            get { return this._channel_type; }
            set {
                this._channel_type = value;
                this._isDirty = true;
                this.UnsetNull(Fields.Channel_type);
            }
        }
        
        public virtual Int64 Name_type
        {
            get { return this._name_type; }
            set {
                this._name_type = value;
                this._isDirty = true;
                this.UnsetNull(Fields.Name_type);
            }
        }
        
        public virtual Int64 Group
        {
            get { return this._group; }
            set {
                this._group = value;
                this._isDirty = true;
                this.UnsetNull(Fields.Group);
            }
        }
        
        /// <summary>
        /// Fills all the record fields from a DataRow
        /// </summary>
        /// <param name="dr"></param>
        protected void Fill(DataRow dr)
        {
            // Each column is handled in three ways: a DBNull value flags the field null, a present
            // value goes through the property setter (which raises _isDirty, so callers reset it
            // afterwards), and a column absent from the row's table flags the field null and makes
            // the whole object read-only, because saving would overwrite the missing column with a
            // default.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
               if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) { SetNull(Fields.Id); }
               else {
                  this.Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                  this.UnsetNull(Fields.Id);
               }
            } else {
               // A row from a query such as "SELECT [id],[name] ..." lacks position, genre and the
               // rest, so each of those misses lands here and Save will then demand forceSave.
               this._isReadOnly = true;
               this.SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
               if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value) { SetNull(Fields.Name); }
               else {
                  this.Name = (string)dr[_internalNameDictionary[Fields.Name]];
                  this.UnsetNull(Fields.Name);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Position], dr))
            {
               if (dr[_internalNameDictionary[Fields.Position]] == System.DBNull.Value) { SetNull(Fields.Position); }
               else {
                  this.Position = (Int64)dr[_internalNameDictionary[Fields.Position]];
                  this.UnsetNull(Fields.Position);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Position);
            }
            if (HasField(_internalNameDictionary[Fields.Genre], dr))
            {
               if (dr[_internalNameDictionary[Fields.Genre]] == System.DBNull.Value) { SetNull(Fields.Genre); }
               else {
                  this.Genre = (Int64)dr[_internalNameDictionary[Fields.Genre]];
                  this.UnsetNull(Fields.Genre);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Genre);
            }
            if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
            {
               if (dr[_internalNameDictionary[Fields.Channel_type]] == System.DBNull.Value) { SetNull(Fields.Channel_type); }
               else {
                  this.Channel_type = (Int64)dr[_internalNameDictionary[Fields.Channel_type]];
                  this.UnsetNull(Fields.Channel_type);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Channel_type);
            }
            if (HasField(_internalNameDictionary[Fields.Name_type], dr))
            {
               if (dr[_internalNameDictionary[Fields.Name_type]] == System.DBNull.Value) { SetNull(Fields.Name_type); }
               else {
                  this.Name_type = (Int64)dr[_internalNameDictionary[Fields.Name_type]];
                  this.UnsetNull(Fields.Name_type);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Name_type);
            }
            if (HasField(_internalNameDictionary[Fields.Group], dr))
            {
               if (dr[_internalNameDictionary[Fields.Group]] == System.DBNull.Value) { SetNull(Fields.Group); }
               else {
                  this.Group = (Int64)dr[_internalNameDictionary[Fields.Group]];
                  this.UnsetNull(Fields.Group);
               }
            } else {
               this._isReadOnly = true;
               this.SetNull(Fields.Group);
            }
            // Snapshot taken after every column is set, so it reflects exactly what was loaded;
            // with Ignore no snapshot exists and IsDataEqual is never reached.
            if (this._concurrency != ConcurrencyOptions.Ignore) {
               this._concurrencyArray = this.GetSerializedObject(this);
            }
        }
        
        /// <summary>
        /// Checks reader to see if given field exists.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
        {
            // Linear scan over the reader's column names using an ordinal, case-sensitive string
            // comparison; a reader with zero columns returns false without looping.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Checks DataRow to see if the given field exists.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        protected bool HasField(string fieldName, DataRow row) {
            // DataRow variant used by Fill; it asks the row's owning table whether a column of
            // that name exists.
            return row.Table.Columns.Contains(fieldName);
        }
        
        /// <summary>
        /// Loads a specific row.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields">A list of fields to load, the rest will have null/default values.</param>
        /// 
        protected void Get(Int64 id, List<Fields> fields)
        {
          // The key column is always placed first in a partial column list so that
          // reader[LayerGenPrimaryKey] below can always be read.
          string fieldList = "[id],";
          // An empty or null list selects every column. Otherwise, for fields {Name, Group} the
          // loop yields "[id],[name],[group]," and the trim below drops the final comma.
          if (fields == null || fields.Count == 0) {fieldList = "*";}
          else {
             foreach (Fields field in fields)
             {
                fieldList += "[" + _internalNameDictionary[field] + "],";
             }
             fieldList = fieldList.TrimEnd(',');
          }
          // The id is an Int64, so it is concatenated as plain digits, e.g. "SELECT * FROM
          // [gaming_name_generation] WHERE id=5".
          string sql = "SELECT " + fieldList + " FROM [gaming_name_generation] WHERE id=" + id + "";
          // The connection comes from DAO.SingletonConnection and is not disposed here; only the
          // command and the reader are scoped by using blocks.
          Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
          using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
          {
             cmd.CommandType = CommandType.Text;
             cmd.CommandText = sql;
             cmd.Connection = conn;
             try {
                using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader()) {
                   // The RowNotFoundException thrown for a missing id is caught by the catch below
                   // and rethrown wrapped in a general Exception whose message carries the SQL
                   // text.
                   if (!reader.HasRows)
                   { throw new DAO.RowNotFoundException("gaming_name_generation: Could not find row with id of " + id); }
                   else { //Load the values
                      while (reader.Read())
                      {
                           // Columns left out of a partial select fail HasField and are flagged
                           // null, so after Get(5, {Name}) only Id and Name are non-null.
                           this.Id = (Int64)reader[LayerGenPrimaryKey]; this.UnsetNull(Fields.Id);
                           // HasField is checked first because GetOrdinal on a column that was not
                           // selected would throw instead of returning a value.
                           if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
                           { this.SetNull(Fields.Name); }
                           else { this.Name = (string)reader["name"]; this.UnsetNull(Fields.Name); }
                           if (!HasField("position", reader) || reader.IsDBNull(reader.GetOrdinal("position")))
                           { this.SetNull(Fields.Position); }
                           else { this.Position = (Int64)reader["position"]; this.UnsetNull(Fields.Position); }
                           if (!HasField("genre", reader) || reader.IsDBNull(reader.GetOrdinal("genre")))
                           { this.SetNull(Fields.Genre); }
                           else { this.Genre = (Int64)reader["genre"]; this.UnsetNull(Fields.Genre); }
                           if (!HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type")))
                           { this.SetNull(Fields.Channel_type); }
                           else { this.Channel_type = (Int64)reader["channel_type"]; this.UnsetNull(Fields.Channel_type); }
                           if (!HasField("name_type", reader) || reader.IsDBNull(reader.GetOrdinal("name_type")))
                           { this.SetNull(Fields.Name_type); }
                           else { this.Name_type = (Int64)reader["name_type"]; this.UnsetNull(Fields.Name_type); }
                           if (!HasField("group", reader) || reader.IsDBNull(reader.GetOrdinal("group")))
                           { this.SetNull(Fields.Group); }
                           else { this.Group = (Int64)reader["group"]; this.UnsetNull(Fields.Group); }
                      }
                      // The property setters used while loading raised the dirty flag; clearing it
                      // here means a freshly loaded object is not written back by Save.
                      this._isDirty = false;
                      if (this._concurrency != ConcurrencyOptions.Ignore) {
                         _concurrencyArray = GetSerializedObject(this);
                      }
                   }
                }
             }
             catch (Exception error) {
                // Every failure, including database errors and a missing row, surfaces as an
                // Exception prefixed with "SQL: " and the command text, with the original kept as
                // InnerException.
                throw new Exception("SQL: " + cmd.CommandText, error);
             }
          }
        }

        /// <summary>
        /// Loads a specific row.
        /// </summary>
        /// <param name="id"></param>

        private void Get(Int64 id) { Get(id, null); }
        
        /// <summary>
        /// Private and, unlike SetNull, it does not raise _isDirty: clearing a flag always comes
        /// together with a setter call or a load that decides the dirty state itself.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            this._nullDictionary[field] = false;
        }
        /// <summary>
        /// Public way to store NULL in a column; it raises _isDirty so that the next Save writes
        /// DBNull for this field.
        /// </summary>
        public void SetNull(Fields field)
        {
            this._isDirty = true;
            this._nullDictionary[field] = true;
        }
        /// <summary>
        /// Every constructor registers all seven Fields keys, so a lookup for any of them returns
        /// the current flag.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return this._nullDictionary[field];
        }
        /// <summary>
        /// Called only after Delete. It flags the six data fields null but keeps their values and
        /// the Id, and it re-aligns _oldPrimaryKeyValue with _id.
        /// </summary>
        private void ResetToDefault()
        {
            this._nullDictionary[Fields.Name] = true; 
            this._nullDictionary[Fields.Position] = true; 
            this._nullDictionary[Fields.Genre] = true; 
            this._nullDictionary[Fields.Channel_type] = true; 
            this._nullDictionary[Fields.Name_type] = true; 
            this._nullDictionary[Fields.Group] = true; 
            this._oldPrimaryKeyValue = this._id;
        }
        
        /// <summary>
        /// Deletes the current row from the database.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue, so a protected change to Id
            // before Delete targets the new key.
            string sql = "DELETE FROM [gaming_name_generation] WHERE [id]=" + this._id + "";
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                
                try { cmd.ExecuteNonQuery(); }
                catch (Exception error) { throw new Exception("SQL: " + cmd.CommandText, error); }
            }
            // Clearing _isUpdate after the delete means a later Save (after a setter makes the
            // object dirty) inserts a new row instead of updating the removed one.
            this.ResetToDefault();
            this._isDirty = false;
            this._isUpdate = false;
        }

        /// <summary>
        /// Saves the current record to database.
        /// </summary>
        public void Save() { Save(false); }
        /// <summary>
        /// Saves the current record to database.
        /// </summary>
        /// <param name="forceSave">If true will save the record even if in a readonly state.</param>
        public void Save(bool forceSave)
        {
            // A clean object does nothing, so repeated Save calls after a successful save issue no
            // SQL.
            if (!this._isDirty) { return; }
            // _isReadOnly is set when only some columns were loaded; forceSave writes the unloaded
            // columns as NULL, because those fields are null-flagged.
            if (this._isReadOnly && !forceSave) { throw new DAO.ReadOnlyException("gaming_name_generation is in a read-only state because only partial fields have been loaded!"); }
            // _isUpdate is false for objects built by the parameterless or concurrency-only
            // constructors and after Delete; those paths insert, and all others update.
            if (!this._isUpdate)
            {
               Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
               using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
               {
                  try {
                     cmd.Connection = conn;
                     cmd.CommandType = CommandType.Text;
                     // Columns and @val1..@val6 follow the same alphabetical order as
                     // LayerGenFieldNames and LayerGenValueNames, and the trailing SELECT returns
                     // the rowid SQLite assigned to the new row.
                     cmd.CommandText = "INSERT INTO [gaming_name_generation] ([channel_type],[genre],[group],[name],[name_type],[position]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6); SELECT last_insert_rowid();";

                     // Each parameter is bound to DBNull when its field is null-flagged and to the
                     // backing field otherwise, e.g. a new object with only Name set inserts NULL
                     // in five columns.
                     cmd.Parameters.Add(this.IsNull(Fields.Channel_type) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = this._channel_type });
                     cmd.Parameters.Add(this.IsNull(Fields.Genre) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = this._genre });
                     cmd.Parameters.Add(this.IsNull(Fields.Group) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = this._group });
                     cmd.Parameters.Add(this.IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.String) { Value = this._name });
                     cmd.Parameters.Add(this.IsNull(Fields.Name_type) ? new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Int64) { Value = this._name_type });
                     cmd.Parameters.Add(this.IsNull(Fields.Position) ? new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = this._position });

                     // ExecuteScalar returns the value of the last_insert_rowid() query, which
                     // SQLite returns as a 64-bit integer, hence the direct cast to Int64.
                     object val = cmd.ExecuteScalar();
                     // Assigned to the backing field, bypassing the Id setter so the dirty flag is
                     // not raised again; the Id null flag is left as it was.
                     this._id = (Int64)val;
                     this._oldPrimaryKeyValue = this._id;
                     this._isUpdate = true;
                     this._isDirty = false;
                     if (this._concurrency != ConcurrencyOptions.Ignore) {
                        _concurrencyArray = this.GetSerializedObject(this);
                     }
                  }
                  catch (Exception error) {
                     // A message containing "is full" is handed to
                     // SqliteDatabase.HandleDiskFullException and is not rethrown here, so in that
                     // case _isUpdate and _isDirty keep their pre-save values.
                     if (error.Message.Contains("is full")) {
                        SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)error);
                     }
                     else {
                        throw new Exception("SQL: " + cmd.CommandText, error);
                     }
                  }
               }
            }
            else
            {
               // The update command is disposed in the finally block below rather than with a
               // using statement, so it is released on every path, including the
               // OutOfSyncException.
               Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                Mono.Data.Sqlite.SqliteCommand cmd =  new Mono.Data.Sqlite.SqliteCommand();
                try {
                   cmd.Connection = conn;
                   cmd.CommandType = CommandType.Text;
                   // The WHERE clause uses @val7, the key captured when the object was loaded or
                   // last saved.
                   cmd.CommandText = "UPDATE [gaming_name_generation] SET [channel_type]=@val1,[genre]=@val2,[group]=@val3,[name]=@val4,[name_type]=@val5,[position]=@val6 WHERE id=@val7";

                   cmd.Parameters.Add(this.IsNull(Fields.Channel_type) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = this._channel_type });
                   cmd.Parameters.Add(this.IsNull(Fields.Genre) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = this._genre });
                   cmd.Parameters.Add(this.IsNull(Fields.Group) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = this._group });
                   cmd.Parameters.Add(this.IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.String) { Value = this._name });
                   cmd.Parameters.Add(this.IsNull(Fields.Name_type) ? new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", DbType.Int64) { Value = this._name_type });
                   cmd.Parameters.Add(this.IsNull(Fields.Position) ? new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", DbType.Int64) { Value = this._position });
                   // _oldPrimaryKeyValue is used here rather than _id, so the row that was loaded
                   // is the one updated even if a derived class changes Id in between.
                   cmd.Parameters.AddWithValue("@val7", this._oldPrimaryKeyValue);
                   
                   //If concurrency checking is on, let's check to make sure we are not overwriting data.
                   if (this._concurrency != ConcurrencyOptions.Ignore && !this.IsDataEqual())
                   {
                      // Reached only when concurrency checking is on and the stored row no longer
                      // matches the snapshot taken at load or last save; nothing is written and
                      // the object stays dirty.
                      throw new DAO.OutOfSyncException("gaming_name_generation: Row is out of sync with database! Changes not written to database!");
                   }
                   else
                   {
                      // After a successful update the stored key and snapshot are refreshed, so
                      // the next Save compares against what was just written.
                      try { cmd.ExecuteNonQuery();
                      this._oldPrimaryKeyValue = this._id;
                      this._isUpdate = true;
                      this._isDirty = false;
                      if (this._concurrency != ConcurrencyOptions.Ignore) {
                         _concurrencyArray = GetSerializedObject(this);
                      }
                      }
                      catch (Exception error) {
                         // The same disk-full handling as the insert path; in that case the object
                         // stays dirty and the old snapshot is kept.
                         if (error.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)error);
                         }
                         else {
                            throw new Exception("SQL: " + cmd.CommandText, error);
                         }
                      }
                   }
                }
                finally
                {
                    // cmd is never null here, so the cast to IDisposable always runs and disposes
                    // it.
                    if (cmd != null) { ((IDisposable)cmd).Dispose(); }
                }
            }
        }

        /// <summary>
        /// Gets all rows in the gaming_name_generation table and returns them as a DataTable.
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetAll()
        {
            // Passes no parameters, so the placeholder loop in GetBySqlStatement does nothing.
            return GetBySqlStatement("SELECT * FROM [gaming_name_generation]");
        }
        
        /// <summary>
        /// Gets all rows for the current query.
        /// </summary>
        /// <param name="sql">SQL statement to execute.</param>
        /// <param name="sqlParams">Parameters for SQL statement.  Put {0}, {1}, etc. where you want the parameter values to go.</param>
        /// <returns></returns>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
           // paramCounter tracks the {n} index of each argument, while paramNumber numbers only
           // the string arguments turned into @valN parameters.
           int paramCounter = 0;
           int paramNumber = 1;
           Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
           // For sql "... WHERE name='{0}' AND position={1}" with args ("abc", 3): "'{0}'" becomes
           // @val1, bound to "abc", and "{1}" becomes the text 3, giving "... WHERE name=@val1 AND
           // position=3".
           foreach (object param in sqlParams)
           {
              // The quoted form is replaced first so that a placeholder already wrapped in quotes
              // by the caller loses its quotes; the bare form is replaced next for placeholders
              // written without quotes.
              if (param is string)
              {
                 sql = sql.Replace("'{" + paramCounter.ToString() + "}'","@val" + paramNumber);
                 sql = sql.Replace("{" + paramCounter.ToString() + "}","@val" + paramNumber);
                 paramDictionary.Add("@val" + paramNumber.ToString(), (string)param);
                 paramNumber++;
              }
              else {
                 // Non-string values are written straight into the SQL text using invariant
                 // culture, so 1.5 always becomes "1.5"; a null argument becomes an empty string,
                 // since Convert.ToString maps null to String.Empty.
                 sql = sql.Replace("{" + paramCounter.ToString() + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
              }
              paramCounter++;
           }
           // Static, so it cannot use the instance _connectionString and reads the connection
           // string from Universal directly.
           Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
           using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
           {
              cmd.Connection = conn;
              cmd.CommandType = CommandType.Text;
              cmd.CommandText = sql;
              // String values are bound as parameters and never appear in the SQL text.
              foreach (KeyValuePair<string, string> kvp in paramDictionary)
              {
                  cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
              }
              try {
                 using (Mono.Data.Sqlite.SqliteDataAdapter dataAdapter = new Mono.Data.Sqlite.SqliteDataAdapter()) {
                    using (DataSet dataSet = new DataSet()) {
                       dataAdapter.SelectCommand = cmd;
                       dataAdapter.Fill(dataSet);
                         // Only the first result table is returned; a statement that produces no
                         // table falls through to return null.
                         if (dataSet.Tables.Count > 0) { return dataSet.Tables[0]; }
                    }
                 }
              }
              catch (Exception error) {
                 throw new Exception("SQL: " + cmd.CommandText, error);
              }
           }
            // Reached only when the adapter filled no tables, so callers must handle a null
            // result.
            return null;
        }
        
        /// <summary>
        /// Returns a byte array consisting of the current serialized object.  Used for concurrency checking.
        /// </summary>
        /// <param name="cls"></param>
        /// <returns></returns>
        private byte[] GetSerializedObject(Gaming_name_generation cls)
        {
           // Values are serialized in a fixed order (Id, Name, Position, Genre, Channel_type,
           // Name_type, Group), and the order must match in both snapshots for the byte comparison
           // to mean anything.
           byte[] val1 = ObjectToByteArray(cls.Id);
           byte[] val2 = ObjectToByteArray(cls.Name);
           byte[] val3 = ObjectToByteArray(cls.Position);
           byte[] val4 = ObjectToByteArray(cls.Genre);
           byte[] val5 = ObjectToByteArray(cls.Channel_type);
           byte[] val6 = ObjectToByteArray(cls.Name_type);
           byte[] val7 = ObjectToByteArray(cls.Group);
           // Each long contributes 8 bytes and Name its length-prefixed UTF-8 form, e.g. Name "ab"
           // gives 3 bytes and a total of 6*8+3 = 51; a null Name gives 0 bytes and a total of 48.
           byte[] returnArray = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length];
           Array.Copy(val1, 0, returnArray, 0, val1.Length);
           // Each copy starts at the sum of the lengths before it, laying the pieces end to end
           // with no separators.
           Array.Copy(val2, 0, returnArray, 0 + val1.Length, val2.Length);
           Array.Copy(val3, 0, returnArray, 0 + val1.Length + val2.Length, val3.Length);
           Array.Copy(val4, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
           Array.Copy(val5, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
           Array.Copy(val6, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length, val6.Length);
           Array.Copy(val7, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length, val7.Length);
           return returnArray;
        }
        
        /// <summary>
        /// Builds a DAO.Gaming_name_generation from the current Id and serializes it the same way
        /// as the stored snapshot. The result is true only when both byte arrays have the same
        /// length and every byte matches, so any differing column or a different Name length makes
        /// Save throw OutOfSyncException.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Uses this.Id rather than _oldPrimaryKeyValue to choose which stored row is compared.
            DAO.Gaming_name_generation cls = new DAO.Gaming_name_generation(this.Id);
            byte[] newData = this._concurrencyArray;
            byte[] oldData = this.GetSerializedObject(cls);
            // Lengths are compared first so that the loop never indexes past the shorter array;
            // this also catches Name changes that alter its encoded length.
            if (newData.Length != oldData.Length) { return false; }
            for (int i = 0; i <= newData.Length - 1; i++)
            {
                if (newData[i] != oldData[i]) { return false; }
            }
            return true;
        }
        
        /// <summary>
        /// Null yields an empty array, so a null Name contributes nothing to the snapshot.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) { 
            if (obj == null) { return new byte[0]; }
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {
                    // A boxed long is written as its 8 raw bytes. Any other object is written
                    // through ToString as a BinaryWriter string, which puts the encoded length
                    // before the characters.
                    if (obj is long) { bw.Write((long)obj); }
                    else { bw.Write(obj.ToString()); }
                }
                // ToArray is called after the writer is disposed, which flushes its bytes into the
                // stream; MemoryStream.ToArray still works once the stream is closed.
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Table and key names used by the SQL built in this class; the bracketed forms quote
        /// identifiers such as [group] that would otherwise clash with SQL keywords.
        /// </summary>
        protected const string LayerGenTableName = "gaming_name_generation";
        protected const string LayerGenTableNameDelimited = "[gaming_name_generation]";
        private const string LayerGenFieldNames = "[channel_type],[genre],[group],[name],[name_type],[position]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Used to lock Updates and Deletes to rows when the safety is on.
        /// </summary>
        private long _oldPrimaryKeyValue;
        
        /// <summary>
        /// The connection string to the database.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Backing fields for the seven columns. Their values persist even when a field is flagged
        /// null, so IsNull, not the value, decides whether NULL is written.
        /// </summary>
        private long _id;
        private string _name;
        private long _position;
        private long _genre;
        private long _channel_type;
        private long _name_type;
        private long _group;
        /// <summary>
        /// Raised by every setter and by SetNull, and cleared after a successful load or save; Save
        /// does nothing while it is false.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Copied from ConnectionString in each constructor; field initializers run before
        /// constructor bodies, so the value is already set when the copy is made.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Tells us whether to get the data from an insert or update the database.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, either through a non-empty field list or a
        /// DataRow missing columns; Save then throws unless forceSave is true.
        /// </summary>
        bool _isReadOnly;
        /// <summary>
        /// Byte array to hold a snapshot of an object at a point in time.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Tells whether to use primary key with update and delete SQL statements.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// Null flag per Fields value; every constructor starts all seven at true, and the loaders
        /// or setters clear them.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name in the table. Fill uses it to look up DataRow
        /// columns and Get uses it to build the SELECT list.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Use the Gaming_name_generation constructor with the corresponding enum in the gaming_name_generation namespace instead.
        /// </summary>
        protected Gaming_name_generation()
        {
            // A new, unsaved record: _isUpdate false means the first Save inserts, and no
            // concurrency snapshot is taken until that insert succeeds.
            this._concurrency = ConcurrencyOptions.Ignore; this._isUpdate = false; this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            // Every field, the key included, starts flagged null, so a Save on a new object writes
            // NULL for any column whose setter was never called.
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            // The same seven column mappings are built in every constructor; Get and Fill depend
            // on all seven keys being present.
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // _id is still 0 here, so a new object's update key is 0 until Save assigns the real
            // rowid.
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Load a row from the database.
        /// </summary>
        /// <param name="id"></param>
        protected Gaming_name_generation(Int64 id)
        {
            // Loads every column (Get with a null list selects *), and _isUpdate true makes Save
            // issue an UPDATE.
            this._concurrency = ConcurrencyOptions.Ignore; this._isUpdate = true; this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // Throws, wrapped with the SQL text, when no row has this id.
            Get(id);
            // Records the loaded key so that a later UPDATE targets this row.
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Load a row from the database with the specified fields.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields">List of fields to load.  All other fields will be set to a default value.</param>
        protected Gaming_name_generation(Int64 id, List<Fields> fields)
        {
            this._concurrency = ConcurrencyOptions.Ignore; this._isUpdate = true; this._isDirty = false;
            // A non-empty list makes the object read-only, e.g. fields {Name} loads Id and Name
            // only and Save then requires forceSave; a null or empty list behaves like the id-only
            // constructor.
            this._isReadOnly = fields != null && fields.Count > 0; 
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // Columns not in the list stay flagged null and hold their default values.
            Get(id, fields);
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Loads the object with a DataRow object.
        /// </summary>
        /// <param name="dr"></param>
        protected Gaming_name_generation(DataRow dr)
        {
            // _isDirty is not set before Fill; it relies on the field default of false and is
            // cleared explicitly once Fill has run its setters.
            this._concurrency = ConcurrencyOptions.Ignore; this._isUpdate = true;
            this._isReadOnly = false; 
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // May set _isReadOnly to true when the DataRow's table lacks some columns.
            Fill(dr);
            // Needed because the property setters called inside Fill raise the dirty flag.
            this._isDirty = false;
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// For doing concurrency checks, such as withchecking to see if row has been modified since instance was loaded.
        /// </summary>
        /// <param name="concurrency"></param>
        protected Gaming_name_generation(ConcurrencyOptions concurrency)
        {
            // A new record with concurrency enabled: nothing is loaded, so the first snapshot is
            // taken by the INSERT in Save.
            this._concurrency = concurrency; this._isUpdate = false; this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // Key is still 0 until the first Save.
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// For doing concurrency checks, such as withchecking to see if row has been modified since instance was loaded.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="concurrency"></param>
        protected Gaming_name_generation(Int64 id, ConcurrencyOptions concurrency)
        {
            // Same as the id-only constructor, but Get takes a snapshot after loading when
            // concurrency is not Ignore, enabling the out-of-sync check on UPDATE.
            this._concurrency = concurrency; this._isUpdate = true; this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // The snapshot is taken inside Get, after _isDirty has been cleared.
            Get(id);
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// For doing concurrency checks, such as withchecking to see if row has been modified since instance was loaded.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        /// <param name="concurrency"></param>
        protected Gaming_name_generation(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency; this._isUpdate = true; this._isDirty = false;
            // As in the id-and-fields constructor, a non-empty list makes the object read-only.
            // The snapshot then covers the loaded values, with defaults for the columns that were
            // not loaded.
            this._isReadOnly = fields != null && fields.Count > 0; 
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // Loads the listed columns plus the key and, when concurrency is not Ignore, stores
            // the snapshot.
            Get(id, fields);
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Loads the object with a DataRow object.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="concurrency"></param>
        protected Gaming_name_generation(DataRow dr, ConcurrencyOptions concurrency)
        {
            // DataRow loading with concurrency: Fill takes the snapshot at its end, before
            // _isDirty is cleared below.
            this._concurrency = concurrency; this._isUpdate = true;
            this._isReadOnly = false; 
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true); 
            _nullDictionary.Add(Fields.Name, true); 
            _nullDictionary.Add(Fields.Position, true); 
            _nullDictionary.Add(Fields.Genre, true); 
            _nullDictionary.Add(Fields.Channel_type, true); 
            _nullDictionary.Add(Fields.Name_type, true); 
            _nullDictionary.Add(Fields.Group, true); 
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Position, "position");
            _internalNameDictionary.Add(Fields.Genre, "genre");
            _internalNameDictionary.Add(Fields.Channel_type, "channel_type");
            _internalNameDictionary.Add(Fields.Name_type, "name_type");
            _internalNameDictionary.Add(Fields.Group, "group");
            // Fill flags missing columns null and may make the object read-only, just as in the
            // DataRow-only constructor.
            Fill(dr);
            this._isDirty = false;
            this._oldPrimaryKeyValue = this._id;
        }
    }

}
