///////////////////////////////////////////////////////////
//  Music_song_owned.cs
//  Implementation of Class Music_song_owned
///////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Music_song_owned.Fields;
using ConcurrencyOptions = DAO.Music_song_owned.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Active-record base for one row of the music_song_owned SQLite table. The five long columns
    /// live in backing fields, and a per-field null flag records which of them are SQL NULL.
    /// _isDirty, _isUpdate and _isReadOnly decide what Save does. Rows come in through Get (by key)
    /// or Fill (from a DataRow) and go out through Save (INSERT or UPDATE) and Delete. When a
    /// concurrency option other than Ignore is chosen, a byte snapshot of the values is compared
    /// with the stored row before each UPDATE.
    /// </summary>
    [Serializable]
    public abstract class Music_song_owned  
    {
    #region FILEGENSTART
        #region vars
        protected const string LayerGenTableName = "music_song_owned";
        protected const string LayerGenTableNameDelimited = "[music_song_owned]";
        private const string LayerGenFieldNames = "[id_royalty],[id_song],[purchasestate],[remaining_views]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Holds the loaded key, or the rowid returned by last_insert_rowid() after an insert.
        /// </summary>
        private long _id;
        private long _id_song;
        private long _purchasestate;
        private long _remaining_views;
        private long _id_royalty;
        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load or a successful
        /// save; Save returns at once while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Field initializers run before any constructor body, so each constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// True when the object stands for an existing row, so Save issues an UPDATE; false sends
        /// Save down the INSERT path.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded; Save then throws ReadOnlyException unless
        /// forceSave is passed.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of the five values, taken after a load and after each save when
        /// concurrency is not Ignore; IsDataEqual compares it with a fresh read.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// True means the field is treated as SQL NULL and is written as DBNull, whatever its
        /// backing value holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name; Get and Fill use it to build SELECT lists and
        /// to look up DataRow columns.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row had when it was loaded or last saved; the UPDATE in Save targets this key,
        /// not the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion vars

        #region constructors
        /// <summary>
        /// New, unsaved object: every field is flagged null and _isUpdate is false, so the first
        /// Save inserts. Because _isDirty is false, Save does nothing until a property is set.
        /// </summary>
        protected Music_song_owned()
        {
            // Ignore turns off both the snapshot and the check made before an UPDATE.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            // _id is still 0 here, so the old key stays 0 until an insert assigns a rowid.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads an existing row by key; Get throws a wrapped exception when no row has that id.
        /// </summary>
        protected Music_song_owned(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Get(id);
            // Recorded after Get so that a later UPDATE targets the key that was loaded.
            _oldPrimaryKeyValue = _id;
        }

        protected Music_song_owned(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A non-empty list loads only those columns plus id and makes Save throw unless
            // forced. A null or empty list loads every column and leaves the object writable.
            _isReadOnly = (fields != null && fields.Any());
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from an already fetched DataRow; _isDirty is not set beforehand
        /// because Fill's property setters mark it dirty anyway.
        /// </summary>
        protected Music_song_owned(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Fill(dr);
            // Cleared after Fill because the setters used inside Fill mark the object dirty even
            // though its values match the row.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode; no snapshot
        /// exists until the first load or insert.
        /// </summary>
        protected Music_song_owned(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            _oldPrimaryKeyValue = _id;
        }

        protected Music_song_owned(long id, ConcurrencyOptions concurrency)
        {
            // Assigned before Get so that Get sees the chosen mode and takes the snapshot.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Music_song_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Any());
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Music_song_owned(DataRow dr, ConcurrencyOptions concurrency)
        {
            // Assigned before Fill so that Fill's snapshot step sees the chosen mode.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_song, true);
            _nullDictionary.Add(Fields.Purchasestate, true);
            _nullDictionary.Add(Fields.Remaining_views, true);
            _nullDictionary.Add(Fields.Id_royalty, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, Music_song_owned.LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_song, "id_song");
            _internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
            _internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
            _internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion constructors


        #region public properties

        #region Id
        public virtual long Id {
            get {
            return _id;
            }
            // The protected setter marks the object dirty but does not clear the Id null flag;
            // only Fill and Get do that.
            protected set {
                _id = value;
                _isDirty = true;
            }
        }
        #endregion Id

        #region Id_song

        public virtual long Id_song
        {
            get { return _id_song; }
            // Any assignment, even of the current value, marks the object dirty and clears the
            // null flag, so the value is written on the next Save.
            set {
                _id_song = value;
                _isDirty = true;
                UnsetNull(Fields.Id_song);
            }
        }

        #endregion Id_song

        #region Purchasestate

        public virtual long Purchasestate
        {
            get { return _purchasestate; }
            set {
                _purchasestate = value;
                _isDirty = true;
                UnsetNull(Fields.Purchasestate);
            }
        }

        #endregion Purchasestate

        #region Remaining_views

        public virtual long Remaining_views
        {
            get { return _remaining_views; }
            set {
                _remaining_views = value;
                _isDirty = true;
                UnsetNull(Fields.Remaining_views);
            }
        }

        #endregion Remaining_views

        #region Id_royalty

        public virtual long Id_royalty
        {
            get { return _id_royalty; }
            set {
                _id_royalty = value;
                _isDirty = true;
                UnsetNull(Fields.Id_royalty);
            }
        }

        #endregion Id_royalty
        #endregion public properties


        #region load data methods
        /// <summary>
        /// Loads the data into the current object
        /// </summary>
        /// <param name="dr">
        /// A data row contaning the data to load
        /// </param>
        protected void Fill(DataRow dr)
        {
            // Each column falls into one of three cases. Present with a value: it is assigned
            // through the property and its null flag is cleared. Present but DBNull: it is flagged
            // null. Absent from the row's table: it is flagged null and the object becomes
            // read-only, so Save refuses to send the NULL it would otherwise write for that
            // column.
            if(HasField(_internalNameDictionary[Fields.Id], dr)) 
            {
                if (dr[_internalNameDictionary[Fields.Id]] != DBNull.Value)
                {
                    // The cast requires the cell to hold a boxed long; any other type throws
                    // InvalidCastException.
                    Id = (long)(dr[_internalNameDictionary[Fields.Id]]);
                    UnsetNull(Fields.Id);
                }
                else
                {
                    // SetNull also sets _isDirty; the DataRow constructors clear it after Fill
                    // returns.
                    SetNull(Fields.Id);
                }
            }
            else 
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if(HasField(_internalNameDictionary[Fields.Id_song], dr)) 
            {
                if (dr[_internalNameDictionary[Fields.Id_song]] != DBNull.Value)
                {
                    Id_song = (long)(dr[_internalNameDictionary[Fields.Id_song]]);
                    UnsetNull(Fields.Id_song);
                }
                else
                {
                    SetNull(Fields.Id_song);
                }
            }
            else 
            {
                _isReadOnly = true;
                SetNull(Fields.Id_song);
            }
            if(HasField(_internalNameDictionary[Fields.Purchasestate], dr)) 
            {
                if (dr[_internalNameDictionary[Fields.Purchasestate]] != DBNull.Value)
                {
                    Purchasestate = (long)(dr[_internalNameDictionary[Fields.Purchasestate]]);
                    UnsetNull(Fields.Purchasestate);
                }
                else
                {
                    SetNull(Fields.Purchasestate);
                }
            }
            else 
            {
                _isReadOnly = true;
                SetNull(Fields.Purchasestate);
            }
            if(HasField(_internalNameDictionary[Fields.Remaining_views], dr)) 
            {
                if (dr[_internalNameDictionary[Fields.Remaining_views]] != DBNull.Value)
                {
                    Remaining_views = (long)(dr[_internalNameDictionary[Fields.Remaining_views]]);
                    UnsetNull(Fields.Remaining_views);
                }
                else
                {
                    SetNull(Fields.Remaining_views);
                }
            }
            else 
            {
                _isReadOnly = true;
                SetNull(Fields.Remaining_views);
            }
            if(HasField(_internalNameDictionary[Fields.Id_royalty], dr)) 
            {
                if (dr[_internalNameDictionary[Fields.Id_royalty]] != DBNull.Value)
                {
                    Id_royalty = (long)(dr[_internalNameDictionary[Fields.Id_royalty]]);
                    UnsetNull(Fields.Id_royalty);
                }
                else
                {
                    SetNull(Fields.Id_royalty);
                }
            }
            else 
            {
                _isReadOnly = true;
                SetNull(Fields.Id_royalty);
            }

             ///concurrency based
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                // Snapshot of the values just loaded; a null-flagged field contributes its backing
                // value, which is 0 on a fresh object.
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Linear scan over the result's column names using ordinal string equality; Get needs it
        /// because a partial SELECT may omit columns.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader) 
        {
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName) {
                    return true;
                }
            }
            return false;
        }

        protected bool HasField(string fieldName, DataRow row) 
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Gets and loads the data from the database into the current object
        /// </summary>
        /// <param name="id">
        /// Primary key to use to load the database from.
        /// </param>
        protected void Get(long id, List<Fields> fields)
        {
            // Example: fields = [Purchasestate, Id_royalty] gives
            // "[id],[purchasestate],[id_royalty]". Id is always selected so that the key can be
            // read back, and a list that contains Fields.Id repeats [id].
            string sqlFields = "[id]," ;
            if (fields == null || !fields.Any())
            {
                sqlFields = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    sqlFields += "[" + _internalNameDictionary[field] + "],";
                }
                sqlFields = sqlFields.TrimEnd(',');
            }

            // id is a long, so concatenating it puts only digits and an optional minus sign into
            // the SQL text.
            string sql = "SELECT " + sqlFields + " FROM [music_song_owned] WHERE id=" + id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        if (!dr.HasRows)
                        {
                            // Thrown inside the try, so callers receive it as the inner exception
                            // of the generic "SQL:" Exception raised by the catch below.
                            throw new RowNotFoundException("music_song_owned: Could not find row with id of " + id);
                        }
                        while (dr.Read())
                        {

                        // Read without HasField because both SELECT forms include the id column.
                        Id = (long)dr[LayerGenPrimaryKey];
                        UnsetNull(Fields.Id);
                        // A column left out of a partial SELECT takes the else branch and is
                        // flagged null, matching the read-only state set by the constructor.
                        if (HasField("id_song", dr) && !dr.IsDBNull(dr.GetOrdinal("id_song")))
                        {
                            Id_song = (long)dr["id_song"];
                            UnsetNull(Fields.Id_song);
                        }
                        else 
                        {
                            SetNull(Fields.Id_song);
                        }
                        if (HasField("purchasestate", dr) && !dr.IsDBNull(dr.GetOrdinal("purchasestate")))
                        {
                            Purchasestate = (long)dr["purchasestate"];
                            UnsetNull(Fields.Purchasestate);
                        }
                        else 
                        {
                            SetNull(Fields.Purchasestate);
                        }
                        if (HasField("remaining_views", dr) && !dr.IsDBNull(dr.GetOrdinal("remaining_views")))
                        {
                            Remaining_views = (long)dr["remaining_views"];
                            UnsetNull(Fields.Remaining_views);
                        }
                        else 
                        {
                            SetNull(Fields.Remaining_views);
                        }
                        if (HasField("id_royalty", dr) && !dr.IsDBNull(dr.GetOrdinal("id_royalty")))
                        {
                            Id_royalty = (long)dr["id_royalty"];
                            UnsetNull(Fields.Id_royalty);
                        }
                        else 
                        {
                            SetNull(Fields.Id_royalty);
                        }
                        }
                        // Cleared after the loop because the setters above mark the object dirty.
                        _isDirty = false;

                        ///concurrency based
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
        /// <summary>
        /// Full load: a null field list makes Get select every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        #endregion load data methods

        #region object state methods
        /// <summary>
        /// Flag a specific field/property as not null
        /// </summary>
        /// <param name="field"></param>
        private void UnsetNull(Fields field)
        {
            // Unlike SetNull, this does not mark the object dirty; the callers have already done
            // so through a setter.
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Flag a specific field/property as null value this is done by property/field name
        /// </summary>
        /// <param name="field"></param>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Is this field/proprty null, will be true by default or when the value is cleared.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public bool IsNull(Fields field)
        {
            // Getters do not consult this flag, so check it before trusting a property's value.
            return _nullDictionary[field];
        }
        /// <summary>
        /// Called after Delete: flags the four data columns null, keeps _id and the backing values,
        /// and makes _id the old key.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_song] = true;
            _nullDictionary[Fields.Purchasestate] = true;
            _nullDictionary[Fields.Remaining_views] = true;
            _nullDictionary[Fields.Id_royalty] = true;
            _oldPrimaryKeyValue = _id;
        }
        #endregion object state methods

        #region database operations
        /// <summary>
        /// Deletes the corresponding recorded from the database.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue.
            string deleteSql = "DELETE FROM [music_song_owned] WHERE [id]=" + this._id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = deleteSql;

                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // Afterwards _isUpdate is false, so the next Save inserts a new row. That happens only
            // after a setter marks the object dirty again, and every column not set since then is
            // inserted as NULL.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Writes the object to the database, inserting a new row or updating the existing one.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        /// <summary>
        /// forceSave only bypasses the read-only check; an object that is not dirty is never
        /// written.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }

            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("music_song_owned is in a read-only state because only partial fields have been loaded!");
            }

            // The object is new, or was deleted, so it is inserted without an id and SQLite
            // assigns the key.
            if (!_isUpdate)
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Two statements share one command; the INSERT returns no rows, so
                        // ExecuteScalar yields the value from SELECT last_insert_rowid().
                        cmd.CommandText = "INSERT INTO [music_song_owned] ([id_royalty],[id_song],[purchasestate],[remaining_views]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
                        // Each parameter is DBNull when its null flag is set, otherwise the
                        // backing value. Example: a new object with only Id_song = 7 set inserts
                        // (NULL, 7, NULL, NULL).
                        cmd.Parameters.Add((IsNull(Fields.Id_royalty) == true) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = (object)this._id_royalty });
                        cmd.Parameters.Add((IsNull(Fields.Id_song) == true) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = (object)this._id_song });
                        cmd.Parameters.Add((IsNull(Fields.Purchasestate) == true) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = (object)this._purchasestate });
                        cmd.Parameters.Add((IsNull(Fields.Remaining_views) == true) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = (object)this._remaining_views });

                        object val = cmd.ExecuteScalar();

                        // The cast requires the scalar to be a boxed long.
                        this._id = (long)val;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                    ///concurrency based
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                    }
                    catch (Exception ex)
                    {
                        // An error whose message contains "is full" goes to
                        // SqliteDatabase.HandleDiskFullException instead of being wrapped, and the
                        // cast requires it to be a SqliteException. On that path the state flags
                        // set above are not reached, so the object stays dirty and unsaved.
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
            }
            else
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "UPDATE [music_song_owned] SET [id_royalty]=@val1,[id_song]=@val2,[purchasestate]=@val3,[remaining_views]=@val4 WHERE id=@val5";
                        cmd.Parameters.Add((IsNull(Fields.Id_royalty) == true) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = (object)this._id_royalty });
                        cmd.Parameters.Add((IsNull(Fields.Id_song) == true) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = (object)this._id_song });
                        cmd.Parameters.Add((IsNull(Fields.Purchasestate) == true) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = (object)this._purchasestate });
                        cmd.Parameters.Add((IsNull(Fields.Remaining_views) == true) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = (object)this._remaining_views });
                        // Targets the key as it was loaded or last saved; the SET list has no id
                        // column, so a changed Id is not written.
                        cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

                        ///concurrency based
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Runs before the UPDATE and outside the inner try, so
                            // OutOfSyncException reaches the caller unwrapped and nothing is
                            // written.
                            if (!IsDataEqual())
                            {
                                throw new OutOfSyncException("music_song_owned: Row is out of sync with database! Changes not written to database!");
                            }
                        }

                        try
                        {
                            cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        ///concurrency based
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Refreshes the snapshot so that the next Save is compared against
                            // what was just written.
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
                    finally
                    {
                        if (cmd != null) cmd.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Base Get of all records from the database.
        /// </summary>
        /// <returns>DataTable table</returns>
        /// <remarks></remarks>
        internal static DataTable GetAll()
        {
            // Returns every row as a DataTable, or null if the adapter produced no table.
            return GetBySqlStatement("SELECT * FROM [music_song_owned]");
        }

        /// <summary>
        /// Base Get by sql prepared statement.
        /// </summary>
        /// <param name="sql">
        /// Statement to run against the database
        /// 
        /// Method will replace any {x} with a parameter.
        /// If those parameters are strings then they are passed as command parameters.
        /// 
        /// </param>
        /// <param name="sqlParams">
        /// This is a param based array, these are what get placed into a {x} in the SQL Statement
        /// </param>
        /// <returns>DataTable table</returns>
        /// <remarks></remarks>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // i counts every parameter and s counts only string ones, so placeholder numbers and
            // @val names drift apart. Example: "a={0} AND b='{1}' AND c={2}" with (5, "x", "y")
            // becomes "a=5 AND b=@val1 AND c=@val2", with @val1 = "x" and @val2 = "y".
            int i = 0;
            int s = 1;
            Dictionary<string, string> paramaters = new Dictionary<string, string>();

            foreach (object field in sqlParams)
            {
                if (field is string)
                {
                    // The quoted form is replaced first so that the surrounding quotes are
                    // removed; otherwise '{1}' would become the literal text '@val1' rather than a
                    // parameter.
                    sql = sql.Replace("'{" + i + "}'", "@val" + s);
                    sql = sql.Replace("{" + i + "}", "@val" + s);
                    paramaters.Add("@val" + s, (string)field);
                    s = s + 1;
                }
                else
                {
                    // Non-string values are written into the SQL text using the invariant culture,
                    // so 1.5 becomes "1.5" rather than a culture-specific form such as "1,5".
                    sql = sql.Replace("{" + i + "}", Convert.ToString(field, System.Globalization.CultureInfo.InvariantCulture));
                }
                i = i + 1;
            }
            
            // The method is static and has no instance connection string, so it asks Universal for
            // one.
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> param in paramaters)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }

                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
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
            // Reached when the query produced no table.
            return null;
        }

        /// <summary>
        /// Concatenates the five values in the order Id, Id_song, Purchasestate, Remaining_views,
        /// Id_royalty, each 8 bytes from BitConverter, for 40 bytes in all. Null flags are not
        /// included, so a null-flagged field serializes as whatever its backing value holds.
        /// </summary>
        private byte[] GetSerializedObject(Music_song_owned cls)
        {
            byte[] val1 = ObjectToByteArray(cls.Id);
            byte[] val2 = ObjectToByteArray(cls.Id_song);
            byte[] val3 = ObjectToByteArray(cls.Purchasestate);
            byte[] val4 = ObjectToByteArray(cls.Remaining_views);
            byte[] val5 = ObjectToByteArray(cls.Id_royalty);

            byte[] returnArray = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length];
            Array.Copy(val1, 0, returnArray, 0, val1.Length);
            Array.Copy(val2, 0, returnArray, 0 + val1.Length, val2.Length);
            Array.Copy(val3, 0, returnArray, 0 + val1.Length + val2.Length, val3.Length);
            Array.Copy(val4, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
            Array.Copy(val5, 0, returnArray, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
            return returnArray;
        }

        /// <summary>
        /// Builds a new DAO.Music_song_owned from this Id and compares its serialization with the
        /// saved snapshot byte by byte. Any difference, for example remaining_views changed from 3
        /// to 2 by another writer, returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Music_song_owned cls = new DAO.Music_song_owned(this.Id);
            byte[] dbVersion = this._concurrencyArray;
            byte[] newVersion = GetSerializedObject(cls);
            if (dbVersion.Length != newVersion.Length)
            {
                return false;
            }

            for (int i = 0; i < dbVersion.Length; i++)
            {
                if (dbVersion[i] != newVersion[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every caller here passes a boxed long, which takes the BitConverter branch. The byte
        /// order follows the machine, which is harmless because both snapshots are built the same
        /// way on it.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
            {
                return new Byte[0];
            }
            if (obj is long)
            {
                return BitConverter.GetBytes((long)obj);
            }
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion database operations
        #endregion FILEGENEND
    }
}
