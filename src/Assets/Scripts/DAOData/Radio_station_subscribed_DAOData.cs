/*
 * Maps one row of the SQLite table radio_station_subscribed, which holds an id and an id_radio, to
 * an object that can be loaded, changed, inserted, updated and deleted. Each constructor first
 * builds the null-flag and column-name dictionaries, because Get and Fill look up columns through
 * them. It then leaves the object new, loads a row by id through Get (all columns or only some),
 * or copies a DataRow through Fill. Setters and SetNull mark the object dirty. Save then uses
 * _isUpdate to choose INSERT or UPDATE, and the UPDATE is keyed by _oldPrimaryKeyValue. Unless
 * concurrency is Ignore, a byte snapshot taken after each load or save is compared with a fresh
 * read before each update. The static GetAll and GetBySqlStatement return plain DataTables instead
 * of objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAO;
using Mono.Data.Sqlite;

namespace DAOData
{
    #region Radio_station_subscribed DAO
    /// <summary>
    /// Abstract base holding the storage logic; IsDataEqual builds the concrete
    /// DAO.Radio_station_subscribed through its id constructor to re-read a row.
    /// </summary>
    [Serializable]
    public abstract class Radio_station_subscribed
    {
        #region Constants
        protected const string LayerGenTableName = "radio_station_subscribed";
        protected const string LayerGenTableNameDelimited = "[radio_station_subscribed]";
        private const string LayerGenFieldNames = "[id_radio]"; // cut out id field
        /// <summary>
        /// Parameter name bound to id_radio in both the INSERT and the UPDATE statements in Save.
        /// </summary>
        private const string LayerGenValueNames = "@val1"; // cut out id field
        /// <summary>
        /// Column name used to read the key from the reader in Get.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        #endregion
        #region Fields
        private Int64 _id;
        private Int64 _id_radio;
        /// <summary>
        /// Set by every setter and by SetNull; Save returns at once without touching the database
        /// while this is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// True when the object stands for an existing row, so Save issues UPDATE; false makes Save
        /// INSERT and take the new rowid.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, or when a DataRow lacks a column; Save then
        /// throws unless called with forceSave.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Byte snapshot of Id and Id_radio taken after each load or save when concurrency is not
        /// Ignore; IsDataEqual compares a fresh read against it.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Radio_station_subscribed.ConcurrencyOptions _concurrency;

        /// <summary>
        /// True means the field counts as NULL. Both start true, so a new object inserts NULL for
        /// id_radio until Id_radio is assigned.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_subscribed.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name, used to build SELECT lists in Get and to index
        /// DataRow columns in Fill.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_subscribed.Fields, string> _internalNameDictionary;

        /// <summary>
        /// Key of the row as last loaded or saved. The UPDATE's WHERE clause uses it, so the right
        /// row is found even if Id was changed through its protected setter.
        /// </summary>
        private Int64 _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before any constructor body, so each constructor can copy this
        /// into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion
        #region Constructors
        /// <summary>
        /// Starts an unsaved object: _isUpdate is false, so the first Save inserts. _id is still 0,
        /// so _oldPrimaryKeyValue starts at 0.
        /// </summary>
        protected Radio_station_subscribed()
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Loads every column of the row with this id; a missing row surfaces as a wrapped
        /// exception from Get.
        /// </summary>
        protected Radio_station_subscribed(Int64 id)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            // Get has to run after both dictionaries exist, since it reads column names and writes
            // null flags. The old key is recorded only after the load has set _id.
            this.Get(id);
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list leaves the object read-only for
        /// Save.
        /// </summary>
        protected Radio_station_subscribed(Int64 id, List<DAO.Radio_station_subscribed.Fields> fields)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0); // If only getting partial fields, this will initialize in read-only mode.
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            this.Get(id, fields);
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Copies values from an already fetched DataRow instead of querying.
        /// </summary>
        protected Radio_station_subscribed(DataRow dr)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false; // when fill a passed-in DataRow, can't be read only because we want to be able to update all fields
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            // The setters called inside Fill mark the object dirty, so the next line clears that.
            // Fill can still switch to read-only if the row's table lacks a column.
            this.Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Like the parameterless constructor, but a non-Ignore option enables the snapshot check
        /// on updates.
        /// </summary>
        protected Radio_station_subscribed(DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Full load by id with the given concurrency option.
        /// </summary>
        protected Radio_station_subscribed(Int64 id, DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            this.Get(id);
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Partial load by id with the given concurrency option; read-only when fields is
        /// non-empty.
        /// </summary>
        protected Radio_station_subscribed(Int64 id, List<DAO.Radio_station_subscribed.Fields> fields, DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0); // If only getting partial fields, this will initialize in read-only mode.
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            this.Get(id, fields);
            _oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// DataRow copy with the given concurrency option; the snapshot is taken inside Fill.
        /// </summary>
        protected Radio_station_subscribed(DataRow dr, DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false; // when fill a passed-in DataRow, can't be read only because we want to be able to update all fields
            _connectionString = this.ConnectionString;
            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, "id"},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };
            this.Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = this._id;
        }
        #endregion
        #region Virtual Properties
        /// <summary>
        /// The setter is protected and used by Get and Fill; it marks the object dirty but leaves
        /// the null flag to the caller.
        /// </summary>
        public virtual Int64 Id    // Primary key
        {
            get { return this._id; }
            protected set
            {
                this._id = value;
                this._isDirty = true;
            }
        }
        /// <summary>
        /// Assigning a value also clears the null flag, so Save writes this value instead of NULL.
        /// </summary>
        public virtual Int64 Id_radio    // Foreign Key
        {
            get { return this._id_radio; }
            set
            {
                this._id_radio = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
            }
        }

        /// <summary>
        /// For each column there are three cases. If it is present and DBNull, the field is flagged
        /// null. If it is present with a value, the value is cast to Int64 and assigned. If it is
        /// absent, the field is flagged null and the object becomes read-only. For example, a row
        /// from a query returning only id leaves Id set, Id_radio null, and Save refusing without
        /// forceSave.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id]] == DBNull.Value)
                {
                    this.SetNull(DAO.Radio_station_subscribed.Fields.Id);
                }
                else
                {
                    this.Id = (Int64)dr[this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id]];
                    this.UnsetNull(DAO.Radio_station_subscribed.Fields.Id);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Radio_station_subscribed.Fields.Id);
            }
            if (HasField(this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio]] == DBNull.Value)
                {
                    this.SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                }
                else
                {
                    this.Id_radio = (Int64)dr[this._internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio]];
                    this.UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
            }

            // The snapshot is taken after all fields are set, so it reflects the values just
            // filled.
            if (this._concurrency != DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore)
                this._concurrencyArray = this.GetSerializedObject(this);
        }

        /// <summary>
        /// Scans the reader's column names one by one and matches them with an exact string
        /// comparison.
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
        /// Builds the SELECT list with id always first, because the loop below reads the key from
        /// every row. For fields = [Id_radio] and id 5 this gives "SELECT [id],[id_radio] FROM
        /// [radio_station_subscribed] WHERE id=5". A null or empty list selects *.
        /// </summary>
        protected void Get(Int64 id, List<DAO.Radio_station_subscribed.Fields> fields)
        {
            // Build sql with only requested fields to fill
            string sql = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // Get all
                sql = "*";
            }
            else
            {
                foreach (DAO.Radio_station_subscribed.Fields field in fields)
                {
                    sql += "[" + this._internalNameDictionary[field] + "],";
                }
                // Removes the comma left after the last appended column.
                sql = sql.TrimEnd(',');
            }
            // id is an Int64, so it is appended as plain digits.
            string _sql = "SELECT " + sql + " FROM [radio_station_subscribed] WHERE id=" + id;

            // Get Data from DB

            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
	            cmd.CommandType = CommandType.Text;
                cmd.CommandText = _sql;
                cmd.Connection = connection;
                try
                {
                   using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // This throw sits inside the try, so callers receive the catch's generic
                        // Exception carrying the SQL text, with RowNotFoundException as its inner
                        // exception.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("radio_station_subscribed: Could not find row with id of " + id);
                        // Every returned row overwrites the fields, so the values of the last row
                        // read remain.
                        while (reader.Read())
                        {
                        	this.Id = (Int64)reader[LayerGenPrimaryKey];
                        	this.UnsetNull(DAO.Radio_station_subscribed.Fields.Id);
                        	// When id_radio was not among the requested columns, HasField is false
                        	// and the field is flagged null instead of the read failing.
                        	if (!HasField("id_radio", reader) || reader.IsDBNull(reader.GetOrdinal("id_radio")))
                            {
                                this.SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                            }
                            else
                            {
                                this.Id_radio = (Int64)reader["id_radio"];
                                this.UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                            }

                        }
                    }
                        
                    // The setters above set the dirty flag; a freshly loaded object must start
                    // clean.
                    this._isDirty = false;
                    if (this._concurrency != DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore)
                        this._concurrencyArray = this.GetSerializedObject(this);
                }
                catch (Exception ex)
                {
		            // Every failure here, including a missing row, is rethrown with the executed
		            // SQL text as the message.
		            throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load, with no column list.
        /// </summary>
        private void Get(Int64 id)
        {
            this.Get(id, null);
        }

        /// <summary>
        /// Unlike SetNull, this leaves the dirty flag alone, because the setters that call it
        /// already set it.
        /// </summary>
        private void UnsetNull(DAO.Radio_station_subscribed.Fields field)
        {
            this._nullDictionary[field] = false;
        }

        /// <summary>
        /// Marking a field null also marks the object dirty, so the next Save writes NULL for that
        /// column.
        /// </summary>
        public void SetNull(DAO.Radio_station_subscribed.Fields field)
        {
            this._isDirty = true;
            this._nullDictionary[field] = true;
        }

        public bool IsNull(DAO.Radio_station_subscribed.Fields field)
        {
            return this._nullDictionary[field];
        }


        /// <summary>
        /// Only the null flag of id_radio is reset; _id and _id_radio keep their old values.
        /// </summary>
        private void ResetToDefault()
        {
            this._nullDictionary[DAO.Radio_station_subscribed.Fields.Id_radio] = true;
            this._oldPrimaryKeyValue = this._id;
        }
        /// <summary>
        /// Deletes by the current _id, then marks the object as new and clean. After a later setter
        /// call, Save inserts a fresh row, with NULL for id_radio unless it was assigned again.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [radio_station_subscribed] WHERE [id]=" + this._id;
            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                	throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            this.ResetToDefault();
            this._isDirty = false;
            this._isUpdate = false;
        }

        public void Save()
        {
            // Non-forced save, so a read-only object with changes throws.
            this.Save(false);
        }

        /// <summary>
        /// The dirty check comes before the read-only check, so saving an unchanged partial object
        /// returns quietly instead of throwing.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!this._isDirty)
                return;

            if (this._isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("radio_station_subscribed is in a read-only state because only partial fields have been loaded!");

            // Insert path for objects not yet tied to a row.
            if (!this._isUpdate)
            {
                SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.Text;
                        // The second statement returns the rowid of the inserted row, which
                        // ExecuteScalar reads back and stores as the new id.
                        cmd.CommandText = "INSERT INTO [radio_station_subscribed] ([id_radio]) VALUES (@val1); SELECT last_insert_rowid();";
                        // A null-flagged id_radio is sent as DBNull; otherwise the stored value is
                        // sent.
                        cmd.Parameters.Add(IsNull(DAO.Radio_station_subscribed.Fields.Id_radio)
                            ? new SqliteParameter(LayerGenValueNames, DbType.Int64) { Value = DBNull.Value }
                            : new SqliteParameter(LayerGenValueNames, DbType.Int64) { Value = this._id_radio });
                   
                        object newId = cmd.ExecuteScalar();
                        this._id = (Int64)newId;
                        this._oldPrimaryKeyValue = this._id;
                        this._isUpdate = true;
                        this._isDirty = false;
                        if (this._concurrency != DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // A "database is full" message is handed to HandleDiskFullException and
                        // not rethrown here. Since ExecuteScalar failed, _isUpdate and _isDirty
                        // keep their earlier values.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
                        }
                        else
                        {
		                    throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                // Update path; the command is disposed in the finally block below instead of a
                // using block.
                SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
                SqliteCommand cmd = new SqliteCommand();
                try
                {
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText =
                        "UPDATE [radio_station_subscribed] SET [id_radio]=@val1 WHERE id=@val2";
                    cmd.Parameters.Add(IsNull(DAO.Radio_station_subscribed.Fields.Id_radio)
                        ? new SqliteParameter(LayerGenValueNames, DbType.Int64) { Value = DBNull.Value }
                        : new SqliteParameter(LayerGenValueNames, DbType.Int64) { Value = this._id_radio});
                    // The WHERE clause matches the key as last loaded or saved, not the current
                    // Id.
                    cmd.Parameters.AddWithValue("@val2", this._oldPrimaryKeyValue);
                    // Before writing, the row is re-read and compared with the snapshot. An
                    // OutOfSyncException thrown here is outside the inner try, so it reaches the
                    // caller unwrapped and nothing is written.
                    if (this._concurrency != DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore)
                    {
                        if (!this.IsDataEqual())
                        {
                            throw new OutOfSyncException("radio_station_subscribed: Row is out of sync with database! Changes not written to database!");
                        }
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful write the stored key catches up with Id, so the next
                        // update targets the same row.
                        this._oldPrimaryKeyValue = this._id;
                        this._isUpdate = true;
                        this._isDirty = false;
                        if (this._concurrency != DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(this);
                    }
                    catch (Exception ex)
                    {
                        // Same disk-full handling as the insert path; any other error is wrapped
                        // with the SQL text.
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
                    if (cmd != null) cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns every row of the table as a DataTable, without building objects.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [radio_station_subscribed]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int j = 1;
            Dictionary<string, string> paramFields = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is String)
                {
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    paramFields.Add("@val" + j, (String)param);
                    j++;
                }
                else
                {
                    sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                }
                i++;
            }
            SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> param in paramFields)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet set = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(set);
                            // Returns the first result table; when the query yields no table at
                            // all, the method falls through and returns null.
                            if (set.Tables.Count > 0)
                                return set.Tables[0];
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

        /// <summary>
        /// Joins the bytes of Id and then Id_radio; each Int64 gives 8 bytes from BitConverter, so
        /// the result is 16 bytes. Null flags are not included, so only the stored numbers are
        /// compared.
        /// </summary>
        private byte[] GetSerializedObject(Radio_station_subscribed cls)
        {
            byte[] byteId = ObjectToByteArray(cls.Id);
            byte[] byteId_radio = ObjectToByteArray(cls.Id_radio);
            byte[] bytes = new byte[byteId.Length + byteId_radio.Length];
            System.Array.Copy(byteId, 0, bytes, 0, byteId.Length);
            System.Array.Copy(byteId_radio, 0, bytes, 0 + byteId.Length, byteId_radio.Length);
            return bytes;
        }

        /// <summary>
        /// Reloads the row by the current Id and compares its serialized bytes with the snapshot,
        /// first by length and then byte by byte. If the row no longer exists, the reload throws
        /// instead of returning false.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Radio_station_subscribed current = new DAO.Radio_station_subscribed(this.Id);
            byte[] currentValue = this._concurrencyArray;
            byte[] dbValue = this.GetSerializedObject(current);
            if (currentValue.Length != dbValue.Length)
                return false;

            for (int index = 0; index < currentValue.Length; index++)
            {
                if (currentValue[index] != dbValue[index])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A null value yields an empty array, an Int64 yields its 8 BitConverter bytes, and any
        /// other value yields the UTF-8 bytes of its ToString text.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];

            if (obj is Int64)
                return BitConverter.GetBytes((Int64)obj);

            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion
    }
    #endregion

}
