/*
 * Maps one row of the SQLite royalty_data table to an object with Id, Id_icon, Name, Price and
 * Views. Constructors either start an unsaved record, load a row by id through Get (optionally
 * only some columns, which makes the object read-only), or copy a DataRow through Fill. Property
 * setters set _isDirty and clear that field's flag in _nullDictionary, and Save reads those flags
 * to write DBNull or the stored value, inserting when _isUpdate is false and updating by
 * _oldPrimaryKeyValue otherwise. With a concurrency option other than Ignore, a byte snapshot of
 * the properties is taken after each load or save, and IsDataEqual compares it with a fresh load
 * before an update. The static GetAll and GetBySqlStatement return query results as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
    /// <summary>This object represents the properties and methods of a royalty_data.</summary>
    [Serializable]
    public abstract class Royalty_data
    {
        protected const string LayerGenTableName = "royalty_data";
        protected const string LayerGenTableNameDelimited = "[royalty_data]";
        private const string LayerGenFieldNames = "[id_icon],[name],[price],[views]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
        /// <summary>
        /// Column name of the key; the Id entry of _internalNameDictionary and Get's reader lookup
        /// both use it, so it must match the id column that Get, Delete and the UPDATE filter on by
        /// literal name.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// This initializer runs before every constructor body, which is why each constructor can
        /// copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private long _id;
        private long _id_icon;
        private string _name;
        private long _price;
        private long _views;
        /// <summary>
        /// Set by every property setter and by SetNull; Save returns at once while it is false, so
        /// only a changed object reaches the database.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses between INSERT and UPDATE in Save: true after a load or a successful insert,
        /// false for a new object and after Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True when only some columns were loaded (a non-empty field list, or a DataRow missing a
        /// column); Save then throws unless called with forceSave.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the property bytes from GetSerializedObject, retaken after Fill, Get and
        /// each successful save when concurrency is not Ignore; IsDataEqual compares a fresh load
        /// against it.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Royalty_data.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-field flag telling Save to write DBNull; every entry starts true, so a new object
        /// inserts NULL for any column whose property was never assigned.
        /// </summary>
        private readonly Dictionary<DAO.Royalty_data.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name; Fill and the field-list form of Get build
        /// their column lookups and SELECT list from it.
        /// </summary>
        private readonly Dictionary<DAO.Royalty_data.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key used in the UPDATE's WHERE clause; it is refreshed after each load, insert and
        /// update so the statement targets the row this object came from.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Creates an unsaved record: _isUpdate is false, so the first Save after a property is set
        /// performs an INSERT, and with concurrency Ignore no snapshot is ever taken.
        /// </summary>
        protected Royalty_data()
        {
            _concurrency = DAO.Royalty_data.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // All fields start flagged null; a setter clears a flag only when its property is
            // assigned.
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            // _id is still 0 here because nothing has been loaded or inserted.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads every column of the row with the given id; a missing row makes Get throw.
        /// </summary>
        protected Royalty_data(long id)
        {
            _concurrency = DAO.Royalty_data.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            // Get must run after _concurrency and both dictionaries are set, because it reads the
            // name map, writes the null flags and checks the concurrency option.
            Get(id);
            // Recorded after the load so a later UPDATE filters on the loaded id.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list makes the object read-only,
        /// while a null or empty list loads all columns and leaves it writable.
        /// </summary>
        protected Royalty_data(long id, List<DAO.Royalty_data.Fields> fields)
        {
            _concurrency = DAO.Royalty_data.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            // Columns left out of the list end up flagged null by Get.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Fills the object from an existing DataRow; _isDirty is left unset before Fill because
        /// Fill goes through the property setters and SetNull, which set it anyway.
        /// </summary>
        protected Royalty_data(DataRow dr)
        {
            _concurrency = DAO.Royalty_data.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            // Fill sets _isReadOnly if the row's table lacks any of the five columns.
            Fill(dr);
            // Cleared after Fill so freshly copied values do not count as unsaved changes.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency option; the first
        /// snapshot is taken after the first successful insert.
        /// </summary>
        protected Royalty_data(DAO.Royalty_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Full load by id with a chosen concurrency option; when it is not Ignore, Get takes the
        /// snapshot.
        /// </summary>
        protected Royalty_data(long id, DAO.Royalty_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with a chosen concurrency option; read-only when the field list is
        /// non-empty, as in the two-argument form.
        /// </summary>
        protected Royalty_data(long id, List<DAO.Royalty_data.Fields> fields,
                              DAO.Royalty_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow copy with a chosen concurrency option; Fill takes the snapshot when it is not
        /// Ignore.
        /// </summary>
        protected Royalty_data(DataRow dr, DAO.Royalty_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool>
                                 {
                                     {DAO.Royalty_data.Fields.Id, true},
                                     {DAO.Royalty_data.Fields.Id_icon, true},
                                     {DAO.Royalty_data.Fields.Name, true},
                                     {DAO.Royalty_data.Fields.Price, true},
                                     {DAO.Royalty_data.Fields.Views, true},
                                 };
            _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, string>
                                         {
                                             {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey},
                                             {DAO.Royalty_data.Fields.Id_icon, "id_icon"},
                                             {DAO.Royalty_data.Fields.Name, "name"},
                                             {DAO.Royalty_data.Fields.Price, "price"},
                                             {DAO.Royalty_data.Fields.Views, "views"},
                                         };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        // Id property
        public virtual long Id
        {
            get { return _id; }
            // Marks the object dirty but leaves the Id null flag alone; Fill and Get clear that
            // flag themselves after assigning.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        // Id_icon property
        public virtual long Id_icon
        {
            get { return _id_icon; }
            // Any assignment, including 0, clears the null flag, so Save then writes the value
            // instead of NULL.
            set
            {
                _id_icon = value;
                _isDirty = true;
                UnsetNull(DAO.Royalty_data.Fields.Id_icon);
            }
        }

        // Name property
        public virtual string Name
        {
            get { return _name; }
            // Assigning null flags the field null through SetNull, so Save writes DBNull; any
            // other string clears the flag.
            set
            {
                _name = value;
                _isDirty = true;
                if (value == null) SetNull(DAO.Royalty_data.Fields.Name);
                else UnsetNull(DAO.Royalty_data.Fields.Name);
            }
        }

        // Price property
        public virtual long Price
        {
            get { return _price; }
            // Any assignment clears the null flag, so the stored value is written on the next
            // Save.
            set
            {
                _price = value;
                _isDirty = true;
                UnsetNull(DAO.Royalty_data.Fields.Price);
            }
        }

        // Views property
        public virtual long Views
        {
            get { return _views; }
            // Any assignment clears the null flag, so the stored value is written on the next
            // Save.
            set
            {
                _views = value;
                _isDirty = true;
                UnsetNull(DAO.Royalty_data.Fields.Views);
            }
        }

        /// <summary>
        /// For each of the five columns: a DBNull value flags the field null, a present value is
        /// assigned through its property, and a missing column flags it null and makes the object
        /// read-only. The casts unbox directly, so an id, id_icon, price or views value must
        /// already be an Int64 in the row. Example: a row from a SELECT of only id and name fills
        /// Id and Name, flags the other three null, and sets _isReadOnly.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Royalty_data.Fields.Id);
                else
                {
                    Id = (long) dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id]];
                    UnsetNull(DAO.Royalty_data.Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Royalty_data.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon], dr))
            {
                if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon]] == DBNull.Value)
                    SetNull(DAO.Royalty_data.Fields.Id_icon);
                else
                {
                    Id_icon = (long) dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon]];
                    UnsetNull(DAO.Royalty_data.Fields.Id_icon);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Royalty_data.Fields.Id_icon);
            }
            if (HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Name]] == DBNull.Value)
                    SetNull(DAO.Royalty_data.Fields.Name);
                else
                {
                    Name = (string) dr[_internalNameDictionary[DAO.Royalty_data.Fields.Name]];
                    UnsetNull(DAO.Royalty_data.Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Royalty_data.Fields.Name);
            }
            if (HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Price]] == DBNull.Value)
                    SetNull(DAO.Royalty_data.Fields.Price);
                else
                {
                    Price = (long) dr[_internalNameDictionary[DAO.Royalty_data.Fields.Price]];
                    UnsetNull(DAO.Royalty_data.Fields.Price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Royalty_data.Fields.Price);
            }
            if (HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Views], dr))
            {
                if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Views]] == DBNull.Value)
                    SetNull(DAO.Royalty_data.Fields.Views);
                else
                {
                    Views = (long) dr[_internalNameDictionary[DAO.Royalty_data.Fields.Views]];
                    UnsetNull(DAO.Royalty_data.Fields.Views);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Royalty_data.Fields.Views);
            }
            // The snapshot is taken from the values just filled, so a later update can detect
            // changes made by another writer.
            if (_concurrency != DAO.Royalty_data.ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        // Checks to see if a field exists in a SqliteDataReader
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName) return true;
            }
            return false;
        }
        /// <summary>
        /// Checks the column collection of the row's table, so columns absent from the query read
        /// as missing.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        // This method will fill the object with values from the database
        protected void Get(long id, List<DAO.Royalty_data.Fields> fields)
        {
            string fieldNames = "[id],";
            if (fields == null || fields.Count == 0)
                fieldNames = "*";
            else
            {
                foreach (DAO.Royalty_data.Fields field in fields)
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                // Remove last character of string, which will be a trailing comma
                fieldNames = fieldNames.TrimEnd(new char[] {','});
            }
            // The id is a long, so it is appended to the SQL as a plain number.
            string sql = "SELECT " + fieldNames + " FROM [royalty_data] WHERE id=" + id;

            var connection = DAO.SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = sql;
                command.Connection = connection;

                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        // This throw is inside the try, so callers receive it as the
                        // InnerException of the wrapping "SQL:" exception from the catch below.
                        if (reader.HasRows == false)
                            throw new DAO.RowNotFoundException("royalty_data: Could not find row with id of " + id);
                        while (reader.Read())
                        {
                            // id
                            Id = (long) reader[LayerGenPrimaryKey];
                            // The id column is read by name without a HasField check, which is why
                            // every SELECT list starts with it.
                            UnsetNull(DAO.Royalty_data.Fields.Id);

                            // id_icon
                            if (HasField("id_icon", reader) == false || reader.IsDBNull(reader.GetOrdinal("id_icon")))
                                SetNull(DAO.Royalty_data.Fields.Id_icon);
                            else
                            {
                                Id_icon = (long) reader["id_icon"];
                                UnsetNull(DAO.Royalty_data.Fields.Id_icon);
                            }

                            // name
                            if (HasField("name", reader) == false || reader.IsDBNull(reader.GetOrdinal("name")))
                                SetNull(DAO.Royalty_data.Fields.Name);
                            else
                            {
                                Name = (string) reader["name"];
                                UnsetNull(DAO.Royalty_data.Fields.Name);
                            }

                            // price
                            if (HasField("price", reader) == false || reader.IsDBNull(reader.GetOrdinal("price")))
                                SetNull(DAO.Royalty_data.Fields.Price);
                            else
                            {
                                Price = (long) reader["price"];
                                UnsetNull(DAO.Royalty_data.Fields.Price);
                            }

                            // views
                            if (HasField("views", reader) == false || reader.IsDBNull(reader.GetOrdinal("views")))
                                SetNull(DAO.Royalty_data.Fields.Views);
                            else
                            {
                                Views = (long) reader["views"];
                                UnsetNull(DAO.Royalty_data.Fields.Views);
                            }
                        }
                        // Reset after the loop because the property setters above marked the
                        // object dirty.
                        _isDirty = false;
                        // Snapshot of the values just read, used later by IsDataEqual.
                        if (_concurrency != DAO.Royalty_data.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing row, is rethrown with the SQL text in the
                    // message and the original exception inside.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full-column load; the null field list makes the other overload select "*".
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Leaves _isDirty untouched; the setters set it themselves.
        /// </summary>
        private void UnsetNull(DAO.Royalty_data.Fields field)
        {
            _nullDictionary[field] = false;
        }

        // This method will mark the field as null in the database.
        public void SetNull(DAO.Royalty_data.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag Save uses to decide between DBNull and the stored value, not whether
        /// the backing field is 0 or null.
        /// </summary>
        public bool IsNull(DAO.Royalty_data.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags the four non-key fields null but keeps their backing values and _id, so getters
        /// still return the deleted row's values.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Royalty_data.Fields.Id_icon] = true;
            _nullDictionary[DAO.Royalty_data.Fields.Name] = true;
            _nullDictionary[DAO.Royalty_data.Fields.Price] = true;
            _nullDictionary[DAO.Royalty_data.Fields.Views] = true;
            _oldPrimaryKeyValue = _id;
        }

        // This method deletes the current record
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue.
            string sql = "DELETE FROM [royalty_data] WHERE [id]=" + _id + "";

            var connection = DAO.SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            // Runs only when the DELETE succeeded; a failure is rethrown above before any state
            // changes.
            ResetToDefault();
            _isDirty = false;
            // A later Save becomes an INSERT: once a property is set, a new row is created with a
            // new id, and every field not reassigned since the delete is written as NULL.
            _isUpdate = false;
        }

        // This is an overloaded function that provides the option for not forcing a save to a read-only database
        public void Save()
        {
            // Read-only objects throw ReadOnlyException through this overload.
            Save(false);
        }

        // This method will insert or update the current object to the database
        public void Save(bool forceSave)
        {
            // A clean object is never written, even with forceSave.
            if (_isDirty == false) return; //There is no need to update the database
            // Thrown before any command is built, so nothing reaches the database.
            if (_isReadOnly && forceSave == false)
                throw new DAO.ReadOnlyException("royalty_data is in a read-only state because only partial fields have been loaded!");

            if (_isUpdate == false) // The record was not retrieved from the database, therefore we need to insert
            {
                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.Text;

                        // Id is left out so SQLite assigns it; the trailing SELECT
                        // last_insert_rowid() makes ExecuteScalar return the new key.
                        command.CommandText = "INSERT INTO [royalty_data] ([id_icon],[name],[price],[views]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";

                        // id_icon
                        if (IsNull(DAO.Royalty_data.Fields.Id_icon))
                            command.Parameters.Add(new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value});
                        else
                            command.Parameters.Add(new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_icon});

                        // name
                        if (IsNull(DAO.Royalty_data.Fields.Name))
                            command.Parameters.Add(new SqliteParameter("@val2", System.Data.DbType.String)
                                                       {Value = DBNull.Value});
                        else
                            command.Parameters.Add(new SqliteParameter("@val2", System.Data.DbType.String) {Value = _name});

                        // price
                        if (IsNull(DAO.Royalty_data.Fields.Price))
                            command.Parameters.Add(new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value});
                        else
                            command.Parameters.Add(new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _price});

                        // views
                        if (IsNull(DAO.Royalty_data.Fields.Views))
                            command.Parameters.Add(new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value});
                        else
                            command.Parameters.Add(new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _views});


                        object obj = command.ExecuteScalar();
                        // Stores the generated key directly in the field, so the Id setter does
                        // not mark the object dirty again.
                        _id = (long) obj;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // After an insert, the snapshot holds the values just written, with the
                        // new Id.
                        if (_concurrency != DAO.Royalty_data.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" is passed to HandleDiskFullException and
                        // not rethrown here; _isDirty stays true and _isUpdate false, so a later
                        // Save tries the insert again.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
                        else
                            throw new Exception("SQL: " + command.CommandText, ex);
                    }
                }
            }
            else // The object was retrieved from the database and therefore we need to update
            {
                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);

                // Disposed in the finally block below rather than by a using statement, so both
                // the out-of-sync throw and SQL errors still release it.
                SqliteCommand command = new SqliteCommand();
                try
                {
                    command.Connection = connection;
                    command.CommandType = System.Data.CommandType.Text;

                    // All four non-key columns are always written, changed or not; @val5 filters
                    // on the key recorded at load or at the last save.
                    command.CommandText = "UPDATE [royalty_data] SET [id_icon]=@val1,[name]=@val2,[price]=@val3,[views]=@val4 WHERE id=@val5";

                    // id_icon
                    if (IsNull(DAO.Royalty_data.Fields.Id_icon))
                        command.Parameters.Add(new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value});
                    else
                        command.Parameters.Add(new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_icon});

                    // name
                    if (IsNull(DAO.Royalty_data.Fields.Name))
                        command.Parameters.Add(new SqliteParameter("@val2", System.Data.DbType.String)
                                                   {Value = DBNull.Value});
                    else
                        command.Parameters.Add(new SqliteParameter("@val2", System.Data.DbType.String) {Value = _name});

                    // price
                    if (IsNull(DAO.Royalty_data.Fields.Price))
                        command.Parameters.Add(new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value});
                    else
                        command.Parameters.Add(new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _price});

                    // views
                    if (IsNull(DAO.Royalty_data.Fields.Views))
                        command.Parameters.Add(new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value});
                    else
                        command.Parameters.Add(new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _views});

                    // Example: an object loaded with id 7 binds 7 here and updates only that row.
                    command.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

                    // Checked before executing and outside the inner try, so OutOfSyncException
                    // reaches the caller unwrapped. Example: the snapshot was taken with Price 10
                    // and another writer set it to 12; the fresh load serializes 12, the bytes
                    // differ and nothing is written.
                    if (_concurrency != DAO.Royalty_data.ConcurrencyOptions.Ignore && !IsDataEqual())
                        throw new DAO.OutOfSyncException("royalty_data: Row is out of sync with database! Changes not written to database!");

                    try
                    {
                        // The success-path state changes below run only when ExecuteNonQuery
                        // returns without throwing.
                        command.ExecuteNonQuery();

                        // Keeps the WHERE key in step with _id for the next update.
                        _oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;
                        // Retaken so the next update compares against the values just written.
                        if (_concurrency != DAO.Royalty_data.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // Disk-full errors go to the handler without rethrowing; _isDirty stays
                        // true, so the update can be retried.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
                        else
                            throw new Exception("SQL: " + command.CommandText, ex);
                    }
                }
                finally
                {
                    if (command != null)
                        command.Dispose();
                }
            }
        }


        #region Static methods

        // This method will return all Royalty_data objects in a DataTable
        internal static DataTable GetAll()
        {
            // Returns every column of every row; the result is whatever GetBySqlStatement returns,
            // so it can be null when the query yields no table.
            string sql = "SELECT * FROM [royalty_data]";
            return GetBySqlStatement(sql);
        }

        // This method takes a SQL statement and returns the result in a DataTable
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Replace all {} params with named params
            int position = 0;
            // position counts every argument while index counts only strings, so @val numbers can
            // differ from placeholder numbers.
            int index = 1;
            Dictionary<string, string> myParams = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // This query uses single quotes around the brackets, which is not the correct syntax for SQLite
                    sql = sql.Replace("'{" + position + "}'", "@val" + index);
                    // If the query has no single quotes, we do not want duplicated @val parameters, therefore we do the correct replacement here as well
                    sql = sql.Replace("{" + position + "}", "@val" + index);
                    // Only strings are bound as parameters; each string adds one entry under its
                    // own @val name.
                    myParams.Add("@val" + index, (string) param);
                    index++;
                }
                else
                {
                    // Non-string values go into the SQL text; the invariant culture keeps decimal
                    // separators as '.' regardless of the machine's locale.
                    sql = sql.Replace("{" + position + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                }
                position++;
            }

            // A static method has no instance _connectionString, so it asks for the connection
            // string directly.
            var connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = sql;
                foreach (KeyValuePair<string, string> param in myParams)
                    command.Parameters.AddWithValue(param.Key, param.Value);

                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            adapter.SelectCommand = command;
                            adapter.Fill(dataSet);
                            // Only the first result table is returned; a statement that yields no
                            // table falls through to return null.
                            if (dataSet.Tables.Count > 0)
                                return dataSet.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            return null;
        }
        #endregion

        /// CONCURRENCY OPTION: Compares all properties

        /// <summary>This serializing function will produce a byte array containing the equivalent of the class' properties.</summary>
        private byte[] GetSerializedObject(Royalty_data cls)
        {
            /*Write each property as a byte[] and combine all together to return one byte array*/
            byte[] idArray = ObjectToByteArray(cls.Id);
            // The property values are serialized one by one and concatenated in the fixed order
            // Id, Id_icon, Name, Price, Views. Each long adds 8 bytes and Name adds a length
            // prefix plus its UTF-8 bytes, so Name "Gold" gives 8 + 8 + 5 + 8 + 8 = 37 bytes; a
            // null Name adds none. The null flags are not included, so a field flagged null with
            // backing value 0 and a stored 0 produce the same bytes.
            byte[] id_iconArray = ObjectToByteArray(cls.Id_icon);
            byte[] nameArray = ObjectToByteArray(cls.Name);
            byte[] priceArray = ObjectToByteArray(cls.Price);
            byte[] viewsArray = ObjectToByteArray(cls.Views);

            // The buffer length is the sum of the five parts, so every part fits exactly.
            byte[] result = new byte[idArray.Length + id_iconArray.Length + nameArray.Length + priceArray.Length + viewsArray.Length];
            Array.Copy(idArray, 0, result, 0, idArray.Length);
            // Each destination offset is the sum of the lengths written before it, which keeps the
            // parts contiguous and in order.
            Array.Copy(id_iconArray, 0, result, 0 + idArray.Length, id_iconArray.Length);
            Array.Copy(nameArray, 0, result, 0 + idArray.Length + id_iconArray.Length, nameArray.Length);
            Array.Copy(priceArray, 0, result, 0 + idArray.Length + id_iconArray.Length + nameArray.Length, priceArray.Length);
            Array.Copy(viewsArray, 0, result, 0 + idArray.Length + id_iconArray.Length + nameArray.Length + priceArray.Length, viewsArray.Length);

            return result;
        }

        /// CONCURRENCY OPTION: Gets a new version of the class and compares it to the version in memory

        /// <summary>This method will return true if the database is in-synch with the instance's dataset</summary>
        protected bool IsDataEqual()
        {
            /*Get new data from database without any field limiting*/
            DAO.Royalty_data x = new DAO.Royalty_data(this.Id);

            /*Store arrays of instance's initial concurrency array and the new classes concurrency array*/
            byte[] memoryClass = _concurrencyArray;
            // The comparison is against a DAO.Royalty_data instance built from the current Id,
            // serialized the same way as the stored snapshot taken at the last load or save.
            byte[] newClass = GetSerializedObject(x);

            // If the arrays don't have the same number of bytes, compare stops and returns false
            if (memoryClass.Length != newClass.Length)
                return false;

            /*compare each byte in both byte arrays*/
            for (int i = 0; i < memoryClass.Length; i++)
            {
                // The first differing byte ends the comparison; a Name of different length already
                // fails the length check above.
                if (memoryClass[i] != newClass[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A null gives an empty array; a boxed long is written as its 8 raw bytes, and anything
        /// else as its ToString text with BinaryWriter's length prefix, so values of other types
        /// are compared as text.
        /// </summary>
        private byte[] ObjectToByteArray(
            Object obj)
        {
            if (obj == null)
                return new byte[0];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms))
                {
                    if (obj is long)
                        writer.Write((long) obj);
                    else
                        writer.Write(obj.ToString());
                    // Flushed before ToArray so any bytes still held by the writer are in the
                    // stream when it is copied out.
                    writer.Flush();
                    return ms.ToArray();
                }
            }
        }
    }
}
