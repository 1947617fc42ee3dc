/*
 * Maps single rows of the cocina_ingrediente_gastronomia_adecuacion SQLite table to an object with
 * a long key and three long columns, tracking a null flag per field, a dirty flag and whether the
 * row already exists. Constructors either start an unsaved object or fill one through Get (by key,
 * optionally with only some columns) or through Fill from a DataRow, and partial loads mark the
 * object read-only. Setters clear the field's null flag and mark the object dirty. Save then runs
 * an INSERT or an UPDATE only when the object is dirty, writes null-flagged fields as DB NULL, and
 * targets the key last loaded or saved. With a concurrency option other than Ignore, loads and
 * saves keep a byte snapshot of the values, and IsDataEqual compares it with a new instance for
 * the same Id before each UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
using System.Globalization;
using DAO;
using Fields = DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields;
using ConcurrencyOptions = DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// An object representation of the 'cocina_ingrediente_gastronomia_adecuacion' table.
    /// </summary>
    [Serializable]
    public abstract class Cocina_ingrediente_gastronomia_adecuacion
    {
        #region Namespace Data

        protected const string LayerGenTableName = "cocina_ingrediente_gastronomia_adecuacion";
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        private const string LayerGenFieldNames = "[adecuacion],[id_familia],[id_gastronomia]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        /// <summary>
        /// Get reads the key from the reader by this column name, and the name dictionary maps
        /// Fields.Id to it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        #endregion



        //Primary Key
        private long _id;

        //Fields
        private long _id_familia = new long();
        private long _id_gastronomia = new long();
        private long _adecuacion = new long();

        //Variable to track changes to the object.
        private bool _isDirty = false;

        /// <summary>
        /// Connection string every instance method passes to SingletonConnection.getConnection; the
        /// static GetBySqlStatement asks Universal for its own instead.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// Chooses between INSERT and UPDATE in Save: true after any load or successful insert,
        /// false for a never-saved object and after Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True when the object holds only part of the columns; Save then throws unless forceSave
        /// is passed.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the four values as bytes, taken after each load and save only when
        /// _concurrency is not Ignore; IsDataEqual compares a fresh snapshot against it.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// True means Save writes the field as DB NULL. Every flag starts true, so a new object
        /// inserts NULL for each column whose setter was never called.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;

        /// <summary>
        /// Field initializers run before constructor bodies, so this already holds the connection
        /// string when each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Default Constructor
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion()
        {
            // Starts an unsaved object: _isUpdate false means the first Save performs an INSERT.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };
            // _id is still 0 here, so the old key stays 0 until an insert stores the generated
            // key.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor that retrieves the values from the database when the Primary Key is known
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            // Both dictionaries must exist before this call because Get records null flags through
            // them; a missing row makes the wrapped RowNotFoundException escape the constructor.
            Get(id);
            // Records the loaded key as the one a later UPDATE will target in its WHERE clause.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor to create a partial instance of the Cocina_ingrediente_gastronomia_adecuacion object
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty field list marks the object read-only, so Save cannot overwrite
            // unloaded columns; a null or empty list loads every column and leaves it writable.
            _isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor to load the object from a DataRow
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            // _isDirty is not set before Fill because the setters and SetNull inside Fill mark the
            // object dirty anyway; it is cleared right after.
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            // Fill must run after both dictionaries are built, since it looks up each column name
            // in _internalNameDictionary.
            Fill(dr);
            // Clears the dirty flag that the setters inside Fill raised, so a freshly loaded
            // object is not written back by Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(ConcurrencyOptions concurrency)
        {
            // Same as the default constructor except for the caller's concurrency option, which
            // decides whether later saves take a snapshot.
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor that retrieves the values from the database when the Primary Key is known
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, ConcurrencyOptions concurrency)
        {
            // _concurrency is assigned before Get so that Get already knows whether to take the
            // snapshot after loading.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor to create a partial instance of the Cocina_ingrediente_gastronomia_adecuacion object
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Constructor to load the object from a DataRow
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(DataRow dr, ConcurrencyOptions concurrency)
        {
            // _concurrency is assigned before Fill because Fill decides from it whether to take
            // the snapshot.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
            {
                //Get all properties that can be set to null.
                {Fields.Id, true},
                {Fields.Id_familia, true},
                {Fields.Id_gastronomia, true},
                {Fields.Adecuacion, true}
            };

            // Initializes a dictionary to provide the database table's internal names of database table fields
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Id_familia, "id_familia"},
                {Fields.Id_gastronomia, "id_gastronomia"},
                {Fields.Adecuacion, "adecuacion"}
            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        #region Properties

        /// <summary>
        /// Gets/Sets the PrimaryKey value.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            // The setter is protected, so callers cannot move the object to another key; Id
            // changes come from Get and Fill, and a successful insert writes _id directly.
            protected set
            {
                // Unlike the other setters this leaves the null flag alone; Fill and Get call
                // UnsetNull(Fields.Id) themselves after assigning.
                _isDirty = true;
                _id = value;
            }
        }

        /// <summary>
        /// Gets/Sets the Id_familia value.
        /// </summary>
        public virtual long Id_familia
        {
            get { return _id_familia; }
            // Any assignment, even of the current value, clears the null flag and marks the object
            // dirty, so the next Save writes the row.
            set
            {
                _id_familia = value;
                UnsetNull(Fields.Id_familia);
                _isDirty = true;
            }
        }

        /// <summary>
        /// Gets/Sets the Id_gastronomia value.
        /// </summary>
        public virtual long Id_gastronomia
        {
            get { return _id_gastronomia; }
            set
            {
                _id_gastronomia = value;
                UnsetNull(Fields.Id_gastronomia);
                _isDirty = true;
            }
        }

        /// <summary>
        /// Gets/Sets the Adecuacion value.
        /// </summary>
        public virtual long Adecuacion
        {
            get { return _adecuacion; }
            set
            {
                _adecuacion = value;
                UnsetNull(Fields.Adecuacion);
                _isDirty = true;
            }
        }

        #endregion

        #region Logic

        /// <summary>
        /// Transfers the contents of a DataRow into the current object instance
        /// </summary>
        protected void Fill(DataRow dr)
        {
            // Each column follows the same three cases: present and DBNull sets the null flag,
            // present with a value is unboxed to long (which fails unless the cell holds an
            // Int64), and absent sets the null flag and makes the object read-only.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A missing column becomes null, and Save would write it as NULL over the stored
                // value, so the object is made read-only to block a plain Save.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Id_familia], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_familia]] == DBNull.Value)
                    SetNull(Fields.Id_familia);
                else
                {
                    Id_familia = (long) dr[_internalNameDictionary[Fields.Id_familia]];
                    UnsetNull(Fields.Id_familia);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_familia);
            }

            if (HasField(_internalNameDictionary[Fields.Id_gastronomia], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_gastronomia]] == DBNull.Value)
                    SetNull(Fields.Id_gastronomia);
                else
                {
                    Id_gastronomia = (long) dr[_internalNameDictionary[Fields.Id_gastronomia]];
                    UnsetNull(Fields.Id_gastronomia);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_gastronomia);
            }

            if (HasField(_internalNameDictionary[Fields.Adecuacion], dr))
            {
                if (dr[_internalNameDictionary[Fields.Adecuacion]] == DBNull.Value)
                    SetNull(Fields.Adecuacion);
                else
                {
                    Adecuacion = (long) dr[_internalNameDictionary[Fields.Adecuacion]];
                    UnsetNull(Fields.Adecuacion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Adecuacion);
            }

            // The snapshot is taken only after all four fields are assigned, so it reflects the
            // loaded row.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Returns true if the SqliteDataReader contains the specified field.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // Linear scan over the result columns, comparing names with ordinal, case-sensitive
            // string equality.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true if the DataRow contains the specified field.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the columns of the row's owning table, since a DataRow has no column list of
            // its own.
            return (row.Table.Columns.Contains(fieldName));
        }

        /// <summary>
        /// Gets a row from the cocina_ingrediente_gastronomia_adecuacion table using its PrimaryKey, and fills the class with the data.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // The list starts with [id] so the key is always selected; for fields {Adecuacion,
            // Id_familia} the result is "[id],[adecuacion],[id_familia]".
            string shortFieldNames = "[id],";
            // A null or empty list selects every column with *.
            if (fields == null || fields.Count == 0)
                shortFieldNames = "*";
            else
            {
                foreach (Fields n in fields)
                {
                    shortFieldNames += "[" + _internalNameDictionary[n] + "],";
                }
                // Drops the trailing comma left after the last appended column.
                shortFieldNames = shortFieldNames.TrimEnd(',');
            }

            // The long key is concatenated as decimal text into the WHERE clause.
            string sql = "SELECT " + shortFieldNames + " FROM [cocina_ingrediente_gastronomia_adecuacion] WHERE id=" + id;

            // Only the command is disposed by this using block; the connection comes from
            // SingletonConnection and stays outside it.
            SqliteConnection con = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                command.Connection = con;
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        // Although a RowNotFoundException is thrown here, the catch below wraps
                        // it, so callers receive a plain Exception carrying the SQL text, with the
                        // RowNotFoundException as InnerException.
                        if (!reader.HasRows)
                            throw new RowNotFoundException("cocina_ingrediente_gastronomia_adecuacion: Could not find row with id of " + id);

                        // Applies every row returned; the WHERE clause on id leaves one row at
                        // most when id is unique.
                        while (reader.Read())
                        {
                            // The key is read without a presence check because both query forms, *
                            // or a list starting with [id], include it.
                            Id = (long) reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // The HasField test comes first because partial selects omit columns,
                            // and the short-circuit avoids GetOrdinal on a name the reader lacks.
                            if (!HasField("id_familia", reader) || reader.IsDBNull(reader.GetOrdinal("id_familia")))
                                SetNull(Fields.Id_familia);
                            else
                            {
                                Id_familia = (long) reader["id_familia"];
                                UnsetNull(Fields.Id_familia);
                            }

                            if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia")))
                                SetNull(Fields.Id_gastronomia);
                            else
                            {
                                Id_gastronomia = (long) reader["id_gastronomia"];
                                UnsetNull(Fields.Id_gastronomia);
                            }

                            if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
                                SetNull(Fields.Adecuacion);
                            else
                            {
                                Adecuacion = (long) reader["adecuacion"];
                                UnsetNull(Fields.Adecuacion);
                            }
                        }

                        // The setters above raised the dirty flag; clearing it keeps a freshly
                        // loaded object from being saved again.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception exe)
                {
                    // Any failure, including a missing row, is rethrown with the executed SQL in
                    // the message and the original as InnerException.
                    throw new Exception("SQL: " + command.CommandText, exe);
                }
            }
        }

        /// <summary>
        /// Gets a row from the cocina_ingrediente_gastronomia_adecuacion table using its PrimaryKey, and fills the class with the data.
        /// </summary>
        private void Get(long id)
        {
            // A null field list makes Get select every column.
            Get(id, null);
        }

        /// <summary>
        /// Marks the specified Field as not null.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            // Does not touch _isDirty; the public setters mark the object dirty themselves.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Set the specified Field to null.
        /// </summary>
        /// <param name="field"></param>
        public void SetNull(Fields field)
        {
            // Only the flag changes, not the stored value; marking dirty makes the next Save write
            // NULL for this column.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Returns true if the Field is set to null.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public bool IsNull(Fields field)
        {
            // Reports the flag Save consults when choosing between DBNull and the stored value.
            return _nullDictionary[field];
        }

        /// <summary>
        /// Sets the fields to the default values.
        /// </summary>
        private void ResetToDefault()
        {
            // After a delete, the three value columns are flagged null while their backing values
            // are kept; the Id flag is left as it was.
            _nullDictionary[Fields.Id_familia] = true;

            _nullDictionary[Fields.Id_gastronomia] = true;

            _nullDictionary[Fields.Adecuacion] = true;

            // _id is unchanged, so the old key becomes the deleted row's id.
            _oldPrimaryKeyValue = _id; // Reset old primary key.
        }

        /// <summary>
        /// Deletes the current object instance from the database.
        /// </summary>
        public void Delete()
        {
            // Targets the current _id. If the command fails, the wrapped exception leaves before
            // ResetToDefault, so the flags stay as they were.
            string sql = "DELETE FROM [cocina_ingrediente_gastronomia_adecuacion] WHERE [id]=" + _id;
            SqliteConnection con = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = con;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception exe)
                {
                    throw new Exception("SQL: " + command.CommandText, exe);
                }
            }
            // After a delete the object is clean and _isUpdate is false, so a later setter call
            // followed by Save inserts a new row with a new key instead of updating.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Saves the current instance of the Cocina_ingrediente_gastronomia_adecuacion object.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Saves the current instance of the Cocina_ingrediente_gastronomia_adecuacion object.
        /// and allows the object to be forced into the database even
        /// if its state is ReadOnly.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object is skipped entirely, including a new object on which no setter or
            // SetNull was ever called.
            if (!_isDirty) return;
            // The read-only check comes after the dirty check, so a clean partial object returns
            // quietly instead of throwing.
            if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("cocina_ingrediente_gastronomia_adecuacion is in a read-only state because only partial fields have been loaded!");

            if (!_isUpdate)
            {
                SqliteConnection con = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = con;
                        command.CommandType = CommandType.Text;
                        // The trailing last_insert_rowid() query returns the key SQLite generated
                        // for this insert on the same connection, and ExecuteScalar returns it.
                        command.CommandText =
                            "INSERT INTO [cocina_ingrediente_gastronomia_adecuacion] ([adecuacion],[id_familia],[id_gastronomia]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // Each value goes in a parameter typed Int64, and a null-flagged field is
                        // sent as DBNull instead of its stored value.
                        command.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });

                        command.Parameters.Add(IsNull(Fields.Id_familia) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia });

                        command.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });

                        // last_insert_rowid yields an Int64, which is unboxed into _id; the old
                        // key is set too, so later UPDATEs target the new row.
                        object newId = command.ExecuteScalar(); _id = (long)newId;  _oldPrimaryKeyValue = _id;

                        _oldPrimaryKeyValue = _id;// Update old primary key to new saved value.

                        // From here on the object is in update mode, and a snapshot is taken when
                        // concurrency checking is on.
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception exe)
                    {
                        // Errors whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException instead of being wrapped. In
                        // either case the flags above were not reached, so the object stays dirty
                        // and in insert mode.
                        if (exe.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exe);
                        }
                        else
                            throw new Exception("SQL: " + command.CommandText, exe);
                    }
                }
            }
            else
            {
                SqliteConnection con = SingletonConnection.getConnection(_connectionString);
                // This branch disposes the command in the finally block instead of a using
                // statement.
                SqliteCommand command = new SqliteCommand();

                try
                {
                    command.Connection = con;
                    command.CommandType = CommandType.Text;
                    command.CommandText =
                        "UPDATE [cocina_ingrediente_gastronomia_adecuacion] SET [adecuacion]=@val1,[id_familia]=@val2,[id_gastronomia]=@val3 WHERE id=@val4";
                    command.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });

                    command.Parameters.Add(IsNull(Fields.Id_familia) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia });

                    command.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });

                    // The WHERE key is the old key, meaning the row as last loaded or saved, not
                    // whatever _id holds now.
                    command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
                    // The concurrency check runs before the write. OutOfSyncException is raised in
                    // a try that has only a finally, so callers get it unwrapped, unlike the SQL
                    // errors below.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException("cocina_ingrediente_gastronomia_adecuacion: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        command.ExecuteNonQuery();
                        // After a successful write, the snapshot is refreshed so the next Save
                        // compares against what was just stored.
                        _oldPrimaryKeyValue = _id;// Update old primary key to new saved value.
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                    catch (Exception exe)
                    {
                        // Disk-full errors are routed as in the insert branch, and a failed update
                        // leaves the object dirty.
                        if (exe.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException) exe);
                        }
                        else
                            throw new Exception("SQL: " + command.CommandText, exe);
                    }
                }
                finally
                {
                    command?.Dispose();
                }
            }
        }

        internal static DataTable GetAll()
        {
            // Returns every row of the table as a DataTable, or null when no table comes back.
            return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_gastronomia_adecuacion]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {

            int count = 0;
            int valIndex = 1;
            var hashtable = new Dictionary<string, string>();
            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    // The quoted form is replaced first so its surrounding quotes vanish along
                    // with it; the bare form catches placeholders written without quotes. valIndex
                    // counts only string arguments, so for params (5, "x") placeholder {1} becomes
                    // @val1.
                    sql = sql.Replace("'{" + count + "}'", "@val" + valIndex);
                    sql = sql.Replace("{" + count + "}", "@val" + valIndex);
                    hashtable.Add("@val" + valIndex, (string)sqlParam);
                    valIndex++;
                }
                else
                {
                    // Non-string arguments are inlined as invariant-culture text, so 2.5 becomes
                    // "2.5" regardless of the machine's locale.
                    sql = sql.Replace("{" + count + "}", Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
                }
                count++;
            }
            // Being static, this method has no instance connection string and asks Universal
            // directly.
            SqliteConnection con = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = con;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (var key in hashtable.Keys)
                {
                    command.Parameters.AddWithValue(key, hashtable[key]);
                }
                try
                {
                    using (SqliteDataAdapter adapt = new SqliteDataAdapter())
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            adapt.SelectCommand = command;
                            adapt.Fill(dataSet);
                            // Only the first table of the filled DataSet is returned.
                            if (dataSet.Tables.Count > 0)
                                return dataSet.Tables[0]; //This will contain our new records
                        }
                    }
                }
                catch (Exception exe)
                {
                    throw new Exception("SQL: " + command.CommandText, exe);
                }
            }
            return null;
        }

        /// <summary>
        /// Concatenates the invariant text bytes of Id, Id_familia, Id_gastronomia and Adecuacion
        /// in that order. For values 12, 3, 7 and 1 the result is the five UTF-8 bytes of "12371".
        /// Null flags are not part of the snapshot.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_ingrediente_gastronomia_adecuacion cls)
        {
            byte[] buffer1 = ObjectToByteArray(cls.Id);
            byte[] buffer2 = ObjectToByteArray(cls.Id_familia);
            byte[] buffer3 = ObjectToByteArray(cls.Id_gastronomia);
            byte[] buffer4 = ObjectToByteArray(cls.Adecuacion);


            // Each buffer is copied at the sum of the lengths before it, so with lengths 2, 1, 1
            // and 1 the offsets are 0, 2, 3 and 4.
            byte[] combinedArray = new byte[buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length];
            Array.Copy(buffer1, 0, combinedArray, 0, buffer1.Length);
            Array.Copy(buffer2, 0, combinedArray, 0 + buffer1.Length, buffer2.Length);
            Array.Copy(buffer3, 0, combinedArray, 0 + buffer1.Length + buffer2.Length, buffer3.Length);
            Array.Copy(buffer4, 0, combinedArray, 0 + buffer1.Length + buffer2.Length + buffer3.Length, buffer4.Length);

            return combinedArray;
        }

        /// <summary>
        /// Builds a new DAO instance for the current Id, serializes it the same way, and compares
        /// it byte by byte with the snapshot taken at the last load or save.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Cocina_ingrediente_gastronomia_adecuacion tmp = new DAO.Cocina_ingrediente_gastronomia_adecuacion(Id);
            byte[] v1 = _concurrencyArray;
            byte[] v2 = GetSerializedObject(tmp);
            // A length mismatch already proves the values differ, so the element loop is skipped.
            if (v1.Length != v2.Length)
                return false;
            // ReSharper disable once LoopCanBeConvertedToQuery
            for (int i = 0; i < v1.Length; i++)
            {
                if (v1[i] != v2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a value into the UTF-8 bytes of its invariant-culture string; null gives an empty
        /// array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];

            // The invariant culture keeps the bytes independent of the current locale, so
            // snapshots compare alike across threads with different cultures.
            return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
        }
        #endregion

        /// <summary>
        /// Internal names of the database table fields
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// The key that UPDATE's WHERE clause targets. It is set by the constructors, after each
        /// insert and update, and by ResetToDefault.
        /// </summary>
        private long _oldPrimaryKeyValue;
    }
}
