/*
 * Maps one row of the SQLite table "network" to an object with typed properties, and keeps a
 * per-field null flag plus a dirty flag beside the values. A constructor either starts blank,
 * which puts it in insert mode, or loads existing data: by id through Get, optionally limited to a
 * column subset, or from a DataRow through Fill. Property setters mark the object dirty and clear
 * the field's null flag. Save then uses _isUpdate to pick a parameterized INSERT (reading back
 * last_insert_rowid) or an UPDATE keyed by _oldPrimaryKeyValue. When concurrency is not Ignore, a
 * byte snapshot of every property is taken after each load or save and compared with a fresh read
 * before an UPDATE.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;

namespace DAOData {
    /// <summary>
    /// Abstract base holding the state and SQL logic for a "network" row; IsDataEqual instantiates
    /// DAO.Network with a long id to re-read the row, so that type must offer such a constructor.
    /// </summary>
    [Serializable]
    public abstract class Network {
        protected const string LayerGenTableName = "network";
        protected const string LayerGenTableNameDelimited = "[network]";
        private const string LayerGenFieldNames    = "[cond_encargos_month],[cond_events_month],[cond_subs_month],[cond_views_month],[cpm],[encargos],[events],[name],[req_min_subs],[strike_protection]";
        private const string LayerGenValueNames    = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
        /// <summary>
        /// Column name of the primary key; Get reads the id through it unconditionally, and the Id
        /// entry of _internalNameDictionary points at it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Field initializers run before any constructor body, so every constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Backing values for the properties; each is only meaningful while its entry in
        /// _nullDictionary is false, because Save binds DBNull instead of the value whenever the
        /// flag is true.
        /// </summary>
        private long _id;
        private string _name;
        private long _req_min_subs;
        private long _cond_views_month;
        private long _cond_subs_month;
        private long _cond_events_month;
        private long _cond_encargos_month;
        private float _cpm;
        private long _strike_protection;
        private long _events;
        private long _encargos;
        /// <summary>
        /// Set by every property setter and by SetNull, cleared after a load or a successful write;
        /// Save returns immediately while it is false, so an unchanged object never touches the
        /// database.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save issues an INSERT, true means an UPDATE; the loading
        /// constructors set it true, a successful insert sets it true, and Delete sets it back to
        /// false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True when only some columns were loaded, either through a non-empty field list in Get or
        /// because Fill found a column missing in the DataRow; Save then refuses to write unless
        /// forceSave is passed.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot built by GetSerializedObject after each load or save, used by IsDataEqual
        /// as the baseline; it is only assigned when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Ignore disables snapshots and the out-of-sync check; any other value makes the UPDATE
        /// path reload the row and compare it to _concurrencyArray before writing.
        /// </summary>
        private readonly DAO.Network.ConcurrencyOptions _concurrency;
        /// <summary>
        /// True for a field means the column holds or will be written as NULL; every entry starts
        /// true, so an object that is inserted without setting a field sends NULL for that column.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field enum to its column name; Fill uses it to look up DataRow columns and Get
        /// uses it to build the SELECT list for a partial load.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> _internalNameDictionary;
        /// <summary>
        /// The id the row had when last loaded or saved; the UPDATE binds it in its WHERE clause,
        /// so the statement targets the stored row even if _id has changed since.
        /// </summary>
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Blank object in insert mode: nothing is loaded, every field is flagged null and _id is
        /// 0, so Save will INSERT and take its id from the database.
        /// </summary>
        protected Network() {
            _concurrency = DAO.Network.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // All eleven fields start flagged null; only a setter, Fill or Get clears a flag.
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            // _id is still 0 here, so the stored key is 0 until an insert or load replaces it.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads every column of the row with the given id; a missing row surfaces as a
        /// System.Exception whose inner exception is DAO.RowNotFoundException, because Get wraps
        /// everything thrown inside its try block.
        /// </summary>
        protected Network(long id) {
            _concurrency = DAO.Network.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            // Must run after both dictionaries exist, because Get's SetNull and UnsetNull calls
            // index _nullDictionary.
            this.Get(id);
            // Taken after Get so the UPDATE's WHERE clause uses the id that was actually read.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list makes the object read-only, so
        /// Save will not overwrite columns that were never read.
        /// </summary>
        protected Network(long id, System.Collections.Generic.List<DAO.Network.Fields> fields) {
            _concurrency = DAO.Network.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A null or empty list makes Get select "*", so the object then holds the full row and
            // stays writable.
            _isReadOnly = (null != fields && 0 != fields.Count);
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            // With fields {Name, Cpm} this runs "SELECT [id],[name],[cpm] FROM [network] WHERE
            // id=..." and the other eight fields are flagged null.
            this.Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Builds the object from a DataRow such as one returned by GetAll or GetBySqlStatement;
        /// _isDirty is not initialized first because Fill's setters set it anyway.
        /// </summary>
        protected Network(System.Data.DataRow dr) {
            _concurrency = DAO.Network.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            // Any column absent from the row's table flags that field null and switches the object
            // to read-only.
            Fill(dr);
            // Fill assigns through the property setters, which mark the object dirty, so the flag
            // is cleared to show it matches the database.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Blank insert-mode object that still records a concurrency option; _concurrencyArray
        /// stays null until an insert or load assigns it.
        /// </summary>
        protected Network(DAO.Network.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Same as loading by id, but with the given concurrency option, so Get also stores a
        /// snapshot unless the option is Ignore.
        /// </summary>
        protected Network(long id, DAO.Network.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            this.Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with a concurrency option; the snapshot is built from the loaded fields,
        /// and unloaded ones contribute their default values.
        /// </summary>
        protected Network(long id, System.Collections.Generic.List<DAO.Network.Fields> fields, DAO.Network.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (null != fields && 0 != fields.Count);
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            this.Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow load with a concurrency option; Fill takes the snapshot at its end unless the
        /// option is Ignore.
        /// </summary>
        protected Network(System.Data.DataRow dr, DAO.Network.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, bool> {
                { DAO.Network.Fields.Id, true },
                { DAO.Network.Fields.Name, true },
                { DAO.Network.Fields.Req_min_subs, true },
                { DAO.Network.Fields.Cond_views_month, true },
                { DAO.Network.Fields.Cond_subs_month, true },
                { DAO.Network.Fields.Cond_events_month, true },
                { DAO.Network.Fields.Cond_encargos_month, true },
                { DAO.Network.Fields.Cpm, true },
                { DAO.Network.Fields.Strike_protection, true },
                { DAO.Network.Fields.Events, true },
                { DAO.Network.Fields.Encargos, true }
            };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Network.Fields, System.String> {
                { DAO.Network.Fields.Id, LayerGenPrimaryKey },
                { DAO.Network.Fields.Name, "name" },
                { DAO.Network.Fields.Req_min_subs, "req_min_subs" },
                { DAO.Network.Fields.Cond_views_month, "cond_views_month" },
                { DAO.Network.Fields.Cond_subs_month, "cond_subs_month" },
                { DAO.Network.Fields.Cond_events_month, "cond_events_month" },
                { DAO.Network.Fields.Cond_encargos_month, "cond_encargos_month" },
                { DAO.Network.Fields.Cpm, "cpm" },
                { DAO.Network.Fields.Strike_protection, "strike_protection" },
                { DAO.Network.Fields.Events, "events" },
                { DAO.Network.Fields.Encargos, "encargos" }
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// The setter is protected so only loading code moves the id; it marks the object dirty but
        /// leaves the null flag alone, which is why Get and Fill call UnsetNull for Id themselves.
        /// </summary>
        public virtual long Id {
            get {
                return _id;
            }
            protected set {
                _id = value;
                _isDirty = true;
            }
        }
        /// <summary>
        /// The only reference-typed property: assigning null sets the null flag through SetNull,
        /// and any other value clears it.
        /// </summary>
        public virtual string Name {
            get {
                return _name;
            }
            set {
                _name = value;
                _isDirty = true;
                if (null == value)
                    SetNull(DAO.Network.Fields.Name);
                else
                    UnsetNull(DAO.Network.Fields.Name);
            }
        }
        /// <summary>
        /// Value-typed properties cannot hold null, so every assignment clears the flag, even an
        /// assignment of 0; storing NULL needs an explicit SetNull call.
        /// </summary>
        public virtual long Req_min_subs {
            get {
                return _req_min_subs;
            }
            set {
                _req_min_subs = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Req_min_subs);
            }
        }
        public virtual long Cond_views_month {
            get {
                return _cond_views_month;
            }
            set {
                _cond_views_month = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Cond_views_month);
            }
        }
        public virtual long Cond_subs_month {
            get {
                return _cond_subs_month;
            }
            set {
                _cond_subs_month = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Cond_subs_month);
            }
        }
        public virtual long Cond_events_month {
            get {
                return _cond_events_month;
            }
            set {
                _cond_events_month = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Cond_events_month);
            }
        }
        public virtual long Cond_encargos_month {
            get {
                return _cond_encargos_month;
            }
            set {
                _cond_encargos_month = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Cond_encargos_month);
            }
        }
        /// <summary>
        /// Stored as a float and bound with DbType.Single on save; Fill and Get convert the column
        /// value with Convert.ToSingle.
        /// </summary>
        public virtual float Cpm {
            get {
                return _cpm;
            }
            set {
                _cpm = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Cpm);
            }
        }
        /// <summary>
        /// Same pattern as the other long properties: assigning marks dirty and clears the null
        /// flag.
        /// </summary>
        public virtual long Strike_protection {
            get {
                return _strike_protection;
            }
            set {
                _strike_protection = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Strike_protection);
            }
        }
        public virtual long Events {
            get {
                return _events;
            }
            set {
                _events = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Events);
            }
        }
        public virtual long Encargos {
            get {
                return _encargos;
            }
            set {
                _encargos = value;
                _isDirty = true;
                UnsetNull(DAO.Network.Fields.Encargos);
            }
        }
        /// <summary>
        /// Copies one DataRow into the fields, column by column, in three cases: column present
        /// with DBNull sets the null flag, present with a value assigns through the setter, absent
        /// marks the object read-only and flags the field null.
        /// </summary>
        protected void Fill(System.Data.DataRow dr) {
            //id
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Id], dr)) {
                // On DBNull only the flag changes; the backing value keeps whatever it held
                // before.
                if(dr[_internalNameDictionary[DAO.Network.Fields.Id]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Id);
                else {
                    // The direct (long) unbox needs the column to contain a boxed long; a boxed
                    // int or double here throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Network.Fields.Id]];
                    UnsetNull(DAO.Network.Fields.Id);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Id); }
            //name
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Name], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Name]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Name);
                else {
                    // The Name setter has already cleared the flag for a non-null string, so the
                    // UnsetNull that follows has no further effect for it.
                    Name = (string)dr[_internalNameDictionary[DAO.Network.Fields.Name]];
                    UnsetNull(DAO.Network.Fields.Name);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Name); }
            //req_min_subs
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Req_min_subs], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Req_min_subs]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Req_min_subs);
                else {
                    Req_min_subs = (long)dr[_internalNameDictionary[DAO.Network.Fields.Req_min_subs]];
                    UnsetNull(DAO.Network.Fields.Req_min_subs);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Req_min_subs); }
            //cond_views_month
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Cond_views_month], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Cond_views_month]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Cond_views_month);
                else {
                    Cond_views_month = (long)dr[_internalNameDictionary[DAO.Network.Fields.Cond_views_month]];
                    UnsetNull(DAO.Network.Fields.Cond_views_month);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Cond_views_month); }
            //cond_subs_month
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Cond_subs_month], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Cond_subs_month]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Cond_subs_month);
                else {
                    Cond_subs_month = (long)dr[_internalNameDictionary[DAO.Network.Fields.Cond_subs_month]];
                    UnsetNull(DAO.Network.Fields.Cond_subs_month);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Cond_subs_month); }
            //cond_events_month
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Cond_events_month], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Cond_events_month]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Cond_events_month);
                else {
                    Cond_events_month = (long)dr[_internalNameDictionary[DAO.Network.Fields.Cond_events_month]];
                    UnsetNull(DAO.Network.Fields.Cond_events_month);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Cond_events_month); }
            //cond_encargos_month
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Cond_encargos_month], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Cond_encargos_month]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Cond_encargos_month);
                else {
                    Cond_encargos_month = (long)dr[_internalNameDictionary[DAO.Network.Fields.Cond_encargos_month]];
                    UnsetNull(DAO.Network.Fields.Cond_encargos_month);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Cond_encargos_month); }
            //cpm
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Cpm], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Cpm]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Cpm);
                else {
                    // Convert.ToSingle accepts any convertible numeric value, such as a double,
                    // which a direct (float) unbox would reject.
                    Cpm = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Network.Fields.Cpm]]);
                    UnsetNull(DAO.Network.Fields.Cpm);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Cpm); }
            //strike_protection
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Strike_protection], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Strike_protection]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Strike_protection);
                else {
                    Strike_protection = (long)dr[_internalNameDictionary[DAO.Network.Fields.Strike_protection]];
                    UnsetNull(DAO.Network.Fields.Strike_protection);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Strike_protection); }
            //events
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Events], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Events]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Events);
                else {
                    Events = (long)dr[_internalNameDictionary[DAO.Network.Fields.Events]];
                    UnsetNull(DAO.Network.Fields.Events);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Events); }
            //encargos
            if(HasField(_internalNameDictionary[DAO.Network.Fields.Encargos], dr)) {
                if(dr[_internalNameDictionary[DAO.Network.Fields.Encargos]] == System.DBNull.Value) SetNull(DAO.Network.Fields.Encargos);
                else {
                    Encargos = (long)dr[_internalNameDictionary[DAO.Network.Fields.Encargos]];
                    UnsetNull(DAO.Network.Fields.Encargos);
                }
            }
            else { _isReadOnly = true; SetNull(DAO.Network.Fields.Encargos); }
            // The snapshot is taken after every field is assigned, so IsDataEqual later compares
            // against exactly what this row contained.
            if(DAO.Network.ConcurrencyOptions.Ignore != this._concurrency)
                _concurrencyArray = GetSerializedObject(this);
        }
        /// <summary>
        /// Linear scan over the reader's column names with case-sensitive string equality; Get
        /// calls it once per field, so a full read costs ten scans of the column list.
        /// </summary>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader) {
            for(int i=0; i<reader.FieldCount; i++) {
                if(reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// DataRow variant: asks the row's table whether the column exists rather than scanning
        /// names.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row) {
            return row.Table.Columns.Contains(fieldName);
        }
        /// <summary>
        /// Reads one row by id into the fields, selecting all columns or only id plus the listed
        /// ones, then clears the dirty flag and optionally snapshots.
        /// </summary>
        protected void Get(long id, System.Collections.Generic.List<DAO.Network.Fields> fields) {
            // "[id]," is always the start of a partial list because the read loop below takes the
            // id from the reader without checking for it.
            string colNames = "[id],";
            // A null or empty list means a full load.
            if(null == fields || 0 == fields.Count) colNames = "*";
            else {
                foreach (DAO.Network.Fields field in fields)
                    colNames += "["+_internalNameDictionary[field]+"],";
                // Removes the trailing comma left by the loop, e.g. "[id],[name]," becomes
                // "[id],[name]".
                colNames = colNames.TrimEnd(',');
            }
            // id is a long, so it is appended as plain decimal digits.
            var SQL = "SELECT "+colNames+" FROM [network] WHERE id="+id+"";
            var con = DAO.SingletonConnection.getConnection(this._connectionString);
            using(SqliteCommand sqlc = new SqliteCommand()) {
                sqlc.CommandType = CommandType.Text;
                sqlc.CommandText = SQL;
                sqlc.Connection = con;
                try {
                    using(SqliteDataReader reader = sqlc.ExecuteReader()) {
                        // Thrown inside the try, so callers receive it wrapped by the catch below
                        // along with the SQL text.
                        if(!reader.HasRows) throw new DAO.RowNotFoundException("network: Could not find row with id of " + id + "");
                        while(reader.Read()) {
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Network.Fields.Id);
                            // The HasField test comes first so GetOrdinal, which throws for an
                            // unknown name, is only reached for columns that were selected;
                            // unselected columns end up flagged null.
                            if(false == HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name"))) SetNull(DAO.Network.Fields.Name);
                            else {
                                Name = (string)reader["name"];
                                UnsetNull(DAO.Network.Fields.Name);
                            }
                            if(false == HasField("req_min_subs", reader) || reader.IsDBNull(reader.GetOrdinal("req_min_subs"))) SetNull(DAO.Network.Fields.Req_min_subs);
                            else {
                                Req_min_subs = (long)reader["req_min_subs"];
                                UnsetNull(DAO.Network.Fields.Req_min_subs);
                            }
                            if(false == HasField("cond_views_month", reader) || reader.IsDBNull(reader.GetOrdinal("cond_views_month"))) SetNull(DAO.Network.Fields.Cond_views_month);
                            else {
                                Cond_views_month = (long)reader["cond_views_month"];
                                UnsetNull(DAO.Network.Fields.Cond_views_month);
                            }
                            if(false == HasField("cond_subs_month", reader) || reader.IsDBNull(reader.GetOrdinal("cond_subs_month"))) SetNull(DAO.Network.Fields.Cond_subs_month);
                            else {
                                Cond_subs_month = (long)reader["cond_subs_month"];
                                UnsetNull(DAO.Network.Fields.Cond_subs_month);
                            }
                            if(false == HasField("cond_events_month", reader) || reader.IsDBNull(reader.GetOrdinal("cond_events_month"))) SetNull(DAO.Network.Fields.Cond_events_month);
                            else {
                                Cond_events_month = (long)reader["cond_events_month"];
                                UnsetNull(DAO.Network.Fields.Cond_events_month);
                            }
                            if(false == HasField("cond_encargos_month", reader) || reader.IsDBNull(reader.GetOrdinal("cond_encargos_month"))) SetNull(DAO.Network.Fields.Cond_encargos_month);
                            else {
                                Cond_encargos_month = (long)reader["cond_encargos_month"];
                                UnsetNull(DAO.Network.Fields.Cond_encargos_month);
                            }
                            if(false == HasField("cpm", reader) || reader.IsDBNull(reader.GetOrdinal("cpm"))) SetNull(DAO.Network.Fields.Cpm);
                            else {
                                // Same conversion as in Fill, so a numeric column value of any
                                // convertible type becomes a float.
                                Cpm = System.Convert.ToSingle(reader["cpm"]);
                                UnsetNull(DAO.Network.Fields.Cpm);
                            }
                            if(false == HasField("strike_protection", reader) || reader.IsDBNull(reader.GetOrdinal("strike_protection"))) SetNull(DAO.Network.Fields.Strike_protection);
                            else {
                                Strike_protection = (long)reader["strike_protection"];
                                UnsetNull(DAO.Network.Fields.Strike_protection);
                            }
                            if(false == HasField("events", reader) || reader.IsDBNull(reader.GetOrdinal("events"))) SetNull(DAO.Network.Fields.Events);
                            else {
                                Events = (long)reader["events"];
                                UnsetNull(DAO.Network.Fields.Events);
                            }
                            if(false == HasField("encargos", reader) || reader.IsDBNull(reader.GetOrdinal("encargos"))) SetNull(DAO.Network.Fields.Encargos);
                            else {
                                Encargos = (long)reader["encargos"];
                                UnsetNull(DAO.Network.Fields.Encargos);
                            }
                        }
                        // The setters above marked the object dirty; clearing it here marks the
                        // loaded state as matching the database.
                        this._isDirty = false;
                        // The snapshot is taken inside the reader's using block, after all fields
                        // are assigned.
                        if(DAO.Network.ConcurrencyOptions.Ignore != this._concurrency)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                } catch(System.Exception ex) {
                    // Any failure, including the row-not-found case, is rethrown with the SQL text
                    // as the message and the original as the inner exception.
                    throw new System.Exception("SQL: " + sqlc.CommandText + "", ex);
                }
            }
        }
        /// <summary>
        /// Full load: the null list makes Get select every column.
        /// </summary>
        private void Get(long id) {
            this.Get(id, (List<DAO.Network.Fields>)null);
        }
        /// <summary>
        /// Does not touch _isDirty; its callers are setters or loaders, which handle the dirty flag
        /// themselves.
        /// </summary>
        private void UnsetNull(DAO.Network.Fields field) {
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Public so callers can store NULL in a value-typed column; it marks the object dirty so
        /// the next Save writes DBNull for this field.
        /// </summary>
        public void SetNull(DAO.Network.Fields field) {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Save consults this for each of the ten parameters to decide between DBNull and the
        /// backing value.
        /// </summary>
        public bool IsNull(DAO.Network.Fields field) {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags every field except Id as null after a delete; backing values are kept but will be
        /// written as NULL if the object is saved again.
        /// </summary>
        private void ResetToDefault() {
            _nullDictionary[DAO.Network.Fields.Name] = true;
            _nullDictionary[DAO.Network.Fields.Req_min_subs] = true;
            _nullDictionary[DAO.Network.Fields.Cond_views_month] = true;
            _nullDictionary[DAO.Network.Fields.Cond_subs_month] = true;
            _nullDictionary[DAO.Network.Fields.Cond_events_month] = true;
            _nullDictionary[DAO.Network.Fields.Cond_encargos_month] = true;
            _nullDictionary[DAO.Network.Fields.Cpm] = true;
            _nullDictionary[DAO.Network.Fields.Strike_protection] = true;
            _nullDictionary[DAO.Network.Fields.Events] = true;
            _nullDictionary[DAO.Network.Fields.Encargos] = true;
            // Resynchronizes the stored key with the current _id.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes by the current _id, then returns the object to insert mode with nothing pending.
        /// </summary>
        public void Delete() {
            // _id is a long, so it is appended as decimal digits.
            var SQL = "DELETE FROM [network] WHERE [id]=" + _id + "";
            var con = DAO.SingletonConnection.getConnection(this._connectionString);
            using(SqliteCommand sqlc = new SqliteCommand()) {
                sqlc.Connection = con;
                sqlc.CommandType = CommandType.Text;
                sqlc.CommandText = SQL;
                try {
                    sqlc.ExecuteNonQuery();
                } catch(System.Exception ex) {
                    throw new System.Exception("SQL: " + sqlc.CommandText + "", ex);
                }
            }
            // After this a plain Save() returns at once because the object is not dirty; setting a
            // field first, e.g. Name = "x", makes Save insert a new row with Name "x", every other
            // column NULL and a fresh id.
            ResetToDefault();
            _isDirty = false;
            // Insert mode, so the next write creates a row instead of updating the deleted one.
            _isUpdate = false;
        }
        /// <summary>
        /// Non-forced save: a read-only object throws instead of writing.
        /// </summary>
        public void Save() {
            Save(false);
        }
        public void Save(bool forceSave) {
            // Clean objects are skipped entirely, so no statement runs and no concurrency check
            // happens.
            if(!_isDirty) return;
            // With forceSave on a partially loaded object, the full UPDATE binds NULL for every
            // column that was not loaded, since those fields are flagged null.
            if(_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("network is in a read-only state because only partial fields have been loaded!");

            // _isUpdate decides between creating a row and rewriting an existing one.
            if(!_isUpdate) {
                // The second statement returns the rowid of the inserted row, which ExecuteScalar
                // yields as the new id.
                var SQL = "INSERT INTO [network] ([cond_encargos_month],[cond_events_month],[cond_subs_month],[cond_views_month],[cpm],[encargos],[events],[name],[req_min_subs],[strike_protection]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
                var con = DAO.SingletonConnection.getConnection(this._connectionString);
                using(SqliteCommand sqlc = new SqliteCommand()) {
                    try
                    {
                        sqlc.Connection = con;
                        sqlc.CommandType = CommandType.Text;
                        sqlc.CommandText = SQL;
                        // Parameters @val1 to @val10 follow the alphabetical column order of the
                        // statement, not the order of the properties; each binds DBNull when the
                        // field is flagged null.
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_encargos_month) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){Value=_cond_encargos_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_events_month) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64){Value=_cond_events_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_subs_month) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value=_cond_subs_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_views_month) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value=_cond_views_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cpm) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){Value=_cpm});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Encargos) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value=_encargos});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Events) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value=_events});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String){Value=_name});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Req_min_subs) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64){Value=_req_min_subs});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Strike_protection) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value=_strike_protection});
                        
                        // SQLite returns last_insert_rowid as a 64-bit integer, which the cast on
                        // the next line unboxes to long.
                        object newId = sqlc.ExecuteScalar();
                        _id = (long)newId;
                        // The new id becomes the key for later UPDATEs, and _isUpdate switches the
                        // object to update mode.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Taken after the insert so a later UPDATE compares against the values
                        // just written.
                        if(DAO.Network.ConcurrencyOptions.Ignore != this._concurrency)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch(System.Exception SQLException)
                    {
                        // Messages containing "is full" go to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown; the
                        // object then stays dirty and in insert mode, so a later Save retries the
                        // INSERT.
                        if(SQLException.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)SQLException);
                        } else {
                            throw new System.Exception("SQL: " + sqlc.CommandText + "", SQLException);
                        }
                    }
                }
            } else {
                // Rewrites all ten data columns whether or not they changed, locating the row
                // through @val11.
                var SQL = "UPDATE [network] SET [cond_encargos_month]=@val1,[cond_events_month]=@val2,[cond_subs_month]=@val3,[cond_views_month]=@val4,[cpm]=@val5,[encargos]=@val6,[events]=@val7,[name]=@val8,[req_min_subs]=@val9,[strike_protection]=@val10 WHERE id=@val11";
                var con = DAO.SingletonConnection.getConnection(this._connectionString);
                using(SqliteCommand sqlc = new SqliteCommand()) {
                    try
                    {
                        sqlc.Connection = con;
                        sqlc.CommandType = CommandType.Text;
                        sqlc.CommandText = SQL;
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_encargos_month) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){Value=_cond_encargos_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_events_month) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64){Value=_cond_events_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_subs_month) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value=_cond_subs_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cond_views_month) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value=_cond_views_month});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Cpm) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){Value=_cpm});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Encargos) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value=_encargos});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Events) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value=_events});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String){Value=_name});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Req_min_subs) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64){Value=_req_min_subs});
                        sqlc.Parameters.Add(IsNull(DAO.Network.Fields.Strike_protection) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value=DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value=_strike_protection});
                        // Binds the id as it was last loaded or saved, not the current _id.
                        sqlc.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
                        
                        // Runs before the statement executes: IsDataEqual re-reads the row and
                        // compares it with the snapshot from the last load or save, so a change by
                        // another writer throws here and nothing is written; this exception is not
                        // wrapped.
                        if(DAO.Network.ConcurrencyOptions.Ignore != this._concurrency && !IsDataEqual())
                            throw new DAO.OutOfSyncException("network: Row is out of sync with database! Changes not written to database!");
                        try
                        {
                            // A successful write resets the stored key, clears the dirty flag and
                            // keeps the object in update mode.
                            sqlc.ExecuteNonQuery();
                            _oldPrimaryKeyValue = _id;
                            _isUpdate = true;
                            _isDirty = false;
                            // Refreshes the baseline so the next UPDATE compares against the
                            // values just written.
                            if(DAO.Network.ConcurrencyOptions.Ignore != this._concurrency)
                                _concurrencyArray = GetSerializedObject(this);
                        }
                        catch(System.Exception SQLException)
                        {
                            // Same handling as the insert path; on this path the object stays
                            // dirty and the old snapshot is kept.
                            if(SQLException.Message.Contains("is full")) {
                                SqliteDatabase.HandleDiskFullException((SqliteException)SQLException);
                            } else {
                                throw new System.Exception("SQL: " + sqlc.CommandText + "", SQLException);
                            }
                        }
                    }
                    finally {
                    }
                }
            }
        }
        /// <summary>
        /// Returns every row of the table as a DataTable, or null when no table comes back; rows
        /// can be turned into objects through the DataRow constructors.
        /// </summary>
        internal static System.Data.DataTable GetAll() {
            return GetBySqlStatement("SELECT * FROM [network]");
        }
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
            // cct indexes the placeholder for every argument; cct2 numbers only the string
            // parameters, so they are dense regardless of where strings sit in the list.
            int cct = 0, cct2 = 1;
            Dictionary<string, string> paramValues = new Dictionary<string, string>();
            foreach(var param in sqlParams) {
                if(param is string) {
                    // Quoted placeholders are replaced first so the quotes go too; e.g. "WHERE
                    // name='{0}' AND cpm>{1}" with ("abc", 2.5f) becomes "WHERE name=@val1 AND
                    // cpm>2.5", with @val1 bound to "abc".
                    sql = sql.Replace("'{"+cct+"}'", "@val"+cct2);
                    sql = sql.Replace("{"+cct+"}", "@val"+cct2);
                    paramValues.Add("@val"+cct2, (string)param);
                    cct2++;
                }
                else sql = sql.Replace("{"+cct+"}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                cct++;
            }
            // Static, so it reads the connection string directly instead of from an instance
            // field.
            var con = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using(SqliteCommand sqlc = new SqliteCommand()) {
                sqlc.Connection = con;
                sqlc.CommandType = CommandType.Text;
                sqlc.CommandText = sql;
                foreach(KeyValuePair<string, string> kvp in paramValues)
                    sqlc.Parameters.AddWithValue(kvp.Key, kvp.Value);

                try {
                    using(SqliteDataAdapter sqlda = new SqliteDataAdapter()) {
                        using(DataSet ds = new DataSet()) {
                            sqlda.SelectCommand = sqlc;
                            // The adapter runs the command and loads its result sets into ds.
                            sqlda.Fill(ds);
                            // Only the first result table is returned; when no table is produced
                            // the method falls through and returns null.
                            if(ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                } catch(System.Exception ex) {
                    // Wraps any failure with the final SQL text after substitution.
                    throw new System.Exception("SQL: " + sqlc.CommandText + "", ex);
                }
            }
            return null;
        }
        /// <summary>
        /// Concatenates the byte form of all eleven properties in a fixed order, so two snapshots
        /// are equal only if every property matches; e.g. with Name "abc" it is 9 longs of 8 bytes,
        /// 4 bytes for Cpm and 4 for the name, 80 bytes in all.
        /// </summary>
        private byte[] GetSerializedObject(Network cls) {
            byte[] data = ObjectToByteArray(cls.Id);
            byte[] data2 = ObjectToByteArray(cls.Name);
            byte[] data3 = ObjectToByteArray(cls.Req_min_subs);
            byte[] data4 = ObjectToByteArray(cls.Cond_views_month);
            byte[] data5 = ObjectToByteArray(cls.Cond_subs_month);
            byte[] data6 = ObjectToByteArray(cls.Cond_events_month);
            byte[] data7 = ObjectToByteArray(cls.Cond_encargos_month);
            byte[] data8 = ObjectToByteArray(cls.Cpm);
            byte[] data9 = ObjectToByteArray(cls.Strike_protection);
            byte[] data10 = ObjectToByteArray(cls.Events);
            byte[] data11 = ObjectToByteArray(cls.Encargos);
            // The result array is sized as the sum of the pieces, and each copy below starts at
            // the running total of the lengths before it.
            byte[] joinedData = new byte[data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length];
            System.Array.Copy(data, 0, joinedData, 0, data.Length);
            System.Array.Copy(data2, 0, joinedData, (0 + data.Length), data2.Length);
            System.Array.Copy(data3, 0, joinedData, (0 + data.Length + data2.Length), data3.Length);
            System.Array.Copy(data4, 0, joinedData, (0 + data.Length + data2.Length + data3.Length), data4.Length);
            System.Array.Copy(data5, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length), data5.Length);
            System.Array.Copy(data6, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length), data6.Length);
            System.Array.Copy(data7, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length), data7.Length);
            System.Array.Copy(data8, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length), data8.Length);
            System.Array.Copy(data9, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length), data9.Length);
            System.Array.Copy(data10, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length), data10.Length);
            System.Array.Copy(data11, 0, joinedData, (0 + data.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length), data11.Length);
            return joinedData;
        }
        /// <summary>
        /// Re-reads the row by the current Id through a new DAO.Network, which loads every column,
        /// and compares its snapshot byte by byte with _concurrencyArray; because the baseline is
        /// the last load or save, local unsaved edits do not count as a mismatch.
        /// </summary>
        protected bool IsDataEqual() {
            DAO.Network newDAO = new DAO.Network(this.Id);
            byte[] newBA = this._concurrencyArray;
            byte[] existingBA = GetSerializedObject(newDAO);
            // A length difference, e.g. a name of different length, returns false without
            // comparing bytes.
            if(newBA.Length != existingBA.Length) return false;
            for(int i=0; i<newBA.Length; i++) {
                if(newBA[i] != existingBA[i]) return false;
            }
            return true;
        }
        /// <summary>
        /// Turns one property value into bytes: null gives an empty array, long gives 8 bytes and
        /// float 4 bytes in BinaryWriter's little-endian layout, and anything else is written as a
        /// length-prefixed invariant-culture string.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) {
            // A null Name adds nothing to the snapshot, while an empty string adds one length
            // byte, so the two stay distinguishable.
            if(obj == null) return new byte[0];
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                using(System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms)) {
                    if(obj is long) bw.Write((long)obj);
                    else if(obj is float) bw.Write((float)obj);
                    else bw.Write(System.Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                    // Flush pushes anything the writer holds into ms before ToArray copies the
                    // stream contents.
                    bw.Flush();
                    return ms.ToArray();
                }
            }
        }
    }
}
