/*
 * Maps rows of the SQLite table mission_data to an object and back. Constructors either start a
 * blank record or load one, by key through Get or from a DataRow through Fill; typed properties
 * hold the id and twelve data columns, and Save writes them back with a parameterised INSERT or
 * UPDATE. Each column has a null flag in _nullDictionary, which setters clear and which Save turns
 * into DBNull parameters. _isDirty gates Save, _isUpdate picks INSERT or UPDATE, and _isReadOnly
 * blocks saving after a partial load. Under any concurrency mode other than Ignore, each load and
 * save keeps a byte snapshot that Save checks against a fresh read before updating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Mission_data.Fields;
using ConcurrencyOptions = DAO.Mission_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Holds one record's values and bookkeeping flags; it cannot be instantiated directly, and
    /// IsDataEqual builds a DAO.Mission_data by id to re-read the stored row.
    /// </summary>
    [System.Serializable()]
    public abstract class Mission_data
    {
        #region DB Table and Primary Key Names

        protected const string LayerGenTableName = "mission_data";
        /// <summary>
        /// Bracket-quoted table name concatenated into every SELECT, INSERT, UPDATE and DELETE
        /// built in this class.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[mission_data]";
        private const string LayerGenFieldNames = "[extracash],[extraitem],[extraxp],[house_req],[incremental],[milestone],[objective],[rewardcash],[rewarditem],[rewardxp],[rewardxp_perc],[type]";
        /// <summary>
        /// Twelve placeholders, one per name above; the id column is absent because SQLite assigns
        /// it and Save reads it back with last_insert_rowid().
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
        /// <summary>
        /// Key column name; Fill and Get read the id through it and Delete puts it in its WHERE
        /// clause.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";


        #endregion

        #region Private Field Variables

        /// <summary>
        /// Backing values start at 0 or null; whether a value is real or stands for SQL NULL is
        /// tracked in _nullDictionary, not by the field itself.
        /// </summary>
        private long _id;
        private long _house_req;
        private long _type;
        private string _objective;
        private long _incremental;
        private long _milestone;
        private long _rewardcash;
        private long _rewardxp;
        private long _rewarditem;
        private long _extracash;
        private long _extraxp;
        private long _extraitem;
        private long _rewardxp_perc;
        /// <summary>
        /// Raised by every property setter and by SetNull; Save returns at once while it is false,
        /// and loads clear it so a freshly read record is not rewritten.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// False means Save inserts a new row, true means it updates the row keyed by
        /// _oldPrimaryKeyValue; a successful insert turns it on and Delete turns it off.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a partial load or after Fill from a row lacking any column; Save then throws
        /// unless forceSave is passed.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Read once per instance by the field initialiser; the static query methods fetch the
        /// connection string themselves since they have no instance.
        /// </summary>
        protected readonly string _connectionString = Universal.GetConnectionString();

        # endregion

        #region Private Dictionaries

        /// <summary>
        /// Null flags per column, all true at start, so a new record saved without setting a
        /// property inserts NULL into every column. Setters clear a flag; SetNull, the Objective
        /// setter given null, and loads of DBNull or absent columns set it.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>()
                	{
                		{Fields.Id, true},
                		{Fields.House_req, true},
                		{Fields.Type, true},
                		{Fields.Objective, true},
                		{Fields.Incremental, true},
                		{Fields.Milestone, true},
                		{Fields.Rewardcash, true},
                		{Fields.Rewardxp, true},
                		{Fields.Rewarditem, true},
                		{Fields.Extracash, true},
                		{Fields.Extraxp, true},
                		{Fields.Extraitem, true},
                		{Fields.Rewardxp_perc, true},
                	};

        /// <summary>
        /// Maps each field to its column name; Fill looks up DataRow columns through it and the
        /// partial Get builds its SELECT list from it.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>()
                	{
                		{Fields.Id, LayerGenPrimaryKey},
                		{Fields.House_req, "house_req"},
                		{Fields.Type, "type"},
                		{Fields.Objective, "objective"},
                		{Fields.Incremental, "incremental"},
                		{Fields.Milestone, "milestone"},
                		{Fields.Rewardcash, "rewardcash"},
                		{Fields.Rewardxp, "rewardxp"},
                		{Fields.Rewarditem, "rewarditem"},
                		{Fields.Extracash, "extracash"},
                		{Fields.Extraxp, "extraxp"},
                		{Fields.Extraitem, "extraitem"},
                		{Fields.Rewardxp_perc, "rewardxp_perc"},
                	};

        # endregion

        #region Constructors

        /// <summary>
        /// Blank record for insertion: _id is still 0 here, so _oldPrimaryKeyValue starts at 0 and
        /// is replaced once Save inserts.
        /// </summary>
        protected Mission_data()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _oldPrimaryKeyValue = _id;
            _isDirty = false;
            _isReadOnly = false;
        }

        /// <summary>
        /// Loads the whole row with this key; _isUpdate is set before Get so a later Save issues an
        /// UPDATE. Get throws when no row has this id.
        /// </summary>
        protected Mission_data(Int64 id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _oldPrimaryKeyValue = id;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            // get all fields from table using the primary key
            Get(id);
        }

        /// <summary>
        /// Loads only the listed columns. A non-empty list makes the record read-only, because Get
        /// marks every unlisted column null and a plain Save would overwrite them with NULL; a null
        /// or empty list loads everything and stays writable.
        /// </summary>
        protected Mission_data(Int64 id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _oldPrimaryKeyValue = id;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;

            // get selected fields from table using the primary key
            Get(id, fields);
        }

        /// <summary>
        /// Builds the record from an already fetched row. _isReadOnly is cleared before Fill so
        /// Fill's marking of a missing column survives; Fill goes through the setters, which raise
        /// _isDirty, so that flag is cleared only afterwards, and the old key is taken from the id
        /// Fill just read.
        /// </summary>
        protected Mission_data(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the blank constructor but keeps the chosen concurrency mode, which first matters
        /// when Save inserts and takes the snapshot.
        /// </summary>
        protected Mission_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;

            _isUpdate = false;
            _oldPrimaryKeyValue = _id;
            _isDirty = false;
            _isReadOnly = false;
        }

        /// <summary>
        /// Full load as in the id constructor; _concurrency is stored before Get so Get's last step
        /// can take the snapshot.
        /// </summary>
        protected Mission_data(Int64 id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _oldPrimaryKeyValue = id;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            // get all fields from table using the primary key
            Get(id);
        }

        /// <summary>
        /// Partial load with a concurrency mode; the read-only rule for a non-empty field list is
        /// the same as in the id-and-fields constructor.
        /// </summary>
        protected Mission_data(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _oldPrimaryKeyValue = id;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;

            // get selected fields from table using the primary key
            Get(id, fields);
        }

        /// <summary>
        /// Row-based construction with a concurrency mode; setting _concurrency first lets Fill
        /// take the snapshot at its end.
        /// </summary>
        protected Mission_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        # endregion

        #region Public Properties

        /// <summary>
        /// Byte snapshot from GetSerializedObject, refreshed after each load or save when
        /// concurrency is not Ignore; IsDataEqual compares it with a fresh read of the row.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed in a constructor; Ignore skips both the snapshots and the check before an UPDATE.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// The key; only this class and subclasses may set it. The setter marks the record dirty
        /// but leaves the null flag alone, so Fill and Get clear that themselves.
        /// </summary>
        public virtual Int64 Id
        {
            get
            {
                return (_id);
            }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }
        /// <summary>
        /// Like the other Int64 setters, assigning here clears the column's null flag; storing NULL
        /// in a long column needs SetNull.
        /// </summary>
        public virtual Int64 House_req
        {
            get
            {
                return (_house_req);
            }
            set
            {
                _house_req = value;
                _isDirty = true;
                UnsetNull(Fields.House_req);
            }
        }
        public virtual Int64 Type
        {
            get
            {
                return (_type);
            }
            set
            {
                _type = value;
                _isDirty = true;
                UnsetNull(Fields.Type);
            }
        }
        /// <summary>
        /// The only reference-typed column: assigning null marks it NULL through SetNull, any other
        /// string clears the flag, so an empty string is stored as an empty string.
        /// </summary>
        public virtual String Objective
        {
            get
            {
                return (_objective);
            }
            set
            {
                _objective = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Objective);
                }
                else
                {
                    UnsetNull(Fields.Objective);
                }
            }
        }
        public virtual Int64 Incremental
        {
            get
            {
                return (_incremental);
            }
            set
            {
                _incremental = value;
                _isDirty = true;
                UnsetNull(Fields.Incremental);
            }
        }
        public virtual Int64 Milestone
        {
            get
            {
                return (_milestone);
            }
            set
            {
                _milestone = value;
                _isDirty = true;
                UnsetNull(Fields.Milestone);
            }
        }
        public virtual Int64 Rewardcash
        {
            get
            {
                return (_rewardcash);
            }
            set
            {
                _rewardcash = value;
                _isDirty = true;
                UnsetNull(Fields.Rewardcash);
            }
        }
        public virtual Int64 Rewardxp
        {
            get
            {
                return (_rewardxp);
            }
            set
            {
                _rewardxp = value;
                _isDirty = true;
                UnsetNull(Fields.Rewardxp);
            }
        }
        public virtual Int64 Rewarditem
        {
            get
            {
                return (_rewarditem);
            }
            set
            {
                _rewarditem = value;
                _isDirty = true;
                UnsetNull(Fields.Rewarditem);
            }
        }
        public virtual Int64 Extracash
        {
            get
            {
                return (_extracash);
            }
            set
            {
                _extracash = value;
                _isDirty = true;
                UnsetNull(Fields.Extracash);
            }
        }
        public virtual Int64 Extraxp
        {
            get
            {
                return (_extraxp);
            }
            set
            {
                _extraxp = value;
                _isDirty = true;
                UnsetNull(Fields.Extraxp);
            }
        }
        public virtual Int64 Extraitem
        {
            get
            {
                return (_extraitem);
            }
            set
            {
                _extraitem = value;
                _isDirty = true;
                UnsetNull(Fields.Extraitem);
            }
        }
        public virtual Int64 Rewardxp_perc
        {
            get
            {
                return (_rewardxp_perc);
            }
            set
            {
                _rewardxp_perc = value;
                _isDirty = true;
                UnsetNull(Fields.Rewardxp_perc);
            }
        }

        # endregion

        #region Private / Internal Methods

        /// <summary>
        /// Copies a DataRow into the properties column by column, with three outcomes each: DBNull
        /// sets the null flag, a value is cast and assigned, and a column missing from the row's
        /// table sets the flag and makes the record read-only. The casts unbox, so integer columns
        /// must arrive as boxed Int64 and objective as String, or InvalidCastException is thrown.
        /// </summary>
        protected void Fill(DataRow dr)
        {

            // Example: a row from a table holding only id and type has no house_req column, so
            // House_req is flagged null and _isReadOnly becomes true, blocking a plain Save that
            // would write NULL over it.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // Goes through the protected setter, which raises _isDirty; the constructors
                    // clear it after Fill returns.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.House_req], dr))
            {
                if (dr[_internalNameDictionary[Fields.House_req]] == DBNull.Value)
                {
                    SetNull(Fields.House_req);
                }
                else
                {
                    House_req = (Int64)dr[_internalNameDictionary[Fields.House_req]];
                    UnsetNull(Fields.House_req);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.House_req);
            }
            if (HasField(_internalNameDictionary[Fields.Type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
                {
                    SetNull(Fields.Type);
                }
                else
                {
                    Type = (Int64)dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }
            if (HasField(_internalNameDictionary[Fields.Objective], dr))
            {
                if (dr[_internalNameDictionary[Fields.Objective]] == DBNull.Value)
                {
                    SetNull(Fields.Objective);
                }
                else
                {
                    Objective = (String)dr[_internalNameDictionary[Fields.Objective]];
                    UnsetNull(Fields.Objective);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Objective);
            }
            if (HasField(_internalNameDictionary[Fields.Incremental], dr))
            {
                if (dr[_internalNameDictionary[Fields.Incremental]] == DBNull.Value)
                {
                    SetNull(Fields.Incremental);
                }
                else
                {
                    Incremental = (Int64)dr[_internalNameDictionary[Fields.Incremental]];
                    UnsetNull(Fields.Incremental);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Incremental);
            }
            if (HasField(_internalNameDictionary[Fields.Milestone], dr))
            {
                if (dr[_internalNameDictionary[Fields.Milestone]] == DBNull.Value)
                {
                    SetNull(Fields.Milestone);
                }
                else
                {
                    Milestone = (Int64)dr[_internalNameDictionary[Fields.Milestone]];
                    UnsetNull(Fields.Milestone);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Milestone);
            }
            if (HasField(_internalNameDictionary[Fields.Rewardcash], dr))
            {
                if (dr[_internalNameDictionary[Fields.Rewardcash]] == DBNull.Value)
                {
                    SetNull(Fields.Rewardcash);
                }
                else
                {
                    Rewardcash = (Int64)dr[_internalNameDictionary[Fields.Rewardcash]];
                    UnsetNull(Fields.Rewardcash);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Rewardcash);
            }
            if (HasField(_internalNameDictionary[Fields.Rewardxp], dr))
            {
                if (dr[_internalNameDictionary[Fields.Rewardxp]] == DBNull.Value)
                {
                    SetNull(Fields.Rewardxp);
                }
                else
                {
                    Rewardxp = (Int64)dr[_internalNameDictionary[Fields.Rewardxp]];
                    UnsetNull(Fields.Rewardxp);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Rewardxp);
            }
            if (HasField(_internalNameDictionary[Fields.Rewarditem], dr))
            {
                if (dr[_internalNameDictionary[Fields.Rewarditem]] == DBNull.Value)
                {
                    SetNull(Fields.Rewarditem);
                }
                else
                {
                    Rewarditem = (Int64)dr[_internalNameDictionary[Fields.Rewarditem]];
                    UnsetNull(Fields.Rewarditem);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Rewarditem);
            }
            if (HasField(_internalNameDictionary[Fields.Extracash], dr))
            {
                if (dr[_internalNameDictionary[Fields.Extracash]] == DBNull.Value)
                {
                    SetNull(Fields.Extracash);
                }
                else
                {
                    Extracash = (Int64)dr[_internalNameDictionary[Fields.Extracash]];
                    UnsetNull(Fields.Extracash);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extracash);
            }
            if (HasField(_internalNameDictionary[Fields.Extraxp], dr))
            {
                if (dr[_internalNameDictionary[Fields.Extraxp]] == DBNull.Value)
                {
                    SetNull(Fields.Extraxp);
                }
                else
                {
                    Extraxp = (Int64)dr[_internalNameDictionary[Fields.Extraxp]];
                    UnsetNull(Fields.Extraxp);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extraxp);
            }
            if (HasField(_internalNameDictionary[Fields.Extraitem], dr))
            {
                if (dr[_internalNameDictionary[Fields.Extraitem]] == DBNull.Value)
                {
                    SetNull(Fields.Extraitem);
                }
                else
                {
                    Extraitem = (Int64)dr[_internalNameDictionary[Fields.Extraitem]];
                    UnsetNull(Fields.Extraitem);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extraitem);
            }
            if (HasField(_internalNameDictionary[Fields.Rewardxp_perc], dr))
            {
                if (dr[_internalNameDictionary[Fields.Rewardxp_perc]] == DBNull.Value)
                {
                    SetNull(Fields.Rewardxp_perc);
                }
                else
                {
                    Rewardxp_perc = (Int64)dr[_internalNameDictionary[Fields.Rewardxp_perc]];
                    UnsetNull(Fields.Rewardxp_perc);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Rewardxp_perc);
            }
            // Taken after all assignments so the snapshot reflects the loaded values; it is taken
            // even when the record became read-only.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Linear scan of the reader's columns with an exact, case-sensitive comparison; Get calls
        /// it for each column because a partial SELECT leaves some out.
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

        /// <summary>
        /// DataRow counterpart used by Fill, answered from the row's table schema rather than its
        /// values.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Loads one row by key. With a field list the SELECT names [id] first and then the listed
        /// columns; with null or an empty list it uses *. Example: id 7 with Type and Objective
        /// gives SELECT [id],[type],[objective] FROM [mission_data] WHERE id=7.
        /// </summary>
        protected void Get(Int64 id, List<Fields> fields)
        {
            // [id] is always selected because the reader loop reads the key without checking for
            // it.
            var strSql = "[id],";
            if (fields == null || fields.Count == 0)
                strSql = "*";
            else
            {
                foreach (var tempLoopVar_Field in fields)
                {
                    var field = tempLoopVar_Field;
                    strSql += "[" + _internalNameDictionary[field] + "],";
                }
                // Drops the trailing comma the loop leaves behind.
                strSql = strSql.TrimEnd(new char[] { Convert.ToChar(",") });
            }
            var sqlString = "SELECT " + strSql + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
            // The connection comes from SingletonConnection.getConnection and is neither opened
            // nor disposed here; only the command is disposed.
            var sqlConnection = SingletonConnection.getConnection(_connectionString);
            using (var sql_cmnd = new SqliteCommand())
            {
                sql_cmnd.CommandType = CommandType.Text;
                sql_cmnd.CommandText = sqlString;
                sql_cmnd.Connection = sqlConnection;
                try
                {
                    using (var reader = sql_cmnd.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            // Thrown inside the try, so the catch below wraps it: callers get a
                            // plain Exception whose InnerException is the RowNotFoundException.
                            throw new RowNotFoundException("mission_data: Could not find row with id of " + id);
                        }
                        while (reader.Read())
                        {
                            Id = (Int64)(reader[LayerGenPrimaryKey]);
                            UnsetNull(Fields.Id);

                            // A column left out of a partial SELECT is handled like NULL: the flag
                            // is set and the backing field keeps its old value. Checking HasField
                            // first keeps GetOrdinal from throwing on an absent name.
                            if (!HasField("house_req", reader) || reader.IsDBNull(reader.GetOrdinal("house_req")))
                            {
                                SetNull(Fields.House_req);
                            }
                            else
                            {
                                House_req = (Int64)(reader["house_req"]);
                                UnsetNull(Fields.House_req);
                            }
                            if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
                            {
                                SetNull(Fields.Type);
                            }
                            else
                            {
                                Type = (Int64)(reader["type"]);
                                UnsetNull(Fields.Type);
                            }
                            if (!HasField("objective", reader) || reader.IsDBNull(reader.GetOrdinal("objective")))
                            {
                                SetNull(Fields.Objective);
                            }
                            else
                            {
                                Objective = (String)(reader["objective"]);
                                UnsetNull(Fields.Objective);
                            }
                            if (!HasField("incremental", reader) || reader.IsDBNull(reader.GetOrdinal("incremental")))
                            {
                                SetNull(Fields.Incremental);
                            }
                            else
                            {
                                Incremental = (Int64)(reader["incremental"]);
                                UnsetNull(Fields.Incremental);
                            }
                            if (!HasField("milestone", reader) || reader.IsDBNull(reader.GetOrdinal("milestone")))
                            {
                                SetNull(Fields.Milestone);
                            }
                            else
                            {
                                Milestone = (Int64)(reader["milestone"]);
                                UnsetNull(Fields.Milestone);
                            }
                            if (!HasField("rewardcash", reader) || reader.IsDBNull(reader.GetOrdinal("rewardcash")))
                            {
                                SetNull(Fields.Rewardcash);
                            }
                            else
                            {
                                Rewardcash = (Int64)(reader["rewardcash"]);
                                UnsetNull(Fields.Rewardcash);
                            }
                            if (!HasField("rewardxp", reader) || reader.IsDBNull(reader.GetOrdinal("rewardxp")))
                            {
                                SetNull(Fields.Rewardxp);
                            }
                            else
                            {
                                Rewardxp = (Int64)(reader["rewardxp"]);
                                UnsetNull(Fields.Rewardxp);
                            }
                            if (!HasField("rewarditem", reader) || reader.IsDBNull(reader.GetOrdinal("rewarditem")))
                            {
                                SetNull(Fields.Rewarditem);
                            }
                            else
                            {
                                Rewarditem = (Int64)(reader["rewarditem"]);
                                UnsetNull(Fields.Rewarditem);
                            }
                            if (!HasField("extracash", reader) || reader.IsDBNull(reader.GetOrdinal("extracash")))
                            {
                                SetNull(Fields.Extracash);
                            }
                            else
                            {
                                Extracash = (Int64)(reader["extracash"]);
                                UnsetNull(Fields.Extracash);
                            }
                            if (!HasField("extraxp", reader) || reader.IsDBNull(reader.GetOrdinal("extraxp")))
                            {
                                SetNull(Fields.Extraxp);
                            }
                            else
                            {
                                Extraxp = (Int64)(reader["extraxp"]);
                                UnsetNull(Fields.Extraxp);
                            }
                            if (!HasField("extraitem", reader) || reader.IsDBNull(reader.GetOrdinal("extraitem")))
                            {
                                SetNull(Fields.Extraitem);
                            }
                            else
                            {
                                Extraitem = (Int64)(reader["extraitem"]);
                                UnsetNull(Fields.Extraitem);
                            }
                            if (!HasField("rewardxp_perc", reader) || reader.IsDBNull(reader.GetOrdinal("rewardxp_perc")))
                            {
                                SetNull(Fields.Rewardxp_perc);
                            }
                            else
                            {
                                Rewardxp_perc = (Int64)(reader["rewardxp_perc"]);
                                UnsetNull(Fields.Rewardxp_perc);
                            }
                        }
                        // Cleared after the loop because every setter above and SetNull raised it;
                        // a freshly loaded record must not count as changed.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any failure, the not-found case included, with the SQL text attached.
                    throw new Exception("SQL: " + sql_cmnd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load: a null field list makes Get use SELECT *.
        /// </summary>
        private void Get(Int64 id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Clears a flag without marking the record dirty; callers that change data raise _isDirty
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public way to store NULL in any column; it marks the record dirty so the next Save sends
        /// DBNull for that column. The backing value itself is left as it was.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// True means Save sends NULL for the column whatever its backing field holds.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return (_nullDictionary[field]);
        }

        /// <summary>
        /// Key used in the UPDATE's WHERE clause; set from the loaded or inserted id and refreshed
        /// after each save, so the row is found by the key it had when read.
        /// </summary>
        private Int64 _oldPrimaryKeyValue;

        /// <summary>
        /// Flags the twelve data columns null again after a delete; the backing values, the Id and
        /// its flag are left untouched.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.House_req] = true;
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Objective] = true;
            _nullDictionary[Fields.Incremental] = true;
            _nullDictionary[Fields.Milestone] = true;
            _nullDictionary[Fields.Rewardcash] = true;
            _nullDictionary[Fields.Rewardxp] = true;
            _nullDictionary[Fields.Rewarditem] = true;
            _nullDictionary[Fields.Extracash] = true;
            _nullDictionary[Fields.Extraxp] = true;
            _nullDictionary[Fields.Extraitem] = true;
            _nullDictionary[Fields.Rewardxp_perc] = true;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the row whose id equals the current Id. A failed delete throws before the reset
        /// and leaves the object as it was; a successful one returns it to new-record state, so a
        /// later Save inserts a fresh row holding only columns set afterwards and NULL elsewhere.
        /// </summary>
        public void Delete()
        {
            var sqlString = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
            var sqlConnection = SingletonConnection.getConnection(_connectionString);
            using (var sql_cmnd = new SqliteCommand())
            {
                sql_cmnd.Connection = sqlConnection;
                sql_cmnd.CommandType = CommandType.Text;
                sql_cmnd.CommandText = sqlString;
                try
                {
                    sql_cmnd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sql_cmnd.CommandText, ex);
                }
            }
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Normal save: a read-only record throws instead of being written.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Writes with INSERT when _isUpdate is false and UPDATE otherwise, sending every data
        /// column each time.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean record returns without touching the database, even with forceSave.
            if (!_isDirty)
            {
                return;
            }
            // forceSave lets a read-only record through; columns the partial load skipped are then
            // written as NULL.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("mission_data is in a read-only state because only partial fields have been loaded!");
            }
            if (!_isUpdate)
            {
                // Insert path: the using block disposes the command even when the catch routes a
                // disk-full error elsewhere.
                var sqlConnection = SingletonConnection.getConnection(_connectionString);
                using (var sql_cmnd = new SqliteCommand())
                {
                    try
                    {
                        sql_cmnd.Connection = sqlConnection;
                        sql_cmnd.CommandType = CommandType.Text;
                        // Two statements in one command: the INSERT, then last_insert_rowid(),
                        // whose value ExecuteScalar returns as the new key.
                        sql_cmnd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                        // Each parameter is DBNull when the column's null flag is set and the
                        // backing field otherwise; names follow LayerGenValueNames, so @val1 must
                        // stay extracash.
                        sql_cmnd.Parameters.Add(IsNull(Fields.Extracash) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _extracash });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Extraitem) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _extraitem });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Extraxp) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _extraxp });
                        sql_cmnd.Parameters.Add(IsNull(Fields.House_req) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _house_req });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _incremental });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _milestone });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Objective) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _objective });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Rewardcash) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _rewardcash });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Rewarditem) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _rewarditem });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Rewardxp) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _rewardxp });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _rewardxp_perc });
                        sql_cmnd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _type });
                        var newID = sql_cmnd.ExecuteScalar();

                        // Assigned to the field directly, so the setter does not raise _isDirty
                        // again; from here on the record is an update target.
                        _id = (Int64)newID;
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
                        // A message containing "is full" goes to
                        // SqliteDatabase.HandleDiskFullException and is not rethrown here; the
                        // lines after ExecuteScalar never ran, so the record stays dirty and not
                        // yet inserted, and a later Save tries the insert again.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sql_cmnd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                // Update path: the command is disposed in the finally below rather than by a using
                // block.
                var sqlConnection = SingletonConnection.getConnection(_connectionString);
                var sql_cmnd = new SqliteCommand();
                try
                {
                    sql_cmnd.Connection = sqlConnection;
                    sql_cmnd.CommandType = CommandType.Text;
                    // Every data column is rewritten, not only changed ones; id is not in the SET
                    // list, so a save never changes the stored key.
                    sql_cmnd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [extracash]=@val1,[extraitem]=@val2,[extraxp]=@val3,[house_req]=@val4,[incremental]=@val5,[milestone]=@val6,[objective]=@val7,[rewardcash]=@val8,[rewarditem]=@val9,[rewardxp]=@val10,[rewardxp_perc]=@val11,[type]=@val12 WHERE id=@val13";

                    sql_cmnd.Parameters.Add(IsNull(Fields.Extracash) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _extracash });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Extraitem) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _extraitem });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Extraxp) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _extraxp });
                    sql_cmnd.Parameters.Add(IsNull(Fields.House_req) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _house_req });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _incremental });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _milestone });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Objective) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) { Value = _objective });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Rewardcash) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _rewardcash });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Rewarditem) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _rewarditem });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Rewardxp) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _rewardxp });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _rewardxp_perc });
                    sql_cmnd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _type });
                    // The WHERE key is the id the row had when loaded or inserted, not the current
                    // Id property.
                    sql_cmnd.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);
                    // Check before writing: IsDataEqual re-reads the row and compares it with the
                    // snapshot. The OutOfSyncException is thrown in the outer try, which has only
                    // a finally, so it reaches the caller unwrapped and nothing is written.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual())
                        {
                            throw new OutOfSyncException("mission_data: Row is out of sync with database! Changes not written to database!");
                        }
                    }
                    try
                    {
                        sql_cmnd.ExecuteNonQuery();
                        // Key, flags and snapshot are refreshed only after the write succeeds, so
                        // the next check compares against what was just written.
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
                        // Same disk-full routing as the insert path; the record then stays dirty.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sql_cmnd.CommandText, ex);
                        }
                    }
                }
                finally
                {
                    if (sql_cmnd != null)
                        ((IDisposable)sql_cmnd).Dispose();
                }
            }
        }

        # endregion

        /// <summary>
        /// Every row of the table as a DataTable; no record objects are built.
        /// </summary>
        internal static DataTable GetAll()
        {
            return (GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited));
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // num counts every argument to match placeholder numbers; i counts only strings to
            // name parameters, so the two part ways once a non-string appears.
            var num = 0;
            var i = 1;
            var nameValues = new Dictionary<string, string>();
            foreach (var x in sqlParams)
            {
                if (x is string)
                {
                    // The quoted form is replaced first; the bare replacement alone would leave
                    // the quotes around the parameter name, turning it into a literal.
                    sql = sql.Replace("'{" + num + "}'", "@val" + i);
                    sql = sql.Replace("{" + num + "}", "@val" + i);
                    nameValues.Add("@val" + i, (string)x);
                    i += 1;
                }
                else
                {
                    // A null argument is not a string and lands here, where Convert.ToString
                    // returns an empty string, so its placeholder disappears from the SQL.
                    sql = sql.Replace("{" + num + "}", Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture));
                }

                num += 1;
            }
            // Static, so the connection string is fetched here rather than from an instance field.
            var sqlConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var sql_cmnd = new SqliteCommand())
            {
                sql_cmnd.Connection = sqlConnection;
                sql_cmnd.CommandType = CommandType.Text;
                sql_cmnd.CommandText = sql;
                foreach (var item in nameValues)
                    sql_cmnd.Parameters.AddWithValue(item.Key, item.Value);
                try
                {
                    using (var cmd = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            cmd.SelectCommand = sql_cmnd;
                            cmd.Fill(ds);
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sql_cmnd.CommandText, ex);
                }
            }
            // Reached when the adapter filled no table, such as for a statement that returns no
            // result set.
            return null;
        }

        // Compare a row's _concurrencyArray to our _concurrencyArray.  If different, row has been changed (out of sync).
        private byte[] GetSerializedObject(Mission_data cls)
        {
            // Concatenates the thirteen property values in a fixed order. Each long gives 8 bytes
            // and Objective a marker byte plus its UTF-8 bytes, or nothing when null. Example:
            // Objective "ab" with the twelve longs gives 12*8 + 1 + 2 = 99 bytes; a null Objective
            // gives 96. Null flags are not included, so a NULL column compares by whatever its
            // backing field holds.
            var bytes1 = ObjectToByteArray(cls.Id);
            var bytes2 = ObjectToByteArray(cls.House_req);
            var bytes3 = ObjectToByteArray(cls.Type);
            var bytes4 = ObjectToByteArray(cls.Objective);
            var bytes5 = ObjectToByteArray(cls.Incremental);
            var bytes6 = ObjectToByteArray(cls.Milestone);
            var bytes7 = ObjectToByteArray(cls.Rewardcash);
            var bytes8 = ObjectToByteArray(cls.Rewardxp);
            var bytes9 = ObjectToByteArray(cls.Rewarditem);
            var bytes10 = ObjectToByteArray(cls.Extracash);
            var bytes11 = ObjectToByteArray(cls.Extraxp);
            var bytes12 = ObjectToByteArray(cls.Extraitem);
            var bytes13 = ObjectToByteArray(cls.Rewardxp_perc);
            // Total length is the sum of the parts; each copy below starts at the sum of all
            // earlier lengths, so the parts sit end to end in property order.
            var bytesFinal = new byte[bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length + bytes9.Length + bytes10.Length + bytes11.Length + bytes12.Length + bytes13.Length];
            Array.Copy(bytes1, 0, bytesFinal, 0, bytes1.Length);
            Array.Copy(bytes2, 0, bytesFinal, 0 + bytes1.Length, bytes2.Length);
            Array.Copy(bytes3, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length, bytes3.Length);
            Array.Copy(bytes4, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length, bytes4.Length);
            Array.Copy(bytes5, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length, bytes5.Length);
            Array.Copy(bytes6, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length, bytes6.Length);
            Array.Copy(bytes7, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length, bytes7.Length);
            Array.Copy(bytes8, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length, bytes8.Length);
            Array.Copy(bytes9, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length, bytes9.Length);
            Array.Copy(bytes10, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length + bytes9.Length, bytes10.Length);
            Array.Copy(bytes11, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length + bytes9.Length + bytes10.Length, bytes11.Length);
            Array.Copy(bytes12, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length + bytes9.Length + bytes10.Length + bytes11.Length, bytes12.Length);
            Array.Copy(bytes13, 0, bytesFinal, 0 + bytes1.Length + bytes2.Length + bytes3.Length + bytes4.Length + bytes5.Length + bytes6.Length + bytes7.Length + bytes8.Length + bytes9.Length + bytes10.Length + bytes11.Length + bytes12.Length, bytes13.Length);
            return (bytesFinal);
        }

        /// <summary>
        /// Loads the stored row by the current Id into a new DAO.Mission_data and compares its
        /// serialized form with the snapshot byte by byte. A missing row makes that load throw;
        /// differing lengths, as when Objective's length changed, return false before any byte is
        /// compared.
        /// </summary>
        protected bool IsDataEqual()
        {
            var Current = new DAO.Mission_data(this.Id);
            // Set by Get, Fill or a successful Save under any mode other than Ignore, the mode
            // under which Save calls this check.
            var bytes1 = this._concurrencyArray;
            var bytes2 = this.GetSerializedObject(Current);
            if (bytes1.Length != bytes2.Length)
            {
                return (false);
            }
            for (var i = 0; i < bytes1.Length; i++)
            {
                if (bytes1[i] != bytes2[i])
                {
                    return (false);
                }
            }
            return (true);
        }

        /// <summary>
        /// Bytes for one value: null gives an empty array, a boxed long its 8 BitConverter bytes in
        /// the machine's byte order, and anything else its ToString text in UTF-8 behind a marker
        /// byte.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return (new byte[0]);
            }
            if (obj is long)
            {
                return (BitConverter.GetBytes((long)obj));
            }
            // a leading marker keeps an empty string apart from a null one
            return (Encoding.UTF8.GetBytes("\u0001" + obj.ToString()));
        }
    }
}
