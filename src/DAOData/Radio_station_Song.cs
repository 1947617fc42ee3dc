/*
 * Maps one row of the radio_station_song table (id, id_radio, id_song, date_added) onto an object
 * that tracks which columns are NULL, whether values changed, and whether it came from the
 * database. Every constructor builds a per-field null-flag dictionary and a field-to-column-name
 * dictionary, then either starts empty (new record) or loads values through Get (by key) or Fill
 * (from a DataRow). Property setters mark the object dirty and clear the field's null flag. Save
 * skips clean objects, refuses partial loads unless forced, and then runs an INSERT or an UPDATE
 * depending on _isUpdate. When a concurrency option other than Ignore is chosen, a byte snapshot
 * taken after each load or save is compared against a fresh read of the row before every UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;
using System.Data;
using DAOData;

namespace DAOData
{
	/// <summary>
	/// This object represents the properties and methods of a Radio_station_song.
	/// </summary>
    [System.Serializable]
    public abstract class Radio_station_song
    {
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();

        #region Constructors

        /// <summary>
        /// Builds an unsaved record: _isUpdate is false, so the first Save runs an INSERT, and
        /// every field starts flagged null, so any column not assigned before Save is written as
        /// NULL.
        /// </summary>
        protected Radio_station_song(){
            _concurrency = DAO.Radio_station_song.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // All four fields start flagged null; the property setters, Fill and Get clear a flag
            // only when they store a real value for that field.
            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            // The key maps to LayerGenPrimaryKey ("id"), while the other columns use their literal
            // names; Fill uses this dictionary to find columns in a DataRow, and Get uses it to
            // build a partial SELECT list.
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");
            // _id is still its default of 0 here, so a new object's old key is 0 until an INSERT
            // assigns the real one.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads every column of the row whose key is id; if no row exists, the caller receives an
        /// Exception whose InnerException is DAO.RowNotFoundException, because Get wraps everything
        /// thrown inside its try block.
        /// </summary>
        protected Radio_station_song(long id) {
            _concurrency = DAO.Radio_station_song.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            // Get assigns through the property setters, which set _isDirty, and then clears
            // _isDirty itself, so the freshly loaded object starts clean.
            Get(id);
            // Records the loaded key so a later UPDATE targets this row even if Id is changed
            // afterwards.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads only the listed columns plus the key; the rest stay flagged null.
        /// </summary>
        protected Radio_station_song(long id, List<DAO.Radio_station_song.Fields> fields) {
            _concurrency = DAO.Radio_station_song.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Example: fields = [Id_song] gives a read-only object, so a plain Save throws
            // ReadOnlyException; null or an empty list loads all columns and leaves the object
            // writable. Even a list naming all four fields still yields read-only.
            _isReadOnly = ((fields != null && fields.Count != 0));
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Fills from a row that a query has already returned; any of the four columns missing from
        /// the row's table makes the object read-only (see Fill).
        /// </summary>
        protected Radio_station_song(DataRow dr)
        {
            _concurrency = DAO.Radio_station_song.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            Fill(dr);
            // Fill goes through the setters and SetNull, both of which set _isDirty, so it has to
            // be cleared after Fill rather than before.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        #region Concurrency Enabled

        /// <summary>
        /// Same as the parameterless constructor but keeps the given option; no snapshot exists
        /// until the first Save performs an INSERT and takes one.
        /// </summary>
        protected Radio_station_song(DAO.Radio_station_song.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Like the load-by-key constructor; because _concurrency is set first, the Get call takes
        /// the byte snapshot that later UPDATEs are checked against.
        /// </summary>
        protected Radio_station_song(long id, DAO.Radio_station_song.ConcurrencyOptions concurrency){
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with concurrency; the snapshot is taken from the partially loaded values,
        /// with unloaded fields serialized as their default of 0.
        /// </summary>
        protected Radio_station_song(long id, List<DAO.Radio_station_song.Fields> fields, DAO.Radio_station_song.ConcurrencyOptions concurrency){
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = ((fields != null && fields.Count != 0));
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Fill takes the snapshot at its end whenever the option is not Ignore, so this object can
        /// be checked on its first UPDATE.
        /// </summary>
        protected Radio_station_song(DataRow dr, DAO.Radio_station_song.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, Boolean>();
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Id_song, true);
            _nullDictionary.Add(DAO.Radio_station_song.Fields.Date_added, true);
            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, String>();
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_radio, "id_radio");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Id_song, "id_song");
            _internalNameDictionary.Add(DAO.Radio_station_song.Fields.Date_added, "date_added");

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #endregion

        #region Table and Column Constants

        /// <summary>
        /// Get, Delete and Save spell the table and column names inline in their SQL, so a rename
        /// has to be made in those strings as well as in these constants.
        /// </summary>
        protected const string LayerGenTableName = @"radio_station_song";
        protected const string LayerGenTableNameDelimited = @"[radio_station_song]";
        // Not including primary key fields
        private const string LayerGenFieldNames = @"[date_added],[id_radio],[id_song]";
        //Not including primary key fields
        private const string LayerGenValueNames = @"@val1,@val2,@val3";
        // Primary Key field
        protected const string LayerGenPrimaryKey = @"id";

        #endregion

        #region Members and Accessors

        /// <summary>
        /// Backing values; a field flagged null in _nullDictionary is written as NULL on Save,
        /// whatever value is stored here.
        /// </summary>
        private Int64 _id;
        private Int64 _id_radio;
        private Int64 _id_song;
        /// <summary>
        /// Held as Single and written with DbType.Single; Fill converts with Convert.ToSingle,
        /// while Get unboxes the reader value directly as Single.
        /// </summary>
        private Single _date_added;

        /// <summary>
        /// Save returns at once without touching the database while this is false.
        /// </summary>
        private Boolean _isDirty;
        private readonly String _connectionString;
        /// <summary>
        /// True after a load or a successful INSERT, so Save runs an UPDATE; Delete sets it back to
        /// false so the next Save inserts a new row.
        /// </summary>
        protected Boolean _isUpdate;
        /// <summary>
        /// Set by a partial field list in the constructor or by a column missing in Fill; only
        /// Save(true) writes while it is set.
        /// </summary>
        private Boolean _isReadOnly;
        /// <summary>
        /// 28-byte snapshot from GetSerializedObject, taken only when _concurrency is not Ignore;
        /// IsDataEqual compares against it.
        /// </summary>
        private Byte[] _concurrencyArray;
        private readonly DAO.Radio_station_song.ConcurrencyOptions _concurrency;
        /// <summary>
        /// True means the column is treated as NULL: IsNull reports it and Save binds DBNull for
        /// it.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_song.Fields, Boolean> _nullDictionary;
        private readonly Dictionary<DAO.Radio_station_song.Fields, String> _internalNameDictionary;
        /// <summary>
        /// Key used in the UPDATE's WHERE clause; it is moved to _id only after a successful INSERT
        /// or UPDATE, so a changed Id updates the row stored under the previous key.
        /// </summary>
        private Int64 _oldPrimaryKeyValue;

        /// <summary>
        /// The setter is protected and, unlike the other setters, does not clear the null flag;
        /// Fill and Get call UnsetNull themselves after assigning it.
        /// </summary>
        public virtual Int64 Id { 
            get{return _id;} 
            protected set {
                _id = value;
                _isDirty = true;
                            }
        }
        /// <summary>
        /// Assigning any value, including 0, clears the null flag, so Save writes that value
        /// instead of NULL.
        /// </summary>
        public virtual Int64 Id_radio { 
            get{return _id_radio;} 
            set {
                _id_radio = value; 
                _isDirty = true;
                UnsetNull(DAO.Radio_station_song.Fields.Id_radio);
            }
        }
        public virtual Int64 Id_song { 
            get{return _id_song;} 
            set {
                _id_song = value; 
                _isDirty = true;
                UnsetNull(DAO.Radio_station_song.Fields.Id_song);
            }
        }
        public virtual Single Date_added { 
            get{return _date_added;} 
            set {
                _date_added = value; 
                _isDirty = true;
                UnsetNull(DAO.Radio_station_song.Fields.Date_added);
            }
        }
        #endregion

        #region Methods

        #region Base Methods
        /// <summary>
        /// Accepts a DataRow object and fills the Radio_station_song's fields with the appropriate DataRow Items
        /// </summary>
        /// <param name="dr">System.Data.DataRow containing needed columns to populate this object</param>
        protected void Fill(DataRow dr) {
            // Each column follows the same three cases: present and non-NULL stores the value and
            // clears the flag; present and DBNull flags null; absent makes the object read-only
            // and flags null.
            if(HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id);
                else
                {
                    // An unboxing cast, so the row must hold a boxed Int64 here; a value of
                    // another numeric type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id]];
                    UnsetNull(DAO.Radio_station_song.Fields.Id);
                }
            }else{
                // Save writes every non-key column, so without this a column that was never read
                // would be overwritten with NULL.
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id);
            }
            if(HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id_radio);
                else
                {
                    Id_radio = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio]];
                    UnsetNull(DAO.Radio_station_song.Fields.Id_radio);
                }
            }else{
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id_radio);
            }
            if(HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id_song);
                else
                {
                    Id_song = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song]];
                    UnsetNull(DAO.Radio_station_song.Fields.Id_song);
                }
            }else{
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id_song);
            }
            if(HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Date_added);
                else
                {
                    // Convert.ToSingle accepts any convertible numeric type, unlike the direct
                    // long casts used for the id columns.
                    Date_added = Convert.ToSingle(dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added]]);
                    UnsetNull(DAO.Radio_station_song.Fields.Date_added);
                }
            }else{
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Date_added);
            }
            // Snapshot of the values just filled, used by IsDataEqual before a later UPDATE.
            if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore) {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
        /// <summary>
        /// Checks a SqliteDataReader's set of Columns for one with a specific name
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader){
            // Linear scan with an exact, case-sensitive string comparison against each result
            // column name.
            for (int i = 0; i < reader.FieldCount; i++){
                if (reader.GetName(i) == fieldName){
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Checks a DataRow's set of Columns for one with a specific name
        /// </summary>
        protected bool HasField(string fieldName, DataRow row){
            return row.Table.Columns.Contains(fieldName);
        }
        /// <summary>
        /// Gets a row from the radio_station_song table and fills the instance variables.
        /// </summary>
        /// <param name="id">Primary Key Value for radio_station_song to retrieve</param>
        /// <param name="fields">Set of fields to load – fields not mentioned will not be loaded and will
        /// cause the resulting object to be read-only</param>
        protected void Get(long id, List<DAO.Radio_station_song.Fields> fields)
        {
            // The key is always selected, so Get can assign Id. Example: fields [Id_song,
            // Date_added] yields "[id],[id_song],[date_added]".
            String fieldNames = "[id],";
            if (fields == null || fields.Count == 0)
            {
                fieldNames = "*";
            }
            else
            {
                foreach (DAO.Radio_station_song.Fields field in fields)
                {
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the trailing comma left by the loop.
                fieldNames = fieldNames.TrimEnd(',');
            }

            // id is a long, so it is appended to the SQL as plain digits.
            String sql = "SELECT " + fieldNames + " FROM [radio_station_song] WHERE id=" + id;

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using(SqliteCommand cmd = new SqliteCommand()){
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;

                try {
                    using (SqliteDataReader reader = cmd.ExecuteReader() ) {
                        // This throw is inside the try, so the catch below rewraps it; callers see
                        // a plain Exception with the RowNotFoundException as InnerException.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("radio_station_song: Could not find row with id of " + id);
                        }
                        while (reader.Read()){
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Radio_station_song.Fields.Id);
                            // A column left out of the SELECT list is flagged null just like a
                            // stored NULL, so IsNull cannot tell the two apart.
                            if (!HasField("id_radio", reader) || reader.IsDBNull(reader.GetOrdinal("id_radio")) ){
                                SetNull(DAO.Radio_station_song.Fields.Id_radio);
                            }else{
                                Id_radio = (long)reader["id_radio"];
                                UnsetNull(DAO.Radio_station_song.Fields.Id_radio);
                            }
                            if (!HasField("id_song", reader) || reader.IsDBNull(reader.GetOrdinal("id_song")) ){
                                SetNull(DAO.Radio_station_song.Fields.Id_song);
                            }else{
                                Id_song = (long)reader["id_song"];
                                UnsetNull(DAO.Radio_station_song.Fields.Id_song);
                            }
                            if (!HasField("date_added", reader) || reader.IsDBNull(reader.GetOrdinal("date_added")) ){
                                SetNull(DAO.Radio_station_song.Fields.Date_added);
                            }else{
                                Date_added = (Single)reader["date_added"];
                                UnsetNull(DAO.Radio_station_song.Fields.Date_added);
                            }
                        }
                        // Clears the dirty flag that the setters set during the read, so only
                        // later changes make Save write.
                        _isDirty = false;
                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex) {
                    // Adds the failing SQL text to the message and keeps the original exception as
                    // InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
        /// <summary>
        /// A null field list makes Get select "*", loading every column.
        /// </summary>
        private void Get(long id){
            this.Get(id, null);
        }
        /// <summary>
        /// Unlike SetNull, this does not mark the object dirty, because loads call it after
        /// assigning values they read from the database.
        /// </summary>
        private void UnsetNull(DAO.Radio_station_song.Fields field){
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Sets the given field name to be NULL in the database when Save() is called
        /// </summary>
        /// <param name="field">Name of the field to set to null</param>
        public void SetNull(DAO.Radio_station_song.Fields field){
            // Marks the object dirty so that Save writes the NULL even when no property was
            // changed.
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Checks if the given field is set to null in the database
        /// </summary>
        /// <param name="field">Name of the field to check</param>
        /// <returns>If the given field is set to null in the database</returns>
        public bool IsNull(DAO.Radio_station_song.Fields field){
            // Reports the flag, not the backing value; a field flagged null can still hold an
            // older nonzero value.
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags the three non-key fields null without clearing their backing values or _id, and
        /// leaves Id's own flag as it was.
        /// </summary>
        private void ResetToDefault(){
            this._nullDictionary[DAO.Radio_station_song.Fields.Id_radio] = true;
            this._nullDictionary[DAO.Radio_station_song.Fields.Id_song] = true;
            this._nullDictionary[DAO.Radio_station_song.Fields.Date_added] = true;
            this._oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the row from radio_station_song related to this instance of Radio_station_song
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue.
            String sql = "DELETE FROM [radio_station_song] WHERE [id]=" + this._id;

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using(SqliteCommand cmd = new SqliteCommand()){
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                try {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // After this, _isUpdate is false and _isDirty is false, so Save does nothing until a
            // setter or SetNull runs. Example: setting Id_song = 7 and calling Save then inserts a
            // new row with id_song 7 and NULL date_added and id_radio.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        /// <summary>
        /// Saves the radio_station_song to the database by either executing an UPDATE of the object if the primary key is already present, or an INSERT if it is not.
        /// </summary>
        public void Save(){
            // Same as Save(false): a read-only object throws instead of being written.
            Save(false);
        }
        /// <summary>
        /// Saves the radio_station_song to the database by either executing an UPDATE of the object if the primary key is already present, or an INSERT if it is not.
        /// </summary>
        /// <param name="forceSave">If true, saves even if the object is in a read-only state because only partial fields have been loaded.</param>
        public void Save(Boolean forceSave){
            // A new object whose setters were never called stays clean, so Save writes no row for
            // it.
            if (!_isDirty) { return;}
            if (_isReadOnly && !forceSave) {
                throw new DAO.ReadOnlyException("radio_station_song is in a read-only state because only partial fields have been loaded!");
            }
            // INSERT path, used for new objects and for objects after Delete.
            if (!_isUpdate) {
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand()) {
                    try {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // last_insert_rowid() returns the rowid just assigned, and ExecuteScalar
                        // hands back that single value as the new key.
                        cmd.CommandText = "INSERT INTO [radio_station_song] ([date_added],[id_radio],[id_song]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
// Each parameter gets DBNull when its field is flagged null and the backing value otherwise;
// @val1..@val3 follow the column order date_added, id_radio, id_song.
cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Date_added) ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _date_added} );
cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Id_radio) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_radio} );
cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Id_song) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_song} );
                        object idVal = cmd.ExecuteScalar();
                        // The object now refers to the inserted row: its key is set, and _isUpdate
                        // makes the next Save an UPDATE.
                        _id = (Int64) idVal;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex) {
                        // A full database is detected from the message text and passed to
                        // SqliteDatabase.HandleDiskFullException, and this method does not rethrow
                        // it; the cast requires the exception to be a SqliteException. The dirty
                        // and update flags keep their previous values in this case.
                        if (ex.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            } else{
                // Update
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
                    // WHERE uses @val4, bound to _oldPrimaryKeyValue, so the row is matched by the
                    // key it was loaded or inserted under.
                    cmd.CommandText = "UPDATE [radio_station_song] SET [date_added]=@val1,[id_radio]=@val2,[id_song]=@val3 WHERE id=@val4";
                    cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Date_added) ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _date_added} );
                    cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Id_radio) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_radio} );
                    cmd.Parameters.Add( IsNull(DAO.Radio_station_song.Fields.Id_song) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_song} );
                    cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

                    // The check runs before the UPDATE; a mismatch throws OutOfSyncException
                    // outside the try, so it reaches the caller unwrapped and the row is left
                    // unchanged.
                    if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual())
                        {
                            throw new DAO.OutOfSyncException("radio_station_song: Row is out of sync with database! Changes not written to database!");
                        }
                    }

                    try
                    {
                        // The affected-row count is not inspected, so an UPDATE matching no row
                        // still clears the dirty flag.
                        cmd.ExecuteNonQuery();
                        // Moves the old key to the current Id, so a changed key is used in the
                        // WHERE clause of later saves.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same disk-full handling as the INSERT path.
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
        }
        #endregion Base Methods

        #region Static Methods

        /// <summary>
        /// Returns every row as a DataTable, or null when the query produces no table.
        /// </summary>
        internal static DataTable GetAll() {
            return GetBySqlStatement("SELECT * FROM [radio_station_song]");
        }

        internal static DataTable GetBySqlStatement(String sql, params Object[] sqlParams){
            var i = 0;
            var j = 1;
            // we don't allow format items for strings anymore; too easy to cause sql injections
            //  that way
            IDictionary<string, string> newParams = new Dictionary<string, string>();
            foreach (object val in sqlParams) {
                if (val is String) {
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    newParams.Add("@val" + j, (String)val );
                    j++;
                } else {
                    // The invariant culture keeps a decimal point regardless of locale, so 2.5 is
                    // written as "2.5".
                    sql = sql.Replace("{" + i + "}", Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture));
                }
                i++;
            }
            // Being static, it cannot use the instance's _connectionString and fetches the
            // connection string itself.
            var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (var param in newParams) {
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
                            // Returns only the first table filled by the adapter; when none was
                            // produced, control falls through to the null return below.
                            if (ds.Tables.Count > 0)
                            {
                                DataTable dt = ds.Tables[0];
                                return dt;
                            }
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
        #endregion

        #region Serialization and Concurrency

        /// <summary>
        /// Returns an array of bytes that represents the values of the given Radio_station_song
        /// </summary>
        private Byte[] GetSerializedObject(Radio_station_song cls) {
            // Concatenates Id, Id_radio and Id_song (8 bytes each) and Date_added (4 bytes) into
            // 28 bytes. It reads the property values and ignores the null flags, so a NULL column
            // and a stored 0 serialize the same.
            Byte[] array;
            Byte[] id = ObjectToByteArray(cls.Id);
            Byte[] id_radio = ObjectToByteArray(cls.Id_radio);
            Byte[] id_song = ObjectToByteArray(cls.Id_song);
            Byte[] date_added = ObjectToByteArray(cls.Date_added);
            array = new Byte[id.Length + id_radio.Length + id_song.Length + date_added.Length];
            Array.Copy(id, 0, array, 0, id.Length);
            Array.Copy(id_radio, 0, array, 0+id.Length, id_radio.Length);
            Array.Copy(id_song, 0, array, 0+id.Length+id_radio.Length, id_song.Length);
            Array.Copy(date_added, 0, array, 0+id.Length+id_radio.Length+id_song.Length, date_added.Length);

            return array;
        }
        /// <summary>
        /// True is all values are same, false if they're not
        /// </summary>
        protected Boolean IsDataEqual() {
            // Reads the row again under the current Id through DAO.Radio_station_song and
            // serializes it in the same layout as the snapshot.
            DAO.Radio_station_song clsSaved = new DAO.Radio_station_song(this.Id);

            Byte[] serializedSaved = _concurrencyArray;
            Byte[] serializedCurrent = GetSerializedObject(clsSaved);
            // With this fixed layout both arrays are 28 bytes, so the byte-by-byte loop makes the
            // actual decision.
            if (serializedSaved.Length != serializedCurrent.Length) {
                return false;
            }
            for (int i = 0; i < serializedSaved.Length; i++) {
                if (serializedSaved[i] != serializedCurrent[i]) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Int64 gives 8 bytes and Single gives 4, both in the machine's byte order via
        /// BitConverter; any other type falls back to the UTF-8 bytes of ToString(), and null gives
        /// an empty array.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj){
            if (obj == null)
                return new byte[0];
            if (obj is Int64)
                return BitConverter.GetBytes((Int64)obj);
            if (obj is Single)
                return BitConverter.GetBytes((Single)obj);
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion

        #endregion
    }
}
