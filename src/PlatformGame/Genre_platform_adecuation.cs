/*
 * Maps one row of the genre_platform_adecuation SQLite table onto an object with an id and four
 * integer columns, and loads, inserts, updates and deletes that row. Constructors either start a
 * blank object for inserting, or fill it from the database through Get or from a DataRow through
 * Fill. Property setters mark the object dirty and clear that field's null flag, and Save then
 * picks INSERT or UPDATE from the _isUpdate flag, writing DBNull for every field still flagged
 * null. When a concurrency option other than Ignore is chosen, a byte snapshot of the values is
 * taken after each load or save and compared with a fresh read before an UPDATE runs. Static
 * helpers return query results as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Abstract row base: every constructor is protected, so instances are created through a
	/// derived type.
	/// </summary>
	[Serializable]
	public abstract class Genre_platform_adecuation
	{
           protected const string LayerGenTableName = "genre_platform_adecuation";
           protected const string LayerGenTableNameDelimited = "[genre_platform_adecuation]";
           private const string LayerGenFieldNames = "[channel_type],[genre],[platform],[score]";
           private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
           /// <summary>
           /// Name of the key column. It is the Id entry in _internalNameDictionary and the column
           /// Get reads for every row.
           /// </summary>
           protected const string LayerGenPrimaryKey = "id";
   
           private long _id;
           private long _genre;
           private long _platform;
           private long _channel_type;
           private long _score;
           /// <summary>
           /// Set by every setter and by SetNull. Save returns at once while it is false, so an
           /// unchanged object costs no database call.
           /// </summary>
           private bool _isDirty;
           private readonly string _connectionString;
   
           /// <summary>
           /// True when the object stands for a row that already exists, which makes Save issue
           /// UPDATE instead of INSERT. A successful insert sets it, and Delete clears it.
           /// </summary>
           protected bool _isUpdate;
           /// <summary>
           /// Set when only some columns were loaded. Save then throws unless forceSave is passed.
           /// </summary>
           private bool _isReadOnly;
           /// <summary>
           /// Byte snapshot of the five values, taken after a load or save when _concurrency is not
           /// Ignore. IsDataEqual compares it with a fresh read.
           /// </summary>
           private byte[] _concurrencyArray;
   
           /// <summary>
           /// Field initializers run before any constructor body, so this already holds the
           /// connection string when each constructor copies it into _connectionString.
           /// </summary>
           private readonly string ConnectionString = Universal.GetConnectionString();
   
           /// <summary>
           /// Fixed at construction. Ignore skips both the snapshots and the out-of-sync check in
           /// Save.
           /// </summary>
           private readonly DAO.Genre_platform_adecuation.ConcurrencyOptions _concurrency;
   
           /// <summary>
           /// True means the field is treated as NULL: Save binds DBNull for it whatever the
           /// backing long holds. Every field starts flagged true.
           /// </summary>
           private readonly Dictionary<DAO.Genre_platform_adecuation.Fields, bool> _nullDictionary;
           /// <summary>
           /// Maps each field to its column name. Fill uses it to look up DataRow columns and Get
           /// uses it to build the SELECT list.
           /// </summary>
           private readonly Dictionary<DAO.Genre_platform_adecuation.Fields, string> _internalNameDictionary;
   
           /// <summary>
           /// Key the row had when it was loaded or last saved. The UPDATE binds it in its WHERE
           /// clause, so the statement finds the stored row.
           /// </summary>
           private long _oldPrimaryKeyValue;
   
   		/// <summary>
   		/// Blank object for inserting. With _isUpdate false the first Save inserts, and because
   		/// every field starts flagged null, any column never assigned goes in as NULL. _id is still
   		/// 0 here, so the old key also starts at 0.
   		/// </summary>
   		protected Genre_platform_adecuation()
   		{
                _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
                _isUpdate = false;
                _isDirty = false;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Loads an existing row by key. The dictionaries are built before Get because Get reads
   		/// _internalNameDictionary, and Get throws RowNotFoundException when no row has that id.
   		/// </summary>
   		protected Genre_platform_adecuation(long id)
   		{
                _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
                _isUpdate = true;
                _isDirty = false;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Get(id);
				// Recorded after loading, so that for an id of 42 the later UPDATE targets WHERE
				// id=42.
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Partial load. A non-empty field list makes the object read-only because Save always
   		/// writes all four columns: the ones not selected are flagged null and would be written as
   		/// NULL. A null or empty list loads every column and leaves the object writable.
   		/// </summary>
   		protected Genre_platform_adecuation(long id, List<DAO.Genre_platform_adecuation.Fields> fields)
   		{
                _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
                _isUpdate = true;
                _isDirty = false;
                _isReadOnly = (fields != null && fields.Count != 0);
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Get(id, fields);
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Builds from an existing DataRow. Fill goes through the setters, which mark the object
   		/// dirty, so _isDirty is cleared afterwards. Any column missing from the row's table makes
   		/// the object read-only.
   		/// </summary>
   		protected Genre_platform_adecuation(DataRow dr)
   		{
                _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
                _isUpdate = true;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Fill(dr);
				_isDirty = false;
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Blank object with a chosen concurrency mode. No snapshot exists until the first Save
   		/// inserts and takes one.
   		/// </summary>
   		protected Genre_platform_adecuation(DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
   		{
                _concurrency = concurrency;
                _isUpdate = false;
                _isDirty = false;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Like the id-only constructor, but _concurrency is assigned before Get runs, so Get takes
   		/// the snapshot when the mode is not Ignore.
   		/// </summary>
   		protected Genre_platform_adecuation(long id, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
   		{
                _concurrency = concurrency;
                _isUpdate = true;
                _isDirty = false;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Get(id);
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// Partial load with a concurrency mode. Read-only follows the same rule as the constructor
   		/// without concurrency.
   		/// </summary>
   		protected Genre_platform_adecuation(long id, List<DAO.Genre_platform_adecuation.Fields> fields, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
   		{
                _concurrency = concurrency;
                _isUpdate = true;
                _isDirty = false;
                _isReadOnly = (fields != null && fields.Count != 0);
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Get(id, fields);
				_oldPrimaryKeyValue = _id;
   		}
   		/// <summary>
   		/// DataRow load with a concurrency mode. Fill takes the snapshot at its end when the mode
   		/// is not Ignore.
   		/// </summary>
   		protected Genre_platform_adecuation(DataRow dr, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
   		{
                _concurrency = concurrency;
                _isUpdate = true;
                _isReadOnly = false;
                _connectionString = ConnectionString;
				_nullDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, bool> {
					           {DAO.Genre_platform_adecuation.Fields.Id, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Genre, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Platform, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Channel_type, true}, 
					           {DAO.Genre_platform_adecuation.Fields.Score, true}
				};
                _internalNameDictionary = new Dictionary<DAO.Genre_platform_adecuation.Fields, string> {
                           {DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey}, 
                           {DAO.Genre_platform_adecuation.Fields.Genre, "genre"}, 
                           {DAO.Genre_platform_adecuation.Fields.Platform, "platform"}, 
                           {DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type"}, 
                           {DAO.Genre_platform_adecuation.Fields.Score, "score"}
				};
				Fill(dr);
				_isDirty = false;
				_oldPrimaryKeyValue = _id;
   		}
   		



      
        /// <summary>
        /// The setter is protected and marks the object dirty but leaves the null flag alone. Fill
        /// and Get clear the Id flag themselves.
        /// </summary>
        public virtual long Id
        {
                get {
                    return _id;
                }
                protected set {
                     _id = value;
                     _isDirty = true;
                }
        }
        /// <summary>
        /// Each public setter stores the value, marks the object dirty and clears the null flag.
        /// Assigning 0 therefore writes 0 rather than NULL, and assigning the value already held
        /// still makes the next Save write the row.
        /// </summary>
        public virtual long Genre
        {
                get {
                    return _genre;
                }
                set {
                    _genre = value;
                    _isDirty = true;
                    UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
                }
        }
        public virtual long Platform
        {
                get {
                    return _platform;
                }
                set {
                    _platform = value;
                    _isDirty = true;
                    UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
                }
        }
        public virtual long Channel_type
        {
                get {
                    return _channel_type;
                }
                set {
                    _channel_type = value;
                    _isDirty = true;
                    UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
                }
        }
        public virtual long Score
        {
                get {
                    return _score;
                }
                set {
                    _score = value;
                    _isDirty = true;
                    UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
                }
        }

		/// <summary>
		/// Copies the five fields from a DataRow, with three cases per field: a column missing from
		/// the table flags the field null and makes the object read-only; DBNull flags it null;
		/// anything else is cast to long. The cast expects Int64 values, and any other stored type
		/// raises InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id], dr)) {
				if(dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id]] == DBNull.Value) {
					SetNull(DAO.Genre_platform_adecuation.Fields.Id);
				} else {
					Id = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id]];
					UnsetNull(DAO.Genre_platform_adecuation.Fields.Id);
				}
			} else {
				// A missing column means the row carries only part of the record, so Save is
				// blocked unless forced.
				_isReadOnly = true;
				SetNull(DAO.Genre_platform_adecuation.Fields.Id);
			}
			if(HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre], dr)) {
				if(dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre]] == DBNull.Value) {
					SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
				} else {
					Genre = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre]];
					UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
			}
			if(HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform], dr)) {
				if(dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform]] == DBNull.Value) {
					SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
				} else {
					Platform = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform]];
					UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
			}
			if(HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type], dr)) {
				if(dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type]] == DBNull.Value) {
					SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
				} else {
					Channel_type = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type]];
					UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
			}
			if(HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score], dr)) {
				if(dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score]] == DBNull.Value) {
					SetNull(DAO.Genre_platform_adecuation.Fields.Score);
				} else {
					Score = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score]];
					UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Genre_platform_adecuation.Fields.Score);
			}
			// Snapshot taken after all five fields are set, so it reflects the row as read.
			if(_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
        /// <summary>
        /// Linear scan of the reader's column names using an exact, case-sensitive string
        /// comparison. Get calls it once per non-key field for each row.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (var i=0; i<reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// DataRow variant: asks the row's owning table whether the column exists.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }


        /// <summary>
        /// Builds the column list and reads one row. For fields {Genre, Score} the list grows to
        /// "[id],[genre],[score]," and the trailing comma is trimmed. A null or empty list selects
        /// "*". Either way id is always selected.
        /// </summary>
        protected void Get(long id, List<DAO.Genre_platform_adecuation.Fields> fields)
		{
			var fieldString = "[id],";
			if(fields == null || fields.Count == 0) {
				fieldString = "*";
			} else {
				foreach(DAO.Genre_platform_adecuation.Fields elem in fields) {
					fieldString = fieldString + "[" + _internalNameDictionary[elem] + "],";
				}
				fieldString = fieldString.TrimEnd(new[] {','});
			}

			string sQL = "SELECT " + fieldString;
			// The id is a long, so it is appended to the SQL text as plain digits.
			sQL = sQL + " FROM [genre_platform_adecuation] WHERE id=" + id;
			// The connection comes from DAO.SingletonConnection. Only the command and the reader
			// are disposed here.
			var cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sQL;
				cmd.Connection = cnn;
				using(var reader = cmd.ExecuteReader()) {
					// Throws before any field is touched, so the object keeps the state its
					// constructor gave it.
					if(!reader.HasRows)
					{
						throw new DAO.RowNotFoundException("genre_platform_adecuation: Could not find row with id of " + id);
					}
					// The WHERE on id matches the key. Each pass overwrites every field, so the
					// last row read wins.
					while(reader.Read()) {
						// id is in every select list, so it is read without a presence or null
						// check.
						Id = (long)reader[LayerGenPrimaryKey];
						UnsetNull(DAO.Genre_platform_adecuation.Fields.Id);
						// A column left out of a partial select is flagged null, just like a
						// stored NULL. The short-circuit means GetOrdinal is only called once the
						// column is known to exist.
						if(!HasField("genre", reader) || reader.IsDBNull(reader.GetOrdinal("genre"))) {
							SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
						} else {
						    Genre = (long)reader["genre"];
						    UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
						}
						if(!HasField("platform", reader) || reader.IsDBNull(reader.GetOrdinal("platform"))) {
							SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
						} else {
						    Platform = (long)reader["platform"];
						    UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
						}
						if(!HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type"))) {
							SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
						} else {
						    Channel_type = (long)reader["channel_type"];
						    UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
						}
						if(!HasField("score", reader) || reader.IsDBNull(reader.GetOrdinal("score"))) {
							SetNull(DAO.Genre_platform_adecuation.Fields.Score);
						} else {
						    Score = (long)reader["score"];
						    UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
						}
					}
					// The setters above marked the object dirty. Clearing the flag stops Save from
					// rewriting a row that was only just loaded.
					_isDirty = false;
					if(_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
					}
				}
			}
		}

        /// <summary>
        /// Full load: a null field list selects every column.
        /// </summary>
        private void Get(long id)
        {
            // ReSharper disable once IntroduceOptionalParameters.Local
            Get(id, null);
        }

        /// <summary>
        /// Only clears the flag. Marking the object dirty is left to the setters that call this.
        /// </summary>
        private void UnsetNull(DAO.Genre_platform_adecuation.Fields field)
	    {
	            _nullDictionary[field] = false;
	    }
	    /// <summary>
	    /// Flags a field as NULL and marks the object dirty, so the next Save writes NULL. The
	    /// backing value is kept, so the getter still returns the old number while IsNull reports
	    /// true.
	    /// </summary>
	    public void SetNull(DAO.Genre_platform_adecuation.Fields field)
	    {
	           _isDirty = true;
	           _nullDictionary[field] = true;
	    }
	    /// <summary>
	    /// Reads the flag that decides whether Save binds the value or DBNull.
	    /// </summary>
	    public bool IsNull(DAO.Genre_platform_adecuation.Fields field)
	    {
	            return _nullDictionary[field];
	    }

        /// <summary>
        /// Flags the four non-key fields null but keeps their values and the Id, and makes the
        /// current _id the old key.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Genre_platform_adecuation.Fields.Genre] = true;
            _nullDictionary[DAO.Genre_platform_adecuation.Fields.Platform] = true;
            _nullDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type] = true;
            _nullDictionary[DAO.Genre_platform_adecuation.Fields.Score] = true;
            _oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Deletes by the current _id, then resets the object so that a later Save inserts a fresh
		/// row. After deleting row 7, setting Genre = 3 and saving inserts genre 3 with the other
		/// three columns NULL, and _id becomes the new rowid.
		/// </summary>
		public void Delete()
        {
            var deleteCommand = "DELETE FROM [genre_platform_adecuation] WHERE [id]=" + _id;
            var cnn = DAO.SingletonConnection.getConnection(_connectionString);
            using(var cmd = new SqliteCommand()) {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = deleteCommand;    
                cmd.ExecuteNonQuery();
            }
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }


        /// <summary>
        /// Normal save: it does not override the read-only block.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        /// <summary>
        /// The checks run in order. A clean object returns with no database call. A read-only
        /// object throws ReadOnlyException unless forceSave is true. Otherwise _isUpdate picks
        /// INSERT or UPDATE.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }

            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("genre_platform_adecuation is in a read-only state because only partial fields have been loaded!");
            }

            // The id column is left out so SQLite assigns it. The second statement returns that
            // key, which ExecuteScalar reads.
            if (!_isUpdate)
            {
                var cnn = DAO.SingletonConnection.getConnection(_connectionString);
            	using(var cmd = new SqliteCommand()) {
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "INSERT INTO [genre_platform_adecuation] ([channel_type],[genre],[platform],[score]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
                    // Each parameter is DBNull when its field is flagged null and the stored long
                    // otherwise. A new object with only Score = 5 set inserts NULL, NULL, NULL, 5.
                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _channel_type });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Genre) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _genre });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Platform) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _platform });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Score) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _score });

                    var retLastInsertRowId = cmd.ExecuteScalar();

                    // Written to the field directly rather than through the protected setter, so
                    // the object is not marked dirty again. The new key becomes both the current
                    // and the old key, and the next Save updates.
                    _id = (long)retLastInsertRowId;
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;
                    
                    if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
            	}
            }
            else
            {
                var cnn = DAO.SingletonConnection.getConnection(_connectionString);
                using(var cmd = new SqliteCommand())
                {
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    // Writes all four non-key columns on every update, not only the changed ones.
                    // The key in the WHERE clause is bound from _oldPrimaryKeyValue.
                    cmd.CommandText = "UPDATE [genre_platform_adecuation] SET [channel_type]=@val1,[genre]=@val2,[platform]=@val3,[score]=@val4 WHERE id=@val5";
                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _channel_type });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Genre) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _genre });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Platform) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _platform });

                    cmd.Parameters.Add(IsNull(DAO.Genre_platform_adecuation.Fields.Score) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _score });


                    cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
                    
                    // The check runs before ExecuteNonQuery, so on a mismatch OutOfSyncException
                    // is thrown, nothing is written and the object stays dirty.
                    if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException("genre_platform_adecuation: Row is out of sync with database! Changes not written to database!");
                    }

                    cmd.ExecuteNonQuery();

                    // After a successful write the current key becomes the old key, and a new
                    // snapshot is taken for the next comparison.
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;

                    if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                }
            }
        }

        /// <summary>
        /// Every row of the table as a DataTable. It goes through GetBySqlStatement with no
        /// arguments, so the SQL is used unchanged.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [genre_platform_adecuation]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int curIdx = 0, bindIdx = 1;
            Dictionary<string, string> bindParams = new Dictionary<string, string>();
            foreach (var obj in sqlParams)
            {
                if(obj is string)
                {
                    // The quoted form is replaced first so that the surrounding quotes go away.
                    // The bare form then covers placeholders written without quotes.
                    sql = sql.Replace("'{" + curIdx + "}'", ("@val" + bindIdx));
                    sql = sql.Replace("{" + curIdx + "}", ("@val" + bindIdx));

                    bindParams.Add(("@val" + bindIdx), ((string)obj));
                    ++bindIdx;
                }
                else
                {
                    // Non-string arguments are inlined as invariant-culture text, so 2.5 becomes
                    // "2.5" whatever the current locale.
                    sql = sql.Replace("{" + curIdx + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                }
                ++curIdx;
            }

            // A static method has no instance field, so it fetches the connection string itself.
            var cnn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using(var cmd = new SqliteCommand())
            {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (var bind in bindParams)
                {
                    cmd.Parameters.AddWithValue(bind.Key, bind.Value);
                }

                using (var da = new SqliteDataAdapter())
                {
                    using (var myDataSet = new DataSet())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(myDataSet);
                        // Returns the first result table, or null when the query produced none.
                        if (myDataSet.Tables.Count > 0)
                        {
                            return myDataSet.Tables[ 0 ];
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Concatenates the five values in the order id, genre, platform, channel_type, score. Each
        /// long gives 8 bytes, so the result is 40 bytes with fields at offsets 0, 8, 16, 24 and
        /// 32.
        /// </summary>
        private byte[] GetSerializedObject(Genre_platform_adecuation cls)
        {
            byte[] idToBytes = ObjectToByteArray(cls.Id);
            byte[] genreToBytes = ObjectToByteArray(cls.Genre);
            byte[] platformToBytes = ObjectToByteArray(cls.Platform);
            byte[] channel_typeToBytes = ObjectToByteArray(cls.Channel_type);
            byte[] scoreToBytes = ObjectToByteArray(cls.Score);
            byte[] ret = new byte[idToBytes.Length + genreToBytes.Length + platformToBytes.Length + channel_typeToBytes.Length + scoreToBytes.Length];
            Array.Copy(idToBytes, 0, ret, 0, idToBytes.Length);
            Array.Copy(genreToBytes, 0, ret, 0 + idToBytes.Length, genreToBytes.Length);
            Array.Copy(platformToBytes, 0, ret, 0 + idToBytes.Length + genreToBytes.Length, platformToBytes.Length);
            Array.Copy(channel_typeToBytes, 0, ret, 0 + idToBytes.Length + genreToBytes.Length + platformToBytes.Length, channel_typeToBytes.Length);
            Array.Copy(scoreToBytes, 0, ret, 0 + idToBytes.Length + genreToBytes.Length + platformToBytes.Length + channel_typeToBytes.Length, scoreToBytes.Length);
            return ret;
        }

        /// <summary>
        /// Builds a DAO.Genre_platform_adecuation from the current Id, serializes it the same way
        /// and compares it with the stored snapshot, first by length and then byte by byte. Any
        /// difference means the stored row differs from the snapshot and returns false. It needs
        /// _concurrencyArray to be set, which happens after each load or save when the mode is not
        /// Ignore.
        /// </summary>
        protected bool IsDataEqual()
        {
            var currentData = new DAO.Genre_platform_adecuation(Id);
            byte[] serializedCurrent = _concurrencyArray;
            byte[] serializedNew = GetSerializedObject(currentData);
            if (serializedCurrent.Length != serializedNew.Length)
            {
                return false;
            }
            for (int i = 0; i < serializedCurrent.Length; i++)
            {
                if (serializedCurrent[i] != serializedNew[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null argument gives an empty array, and any other non-long gives UTF-8 text from
        /// ToString. A long gives 8 bytes from BitConverter in the machine's byte order; every call
        /// in this class passes a long property, so each call returns 8 bytes.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }
            if (obj is long)
            {
                return BitConverter.GetBytes((long)obj);
            }
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
	}
}
