/*
 * Maps one row of the SQLite video_comment table to an object that holds one backing field and one
 * null flag per column. Constructors either start a blank row for insertion or load an existing
 * one, by id (all columns or a chosen subset) through Get, or from a DataRow through Fill.
 * Property setters and SetNull mark the object dirty. Save then inserts or updates depending on
 * _isUpdate, sending DBNull for every flagged field, and Delete removes the row by id. With a
 * concurrency option other than Ignore, each load and save keeps a byte snapshot that an update
 * first checks through IsDataEqual, while the static GetAll and GetBySqlStatement return plain
 * DataTables.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Collections.Generic;
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Video_comment.Fields;
using ConcurrencyOptions = DAO.Video_comment.ConcurrencyOptions;

namespace DAOData
{
    // This object is representative of a row stored in the Video_comment table.
    // This is an Abstract class which means this class must be inherited by
    // a another class which completes the implementation; this is done to preserve
    // the re-generatable nature of this class.
    [Serializable()]
    public abstract class Video_comment
    {
        // base abstract properties
        protected const string LayerGenTableName = "video_comment";
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        private const string LayerGenFieldNames = "[comment],[extra_info],[id_savegame],[id_user],[id_video],[is_interest],[karma],[param1],[param2],[param3]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
        /// <summary>
        /// Key column name; Get reads the key through it and both name dictionaries map Fields.Id
        /// to it, so it has to match the column the SQL in Get, Delete and Save filters on.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        
        #region members
        // members represent a database row
        private long _id;
        /// <summary>
        /// Nullable text columns: assigning null through a setter also raises the matching null
        /// flag.
        /// </summary>
        private string _comment;
        private string _param1;
        private string _param2;
        private string _param3;
        /// <summary>
        /// Integer columns: a long cannot hold null, so their null state lives only in
        /// _nullDictionary and the backing value stays whatever it was, 0 on a new object.
        /// </summary>
        private long _id_user;
        private long _id_savegame;
        private long _id_video;
        private long _karma;
        private long _is_interest;
        private string _extra_info;


        // class members
        private bool _isDirty;

        /// <summary>
        /// Copied from ConnectionString in every constructor and used by every instance query; the
        /// static GetBySqlStatement has no instance and asks Universal itself.
        /// </summary>
        private readonly string _connectionString;

        // these members are internal state for this class and are not represented in a database structure
        protected bool _isUpdate;
        /// <summary>
        /// Set when a non-empty field list is requested or when Fill finds a column missing from
        /// its DataRow; Save then refuses to write unless forceSave is true, because unloaded
        /// fields stay flagged null and would be written as DBNull.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken only when concurrency is not Ignore, after
        /// each load and each successful save; IsDataEqual compares against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed for the life of the instance; every snapshot and comparison step checks it against
        /// Ignore.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// One flag per column, true meaning the column is treated as NULL; Save sends DBNull for a
        /// flagged field whatever its backing value holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name, used to look up DataRow columns in Fill and
        /// to build the SELECT column list in Get.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row this object was loaded or saved as; the UPDATE's WHERE clause uses it
        /// rather than the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Instance initializer: runs before any constructor body, so each new object fetches the
        /// connection string from Universal once.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion

        #region constructors
        /// <summary>
        /// Blank object for a new row: _isUpdate is false, so the first Save inserts, and every
        /// null flag starts true, so only fields assigned before Save get values. Setting only
        /// Comment and Karma inserts DBNull into the other eight columns; assigning nothing leaves
        /// _isDirty false and Save does nothing.
        /// </summary>
        protected Video_comment()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            
            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            
            // _id is still 0 here, so the remembered key stays 0 until an insert assigns the
            // generated id.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with this id; _isUpdate is true so Save issues an UPDATE,
        /// and a missing row surfaces as an exception from Get.
        /// </summary>
        protected Video_comment(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            
            // Get's setters mark the object dirty, but Get clears _isDirty before returning, so a
            // freshly loaded object does not write on Save.
            Get(id);

            // Taken after Get so it holds the key actually read from the table.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns; a non-empty list makes the object read-only because
        /// unlisted fields stay flagged null.
        /// </summary>
        protected Video_comment(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A null or empty list loads all columns through "*" in Get, so only a non-empty list
            // locks saving.
            _isReadOnly = (fields != null) && (fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            Get(id, fields);
            
            _oldPrimaryKeyValue = _id;
        }

        // this constructor gets called to create a new instance based on the values in DataRow
        // it does not hit the database because it is assumed fresh data is in the DataRow
        protected Video_comment(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            // Treated as an existing row, so Save updates using the id read from the DataRow.
            _isUpdate = true;
            // Cleared here, but Fill sets it again if the DataRow lacks any mapped column.
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            // Fill assigns through the setters, which leave _isDirty true; the next line clears it
            // so an unchanged row is not written back.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Blank object like the parameterless constructor but with the given concurrency option;
        /// its first snapshot is taken when Save inserts the row.
        /// </summary>
        protected Video_comment(ConcurrencyOptions concurrency )
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Like the id-only constructor with concurrency: Get takes the snapshot right after
        /// loading, so a later Save has something to compare.
        /// </summary>
        protected Video_comment(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            
            Get(id);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency option; read-only whenever the list is non-empty, as
        /// with the two-argument form.
        /// </summary>
        protected Video_comment(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null) && (fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            Get(id, fields);
            
            _oldPrimaryKeyValue = _id;
        }

        // this constructor gets called to create a new instance based on the values in DataRow
        // it does not hit the database because it is assumed fresh data is in the DataRow
        protected Video_comment(DataRow dr, ConcurrencyOptions concurrency)
        {
            // DataRow form with concurrency: Fill takes the snapshot itself once all columns are
            // copied.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> { { Fields.Id, true }, { Fields.Comment, true }, { Fields.Param1, true }, { Fields.Param2, true }, { Fields.Param3, true }, { Fields.Id_user, true }, { Fields.Id_savegame, true }, { Fields.Id_video, true }, { Fields.Karma, true }, { Fields.Is_interest, true }, { Fields.Extra_info, true } };
            _internalNameDictionary = new Dictionary<Fields, string> { { Fields.Id, LayerGenPrimaryKey }, { Fields.Comment, "comment" }, { Fields.Param1, "param1" }, { Fields.Param2, "param2" }, { Fields.Param3, "param3" }, { Fields.Id_user, "id_user" }, { Fields.Id_savegame, "id_savegame" }, { Fields.Id_video, "id_video" }, { Fields.Karma, "karma" }, { Fields.Is_interest, "is_interest" }, { Fields.Extra_info, "extra_info" } };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        
        #endregion

        #region public properties

        /// <summary>
        /// Key column; the setter is protected so outside code cannot change it, and Save never
        /// writes it, since the UPDATE locates the row by _oldPrimaryKeyValue and sets no [id].
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Every setter marks the object dirty even when the value is unchanged, so reassigning the
        /// same text still causes a write on Save. A null value raises the Comment flag, a non-null
        /// one clears it.
        /// </summary>
        public virtual string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Comment);
                else UnsetNull(Fields.Comment);
            }
        }

        /// <summary>
        /// Same pattern as Comment: null maps to the Param1 null flag.
        /// </summary>
        public virtual string Param1
        {
            get { return _param1; }
            set
            {
                _param1 = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Param1);
                else UnsetNull(Fields.Param1);
            }
        }

        /// <summary>
        /// Same pattern as Comment for Param2.
        /// </summary>
        public virtual string Param2
        {
            get { return _param2; }
            set
            {
                _param2 = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Param2);
                else UnsetNull(Fields.Param2);
            }
        }

        /// <summary>
        /// Same pattern as Comment for Param3.
        /// </summary>
        public virtual string Param3
        {
            get { return _param3; }
            set
            {
                _param3 = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Param3);
                else UnsetNull(Fields.Param3);
            }
        }

        /// <summary>
        /// A long setter can only clear the null flag; to store NULL in id_user a caller calls
        /// SetNull(Fields.Id_user) after any assignment, since a later assignment would clear it
        /// again.
        /// </summary>
        public virtual long Id_user
        {
            get { return _id_user; }
            set
            {
                _id_user = value;
                _isDirty = true;
                UnsetNull(Fields.Id_user);
            }
        }

        /// <summary>
        /// Same rule as Id_user: assigning always clears the flag, only SetNull restores it.
        /// </summary>
        public virtual long Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }

        /// <summary>
        /// Same rule as Id_user for id_video.
        /// </summary>
        public virtual long Id_video
        {
            get { return _id_video; }
            set
            {
                _id_video = value;
                _isDirty = true;
                UnsetNull(Fields.Id_video);
            }
        }

        /// <summary>
        /// Any long is accepted, negative included; nothing here limits the range.
        /// </summary>
        public virtual long Karma
        {
            get { return _karma; }
            set
            {
                _karma = value;
                _isDirty = true;
                UnsetNull(Fields.Karma);
            }
        }

        /// <summary>
        /// Stored and saved as an Int64 rather than a bool, so values other than 0 and 1 pass
        /// through unchanged.
        /// </summary>
        public virtual long Is_interest
        {
            get { return _is_interest; }
            set
            {
                _is_interest = value;
                _isDirty = true;
                UnsetNull(Fields.Is_interest);
            }
        }

        /// <summary>
        /// Same null handling as Comment for extra_info.
        /// </summary>
        public virtual string Extra_info
        {
            get { return _extra_info; }
            set
            {
                _extra_info = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Extra_info);
                else UnsetNull(Fields.Extra_info);
            }
        }
        #endregion

        #region public methods - core
        // this method fills this instance with the values in the datarow
        protected void Fill(DataRow dr)
        {
            // load data fields
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                // DBNull only raises the flag; the backing field keeps its earlier value, which
                // Save ignores while the flag is set.
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    // Unboxing with (long) requires the DataRow to hold an Int64; a column of
                    // another boxed type throws InvalidCastException here.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    // The Id setter does not touch the null flag, so it is cleared explicitly; for
                    // the other fields the UnsetNull after a setter repeats what the setter
                    // already did.
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A column missing from the DataRow marks the whole object read-only, so a row
                // from a narrower SELECT, such as one returning only id and comment, cannot be
                // saved without forceSave.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Comment], dr))
            {
                if (dr[_internalNameDictionary[Fields.Comment]] == DBNull.Value)
                    SetNull(Fields.Comment);
                else
                {
                    // The (string) cast requires text in the column; the setter then clears the
                    // Comment flag.
                    Comment = (string)dr[_internalNameDictionary[Fields.Comment]];
                    UnsetNull(Fields.Comment);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Comment);
            }
            if (HasField(_internalNameDictionary[Fields.Param1], dr))
            {
                if (dr[_internalNameDictionary[Fields.Param1]] == DBNull.Value)
                    SetNull(Fields.Param1);
                else
                {
                    Param1 = (string)dr[_internalNameDictionary[Fields.Param1]];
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
                if (dr[_internalNameDictionary[Fields.Param2]] == DBNull.Value)
                    SetNull(Fields.Param2);
                else
                {
                    Param2 = (string)dr[_internalNameDictionary[Fields.Param2]];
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
                if (dr[_internalNameDictionary[Fields.Param3]] == DBNull.Value)
                    SetNull(Fields.Param3);
                else
                {
                    Param3 = (string)dr[_internalNameDictionary[Fields.Param3]];
                    UnsetNull(Fields.Param3);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Param3);
            }
            if (HasField(_internalNameDictionary[Fields.Id_user], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_user]] == DBNull.Value)
                    SetNull(Fields.Id_user);
                else
                {
                    // Same Int64 unboxing requirement as Id; the setter clears the flag, the next
                    // line repeats it.
                    Id_user = (long)dr[_internalNameDictionary[Fields.Id_user]];
                    UnsetNull(Fields.Id_user);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_user);
            }
            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
                    SetNull(Fields.Id_savegame);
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
            if (HasField(_internalNameDictionary[Fields.Id_video], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_video]] == DBNull.Value)
                    SetNull(Fields.Id_video);
                else
                {
                    Id_video = (long)dr[_internalNameDictionary[Fields.Id_video]];
                    UnsetNull(Fields.Id_video);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_video);
            }
            if (HasField(_internalNameDictionary[Fields.Karma], dr))
            {
                if (dr[_internalNameDictionary[Fields.Karma]] == DBNull.Value)
                    SetNull(Fields.Karma);
                else
                {
                    Karma = (long)dr[_internalNameDictionary[Fields.Karma]];
                    UnsetNull(Fields.Karma);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Karma);
            }
            if (HasField(_internalNameDictionary[Fields.Is_interest], dr))
            {
                if (dr[_internalNameDictionary[Fields.Is_interest]] == DBNull.Value)
                    SetNull(Fields.Is_interest);
                else
                {
                    Is_interest = (long)dr[_internalNameDictionary[Fields.Is_interest]];
                    UnsetNull(Fields.Is_interest);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Is_interest);
            }
            if (HasField(_internalNameDictionary[Fields.Extra_info], dr))
            {
                if (dr[_internalNameDictionary[Fields.Extra_info]] == DBNull.Value)
                    SetNull(Fields.Extra_info);
                else
                {
                    Extra_info = (string)dr[_internalNameDictionary[Fields.Extra_info]];
                    UnsetNull(Fields.Extra_info);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extra_info);
            }

            // serialize reference object if concurrency is on
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        // helper function to check for existence of a column in a SqliteDataReader object
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // Linear scan over the reader's columns with an exact, case-sensitive string
            // comparison, repeated for each field Get checks.
            for (int i = 0; i < reader.FieldCount; ++i)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            // False lets Get treat a column left out of a partial SELECT as null instead of
            // calling GetOrdinal on it.
            return false;
        }
        /// <summary>
        /// DataRow version used by Fill: asks the row's table whether the column exists.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds a SELECT for one id listing only the requested columns plus [id], copies the row
        /// through the setters, then clears the dirty flag and, with concurrency on, stores the
        /// snapshot. For example, fields [Comment, Karma] and id 7 give SELECT
        /// [id],[comment],[karma] FROM [video_comment] WHERE id=7.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // [id] always leads a partial list because the loop below reads the key by name for
            // every row.
            string fieldList = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty list selects every column.
                fieldList = "*";
            }
            else
            {
                foreach (Fields f in fields)
                    fieldList += "[" + _internalNameDictionary[f] + "],";
                // Drops the trailing comma the loop leaves, e.g. "[id],[comment]," becomes
                // "[id],[comment]".
                fieldList = fieldList.TrimEnd(new char[] { ',' });
            }

            // setup the sql to get the data
            string sql = "SELECT " + fieldList + " FROM [video_comment] WHERE id=" + id;
            // Only the command is disposed by this method; the connection from
            // SingletonConnection.getConnection is not closed or disposed here.
            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                // object state
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = cnn;

                try
                {
                    // The reader is disposed before the catch runs, whether reading succeeds or
                    // fails.
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so callers receive the RowNotFoundException as
                        // the InnerException of the generic Exception raised in the catch below.
                        if (!reader.HasRows)
                            throw new RowNotFoundException("video_comment: Could not find row with id of " + id);
                        // Each row read overwrites every field, so if several rows matched, the
                        // last one's values would remain.
                        while (reader.Read())
                        {
                            // process primary key
                            Id = (long)reader[LayerGenPrimaryKey];
                            // The Id setter leaves the null flag alone, so it is cleared here.
                            UnsetNull(Fields.Id);
                            // process database columns

                            if (!HasField("comment", reader) || reader.IsDBNull(reader.GetOrdinal("comment")))
                                SetNull(Fields.Comment);
                            else
                            {
                                // Reached only when the column was selected and holds a value; the
                                // HasField test short-circuits so GetOrdinal is not called for an
                                // absent column, where it would throw.
                                Comment = (string)reader["comment"];
                                UnsetNull(Fields.Comment);
                            }

                            // Same absent-or-DBNull test as comment, for param1.
                            if (!HasField("param1", reader) || reader.IsDBNull(reader.GetOrdinal("param1")))
                                SetNull(Fields.Param1);
                            else
                            {
                                Param1 = (string)reader["param1"];
                                UnsetNull(Fields.Param1);
                            }

                            if (!HasField("param2", reader) || reader.IsDBNull(reader.GetOrdinal("param2")))
                                SetNull(Fields.Param2);
                            else
                            {
                                Param2 = (string)reader["param2"];
                                UnsetNull(Fields.Param2);
                            }

                            if (!HasField("param3", reader) || reader.IsDBNull(reader.GetOrdinal("param3")))
                                SetNull(Fields.Param3);
                            else
                            {
                                Param3 = (string)reader["param3"];
                                UnsetNull(Fields.Param3);
                            }

                            if (!HasField("id_user", reader) || reader.IsDBNull(reader.GetOrdinal("id_user")))
                                SetNull(Fields.Id_user);
                            else
                            {
                                // (long) unboxing needs the reader to return Int64 for this
                                // column; any other boxed type throws and the catch below wraps
                                // it.
                                Id_user = (long)reader["id_user"];
                                UnsetNull(Fields.Id_user);
                            }

                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                                SetNull(Fields.Id_savegame);
                            else
                            {
                                Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }

                            if (!HasField("id_video", reader) || reader.IsDBNull(reader.GetOrdinal("id_video")))
                                SetNull(Fields.Id_video);
                            else
                            {
                                Id_video = (long)reader["id_video"];
                                UnsetNull(Fields.Id_video);
                            }

                            if (!HasField("karma", reader) || reader.IsDBNull(reader.GetOrdinal("karma")))
                                SetNull(Fields.Karma);
                            else
                            {
                                Karma = (long)reader["karma"];
                                UnsetNull(Fields.Karma);
                            }

                            if (!HasField("is_interest", reader) || reader.IsDBNull(reader.GetOrdinal("is_interest")))
                                SetNull(Fields.Is_interest);
                            else
                            {
                                // Same Int64 requirement; the value is kept as a long, not
                                // converted to bool.
                                Is_interest = (long)reader["is_interest"];
                                UnsetNull(Fields.Is_interest);
                            }

                            if (!HasField("extra_info", reader) || reader.IsDBNull(reader.GetOrdinal("extra_info")))
                                SetNull(Fields.Extra_info);
                            else
                            {
                                Extra_info = (string)reader["extra_info"];
                                UnsetNull(Fields.Extra_info);
                            }
                        }
                        // The setters above marked the object dirty; clearing it here means Save
                        // right after a load returns without writing.
                        _isDirty = false;
                        // serialize reference object if concurrency is on
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception ex)
                {
                    // Wraps every failure, including the not-found case, keeping the original
                    // exception as InnerException and putting the SQL text in the message.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
        /// <summary>
        /// Full-row load used by the id constructors; a null field list makes Get select "*".
        /// </summary>
        private void Get(long id) // by val
        {
            Get(id, null);
        }
        #endregion

        #region helper methods


        /// <summary>
        /// Clears the flag without touching _isDirty; every setter that calls it has already marked
        /// the object dirty.
        /// </summary>
        private void UnsetNull(DAO.Video_comment.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public way to store NULL, needed for the long columns whose setters cannot express it.
        /// It marks the object dirty, and the backing value stays but is ignored by Save while the
        /// flag is set.
        /// </summary>
        public void SetNull(DAO.Video_comment.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Dictionary lookup; the eleven Fields values entered by the constructors always have an
        /// entry, since no code removes them.
        /// </summary>
        public bool IsNull(DAO.Video_comment.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Called after a delete: flags all ten non-key fields as null so a later Save would send
        /// DBNull for them, while backing values and the Id flag are left as they are.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Video_comment.Fields.Comment] = true;
            _nullDictionary[DAO.Video_comment.Fields.Param1] = true;
            _nullDictionary[DAO.Video_comment.Fields.Param2] = true;
            _nullDictionary[DAO.Video_comment.Fields.Param3] = true;
            _nullDictionary[DAO.Video_comment.Fields.Id_user] = true;
            _nullDictionary[DAO.Video_comment.Fields.Id_savegame] = true;
            _nullDictionary[DAO.Video_comment.Fields.Id_video] = true;
            _nullDictionary[DAO.Video_comment.Fields.Karma] = true;
            _nullDictionary[DAO.Video_comment.Fields.Is_interest] = true;
            _nullDictionary[DAO.Video_comment.Fields.Extra_info] = true;

            // Keeps the remembered key equal to the current id.
            _oldPrimaryKeyValue = _id;
        }

        #endregion

        #region database manipulation methods

        /// <summary>
        /// Removes the row whose key equals the current _id, then switches the object to insert
        /// mode with _isDirty false, so Save does nothing until a field is assigned. Setting Karma
        /// to 3 and saving then inserts a new row with karma 3, NULL in the other nine columns and
        /// a new generated id.
        /// </summary>
        public void Delete()
        {
            // setup the sql statement
            string sql = "DELETE FROM [video_comment] WHERE [id]=" + _id;

            // execute
            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                try
                {
                    cmd.ExecuteNonQuery();
                    // Runs only after ExecuteNonQuery succeeds, so a failed delete leaves the
                    // object's flags and mode unchanged.
                    ResetToDefault();
                    _isDirty = false;
                    _isUpdate = false;
                }
                catch (Exception ex)
                {
                    // The wrapped exception carries the DELETE statement in its message.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }// end using
        } // end delete()

        /// <summary>
        /// Same as Save(false): a read-only object throws instead of writing.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Chooses INSERT when _isUpdate is false and UPDATE otherwise; both paths bind all ten
        /// non-key columns, using DBNull wherever IsNull reports the flag set.
        /// </summary>
        public void Save(bool forceSave)
        {
            // if not dirty then don't waste resources saving
            if (!_isDirty)
                return;

            // if partial fields were loaded then do not allow saving unless explicitly told to ignore this restriction
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("video_comment is in a read-only state because only partial fields have been loaded!");

            // this will run on a blank object
            if (!_isUpdate)
            {
                // Receives the result of last_insert_rowid(), the key SQLite assigned to the
                // inserted row.
                object generatedID;

                SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        // data setup
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Columns are listed alphabetically, not in property order, so @val2 is
                        // extra_info and @val8 is param1; each parameter line below keeps its
                        // number matched to that position.
                        cmd.CommandText = "INSERT INTO [video_comment] ([comment],[extra_info],[id_savegame],[id_user],[id_video],[is_interest],[karma],[param1],[param2],[param3]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
                        // A flagged field sends DBNull even when its backing string is non-null,
                        // for example after SetNull on a field that held text.
                        cmd.Parameters.Add(IsNull(Fields.Comment) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _comment });
                        cmd.Parameters.Add(IsNull(Fields.Extra_info) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _extra_info });
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(Fields.Id_user) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_user });
                        cmd.Parameters.Add(IsNull(Fields.Id_video) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_video });
                        cmd.Parameters.Add(IsNull(Fields.Is_interest) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _is_interest });
                        cmd.Parameters.Add(IsNull(Fields.Karma) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _karma });
                        cmd.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _param1 });
                        cmd.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _param2 });
                        cmd.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _param3 });

                        // insert and get primary key
                        generatedID = cmd.ExecuteScalar();
                        
                        // Unboxing as long relies on the scalar coming back as an Int64.
                        _id = (long)generatedID;
                        _oldPrimaryKeyValue = _id;
                        // From here Save takes the UPDATE path, locating the row by the
                        // _oldPrimaryKeyValue set just above.
                        _isUpdate = true;
                        _isDirty = false;

                        // serialize reference object if concurrency is on
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" goes to
                        // SqliteDatabase.HandleDiskFullException instead of being wrapped. Either
                        // way the lines after ExecuteScalar did not run, so the object stays dirty
                        // and in insert mode and a later Save retries the insert.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                } // end using
            }
            else
            {
                // setup the sql statement
                SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
                // Disposed in the finally block below, so it is released on every exit, including
                // the OutOfSyncException path.
                SqliteCommand cmd = new SqliteCommand();
                 
                try
                {
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // The SET list leaves out [id], so Save never changes the key in the
                        // table; @val11 selects the row by the id this object was loaded or last
                        // saved with.
                        cmd.CommandText = "UPDATE [video_comment] SET [comment]=@val1,[extra_info]=@val2,[id_savegame]=@val3,[id_user]=@val4,[id_video]=@val5,[is_interest]=@val6,[karma]=@val7,[param1]=@val8,[param2]=@val9,[param3]=@val10 WHERE id=@val11";
                        cmd.Parameters.Add(IsNull(Fields.Comment) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _comment });
                        cmd.Parameters.Add(IsNull(Fields.Extra_info) ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _extra_info });
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(Fields.Id_user) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_user });
                        cmd.Parameters.Add(IsNull(Fields.Id_video) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_video });
                        cmd.Parameters.Add(IsNull(Fields.Is_interest) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _is_interest });
                        cmd.Parameters.Add(IsNull(Fields.Karma) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _karma });
                        cmd.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _param1 });
                        cmd.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _param2 });
                        cmd.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _param3 });
                        // AddWithValue infers the parameter type from the long value.
                        cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

                        // Checked before executing: with concurrency on, any difference between
                        // the row and the snapshot from the last load or save aborts the write.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // OutOfSyncException is thrown outside the inner try, so it reaches
                            // the caller unwrapped, unlike SQL failures, which get the statement
                            // text.
                            if (!IsDataEqual())
                                throw new OutOfSyncException("video_comment: Row is out of sync with database! Changes not written to database!");
                        }

                        try
                        {
                            // execute
                            cmd.ExecuteNonQuery();
                            // Keeps the remembered key equal to the current id for the next
                            // UPDATE.
                            _oldPrimaryKeyValue = _id;
                            _isUpdate = true;
                            _isDirty = false;

                            // serialize reference object if concurrency is on
                            if (_concurrency != ConcurrencyOptions.Ignore)
                                _concurrencyArray = GetSerializedObject(this);
                        }
                        catch (Exception ex)
                        {
                            // Same disk-full handling as the insert path; the object stays dirty,
                            // so saving again repeats the UPDATE.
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
                    // Disposing through IDisposable releases the command whichever way the try
                    // block exits.
                    if (cmd != null) ((IDisposable)cmd).Dispose();
                }
            } // end else
        } // end save()
        #endregion

        #region public static methods
        /// <summary>
        /// Every row and column of the table as one DataTable; nothing is turned into Video_comment
        /// objects.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [video_comment]");
        }

        /// <summary>
        /// Replaces placeholder tokens in the SQL, runs it and returns the first table the adapter
        /// fills, or null when it fills none. String arguments become parameters; other values are
        /// written into the text as invariant-culture strings.
        /// </summary>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // string values are passed as parameters; a token wrapped in quotes '{0}' is replaced together with its quotes by the parameter name
            int i = 0;                  // temp variable used in foreach loop
            int n = 1;                  // used to distinquish values in the params dictionary
            Dictionary<string, string> paramList = new Dictionary<string, string>();
            // Example: "... WHERE comment='{0}' AND karma>{1}" with arguments "nice" and 5 becomes
            // "... WHERE comment=@val1 AND karma>5" with one parameter @val1 set to "nice". i
            // counts every argument, n only strings, so a later string argument at {2} would
            // become @val2.
            foreach (object o in sqlParams)
            {
                if (o is string)
                {
                    // The quoted form is replaced first so its quotes vanish with it; otherwise
                    // the next line would leave '@val1' as a quoted literal instead of a
                    // parameter.
                    sql = sql.Replace("'{" + i + "}'", "@val" + n);                 // replace the token with the parameter name
                    // Handles the same token written without quotes.
                    sql = sql.Replace("{" + i + "}", "@val" + n);                 // replace the token with the parameter name
                    paramList.Add("@val" + n, (string)o);                 // add the parameter to the dictionary plist name/value pair
                    n++;
                }
                else
                {
                    // Non-string values go into the text as invariant-culture strings, so 2.5
                    // stays "2.5" whatever the current culture.
                    sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
                }
                i++;
            }


            // Static, so it fetches the connection string directly instead of using an instance
            // field.
            SqliteConnection cnn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> entry in paramList)
                {
                    // Every collected parameter is bound with a string value.
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
                }

                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            // Runs the select command and loads its result into new tables of the
                            // DataSet.
                            adapter.Fill(dataSet);
                            // Only the first table is returned; any further result sets are
                            // dropped.
                            if (dataSet.Tables.Count > 0)
                                return dataSet.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            } // end using
            // Reached only when the adapter filled no table.
            return null;
        } // end getBySql
        #endregion

        #region concurrency methods

        // concurrency can either be handled by doing a complete compare (as is done here) or
        // by keeping some type of time stamp on the backend that can be checked on save
        private byte[] GetSerializedObject(Video_comment cls)
        {
            // Values are serialized in a fixed order, Id first and Extra_info last; both snapshots
            // must use the same order because IsDataEqual compares them byte by byte.
            byte[] aBuffer = ObjectToByteArray(cls.Id);

            byte[] bBuffer = ObjectToByteArray(cls.Comment);

            byte[] cBuffer = ObjectToByteArray(cls.Param1);

            byte[] dBuffer = ObjectToByteArray(cls.Param2);

            byte[] eBuffer = ObjectToByteArray(cls.Param3);

            byte[] fBuffer = ObjectToByteArray(cls.Id_user);

            byte[] gBuffer = ObjectToByteArray(cls.Id_savegame);

            byte[] hBuffer = ObjectToByteArray(cls.Id_video);

            byte[] iBuffer = ObjectToByteArray(cls.Karma);

            byte[] jBuffer = ObjectToByteArray(cls.Is_interest);

            byte[] kBuffer = ObjectToByteArray(cls.Extra_info);

            // Total size is the sum of the eleven segments; a null string contributes 0 bytes.
            Byte[] record =
                new Byte[aBuffer.Length +
                         bBuffer.Length +
                         cBuffer.Length +
                         dBuffer.Length +
                         eBuffer.Length +
                         fBuffer.Length +
                         gBuffer.Length +
                         hBuffer.Length +
                         iBuffer.Length +
                         jBuffer.Length +
                         kBuffer.Length];

            // Each segment starts where the earlier ones end: if aBuffer is 15 bytes and Comment
            // is null, bBuffer is empty and cBuffer also starts at offset 15.
            Array.Copy(aBuffer, 0, record, 0, aBuffer.Length);
            
            Array.Copy(bBuffer, 0, record, 0 + aBuffer.Length, bBuffer.Length);
            
            Array.Copy(cBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length, cBuffer.Length);
            
            Array.Copy(dBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length, dBuffer.Length);
            
            Array.Copy(eBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length, eBuffer.Length);
            
            Array.Copy(fBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length, fBuffer.Length);
            
            Array.Copy(gBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length + fBuffer.Length, gBuffer.Length);
            
            Array.Copy(hBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length + fBuffer.Length + gBuffer.Length, hBuffer.Length);
            
            Array.Copy(iBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length + fBuffer.Length + gBuffer.Length + hBuffer.Length, iBuffer.Length);
            
            Array.Copy(jBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length + fBuffer.Length + gBuffer.Length + hBuffer.Length + iBuffer.Length, jBuffer.Length);
            
            Array.Copy(kBuffer, 0, record, 0 + aBuffer.Length + bBuffer.Length + cBuffer.Length + dBuffer.Length + eBuffer.Length + fBuffer.Length + gBuffer.Length + hBuffer.Length + iBuffer.Length + jBuffer.Length, kBuffer.Length);

            // The buffer is kept in memory only, in _concurrencyArray or as the comparison copy in
            // IsDataEqual.
            return record;
        }

        // this function compares this instance's internal members to the stored records' data members
        // this should only be done on an update because prior to an insert _concurrencyField will be an empty array
        protected bool IsDataEqual()
        {
            // just serialize the db version and compare
            DAO.Video_comment record = new DAO.Video_comment(Id);
            // Snapshot taken at this object's last load or save.
            byte[] oldData = _concurrencyArray;
            // Serializes the separate DAO.Video_comment built from Id, not this object, so this
            // object's unsaved edits do not enter the comparison.
            byte[] newData = GetSerializedObject(record);
            // Different lengths settle the result without scanning; karma changing from 3 to 12,
            // for instance, lengthens its text from one to two characters.
            if (oldData.Length != newData.Length)
            {
                return false;
            }
            // Same length: compared byte by byte, returning false at the first mismatch.
            for (int idx = 0; idx < oldData.Length; idx++)
            {
                if (oldData[idx] != newData[idx])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns one value into bytes: its type's full name followed by its invariant-culture text,
        /// both written by BinaryWriter as length-prefixed UTF-8 strings. The long 5 gives a 1-byte
        /// prefix plus 12 bytes for "System.Int64", then a 1-byte prefix plus "5", 15 bytes in
        /// total.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null string yields no bytes, so a null field only shortens the snapshot.
            if (obj == null)
                return new byte[0];

            else
            {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                // Writing the type name makes an Int32 5 and an Int64 5 serialize differently.
                bw.Write(obj.GetType().FullName);
                // Invariant culture keeps the text identical across regional settings, so
                // snapshots taken under different cultures still compare equal.
                bw.Write(Convert.ToString(obj, CultureInfo.InvariantCulture));
                bw.Flush();
                // ToArray copies only the bytes written, not the stream's spare capacity.
                return ms.ToArray();
            }

            } // end else
        } // end function

        #endregion
    } // end class
} // end namespace
