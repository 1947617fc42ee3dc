/*
 * Maps rows of the SQLite table video_type onto an abstract entity with a long id, a string name
 * and ten long columns. It reads, inserts, updates and deletes those rows. Constructors either
 * start empty for an insert or load a row, through Get (by id, optionally limited to listed
 * columns) or Fill (from a DataRow). Both loading paths push values through the property setters
 * and then clear the dirty flag. Each column's null state is kept in _nullDictionary, apart from
 * its value, and Save turns a null mark into DBNull. _isUpdate picks INSERT or UPDATE, _isReadOnly
 * blocks saving partly loaded objects, and a concurrency mode other than Ignore makes an UPDATE
 * first compare a byte snapshot with a fresh read of the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Video_type.Fields;
using ConcurrencyOptions = DAO.Video_type.ConcurrencyOptions;

namespace DAOData {

    /// <summary>
    /// Abstract base holding the column values, null marks and persistence state for one video_type
    /// row; every constructor is protected, so instances come only from derived types.
    /// </summary>
    [Serializable]
    public abstract class Video_type {

        /// <summary>
        /// Unbracketed table name; the SQL statements below spell out the bracketed form literally.
        /// </summary>
        protected const string LayerGenTableName = "video_type";
        protected const string LayerGenTableNameDelimited = "[video_type]";
        private const string LayerGenFieldNames = "[acting],[audio],[best_background_music],[best_sound_set],[channel_type],[chroma_required],[max_videos_per_item],[name],[requires_channel_item],[script],[video]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";
        /// <summary>
        /// Key column name; it is the mapped name for Fields.Id and the column Get reads the key
        /// from.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Zero until a row is loaded or an insert stores the id SQLite assigned.
        /// </summary>
        private long _id;
        /// <summary>
        /// Column values; for the long columns a stored 0 and NULL are told apart only by
        /// _nullDictionary, never by the field itself.
        /// </summary>
        private string _name;
        private long _channel_type;
        private long _max_videos_per_item;
        private long _best_sound_set;
        private long _best_background_music;
        private long _chroma_required;
        private long _requires_channel_item;
        private long _script;
        private long _acting;
        private long _audio;
        private long _video;
        /// <summary>
        /// Set by every property setter and by SetNull; Save returns at once while it is false, and
        /// each loading path clears it once filling is done.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// True once the object stands for a stored row; Save uses it to choose UPDATE over INSERT,
        /// and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded; Save then throws unless called with forceSave
        /// true.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken after a load or save when concurrency is
        /// not Ignore; IsDataEqual compares a fresh read against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction; Ignore skips both the snapshots and the out-of-sync check in
        /// Save.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-column null marks; Save writes DBNull for a marked column whatever its field holds,
        /// and IsNull reads from here.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields member to its column name; Get and Fill index it, and indexing a member
        /// that is not present throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row was loaded or last saved under; the UPDATE's WHERE clause uses it rather
        /// than _id, so the stored row is still found after Id changes through the protected
        /// setter.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Evaluated for each instance by field initialization, which runs before the constructor
        /// bodies that copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Starts a new unsaved row: _isUpdate false makes the first Save an INSERT, and all
        /// columns begin marked null, so any column never assigned is inserted as NULL.
        /// </summary>
        protected Video_type() {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            // Every column starts null; setters and loaders clear the marks of the columns they
            // assign.
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            // _id is still 0 here, so the reference key stays 0 until an insert or load replaces
            // it.
            this._oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads every column of the row with this id; when no row matches, Get throws, so
        /// construction fails instead of producing an empty object.
        /// </summary>
        protected Video_type(long id) {
            _concurrency = ConcurrencyOptions.Ignore;
            // Set before loading so that a later Save updates the loaded row instead of inserting.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            // Both dictionaries must exist before Get runs, since Get reads column names from one
            // and writes null marks into the other.
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            // Get leaves _isDirty false; with _concurrency still Ignore here, no snapshot is
            // recorded.
            Get(id);
            // Recorded after loading so the UPDATE targets the key just read.
            this._oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list makes the object read-only, so
        /// plain Save throws, while a null or empty list loads every column and leaves it writable.
        /// </summary>
        protected Video_type(long id, List<Fields> fields) {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Example: a list holding only Fields.Name gives true; null or an empty list gives
            // false.
            _isReadOnly = fields != null && fields.Count > 0 ? true : false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            // Columns left out of the list end up marked null, because Get finds them absent from
            // the reader.
            Get(id, fields);
            this._oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row that has already been fetched, such as one row of a table
        /// from GetBySqlStatement; no query runs here.
        /// </summary>
        protected Video_type(DataRow dr) {
            _concurrency = ConcurrencyOptions.Ignore;
            // _isDirty is not assigned before Fill; Fill sets it through the setters and the line
            // after Fill clears it.
            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            // Fill makes the object read-only if the row's table lacks any of the twelve mapped
            // columns.
            Fill(dr);
            // Clearing afterwards is needed because Fill assigns through setters and SetNull, each
            // of which sets the dirty flag.
            _isDirty = false;
            this._oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Like the parameterless constructor but with a chosen concurrency mode; the INSERT in
        /// Save records the first snapshot when the mode is not Ignore.
        /// </summary>
        protected Video_type(ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            this._oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Full-row load with a concurrency mode; _concurrency is assigned before Get because Get
        /// reads it to decide whether to record the snapshot a later UPDATE is checked against.
        /// </summary>
        protected Video_type(long id, ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            Get(id);
            this._oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Partial load with a concurrency mode; the read-only rule matches the two-argument
        /// field-list constructor, so saving needs forceSave whenever columns were listed.
        /// </summary>
        protected Video_type(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0 ? true : false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            Get(id, fields);
            this._oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with a concurrency mode; the snapshot is recorded at the end of Fill when
        /// the mode is not Ignore, and the dirty flag is not part of it.
        /// </summary>
        protected Video_type(DataRow dr, ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            this._connectionString = ConnectionString;
            this._nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },
                { Fields.Name, true },
                { Fields.Channel_type, true },
                { Fields.Max_videos_per_item, true },
                { Fields.Best_sound_set, true },
                { Fields.Best_background_music, true },
                { Fields.Chroma_required, true },
                { Fields.Requires_channel_item, true },
                { Fields.Script, true },
                { Fields.Acting, true },
                { Fields.Audio, true },
                { Fields.Video, true }
            };
            this._internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Name, "name" },
                { Fields.Channel_type, "channel_type" },
                { Fields.Max_videos_per_item, "max_videos_per_item" },
                { Fields.Best_sound_set, "best_sound_set" },
                { Fields.Best_background_music, "best_background_music" },
                { Fields.Chroma_required, "chroma_required" },
                { Fields.Requires_channel_item, "requires_channel_item" },
                { Fields.Script, "script" },
                { Fields.Acting, "acting" },
                { Fields.Audio, "audio" },
                { Fields.Video, "video" }
            };
            Fill(dr);
            _isDirty = false;
            this._oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// The setter is protected and marks the object dirty but does not touch the null mark, so
        /// the loaders call UnsetNull themselves.
        /// </summary>
        public virtual long Id {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }

        /// <summary>
        /// The only reference-typed column: assigning null marks it null, and any other value
        /// clears the mark.
        /// </summary>
        public virtual string Name {
            get { return _name; }
            set { _name = value;
                  _isDirty = true;
                  if (value == null)
                      SetNull(Fields.Name);
                  else
                      UnsetNull(Fields.Name);
                }
        }

        /// <summary>
        /// Each long setter clears its column's null mark, so assigning 0 writes 0 rather than
        /// NULL; call SetNull after assigning to write NULL instead.
        /// </summary>
        public virtual long Channel_type {
            get { return _channel_type; }
            set { _channel_type = value;
                  _isDirty = true;
                  UnsetNull(Fields.Channel_type);
                }
        }
        
        public virtual long Max_videos_per_item {
            get { return _max_videos_per_item; }
            set { _max_videos_per_item = value;
                  _isDirty = true;
                  UnsetNull(Fields.Max_videos_per_item);
                }
        }
        
        public virtual long Best_sound_set {
            get { return _best_sound_set; }
            set { _best_sound_set = value;
                  _isDirty = true;
                  UnsetNull(Fields.Best_sound_set);
                }
        }
        
        public virtual long Best_background_music {
            get { return _best_background_music; }
            set { _best_background_music = value;
                  _isDirty = true;
                  UnsetNull(Fields.Best_background_music);
                }
        }
        
        public virtual long Chroma_required {
            get { return _chroma_required; }
            set { _chroma_required = value;
                  _isDirty = true;
                  UnsetNull(Fields.Chroma_required);
                }
        }
        
        public virtual long Requires_channel_item {
            get { return _requires_channel_item; }
            set { _requires_channel_item = value;
                  _isDirty = true;
                  UnsetNull(Fields.Requires_channel_item);
                }
        }
        
        public virtual long Script {
            get { return _script; }
            set { _script = value;
                  _isDirty = true;
                  UnsetNull(Fields.Script);
                }
        }
        
        public virtual long Acting {
            get { return _acting; }
            set { _acting = value;
                  _isDirty = true;
                  UnsetNull(Fields.Acting);
                }
        }
        
        public virtual long Audio {
            get { return _audio; }
            set { _audio = value;
                  _isDirty = true;
                  UnsetNull(Fields.Audio);
                }
        }
        
        public virtual long Video {
            get { return _video; }
            set { _video = value;
                  _isDirty = true;
                  UnsetNull(Fields.Video);
                }
        }
        
        /// <summary>
        /// Copies the twelve mapped columns from the row. A missing column marks the field null and
        /// the object read-only, DBNull marks it null, and any other value is unboxed and assigned
        /// through the setter. Unboxing needs the value to be exactly Int64, or String for name, or
        /// an InvalidCastException is thrown.
        /// </summary>
        protected void Fill(DataRow dr) {
            if(HasField(_internalNameDictionary[Fields.Id], dr))
            {
                // DBNull leaves the field's previous value in place and only sets the null mark.
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
                    SetNull(Fields.Id);
                }
                else {
                    // The setter also sets _isDirty; the calling constructor clears it after Fill
                    // returns.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A column absent from the row's table makes the object read-only, the same rule
                // the field-list constructors apply.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if(HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value) {
                    SetNull(Fields.Name);
                }
                else {
                    Name = (String)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }
            if(HasField(_internalNameDictionary[Fields.Channel_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Channel_type]] == System.DBNull.Value) {
                    SetNull(Fields.Channel_type);
                }
                else {
                    Channel_type = (Int64)dr[_internalNameDictionary[Fields.Channel_type]];
                    UnsetNull(Fields.Channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Channel_type);
            }
            if(HasField(_internalNameDictionary[Fields.Max_videos_per_item], dr))
            {
                if (dr[_internalNameDictionary[Fields.Max_videos_per_item]] == System.DBNull.Value) {
                    SetNull(Fields.Max_videos_per_item);
                }
                else {
                    Max_videos_per_item = (Int64)dr[_internalNameDictionary[Fields.Max_videos_per_item]];
                    UnsetNull(Fields.Max_videos_per_item);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Max_videos_per_item);
            }
            if(HasField(_internalNameDictionary[Fields.Best_sound_set], dr))
            {
                if (dr[_internalNameDictionary[Fields.Best_sound_set]] == System.DBNull.Value) {
                    SetNull(Fields.Best_sound_set);
                }
                else {
                    Best_sound_set = (Int64)dr[_internalNameDictionary[Fields.Best_sound_set]];
                    UnsetNull(Fields.Best_sound_set);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Best_sound_set);
            }
            if(HasField(_internalNameDictionary[Fields.Best_background_music], dr))
            {
                if (dr[_internalNameDictionary[Fields.Best_background_music]] == System.DBNull.Value) {
                    SetNull(Fields.Best_background_music);
                }
                else {
                    Best_background_music = (Int64)dr[_internalNameDictionary[Fields.Best_background_music]];
                    UnsetNull(Fields.Best_background_music);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Best_background_music);
            }
            if(HasField(_internalNameDictionary[Fields.Chroma_required], dr))
            {
                if (dr[_internalNameDictionary[Fields.Chroma_required]] == System.DBNull.Value) {
                    SetNull(Fields.Chroma_required);
                }
                else {
                    Chroma_required = (Int64)dr[_internalNameDictionary[Fields.Chroma_required]];
                    UnsetNull(Fields.Chroma_required);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Chroma_required);
            }
            if(HasField(_internalNameDictionary[Fields.Requires_channel_item], dr))
            {
                if (dr[_internalNameDictionary[Fields.Requires_channel_item]] == System.DBNull.Value) {
                    SetNull(Fields.Requires_channel_item);
                }
                else {
                    Requires_channel_item = (Int64)dr[_internalNameDictionary[Fields.Requires_channel_item]];
                    UnsetNull(Fields.Requires_channel_item);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Requires_channel_item);
            }
            if(HasField(_internalNameDictionary[Fields.Script], dr))
            {
                if (dr[_internalNameDictionary[Fields.Script]] == System.DBNull.Value) {
                    SetNull(Fields.Script);
                }
                else {
                    Script = (Int64)dr[_internalNameDictionary[Fields.Script]];
                    UnsetNull(Fields.Script);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Script);
            }
            if(HasField(_internalNameDictionary[Fields.Acting], dr))
            {
                if (dr[_internalNameDictionary[Fields.Acting]] == System.DBNull.Value) {
                    SetNull(Fields.Acting);
                }
                else {
                    Acting = (Int64)dr[_internalNameDictionary[Fields.Acting]];
                    UnsetNull(Fields.Acting);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Acting);
            }
            if(HasField(_internalNameDictionary[Fields.Audio], dr))
            {
                if (dr[_internalNameDictionary[Fields.Audio]] == System.DBNull.Value) {
                    SetNull(Fields.Audio);
                }
                else {
                    Audio = (Int64)dr[_internalNameDictionary[Fields.Audio]];
                    UnsetNull(Fields.Audio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Audio);
            }
            if(HasField(_internalNameDictionary[Fields.Video], dr))
            {
                if (dr[_internalNameDictionary[Fields.Video]] == System.DBNull.Value) {
                    SetNull(Fields.Video);
                }
                else {
                    this.Video = (Int64)dr[_internalNameDictionary[Fields.Video]];
                    UnsetNull(Fields.Video);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Video);
            }

            // Taken after every column has been assigned, so the snapshot reflects the row as
            // loaded.
            if (_concurrency != ConcurrencyOptions.Ignore) {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
        
        /// <summary>
        /// Case-sensitive linear search over the reader's column names; Get needs it because a
        /// partial SELECT returns only some columns, and GetOrdinal on a missing name throws.
        /// </summary>
        protected bool HasField(String fieldName, SqliteDataReader reader) {
            for (int i = 0; i < reader.FieldCount; i++)
                if (reader.GetName(i) == fieldName)
                    return true;
            return false;
        }
        
        /// <summary>
        /// Checks the schema of the row's table, so a column counts as present even when this row
        /// holds DBNull in it.
        /// </summary>
        protected bool HasField(String fieldName, DataRow row) {
            return row.Table.Columns.Contains(fieldName);
        }
        
        /// <summary>
        /// Builds a SELECT for one id, reads the row through the setters, then clears the dirty
        /// flag and records a snapshot when concurrency is enabled. A null or empty list selects
        /// every column with *.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // [id] always comes first in the select list because the read loop reads the key
            // column unconditionally.
            StringBuilder sb = new StringBuilder("[id],");

            if (fields != null && fields.Count > 0) {
                foreach (Fields field in fields)
                    sb.Append("[" + _internalNameDictionary[field] + "],");

                // Drops the trailing comma. Example: a list of Name and Script with id 5 gives
                // SELECT [id],[name],[script] FROM [video_type] WHERE id=5.
                sb = sb.Remove(sb.Length-1,1);
            }
            else
                sb = new StringBuilder("*");

            String sQLCommand = "SELECT " + sb.ToString() + " FROM [video_type] WHERE id=" + id;

            // The connection comes from SingletonConnection and is not disposed here; only the
            // command is disposed by the using block.
            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand()) {
                command.CommandType = CommandType.Text;
                command.CommandText = sQLCommand;
                command.Connection = connection;
                try {
                    using (SqliteDataReader results = command.ExecuteReader()) {
                        // This throw is inside the try, so callers receive a plain Exception
                        // carrying the SQL text, with the RowNotFoundException as its inner
                        // exception.
                        if (!results.HasRows)
                            throw new RowNotFoundException("video_type: Could not find row with id of " + id);

                        // Each column is read only when it is in the result and not DBNull,
                        // otherwise it is marked null; in a partial load this leaves every
                        // unselected column null.
                        while (results.Read()) {
                            // The key is unboxed directly as a long, so the provider must return
                            // it as Int64.
                            Id = (long)results[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // GetOrdinal is reached only after HasField has found the column,
                            // because || short-circuits.
                            if (!HasField("name", results) || results.IsDBNull(results.GetOrdinal("name"))) {
                                SetNull(Fields.Name);
                            }
                            else {
                                Name = (String)results["name"];
                                UnsetNull(Fields.Name);
                            }
                            if (!HasField("channel_type", results) || results.IsDBNull(results.GetOrdinal("channel_type"))) {
                                SetNull(Fields.Channel_type);
                            }
                            else {
                                Channel_type = (long)results["channel_type"];
                                UnsetNull(Fields.Channel_type);
                            }
                            if (!HasField("max_videos_per_item", results) || results.IsDBNull(results.GetOrdinal("max_videos_per_item"))) {
                                SetNull(Fields.Max_videos_per_item);
                            }
                            else {
                                Max_videos_per_item = (long)results["max_videos_per_item"];
                                UnsetNull(Fields.Max_videos_per_item);
                            }
                            if (!HasField("best_sound_set", results) || results.IsDBNull(results.GetOrdinal("best_sound_set"))) {
                                SetNull(Fields.Best_sound_set);
                            }
                            else {
                                Best_sound_set = (long)results["best_sound_set"];
                                UnsetNull(Fields.Best_sound_set);
                            }
                            if (!HasField("best_background_music", results) || results.IsDBNull(results.GetOrdinal("best_background_music"))) {
                                SetNull(Fields.Best_background_music);
                            }
                            else {
                                Best_background_music = (long)results["best_background_music"];
                                UnsetNull(Fields.Best_background_music);
                            }
                            if (!HasField("chroma_required", results) || results.IsDBNull(results.GetOrdinal("chroma_required"))) {
                                SetNull(Fields.Chroma_required);
                            }
                            else {
                                Chroma_required = (long)results["chroma_required"];
                                UnsetNull(Fields.Chroma_required);
                            }
                            if (!HasField("requires_channel_item", results) || results.IsDBNull(results.GetOrdinal("requires_channel_item"))) {
                                SetNull(Fields.Requires_channel_item);
                            }
                            else {
                                Requires_channel_item = (long)results["requires_channel_item"];
                                UnsetNull(Fields.Requires_channel_item);
                            }
                            if (!HasField("script", results) || results.IsDBNull(results.GetOrdinal("script"))) {
                                SetNull(Fields.Script);
                            }
                            else {
                                Script = (long)results["script"];
                                UnsetNull(Fields.Script);
                            }
                            if (!HasField("acting", results) || results.IsDBNull(results.GetOrdinal("acting"))) {
                                SetNull(Fields.Acting);
                            }
                            else {
                                Acting = (long)results["acting"];
                                UnsetNull(Fields.Acting);
                            }
                            if (!HasField("audio", results) || results.IsDBNull(results.GetOrdinal("audio"))) {
                                SetNull(Fields.Audio);
                            }
                            else {
                                Audio = (long)results["audio"];
                                UnsetNull(Fields.Audio);
                            }
                            if (!HasField("video", results) || results.IsDBNull(results.GetOrdinal("video"))) {
                                SetNull(Fields.Video);
                            }
                            else {
                                this.Video = (long)results["video"];
                                UnsetNull(Fields.Video);
                            }

                        }
                        // The setters set _isDirty during the read, so it is cleared once all
                        // columns have been assigned.
                        _isDirty = false;
                        // Snapshot of the freshly read values, which a later UPDATE compares
                        // against.
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex) {
                    // Every failure, including the not-found case above, is rethrown as a plain
                    // Exception with the SQL text and the original as InnerException.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full-row load; passing null makes Get select every column.
        /// </summary>
        private void Get(long id) {
            Get(id, null);
        }
        
        /// <summary>
        /// Private: only the setters and loaders clear a null mark, and always while assigning a
        /// value.
        /// </summary>
        private void UnsetNull(Fields field) {
            _nullDictionary[field] = false;
        }
        
        /// <summary>
        /// Lets callers write NULL to a column; it marks the object dirty so Save does not skip it,
        /// and it leaves the field's value unchanged.
        /// </summary>
        public void SetNull(Fields field) {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        
        /// <summary>
        /// Save reads this mark to choose between DBNull and the field's value for each parameter.
        /// </summary>
        public bool IsNull(Fields field) {
            return _nullDictionary[field];
        }
        
        /// <summary>
        /// Marks every column except Id null and aligns the reference key with _id; the field
        /// values are not cleared, and a later insert writes NULL for each column not assigned
        /// again.
        /// </summary>
        private void ResetToDefault() {
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Channel_type] = true;
            _nullDictionary[Fields.Max_videos_per_item] = true;
            _nullDictionary[Fields.Best_sound_set] = true;
            _nullDictionary[Fields.Best_background_music] = true;
            _nullDictionary[Fields.Chroma_required] = true;
            _nullDictionary[Fields.Requires_channel_item] = true;
            _nullDictionary[Fields.Script] = true;
            _nullDictionary[Fields.Acting] = true;
            _nullDictionary[Fields.Audio] = true;
            _nullDictionary[Fields.Video] = true;

            _oldPrimaryKeyValue = _id;

        }

        /// <summary>
        /// Deletes by the current _id, not _oldPrimaryKeyValue, then makes the object unsaved
        /// again: _isUpdate false turns the next Save into an INSERT, and _isDirty false makes that
        /// Save do nothing until a property is set.
        /// </summary>
        public void Delete() {
            String sql = "DELETE FROM [video_type] WHERE [id]=" + _id;

            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand command = new SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            // Runs only when the DELETE did not throw; a failed delete leaves the object's state
            // as it was.
            ResetToDefault();

            _isDirty = false;
            _isUpdate = false;
        }
        /// <summary>
        /// Plain Save refuses read-only objects; see Save(bool).
        /// </summary>
        public void Save() {
            Save(false);
        }
        
        /// <summary>
        /// Does nothing when not dirty, and read-only objects need forceSave. New objects are
        /// inserted and take the id SQLite assigns; stored ones are updated by their reference key,
        /// after the concurrency check when it is enabled.
        /// </summary>
        public void Save(bool forceSave) {
            if (!_isDirty)
                return;
                
            // forceSave lifts only this check; both statements still write every column, so after
            // a partial load the columns never loaded, which are marked null, are written as NULL.
            if (_isReadOnly && !forceSave) {
                throw new DAO.ReadOnlyException("video_type is in a read-only state because only partial fields have been loaded!");
            }

            if (!_isUpdate) {
                SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand()) {
                try {
                    // Setup for an insert query that will return the last inserted primary key value
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    // Both statements run in one command; ExecuteScalar returns the value of the
                    // trailing SELECT, the rowid SQLite assigned to the inserted row.
                    command.CommandText = "INSERT INTO [video_type] ([acting],[audio],[best_background_music],[best_sound_set],[channel_type],[chroma_required],[max_videos_per_item],[name],[requires_channel_item],[script],[video]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11); SELECT last_insert_rowid();";

                    // Parameter order follows the alphabetical column list, @val1 for acting
                    // through @val11 for video; a column marked null is bound as DBNull whatever
                    // its field holds.
                    command.Parameters.Add(IsNull(Fields.Acting)              ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = (object)_acting }              );
                    command.Parameters.Add(IsNull(Fields.Audio)               ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = (object)_audio }               );
                    command.Parameters.Add(IsNull(Fields.Best_background_music) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = (object)_best_background_music } );
                    command.Parameters.Add(IsNull(Fields.Best_sound_set)      ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = (object)_best_sound_set }      );
                    command.Parameters.Add(IsNull(Fields.Channel_type)        ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = (object)_channel_type }        );
                    command.Parameters.Add(IsNull(Fields.Chroma_required)     ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = (object)_chroma_required }     );
                    command.Parameters.Add(IsNull(Fields.Max_videos_per_item) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = (object)_max_videos_per_item } );
                    // name is the only String parameter; every other column is bound as Int64.
                    command.Parameters.Add(IsNull(Fields.Name)                ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = (object)_name }                );
                    command.Parameters.Add(IsNull(Fields.Requires_channel_item) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = (object)_requires_channel_item } );
                    command.Parameters.Add(IsNull(Fields.Script)              ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = (object)_script }               );
                    command.Parameters.Add(IsNull(Fields.Video)               ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = (object)_video }                );

                    Object newID = command.ExecuteScalar();
                    // The cast expects the provider to return the rowid as a long; the new key
                    // also becomes the reference key for later updates.
                    _id = (long)newID;
                    _oldPrimaryKeyValue = _id;
                    // From here on the object counts as stored, so the next Save updates this row.
                    _isUpdate = true;
                    _isDirty = false;

                    if (_concurrency != ConcurrencyOptions.Ignore) {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception ex) {
                    // An exception whose message contains "is full" goes to
                    // SqliteDatabase.HandleDiskFullException instead of being rethrown here; the
                    // cast requires it to be a SqliteException. In either branch the lines after
                    // ExecuteScalar did not run, so _isUpdate and _isDirty are unchanged.
                    if (ex.Message.Contains("is full")) {
                        SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                    }
                    else {
                        throw new Exception("SQL: " + command.CommandText, ex);
                    }
                }
                }
            }
            else {
                SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand()) {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    // The WHERE clause uses @val12, bound below to _oldPrimaryKeyValue; id is not
                    // among the SET columns.
                    command.CommandText = "UPDATE [video_type] SET [acting]=@val1,[audio]=@val2,[best_background_music]=@val3,[best_sound_set]=@val4,[channel_type]=@val5,[chroma_required]=@val6,[max_videos_per_item]=@val7,[name]=@val8,[requires_channel_item]=@val9,[script]=@val10,[video]=@val11 WHERE id=@val12";

                    command.Parameters.Add(IsNull(Fields.Acting)              ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = (object)_acting }              );
                    command.Parameters.Add(IsNull(Fields.Audio)               ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = (object)_audio }               );
                    command.Parameters.Add(IsNull(Fields.Best_background_music) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = (object)_best_background_music } );
                    command.Parameters.Add(IsNull(Fields.Best_sound_set)      ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = (object)_best_sound_set }      );
                    command.Parameters.Add(IsNull(Fields.Channel_type)        ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = (object)_channel_type }        );
                    command.Parameters.Add(IsNull(Fields.Chroma_required)     ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = (object)_chroma_required }     );
                    command.Parameters.Add(IsNull(Fields.Max_videos_per_item) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = (object)_max_videos_per_item } );
                    command.Parameters.Add(IsNull(Fields.Name)                ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = (object)_name }                );
                    command.Parameters.Add(IsNull(Fields.Requires_channel_item) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = (object)_requires_channel_item } );
                    command.Parameters.Add(IsNull(Fields.Script)              ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = (object)_script }               );
                    command.Parameters.Add(IsNull(Fields.Video)               ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = (object)_video }                );

                    // AddWithValue infers the parameter type from the long value.
                    command.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);
                
                    // Checked before executing, so nothing is written when the stored row no
                    // longer matches the snapshot. This throw is outside the try, so
                    // OutOfSyncException reaches the caller unwrapped.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
                        throw new OutOfSyncException("video_type: Row is out of sync with database! Changes not written to database!");
                    }
                    
                    try {
                        command.ExecuteNonQuery();
                        // After success the current key becomes the reference key and a new
                        // snapshot replaces the old one, so the next check compares against what
                        // was just written.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex) {
                        // Same handling as the insert branch; the state updates above are skipped
                        // when the statement fails.
                        if (ex.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else {
                            throw new Exception("SQL: " + command.CommandText, ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every row and column of the table; each row carries all twelve columns, so Fill on it
        /// leaves the object writable.
        /// </summary>
        internal static DataTable GetAll() {
            return GetBySqlStatement("SELECT * FROM [video_type]");
        }

        internal static DataTable GetBySqlStatement(String sql, params System.Object[] sqlParams) {
            int counter = 0;
            int countParams = 1;

            Dictionary<String, String> parameters = new Dictionary<String, String>();

            foreach (Object sqlParam in sqlParams) {
                if (sqlParam is String) {
                    // The quoted form is replaced first so that '{0}' loses its quotes; otherwise
                    // '@val1' would stay in the SQL as a literal string.
                    sql = sql.Replace("\'{" + counter + "}\'", "@val" + countParams);
                    sql = sql.Replace("{" + counter + "}", "@val" + countParams);

                    // countParams grows only for strings, so each key is new and Add cannot meet a
                    // duplicate.
                    parameters.Add("@val" + countParams, (String)sqlParam);
                    countParams++;
                }
                else {
                    // Invariant formatting keeps a decimal point whatever the current culture,
                    // e.g. 2.5 stays 2.5.
                    sql = sql.Replace("{" + counter + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
                }

                counter++;
            }

            // Static, so the connection string is read directly rather than from an instance
            // field.
            SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (KeyValuePair<String, String> parameter in parameters) {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }

                try {
                    using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter()) {
                        using (DataSet dataSet = new DataSet()) {
                            dataAdapter.SelectCommand = command;
                            dataAdapter.Fill(dataSet);
                            // Returns the first result table; when the statement yields none,
                            // control falls through to return null.
                            if (dataSet.Tables.Count > 0) {
                                return dataSet.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    // Wrapped with the final SQL text, as it stands after placeholder replacement.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }

            // Reached only when the adapter produced no table.
            return null;
        }

        /// <summary>
        /// Concatenates the byte forms of id, name and the ten long columns in that fixed order;
        /// IsDataEqual depends on both sides being built by this same method. Each long gives 8
        /// bytes, and name gives a length prefix plus its UTF-8 bytes, or nothing when null. Null
        /// marks are not included, so a NULL column and a stored 0 give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Video_type cls) {
        
            byte[] _idBytes = ObjectToByteArray(cls.Id);
            byte[] _nameBytes = ObjectToByteArray(cls.Name);
            byte[] _channel_typeBytes = ObjectToByteArray(cls.Channel_type);
            byte[] _max_videos_per_itemBytes = ObjectToByteArray(cls.Max_videos_per_item);
            byte[] _best_sound_setBytes = ObjectToByteArray(cls.Best_sound_set);
            byte[] _best_background_musicBytes = ObjectToByteArray(cls.Best_background_music);
            byte[] _chroma_requiredBytes = ObjectToByteArray(cls.Chroma_required);
            byte[] _requires_channel_itemBytes = ObjectToByteArray(cls.Requires_channel_item);
            byte[] _scriptBytes = ObjectToByteArray(cls.Script);
            byte[] _actingBytes = ObjectToByteArray(cls.Acting);
            byte[] _audioBytes = ObjectToByteArray(cls.Audio);
            byte[] _videoBytes = ObjectToByteArray(cls.Video);

            // Example: name "abc" gives 1 prefix byte plus 3, so the total is 11 × 8 + 4 = 92
            // bytes; a null name gives 88.
            byte[] Combined = new byte[_idBytes.Length 
                                       + _nameBytes.Length 
                                       + _channel_typeBytes.Length 
                                       + _max_videos_per_itemBytes.Length 
                                       + _best_sound_setBytes.Length 
                                       + _best_background_musicBytes.Length 
                                       + _chroma_requiredBytes.Length 
                                       + _requires_channel_itemBytes.Length 
                                       + _scriptBytes.Length 
                                       + _actingBytes.Length 
                                       + _audioBytes.Length 
                                       + _videoBytes.Length 
                                       ];

            // Each block starts where the earlier ones end; every offset is the running sum of the
            // lengths copied before it.
            System.Buffer.BlockCopy(_idBytes, 0, Combined, 0, _idBytes.Length);
            System.Buffer.BlockCopy(_nameBytes, 0, Combined, 0 + _idBytes.Length, _nameBytes.Length);
            System.Buffer.BlockCopy(_channel_typeBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length, _channel_typeBytes.Length);
            System.Buffer.BlockCopy(_max_videos_per_itemBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length, _max_videos_per_itemBytes.Length);
            System.Buffer.BlockCopy(_best_sound_setBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length, _best_sound_setBytes.Length);
            System.Buffer.BlockCopy(_best_background_musicBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length, _best_background_musicBytes.Length);
            System.Buffer.BlockCopy(_chroma_requiredBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length, _chroma_requiredBytes.Length);
            System.Buffer.BlockCopy(_requires_channel_itemBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length + _chroma_requiredBytes.Length, _requires_channel_itemBytes.Length);
            System.Buffer.BlockCopy(_scriptBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length + _chroma_requiredBytes.Length + _requires_channel_itemBytes.Length, _scriptBytes.Length);
            System.Buffer.BlockCopy(_actingBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length + _chroma_requiredBytes.Length + _requires_channel_itemBytes.Length + _scriptBytes.Length, _actingBytes.Length);
            System.Buffer.BlockCopy(_audioBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length + _chroma_requiredBytes.Length + _requires_channel_itemBytes.Length + _scriptBytes.Length + _actingBytes.Length, _audioBytes.Length);
            System.Buffer.BlockCopy(_videoBytes, 0, Combined, 0 + _idBytes.Length + _nameBytes.Length + _channel_typeBytes.Length + _max_videos_per_itemBytes.Length + _best_sound_setBytes.Length + _best_background_musicBytes.Length + _chroma_requiredBytes.Length + _requires_channel_itemBytes.Length + _scriptBytes.Length + _actingBytes.Length + _audioBytes.Length, _videoBytes.Length);

            return Combined;
        }

        /// <summary>
        /// Builds a DAO.Video_type from the current Id, not the reference key, and compares its
        /// bytes with the stored snapshot. A length difference returns false at once; otherwise the
        /// bytes are compared one by one and the first mismatch returns false.
        /// </summary>
        protected bool IsDataEqual() {

            DAO.Video_type database = new DAO.Video_type(Id);

            // Set by a load or save when the mode is not Ignore; Save calls this method only under
            // that mode.
            byte[] Original = _concurrencyArray;
            byte[] Current = GetSerializedObject(database);
            
            if (Original.Length != Current.Length) {
                return false;
            }

            for (int i = 0; i < Original.Length; i++) {
                if (Original[i] != Current[i])
                    return false;
            }

            return true;
        }

		/// <summary>
		/// Writes a long as 8 bytes in BinaryWriter's little-endian form, and anything else through
		/// ToString and BinaryWriter.Write(string), which prefixes the UTF-8 byte count as a 7-bit
		/// encoded length. Null yields an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) {
			if(obj == null)
				return new byte[0];
			   
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms)) {
                if (obj is long)
                    writer.Write((long)obj);
                else
                    writer.Write(obj.ToString());
                // Flushed before ToArray so that every written byte is in the stream.
                writer.Flush();
                return ms.ToArray();
            }
        }
        
    }

}
