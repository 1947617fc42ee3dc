/*
 * Maps one row of the cocina_ingrediente_tienda SQLite table (id, id_ingrediente, id_savegame,
 * stock) onto an object that keeps its own dirty flag and a per-field null map. A constructor
 * either leaves the object empty for a later INSERT, loads a row by id through Get, or copies a
 * DataRow through Fill. Every setter marks the object dirty, so each loading path clears the flag
 * at its end. Save then INSERTs or UPDATEs on the shared connection from DAO.SingletonConnection.
 * When a concurrency option other than Ignore is chosen, a byte snapshot of the four values is
 * kept after each load or save, and an UPDATE is refused if the database row no longer matches
 * that snapshot.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DAOData
{
	/// <summary>
	/// Abstract base meant to be derived from; the static helpers are internal and build no
	/// instance. Column names come from _internalNameDictionary, and the SQL text in Get, Delete
	/// and Save names the same table and columns.
	/// </summary>
	[Serializable()]
	public abstract class Cocina_ingrediente_tienda
	{
		protected const string LayerGenTableName = "cocina_ingrediente_tienda";
		protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_tienda]";
		private const string LayerGenFieldNames = "[id_ingrediente],[id_savegame],[stock]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";
		private long _id;
		private long _id_ingrediente;
		private long _stock;
		private long _id_savegame;
		/// <summary>
		/// Set by every property setter and by SetNull; Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;
		 private readonly String ConnectionString = Universal.GetConnectionString();
		private readonly String _connectionString;
		/// <summary>
		/// False means Save runs an INSERT and true means an UPDATE. Constructors that load a row
		/// set it to true, a successful INSERT sets it to true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a load that did not fetch every column. Save then throws ReadOnlyException
		/// unless forceSave is passed, so columns that were never read are not overwritten.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// 32-byte snapshot from GetSerializedObject, taken after each load or save only when
		/// _concurrency is not Ignore; IsDataEqual compares the current database row against it.
		/// </summary>
		private Byte[] _concurrencyArray;
		private readonly DAO.Cocina_ingrediente_tienda.ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the field is treated as NULL, and Save sends DBNull for it. All entries start
		/// as true, so a new object inserts NULLs for any column whose setter was never called.
		/// </summary>
		private readonly Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean> _nullDictionary;
		private readonly Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String> _internalNameDictionary;
		/// <summary>
		/// Key of the row as it was last loaded or saved. The UPDATE's WHERE clause uses this value
		/// instead of _id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		/// <summary>
		/// Builds an empty object for insertion: nothing is read from the database and _isUpdate
		/// stays false, so the first Save with dirty data runs an INSERT.
		/// </summary>
		protected Cocina_ingrediente_tienda()
		{
			_concurrency = DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
			_oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Loads all columns of the row with this id through Get(id, null); Get throws if no such
        /// row exists.
        /// </summary>
        protected Cocina_ingrediente_tienda(long id)
		{
			_concurrency = DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
				Get(id);
					
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Loads only the listed fields, plus id, which Get always selects. A non-empty list marks
        /// the object read-only. A null or empty list loads every column, the same as the id-only
        /// constructor.
        /// </summary>
        protected Cocina_ingrediente_tienda(long id, List<DAO.Cocina_ingrediente_tienda.Fields> fields)
		{
			_concurrency = DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
				// Get resets _isDirty after the setters it calls, so the object starts clean even
				// though _isReadOnly may be true.
				Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
        //Mostly used inside DAO code to pull back multiple records
		protected Cocina_ingrediente_tienda(DataRow dr)
		{
			// Builds the object from a row that is already fetched, such as one row of the
			// DataTable from GetAll, without another query.
			_concurrency = DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
			// Use item array and bypass internal DB call
			Fill(dr);
			
			// We don't need to save this row
			_isDirty = false;
			
			// Runs after Fill so the key used by a later UPDATE is the id read from the row.
			_oldPrimaryKeyValue = _id;
		}
		
		#region concurrency constructors
		
        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode; the snapshot
        /// is first taken when Save inserts the row.
        /// </summary>
        protected Cocina_ingrediente_tienda(DAO.Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Loads the full row by id with the given concurrency mode; when that mode is not Ignore,
        /// Get stores the snapshot that a later Save checks.
        /// </summary>
        protected Cocina_ingrediente_tienda(long id, DAO.Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
				Get(id);
					
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Partial-field load with a concurrency mode. The mode does not change the read-only rule,
        /// so a non-empty field list still needs Save(true).
        /// </summary>
        protected Cocina_ingrediente_tienda(long id, List<DAO.Cocina_ingrediente_tienda.Fields> fields, DAO.Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
				Get(id, fields);
			_oldPrimaryKeyValue = _id;		
		}
		
		//Mostly used inside DAO code to pull back multiple records
		protected Cocina_ingrediente_tienda(DataRow dr, DAO.Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
		{
			// DataRow load with a concurrency mode. Fill takes the snapshot at its end, before
			// _isDirty is cleared, so the snapshot holds exactly the values copied from the row.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, Boolean>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, true},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, true}
	        };
		
			_internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_tienda.Fields, String>()
	        {
				{DAO.Cocina_ingrediente_tienda.Fields.Id, DAO.Cocina_ingrediente_tienda.LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente, "id_ingrediente"},
				{DAO.Cocina_ingrediente_tienda.Fields.Stock, "stock"},
				{DAO.Cocina_ingrediente_tienda.Fields.Id_savegame, "id_savegame"}
	        };
		
			// Use item array and bypass internal DB call
			Fill(dr);
			
			// We don't need to save this row
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#endregion
		
		/// <summary>
		/// The setter is protected, so outside code can't change the key. Any change is still
		/// written to _isDirty, and an UPDATE keeps locating the row by _oldPrimaryKeyValue.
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
		
		public virtual long Id_ingrediente
		{
			get
			{
				return _id_ingrediente;
			}
			// Setting a value, even the current one, marks the object dirty and clears the field's
			// null flag. To write NULL, call SetNull after any assignment.
			set
			{
				_id_ingrediente = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
			}
		}
		
		public virtual long Stock
		{
			get
			{
				return _stock;
			}
			set
			{
				_stock = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
			}
		}
		
		public virtual long Id_savegame
		{
			get
			{
				return _id_savegame;
			}
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
			}
		}
		
		/// <summary>
		/// Copies each of the four columns from the row: DBNull marks the field null, and any other
		/// value goes through the property setter. A column missing from the row's table marks the
		/// field null and also makes the object read-only.
		/// </summary>
		protected void Fill(DataRow dr)
		{

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id]] == System.DBNull.Value)
					SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id);
				else
				{
					// Unboxing to Int64 needs the cell to hold a boxed long exactly; a cell of
					// another numeric type throws InvalidCastException here.
					Id = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id]];
					UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id);
				}
			}
			else
			{
				// A missing column means the row came from a narrower SELECT, so saving the object
				// would write NULL over data that was never read.
				_isReadOnly = true;
				SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente]] == System.DBNull.Value)
					SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
				else
				{
					Id_ingrediente = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente]];
					UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Stock], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Stock]] == System.DBNull.Value)
					SetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
				else
				{
					Stock = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Stock]];
					UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_savegame]] == System.DBNull.Value)
					SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
				else
				{
					Id_savegame = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_savegame]];
					UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
			}
			
			// Runs only after all four fields are set, so the snapshot matches what the row held.
			if (_concurrency != DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Linear scan of the reader's column names with exact string equality; Get uses it to tell
		/// which columns a partial SELECT returned.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i ++)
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
		/// Runs a SELECT by id on the shared connection and copies the result through the setters,
		/// marking fields not selected, or stored as NULL, as null. Any failure, including the
		/// RowNotFoundException thrown inside the try, is rethrown as a plain Exception whose
		/// message is the SQL text and whose InnerException is the original.
		/// </summary>
		protected void Get(long id, List<DAO.Cocina_ingrediente_tienda.Fields> fields)
		{
			// Build list of fields to select
			string colsNames = "[id],";

			// A null or empty list selects "*". Otherwise the list keeps its leading "[id]," and
			// adds each field's column name, so [Stock] gives "[id],[stock]".
			if (fields == null || fields.Count == 0)
				colsNames = "*";
			else
			{		
				foreach (DAO.Cocina_ingrediente_tienda.Fields field in fields)
					colsNames += "[" + _internalNameDictionary[field] + "],";
				colsNames = colsNames.TrimEnd(new char[] { ',' });
			}
			// The id is a long, so its decimal text is placed directly in the statement; colsNames
			// comes only from _internalNameDictionary values.
			string SQL = "SELECT " + colsNames + " FROM [cocina_ingrediente_tienda] WHERE id=" + id;
	        SqliteConnection conn = (SqliteConnection) DAO.SingletonConnection.getConnection(_connectionString);
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
		        cmd.CommandType = CommandType.Text;
		        cmd.CommandText = SQL;
		        cmd.Connection = conn;

			    try
			    {
		            using (SqliteDataReader reader = cmd.ExecuteReader())
		            {
						// An empty result throws before any field changes, so the object keeps its
						// default values.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("cocina_ingrediente_tienda: Could not find row with id of " + id.ToString());
						while (reader.Read())
						{
							// The primary key is read without a null check, so every SELECT built
							// above must include the id column.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id);
							
							if (HasField("id_ingrediente", reader) && !reader.IsDBNull(reader.GetOrdinal("id_ingrediente")))
							{
								Id_ingrediente = (long)reader["id_ingrediente"];
								UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
							}
							else
								SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente);
							if (HasField("stock", reader) && !reader.IsDBNull(reader.GetOrdinal("stock")))
							{
								Stock = (long)reader["stock"];
								UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
							}
							else
								SetNull(DAO.Cocina_ingrediente_tienda.Fields.Stock);
							if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								Id_savegame = (long)reader["id_savegame"];
								UnsetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
							}
							else
								SetNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame);
						}
						
						// The setters above set the flag, so clearing it here makes a freshly
						// loaded object need no save.
						_isDirty = false;
						if (_concurrency != DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
			    }
			    catch (Exception exc)
			    {
		            throw new Exception("SQL: " + cmd.CommandText, exc);
		        }
			}
		}
		
        private void Get(long id)
		{
			Get(id, null);
		}
				
		/// <summary>
		/// Unlike SetNull, this leaves _isDirty alone; the setters that call it already set the
		/// flag.
		/// </summary>
		private void UnsetNull(DAO.Cocina_ingrediente_tienda.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Public, so callers can write NULL to a column. The flag is cleared again if that field's
		/// setter is called afterwards.
		/// </summary>
		public void SetNull(DAO.Cocina_ingrediente_tienda.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Throws KeyNotFoundException only for an enum value missing from the dictionary; all four
		/// fields are added in every constructor.
		/// </summary>
		public Boolean IsNull(DAO.Cocina_ingrediente_tienda.Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Marks the three data fields as null but leaves _id and the stored values untouched.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente] = true;
			_nullDictionary[DAO.Cocina_ingrediente_tienda.Fields.Stock] = true;
			_nullDictionary[DAO.Cocina_ingrediente_tienda.Fields.Id_savegame] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes by the current _id rather than _oldPrimaryKeyValue. Afterwards _isUpdate is
		/// false and _isDirty is false, so Save does nothing until a setter is called, and then it
		/// INSERTs a new row.
		/// </summary>
		public void Delete()
		{
			string SQL = "DELETE FROM [cocina_ingrediente_tienda] WHERE [id]=" + _id;
			SqliteConnection conn = (SqliteConnection) DAO.SingletonConnection.getConnection(_connectionString);
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
		        cmd.Connection = conn;
		        cmd.CommandType = CommandType.Text;
		        cmd.CommandText = SQL;
				try
				{
					cmd.ExecuteNonQuery();
				}
	            catch (Exception exc)
	            {
	                throw new Exception("SQL: " + cmd.CommandText, exc);
	            }
			}
			ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
		}
		
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Does nothing on a clean object. On a read-only object it throws unless forceSave is
		/// true; a forced save writes NULL to every column that the partial load did not select.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return;
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("cocina_ingrediente_tienda is in a read-only state because only partial fields have been loaded!");
			

			if (!_isUpdate)
			{
				using (SqliteCommand cmd = new SqliteCommand())
		        {
			    	SqliteConnection conn = (SqliteConnection) DAO.SingletonConnection.getConnection(_connectionString);
					try
					{
				        cmd.Connection = conn;
				        cmd.CommandType = CommandType.Text;
		                // Both statements run in one ExecuteScalar call, so the result is the
		                // rowid that SQLite gave the new row, and that value becomes _id.
		                cmd.CommandText = "INSERT INTO [cocina_ingrediente_tienda] ([id_ingrediente],[id_savegame],[stock]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_ingrediente});
						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_savegame});
						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Stock) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _stock});
		                object result = cmd.ExecuteScalar();
						// The flags change only after ExecuteScalar succeeds, so a failed insert
						// leaves the object dirty and still in insert mode.
						_id = (Int64)((Int64)result);
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
		            catch (Exception exc)
		            {
						// A message containing "is full" is passed to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown. The
						// flags were not reset, so the object stays dirty for a later Save.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
							throw new Exception("SQL: " + cmd.CommandText, exc);
		            }
				}
		    }
			else
			{
			    // The command is disposed in the finally block below instead of a using block,
			    // which covers both the concurrency throw and the inner catch.
			    SqliteConnection conn = (SqliteConnection) DAO.SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try
				{
			        cmd.Connection = conn;
			        cmd.CommandType = CommandType.Text;
	                cmd.CommandText = "UPDATE [cocina_ingrediente_tienda] SET [id_ingrediente]=@val1,[id_savegame]=@val2,[stock]=@val3 WHERE id=@val4";
					cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Id_ingrediente) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_ingrediente});
					cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_savegame});
					cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_tienda.Fields.Stock) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _stock});
					
					// The WHERE key is the value from the last load or save, so the UPDATE still
					// finds the row after a change to Id.
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
	
					// Checked after the parameters are built but before anything is written. When
					// the database row differs from the snapshot, OutOfSyncException leaves both
					// the row and this object unchanged.
					if ((_concurrency != DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore) && !IsDataEqual())
						throw new DAO.OutOfSyncException("cocina_ingrediente_tienda: Row is out of sync with database! Changes not written to database!");
					
					try
					{
			            cmd.ExecuteNonQuery();
						// After a successful write the current id becomes the key for the next
						// UPDATE, and the snapshot is refreshed so the next concurrency check
						// compares against these values.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
		            catch (Exception exc)
		            {
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
		                	throw new Exception("SQL: " + cmd.CommandText, exc);
		            }
				}
				finally
				{
					if (cmd != null) cmd.Dispose();
				}
			}
		}
		
		#region Static Methods
		
		/// <summary>
		/// Returns every row of the table, with all columns, as a DataTable. Each row can be passed
		/// to the DataRow constructor.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_tienda]");
		}
		
		#endregion

		
		#region DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int colParam = 0;
			int valCounter = 1;
			//Assign all sqlParams to parameters
			Dictionary<string, string> paramArray = new Dictionary<string,string>();
			foreach (object colValue in sqlParams)
			{
				if (colValue is String)
				{
					// The quoted form is replaced first so that '{0}' loses its quotes and becomes
					// a bare parameter; the second Replace catches an unquoted {0}.
					sql = sql.Replace("'{" + colParam.ToString() + "}'", "@val" + valCounter.ToString());
					sql = sql.Replace("{" + colParam.ToString() + "}", "@val" + valCounter.ToString());
					paramArray.Add("@val" + valCounter.ToString(), (string)colValue);
					valCounter++;
				}
				else
					sql = sql.Replace("{" + colParam.ToString() + "}", Convert.ToString(colValue, System.Globalization.CultureInfo.InvariantCulture));
				// colParam follows the argument's position, while valCounter counts only string
				// arguments, so @val numbers can differ from placeholder numbers.
				colParam++;
			}
 
			// Static, so it reads the connection string again instead of using an instance's copy.
			SqliteConnection conn = (SqliteConnection) DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
	        using (SqliteCommand cmd = new SqliteCommand())
	        {
		        cmd.Connection = conn;
		        cmd.CommandType = CommandType.Text;
		        cmd.CommandText = sql;
				foreach (var param in paramArray)
					cmd.Parameters.AddWithValue(param.Key, param.Value);
			    try
			    {
		            using (SqliteDataAdapter reader = new SqliteDataAdapter())
		            {
						using (DataSet dataSet = new DataSet())
						{
							reader.SelectCommand = cmd;
		                	reader.Fill(dataSet);
		                	// Returns the first table the adapter filled. If Fill produced no
		                	// table, the method falls through to return null, so callers must
		                	// check for null.
		                	if (dataSet.Tables.Count > 0)
							return dataSet.Tables[0];
						}
						
					}
			    }
			    catch (Exception exc)
			    {
		            throw new Exception("SQL: " + cmd.CommandText, exc);
		        }
			}
			return null;
		}
		
		#endregion
		
		/// <summary>
		/// Joins the four longs in the order Id, Id_ingrediente, Stock, Id_savegame, each as its 8
		/// BitConverter bytes, giving 32 bytes. The null flags are not included, so a null field
		/// and a field holding zero give the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_ingrediente_tienda cls)
		{
			var Id_bytes = ObjectToByteArray(cls.Id);
			var Id_ingrediente_bytes = ObjectToByteArray(cls.Id_ingrediente);
			var Stock_bytes = ObjectToByteArray(cls.Stock);
			var Id_savegame_bytes = ObjectToByteArray(cls.Id_savegame);
			// The offsets are running totals of the earlier lengths: 0, 8, 16 and 24 for four
			// 8-byte values.
			byte[] result = new byte[Id_bytes.Length + Id_ingrediente_bytes.Length + Stock_bytes.Length + Id_savegame_bytes.Length];
			Array.Copy(Id_bytes, 0, result, 0, Id_bytes.Length);
			Array.Copy(Id_ingrediente_bytes, 0, result, 0 + Id_bytes.Length, Id_ingrediente_bytes.Length);
			Array.Copy(Stock_bytes, 0, result, 0 + Id_bytes.Length + Id_ingrediente_bytes.Length, Stock_bytes.Length);
			Array.Copy(Id_savegame_bytes, 0, result, 0 + Id_bytes.Length + Id_ingrediente_bytes.Length + Stock_bytes.Length, Id_savegame_bytes.Length);
			return result;
		}

		/// <summary>
		/// Builds a DAO.Cocina_ingrediente_tienda for this Id and compares its serialized bytes one
		/// by one with _concurrencyArray. Any byte that differs means a column changed since the
		/// last load or save.
		/// </summary>
		protected bool IsDataEqual()
		{
			var currentClassValuesInDb = new DAO.Cocina_ingrediente_tienda(this.Id);
			var array1 = _concurrencyArray;
			var array2 = GetSerializedObject(currentClassValuesInDb);
			// Both arrays come from GetSerializedObject on four longs, so their lengths match and
			// the byte loop decides the result.
			if (array1.Length != array2.Length) return false;
			for (int i = 0; i < array1.Length; i++)
			{
				if (array1[i] != array2[i]) return false;
			}
			return true;
		}
		
		//Coverts an object to byte[]
		private byte[] ObjectToByteArray(Object obj)
		{
		    // Every caller passes a boxed long, which is never null and always takes the
		    // BitConverter branch.
		    if(obj == null)
		        return new byte[0];

		    if (obj is long)
		        return BitConverter.GetBytes((long)obj);
		    // Fallback for other types: their invariant-culture text as UTF-8 bytes.
		    return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
		}
	}
}
