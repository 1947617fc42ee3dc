/*
 * Maps one row of a SQLite table to an object with an integer primary key and four nullable
 * integer columns. Constructors either start a blank record or load one, by id (all or chosen
 * columns) or from a DataRow, through Get or Fill. Both assign values through the properties and
 * then record each column's null state in a per-field dictionary. Setters mark the object dirty
 * and clear that field's null flag; Save then inserts or updates, and Delete removes the row.
 * Under Strict concurrency, a byte snapshot of all five values is taken after each load or write
 * and checked against a fresh copy before an update. Static helpers run SELECT text into a
 * DataTable, turning {n} placeholders into parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData
{
    [Serializable]
    public abstract class Instrument_owned
    {
        #region LayerGen Generated Code

        /// <summary>
        /// Bare table name, used in exception messages; the bracketed form below is the one placed
        /// in SQL text.
        /// </summary>
        protected const string LayerGenTableName = "instrument_owned";
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        private const string LayerGenFieldNames = "[id_group],[id_instrument],[id_savegame],[purchase_state]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
        /// <summary>
        /// Primary key column name, used by Get to read the id, by Delete in its WHERE clause and
        /// as the Id entry of the column-name map.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /* member variable declarations */
        private long _id;
        /// <summary>
        /// A long cannot hold NULL, so whether this column is NULL lives in _nullDictionary; a
        /// stored 0 does not by itself mean NULL.
        /// </summary>
        private long _id_instrument;
        private long _purchase_state;
        private long _id_group;
        private long _id_savegame;
        /// <summary>
        /// Set by every setter and by SetNull, cleared after a load, save or delete; Save does
        /// nothing while it is false.
        /// </summary>
        private Boolean _isDirty;
        /// <summary>
        /// Copied from the ConnectionString initializer in each constructor and used by Get, Delete
        /// and Save.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// False makes Save run an INSERT, true an UPDATE; the loading constructors and a
        /// successful insert set it, Delete clears it.
        /// </summary>
        protected Boolean _isUpdate;
        /// <summary>
        /// True when only some columns were loaded, which makes Save throw unless forced.
        /// </summary>
        private Boolean _isReadOnly;
        /// <summary>
        /// Snapshot bytes from GetSerializedObject, written only when concurrency is Strict.
        /// </summary>
        private Byte[] _concurrencyArray;
        private readonly DAO.Instrument_owned.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Field initializers run before constructor bodies, so this value is already present when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /* protected constructors */
        protected Instrument_owned()
            : this(DAO.Instrument_owned.ConcurrencyOptions.Ignore)
        {
        }

        protected Instrument_owned(long id)
            : this(id, DAO.Instrument_owned.ConcurrencyOptions.Ignore)
        {
        }

        protected Instrument_owned(long id, List<DAO.Instrument_owned.Fields> fields)
            : this(id, fields, DAO.Instrument_owned.ConcurrencyOptions.Ignore)
        {
        }

        protected Instrument_owned(DataRow dr)
            : this(dr, DAO.Instrument_owned.ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Blank record: _isUpdate is false, so the first Save inserts. _id is still 0 here, so
        /// _oldPrimaryKeyValue starts at 0 until an insert replaces it. All fields begin flagged
        /// null, so unassigned columns are inserted as NULL.
        /// </summary>
        protected Instrument_owned(DAO.Instrument_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// A missing row makes Get throw; callers see a generic Exception carrying the SQL text,
        /// with RowNotFoundException as its inner exception, because Get's catch wraps it.
        /// </summary>
        protected Instrument_owned(long id, DAO.Instrument_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            Get(id);
            // Set only after Get so that a later UPDATE targets the key that was actually loaded.
            _oldPrimaryKeyValue = _id;
        }

        protected Instrument_owned(long id, List<DAO.Instrument_owned.Fields> fields, DAO.Instrument_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty field list makes the object read-only, even one naming every column.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Instrument_owned(DataRow dr, DAO.Instrument_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            Fill(dr);
            // Cleared after Fill because Fill's property setters and SetNull calls all mark the
            // object dirty.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /* public properties and methods */
        public virtual System.Int64 Id
        {
            get { return _id; }
            // Protected, and unlike the other setters it does not clear the null flag, so Fill and
            // Get call UnsetNull for Id themselves. Save never writes the id column.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        public virtual System.Int64 Id_instrument
        {
            get { return _id_instrument; }
            // Assigning any value, including 0, clears the null flag, so the next Save writes that
            // value instead of NULL.
            set
            {
                _id_instrument = value;
                _isDirty = true;
                UnsetNull(DAO.Instrument_owned.Fields.Id_instrument);
            }
        }

        public virtual System.Int64 Purchase_state
        {
            get { return _purchase_state; }
            set
            {
                _purchase_state = value;
                _isDirty = true;
                UnsetNull(DAO.Instrument_owned.Fields.Purchase_state);
            }
        }

        public virtual System.Int64 Id_group
        {
            get { return _id_group; }
            set
            {
                _id_group = value;
                _isDirty = true;
                UnsetNull(DAO.Instrument_owned.Fields.Id_group);
            }
        }

        public virtual System.Int64 Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Instrument_owned.Fields.Id_savegame);
            }
        }

        /* private and protected methods */
        protected void Fill(DataRow dr)
        {
            // Each column follows the same three cases: present and DBNull sets the null flag;
            // present with a value assigns it through the property, and the cast needs the cell to
            // hold a boxed long; absent from the table marks the column null.
            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Instrument_owned.Fields.Id);
                else
                {
                    // The Id setter leaves the null flag alone, hence the explicit UnsetNull that
                    // follows.
                    Id = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id]];
                    UnsetNull(DAO.Instrument_owned.Fields.Id);
                }
            }
            else
            {
                // A missing column makes the object read-only, because an update writes every
                // column and would store NULL over data that was never loaded.
                _isReadOnly = true;
                SetNull(DAO.Instrument_owned.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument], dr))
            {
                if (dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument]] == DBNull.Value)
                    SetNull(DAO.Instrument_owned.Fields.Id_instrument);
                else
                {
                    Id_instrument = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument]];
                    UnsetNull(DAO.Instrument_owned.Fields.Id_instrument);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Instrument_owned.Fields.Id_instrument);
            }
            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state], dr))
            {
                if (dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state]] == DBNull.Value)
                    SetNull(DAO.Instrument_owned.Fields.Purchase_state);
                else
                {
                    Purchase_state = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state]];
                    UnsetNull(DAO.Instrument_owned.Fields.Purchase_state);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Instrument_owned.Fields.Purchase_state);
            }
            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group], dr))
            {
                if (dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group]] == DBNull.Value)
                    SetNull(DAO.Instrument_owned.Fields.Id_group);
                else
                {
                    Id_group = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group]];
                    UnsetNull(DAO.Instrument_owned.Fields.Id_group);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Instrument_owned.Fields.Id_group);
            }
            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame]] == DBNull.Value)
                    SetNull(DAO.Instrument_owned.Fields.Id_savegame);
                else
                {
                    Id_savegame = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame]];
                    UnsetNull(DAO.Instrument_owned.Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Instrument_owned.Fields.Id_savegame);
            }

            // The snapshot is taken only after all five values are set, so it matches what was
            // read.
            if (_concurrency == DAO.Instrument_owned.ConcurrencyOptions.Strict)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Linear scan comparing each result column name with ordinal string equality; a reader
        /// with no columns returns false.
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
        /// Checks the row's owning table schema, not the cell value, so a present column holding
        /// DBNull still counts as present.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /* LAYER: CATCH-ALL GET BY ROW ID */
        protected void Get(long id, List<DAO.Instrument_owned.Fields> fields)
        {
            // [id] is always selected because the read loop below reads the key column
            // unconditionally. For example, fields {Purchase_state, Id_group} give
            // "[id],[purchase_state],[id_group]"; a null or empty list selects "*".
            var selectClause = "[id],";
            if (fields == null || fields.Count == 0)
            {
                selectClause = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    selectClause += "[" + _internalNameDictionary[field] + "],";
                }
                selectClause = selectClause.TrimEnd(',');
            }

            // id is a long, so concatenating it adds only digits and an optional minus sign to the
            // SQL.
            var sql = "SELECT " + selectClause + " FROM " + LayerGenTableNameDelimited + " WHERE " + _internalNameDictionary[DAO.Instrument_owned.Fields.Id] + "=" + id;
            var cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = cn;
                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so it reaches the caller wrapped by the catch
                        // below.
                        if (!dr.HasRows)
                        {
                            throw new DAO.RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
                        }
                        // The WHERE matches the primary key, so at most one row is read. Columns
                        // not selected or holding NULL fall to SetNull.
                        while (dr.Read())
                        {
                            Id = (System.Int64)dr[LayerGenPrimaryKey];
                            UnsetNull(DAO.Instrument_owned.Fields.Id);
                            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument], dr) && !dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument])))
                            {
                                Id_instrument = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_instrument]];
                                UnsetNull(DAO.Instrument_owned.Fields.Id_instrument);
                            }
                            else
                                SetNull(DAO.Instrument_owned.Fields.Id_instrument);
                            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state], dr) && !dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state])))
                            {
                                Purchase_state = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Purchase_state]];
                                UnsetNull(DAO.Instrument_owned.Fields.Purchase_state);
                            }
                            else
                                SetNull(DAO.Instrument_owned.Fields.Purchase_state);
                            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group], dr) && !dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group])))
                            {
                                Id_group = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_group]];
                                UnsetNull(DAO.Instrument_owned.Fields.Id_group);
                            }
                            else
                                SetNull(DAO.Instrument_owned.Fields.Id_group);
                            if (HasField(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame], dr) && !dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame])))
                            {
                                Id_savegame = (System.Int64)dr[_internalNameDictionary[DAO.Instrument_owned.Fields.Id_savegame]];
                                UnsetNull(DAO.Instrument_owned.Fields.Id_savegame);
                            }
                            else
                                SetNull(DAO.Instrument_owned.Fields.Id_savegame);
                        }
                        // Under Strict, the snapshot records the row as it stood at load time for
                        // IsDataEqual to compare against later.
                        if (_concurrency == DAO.Instrument_owned.ConcurrencyOptions.Strict)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
            // Needed because the SetNull calls and setters above have just marked the object
            // dirty.
            _isDirty = false;
        }
        /// <summary>
        /// Loads every column by passing no field list.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Only clears the flag and leaves _isDirty unchanged.
        /// </summary>
        private void UnsetNull(DAO.Instrument_owned.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// The backing value is kept, so the getter still returns the old number, but Save sends
        /// DBNull for this column.
        /// </summary>
        public void SetNull(DAO.Instrument_owned.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a Fields value it does not
        /// contain.
        /// </summary>
        public bool IsNull(DAO.Instrument_owned.Fields field)
        {
            return _nullDictionary[field];
        }

        /* marks all data fields as null */
        private void ResetToDefault()
        {
            // Flags the four data columns null while leaving the Id flag and all backing values
            // alone, so a later Save without new assignments writes NULLs.
            _nullDictionary[DAO.Instrument_owned.Fields.Id_instrument] = true;
            _nullDictionary[DAO.Instrument_owned.Fields.Purchase_state] = true;
            _nullDictionary[DAO.Instrument_owned.Fields.Id_group] = true;
            _nullDictionary[DAO.Instrument_owned.Fields.Id_savegame] = true;
            _oldPrimaryKeyValue = _id;
        }

        // Deletes current row
        public void Delete()
        {
            // Deletes by the current _id, not _oldPrimaryKeyValue.
            var sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
            var cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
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
            // After the reset, _isUpdate is false, so a later Save inserts a new row with a new id
            // rather than recreating the deleted one.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        public void Save()
        {
            // Non-forced save, so a read-only object throws instead of writing.
            Save(false);
        }

        // Saves all values into a single row in database
        public void Save(bool forceSave)
        {
            // if nothing has changed, don't save.
            if (!_isDirty) return;

            // The check comes after the dirty test, so an unchanged read-only object returns
            // silently. Forcing writes NULL for every column that was not loaded.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
            }

            // if no primary key, assume a new row needs to be created

            if (_isUpdate == false)
            {
                // insert new row
                var sql = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                // add each parameter and set the to the value of the private variable
                var cn = DAO.SingletonConnection.getConnection(_connectionString);
                // The INSERT and "SELECT last_insert_rowid()" run as one command, and
                // ExecuteScalar returns the new rowid.
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql;
                        // Parameters are added in the order of LayerGenValueNames; a null-flagged
                        // field sends DBNull whatever its backing value holds.
                        if (IsNull(DAO.Instrument_owned.Fields.Id_group))
                            cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value });
                        else
                            cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = _id_group });
                        if (IsNull(DAO.Instrument_owned.Fields.Id_instrument))
                            cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value });
                        else
                            cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = _id_instrument });
                        if (IsNull(DAO.Instrument_owned.Fields.Id_savegame))
                            cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value });
                        else
                            cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
                        if (IsNull(DAO.Instrument_owned.Fields.Purchase_state))
                            cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value });
                        else
                            cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = _purchase_state });
                        var newID = cmd.ExecuteScalar(); // will return just scalar
                        // The scalar must be a boxed long for this cast to succeed.
                        _id = (System.Int64)newID;
                        // Recording the new key here lets the next Save update this same row.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Under Strict, the snapshot is refreshed so a following update compares
                        // against what was just written.
                        if (_concurrency == DAO.Instrument_owned.ConcurrencyOptions.Strict)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException and are not rethrown here. In
                        // that case the object stays dirty with _isUpdate still false, because the
                        // failure happens before those fields are changed.
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
            }
            else
            {
                // update existing row
                var sql = "UPDATE " + LayerGenTableNameDelimited + " SET [id_group]=@val1,[id_instrument]=@val2,[id_savegame]=@val3,[purchase_state]=@val4 WHERE id=@val5";
                var cn = DAO.SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = cn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;

                    // Same value-or-DBNull binding and parameter order as the insert.
                    if (IsNull(DAO.Instrument_owned.Fields.Id_group))
                        cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value });
                    else
                        cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = _id_group });
                    if (IsNull(DAO.Instrument_owned.Fields.Id_instrument))
                        cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value });
                    else
                        cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = _id_instrument });
                    if (IsNull(DAO.Instrument_owned.Fields.Id_savegame))
                        cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value });
                    else
                        cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
                    if (IsNull(DAO.Instrument_owned.Fields.Purchase_state))
                        cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value });
                    else
                        cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = _purchase_state });

                    // The WHERE uses the key captured at the last load or insert, not the current
                    // Id, whose setter only subclasses can call.
                    cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
                    // Runs before the try, so OutOfSyncException reaches the caller unwrapped and
                    // nothing is written. The check reloads the row by its current Id.
                    if (_concurrency == DAO.Instrument_owned.ConcurrencyOptions.Strict && !IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // Brings the stored key back in line with _id once the update succeeds.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency == DAO.Instrument_owned.ConcurrencyOptions.Strict)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row of the table via the same helper, with no parameters.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var paramCount = 0;
            var userParamCount = 1;
            var paramDict = new Dictionary<string, object>();
            foreach (var param in sqlParams)
            {
                if (param is string)
                {
                    sql = sql.Replace("'{" + paramCount + "}'", "@val" + userParamCount);
                    sql = sql.Replace("{" + paramCount + "}", "@val" + userParamCount); // in case they called it without single quotes around it
                    paramDict.Add("@val" + userParamCount, (string)param);
                    userParamCount++;
                }
                else
                {
                    sql = sql.Replace("{" + paramCount + "}", "@val" + userParamCount);
                    paramDict.Add("@val" + userParamCount, param);
                    userParamCount++;
                }
                paramCount++;
            }

            // Static, so it reads the connection string itself instead of using an instance field.
            var cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var param in paramDict)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }

                try
                {
                    using (var da = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            // Returns the first result table, or null when the statement produced
                            // no table.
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

        /// <summary>
        /// Each long becomes eight BitConverter bytes, so the snapshot is 40 bytes in the order Id,
        /// Id_instrument, Purchase_state, Id_group, Id_savegame. Null flags are not included, so a
        /// NULL column left at its default 0 and a stored 0 give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Instrument_owned cls)
        {
            var val1 = ObjectToByteArray(cls.Id);
            var val2 = ObjectToByteArray(cls.Id_instrument);
            var val3 = ObjectToByteArray(cls.Purchase_state);
            var val4 = ObjectToByteArray(cls.Id_group);
            var val5 = ObjectToByteArray(cls.Id_savegame);
            var combined = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length];
            Array.Copy(val1, 0, combined, 0, val1.Length);
            Array.Copy(val2, 0, combined, 0 + val1.Length, val2.Length);
            Array.Copy(val3, 0, combined, 0 + val1.Length + val2.Length, val3.Length);
            Array.Copy(val4, 0, combined, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
            Array.Copy(val5, 0, combined, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
            return combined;
        }

        /// <summary>
        /// Loads a fresh object for the current Id and compares its bytes with the snapshot from
        /// the last load or write; any differing byte means another write changed the row. If the
        /// row no longer exists, the fresh load throws instead of returning false.
        /// </summary>
        protected bool IsDataEqual()
        {
            // retrieve "fresh" object from database to check against
            var cls = new DAO.Instrument_owned(Id);
            var byteArray = _concurrencyArray;
            var freshArray = GetSerializedObject(cls);
            // Both arrays are 40 bytes when built from five longs, so in practice the byte loop
            // decides the result.
            if (byteArray.Length != freshArray.Length)
            {
                return false;
            }
            for (var i = 0; i < byteArray.Length; i++)
            {
                if (byteArray[i] != freshArray[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Boxed longs become eight bytes; any other object falls back to the UTF-8 bytes of its
        /// ToString, and null gives an empty array.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            return Encoding.UTF8.GetBytes(obj.ToString());
        }

        /* properties */

        private readonly Dictionary<DAO.Instrument_owned.Fields, bool> _nullDictionary = new Dictionary<DAO.Instrument_owned.Fields, bool>
        {
            {DAO.Instrument_owned.Fields.Id, true},
            {DAO.Instrument_owned.Fields.Id_instrument, true},
            {DAO.Instrument_owned.Fields.Purchase_state, true},
            {DAO.Instrument_owned.Fields.Id_group, true},
            {DAO.Instrument_owned.Fields.Id_savegame, true},
        };

        /// <summary>
        /// Maps each field to its column name, used for DataRow and reader lookups and to build
        /// Get's select list.
        /// </summary>
        private readonly Dictionary<DAO.Instrument_owned.Fields, string> _internalNameDictionary = new Dictionary<DAO.Instrument_owned.Fields, string>
        {
            {DAO.Instrument_owned.Fields.Id, LayerGenPrimaryKey},
            {DAO.Instrument_owned.Fields.Id_instrument, "id_instrument"},
            {DAO.Instrument_owned.Fields.Purchase_state, "purchase_state"},
            {DAO.Instrument_owned.Fields.Id_group, "id_group"},
            {DAO.Instrument_owned.Fields.Id_savegame, "id_savegame"},
        };

        /// <summary>
        /// Key used by the UPDATE's WHERE clause, copied from _id after construction, insert,
        /// update and Delete's reset.
        /// </summary>
        private long _oldPrimaryKeyValue;

        #endregion
    }
}
