/*
 * Maps one row of the radio_station_data SQLite table onto an abstract object. Constructors load a
 * row by key through Get, or take one from a DataRow through Fill, and both paths push each value
 * through the property setters. Every setter marks the object dirty and updates a per-field null
 * map, and Save turns that state into a parameterized INSERT or UPDATE, writing DBNull for every
 * field still flagged null. Three flags steer Save: _isDirty lets it skip the write, _isReadOnly
 * blocks it after a partial load, and _isUpdate chooses UPDATE over INSERT. When a concurrency
 * option other than Ignore is chosen, a byte snapshot of the field values is taken after each load
 * or save and compared with a fresh load before Update or Delete run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.IO;
using System.Data;
using System.Security;
using DAO;
using Fields = DAO.Radio_station_data.Fields;
using ConcurrencyOptions = DAO.Radio_station_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// The class is abstract, so instances come only from derived types. IsDataEqual passes a
    /// DAO.Radio_station_data to GetSerializedObject, which takes this type, so that DAO type must
    /// convert to this one.
    /// </summary>
    [System.Serializable]
	/// <summary>
	/// This object maps the structure of the radio_station_data database table.
	/// </summary>
	public abstract class Radio_station_data
	{
        #region Field Descriptions
 		/// <summary>
		/// Constants for database column names.
		/// Values are of the form [column_name].
		/// These are used when building SQL queries.
		/// </summary>
        private const string LayerGenFieldNames = "[genres],[image],[launch_date],[limit_songs],[name],[update_frequency],[value]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";

		/// <summary>
		/// The plain table name is wrapped in brackets where queries are built, while the key name
		/// "id" is used both unbracketed in Get's WHERE clause and as the column name read back
		/// from the reader.
		/// </summary>
		protected const string LayerGenTableName = "radio_station_data";
		protected const string LayerGenTableNameDelimited = "[radio_station_data]";
		protected const string LayerGenPrimaryKey = "id";
        #endregion Field Descriptions
        #region Fields
        // Primary key(s)
        private Int64 _id;

        // Other fields
        private String _name;
        private String _genres;
        private Int64 _update_frequency;
        /// <summary>
        /// Single-typed columns are read through Convert.ToSingle in Fill, cast directly in Get,
        /// and written with DbType.Single in Save.
        /// </summary>
        private Single _launch_date;
        private String _image;
        private Single _value;
        private Single _limit_songs;

        /// <summary>
        /// Set by every setter and by SetNull. While it is false, Save returns without touching the
        /// database. Loads, successful saves and Delete clear it.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Copied from ConnectionString in every constructor and used by the instance methods. The
        /// static methods read Universal.GetConnectionString themselves.
        /// </summary>
        private readonly String _connectionString;
        /// <summary>
        /// True makes Save issue an UPDATE and false makes it INSERT. The loading constructors and
        /// a successful insert set it to true, and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set after a partial load or a Fill from a row missing a column. Save then throws
        /// ReadOnlyException unless forceSave is passed.
        /// </summary>
        private bool _isReadOnly;

        // needed for concurrency checks
        private byte[] _concurrencyArray;
        /// <summary>
        /// With any option other than Ignore, _concurrencyArray holds a byte snapshot taken after
        /// each load or save, and Delete and the update path of Save compare it with a fresh read
        /// before writing.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        // needed to track null values
        private readonly Dictionary<Fields /*what field was null*/, bool /*null? Yes/No*/ > _nullDictionary =
            new Dictionary<Fields, bool>() 
            {  {Fields.Id, true}
            ,  {Fields.Name, true}
            ,  {Fields.Genres, true}
            ,  {Fields.Update_frequency, true}
            ,  {Fields.Launch_date, true}
            ,  {Fields.Image, true}
            ,  {Fields.Value, true}
            ,  {Fields.Limit_songs, true}
              };

        // needed to track database column name
        private readonly Dictionary<Fields /*what field was null*/, string /*row name in the database*/ > _internalNameDictionary =
            new Dictionary<Fields, string>() 
            {  {Fields.Id, LayerGenPrimaryKey}
            ,  {Fields.Name, "name"}
            ,  {Fields.Genres, "genres"}
            ,  {Fields.Update_frequency, "update_frequency"}
            ,  {Fields.Launch_date, "launch_date"}
            ,  {Fields.Image, "image"}
            ,  {Fields.Value, "value"}
            ,  {Fields.Limit_songs, "limit_songs"}
              };

		/// <summary>
		/// Used on updates.  Stored to check if user changed the key.
		/// </summary>
		private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializers run before any constructor body, so every constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Builds a new, unsaved object with every field flagged null. For example, setting only
        /// Name and calling Save inserts a row with that name and NULL in the other six columns.
        /// </summary>
        protected Radio_station_data() 
        { 
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;

			// _id is still 0 here, so the recorded key stays 0 until an insert stores the
			// generated key.
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads all fields for this instance.
        /// </summary>
        /// <param name="id">Primary key</param>
        protected Radio_station_data(Int64 id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            // Set before loading so that a later Save updates the loaded row instead of inserting
            // a copy.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            // Get throws when no row has this key, so the constructor fails rather than returning
            // an empty object.
            Get(id);

			// Recorded after the load so that the UPDATE's WHERE clause targets the row that was
			// read.
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Used to selectively fill certain fields
        /// </summary>
        /// <param name="id">Primary key</param>
        /// <param name="fields">If null or empty then all fields are populated.  Otherwise, specify at least one field.</param>
        protected Radio_station_data(Int64 id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty list makes the object read-only. For example, loading only [Name]
            // leaves the other columns flagged null, and a forced Save would write NULL to each of
            // them.
            _isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;

            Get(id, fields);

			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Used when filling Radio_station_data inside a datatable
        /// </summary>
        /// <param name="dr">The datarow representing this object</param>
        protected Radio_station_data(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            // Fill goes through the setters, which mark the object dirty, so the flag is cleared
            // only after Fill returns.
            Fill(dr);
            _isDirty = false;

			_oldPrimaryKeyValue = _id;
        }

        #region Extended Constructors w/ Concurrency
        /// <summary>
        /// Default constructor allows user to choose concurrency
        /// If using concurrency, updates and deletion will not run if the database
        /// content is different than the svClass object
        /// </summary>
        protected Radio_station_data(ConcurrencyOptions concurrency)
        {
            // Same as the default constructor except for the concurrency option. A snapshot is
            // taken only once the object is saved.
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads all fields for this instance.
        /// Concurrency is optional
        /// </summary>
        /// <param name="id">Primary key</param>
        protected Radio_station_data(Int64 id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            Get(id);

			_oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Used to selectively fill certain fields
        /// </summary>
        /// <param name="id">Primary key</param>
        /// <param name="fields">If null or empty then all fields are populated.  Otherwise, specify at least one field.</param>
        /// <param name="concurrency">Concurrency is optional</param>
        protected Radio_station_data(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);

			_connectionString = ConnectionString;

            Get(id, fields);

			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Used when filling Radio_station_data inside a datatable
        /// </summary>
        /// <param name="dr">The datarow representing this object</param>
        /// <param name="concurrency">Concurrency is optional</param>
        protected Radio_station_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

			_connectionString = ConnectionString;

            // Fill takes the concurrency snapshot itself, before the dirty flag is cleared below.
            Fill(dr);

            _isDirty = false;

			_oldPrimaryKeyValue = _id;
        }
        #endregion Extended Constructors w/ Concurrency
        #endregion Constructors

        #region Field Accessors
        /// <summary>
		/// Accesses the auto-increment value for objects in this database... a primary key of this table.
		/// </summary>
		public virtual Int64 Id
		{
			get { return _id; }
            // The setter is protected and marks the object dirty without touching the null map.
            // Fill and Get clear the Id null flag themselves.
            protected set { _id = value; _isDirty = true; }
		}
        public virtual String Name
        {
            get { return _name; }
            set
            {
                _name = value;
                _isDirty = true;

                // A null string flags the column null so that Save writes DBNull, and any other
                // value clears that flag.
                if (value == null)
                {
                    SetNull(Fields.Name);
                }
                else
                {
                    UnsetNull(Fields.Name);
                }
            }
        }
        public virtual String Genres
        {
            get { return _genres; }
            set
            {
                _genres = value;
                _isDirty = true;

                if (value == null)
                {
                    SetNull(Fields.Genres);
                }
                else
                {
                    UnsetNull(Fields.Genres);
                }
            }
        }
        public virtual Int64 Update_frequency
        {
            get { return _update_frequency; }
            set
            {
                _update_frequency = value;
                _isDirty = true;
                // Value-type setters always clear the null flag, so only SetNull can make these
                // columns NULL. For example, Update_frequency = 0 is saved as 0, not NULL.
                UnsetNull(Fields.Update_frequency);
            }
        }
        public virtual Single Launch_date
        {
            get { return _launch_date; }
            set
            {
                _launch_date = value;
                _isDirty = true;
                UnsetNull(Fields.Launch_date);
            }
        }
        public virtual String Image
        {
            get { return _image; }
            set
            {
                _image = value;
                _isDirty = true;

                if (value == null)
                {
                    SetNull(Fields.Image);
                }
                else
                {
                    UnsetNull(Fields.Image);
                }
            }
        }
        public virtual Single Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _isDirty = true;
                UnsetNull(Fields.Value);
            }
        }
        public virtual Single Limit_songs
        {
            get { return _limit_songs; }
            set
            {
                _limit_songs = value;
                _isDirty = true;
                UnsetNull(Fields.Limit_songs);
            }
        }
        #endregion

        #region Table-level Operations
        #region GetByPrimaryKey
        /// <summary>
		/// Fills all fields in this object.
		/// </summary>
		/// <param name="dr">The datarow representing this object</param>
		protected void Fill(DataRow dr  
)
		{
            // Each column follows the same three cases: missing from the row, DBNull, or a value
            // passed through the setter.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // A direct unboxing cast, so the column value must be boxed as Int64.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A row without this column yields a partial object, so saving it is blocked
                // unless forced.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value)
                {
                    SetNull(Fields.Name);
                }
                else
                {
                    Name = (String)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Genres], dr))
            {
                if (dr[_internalNameDictionary[Fields.Genres]] == System.DBNull.Value)
                {
                    SetNull(Fields.Genres);
                }
                else
                {
                    Genres = (String)dr[_internalNameDictionary[Fields.Genres]];
                    UnsetNull(Fields.Genres);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Genres);
            }
            if (HasField(_internalNameDictionary[Fields.Update_frequency], dr))
            {
                if (dr[_internalNameDictionary[Fields.Update_frequency]] == System.DBNull.Value)
                {
                    SetNull(Fields.Update_frequency);
                }
                else
                {
                    Update_frequency = (Int64)dr[_internalNameDictionary[Fields.Update_frequency]];
                    UnsetNull(Fields.Update_frequency);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Update_frequency);
            }
            if (HasField(_internalNameDictionary[Fields.Launch_date], dr))
            {
                if (dr[_internalNameDictionary[Fields.Launch_date]] == System.DBNull.Value)
                {
                    SetNull(Fields.Launch_date);
                }
                else
                {
                    // Convert.ToSingle accepts any numeric type, such as a boxed Double, not only
                    // a boxed Single.
                    Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
                    UnsetNull(Fields.Launch_date);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Launch_date);
            }
            if (HasField(_internalNameDictionary[Fields.Image], dr))
            {
                if (dr[_internalNameDictionary[Fields.Image]] == System.DBNull.Value)
                {
                    SetNull(Fields.Image);
                }
                else
                {
                    Image = (String)dr[_internalNameDictionary[Fields.Image]];
                    UnsetNull(Fields.Image);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Image);
            }
            if (HasField(_internalNameDictionary[Fields.Value], dr))
            {
                if (dr[_internalNameDictionary[Fields.Value]] == System.DBNull.Value)
                {
                    SetNull(Fields.Value);
                }
                else
                {
                    Value = Convert.ToSingle(dr[_internalNameDictionary[Fields.Value]]);
                    UnsetNull(Fields.Value);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Value);
            }
            if (HasField(_internalNameDictionary[Fields.Limit_songs], dr))
            {
                if (dr[_internalNameDictionary[Fields.Limit_songs]] == System.DBNull.Value)
                {
                    SetNull(Fields.Limit_songs);
                }
                else
                {
                    Limit_songs = Convert.ToSingle(dr[_internalNameDictionary[Fields.Limit_songs]]);
                    UnsetNull(Fields.Limit_songs);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Limit_songs);
            }

            // The snapshot is taken only after every field has been set, so it reflects the whole
            // row as loaded.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
		}

        /// <summary>
        /// A linear scan over the reader's columns using an exact, case-sensitive string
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
            // Checks the row's table schema, not the row's values, so a column that is present but
            // holds DBNull still counts as present.
            return row.Table.Columns.Contains(fieldName) ;
        }

        protected void Get(Int64 id, List<Fields> fields)
        {
            #region build query string based on list of fields to return
            // Id is always selected because the reading loop casts rdr["id"] unconditionally. For
            // example, fields [Name, Genres] gives "[id],[name],[genres]", and a null or empty
            // list gives "*".
            string properties = "[id],";
            if (fields == null || fields.Count == 0)
            {
                properties = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    properties += "[" + _internalNameDictionary[field] + "],";
                }
                // Strips the trailing comma that the loop leaves after the last column.
                properties = properties.TrimEnd(new char[] { ',' });
            }
            #endregion

            // For id 7 and all fields, this gives "SELECT * FROM [radio_station_data] WHERE id=7".
            string sql = "SELECT " + properties + " FROM [" + LayerGenTableName + "] WHERE "
                        + LayerGenPrimaryKey + "=" + id;

			// Only the command is disposed here. The connection returned by
			// SingletonConnection.getConnection is not closed or disposed.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader rdr = cmd.ExecuteReader())
					{
						if (!rdr.HasRows)
						{
							// This is thrown inside the try block, so callers receive it as the
							// inner exception of the generic Exception built in the catch below.
							throw new RowNotFoundException("radio_station_data: Could not find row with id of " + id);
						}

                        while (rdr.Read()) 
                        {
                            // Read first and unconditionally, because every query Get builds
                            // includes the key column.
                            Id = (Int64)rdr[LayerGenPrimaryKey]; 
                            UnsetNull(Fields.Id);
                            // HasField is checked first so that GetOrdinal is never called for a
                            // column that was not selected. Unselected columns end up flagged
                            // null.
                            if (!HasField("name", rdr) || rdr.IsDBNull(rdr.GetOrdinal("name")))
                            {
                                SetNull(Fields.Name);
                            }
                            else
                            {
                                Name = (String)rdr["name"];
                                UnsetNull(Fields.Name);
                            }
                            if (!HasField("genres", rdr) || rdr.IsDBNull(rdr.GetOrdinal("genres")))
                            {
                                SetNull(Fields.Genres);
                            }
                            else
                            {
                                Genres = (String)rdr["genres"];
                                UnsetNull(Fields.Genres);
                            }
                            if (!HasField("update_frequency", rdr) || rdr.IsDBNull(rdr.GetOrdinal("update_frequency")))
                            {
                                SetNull(Fields.Update_frequency);
                            }
                            else
                            {
                                Update_frequency = (Int64)rdr["update_frequency"];
                                UnsetNull(Fields.Update_frequency);
                            }
                            if (!HasField("launch_date", rdr) || rdr.IsDBNull(rdr.GetOrdinal("launch_date")))
                            {
                                SetNull(Fields.Launch_date);
                            }
                            else
                            {
                                Launch_date = (Single)rdr["launch_date"];
                                UnsetNull(Fields.Launch_date);
                            }
                            if (!HasField("image", rdr) || rdr.IsDBNull(rdr.GetOrdinal("image")))
                            {
                                SetNull(Fields.Image);
                            }
                            else
                            {
                                Image = (String)rdr["image"];
                                UnsetNull(Fields.Image);
                            }
                            if (!HasField("value", rdr) || rdr.IsDBNull(rdr.GetOrdinal("value")))
                            {
                                SetNull(Fields.Value);
                            }
                            else
                            {
                                Value = (Single)rdr["value"];
                                UnsetNull(Fields.Value);
                            }
                            if (!HasField("limit_songs", rdr) || rdr.IsDBNull(rdr.GetOrdinal("limit_songs")))
                            {
                                SetNull(Fields.Limit_songs);
                            }
                            else
                            {
                                Limit_songs = (Single)rdr["limit_songs"];
                                UnsetNull(Fields.Limit_songs);
                            }
                        }

						// The setters and SetNull calls above marked the object dirty, so the flag
						// is reset once the load is complete.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure, including a missing row or a bad cast, is wrapped with the
					// SQL text, and the original exception is kept as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
        }
        private void Get(Int64 id)
        {
            // Passing null selects every column, so the object is not made read-only.
            Get(id, null);
        }

        /// <summary>
		/// The user may forget to set a field to null before saving to the database.  This is a 
		/// concern because the system will save the default values of the field type instead of null.  So the
		/// Radio_station_data class tracks which fields were set to null during a populate, or during a call to SetNull
		/// and then unsets the "isnull" tag if that field is set with a call to the column's setter function.
		/// </summary>
		/// <param name="field">A field name (Fields.FieldName) to unset the isnull flag.</param>
		private void UnsetNull(Fields field)
		{
			// Does not change _isDirty. Callers that change data set it themselves.
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Call this function when a user wants to set a field to null in the database.
		/// Note that these methods accept field names (Fields.FieldName), not the column name (FieldName)!
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marks the object dirty so that a change that only nulls a field is still written by
			// Save.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		/// <summary>
		/// Returns whether the given field is currently flagged as null.
		/// </summary>
		public bool IsNull(Fields field)
		{
			// Save reads this flag to choose between DBNull and the stored backing value for each
			// column.
			return _nullDictionary[field];
		}
		/// <summary>
		/// This method will reset (or remove) any databinding that this instance has.
		/// </summary>
		private void ResetToDefault()
		{
            // Only the null flags change. The backing values stay in memory and the Id flag is
            // left as it was.
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Genres] = true;
            _nullDictionary[Fields.Update_frequency] = true;
            _nullDictionary[Fields.Launch_date] = true;
            _nullDictionary[Fields.Image] = true;
            _nullDictionary[Fields.Value] = true;
            _nullDictionary[Fields.Limit_songs] = true;

			// Keeps the old key equal to the current _id for any later save.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes this radio_station_data object from the database.  Make sure the key(s) are set before performing a delete.
		/// </summary>
		public void Delete()
		{
            // The concurrency check runs before any SQL, so an out-of-sync row is never deleted.
            if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
            {
                throw new OutOfSyncException("radio_station_data: Row is out of sync with database! Row not deleted!");
            }

            // Deletes by the current _id, not by _oldPrimaryKeyValue.
            string sql = "DELETE FROM [" + LayerGenTableName + "] WHERE [id]="+_id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text; ;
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

			// Once all non-key fields are flagged null, a later Save after setting only Name
			// inserts a new row with NULL in the other columns.
			ResetToDefault();

			_isDirty = false;
			// A later Save inserts instead of updating the deleted row. Because _isDirty is false,
			// Save does nothing until a setter or SetNull runs.
			_isUpdate = false;
		}
        #endregion
        #region Save

        public void Save()
        {
            Save(false);
        }

        public void Save(bool forceSave)
        {

            // Returns without reading the database, so a row changed or removed elsewhere is
            // neither detected nor restored here.
            if (!_isDirty)   // This could be a problem if the row is deleted from the table by another user during the period when this object is instantiated.
            {
                return;
            }

            // The read-only check comes after the dirty check, so an unchanged partial object
            // saves silently as a no-op.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("radio_station_data is in a read-only state because only partial fields have been loaded!");
            }

            // The INSERT path is taken for objects built without a key and for objects after
            // Delete.
            if (!_isUpdate)
            {
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try
				{	
					cmd.Connection = conn;
					#region proceed with insert
					cmd.CommandType = System.Data.CommandType.Text;
					// The INSERT produces no result set, so ExecuteScalar returns the row id from
					// the trailing SELECT on the same connection.
					cmd.CommandText = "INSERT INTO [radio_station_data] ([genres],[image],[launch_date],[limit_songs],[name],[update_frequency],[value]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";

                    // Each parameter gets DBNull when its field is flagged null and the backing
                    // value otherwise, so a field that was never set is saved as NULL rather than
                    // as its type's default.
                    cmd.Parameters.Add(IsNull(Fields.Genres) == true ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _genres });
                    cmd.Parameters.Add(IsNull(Fields.Image) == true ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _image });
                    cmd.Parameters.Add(IsNull(Fields.Launch_date) == true ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _launch_date });
                    cmd.Parameters.Add(IsNull(Fields.Limit_songs) == true ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _limit_songs });
                    cmd.Parameters.Add(IsNull(Fields.Name) == true ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Update_frequency) == true ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _update_frequency });
                    cmd.Parameters.Add(IsNull(Fields.Value) == true ? new SqliteParameter("@val7", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Single) { Value = _value });

					try
					{
						object pk = cmd.ExecuteScalar();
						// A direct unboxing cast, so the scalar must come back boxed as Int64.
						_id = (Int64)pk;

						_oldPrimaryKeyValue = _id;
						// After the first successful insert, later saves on this object become
						// updates of the new row.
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
						// SqliteDatabase.HandleDiskFullException and is not rethrown here. The
						// flags are left unchanged, so the object stays dirty and in insert mode.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
					#endregion proceed with insert
				}
				finally
				{
					// Disposes the command whether the insert succeeded, was handled or threw.
					cmd.Dispose();
				}
            }
            else
            {
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = conn;

					#region proceed with update
					cmd.CommandType = System.Data.CommandType.Text;
					// Every column is rewritten on each update, not only the changed ones, and the
					// key column itself is never set.
					cmd.CommandText = "UPDATE [radio_station_data] SET [genres]=@val1,[image]=@val2,[launch_date]=@val3,[limit_songs]=@val4,[name]=@val5,[update_frequency]=@val6,[value]=@val7 WHERE id=@val8";

                    cmd.Parameters.Add(IsNull(Fields.Genres) == true ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _genres });
                    cmd.Parameters.Add(IsNull(Fields.Image) == true ? new SqliteParameter("@val2", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.String) { Value = _image });
                    cmd.Parameters.Add(IsNull(Fields.Launch_date) == true ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _launch_date });
                    cmd.Parameters.Add(IsNull(Fields.Limit_songs) == true ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _limit_songs });
                    cmd.Parameters.Add(IsNull(Fields.Name) == true ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Update_frequency) == true ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _update_frequency });
                    cmd.Parameters.Add(IsNull(Fields.Value) == true ? new SqliteParameter("@val7", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Single) { Value = _value });

					// The WHERE clause uses the key recorded at load or insert time.
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);
					
					// The check runs after the parameters are built but before execution, so an
					// OutOfSyncException writes nothing.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("radio_station_data: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						cmd.ExecuteNonQuery();

						// Re-records the key so that the next update targets the same row.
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
						// Handled the same way as on insert: a full disk leaves the object dirty,
						// so calling Save again repeats the update.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
					#endregion proceed with update
				}
				finally
				{
					cmd.Dispose();
				}
            }
        }
		#endregion
        #endregion Table-level Operations
        #region Static Table-level Operations

        internal static DataTable GetAll() 
        {
            // Reads the whole table in one DataTable with no filtering.
            return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
			// counter numbers every argument for {n} placeholders, while cntPar numbers only the
			// string arguments that become parameters.
			int counter = 0;
			int cntPar = 1;
			Dictionary<string, string> _params = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string) // parameterize strings
				{
					// The quoted form is replaced first so that the quotes around the placeholder
					// disappear. For example, "WHERE name='{0}' AND id={1}" with ("Jazz", 3)
					// becomes "WHERE name=@val1 AND id=3", and @val1 is bound to "Jazz".
					sql = sql.Replace("'{" + counter + "}'", "@val" + cntPar);
					sql = sql.Replace("{" + counter + "}", "@val" + cntPar);
					_params.Add("@val" + cntPar, (string)param);
					cntPar++;
				}
				else
				{
					// Non-string arguments are written into the SQL text itself. The invariant
					// culture makes 1.5f print as "1.5" whatever the current locale.
					sql = sql.Replace("{" + counter + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				counter++;
			}
			
			// A static method, so it reads the connection string directly rather than through an
			// instance field.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> kvp in _params)
				{
					// Binds only the string arguments collected above. Non-string values are
					// already part of the command text.
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);

							// Returns the first result table, or null when the statement produced
							// no result set.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
							else
							{
								return null;
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
        }

        #endregion
        #region Concurrency-related code

		/// <summary>
		/// Converts the current table into a byte array.
		/// </summary>
		/// <param name="cls">To convert.</param>
		/// <returns>Byte array of the current datatable.</returns>
		private byte[] GetSerializedObject( Radio_station_data cls )
		{
			// Values are read through the virtual properties, so a derived type that overrides a
			// getter changes the snapshot.
			byte[] bId = ObjectToByteArray(cls.Id);
			byte[] bName = ObjectToByteArray(cls.Name);
			byte[] bGenres = ObjectToByteArray(cls.Genres);
			byte[] bUpdate_frequency = ObjectToByteArray(cls.Update_frequency);
			byte[] bLaunch_date = ObjectToByteArray(cls.Launch_date);
			byte[] bImage = ObjectToByteArray(cls.Image);
			byte[] bValue = ObjectToByteArray(cls.Value);
			byte[] bLimit_songs = ObjectToByteArray(cls.Limit_songs);


			// The pieces are concatenated in field order with no separators. For example, Id 5
			// takes 8 bytes and Name "Jazz" takes 5, so Genres starts at offset 13.
			byte[] rv = new byte[bId.Length + bName.Length + bGenres.Length + bUpdate_frequency.Length + bLaunch_date.Length + bImage.Length + bValue.Length + bLimit_songs.Length];
			Array.Copy(bId, 0, rv, 0, bId.Length);
			Array.Copy(bName, 0, rv, 0 + bId.Length, bName.Length);
			Array.Copy(bGenres, 0, rv, 0 + bId.Length + bName.Length, bGenres.Length);
			Array.Copy(bUpdate_frequency, 0, rv, 0 + bId.Length + bName.Length + bGenres.Length, bUpdate_frequency.Length);
			Array.Copy(bLaunch_date, 0, rv, 0 + bId.Length + bName.Length + bGenres.Length + bUpdate_frequency.Length, bLaunch_date.Length);
			Array.Copy(bImage, 0, rv, 0 + bId.Length + bName.Length + bGenres.Length + bUpdate_frequency.Length + bLaunch_date.Length, bImage.Length);
			Array.Copy(bValue, 0, rv, 0 + bId.Length + bName.Length + bGenres.Length + bUpdate_frequency.Length + bLaunch_date.Length + bImage.Length, bValue.Length);
			Array.Copy(bLimit_songs, 0, rv, 0 + bId.Length + bName.Length + bGenres.Length + bUpdate_frequency.Length + bLaunch_date.Length + bImage.Length + bValue.Length, bLimit_songs.Length);

			return rv;
		}

		/// <summary>
		/// Re-reads the row by Id and compares its serialization, byte for byte, with the snapshot
		/// taken at the last load or save.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a new object for the same key, so a row deleted elsewhere surfaces as the
			// exception thrown by that load rather than as a false result.
			DAO.Radio_station_data dbData = new DAO.Radio_station_data(Id);

			byte[] bDb = _concurrencyArray;
			byte[] bLocal = GetSerializedObject(dbData);

			// Different lengths mean some string length changed, so the comparison stops without
			// scanning the bytes.
			if (bDb.Length != bLocal.Length)
				return false;

			for (int i = 0; i < bDb.Length; i++)
			{
				if (bDb[i] != bLocal[i])
					return false;
			}

			return true;
		}

		private byte[] ObjectToByteArray(object obj)
		{
			// A null field contributes no bytes, while an empty string contributes one length
			// byte, so null and "" serialize differently.
			if( obj == null )
				return new byte[0] ;
			using( MemoryStream ms = new MemoryStream() )
			{
				using( BinaryWriter bw = new BinaryWriter(ms) )
				{
					// BinaryWriter writes a long as 8 bytes, a float as 4 bytes and a string as a
					// length prefix plus its UTF-8 bytes. Other types are written as their
					// ToString text.
					if (obj is long)
						bw.Write((long)obj);
					else if (obj is float)
						bw.Write((float)obj);
					else
						bw.Write(obj.ToString());
				}
				// ToArray still works after the writer has closed the stream, and closing the
				// writer has already flushed every byte into it.
				return ms.ToArray() ;
			}
		}
		#endregion Concurrency-related code
    }
}
