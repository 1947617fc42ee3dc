using System;
using System.Collections.Generic;
using System.Data;
namespace DAOData {
    /// <summary>
    /// This is an placeholder class for DAO.Cocina_ingrediente_owned. This class is located in DAOData/Cocina_ingrediente_owned.cs. 
    /// </summary>
    [System.SerializableAttribute()]
    public abstract class Cocina_ingrediente_owned  {
    
        /// <summary>
        /// String constant for table name.
        /// </summary>    
        protected const string LayerGenTableName = "cocina_ingrediente_owned";
    
        /// <summary>
        /// String constant for table name.
        /// 
        /// We build our SQL statements with this special table name.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_owned]";
    
        // String constants for field name. This is handy for SQL calls
        
        /// <summary>
        /// String constant of the database table's fields. 
        /// 
        /// We build our SQL statements with this special string
        /// </summary>
        private const string LayerGenFieldNames = "[cantidad],[date],[id_ingrediente],[id_savegame]";
    
        /// <summary>
        /// String constant of the database table's fields. 
        /// 
        /// We build our SQL statements with this special string
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
    
        /// <summary>
        /// Primary Key Name
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        
    
        /// <summary>
        /// All interior data should be private and wrapped with public properties that call the SetNull and UnsetNull methods.
        /// </summary>
        private long _id;
        private long _id_ingrediente;
        private long _cantidad;
        private long _id_savegame;
        private float _date;
    
        /// <summary>
        /// Is the interior data dirty and needs to be saved to the database?
        /// </summary>
        private bool _isDirty;
        
        /// <summary>
        /// Connection string we use so we don't have to keep getting it via code.
        /// </summary>
        private readonly string _connectionString = Universal.GetConnectionString();
    
        /// <summary>
        /// Is this obejct populated from the database?
        /// </summary>
        protected bool _isUpdate;
    
        /// <summary>
        /// Is the object Read-Only? Occurs when we load only select fields from the database. 
        /// 
        /// We don't want to accidentally save incomplete data.
        /// </summary>
        private bool _isReadOnly;
    
        /// <summary>
        /// Serialized byte array of entire object. This is very useful for concurrency checking if the serialized arrays are the same.
        /// </summary>
        private byte[] _concurrencyArray;
    
        /// <summary>
        /// What type of concurrency checking do we use before we save?
        /// </summary>
        private readonly DAO.Cocina_ingrediente_owned.ConcurrencyOptions _concurrency;
    
        /// <summary>
        /// We keep track of what fields are null in our object for proper db saving.
        /// For example, if we have an INT field that isn't set it would want to normally save a 0 - Our
        /// dictionary can update itself to save NULL instead.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_owned.Fields, bool> _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_owned.Fields, bool>
        {
            { DAO.Cocina_ingrediente_owned.Fields.Id  , true },
            { DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente  , true },
            { DAO.Cocina_ingrediente_owned.Fields.Cantidad  , true },
            { DAO.Cocina_ingrediente_owned.Fields.Id_savegame  , true },
            { DAO.Cocina_ingrediente_owned.Fields.Date  , true }
        };
        
    
        /// <summary>
        /// Helpful ojbect that holds proper database field names.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_owned.Fields, string> _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_owned.Fields, string>
        {
            { DAO.Cocina_ingrediente_owned.Fields.Id, LayerGenPrimaryKey },
            { DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente , "id_ingrediente" },
            { DAO.Cocina_ingrediente_owned.Fields.Cantidad , "cantidad" },
            { DAO.Cocina_ingrediente_owned.Fields.Id_savegame , "id_savegame" },
            { DAO.Cocina_ingrediente_owned.Fields.Date , "date" }
        };
    
        /// <summary>
        /// The database table's primary key value. It can be sent to us in the constructor, from a database seek or a new entry.
        /// when we seek, we seek with this value - When we save this value is updated. Let's us play around with the primary key.
        /// </summary>
        private long _oldPrimaryKeyValue;
        
