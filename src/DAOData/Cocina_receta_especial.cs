/*
 * Maps one row of the cocina_receta_especial SQLite table onto an abstract record object that
 * keeps, for each column, a value and a null flag, plus a dirty flag for the whole object.
 * Constructors either leave the object empty for insertion, load a row by id through Get (all
 * columns, or a chosen subset that makes the object read-only), or copy a DataRow through Fill;
 * each of them ends with the dirty flag cleared and the key in use remembered for later updates.
 * Save then runs an INSERT or an UPDATE depending on _isUpdate, Delete removes the row by key, and
 * the static GetAll and GetBySqlStatement return query results as a DataTable. When a concurrency
 * mode other than Ignore is chosen, a byte snapshot of the field values is taken after each load
 * or save and compared with a new instance built for the same id before any UPDATE is sent.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Cocina_receta_especial.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_especial.ConcurrencyOptions;

namespace DAOData 
{
    /// <summary>
    /// Base for the DAO-namespace type of the same name, whose nested Fields and ConcurrencyOptions
    /// enums are imported by the aliases above; IsDataEqual passes an instance of that type where
    /// this type is expected.
    /// </summary>
    [Serializable]
    public abstract class Cocina_receta_especial
    {
        /// <summary>
        /// Plain and bracket-delimited forms of the table name; every SQL text in this class writes
        /// the bracketed form out directly.
        /// </summary>
        protected const string LayerGenTableName = "cocina_receta_especial";
        protected const string LayerGenTableNameDelimited = "[cocina_receta_especial]";
        private const string LayerGenFieldNames = "[gastronomia],[ingrediente1],[ingrediente2],[ingrediente3],[ingrediente4],[nombre],[valoracion]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
        /// <summary>
        /// Key column name, used both as the dictionary entry for Fields.Id and as the reader
        /// column that Get reads without a presence check.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";        
        private long _id;
        private string _nombre;
        private long _gastronomia;
        private long _ingrediente1;
        private long _ingrediente2;
        private long _ingrediente3;
        private long _ingrediente4;
        private long _valoracion;
        
        /// <summary>
        /// Set by every property setter and by SetNull, and cleared only after a successful load,
        /// insert, update or delete; Save returns at once while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// False means the next Save inserts a new row, true means it updates the row keyed by
        /// _oldPrimaryKeyValue; set true by every constructor that loads data and by a successful
        /// insert, and reset to false by Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, by a non-empty field list or by a DataRow
        /// missing a column, because those columns are then flagged null and Save would write them
        /// back as NULL.
        /// </summary>
        private bool _isReadOnly;        
        /// <summary>
        /// Byte snapshot of all field values taken by GetSerializedObject after each load or save;
        /// only filled when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-column null flags; Save sends DBNull for any column flagged true regardless of what
        /// the backing field holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each enum member to its column name, used by Fill and by Get to build the SELECT
        /// column list.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row had when it was loaded or inserted; UPDATE and the constructors use it so a
        /// key changed through the protected Id setter still targets the original row.
        /// </summary>
        private long _oldPrimaryKeyValue;        
        
        /// <summary>
        /// Empty object meant for insertion: nothing is loaded, _isUpdate is false, concurrency is
        /// Ignore, and _oldPrimaryKeyValue ends up as the default 0 held by _id.
        /// </summary>
        protected Cocina_receta_especial()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Every column starts flagged null, so a column never assigned before an insert is
            // written as NULL rather than as its default 0 or null string.
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            // _id still holds its default here, so the remembered key is 0 until an insert or load
            // replaces it.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads every column of the row with this id; Get throws when no such row exists, so a
        /// successful construction always holds a loaded row.
        /// </summary>
        protected Cocina_receta_especial(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            // Get assigns through the property setters, which mark the object dirty, and then
            // clears the dirty flag itself before returning.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list leaves the object read-only,
        /// while a null or empty list loads every column like the id-only constructor.
        /// </summary>
        protected Cocina_receta_especial(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Set before Get runs; Get flags every unlisted column null, so a plain Save would
            // overwrite those columns with NULL, which the read-only check in Save prevents.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row already fetched, for example one of the rows returned by
        /// GetAll, without another query.
        /// </summary>
        protected Cocina_receta_especial(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            // Fill assigns through the setters and SetNull, all of which mark the object dirty, so
            // the flag is cleared right after it.
            Fill(dr);            
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Empty object for insertion with a chosen concurrency mode; the snapshot is first taken
        /// when Save inserts the row.
        /// </summary>
        protected Cocina_receta_especial(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Same as the id-only loader but with a concurrency mode, so Get also records the snapshot
        /// later checked by IsDataEqual.
        /// </summary>
        protected Cocina_receta_especial(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Partial load with a concurrency mode; the same read-only rule applies as in the
        /// constructor without one.
        /// </summary>
        protected Cocina_receta_especial(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow copy with a concurrency mode; Fill records the snapshot at its end when the mode
        /// is not Ignore.
        /// </summary>
        protected Cocina_receta_especial(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool> { 
            { Fields.Id, true }, 
            { Fields.Nombre, true }, 
            { Fields.Gastronomia, true }, 
            { Fields.Ingrediente1, true }, 
            { Fields.Ingrediente2, true }, 
            { Fields.Ingrediente3, true }, 
            { Fields.Ingrediente4, true }, 
            { Fields.Valoracion, true }};
            _internalNameDictionary = new Dictionary<Fields, string> { 
            { Fields.Id, LayerGenPrimaryKey }, 
            { Fields.Nombre, "nombre" }, 
            { Fields.Gastronomia, "gastronomia" }, 
            { Fields.Ingrediente1, "ingrediente1" }, 
            { Fields.Ingrediente2, "ingrediente2" }, 
            { Fields.Ingrediente3, "ingrediente3" }, 
            { Fields.Ingrediente4, "ingrediente4" }, 
            { Fields.Valoracion, "valoracion" }};           
            Fill(dr);            
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Setter is protected, so only derived code can change the key; doing so marks the object
        /// dirty, while _oldPrimaryKeyValue keeps the key used by UPDATE.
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
        /// The only reference-typed column, so it is the only setter that can flag its column null
        /// by assignment; assigning null sets the flag, anything else clears it.
        /// </summary>
        public virtual string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                _isDirty = true;
                if (value == null)
                    SetNull(Fields.Nombre);
                else
                    UnsetNull(Fields.Nombre);
            }
        }

        /// <summary>
        /// Assigning any value, including 0, clears the null flag; the only way back to NULL is
        /// SetNull(Fields.Gastronomia). The same holds for the other long columns below.
        /// </summary>
        public virtual long Gastronomia
        {
            get { return _gastronomia; }
            set
            {
                _gastronomia = value;
                _isDirty = true;
                UnsetNull(Fields.Gastronomia);
            }
        }

        public virtual long Ingrediente1
        {
            get { return _ingrediente1; }
            set
            {
                _ingrediente1 = value;
                _isDirty = true;
                UnsetNull(Fields.Ingrediente1);
            }
        }

        public virtual long Ingrediente2
        {
            get { return _ingrediente2; }
            set
            {
                _ingrediente2 = value;
                _isDirty = true;
                UnsetNull(Fields.Ingrediente2);
            }
        }

        public virtual long Ingrediente3
        {
            get { return _ingrediente3; }
            set
            {
                _ingrediente3 = value;
                _isDirty = true;
                UnsetNull(Fields.Ingrediente3);
            }
        }

        public virtual long Ingrediente4
        {
            get { return _ingrediente4; }
            set
            {
                _ingrediente4 = value;
                _isDirty = true;
                UnsetNull(Fields.Ingrediente4);
            }
        }

        public virtual long Valoracion
        {
            get { return _valoracion; }
            set
            {
                _valoracion = value;
                _isDirty = true;
                UnsetNull(Fields.Valoracion);
            }
        }

        /// <summary>
        /// Copies each column from the DataRow in turn: a missing column flags the field null and
        /// makes the object read-only, DBNull flags it null, and any other value is cast and
        /// assigned through its setter.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            // The cast on the next branch requires the boxed value to be exactly long (or string
            // for nombre); any other stored type throws InvalidCastException out of Fill.
            if (HasField(_internalNameDictionary[Fields.Id], dr)) {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) SetNull(Fields.Id);                 
                else {
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            } else {
                // A row without this column, for example from a query selecting only some columns,
                // must not be saved back in full, hence read-only.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }                 
            if (HasField(_internalNameDictionary[Fields.Nombre], dr)) {
                if (dr[_internalNameDictionary[Fields.Nombre]] == DBNull.Value) SetNull(Fields.Nombre);                 
                else {
                    Nombre = (string)dr[_internalNameDictionary[Fields.Nombre]];
                    UnsetNull(Fields.Nombre);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Nombre);
            }                 
            if (HasField(_internalNameDictionary[Fields.Gastronomia], dr)) {
                if (dr[_internalNameDictionary[Fields.Gastronomia]] == DBNull.Value) SetNull(Fields.Gastronomia);                 
                else {
                    Gastronomia = (long)dr[_internalNameDictionary[Fields.Gastronomia]];
                    UnsetNull(Fields.Gastronomia);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Gastronomia);
            }                 
            if (HasField(_internalNameDictionary[Fields.Ingrediente1], dr)) {
                if (dr[_internalNameDictionary[Fields.Ingrediente1]] == DBNull.Value) SetNull(Fields.Ingrediente1);                 
                else {
                    Ingrediente1 = (long)dr[_internalNameDictionary[Fields.Ingrediente1]];
                    UnsetNull(Fields.Ingrediente1);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Ingrediente1);
            }                 
            if (HasField(_internalNameDictionary[Fields.Ingrediente2], dr)) {
                if (dr[_internalNameDictionary[Fields.Ingrediente2]] == DBNull.Value) SetNull(Fields.Ingrediente2);                 
                else {
                    Ingrediente2 = (long)dr[_internalNameDictionary[Fields.Ingrediente2]];
                    UnsetNull(Fields.Ingrediente2);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Ingrediente2);
            }                 
            if (HasField(_internalNameDictionary[Fields.Ingrediente3], dr)) {
                if (dr[_internalNameDictionary[Fields.Ingrediente3]] == DBNull.Value) SetNull(Fields.Ingrediente3);                 
                else {
                    Ingrediente3 = (long)dr[_internalNameDictionary[Fields.Ingrediente3]];
                    UnsetNull(Fields.Ingrediente3);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Ingrediente3);
            }                 
            if (HasField(_internalNameDictionary[Fields.Ingrediente4], dr)) {
                if (dr[_internalNameDictionary[Fields.Ingrediente4]] == DBNull.Value) SetNull(Fields.Ingrediente4);                 
                else {
                    Ingrediente4 = (long)dr[_internalNameDictionary[Fields.Ingrediente4]];
                    UnsetNull(Fields.Ingrediente4);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Ingrediente4);
            }                 
            if (HasField(_internalNameDictionary[Fields.Valoracion], dr)) {
                if (dr[_internalNameDictionary[Fields.Valoracion]] == DBNull.Value) SetNull(Fields.Valoracion);                 
                else {
                    Valoracion = (long)dr[_internalNameDictionary[Fields.Valoracion]];
                    UnsetNull(Fields.Valoracion);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Valoracion);
            }                 
            // The snapshot is taken after every field is assigned so it reflects the complete
            // loaded state.
            if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
        }
        
        /// <summary>
        /// Linear scan over the reader's column names with an exact, case-sensitive string
        /// comparison; returns false for a reader with no columns.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks the name up in the row's table schema, not in the row's values, so a present
        /// column holding DBNull still counts as present.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Runs a SELECT for one id and copies the result into the fields; a null or empty list
        /// selects every column, otherwise id plus the listed columns, and columns not returned are
        /// flagged null.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // Id is always selected first so the unconditional read of the key inside the loop
            // finds its column.
            var fieldNames = ("[id],");
            // Check for null or empty list
            if (fields == null || (fields.Count == 0))
                fieldNames = "*";
            else {
                // Example: fields {Nombre, Valoracion} gives "[id],[nombre],[valoracion]," which
                // the trim turns into "[id],[nombre],[valoracion]". Listing Fields.Id as well
                // would select [id] twice.
                foreach (Fields field in fields)
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                fieldNames = fieldNames.TrimEnd(new char[] { ',' });
            }
            // id is a long, so its text is appended straight into the WHERE clause, for example
            // "SELECT * FROM [cocina_receta_especial] WHERE id=7".
            var query = "SELECT " +
                                  fieldNames + " FROM [cocina_receta_especial] WHERE id=" + id;
            var connection = SingletonConnection.getConnection(_connectionString);
            using (var command = new SqliteCommand()) {
                command.CommandType = CommandType.Text;
                command.CommandText = query;
                command.Connection = connection;
                try {
                    using (var reader = command.ExecuteReader()) {
                        // Thrown inside the try below, so callers receive it wrapped in the
                        // generic Exception raised by the catch.
                        if (!reader.HasRows)
                            throw new RowNotFoundException("cocina_receta_especial: Could not find row with id of " + id);
                        // If several rows came back, each one overwrites the fields and the last
                        // row read wins.
                        while (reader.Read()) {
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A column missing from the SELECT list and a column holding NULL are
                            // treated the same way: the field keeps its old value and only its
                            // null flag is set.
                            if (!HasField("nombre", reader) || reader.IsDBNull(reader.GetOrdinal("nombre"))) SetNull(Fields.Nombre);                                 
                            else {
                                Nombre = (string)reader["nombre"];
                                UnsetNull(Fields.Nombre);
                            }
                            if (!HasField("gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("gastronomia"))) SetNull(Fields.Gastronomia);                                 
                            else {
                                Gastronomia = (long)reader["gastronomia"];
                                UnsetNull(Fields.Gastronomia);
                            }
                            if (!HasField("ingrediente1", reader) || reader.IsDBNull(reader.GetOrdinal("ingrediente1"))) SetNull(Fields.Ingrediente1);                                 
                            else {
                                Ingrediente1 = (long)reader["ingrediente1"];
                                UnsetNull(Fields.Ingrediente1);
                            }
                            if (!HasField("ingrediente2", reader) || reader.IsDBNull(reader.GetOrdinal("ingrediente2"))) SetNull(Fields.Ingrediente2);                                 
                            else {
                                Ingrediente2 = (long)reader["ingrediente2"];
                                UnsetNull(Fields.Ingrediente2);
                            }
                            if (!HasField("ingrediente3", reader) || reader.IsDBNull(reader.GetOrdinal("ingrediente3"))) SetNull(Fields.Ingrediente3);                                 
                            else {
                                Ingrediente3 = (long)reader["ingrediente3"];
                                UnsetNull(Fields.Ingrediente3);
                            }
                            if (!HasField("ingrediente4", reader) || reader.IsDBNull(reader.GetOrdinal("ingrediente4"))) SetNull(Fields.Ingrediente4);                                 
                            else {
                                Ingrediente4 = (long)reader["ingrediente4"];
                                UnsetNull(Fields.Ingrediente4);
                            }
                            if (!HasField("valoracion", reader) || reader.IsDBNull(reader.GetOrdinal("valoracion"))) SetNull(Fields.Valoracion);                                 
                            else {
                                Valoracion = (long)reader["valoracion"];
                                UnsetNull(Fields.Valoracion);
                            }                                
                        }
                        // Cleared after the loop because every setter called above marked the
                        // object dirty.
                        _isDirty = false;
                        // Snapshot of the state just read, later compared by IsDataEqual before an
                        // UPDATE.
                        if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
                    }
                } catch (Exception e) {
                    // Every failure, including RowNotFoundException and cast errors, surfaces as a
                    // plain Exception whose message holds the SQL text and whose InnerException is
                    // the original.
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
        }
        
        /// <summary>
        /// Full-row load, the same as passing a null field list.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        
        /// <summary>
        /// Does not touch the dirty flag; the setters that call this mark the object dirty
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }
        
        /// <summary>
        /// Marks the column for NULL on the next Save and marks the object dirty; the backing field
        /// keeps its old value, which Save ignores while the flag is set.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        
        /// <summary>
        /// Throws KeyNotFoundException only for an enum value outside the eight entries filled in
        /// by the constructors.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every non-key column null, leaving the Id flag and the backing values unchanged,
        /// so a following insert writes NULL for any column not assigned again.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Nombre] = true;
            _nullDictionary[Fields.Gastronomia] = true;
            _nullDictionary[Fields.Ingrediente1] = true;
            _nullDictionary[Fields.Ingrediente2] = true;
            _nullDictionary[Fields.Ingrediente3] = true;
            _nullDictionary[Fields.Ingrediente4] = true;
            _nullDictionary[Fields.Valoracion] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the row whose key is the current _id, then turns the object back into an unsaved
        /// one: all non-key columns flagged null, clean, and set to insert on the next Save.
        /// </summary>
        public void Delete()
        {
            // _id is a long, so the statement text is built by plain concatenation, for example
            // "DELETE FROM [cocina_receta_especial] WHERE [id]=7".
            var query = "DELETE FROM [cocina_receta_especial] WHERE [id]=" + _id;
            var connection = SingletonConnection.getConnection(_connectionString);
            using (var command = new SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = query;
                try {
                    command.ExecuteNonQuery();
                } catch (Exception e) {
                    throw new Exception("SQL: " + query, e);
                }
            }
            // Runs only when the DELETE succeeded; a failed statement throws above and leaves the
            // object's flags as they were.
            ResetToDefault();
            _isDirty = false;
            // The next Save inserts a new row with a new key, but only after some setter or
            // SetNull marks the object dirty again.
            _isUpdate = false;           
        }
        
        /// <summary>
        /// Normal save that refuses to write a partially loaded object.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Writes the object if it is dirty: INSERT when it has never been stored, UPDATE keyed by
        /// the remembered key otherwise, with NULL sent for every column whose null flag is set.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object is never written, even a new one, so constructing an empty object and
            // calling Save without assigning anything inserts no row.
            if (!_isDirty) return;
            // forceSave skips this check, and the write then sends NULL for every column that was
            // not loaded.
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("cocina_receta_especial is in a read-only state because only partial fields have been loaded!");
            if (!_isUpdate) {
                var connection = SingletonConnection.getConnection(_connectionString);
                using (var command = new SqliteCommand()) {
                    try {
	                    // Insert
	                    command.Connection = connection;
	                    command.CommandType = CommandType.Text;
	                    // The appended SELECT last_insert_rowid() makes ExecuteScalar return the
	                    // rowid SQLite just assigned, which becomes the new key.
	                    command.CommandText = "INSERT INTO [cocina_receta_especial] ([gastronomia],[ingrediente1],[ingrediente2],[ingrediente3],[ingrediente4],[nombre],[valoracion]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
	                    // Each column gets a typed parameter whose value is DBNull when its null
	                    // flag is set, else the backing field, in the same @val1 to @val7 order as
	                    // the column list.
	                    command.Parameters.Add(IsNull(Fields.Gastronomia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _gastronomia });
	                    command.Parameters.Add(IsNull(Fields.Ingrediente1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _ingrediente1 });
	                    command.Parameters.Add(IsNull(Fields.Ingrediente2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _ingrediente2 });
	                    command.Parameters.Add(IsNull(Fields.Ingrediente3) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _ingrediente3 });
	                    command.Parameters.Add(IsNull(Fields.Ingrediente4) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _ingrediente4 });
	                    command.Parameters.Add(IsNull(Fields.Nombre) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _nombre });
	                    command.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _valoracion });
	                    
                        // The result is assigned straight to _id, bypassing the Id setter, so the
                        // object is not marked dirty by it.
                        var insertedId = command.ExecuteScalar();
                        _id = (long)insertedId;
                        // Once the key is known the object switches to update mode, so a further
                        // Save after more changes updates this same row.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);                       
                    } catch (Exception e) {
                        // The disk-full case is recognized only by the message text and handed to
                        // SqliteDatabase; in that branch nothing is rethrown here and the flags
                        // above were not reached, so the object stays dirty and unsaved.
                        if (e.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        } else
                            throw new Exception("SQL: " + command.CommandText, e);
                    } 
                }                       
            } else {
	            var connection = SingletonConnection.getConnection(_connectionString);	           
	            // Disposed in the finally block below rather than by a using statement; either way
	            // it is disposed when the concurrency check throws.
	            SqliteCommand command = new SqliteCommand();	      					
				try {
	                command.Connection = connection;
	                command.CommandType = CommandType.Text;
	                // The SET list and @val1 to @val7 mirror the INSERT; @val8 carries the key in
	                // the WHERE clause.
	                command.CommandText = "UPDATE [cocina_receta_especial] SET [gastronomia]=@val1,[ingrediente1]=@val2,[ingrediente2]=@val3,[ingrediente3]=@val4,[ingrediente4]=@val5,[nombre]=@val6,[valoracion]=@val7 WHERE id=@val8";
	                command.Parameters.Add(IsNull(Fields.Gastronomia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _gastronomia });
	                command.Parameters.Add(IsNull(Fields.Ingrediente1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _ingrediente1 });
	                command.Parameters.Add(IsNull(Fields.Ingrediente2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _ingrediente2 });
	                command.Parameters.Add(IsNull(Fields.Ingrediente3) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _ingrediente3 });
	                command.Parameters.Add(IsNull(Fields.Ingrediente4) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _ingrediente4 });
	                command.Parameters.Add(IsNull(Fields.Nombre) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _nombre });
	                command.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _valoracion });
	                
                    // The remembered key, not _id, so a key changed through the protected setter
                    // still addresses the row originally loaded, and the SET list then writes the
                    // other columns into that row.
                    command.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);
                    // If ConcurrencyOption is not Ignore, then check for changes in row since
                    // object was instantiated.
                    if ((_concurrency != ConcurrencyOptions.Ignore) && !IsDataEqual())
                        throw new OutOfSyncException("cocina_receta_especial: Row is out of sync with database! Changes not written to database!");
                    // The concurrency check sits outside this try, so OutOfSyncException reaches
                    // the caller unwrapped while statement errors are wrapped below.
                    try {
                        command.ExecuteNonQuery();
                        // After a successful update the current key becomes the key for the next
                        // one.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(this);
                    } catch (Exception e) {
                        // Same disk-full handling as the insert branch; the object stays dirty
                        // when this branch is taken.
                        if (e.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        } else
                            throw new Exception("SQL: " + command.CommandText, e);
                    } 
                } finally {
                    // Always true here, since the command is created before the try.
                    if (command != null)
                        ((IDisposable)command).Dispose();
                }
            }
        }
       
        /// <summary>
        /// Returns every row and column of the table, or null if the adapter produced no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [cocina_receta_especial]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var icounter = 0;
            var stringCounter = 1;
            var dictionary = new Dictionary<string, string>();
            
            // Example: sql "... WHERE nombre='{0}' AND valoracion>{1}" with ("Paella", 3) becomes
            // "... WHERE nombre=@val1 AND valoracion>3" with @val1 bound to "Paella"; with (3,
            // "x") the string is {1} but still @val1.
            foreach (var value in sqlParams) {
                if (value is string)
                {
                    // The quoted form is replaced first so the surrounding quotes are dropped and
                    // the parameter is not read as a literal; the unquoted form is replaced next.
                    // String.Replace changes every occurrence, so a placeholder may appear more
                    // than once.
                    sql = sql.Replace("'{" + icounter + "}'", ("@val" + stringCounter));
                    sql = sql.Replace("{" + icounter + "}", ("@val" + stringCounter));
                    dictionary.Add(("@val" + stringCounter), (string)value);
                    stringCounter = stringCounter + 1;
                }
                else
                    sql = sql.Replace("{" + icounter + "}", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                icounter = icounter + 1;
            }
            // The method is static and has no instance connection string, so it asks Universal for
            // one on each call.
            var connection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var command = new SqliteCommand()) {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (var pair in dictionary)
                    command.Parameters.AddWithValue(pair.Key, pair.Value);
                try {
                    using (var adapter = new SqliteDataAdapter()) {
                        using (var custOrdersDs = new DataSet()) {
                            adapter.SelectCommand = command;
                            adapter.Fill(custOrdersDs);
                            // Only the first result table is returned; a statement that returns no
                            // result set falls through to the null return.
                            if (custOrdersDs.Tables.Count > 0)
                                return custOrdersDs.Tables[0];
                        }
                    }
                } catch (Exception e) {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            // Callers must handle null, which signals that the statement produced no result table.
            return null;
        }
        
        /// <summary>
        /// Concatenates the byte forms of all eight fields in a fixed order (id, nombre,
        /// gastronomia, ingrediente1 to ingrediente4, valoracion); null flags are not included, so
        /// a null long field contributes the 8 bytes of whatever value it holds.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_receta_especial cls)
        {
            var ID = ObjectToByteArray(cls.Id);
            var Nombre = ObjectToByteArray(cls.Nombre);
            var Gastronomia = ObjectToByteArray(cls.Gastronomia);
            var Ingrediente1 = ObjectToByteArray(cls.Ingrediente1);
            var Ingrediente2 = ObjectToByteArray(cls.Ingrediente2);
            var Ingrediente3 = ObjectToByteArray(cls.Ingrediente3);
            var Ingrediente4 = ObjectToByteArray(cls.Ingrediente4);
            var Valoracion = ObjectToByteArray(cls.Valoracion);
            // Example: id 7, nombre "Paella" and six long columns give 8 + 6 + 6 × 8 = 62 bytes;
            // with nombre null the string adds 0 bytes and the total is 56.
            var combinedArray = new byte [ID.Length + Nombre.Length + Gastronomia.Length + Ingrediente1.Length + Ingrediente2.Length + Ingrediente3.Length + Ingrediente4.Length + Valoracion.Length];
            // Each offset is the sum of the lengths copied before it, so the pieces sit back to
            // back with no separators.
            Array.Copy(ID, 0, combinedArray, 0, ID.Length);
            Array.Copy(Nombre, 0, combinedArray, 0 + ID.Length, Nombre.Length);
            Array.Copy(Gastronomia, 0, combinedArray, 0 + ID.Length + Nombre.Length, Gastronomia.Length);
            Array.Copy(Ingrediente1, 0, combinedArray, 0 + ID.Length + Nombre.Length + Gastronomia.Length, Ingrediente1.Length);
            Array.Copy(Ingrediente2, 0, combinedArray, 0 + ID.Length + Nombre.Length + Gastronomia.Length + Ingrediente1.Length, Ingrediente2.Length);
            Array.Copy(Ingrediente3, 0, combinedArray, 0 + ID.Length + Nombre.Length + Gastronomia.Length + Ingrediente1.Length + Ingrediente2.Length, Ingrediente3.Length);
            Array.Copy(Ingrediente4, 0, combinedArray, 0 + ID.Length + Nombre.Length + Gastronomia.Length + Ingrediente1.Length + Ingrediente2.Length + Ingrediente3.Length, Ingrediente4.Length);
            Array.Copy(Valoracion, 0, combinedArray, 0 + ID.Length + Nombre.Length + Gastronomia.Length + Ingrediente1.Length + Ingrediente2.Length + Ingrediente3.Length + Ingrediente4.Length, Valoracion.Length);
            return combinedArray;
        }
        
        /// <summary>
        /// Compares the snapshot taken at the last load or save with the serialization of a new
        /// instance built for the current Id; any difference in length or in any byte returns
        /// false, which makes Save throw OutOfSyncException.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Built from Id rather than from the remembered key, so after a key change through the
            // protected setter the comparison is made against the instance for the new key.
            var cls = new DAO.Cocina_receta_especial(Id);
            var fromDatabase = _concurrencyArray;
            var fromObject = GetSerializedObject(cls);
            
            // Lengths can differ only through nombre, since every long contributes exactly 8
            // bytes; for example "Paella" against "Paellas" fails here before any byte is
            // compared.
            if (fromDatabase.Length != fromObject.Length)
                return false;
            for (int i = 0; i < fromDatabase.Length; i++) {
                if (fromDatabase[i] != fromObject[i])
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// The long properties arrive boxed, so the long check matches them; BitConverter gives 8
        /// bytes in the machine's byte order, and strings give their UTF-8 bytes.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null nombre becomes an empty array, so it adds nothing to the combined length.
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is string)
                return Encoding.UTF8.GetBytes((string)obj);
            // Fallback for any other type; the callers in this class pass only long and string
            // values, so they never reach this line.
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
    }
}
