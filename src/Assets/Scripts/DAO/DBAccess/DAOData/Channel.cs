/*
 * Maps one row of the SQLite channel table to an object and back. A constructor either starts an
 * empty record, loads a row by id through Get, or copies a DataRow through Fill. Both loaders
 * route each column through SetValue and the property setters, which keep the dirty flag and the
 * per-field null map in step. Save binds the fields as @val parameters through AddParameters and
 * runs an INSERT or an UPDATE depending on _isUpdate, and Delete removes the row and resets the
 * null map. When a concurrency option other than Ignore is chosen, a byte snapshot of all values
 * is taken after each load or save and checked against a fresh read of the row before any UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using Fields = DAO.Channel.Fields;
using ConcurrencyOptions = DAO.Channel.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract base for the channel record; DAO.Channel, which IsDataEqual creates and passes
    /// where a Channel is expected, derives from it and also supplies the Fields and
    /// ConcurrencyOptions enums used here.
    /// </summary>
    [Serializable]
    public abstract class Channel
    {
        #region Class Members and Constructors
        protected const string LayerGenTableName = "channel";
        protected const string LayerGenTableNameDelimited = "[channel]";

        private const string LayerGenFieldNames = "[age0],[age1],[age2],[age3],[age4],[creation_date],[id_savegame],[id_youtuber],[know0],[know1],[know2],[know3],[know4],[language],[last_video_date],[last_video_views],[name],[num_videos],[record_creativity],[record_edition],[record_recording],[seriuous0],[seriuous1],[seriuous2],[seriuous3],[seriuous4],[sex0],[sex1],[sex2],[sex3],[sex4],[status],[subscribers],[type],[video_needed],[views]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36";

        /// <summary>
        /// Database name of the key column, mapped to Fields.Id in _internalNameDictionary.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        #region memberVariables
        /// <summary>
        /// Backing values for the columns. A value counts only while its flag in _nullDictionary is
        /// false; setting a field null leaves the old value here, and AddParameters then sends
        /// DBNull instead.
        /// </summary>
        private long _id;
        private string _name;
        private long _type;
        private long _views;
        private long _subscribers;
        private long _status;
        private long _id_savegame;
        private long _language;
        private float _seriuous0;
        private float _seriuous1;
        private float _seriuous2;
        private float _seriuous3;
        private float _seriuous4;
        private float _know0;
        private float _know1;
        private float _know2;
        private float _know3;
        private float _know4;
        private float _age0;
        private float _age1;
        private float _age2;
        private float _age3;
        private float _age4;
        private float _sex0;
        private float _sex1;
        private float _sex2;
        private float _sex3;
        private float _sex4;
        private long _id_youtuber;
        private long _last_video_views;
        private float _last_video_date;
        private float _creation_date;
        private long _num_videos;
        private long _video_needed;
        private float _record_creativity;
        private float _record_recording;
        private float _record_edition;

        /// <summary>
        /// Set by every property setter and by SetNull, cleared after a load, a save or a delete;
        /// Save does nothing while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts; true means it updates the row whose key is
        /// _oldPrimaryKeyValue. Loading constructors and a successful Save set it, and Delete
        /// clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, either through a non-empty field list or through
        /// a DataRow lacking a mapped column; Save then refuses unless forced, because the columns
        /// not loaded are flagged null and would be written as NULL.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot from GetSerializedObject, taken after each load or save when concurrency is not
        /// Ignore; it stays null otherwise.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction; Ignore turns off both the snapshot and the out-of-sync check in
        /// Save.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// True means the field is NULL in the database sense. Every mapped field starts true in
        /// the constructor, so values that are never assigned are written as NULL.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name; it also decides which fields Fill and Get read and
        /// which fields the constructor registers in the null map.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// the base constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion

        protected Channel() : this(ConcurrencyOptions.Ignore) { }

        /// <summary>
        /// Loads the full row with this id; nothing is marked read-only.
        /// </summary>
        protected Channel(long id) : this(id, null, ConcurrencyOptions.Ignore) { }

        /// <summary>
        /// Loads only the listed fields plus id, which leaves the object read-only.
        /// </summary>
        protected Channel(long id, List<Fields> fields) : this(id, fields, ConcurrencyOptions.Ignore) { }

        /// <summary>
        /// Copies a row that was already fetched, without a database round trip.
        /// </summary>
        protected Channel(DataRow dr) : this(dr, ConcurrencyOptions.Ignore) { }

        protected Channel(long id, ConcurrencyOptions concurrency) : this(id, null, concurrency) { }

        /// <summary>
        /// Base constructor that every other constructor chains to; on its own it produces a new
        /// record that Save will insert.
        /// </summary>
        protected Channel(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            // These strings must match the table's column names, because Get and Fill look columns
            // up by them.
            _internalNameDictionary = new Dictionary<Fields, string>
                                  {
                                        { Fields.Id, LayerGenPrimaryKey },
                                        { Fields.Name, "name" },
                                        { Fields.Type, "type" },
                                        { Fields.Views, "views" },
                                        { Fields.Subscribers, "subscribers" },
                                        { Fields.Status, "status" },
                                        { Fields.Id_savegame, "id_savegame" },
                                        { Fields.Language, "language" },
                                        { Fields.Seriuous0, "seriuous0" },
                                        { Fields.Seriuous1, "seriuous1" },
                                        { Fields.Seriuous2, "seriuous2" },
                                        { Fields.Seriuous3, "seriuous3" },
                                        { Fields.Seriuous4, "seriuous4" },
                                        { Fields.Know0, "know0" },
                                        { Fields.Know1, "know1" },
                                        { Fields.Know2, "know2" },
                                        { Fields.Know3, "know3" },
                                        { Fields.Know4, "know4" },
                                        { Fields.Age0, "age0" },
                                        { Fields.Age1, "age1" },
                                        { Fields.Age2, "age2" },
                                        { Fields.Age3, "age3" },
                                        { Fields.Age4, "age4" },
                                        { Fields.Sex0, "sex0" },
                                        { Fields.Sex1, "sex1" },
                                        { Fields.Sex2, "sex2" },
                                        { Fields.Sex3, "sex3" },
                                        { Fields.Sex4, "sex4" },
                                        { Fields.Id_youtuber, "id_youtuber" },
                                        { Fields.Last_video_views, "last_video_views" },
                                        { Fields.Last_video_date, "last_video_date" },
                                        { Fields.Creation_date, "creation_date" },
                                        { Fields.Num_videos, "num_videos" },
                                        { Fields.Video_needed, "video_needed" },
                                        { Fields.Record_creativity, "record_creativity" },
                                        { Fields.Record_recording, "record_recording" },
                                        { Fields.Record_edition, "record_edition" },
                                  };
            // Every mapped field starts as NULL, Id included; for a new record only the fields
            // later assigned through properties are sent with values.
            foreach (Fields field in _internalNameDictionary.Keys)
                _nullDictionary.Add(field, true);
            // _id is still zero here, so a new record has an old key of zero until its first save.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The chained base constructor runs first, so the name map and the null map exist before
        /// Get reads into them.
        /// </summary>
        protected Channel(long id, List<Fields> fields, ConcurrencyOptions concurrency) : this(concurrency)
        {
            _isUpdate = true;
            // A non-empty field list means a partial load; a null or empty list loads every column
            // and leaves the object writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            Get(id, fields);
            // Get assigns Id through SetValue, so the loaded key becomes the UPDATE target.
            _oldPrimaryKeyValue = _id;
        }

        protected Channel(DataRow dr, ConcurrencyOptions concurrency) : this(concurrency)
        {
            _isUpdate = true;
            // Fill goes through the property setters, which mark the object dirty; the next line
            // clears that, so a freshly copied row is not written back by Save.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The setter is protected and, unlike the other setters, does not clear the null flag;
        /// SetValue does that for Id after assigning it.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set
            {
                _isDirty = true;
                _id = value;
            }
        }

        /// <summary>
        /// Like every setter below, this marks the record dirty and clears the field's null flag
        /// even when the value is unchanged, so the next Save writes the whole row.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set
            {
                _isDirty = true;
                _name = value;
                UnsetNull(Fields.Name);
            }
        }

        public virtual long Type
        {
            get { return _type; }
            set
            {
                _isDirty = true;
                _type = value;
                UnsetNull(Fields.Type);
            }
        }

        public virtual long Views
        {
            get { return _views; }
            set
            {
                _isDirty = true;
                _views = value;
                UnsetNull(Fields.Views);
            }
        }

        public virtual long Subscribers
        {
            get { return _subscribers; }
            set
            {
                _isDirty = true;
                _subscribers = value;
                UnsetNull(Fields.Subscribers);
            }
        }

        public virtual long Status
        {
            get { return _status; }
            set
            {
                _isDirty = true;
                _status = value;
                UnsetNull(Fields.Status);
            }
        }

        public virtual long Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _isDirty = true;
                _id_savegame = value;
                UnsetNull(Fields.Id_savegame);
            }
        }

        public virtual long Language
        {
            get { return _language; }
            set
            {
                _isDirty = true;
                _language = value;
                UnsetNull(Fields.Language);
            }
        }

        public virtual float Seriuous0
        {
            get { return _seriuous0; }
            set
            {
                _isDirty = true;
                _seriuous0 = value;
                UnsetNull(Fields.Seriuous0);
            }
        }

        public virtual float Seriuous1
        {
            get { return _seriuous1; }
            set
            {
                _isDirty = true;
                _seriuous1 = value;
                UnsetNull(Fields.Seriuous1);
            }
        }

        public virtual float Seriuous2
        {
            get { return _seriuous2; }
            set
            {
                _isDirty = true;
                _seriuous2 = value;
                UnsetNull(Fields.Seriuous2);
            }
        }

        public virtual float Seriuous3
        {
            get { return _seriuous3; }
            set
            {
                _isDirty = true;
                _seriuous3 = value;
                UnsetNull(Fields.Seriuous3);
            }
        }

        public virtual float Seriuous4
        {
            get { return _seriuous4; }
            set
            {
                _isDirty = true;
                _seriuous4 = value;
                UnsetNull(Fields.Seriuous4);
            }
        }

        public virtual float Know0
        {
            get { return _know0; }
            set
            {
                _isDirty = true;
                _know0 = value;
                UnsetNull(Fields.Know0);
            }
        }

        public virtual float Know1
        {
            get { return _know1; }
            set
            {
                _isDirty = true;
                _know1 = value;
                UnsetNull(Fields.Know1);
            }
        }

        public virtual float Know2
        {
            get { return _know2; }
            set
            {
                _isDirty = true;
                _know2 = value;
                UnsetNull(Fields.Know2);
            }
        }

        public virtual float Know3
        {
            get { return _know3; }
            set
            {
                _isDirty = true;
                _know3 = value;
                UnsetNull(Fields.Know3);
            }
        }

        public virtual float Know4
        {
            get { return _know4; }
            set
            {
                _isDirty = true;
                _know4 = value;
                UnsetNull(Fields.Know4);
            }
        }

        public virtual float Age0
        {
            get { return _age0; }
            set
            {
                _isDirty = true;
                _age0 = value;
                UnsetNull(Fields.Age0);
            }
        }

        public virtual float Age1
        {
            get { return _age1; }
            set
            {
                _isDirty = true;
                _age1 = value;
                UnsetNull(Fields.Age1);
            }
        }

        public virtual float Age2
        {
            get { return _age2; }
            set
            {
                _isDirty = true;
                _age2 = value;
                UnsetNull(Fields.Age2);
            }
        }

        public virtual float Age3
        {
            get { return _age3; }
            set
            {
                _isDirty = true;
                _age3 = value;
                UnsetNull(Fields.Age3);
            }
        }

        public virtual float Age4
        {
            get { return _age4; }
            set
            {
                _isDirty = true;
                _age4 = value;
                UnsetNull(Fields.Age4);
            }
        }

        public virtual float Sex0
        {
            get { return _sex0; }
            set
            {
                _isDirty = true;
                _sex0 = value;
                UnsetNull(Fields.Sex0);
            }
        }

        public virtual float Sex1
        {
            get { return _sex1; }
            set
            {
                _isDirty = true;
                _sex1 = value;
                UnsetNull(Fields.Sex1);
            }
        }

        public virtual float Sex2
        {
            get { return _sex2; }
            set
            {
                _isDirty = true;
                _sex2 = value;
                UnsetNull(Fields.Sex2);
            }
        }

        public virtual float Sex3
        {
            get { return _sex3; }
            set
            {
                _isDirty = true;
                _sex3 = value;
                UnsetNull(Fields.Sex3);
            }
        }

        public virtual float Sex4
        {
            get { return _sex4; }
            set
            {
                _isDirty = true;
                _sex4 = value;
                UnsetNull(Fields.Sex4);
            }
        }

        public virtual long Id_youtuber
        {
            get { return _id_youtuber; }
            set
            {
                _isDirty = true;
                _id_youtuber = value;
                UnsetNull(Fields.Id_youtuber);
            }
        }

        public virtual long Last_video_views
        {
            get { return _last_video_views; }
            set
            {
                _isDirty = true;
                _last_video_views = value;
                UnsetNull(Fields.Last_video_views);
            }
        }

        /// <summary>
        /// Held as a float, so AddParameters binds it as DbType.Single and the snapshot encodes it
        /// in four bytes.
        /// </summary>
        public virtual float Last_video_date
        {
            get { return _last_video_date; }
            set
            {
                _isDirty = true;
                _last_video_date = value;
                UnsetNull(Fields.Last_video_date);
            }
        }

        public virtual float Creation_date
        {
            get { return _creation_date; }
            set
            {
                _isDirty = true;
                _creation_date = value;
                UnsetNull(Fields.Creation_date);
            }
        }

        public virtual long Num_videos
        {
            get { return _num_videos; }
            set
            {
                _isDirty = true;
                _num_videos = value;
                UnsetNull(Fields.Num_videos);
            }
        }

        public virtual long Video_needed
        {
            get { return _video_needed; }
            set
            {
                _isDirty = true;
                _video_needed = value;
                UnsetNull(Fields.Video_needed);
            }
        }

        public virtual float Record_creativity
        {
            get { return _record_creativity; }
            set
            {
                _isDirty = true;
                _record_creativity = value;
                UnsetNull(Fields.Record_creativity);
            }
        }

        public virtual float Record_recording
        {
            get { return _record_recording; }
            set
            {
                _isDirty = true;
                _record_recording = value;
                UnsetNull(Fields.Record_recording);
            }
        }

        public virtual float Record_edition
        {
            get { return _record_edition; }
            set
            {
                _isDirty = true;
                _record_edition = value;
                UnsetNull(Fields.Record_edition);
            }
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Converts a raw column value to the property's type and assigns it through the property,
        /// so the dirty flag and the null flag follow the same rules as a caller's assignment. A
        /// value that Convert cannot turn into the target type, or a non-string for Name, throws.
        /// </summary>
        private void SetValue(Fields field, object value)
        {
            switch (field)
            {
                case Fields.Id: Id = Convert.ToInt64(value); break;
                case Fields.Name: Name = (string)value; break;
                case Fields.Type: Type = Convert.ToInt64(value); break;
                case Fields.Views: Views = Convert.ToInt64(value); break;
                case Fields.Subscribers: Subscribers = Convert.ToInt64(value); break;
                case Fields.Status: Status = Convert.ToInt64(value); break;
                case Fields.Id_savegame: Id_savegame = Convert.ToInt64(value); break;
                case Fields.Language: Language = Convert.ToInt64(value); break;
                case Fields.Seriuous0: Seriuous0 = Convert.ToSingle(value); break;
                case Fields.Seriuous1: Seriuous1 = Convert.ToSingle(value); break;
                case Fields.Seriuous2: Seriuous2 = Convert.ToSingle(value); break;
                case Fields.Seriuous3: Seriuous3 = Convert.ToSingle(value); break;
                case Fields.Seriuous4: Seriuous4 = Convert.ToSingle(value); break;
                case Fields.Know0: Know0 = Convert.ToSingle(value); break;
                case Fields.Know1: Know1 = Convert.ToSingle(value); break;
                case Fields.Know2: Know2 = Convert.ToSingle(value); break;
                case Fields.Know3: Know3 = Convert.ToSingle(value); break;
                case Fields.Know4: Know4 = Convert.ToSingle(value); break;
                case Fields.Age0: Age0 = Convert.ToSingle(value); break;
                case Fields.Age1: Age1 = Convert.ToSingle(value); break;
                case Fields.Age2: Age2 = Convert.ToSingle(value); break;
                case Fields.Age3: Age3 = Convert.ToSingle(value); break;
                case Fields.Age4: Age4 = Convert.ToSingle(value); break;
                case Fields.Sex0: Sex0 = Convert.ToSingle(value); break;
                case Fields.Sex1: Sex1 = Convert.ToSingle(value); break;
                case Fields.Sex2: Sex2 = Convert.ToSingle(value); break;
                case Fields.Sex3: Sex3 = Convert.ToSingle(value); break;
                case Fields.Sex4: Sex4 = Convert.ToSingle(value); break;
                case Fields.Id_youtuber: Id_youtuber = Convert.ToInt64(value); break;
                case Fields.Last_video_views: Last_video_views = Convert.ToInt64(value); break;
                case Fields.Last_video_date: Last_video_date = Convert.ToSingle(value); break;
                case Fields.Creation_date: Creation_date = Convert.ToSingle(value); break;
                case Fields.Num_videos: Num_videos = Convert.ToInt64(value); break;
                case Fields.Video_needed: Video_needed = Convert.ToInt64(value); break;
                case Fields.Record_creativity: Record_creativity = Convert.ToSingle(value); break;
                case Fields.Record_recording: Record_recording = Convert.ToSingle(value); break;
                case Fields.Record_edition: Record_edition = Convert.ToSingle(value); break;
            }
            // This also covers Id, whose setter leaves the null flag alone.
            UnsetNull(field);
        }

        /// <summary>
        /// Copies one DataRow into the fields by walking the name map. A column missing from the
        /// row's table marks the record read-only and the field null, while a DBNull cell only
        /// makes the field null. Every path changes _isDirty, so the caller decides whether to
        /// clear it.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            foreach (KeyValuePair<Fields, string> column in _internalNameDictionary)
            {
                if (!HasField(column.Value, dr))
                {
                    _isReadOnly = true;
                    SetNull(column.Key);
                }
                else if (dr[column.Value] == DBNull.Value)
                    SetNull(column.Key);
                else
                    SetValue(column.Key, dr[column.Value]);
            }
            // The snapshot is taken after all fields are set, so it reflects the whole loaded row.
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan over the reader's columns that compares names with ==, so a match must be
        /// exact; it runs once per mapped field for each row.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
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
        /// Loads the row with the given id into this instance. With no field list it selects every
        /// column; otherwise it builds a bracketed list that always starts with id, so {Name,
        /// Views} gives "[id],[name],[views]". Columns that were not selected are marked null. Any
        /// failure, including a missing row, surfaces as an Exception whose message holds the SQL
        /// and whose inner exception is the original.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            string sqlCommand = "[id],";

            if (fields == null || fields.Count == 0)
                sqlCommand = "*";
            else
            {
                foreach (Fields field in fields)
                    sqlCommand += "[" + _internalNameDictionary[field] + "],";
                // Removes the single trailing comma left by the loop.
                sqlCommand = sqlCommand.TrimEnd(new char[] { ',' });
            }

            string sql = "SELECT " + sqlCommand + " FROM [channel] WHERE id=" + id;
            // The shared connection comes from DAO.SingletonConnection and is not disposed here;
            // only the command is.
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = connection;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so callers receive it wrapped by the catch below
                        // rather than as a RowNotFoundException.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("channel: Could not find row with id of " + id);
                        // Each returned row is copied in turn, so if more than one row matched,
                        // the values of the last one remain.
                        while (reader.Read())
                        {
                            foreach (KeyValuePair<Fields, string> column in _internalNameDictionary)
                            {
                                // A column absent from a partial SELECT is handled the same way as
                                // a NULL value.
                                if (!HasField(column.Value, reader) || reader.IsDBNull(reader.GetOrdinal(column.Value)))
                                    SetNull(column.Key);
                                else
                                    SetValue(column.Key, reader[column.Value]);
                            }
                        }
                        // Loading went through setters that set the dirty flag; clearing it here
                        // means a record that was just loaded does not need saving.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception e)
                {
                    // Failures in SetValue conversions are caught here too and wrapped with the
                    // SQL text.
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }

        #region Stuff for Nullable Fields
        /// <summary>
        /// Called by the setters and SetValue; it leaves _isDirty alone because the setters already
        /// set it.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the record dirty so that Save sends DBNull for this field; the property getter
        /// keeps returning the old backing value, and only IsNull reports the change.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reads the flag kept by loads, setters and SetNull; a field that is absent from the map
        /// would make the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Used after Delete: every field except Id is flagged null while the backing values
        /// remain, and the old key is aligned with the current Id.
        /// </summary>
        private void ResetToDefault()
        {
            foreach (Fields field in _internalNameDictionary.Keys)
                if (field != Fields.Id)
                    _nullDictionary[field] = true;
            _oldPrimaryKeyValue = _id;
        }
        #endregion
        #endregion

        #region Public methods
        /// <summary>
        /// Delete the active record which corresponds to this instance from the database
        /// </summary>
        public void Delete()
        {
            // The delete targets the current Id rather than _oldPrimaryKeyValue.
            string sql = "DELETE FROM [channel] WHERE [id]=" + _id;
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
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
            // Runs only if the delete succeeded, since the catch rethrows. Afterwards _isUpdate is
            // false, so assigning fields and calling Save would INSERT a new row.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Saves the data of this instance to the database. 
        /// Insert INTO if the instance was created by the empty 
        /// constructor or UPDATE for all others.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// The forceSave flag is used for saving readOnly = true objects.
        /// </summary>
        /// <param name="forceSave">forceSave = false will throw a ReadOnlyException if the instance is readOnly</param>
        public void Save(bool forceSave)
        {
            // Nothing is sent for a record with no pending changes, including one that was just
            // loaded, saved or deleted.
            if (!_isDirty)
                return;
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("channel is in a read-only state because only partial fields have been loaded!");
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                // Parameters are added before the command text is chosen, because INSERT and
                // UPDATE share the same @val1 to @val36 bindings.
                AddParameters(cmd);
                // The INSERT is followed by SELECT last_insert_rowid(), so ExecuteScalar returns
                // the key SQLite assigned to the new row.
                if (!_isUpdate)
                    cmd.CommandText = "INSERT INTO [channel] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                else
                {
                    cmd.CommandText = "UPDATE [channel] SET [age0]=@val1,[age1]=@val2,[age2]=@val3,[age3]=@val4,[age4]=@val5,[creation_date]=@val6,[id_savegame]=@val7,[id_youtuber]=@val8,[know0]=@val9,[know1]=@val10,[know2]=@val11,[know3]=@val12,[know4]=@val13,[language]=@val14,[last_video_date]=@val15,[last_video_views]=@val16,[name]=@val17,[num_videos]=@val18,[record_creativity]=@val19,[record_edition]=@val20,[record_recording]=@val21,[seriuous0]=@val22,[seriuous1]=@val23,[seriuous2]=@val24,[seriuous3]=@val25,[seriuous4]=@val26,[sex0]=@val27,[sex1]=@val28,[sex2]=@val29,[sex3]=@val30,[sex4]=@val31,[status]=@val32,[subscribers]=@val33,[type]=@val34,[video_needed]=@val35,[views]=@val36 WHERE id=@val37";
                    // @val37 holds the key as it was last loaded or saved, so the WHERE clause
                    // finds the row even if Id has changed.
                    cmd.Parameters.AddWithValue("@val37", _oldPrimaryKeyValue);
                    // This check sits outside the try, so an OutOfSyncException reaches the caller
                    // unwrapped and nothing is written.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                        throw new DAO.OutOfSyncException("channel: Row is out of sync with database! Changes not written to database!");
                }
                try
                {
                    object obj = cmd.ExecuteScalar();
                    // Only an insert returns a new rowid; it is assigned through the protected Id
                    // setter.
                    if (!_isUpdate)
                        Id = (Int64)obj;
                    // State changes only after the command succeeds, so a failed save leaves the
                    // record dirty and keeps its insert or update mode.
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;
                    if (_concurrency != ConcurrencyOptions.Ignore)
                        _concurrencyArray = GetSerializedObject(this);
                }
                catch (Exception e)
                {
                    // Messages containing "is full" are handed to
                    // SqliteDatabase.HandleDiskFullException instead of being wrapped here, and
                    // the record stays dirty.
                    if (e.Message.Contains("is full"))
                        SqliteDatabase.HandleDiskFullException((SqliteException)e);
                    else
                        throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }

        private void AddParameters(SqliteCommand cmd)
        {
            cmd.Parameters.Add(IsNull(Fields.Age0) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = Age0 });
            cmd.Parameters.Add(IsNull(Fields.Age1) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = Age1 });
            cmd.Parameters.Add(IsNull(Fields.Age2) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = Age2 });
            cmd.Parameters.Add(IsNull(Fields.Age3) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = Age3 });
            cmd.Parameters.Add(IsNull(Fields.Age4) ? new SqliteParameter("@val5", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Single) { Value = Age4 });
            cmd.Parameters.Add(IsNull(Fields.Creation_date) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = Creation_date });
            cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = Id_savegame });
            cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = Id_youtuber });
            cmd.Parameters.Add(IsNull(Fields.Know0) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Single) { Value = Know0 });
            cmd.Parameters.Add(IsNull(Fields.Know1) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = Know1 });
            cmd.Parameters.Add(IsNull(Fields.Know2) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = Know2 });
            cmd.Parameters.Add(IsNull(Fields.Know3) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = Know3 });
            cmd.Parameters.Add(IsNull(Fields.Know4) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = Know4 });
            cmd.Parameters.Add(IsNull(Fields.Language) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = Language });
            cmd.Parameters.Add(IsNull(Fields.Last_video_date) ? new SqliteParameter("@val15", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Single) { Value = Last_video_date });
            cmd.Parameters.Add(IsNull(Fields.Last_video_views) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = Last_video_views });
            cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val17", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.String) { Value = Name });
            cmd.Parameters.Add(IsNull(Fields.Num_videos) ? new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.Int64) { Value = Num_videos });
            cmd.Parameters.Add(IsNull(Fields.Record_creativity) ? new SqliteParameter("@val19", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Single) { Value = Record_creativity });
            cmd.Parameters.Add(IsNull(Fields.Record_edition) ? new SqliteParameter("@val20", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val20", DbType.Single) { Value = Record_edition });
            cmd.Parameters.Add(IsNull(Fields.Record_recording) ? new SqliteParameter("@val21", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val21", DbType.Single) { Value = Record_recording });
            cmd.Parameters.Add(IsNull(Fields.Seriuous0) ? new SqliteParameter("@val22", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val22", DbType.Single) { Value = Seriuous0 });
            cmd.Parameters.Add(IsNull(Fields.Seriuous1) ? new SqliteParameter("@val23", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val23", DbType.Single) { Value = Seriuous1 });
            cmd.Parameters.Add(IsNull(Fields.Seriuous2) ? new SqliteParameter("@val24", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val24", DbType.Single) { Value = Seriuous2 });
            cmd.Parameters.Add(IsNull(Fields.Seriuous3) ? new SqliteParameter("@val25", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val25", DbType.Single) { Value = Seriuous3 });
            cmd.Parameters.Add(IsNull(Fields.Seriuous4) ? new SqliteParameter("@val26", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val26", DbType.Single) { Value = Seriuous4 });
            cmd.Parameters.Add(IsNull(Fields.Sex0) ? new SqliteParameter("@val27", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val27", DbType.Single) { Value = Sex0 });
            cmd.Parameters.Add(IsNull(Fields.Sex1) ? new SqliteParameter("@val28", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val28", DbType.Single) { Value = Sex1 });
            cmd.Parameters.Add(IsNull(Fields.Sex2) ? new SqliteParameter("@val29", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val29", DbType.Single) { Value = Sex2 });
            cmd.Parameters.Add(IsNull(Fields.Sex3) ? new SqliteParameter("@val30", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val30", DbType.Single) { Value = Sex3 });
            cmd.Parameters.Add(IsNull(Fields.Sex4) ? new SqliteParameter("@val31", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val31", DbType.Single) { Value = Sex4 });
            cmd.Parameters.Add(IsNull(Fields.Status) ? new SqliteParameter("@val32", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val32", DbType.Int64) { Value = Status });
            cmd.Parameters.Add(IsNull(Fields.Subscribers) ? new SqliteParameter("@val33", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val33", DbType.Int64) { Value = Subscribers });
            cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val34", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val34", DbType.Int64) { Value = Type });
            cmd.Parameters.Add(IsNull(Fields.Video_needed) ? new SqliteParameter("@val35", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val35", DbType.Int64) { Value = Video_needed });
            cmd.Parameters.Add(IsNull(Fields.Views) ? new SqliteParameter("@val36", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val36", DbType.Int64) { Value = Views });
        }

        /// <summary>
        /// Returns every channel row as a DataTable rather than as objects.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [channel]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int counter = 0;
            int paramNumber = 1;
            Dictionary<string, string> connectorParameters = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first; otherwise the bare replacement would
                    // leave quotes around @valN, which would turn it into a literal string.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + paramNumber);
                    sql = sql.Replace("{" + counter + "}", "@val" + paramNumber);
                    connectorParameters.Add("@val" + paramNumber, (string)param);
                    paramNumber += 1;
                }
                else
                    sql = sql.Replace("{" + counter + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                counter += 1;
            }

            // This method is static, so it cannot use the instance connection string and reads it
            // from Universal directly.
            SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> entry in connectorParameters)
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
                try
                {
                    using (SqliteDataAdapter returnVal = new SqliteDataAdapter())
                    {
                        using (DataSet myDataSet = new DataSet())
                        {
                            returnVal.SelectCommand = cmd;
                            returnVal.Fill(myDataSet);
                            // The first table of the result is returned; if the adapter created no
                            // table, control falls through to return null.
                            if (myDataSet.Tables.Count > 0)
                                return myDataSet.Tables[0];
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
        /// Concatenates every property value of cls, in a fixed order, into one byte array that
        /// serves as a concurrency fingerprint. A long contributes 8 bytes, a float 4, a string its
        /// type name, a colon and its text in UTF-8, and a null Name nothing. For example, Id 5
        /// followed by Name "abc" starts with the 8 bytes of 5 and then the bytes of
        /// "System.String:abc". Only values are included, not the null flags.
        /// </summary>
        private byte[] GetSerializedObject(Channel cls)
        {
            List<byte> combine = new List<byte>();
            foreach (object column in new object[] {
                cls.Id, cls.Name, cls.Type, cls.Views, cls.Subscribers, cls.Status, cls.Id_savegame, cls.Language,
                cls.Seriuous0, cls.Seriuous1, cls.Seriuous2, cls.Seriuous3, cls.Seriuous4, cls.Know0, cls.Know1,
                cls.Know2, cls.Know3, cls.Know4, cls.Age0, cls.Age1, cls.Age2, cls.Age3, cls.Age4, cls.Sex0, cls.Sex1,
                cls.Sex2, cls.Sex3, cls.Sex4, cls.Id_youtuber, cls.Last_video_views, cls.Last_video_date,
                cls.Creation_date, cls.Num_videos, cls.Video_needed, cls.Record_creativity, cls.Record_recording,
                cls.Record_edition })
                combine.AddRange(ObjectToByteArray(column));
            return combine.ToArray();
        }

        /// <summary>
        /// Reads the row again by Id into a new DAO.Channel and compares its fingerprint with the
        /// snapshot taken at the last load or save. Edits made to this instance since then do not
        /// affect the result; only changes in the database do. Different lengths, as when a name's
        /// length changed, fail at once; otherwise the bytes are compared one by one.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Channel checkCls = new DAO.Channel(Id);
            byte[] currentBytes = _concurrencyArray;
            byte[] databaseBytes = GetSerializedObject(checkCls);
            if (currentBytes.Length != databaseBytes.Length)
                return false;
            for (int i = 0; i < currentBytes.Length; i++)
            {
                if (currentBytes[i] != databaseBytes[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Only boxed long and float get binary forms; any other value, here a string, is encoded
        /// as its type name plus its text.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null Name contributes no bytes to the fingerprint.
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return Encoding.UTF8.GetBytes(obj.GetType().FullName + ":" + obj.ToString());
        }
        #endregion
    }
}