        /// <summary>
        /// Default Constructor. Creates an empty object that will be inserted on the first save.
        /// </summary>
        protected Cocina_ingrediente_owned() {
            _concurrency = DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Constructor that excepts the primary key value and loads the row from the database. If the row is not found it will
        /// throw an exception. This is to inform you that the database does not have the row you are requesting.
        /// </summary>
        /// <param name="id"></param>
        protected Cocina_ingrediente_owned(long id) {
            _concurrency = DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
    
            Get(id);
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// This will load only select fields from the database. This will make a read-only object that cannot be saved back
        /// to the database. You will want to take the Cocina_ingrediente_owned.Fields enum as a parameter.
        /// </summary>
        /// <param name="id"></param>
        protected Cocina_ingrediente_owned(long id, List<DAO.Cocina_ingrediente_owned.Fields> fields) {
            _concurrency = DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
    
            Get(id, fields);
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Load from a populated database record.
        ///  
        /// We use this internally when we do bulk database loads via the collection class. This way we only do one
        /// transaction with the database but can fill many objects.
        /// </summary>
        /// <param name="dr"></param>
        protected Cocina_ingrediente_owned(System.Data.DataRow dr) {
            _concurrency = DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
    
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Construtor that includes what type cf concurrency checking we want to do before every save.
        /// </summary>
        /// <param name="concurrency">
        /// ConcurrencyOptions.Ignore - No concurrency checking </br>
        /// ConcurrencyOptions.Populate - Concurrency checking is done via data populated from the originating SELECT statement. Ignored if no originating SELECT statement occured. </br>
        /// ConcurrencyOptions.DatabasePull - Always pulls concurrency checking data directly from the database upon an update. </br>
        /// ConcurrencyOptions.DoubleDatabasePull - Always pulls concurrency checking data directly from the database on creation and on every save.</br>
        /// </param>
        protected Cocina_ingrediente_owned(DAO.Cocina_ingrediente_owned.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Constructor that loads all fields for an existing database row and includes the type of concurrency checking
        /// we want to use. Will throw if the row is not found. This is to inform you that the 
        /// database does not have the row you are requesting.
        /// </summary>
        /// <param name="id">
        /// Primary key of the database row we want to load.
        /// </param>
        /// <param name="concurrency">
        /// ConcurrencyOptions.Ignore - No concurrency checking </br>
        /// ConcurrencyOptions.Populate - Concurrency checking is done via data populated from the originating SELECT statement. Ignored if no originating SELECT statement occured. </br>
        /// ConcurrencyOptions.DatabasePull - Always pulls concurrency checking data directly from the database upon an update. </br>
        /// ConcurrencyOptions.DoubleDatabasePull - Always pulls concurrency checking data directly from the database on creation and on every save.</br>
        /// </param>
        protected Cocina_ingrediente_owned(long id, DAO.Cocina_ingrediente_owned.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
    
            Get(id);
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Constructor that loads select fields for an existing database row and includes the type of concurrency checking
        /// we want to use. Will throw if the row is not found. This is to inform you that the 
        /// database does not have the row you are requesting.
        /// </summary>
        /// <param name="id">
        /// Primary key of the database row we want to load.
        /// </param>
        /// <param name="fields">
        /// List of Cocina_ingrediente_owned.Fields that will be loaded from the database.
        /// </param>
        /// <param name="concurrency">
        /// ConcurrencyOptions.Ignore - No concurrency checking </br>
        /// ConcurrencyOptions.Populate - Concurrency checking is done via data populated from the originating SELECT statement. Ignored if no originating SELECT statement occured. </br>
        /// ConcurrencyOptions.DatabasePull - Always pulls concurrency checking data directly from the database upon an update. </br>
        /// ConcurrencyOptions.DoubleDatabasePull - Always pulls concurrency checking data directly from the database on creation and on every save.</br>
        /// </param>
        protected Cocina_ingrediente_owned(long id, List<DAO.Cocina_ingrediente_owned.Fields> fields, DAO.Cocina_ingrediente_owned.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
    
            Get(id, fields);
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Constructor that creates the object based on the DataRow and includes the type of concurrency checking
        /// we want to use. Used internally when we do bulk database loads via the collection class. This way we 
        /// only do one transaction with the database but can fill many objects.
        /// </summary>
        /// <param name="dr">
        /// DataRow of the object that we fill from
        /// </param>
        /// <param name="concurrency">
        /// ConcurrencyOptions.Ignore - No concurrency checking </br>
        /// ConcurrencyOptions.Populate - Concurrency checking is done via data populated from the originating SELECT statement. Ignored if no originating SELECT statement occured. </br>
        /// ConcurrencyOptions.DatabasePull - Always pulls concurrency checking data directly from the database upon an update. </br>
        /// ConcurrencyOptions.DoubleDatabasePull - Always pulls concurrency checking data directly from the database on creation and on every save.</br>
        /// </param>
        protected Cocina_ingrediente_owned(System.Data.DataRow dr, DAO.Cocina_ingrediente_owned.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
    
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
        }
    
        //--------------------------------------------------------------------------------------------------------------
        // Primary Key Property
        //--------------------------------------------------------------------------------------------------------------
    
        /// <summary>
        /// Id is also the primary key.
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
    
        //--------------------------------------------------------------------------------------------------------------
        // Public Properties
        //--------------------------------------------------------------------------------------------------------------
    
        /// <summary>
        /// Id_ingrediente
        /// </summary>
        public virtual long Id_ingrediente { 
            get {
                return _id_ingrediente;
            }
            set {       
                _id_ingrediente = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
            }
        }
    
        /// <summary>
        /// Cantidad
        /// </summary>
        public virtual long Cantidad { 
            get {
                return _cantidad;
            }
            set {       
                _cantidad = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
            }
        }
    
        /// <summary>
        /// Id_savegame
        /// </summary>
        public virtual long Id_savegame { 
            get {
                return _id_savegame;
            }
            set {       
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
            }
        }
    
        /// <summary>
        /// Date
        /// </summary>
        public virtual float Date { 
            get {
                return _date;
            }
            set {       
                _date = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
            }
        }
        
        //--------------------------------------------------------------------------------------------------------------
        // Methods
        //--------------------------------------------------------------------------------------------------------------
    
        /// <summary>
        /// Fills the object's properties with the data in the DataRow.
        /// 
        /// Used internally when we do bulk database loads via the collection class. This way we only do one
        /// transaction with the database but can fill many objects.
        /// </summary>
        /// <param name="dr">
        /// DataRow
        /// </param>
        protected void Fill(System.Data.DataRow dr){
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id], dr)) {
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id]] == DBNull.Value) {
                    SetNull(DAO.Cocina_ingrediente_owned.Fields.Id);
                }
                else {
                    this.Id = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id]];
                    UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id);
                }
            }
            else {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_owned.Fields.Id);
            }
    
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente], dr)) {
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente]] == DBNull.Value) {
                    SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
                }
                else {
                    this.Id_ingrediente = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente]];
                    UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
                }
            }
            else {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
            }
    
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Cantidad], dr)) {
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Cantidad]] == DBNull.Value) {
                    SetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
                }
                else {
                    this.Cantidad = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Cantidad]];
                    UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
                }
            }
            else {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
            }
    
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_savegame], dr)) {
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_savegame]] == DBNull.Value) {
                    SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
                }
                else {
                    this.Id_savegame = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_savegame]];
                    UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
                }
            }
            else {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
            }
    
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Date], dr)) {
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Date]] == DBNull.Value) {
                    SetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
                }
                else {
                    this.Date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Cocina_ingrediente_owned.Fields.Date]]);
                    UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
                }
            }
            else {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
            }
    
            // Populate our concurrency array since we just pulled the data from the database.
            if(_concurrency != DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore) {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
    
    
        /// <summary>
        /// Checks a SqliteDataReader if a field exists.
        /// </summary>
        /// <param name="fieldName">
        /// String fieldName
        /// </param> 
        /// <param name="reader">
        /// SqliteDataReader reader
        /// </param>
        /// <returns></returns>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName) {
                    return true;
                }
            }
            return false;
        }
    
    
        /// <summary>
        /// When we load a DataRow we want to make sure it has the proper value.
        /// </summary>
        /// <param name="fieldName">
        /// String fieldName
        /// </param>
        /// <param name="row">
        /// DataRow
        /// </param>
        /// <returns></returns>
        protected bool HasField(string fieldName, DataRow row) {
            return row.Table.Columns.Contains(fieldName);
        }
    
        /// <summary>
        /// Load select fields from the database.
        /// </summary>
        /// <param name="id">
        /// Long id</param>
        /// <param name="fields">
        /// List<Cocina_ingrediente_owned.Fields>fields</param>
        protected void Get(long id, List<DAO.Cocina_ingrediente_owned.Fields> fields) {
    
            string sql = "[id]" + ",";
            if (fields == null || fields.Count == 0) {
                sql = "*";
            }
            else {
                foreach (DAO.Cocina_ingrediente_owned.Fields field in fields) {
                   sql += "[" + _internalNameDictionary[field] + "],";
                }
                sql = sql.TrimEnd(new char[] { ',' });
            }
            string sqlCommand = "SELECT " + sql + " FROM [cocina_ingrediente_owned] WHERE id=" + id;
    
    
            
            Mono.Data.Sqlite.SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
    
    
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand()) {
                command.CommandType = CommandType.Text;
                command.CommandText = sqlCommand;
                command.Connection = connection;
                try {
                    using (Mono.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader()) {
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("cocina_ingrediente_owned: Could not find row with id of " + id);
                        while (reader.Read()) {
                            this.Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id);
    
                            if (!HasField("id_ingrediente", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente")))
                                SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
                            else {                   
                                this.Id_ingrediente = (long)reader["id_ingrediente"];
                                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente);
                            }
    
                            if (!HasField("cantidad", reader) || reader.IsDBNull(reader.GetOrdinal("cantidad")))
                                SetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
                            else {                   
                                this.Cantidad = (long)reader["cantidad"];
                                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad);
                            }
    
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                                SetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
                            else {                   
                                this.Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame);
                            }
    
                            if (!HasField("date", reader) || reader.IsDBNull(reader.GetOrdinal("date")))
                                SetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
                            else {                   
                                this.Date = (float)reader["date"];
                                UnsetNull(DAO.Cocina_ingrediente_owned.Fields.Date);
                            }
                        }
    
                        _isDirty = false;
                        // Populate our concurrency array since we just pulled the data from the database.
                        if(_concurrency != DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                } catch (Exception e) {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
        }
    
        
        /// <summary>
        /// Load all fields from the database.
        /// </summary>
        /// <param name="id">
        /// Long id
        /// </param>
        private void Get(long id) {
            Get(id, null);
        }
    
    
        /// <summary>
        /// We have a dictionary of fields that are set to null. This method will unset the dictionary field so
        /// when we save to the db it will not be a NULL value.
        /// </summary>
        /// <param name="field"></param>
        private void UnsetNull(DAO.Cocina_ingrediente_owned.Fields field) {
            _nullDictionary[field] = false;
        }
    
        /// <summary>
        /// Set a field to DBNull.Value. Useful if we don't want to save a default value - like a ""
        /// </summary>
        /// <param name="field"></param>
        public void SetNull(DAO.Cocina_ingrediente_owned.Fields field) {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
    
        /// <summary>
        /// Find out if an interior class field is set to null
        /// </summary>
        /// <param name="field">
        /// The targated class field from DAO.Cocina_ingrediente_owned.Fields
        /// </param>
        /// <returns>
        /// true/false
        /// </returns>
        public bool IsNull(DAO.Cocina_ingrediente_owned.Fields field) {
            return _nullDictionary[field];
        }
    
        /// <summary>
        /// Reset our default if we delete the object, so our null dictionary is set properly and our
        /// primary key is reset.
        /// </summary>
        private void ResetToDefault() {
            
            this._nullDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente] = true;
            this._nullDictionary[DAO.Cocina_ingrediente_owned.Fields.Cantidad] = true;
            this._nullDictionary[DAO.Cocina_ingrediente_owned.Fields.Id_savegame] = true;
            this._nullDictionary[DAO.Cocina_ingrediente_owned.Fields.Date] = true;
            _oldPrimaryKeyValue = this._id;
        }
    
        /// <summary>
        /// Deletes the object from the database if it was already populated.
        /// </summary>
        public void Delete() {
            string sqlCommand = "DELETE FROM [cocina_ingrediente_owned] WHERE [id]=" + this._id;
            
            Mono.Data.Sqlite.SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
    
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sqlCommand;
                try {
                    command.ExecuteNonQuery();
                } catch (Exception e) {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        /// <summary>
        /// Saves the object to the database.
        /// </summary>
        public void Save() {
            Save(false);
        }
    
        /// <summary>
        /// Saves the object to the database.
        /// </summary>
        /// <param name="forceSave">
        /// Can be used if we need to save a read-only object
        /// </param>
        public void Save(bool forceSave) {
            // If the data is clean we can skip the save.
            if (!_isDirty) {
                return;
            }
    
            // If our object is read-only we throw and exception!
            if (_isReadOnly && !forceSave) {
                throw new DAO.ReadOnlyException("cocina_ingrediente_owned is in a read-only state because only partial fields have been loaded!");
            }
    
            if (!_isUpdate) { // Insert
    
                string sqlCommand = "INSERT INTO [cocina_ingrediente_owned] (" + Cocina_ingrediente_owned.LayerGenFieldNames + ") VALUES (" + Cocina_ingrediente_owned.LayerGenValueNames + "); SELECT last_insert_rowid();";
                Mono.Data.Sqlite.SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand()) {
                    try {
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        command.CommandText = sqlCommand;
                        
                        // Our command object
                        command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = _cantidad });
                        command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Date) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Single) { Value = _date });
                        command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = _id_ingrediente });
                        command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
                        object newId = command.ExecuteScalar();
                        this._id = (long)newId;
                        _oldPrimaryKeyValue = this._id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e) {
                        if(e.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)e);
                        }
                        else {
                            throw new Exception("SQL: " + command.CommandText, e);
                        }
                    }
                }
            }
            else { // Update
    
                string sqlCommand = "UPDATE [cocina_ingrediente_owned] SET [cantidad]=@val1,[date]=@val2,[id_ingrediente]=@val3,[id_savegame]=@val4 WHERE id=@val5";
                Mono.Data.Sqlite.SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand()) {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = sqlCommand;
                    
                    // Our command object
                    command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Cantidad) ? new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = _cantidad });
                    command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Date) ? new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Single) { Value = _date });
                    command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Id_ingrediente) ? new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = _id_ingrediente });
                    command.Parameters.Add(IsNull(DAO.Cocina_ingrediente_owned.Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }: new Mono.Data.Sqlite.SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
                    command.Parameters.AddWithValue("@val5", this._oldPrimaryKeyValue);
                    if (_concurrency != DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore && !IsDataEqual()) {
                        throw new DAO.OutOfSyncException("cocina_ingrediente_owned: Row is out of sync with database! Changes not written to database!");
                    }
                    try {
                        command.ExecuteNonQuery();
                        _oldPrimaryKeyValue = this._id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Cocina_ingrediente_owned.ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception e) {
                        if(e.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)e);
                        }
                        else {
                            throw new Exception("SQL: " + command.CommandText, e);
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Returns all rows from the Cocina_ingrediente_owned table. Be careful as too many rows can cause memory
        /// issues. We do not limit the number of rows returned.
        /// </summary>
        /// 
        /// <returns>
        /// A DataTable with all rows.
        /// </returns>
        internal static System.Data.DataTable GetAll() {
            return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_owned]");
        }
        
        /// <summary>
        /// Returns a custom database request. This method allows us to debug our custom calls and make sure we are
        /// using proper SQL syntax.
        /// </summary>
        /// <param name="sql">
        /// String sql
        /// </param>
        /// <param name="sqlParams">
        /// Paramaters for the SQL
        /// </param>
        /// <returns>
        /// A DataTable
        /// </returns>
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
            
            int i = 0;
            int j = 1;
            Dictionary<string, string> stringTable = new Dictionary<string, string>();
            foreach(object param in sqlParams) {
                if(param is string) {
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    stringTable.Add("@val" + j, (string)param);
                    j++;
                }
                else {
                    sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                }
                i++;
            }
            Mono.Data.Sqlite.SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
    
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach(KeyValuePair<string, string> entry in stringTable) {
                    command.Parameters.AddWithValue(entry.Key, entry.Value);
                }
                try {
                    using (Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter()) {
                        using (System.Data.DataSet ds = new System.Data.DataSet()) {
                            adapter.SelectCommand = command;
                            adapter.Fill(ds);
                            if (ds.Tables.Count > 0) {
                                return ds.Tables[0];
                            }
                        }
                    }
                } catch (Exception e) {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            return null;    
        }
    
        /// <summary>
        /// Get the serialized object as a byte array
        /// </summary>
        /// <returns>
        /// byte array
        /// </returns>
        private byte[] GetSerializedObject(Cocina_ingrediente_owned cls) {
    
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] id_ingrediente = ObjectToByteArray(cls.Id_ingrediente);
            byte[] cantidad = ObjectToByteArray(cls.Cantidad);
            byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
            byte[] date = ObjectToByteArray(cls.Date);
    
            byte[] rv = new byte[id.Length + id_ingrediente.Length + cantidad.Length + id_savegame.Length + date.Length];
            System.Array.Copy(id, 0, rv, 0, id.Length);
            System.Array.Copy(id_ingrediente, 0, rv, 0 + id.Length, id_ingrediente.Length);
            System.Array.Copy(cantidad, 0, rv, 0 + id.Length + id_ingrediente.Length, cantidad.Length);
            System.Array.Copy(id_savegame, 0, rv, 0 + id.Length + id_ingrediente.Length + cantidad.Length, id_savegame.Length);
            System.Array.Copy(date, 0, rv, 0 + id.Length + id_ingrediente.Length + cantidad.Length + id_savegame.Length, date.Length);
            return rv;
        }
        
        /// <summary>
        /// Is the current object the same as the database one?
        /// </summary>
        /// <returns>
        /// Returns true if the data is the same.
        /// </returns>
        // We refetch the database row to compare it with the data we loaded.
        protected bool IsDataEqual() {
            
            DAO.Cocina_ingrediente_owned newObject = new DAO.Cocina_ingrediente_owned(Id);
            
            byte[] oldData = _concurrencyArray;
            byte[] newData = GetSerializedObject(newObject);
    
            if (oldData.Length != newData.Length) {
                return false;
            }
    
            for (int i = 0 ; i < oldData.Length ; i++) {
                if (oldData[i] != newData[i])
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Converts an object to a byte array.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj) {
            
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    }    
}
