/*
 * Maps rows of the SQLite table food_owned, with an integer key id and the columns id_savegame,
 * id_food and quantity, onto an abstract object that subclasses expose. A constructor either
 * starts a new unsaved object or loads one through Get (by key) or Fill (from a DataRow). Both
 * loading paths record a null flag per column and clear the dirty flag. When a concurrency option
 * other than Ignore is chosen, they also take a byte snapshot of the values. Property setters mark
 * the object dirty; Save then inserts or updates depending on _isUpdate, and Delete removes the
 * row. Static GetAll and GetBySqlStatement return query results as a DataTable.
 */
namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using System.Data;
		
	
	/// <summary>
	/// Subclasses supply the public API; this base holds the column values, a null flag per column,
	/// and the dirty, update and read-only flags that decide what Save does.
	/// </summary>
	[System.Serializable]
	public abstract class Food_owned
	{
		#region Member Variables
		protected const string LayerGenTableName = "food_owned";
		protected const string LayerGenTableNameDelimited = "[food_owned]";
		private const string LayerGenFieldNames = "[id_food],[id_savegame],[quantity]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";
		
		private long _id;
		private long _id_savegame;
		private long _id_food;
		private long _quantity;
		
		/// <summary>
		/// Gates Save: when false, Save returns at once, even with forceSave.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Picks UPDATE (true, the row was loaded or already inserted) over INSERT (false).
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set after a partial load or a DataRow missing a column; Save then throws unless
		/// forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the four values from GetSerializedObject, taken after a load or save when
		/// concurrency is not Ignore; IsDataEqual compares it with a fresh read.
		/// </summary>
		private byte[] _concurrencyArray;

		private readonly DAO.Food_owned.ConcurrencyOptions _concurrency;

		#endregion

		/// <summary>
		/// True means the column is written as NULL; every field starts true, so a field never set
		/// is inserted as NULL.
		/// </summary>
		private readonly Dictionary<DAO.Food_owned.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name, used both to read DataRow columns and to build the
		/// SELECT list in Get.
		/// </summary>
		private readonly Dictionary<DAO.Food_owned.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when loaded or last saved; UPDATE matches on it, so the WHERE clause
		/// targets the stored row even if Id changed in memory.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Creates an unsaved object: _isUpdate is false, so the first Save with changes inserts a
		/// new row.
		/// </summary>
		protected Food_owned()
		{	
			this._concurrency = DAO.Food_owned.ConcurrencyOptions.Ignore;
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			// ConnectionString is an instance field with an initializer, which runs before any
			// constructor body, so it already holds its value here.
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			// For a new object _id is still 0 here; Save replaces both with the inserted row id.
			_oldPrimaryKeyValue = this._id;
			
		}

		/// <summary>
		/// Loads the whole row with this key; Get throws when the query fails or finds no row.
		/// </summary>
		protected Food_owned( long id )
		{
			this._concurrency = DAO.Food_owned.ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			// Get assigns through the setters, which mark the object dirty, and clears _isDirty
			// again after each row.
			Get( id );

			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Loads only the listed fields plus id; a non-empty list makes the object read-only,
		/// because unloaded columns stay flagged NULL and an UPDATE would otherwise write NULL into
		/// them.
		/// </summary>
		protected Food_owned( long id, List<DAO.Food_owned.Fields> fields )
		{
			this._concurrency = DAO.Food_owned.ConcurrencyOptions.Ignore;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = ( fields != null && fields.Count > 0 );
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			Get( id, fields );

			_oldPrimaryKeyValue = this._id;
		}
		
		
		/// <summary>
		/// Builds the object from an already fetched DataRow, such as one from GetBySqlStatement.
		/// </summary>
		protected Food_owned( System.Data.DataRow dr )
		{	
			this._concurrency = DAO.Food_owned.ConcurrencyOptions.Ignore;
			this._isUpdate = true;	
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 
			// Fill goes through the setters and SetNull, both of which set _isDirty, so it is
			// cleared right after.
			Fill( dr );
			this._isDirty = false;
			
			_oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// The remaining constructors match the ones above but take the concurrency option; any
		/// value other than Ignore makes loads and saves keep a snapshot and makes Save check it
		/// before an UPDATE.
		/// </summary>
		protected Food_owned( DAO.Food_owned.ConcurrencyOptions concurrency )
		{	
			this._concurrency = concurrency;
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			_oldPrimaryKeyValue = this._id;
		}

		protected Food_owned( long id, DAO.Food_owned.ConcurrencyOptions concurrency )
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			Get( id );

			_oldPrimaryKeyValue = this._id;
		}
		
		protected Food_owned( long id, List<DAO.Food_owned.Fields> fields, DAO.Food_owned.ConcurrencyOptions concurrency )
		{
			this._concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = ( fields != null && fields.Count > 0 );
			this._connectionString = ConnectionString;

			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 

			Get( id, fields );

			_oldPrimaryKeyValue = this._id;
		}
		
		
		protected Food_owned( System.Data.DataRow dr, DAO.Food_owned.ConcurrencyOptions concurrency )
		{	
			this._concurrency = concurrency;
			this._isUpdate = true;	
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			 _nullDictionary = new Dictionary <DAO.Food_owned.Fields, bool>()
			  {
			    { DAO.Food_owned.Fields.Id, true}    ,
			    { DAO.Food_owned.Fields.Id_savegame, true}    ,
			    { DAO.Food_owned.Fields.Id_food, true}    ,
			    { DAO.Food_owned.Fields.Quantity, true}    
			  };	 
			 
			 _internalNameDictionary = new Dictionary <DAO.Food_owned.Fields, string>()
			  {
			    { DAO.Food_owned.Fields.Id, LayerGenPrimaryKey}    ,
			    { DAO.Food_owned.Fields.Id_savegame, "id_savegame"}    ,
			    { DAO.Food_owned.Fields.Id_food, "id_food"}    ,
			    { DAO.Food_owned.Fields.Quantity, "quantity"}    
			  };	 
			 
			Fill( dr );
			this._isDirty = false;
			
			_oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Read once per instance from Universal.GetConnectionString and copied to
		/// _connectionString by every constructor.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		#region Properties



		/// <summary>
		/// The setter is protected; Save assigns _id directly after an insert instead.
		/// </summary>
		public virtual long Id { 
									get {return this._id;}
									protected  set {this._id = value; this._isDirty = true;}
								}		

		public virtual long Id_savegame { 
									get {return this._id_savegame;}
									// Setting a column clears its null flag, so the value is
									// written instead of NULL, and marks the object dirty.
									set {this._id_savegame = value; this._isDirty = true; UnsetNull( DAO.Food_owned.Fields.Id_savegame );}
								}		

		public virtual long Id_food { 
									get {return this._id_food;}
									set {this._id_food = value; this._isDirty = true; UnsetNull( DAO.Food_owned.Fields.Id_food );}
								}		

		public virtual long Quantity { 
									get {return this._quantity;}
									set {this._quantity = value; this._isDirty = true; UnsetNull( DAO.Food_owned.Fields.Quantity );}
								}		


		#endregion


		#region Methods


		/// <summary>
		/// Copies each column present in the row into its property and null flag. A column absent
		/// from the row's table flags that field NULL and sets the object read-only, so a Save
		/// without forceSave cannot write an incomplete row back.
		/// </summary>
		protected void Fill( System.Data.DataRow dr )
		{

			
				if( HasField( _internalNameDictionary[ DAO.Food_owned.Fields.Id ], dr ) )
				{
					if( dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id ] ] == System.DBNull.Value )
					{
						SetNull( DAO.Food_owned.Fields.Id );
					}
					else
					{
						// The cast unboxes, so the cell must hold a long; any other boxed type
						// throws InvalidCastException.
						Id = (long) dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id ] ];
						UnsetNull( DAO.Food_owned.Fields.Id );
					}
				}
				else
				{
					this._isReadOnly = true;
					SetNull( DAO.Food_owned.Fields.Id );
				}				
			
				if( HasField( _internalNameDictionary[ DAO.Food_owned.Fields.Id_savegame ], dr ) )
				{
					if( dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id_savegame ] ] == System.DBNull.Value )
					{
						SetNull( DAO.Food_owned.Fields.Id_savegame );
					}
					else
					{
						Id_savegame = (long) dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id_savegame ] ];
						UnsetNull( DAO.Food_owned.Fields.Id_savegame );
					}
				}
				else
				{
					this._isReadOnly = true;
					SetNull( DAO.Food_owned.Fields.Id_savegame );
				}				
			
				if( HasField( _internalNameDictionary[ DAO.Food_owned.Fields.Id_food ], dr ) )
				{
					if( dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id_food ] ] == System.DBNull.Value )
					{
						SetNull( DAO.Food_owned.Fields.Id_food );
					}
					else
					{
						Id_food = (long) dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Id_food ] ];
						UnsetNull( DAO.Food_owned.Fields.Id_food );
					}
				}
				else
				{
					this._isReadOnly = true;
					SetNull( DAO.Food_owned.Fields.Id_food );
				}				
			
				if( HasField( _internalNameDictionary[ DAO.Food_owned.Fields.Quantity ], dr ) )
				{
					if( dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Quantity ] ] == System.DBNull.Value )
					{
						SetNull( DAO.Food_owned.Fields.Quantity );
					}
					else
					{
						Quantity = (long) dr[ _internalNameDictionary[ DAO.Food_owned.Fields.Quantity ] ];
						UnsetNull( DAO.Food_owned.Fields.Quantity );
					}
				}
				else
				{
					this._isReadOnly = true;
					SetNull( DAO.Food_owned.Fields.Quantity );
				}				
			
			// Snapshot taken after every field is filled, so it matches what was read.
			if( this._concurrency != DAO.Food_owned.ConcurrencyOptions.Ignore )
			{
				_concurrencyArray = GetSerializedObject( this );
			}
		}

		// The purpose of this method is to identify if a value was provided for a specific field
		// If the field did not exist, then it's safe to conclude that the DataReader was created either by a 
		// LimitedLoad that did not select all of the values, or it was create by a user-driven SQL Statement
		protected bool HasField( string fieldName, SqliteDataReader reader )
		{
			// Linear search comparing column names with ==, which is case-sensitive.
			for( int looper = 0; looper < reader.FieldCount; looper ++ )
			{
				if( reader.GetName( looper ) == fieldName )
				{
					return true;
				}
			}
			
			return false;	
		}
		
		protected bool HasField( string fieldName, System.Data.DataRow row )
		{
			// Checks the table's schema, not the cell, so a present column holding DBNull still
			// counts as provided.
			return row.Table.Columns.Contains( fieldName );
		}

		/// <summary>
		/// Example: fields [Quantity] with id 7 gives "SELECT [id],[quantity] FROM [food_owned]
		/// WHERE id=7"; a null or empty list gives "SELECT *".
		/// </summary>
		protected void Get( long id, List<DAO.Food_owned.Fields> fields )
		{
			// [id] is always selected because the row loop below reads the key unconditionally.
			string tempSql = "[id],";
			
			if( fields == null || fields.Count == 0 )
			{
				tempSql = "*";
			}
			else
			{
				foreach( DAO.Food_owned.Fields field in fields )
				{
					tempSql += "[" + _internalNameDictionary[ field ] + "],";
				}
				
				
				// Drops the trailing comma left by the loop.
				tempSql = tempSql.TrimEnd( new char[]{','} );
			}
						
			string sql = "SELECT "+ tempSql + " FROM [food_owned] WHERE id=" + id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) 
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try 
				{
					using (SqliteDataReader reader = cmd.ExecuteReader()) 
					{
						// This throw sits inside the try, so callers receive the wrapping
						// Exception with RowNotFoundException as its inner exception.
						if( !reader.HasRows )
						{
							throw new DAO.RowNotFoundException( "food_owned: Could not find row with id of " + id );
						}
						// If several rows came back, each would overwrite the properties and the
						// last one's values would remain.
						while (reader.Read()) 
						{
		 				 				Id = (long) reader[ LayerGenPrimaryKey ];		
		 				UnsetNull( DAO.Food_owned.Fields.Id );
		 				
		 				
						// A column left out of a partial SELECT is flagged NULL just like a stored
						// NULL; GetOrdinal is only reached when the column exists.
						if( !HasField( "id_savegame", reader ) || reader.IsDBNull(reader.GetOrdinal("id_savegame") ))
						{
							SetNull( DAO.Food_owned.Fields.Id_savegame );
						}
						else
						{
							Id_savegame = (long) reader["id_savegame"];
							UnsetNull( DAO.Food_owned.Fields.Id_savegame );
						}

						if( !HasField( "id_food", reader ) || reader.IsDBNull(reader.GetOrdinal("id_food") ))
						{
							SetNull( DAO.Food_owned.Fields.Id_food );
						}
						else
						{
							Id_food = (long) reader["id_food"];
							UnsetNull( DAO.Food_owned.Fields.Id_food );
						}

						if( !HasField( "quantity", reader ) || reader.IsDBNull(reader.GetOrdinal("quantity") ))
						{
							SetNull( DAO.Food_owned.Fields.Quantity );
						}
						else
						{
							Quantity = (long) reader["quantity"];
							UnsetNull( DAO.Food_owned.Fields.Quantity );
						}
						// Cleared per row because the setters above set it.
						this._isDirty = false;

						}
	
						
						if( this._concurrency != DAO.Food_owned.ConcurrencyOptions.Ignore )
						{
							_concurrencyArray = GetSerializedObject( this );
						}
						 
					}
				}
				catch( Exception exc ) 
				{
					// Every failure, including the not-found case, is rethrown with the SQL text
					// in the message and the original as InnerException.
					throw new Exception( "SQL: " + cmd.CommandText, exc );
				} 
			}
		}				
						
		private void Get( long id )
		{
			Get( id, null );
		}
		
		/// <summary>
		/// Unlike SetNull, clearing a flag does not mark the object dirty; the setters that call it
		/// set _isDirty themselves.
		/// </summary>
		private void UnsetNull( DAO.Food_owned.Fields field )
		{
			this._nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Lets callers store NULL in a column; it marks the object dirty so the next Save writes
		/// it.
		/// </summary>
		public void SetNull( DAO.Food_owned.Fields field )
		{
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}

		/// <summary>
		/// All four fields are in the dictionary from construction, so only a Fields value outside
		/// those four throws KeyNotFoundException.
		/// </summary>
		public bool IsNull( DAO.Food_owned.Fields field )
		{
			return this._nullDictionary[field];
		}		
		
		/// <summary>
		/// Flags the three data columns NULL but keeps their values and the in-memory id, which is
		/// copied to _oldPrimaryKeyValue.
		/// </summary>
		private void ResetToDefault()
		{  
			
			
			this._nullDictionary[DAO.Food_owned.Fields.Id_savegame] = true;
			
			this._nullDictionary[DAO.Food_owned.Fields.Id_food] = true;
			
			this._nullDictionary[DAO.Food_owned.Fields.Quantity] = true;
			
			this._oldPrimaryKeyValue = _id;
			
		}
		
		
		/// <summary>
		/// Deletes by the in-memory _id, then leaves the object unsaved: with _isUpdate false, a
		/// later Save with changes inserts a new row.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [food_owned] WHERE [id]=" + _id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) 
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try 
				{
					// The affected row count is not checked, so deleting a row that no longer
					// exists raises no error.
					cmd.ExecuteNonQuery();
				} 
				catch( Exception exc ) 
				{
					throw new Exception( "SQL: " + cmd.CommandText, exc );
				} 
			}
			
			this.ResetToDefault();
			
			this._isDirty = false;
			this._isUpdate = false;
		}

		public void Save()
		{
			this.Save( false );
		}
		
		/// <summary>
		/// forceSave overrides only the read-only check; an object with no changes is still
		/// skipped.
		/// </summary>
		public void Save( bool forceSave )
		{
			
			if( !this._isDirty )
			{
				// No reason to save, there are no changes
				return;
			}
			
			if( this._isReadOnly && ! forceSave )
			{
				throw new DAO.ReadOnlyException( "food_owned is in a read-only state because only partial fields have been loaded!" );
			}
			
			if( !_isUpdate )
			{ 					
						// The trailing SELECT returns the rowid of the row just inserted, which
						// ExecuteScalar reads back as the new key.
						string sql ="INSERT INTO [food_owned] ([id_food],[id_savegame],[quantity]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";		
			
						SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
						using (SqliteCommand cmd = new SqliteCommand()) 
						{
							try
							{
								cmd.Connection = conn;
								cmd.CommandType = CommandType.Text;
								cmd.CommandText = sql;
                                // Each parameter gets DBNull when its field is flagged NULL,
                                // otherwise the field value; names follow the column order of the
                                // INSERT.
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Id_food) ? new SqliteParameter("@val1", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String) {Value = _id_food});
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _id_savegame});
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Quantity) ? new SqliteParameter("@val3", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String) {Value = _quantity});    
								object insertId = cmd.ExecuteScalar();
								_id = (long)insertId;  
								
								// After the insert the new id is also the stored key, so a later
								// UPDATE matches this row.
								this._oldPrimaryKeyValue = _id;
								
								this._isUpdate = true;
								this._isDirty = false;
								if( this._concurrency != DAO.Food_owned.ConcurrencyOptions.Ignore )
								{
									_concurrencyArray = GetSerializedObject( this );
								}
							} 
		
		        			catch( Exception exc ) 
		        			{
		        				// Errors whose message contains "is full" go to
		        				// SqliteDatabase.HandleDiskFullException and are not rethrown
		        				// here; the flags above are not reached, so the object stays dirty
		        				// and in insert mode.
		        				if( exc.Message.Contains( "is full" ) )      // Database or disk may be full!
			      	 			{
			      	 		      SqliteDatabase.HandleDiskFullException( (SqliteException) exc );
			      	 			}
			      	 			else
								{
									throw new Exception( "SQL: " + cmd.CommandText, exc );
								}
		        			} 
		        		}
		        		
			}
			else
			{
				
				// @val4 carries the key the row was loaded or last saved under, not the current
				// Id.
				string sql = "UPDATE [food_owned] SET [id_food]=@val1,[id_savegame]=@val2,[quantity]=@val3 WHERE id=@val4";
						
				SqliteConnection conn = DAO.SingletonConnection.getConnection( _connectionString );
				using (SqliteCommand cmd = new SqliteCommand()) 
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Id_food) ? new SqliteParameter("@val1", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String) {Value = _id_food});
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _id_savegame});
                                cmd.Parameters.Add(IsNull(DAO.Food_owned.Fields.Quantity) ? new SqliteParameter("@val3", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String) {Value = _quantity});                  
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					
					// Checked before the write and outside the try, so OutOfSyncException reaches
					// the caller unwrapped and nothing is written.
					if( this._concurrency != DAO.Food_owned.ConcurrencyOptions.Ignore && !IsDataEqual() )
					{
						throw new DAO.OutOfSyncException( "food_owned: Row is out of sync with database! Changes not written to database!" );
					}
					
					try 
					{
						cmd.ExecuteNonQuery();
						
						// The current id becomes the stored key for the next UPDATE.
						this._oldPrimaryKeyValue = this._id;	
						
						this._isUpdate = true;
						this._isDirty = false;
						if( this._concurrency != DAO.Food_owned.ConcurrencyOptions.Ignore )
						{
							_concurrencyArray = GetSerializedObject( this );
						}
					} 
        			catch( Exception exc ) 
        			{
        				if( exc.Message.Contains( "is full" ) )      // Database or disk may be full!
	      	 			{
	      	 		      SqliteDatabase.HandleDiskFullException( (SqliteException) exc );
	      	 			}
	      	 			else
						{
							throw new Exception( "SQL: " + cmd.CommandText, exc );
						}
        			} 
        			finally
        			{
						if( cmd != null ) cmd.Dispose();
					}
				}
				
			}
		}		
		
		#endregion
		#region Static Methods

		internal static System.Data.DataTable GetAll()
		{
			return GetBySqlStatement( "SELECT * FROM [food_owned]" );
		}
		
		internal static System.Data.DataTable GetBySqlStatement( string sql, params object[] sqlParams )
		{
			int count = 0;
			int tickCount = 1;
			Dictionary<string, string> parameterReplacements = new Dictionary<string, string>();
			foreach( object enumItem in sqlParams )
			{
				if( enumItem is string )
				{
					// The quoted form is replaced first so '{n}' does not leave quotes around the
					// parameter name.
					sql = sql.Replace("'{"+count+"}'","@val"+tickCount);
					sql = sql.Replace("{"+count+"}","@val"+tickCount);
					parameterReplacements.Add("@val" + tickCount, (string)enumItem);
					tickCount++;
				}
				else
				{
					sql = sql.Replace("{"+count+"}",Convert.ToString(enumItem, System.Globalization.CultureInfo.InvariantCulture));
				}
				count ++;
			}

			// Static, so it reads the connection string itself instead of using the instance
			// field.
			string connectionString = Universal.GetConnectionString();
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) 
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach( KeyValuePair<string, string> paramPair in parameterReplacements )
				{
					cmd.Parameters.AddWithValue( paramPair.Key, paramPair.Value );
				}
				
				
				
				try 
				{
					using (var sqliteDataAdapter = new SqliteDataAdapter())
					{
						using (var dataSet = new DataSet())
						{
							sqliteDataAdapter.SelectCommand = cmd;
					        sqliteDataAdapter.Fill(dataSet);
					        
					        // Returns the first result table; when the statement yields none, the
					        // method falls through to return null.
					        if( dataSet.Tables.Count > 0 )
					        {
					        	return dataSet.Tables[0];
					        }
						}
					}

				}
				catch( Exception exc ) 
				{
					throw new Exception( "SQL: " + cmd.CommandText, exc );
				} 
			}			
			
			return null;
		}
		
		#endregion

		/// <summary>
		/// Concatenates the values in the order id, id_savegame, id_food, quantity; each is a long,
		/// so ObjectToByteArray gives 8 bytes and the result is 32 bytes. Null flags are not
		/// included, only the stored values.
		/// </summary>
		private byte[] GetSerializedObject( Food_owned cls ) 
		{
			byte[] idArr = ObjectToByteArray( cls.Id );
			byte[] id_savegameArr = ObjectToByteArray( cls.Id_savegame );
			byte[] id_foodArr = ObjectToByteArray( cls.Id_food );
			byte[] quantityArr = ObjectToByteArray( cls.Quantity );
			byte[] returnBytes = new byte[ idArr.Length +id_savegameArr.Length +id_foodArr.Length +quantityArr.Length ];
			
			System.Array.Copy( idArr,0, returnBytes, 0 , idArr.Length );
			System.Array.Copy( id_savegameArr,0, returnBytes, 0 + idArr.Length , id_savegameArr.Length );
			System.Array.Copy( id_foodArr,0, returnBytes, 0 + idArr.Length + id_savegameArr.Length , id_foodArr.Length );
			System.Array.Copy( quantityArr,0, returnBytes, 0 + idArr.Length + id_savegameArr.Length + id_foodArr.Length , quantityArr.Length );
			return returnBytes;
		}
		
		/// <summary>
		/// Reloads the row by the current Id and compares bytes: currentDbBytes holds
		/// _concurrencyArray, the snapshot from the last load or save, and currentMemoryBytes the
		/// freshly loaded copy. A different length or any differing byte returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Food_owned currentDbVersion = new DAO.Food_owned( this.Id );
			
			byte[] currentDbBytes = _concurrencyArray;
			byte[] currentMemoryBytes = GetSerializedObject( currentDbVersion );
			
			if (currentDbBytes.Length != currentMemoryBytes.Length)
			{
				return false;
			}
			
			for (int index = 0; index < currentDbBytes.Length; index++)
			{
				if (currentDbBytes[index] != currentMemoryBytes[index])
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Longs are written with BitConverter in the machine's byte order; both compared snapshots
		/// are built in the same process, so the order is the same on each side. null gives an
		/// empty array, anything else the UTF-8 bytes of its ToString text.
		/// </summary>
		private byte[] ObjectToByteArray( object obj )
		{
			if( obj == null )
				return new byte[0];

			if( obj is long )
				return BitConverter.GetBytes( (long) obj );

			return System.Text.Encoding.UTF8.GetBytes( obj.ToString() );
		}
	}
}
