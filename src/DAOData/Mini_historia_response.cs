/*
 * Maps one row of the SQLite table mini_historia_response to an object with an id key and three
 * nullable data columns, and reads, inserts, updates and deletes that row. Constructors either
 * start a new unsaved object or load an existing row, by key through Get or from a DataRow through
 * Fill. Both load paths set per-field null flags and, unless concurrency is Ignore, take a byte
 * snapshot of the values. Property setters mark the object dirty, and Save then issues an INSERT
 * or an UPDATE depending on whether the object came from the table. Static helpers run ad hoc
 * queries into a DataTable after substituting positional placeholders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Mono.Data.Sqlite;
using DAO;


namespace DAOData
{
    /// <summary>
    /// Abstract base that holds the row state; IsDataEqual builds a DAO.Mini_historia_response by
    /// id to reread the row for the concurrency check.
    /// </summary>
    [Serializable]
    public abstract class Mini_historia_response
    {
		#region Column Name Constants
	    //Database table column names
		protected const string LayerGenTableName = "mini_historia_response";
		protected const string LayerGenTableNameDelimited = "[mini_historia_response]";
		private const string LayerGenFieldNames = "[date_response],[id_minihistoria],[response]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
	    //Primary Key Member
	    protected const string LayerGenPrimaryKey = "id";
		#endregion Column Name Constants

        #region Members
        /// <summary>
        /// The initializer runs before every constructor body, so _connectionString always receives
        /// the value from Universal.GetConnectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private long _id;
        private long _id_minihistoria;
        private float _date_response;
        private long _response;
        /// <summary>
        /// Set by every setter and by SetNull; while it is false, Save returns without touching the
        /// database.
        /// </summary>
        private bool _isDirty;
        private readonly String _connectionString;
		/// <summary>
		/// False for objects not yet in the table, so Save inserts; it becomes true once the row is
		/// loaded or inserted, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a partial load, either an explicit field list or a DataRow missing columns;
		/// Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the four values taken after each load or save when concurrency is not
		/// Ignore; IsDataEqual compares against it before an UPDATE.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Mini_historia_response.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Per-field null flags; every field starts flagged null, and only setters, Fill and Get
        /// clear a flag.
        /// </summary>
        private readonly Dictionary<DAO.Mini_historia_response.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field enum value to its column name; Fill looks up DataRow columns with it and
        /// Get builds the partial SELECT list from it.
        /// </summary>
        private readonly Dictionary<DAO.Mini_historia_response.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved; the UPDATE targets this value in its WHERE
        /// clause.
        /// </summary>
        private long _oldPrimaryKeyValue;
		#endregion Members

		#region Constructors
		/// <summary>
		/// New unsaved object: _id stays 0 and all fields are null; the first Save after a setter
		/// marks it dirty performs an INSERT.
		/// </summary>
		protected Mini_historia_response()
		{
			_concurrency = DAO.Mini_historia_response.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			

			_oldPrimaryKeyValue = _id;
		}
		
		protected Mini_historia_response( long id )
		{
			_concurrency = DAO.Mini_historia_response.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			// Runs only after both dictionaries exist, because Get indexes them for every field;
			// an unknown id ends in an exception, so the constructor returns no object.
			Get(id);
            // Captured after loading so a later UPDATE targets the row that was read.
            _oldPrimaryKeyValue = _id;
		}
		
		protected Mini_historia_response( long id, List<DAO.Mini_historia_response.Fields> fields )
		{
			_concurrency = DAO.Mini_historia_response.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty list makes the object read-only, even one naming every field.
			_isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fill goes through the property setters and SetNull, which mark the object dirty, so the
		/// flag is cleared once Fill finishes.
		/// </summary>
		protected Mini_historia_response(DataRow dr)
		{
			_concurrency = DAO.Mini_historia_response.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			
			Fill(dr);
			// Without this reset a freshly filled object would look modified and Save would write
			// it back unchanged.
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Like the parameterless constructor but with the chosen concurrency mode; no snapshot
		/// exists until a Save inserts the row.
		/// </summary>
		protected Mini_historia_response(DAO.Mini_historia_response.ConcurrencyOptions concurrency)
		{
		    _concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			

			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Full load by key with an explicit concurrency mode; the snapshot is taken inside Get.
		/// </summary>
		protected Mini_historia_response( long id, DAO.Mini_historia_response.ConcurrencyOptions concurrency )
		{
		    _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			Get(id);
            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Partial or full load by key with an explicit concurrency mode; a non-empty field list
		/// makes the object read-only.
		/// </summary>
		protected Mini_historia_response( long id, List<DAO.Mini_historia_response.Fields> fields, DAO.Mini_historia_response.ConcurrencyOptions concurrency )
		{
		    _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow load with an explicit concurrency mode; Fill takes the snapshot after setting
		/// all four values.
		/// </summary>
		protected Mini_historia_response(DataRow dr, DAO.Mini_historia_response.ConcurrencyOptions concurrency)
		{
		    _concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;

			
			_nullDictionary = new Dictionary<DAO.Mini_historia_response.Fields, bool>();
            _nullDictionary.Add(DAO.Mini_historia_response.Fields.Id, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, true);
			_nullDictionary.Add(DAO.Mini_historia_response.Fields.Response, true);
			
			
			_internalNameDictionary = new Dictionary<DAO.Mini_historia_response.Fields, string>();
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Id_minihistoria, "id_minihistoria");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Date_response, "date_response");
			_internalNameDictionary.Add(DAO.Mini_historia_response.Fields.Response, "response");
			
			
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}
		#endregion Constructors
		
		#region Public Properties
		/// <summary>
		/// The setter is protected and, unlike the other setters, does not clear the null flag, so
		/// Fill and Get call UnsetNull for Id themselves.
		/// </summary>
		public virtual long Id 
		{ 
			get
			{
				return _id;
			}
		    protected set 
			{ 
				_id = value; 
				_isDirty = true;
			}
		}
		/// <summary>
		/// Each public setter stores the value, marks the object dirty and clears the null flag, so
		/// assigning 0 writes 0 rather than NULL.
		/// </summary>
		public virtual long Id_minihistoria 
		{ 
			get 
			{
				return _id_minihistoria;
			}
		    set
			{ 
			    _id_minihistoria = value; 
			    _isDirty = true;
				UnsetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
			}
		}
		/// <summary>
		/// Bound as DbType.Single on save, and stored as 4 bytes in the concurrency snapshot.
		/// </summary>
		public virtual float Date_response 
		{ 
			get 
			{
				return _date_response;
			}
		    set
			{ 
			    _date_response = value; 
			    _isDirty = true;
				UnsetNull(DAO.Mini_historia_response.Fields.Date_response);
			}
		}
		public virtual long Response 
		{ 
			get 
			{
				return _response;
			}
		    set
			{ 
			    _response = value; 
			    _isDirty = true;
				UnsetNull(DAO.Mini_historia_response.Fields.Response);
			}
		}
		#endregion Public Properties
		
		#region Load Methods
		
		#region Fill
		/// <summary>
		/// For each column present in the row's table, a value goes through the property and a
		/// DBNull sets the null flag; a column missing from the table marks that field null and
		/// makes the whole object read-only. Callers reset _isDirty afterwards, as both DataRow
		/// constructors do.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			//Id
			if (HasField(_internalNameDictionary[DAO.Mini_historia_response.Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Id]] != DBNull.Value) 
				{
					// Direct unboxing cast; the column value must be a boxed Int64 or an
					// InvalidCastException is thrown.
					Id = (Int64)dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Id]];
					UnsetNull(DAO.Mini_historia_response.Fields.Id);
				}
				else
			    {
					SetNull(DAO.Mini_historia_response.Fields.Id);
			    }
			}
			else
			{
			    // A row from a narrower query cannot be written back as a full row, so the object
			    // becomes read-only and this field is treated as null.
			    _isReadOnly = true;
				SetNull(DAO.Mini_historia_response.Fields.Id);
			}
			//Id_minihistoria
			if (HasField(_internalNameDictionary[DAO.Mini_historia_response.Fields.Id_minihistoria], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Id_minihistoria]] != DBNull.Value) 
				{
					Id_minihistoria = (Int64)dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Id_minihistoria]];
					UnsetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
				}
				else
			    {
					SetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
			    }
			}
			else
			{
			    _isReadOnly = true;
				SetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
			}
			//Date_response
			if (HasField(_internalNameDictionary[DAO.Mini_historia_response.Fields.Date_response], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Date_response]] != DBNull.Value) 
				{
					// Convert.ToSingle converts whatever numeric type the row holds, where an
					// unboxing cast would require a boxed float.
					Date_response = Convert.ToSingle(dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Date_response]]);
					UnsetNull(DAO.Mini_historia_response.Fields.Date_response);
				}
				else
			    {
					SetNull(DAO.Mini_historia_response.Fields.Date_response);
			    }
			}
			else
			{
			    _isReadOnly = true;
				SetNull(DAO.Mini_historia_response.Fields.Date_response);
			}
			//Response
			if (HasField(_internalNameDictionary[DAO.Mini_historia_response.Fields.Response], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Response]] != DBNull.Value) 
				{
					Response = (Int64)dr[_internalNameDictionary[DAO.Mini_historia_response.Fields.Response]];
					UnsetNull(DAO.Mini_historia_response.Fields.Response);
				}
				else
			    {
					SetNull(DAO.Mini_historia_response.Fields.Response);
			    }
			}
			else
			{
			    _isReadOnly = true;
				SetNull(DAO.Mini_historia_response.Fields.Response);
			}
			
			// Taken after all four values are set, so the snapshot reflects the loaded state.
			if(_concurrency != DAO.Mini_historia_response.ConcurrencyOptions.Ignore)
            {
			    _concurrencyArray = GetSerializedObject(this);
            }		
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names; Get needs it because a partial
		/// SELECT returns only some columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks the row's owning table, so a column counts as present even when its value is
		/// DBNull.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		#endregion Fill

		/// <summary>
		/// Builds a SELECT for one key, runs it, and copies each column into the object. Example:
		/// id 5 with fields {Response, Date_response} gives "SELECT [id],[response],[date_response]
		/// FROM [mini_historia_response] WHERE id=5"; a null or empty list gives "SELECT * FROM
		/// [mini_historia_response] WHERE id=5".
		/// </summary>
		protected void Get( long id, List<DAO.Mini_historia_response.Fields> fields ) 
		{
			// Build the SQL SELECT statement based on the fields passed in
			StringBuilder sqlStatement = new StringBuilder("SELECT [id],");
			// The new builder replaces the initial one, dropping its "[id]," prefix because *
			// already includes id.
			if (fields == null || fields.Count == 0) // Assume all fields are to be filled
			{
				sqlStatement = new StringBuilder("SELECT *");
			}
			else
			{
				foreach (DAO.Mini_historia_response.Fields field in fields)
				{
					sqlStatement.Append("[" + _internalNameDictionary[field] + "],");
				}
				// Removes the trailing comma left after the last appended column.
				sqlStatement = sqlStatement.Remove(sqlStatement.Length - 1, 1);
			}

			sqlStatement.Append(" FROM [mini_historia_response] WHERE id=");
			// The key is a long, so it is appended as its numeric text.
			sqlStatement.Append(id);

			var connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) 
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sqlStatement.ToString();
				command.Connection = connection;

				try 
				{
				    // Any exception inside this try, including RowNotFoundException for an unknown
				    // id, reaches the caller wrapped in an Exception whose message carries the SQL
				    // text.
				    using (SqliteDataReader dr = command.ExecuteReader())
				    {
					   // There should not be more than one row since we are 
					   // retrieving by Primary Key
					   if(!dr.HasRows)
					   {
						  // We didn't find this Primary Key.
						  throw new DAO.RowNotFoundException("mini_historia_response: Could not find row with id of " + id);
					   }
					   // One row is expected per key; if more came back, each would overwrite the
					   // values and the last one would remain.
					   while(dr.Read()) 
					   {
						    //Id
						    Id = (Int64) dr[LayerGenPrimaryKey];
			// Id is read without HasField because every statement built above selects the id
			// column.
			UnsetNull(DAO.Mini_historia_response.Fields.Id);
						    //Id_minihistoria
						    if (HasField("id_minihistoria", dr) && !dr.IsDBNull(dr.GetOrdinal("id_minihistoria")))
						    {
						        Id_minihistoria = (Int64) dr["id_minihistoria"];
			UnsetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
						    }
						    else
						    {
						        // Reached both when the column was left out of a partial SELECT
						        // and when it holds NULL.
						        SetNull(DAO.Mini_historia_response.Fields.Id_minihistoria);
						    }
						    //Date_response
						    if (HasField("date_response", dr) && !dr.IsDBNull(dr.GetOrdinal("date_response")))
						    {
						        Date_response = Convert.ToSingle(dr["date_response"]);
			UnsetNull(DAO.Mini_historia_response.Fields.Date_response);
						    }
						    else
						    {
						        SetNull(DAO.Mini_historia_response.Fields.Date_response);
						    }
						    //Response
						    if (HasField("response", dr) && !dr.IsDBNull(dr.GetOrdinal("response")))
						    {
						        Response = (Int64) dr["response"];
			UnsetNull(DAO.Mini_historia_response.Fields.Response);
						    }
						    else
						    {
						        SetNull(DAO.Mini_historia_response.Fields.Response);
						    }
						
					    }
					    // The setters and SetNull above marked the object dirty; a freshly loaded
					    // object is reset to clean.
					    _isDirty = false;
					    if(_concurrency != DAO.Mini_historia_response.ConcurrencyOptions.Ignore)
					    {
					        _concurrencyArray = GetSerializedObject(this);
					    }
				    }
				}
				catch (Exception ex) 
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// A null field list selects every column and leaves the object writable.
		/// </summary>
		private void Get(long id) 
		{
			Get(id, null);
		}
		#endregion Load Methods

		#region Utility Methods
		/// <summary>
		/// Leaves _isDirty unchanged; the setters and loaders that call it handle dirtiness
		/// themselves.
		/// </summary>
		private void UnsetNull(DAO.Mini_historia_response.Fields field)
		{
            _nullDictionary[field] = false;
		}
        /// <summary>
        /// Marks the object dirty so the next Save writes NULL for this column; the stored value is
        /// kept and only ignored when parameters are built.
        /// </summary>
        public void SetNull(DAO.Mini_historia_response.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Reports the flag only; the backing field may still hold an earlier value.
        /// </summary>
        public bool IsNull(DAO.Mini_historia_response.Fields field)
        {
            return _nullDictionary[field];
        }
	    /// <summary>
	    /// Flags the three data columns null without clearing their values; Id keeps its value and
	    /// flag, and _oldPrimaryKeyValue is realigned with _id.
	    /// </summary>
	    private void ResetToDefault()
		{ 
			_nullDictionary[DAO.Mini_historia_response.Fields.Id_minihistoria] = true;
			_nullDictionary[DAO.Mini_historia_response.Fields.Date_response] = true;
			_nullDictionary[DAO.Mini_historia_response.Fields.Response] = true;
			_oldPrimaryKeyValue = _id;
        }
		#endregion Utility Methods

		#region Database Methods
		
		#region Delete
		/// <summary>
		/// Deletes by the current _id, then resets the object. With _isUpdate and _isDirty both
		/// false, a later Save does nothing until a setter or SetNull marks the object dirty, and
		/// then it inserts a new row.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [mini_historia_response] WHERE [id]=" + _id;
            var connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand()) 
			{
				command.Connection = connection;	
				command.CommandType = CommandType.Text;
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
		    // Reached only after the DELETE succeeded; a failure throws before the object is
		    // reset.
		    ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
        }
		#endregion Delete

		#region Save
		public void Save()
		{
		    Save(false);
		}
		
		/// <summary>
		/// Order of checks: an unmodified object returns at once, even if read-only; a read-only
		/// one throws unless forceSave is true; then new objects INSERT and loaded ones UPDATE.
		/// </summary>
		public void Save(bool forceSave)
		{
		    if (!_isDirty)
		    {
		        return;
		    }
		    if (_isReadOnly && !forceSave)
		    {
		        throw new DAO.ReadOnlyException("mini_historia_response is in a read-only state because only partial fields have been loaded!");
		    }
		
			if( ! _isUpdate) 
			{
				var connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand()) 
				{
				    try
				    {
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						// The INSERT and last_insert_rowid() run as one command on the shared
						// connection, so ExecuteScalar returns the new row's key.
						command.CommandText = "INSERT INTO [mini_historia_response] ([date_response],[id_minihistoria],[response]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
					    // Each parameter is bound to DBNull when the field's null flag is set,
					    // otherwise to the backing field value.
					    command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Date_response) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _date_response });
			            command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Id_minihistoria) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_minihistoria });
			            command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Response) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _response });

						object obj = command.ExecuteScalar();
						// The cast requires the scalar to be a boxed Int64; the key, old key and
						// flags are updated only after the insert returns.
						_id = (Int64) obj;
             			_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Mini_historia_response.ConcurrencyOptions.Ignore)
						{
						    _concurrencyArray = GetSerializedObject(this);
						}
				    }
				    catch(Exception ex)
				    {
			         // Errors whose message contains "is full" go to
			         // SqliteDatabase.HandleDiskFullException instead of being rethrown here; the
			         // object stays dirty because the state updates come after the insert.
			         if(ex.Message.Contains("is full"))
			         {
			             SqliteDatabase.HandleDiskFullException((SqliteException)ex);
			         }
			         else
			         {
			             throw new Exception("SQL: " + command.CommandText, ex);
			         }
				    }
				}
			} 
			else 
			{
				var connection = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand()) 
				{
					command.Connection = connection;
			        command.CommandType = CommandType.Text;
			        // The WHERE clause uses @val4, bound below to _oldPrimaryKeyValue, the key as
			        // last loaded or saved.
			        command.CommandText = "UPDATE [mini_historia_response] SET [date_response]=@val1,[id_minihistoria]=@val2,[response]=@val3 WHERE id=@val4";
					command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Date_response) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _date_response });
			        command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Id_minihistoria) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_minihistoria });
			        command.Parameters.Add(IsNull(DAO.Mini_historia_response.Fields.Response) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _response });
					command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue); //PK Value

					// With concurrency enabled, the row is reread and compared before writing; any
					// difference throws OutOfSyncException and nothing is written. This check sits
					// outside the try, so that exception is not wrapped.
					if(_concurrency != DAO.Mini_historia_response.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
					    throw new DAO.OutOfSyncException("mini_historia_response: Row is out of sync with database! Changes not written to database!");
					}
					try 
					{
						command.ExecuteNonQuery();
             			// Realigns the old key and takes a fresh snapshot so the next UPDATE
             			// compares against what was just written.
             			_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Mini_historia_response.ConcurrencyOptions.Ignore)
						{
						    _concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex) 
					{
			             if(ex.Message.Contains("is full"))
			             {
			                 SqliteDatabase.HandleDiskFullException((SqliteException)ex);
			             }
			             else
			             {
						    throw new Exception("SQL: " + command.CommandText, ex);
			             }
					}
				}
			} //end if		
		}
		#endregion Save
		#endregion Database Methods

		#region Static Methods
		#region GetAll	
		/// <summary>
		/// No arguments are passed, so the SQL runs unchanged.
		/// </summary>
		internal static DataTable GetAll( )
		{
			return GetBySqlStatement("SELECT * FROM [mini_historia_response]", new object[0]);
		}
		#endregion GetAll

		#region GetBySqlStatement
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			Dictionary<string, string> paramValues = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
			    if (param is String)
			    {
				    // The quoted form is replaced first, so quotes written around a string
				    // placeholder disappear; the bare form is replaced next.
				    sql = sql.Replace("'{" + i + "}'", "@val" + j);
				    sql = sql.Replace("{" + i + "}", "@val" + j);
			        paramValues.Add("@val" + j, (string)param);
			        j++;
			    }
			    else
			    {
				    sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
			    }
			    i++;
			}
            // Static, so there is no instance connection string; it is read from
            // Universal.GetConnectionString directly.
            var connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
		    using (SqliteCommand command = new SqliteCommand())
		    {
			    command.Connection = connection;
			    command.CommandType = CommandType.Text;
			    command.CommandText = sql;
				
			    foreach (KeyValuePair<string, string> kvp in paramValues)
		        {
		            command.Parameters.AddWithValue(kvp.Key, kvp.Value);
		        }

			    try 
			    {
				    using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
				    {
					    using (DataSet dataSet = new DataSet())
					    {
						    dataAdapter.SelectCommand = command;
						    dataAdapter.Fill(dataSet);
						    // Returns the first result table, or null when the statement produced
						    // none.
						    if (dataSet.Tables.Count > 0)
						    {
							    return dataSet.Tables[0];
						    }
						    return null; 
					    }
				    }
			    }
			    catch (Exception ex) 
			    {
				    throw new Exception("SQL: " + command.CommandText, ex);
			    }
		    }
		}
		#endregion GetBySqlStatement
		#endregion Static Methods

		#region Utility Methods
		/// <summary>
		/// Concatenates the four values as raw bytes in a fixed order: 8 for Id, 8 for
		/// Id_minihistoria, 4 for Date_response and 8 for Response, 28 bytes in all. Null flags are
		/// not part of the bytes, so only stored values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Mini_historia_response cls)
		{
			byte[] id;
			byte[] id_minihistoria;
			byte[] date_response;
			byte[] response;
			
			
			id = ObjectToByteArray(cls.Id);
			id_minihistoria = ObjectToByteArray(cls.Id_minihistoria);
			date_response = ObjectToByteArray(cls.Date_response);
			response = ObjectToByteArray(cls.Response);
			
			byte[] retVal = new byte[id.Length + id_minihistoria.Length + date_response.Length + response.Length];
            Array.Copy(id, 0, retVal, 0, id.Length);
            Array.Copy(id_minihistoria, 0, retVal, 0 + id.Length, id_minihistoria.Length);
            Array.Copy(date_response, 0, retVal, 0 + id.Length + id_minihistoria.Length, date_response.Length);
            Array.Copy(response, 0, retVal, 0 + id.Length + id_minihistoria.Length + date_response.Length, response.Length);
			
			return retVal;
		}

		/// <summary>
		/// Builds a DAO.Mini_historia_response for the current Id, serializes it the same way, and
		/// compares it byte by byte with _concurrencyArray; a length mismatch or any differing byte
		/// returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
		    DAO.Mini_historia_response tbl = new DAO.Mini_historia_response(Id);
		    byte[] serverArray = _concurrencyArray;
		    byte[] clientArray = GetSerializedObject(tbl);
		    if (serverArray.Length != clientArray.Length)
		    {
		        return false;
		    }
		    for (int i = 0; i < serverArray.Length; i++)
		    {
		        if (serverArray[i] != clientArray[i])
		        {
		            return false;
		        }
		    }
		    return true;
		}

		/// <summary>
		/// Values arrive boxed: long and float use BitConverter's fixed-width encoding, null gives
		/// an empty array, and any other type falls back to the UTF-8 bytes of its ToString text.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];

            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
		#endregion Utility Methods

	}
}
