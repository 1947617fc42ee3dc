/*
 * Maps one row of the cocina_minijuego_tema_alimento SQLite table onto an abstract base object: an
 * id key plus four long columns. The object can load, insert, update and delete that row. A
 * constructor either starts a new unsaved object or loads an existing one, by id through Get or
 * from a DataRow through Fill. Both loaders record per-field null flags in _nullDictionary and,
 * when concurrency checking is on, a byte snapshot of the loaded values. Property setters mark the
 * object dirty, and Save then chooses INSERT or UPDATE from _isUpdate; before an UPDATE it
 * compares the snapshot with a freshly loaded copy when concurrency is on. GetAll and
 * GetBySqlStatement return raw rows as a DataTable without building objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;
using System.Data;
using System.Data.Common;
using DAO;
using Fields = DAO.Cocina_minijuego_tema_alimento.Fields;
using ConcurrencyOptions = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions;

/// <summary>
/// This is a very simple C# Data Access Layer. As you examine this DAO code, you will find
/// these patterns:
/// -No business logic;
/// -Single table access/update only;
/// -Each method interacts with one database table;
/// -If written for a database that supports stored procedures, each create, read, update, 
/// delete method executes a stored procedure.
/// </summary>
namespace DAOData
{
/// <summary>
/// Every constructor is protected, so instances exist only through derived types; IsDataEqual
/// relies on DAO.Cocina_minijuego_tema_alimento being one of them.
/// </summary>
[Serializable]
public abstract class Cocina_minijuego_tema_alimento{

	
	///<summary>
	/// There are no comments for TalrivikAssets2._DAO.cocina_minijuego_tema_alimento in the schema.
	///</summary>
	public virtual long Id{
		get{
			return _id;
		}
		// Marks the object dirty but leaves the null flag for Id alone; Fill and Get clear that
		// flag themselves right after assigning.
		protected set{
			_id = value;
			_isDirty = true;
		}
	}
	
	///<summary>
	/// There are no comments for [tema] in the schema.
	///</summary>
	public virtual long Tema{
		get{
			return _tema;
		}
		// Assigning a value clears the column's null flag, so the next Save writes this number;
		// calling SetNull(Fields.Tema) afterwards makes Save write NULL again while _tema keeps
		// its number.
		set{
			_tema = value;
			_isDirty = true;
			UnsetNull(Fields.Tema);
		}
	}
	
	///<summary>
	/// There are no comments for [alimento] in the schema.
	///</summary>
	public virtual long Alimento{
		get{
			return _alimento;
		}
		// Same pattern as Tema: dirty flag set and null flag cleared, so the value is sent as
		// @val1 on the next INSERT or UPDATE.
		set{
			_alimento = value;
			_isDirty = true;
			UnsetNull(Fields.Alimento);
		}
	}
	
	///<summary>
	/// There are no comments for [booster] in the schema.
	///</summary>
	public virtual long Booster{
		get{
			return _booster;
		}
		// Same pattern as Tema; the value goes out as @val2 in Save.
		set{
			_booster = value;
			_isDirty = true;
			UnsetNull(Fields.Booster);
		}
	}

	///<summary>
	/// There are no comments for [detractor] in the schema.
	///</summary>
	public virtual long Detractor{
		get{
			return _detractor;
		}
		// Same pattern as Tema; the value goes out as @val3 in Save.
		set{
			_detractor = value;
			_isDirty = true;
			UnsetNull(Fields.Detractor);
		}
	}


	#region Methods:

	/// <summary>
	/// Copies one DataRow into the fields, column by column, through _internalNameDictionary. A
	/// DBNull cell sets the null flag. A column absent from the row's table also sets the null flag
	/// and puts the object in read-only mode, because saving would write NULL over the unloaded
	/// column. Assigning through the properties leaves _isDirty true, which the DataRow
	/// constructors clear right after this call.
	/// </summary>
	protected void Fill(DataRow dr){
		
		if(HasField(_internalNameDictionary[Fields.Id], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
			{
				SetNull(Fields.Id);
			}
			else
			{
				// The cast assumes the cell holds a boxed long; another numeric type in the
				// DataTable makes this throw InvalidCastException.
				Id = (long)dr[_internalNameDictionary[Fields.Id]];
				UnsetNull(Fields.Id);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id);
		}
		if(HasField(_internalNameDictionary[Fields.Tema], dr))
		{
			if(dr[_internalNameDictionary[Fields.Tema]] == System.DBNull.Value)
			{
				SetNull(Fields.Tema);
			}
			else
			{
				Tema = (long)dr[_internalNameDictionary[Fields.Tema]];
				UnsetNull(Fields.Tema);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Tema);
		}
		if(HasField(_internalNameDictionary[Fields.Alimento], dr))
		{
			if(dr[_internalNameDictionary[Fields.Alimento]] == System.DBNull.Value)
			{
				SetNull(Fields.Alimento);
			}
			else
			{
				Alimento = (long)dr[_internalNameDictionary[Fields.Alimento]];
				UnsetNull(Fields.Alimento);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Alimento);
		}
		if(HasField(_internalNameDictionary[Fields.Booster], dr))
		{
			if(dr[_internalNameDictionary[Fields.Booster]] == System.DBNull.Value)
			{
				SetNull(Fields.Booster);
			}
			else
			{
				Booster = (long)dr[_internalNameDictionary[Fields.Booster]];
				UnsetNull(Fields.Booster);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Booster);
		}
		if(HasField(_internalNameDictionary[Fields.Detractor], dr))
		{
			if(dr[_internalNameDictionary[Fields.Detractor]] == System.DBNull.Value)
			{
				SetNull(Fields.Detractor);
			}
			else
			{
				Detractor = (long)dr[_internalNameDictionary[Fields.Detractor]];
				UnsetNull(Fields.Detractor);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Detractor);
		}
		// The snapshot is taken only after all five fields are set, so it reflects the row exactly
		// as loaded; Save's UPDATE later compares against it.
		if(_concurrency != ConcurrencyOptions.Ignore)
		{
			_concurrencyArray = GetSerializedObject(this);
		}
				
	}
	/// <summary>
	/// Linear, exact-match scan of the reader's column names. It lets Get test for columns that a
	/// partial SELECT left out.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader)
	{
		int  i;
		for (i=0;i<reader.FieldCount;i++){
            if (reader.GetName(i)==fieldName) {
				return true;
			}
		} 
		return false;
	}

	/// <summary>
	/// DataRow variant used by Fill; it asks the row's owning table whether the column exists.
	/// </summary>
	protected bool HasField(string fieldName, DataRow row)
	{
		return row.Table.Columns.Contains(fieldName);	
	}

	/// <summary>
	/// Loads the row whose key equals id. A null or empty field list selects every column with "*".
	/// Otherwise the key column is always selected first, followed by the requested ones. For
	/// example, fields [Tema, Booster] produce "[id],[tema],[booster]," and the trailing comma is
	/// then trimmed. Columns not selected end up flagged null.
	/// </summary>
	protected void Get(long id, List<Fields> fields)
	{
		
		string selectFields = String.Concat("[",LayerGenPrimaryKey,"],");
		
		if (fields == null || fields.Count == 0){
			selectFields="*";
		}else{
			foreach (Fields field in fields)
				selectFields = String.Concat(selectFields,"[", _internalNameDictionary[field], "],");
			
			//Remove trailing , left over in string
			selectFields = selectFields.TrimEnd(new char[] {','});
        }
		
		// The id is concatenated into the SQL text as a number rather than passed as a parameter.
		string sqlCmd = String.Concat("SELECT ", selectFields, " FROM ", LayerGenTableNameDelimited, " WHERE ", LayerGenPrimaryKey, "=", id);

		SqliteConnection connection = SingletonConnection.getConnection(this._connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sqlCmd;
        cmd.Connection = connection;

		try
		{
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				// This exception is raised inside the try below, so callers receive it wrapped as
				// the inner exception of a generic Exception whose message is the SQL text.
				if(!reader.HasRows)
				{
					throw new RowNotFoundException("cocina_minijuego_tema_alimento: Could not find row with id of " + id);
				}
				
				while(reader.Read())
				{
					Id = (long)reader[LayerGenPrimaryKey];
					UnsetNull(Fields.Id);
					// The HasField test comes first so GetOrdinal is never called for a column the
					// partial SELECT did not return, which would throw.
					if(HasField("tema", reader) && !reader.IsDBNull(reader.GetOrdinal("tema")))
					{
						this.Tema = (long)reader["tema"];
						UnsetNull(Fields.Tema);
					}
					else
						SetNull(Fields.Tema);
					if(HasField("alimento", reader) && !reader.IsDBNull(reader.GetOrdinal("alimento")))
					{
						this.Alimento = (long)reader["alimento"];
						UnsetNull(Fields.Alimento);
					}
					else
						SetNull(Fields.Alimento);
					if(HasField("booster", reader) && !reader.IsDBNull(reader.GetOrdinal("booster")))
					{
						this.Booster = (long)reader["booster"];
						UnsetNull(Fields.Booster);
					}
					else
						SetNull(Fields.Booster);
					if(HasField("detractor", reader) && !reader.IsDBNull(reader.GetOrdinal("detractor")))
					{
						this.Detractor = (long)reader["detractor"];
						UnsetNull(Fields.Detractor);
					}
					else
						SetNull(Fields.Detractor);
					
				}
				// The setters and SetNull above all mark the object dirty; clearing the flag here
				// makes a freshly loaded object count as unchanged, so Save does nothing until a
				// property changes.
				_isDirty = false;
				if(_concurrency != ConcurrencyOptions.Ignore)
				{
					_concurrencyArray = GetSerializedObject(this);
				}
			}
		}
		catch (Exception e) {
            throw new Exception("SQL: " + cmd.CommandText, e);
        }
        }
	}
	/// <summary>
	/// Full load; a null field list makes Get select every column.
	/// </summary>
	private void Get(long id)
	{
		this.Get(id, null);
	}
	/// <summary>
	/// Unlike SetNull, this does not touch _isDirty, because it only records that a real value is
	/// present.
	/// </summary>
	private void UnsetNull(Fields field)
	{
		_nullDictionary[field] = false;
	}
	
	/// <summary>
	/// Public so callers can blank a column; it marks the object dirty so the next Save sends
	/// DBNull for that field.
	/// </summary>
	public void SetNull(Fields field)
	{
		_isDirty = true;
		_nullDictionary[field] = true;
	}
	
	/// <summary>
	/// Every constructor fills all five keys, so the lookup cannot miss for any Fields member
	/// listed there.
	/// </summary>
	public bool IsNull(Fields field)
	{
		return _nullDictionary[field];
	}

	/// <summary>
	/// Flags the four data columns null, leaving Id's flag as it is. It also aligns
	/// _oldPrimaryKeyValue with the current _id. The old numbers stay in the backing fields but
	/// would be written as NULL.
	/// </summary>
	private void ResetToDefault()
	{
		
		this._nullDictionary[Fields.Tema] = true;
		this._nullDictionary[Fields.Alimento] = true;
		this._nullDictionary[Fields.Booster] = true;
		this._nullDictionary[Fields.Detractor] = true;
		
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Delete this instance of cocina_minijuego_tema_alimento.
	/// </summary>
	public void Delete()
	{
		// Deletes by the current _id, concatenated into the statement text.
		string sqlCmd = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
        
		SqliteConnection connection = SingletonConnection.getConnection(this._connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {		
            cmd.Connection = connection;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sqlCmd;
			
			try 
			{
				cmd.ExecuteNonQuery();
			} 
			catch (Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
        }

		// After a delete the object is treated as new. _isUpdate false means a later Save inserts
		// a fresh row, but only once a setter marks it dirty again, since _isDirty is cleared
		// here.
		ResetToDefault();
		_isDirty = false;
		_isUpdate = false;
	}
	
	/// <summary>
	/// Ordinary save that respects read-only mode.
	/// </summary>
	public void Save()
    {
        Save(false);
    }

    /// <summary>
    /// The checks run in this order: nothing happens when not dirty; an exception is thrown for a
    /// partially loaded object unless forceSave is true; then _isUpdate selects INSERT or UPDATE.
    /// With forceSave, columns a partial load left out are flagged null and get written as NULL.
    /// </summary>
    public void Save(bool forceSave)
    { 		
		if(!_isDirty){
			//No data changed, don't bother hitting the database
			return;
		}
		
		if(_isReadOnly && !forceSave)
		{
				throw new DAO.ReadOnlyException("cocina_minijuego_tema_alimento is in a read-only state because only partial fields have been loaded!");
		}
		
		if(_isUpdate == false){

			SqliteConnection connection = SingletonConnection.getConnection(this._connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				try 
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					// The appended SELECT last_insert_rowid() makes ExecuteScalar return the rowid
					// SQLite assigned to the new row. That rowid becomes _id, since Id is never
					// part of the inserted columns.
					cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
					// Parameters @val1 to @val4 must stay in the order of LayerGenFieldNames:
					// alimento, booster, detractor, tema. A null flag sends DBNull instead of the
					// stored number.
					cmd.Parameters.Add(IsNull(Fields.Alimento) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = this._alimento});
					cmd.Parameters.Add(IsNull(Fields.Booster) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = this._booster});
					cmd.Parameters.Add(IsNull(Fields.Detractor) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = this._detractor});
					cmd.Parameters.Add(IsNull(Fields.Tema) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = this._tema});
					long result = (long)cmd.ExecuteScalar();

					_id = (long)result;

					// From here on the object is in update mode, and the new id is the key that
					// later UPDATEs match on.
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;

					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception e)
				{
					// Errors whose message mentions "is full" go to
					// SqliteDatabase.HandleDiskFullException, after a cast to SqliteException,
					// instead of being rethrown. In that case none of the state updates above run,
					// so the object stays dirty and in insert mode.
					if (e.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException) e);
					else
						throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}else{

			SqliteConnection connection = SingletonConnection.getConnection(this._connectionString); 
			SqliteCommand cmd = new SqliteCommand();
			
			try {
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				// The WHERE clause uses @val5, bound to _oldPrimaryKeyValue, the key the row was
				// loaded or inserted with.
				cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [alimento]=" + "@val1" + ",[booster]=" + "@val2" + ",[detractor]=" + "@val3" + ",[tema]=" + "@val4" + " WHERE " + LayerGenPrimaryKey + "=" + "@val5" + "";
				
				cmd.Parameters.Add(IsNull(Fields.Alimento) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = this._alimento});
				cmd.Parameters.Add(IsNull(Fields.Booster) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = this._booster});
				cmd.Parameters.Add(IsNull(Fields.Detractor) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = this._detractor});
				cmd.Parameters.Add(IsNull(Fields.Tema) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = this._tema});
				cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
				
				// With concurrency checking on, the row is reloaded and compared with the snapshot
				// taken at load or at the last save. Any difference throws OutOfSyncException
				// before anything is written. Only a finally surrounds this check, so the
				// exception reaches the caller unwrapped.
				if (this._concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
					throw new OutOfSyncException("cocina_minijuego_tema_alimento: Row is out of sync with database! Changes not written to database!");
				}

				try 
				{
					cmd.ExecuteNonQuery();

					// On success the current key becomes the match key, the dirty flag clears, and
					// a new snapshot is taken so the next update compares against what was just
					// written.
					this._oldPrimaryKeyValue = this._id;
					_isUpdate = true;
					_isDirty = false;

					if(_concurrency != ConcurrencyOptions.Ignore)
						_concurrencyArray = GetSerializedObject(this);
					
				}
				catch (Exception e1) {
					// Same disk-full routing as the insert path; on that path the object keeps its
					// dirty state.
					if (e1.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException) e1);
					else
						throw new Exception("SQL: " + cmd.CommandText, e1);
				}
			}
			finally
			{
				
                // The update path creates the command without a using block, so it is disposed
                // here on every exit, including the OutOfSyncException path.
                if (cmd != null)
                    cmd.Dispose();
                
			}
		}			
	}

	/// <summary>
	/// Returns every row and column of the table, or null if the adapter produced no table.
	/// </summary>
	internal static DataTable GetAll()
	{			
		return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
	}
	
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
		var counter = 0;
		var param = 1;

		//Dictionary to store params to be added to the command
		Dictionary<string, string> stringParams = new Dictionary<string, string>();

		foreach (var param1 in sqlParams)
		{
            //String params need quotes wrapped around it...
			if (param1 is string)
			{
				// replace 'param' or param with our MS SQL friendly @val1 etc.
				sql = sql.Replace("'{" + counter + "}'", "@val" + param);
				// The quoted form is replaced first, so a placeholder written as '{0}' loses its
				// quotes and does not leave quotes around @valN.
				sql = sql.Replace("{" + counter + "}", "@val" + param);

                //add param and it's value to the dictionary to be added to the command later
                stringParams.Add("@val" + param, (string)param1);
                
                //increment ms sql friendly param name
				param++;
			}
			else
			{ 
                //"unquoted" params are numeric, cast to string and replace in the query
				sql = sql.Replace("{" + counter + "}", Convert.ToString(param1, System.Globalization.CultureInfo.InvariantCulture));
			}

			// The counter advances for every argument, so placeholder indexes follow argument
			// positions no matter how many of them are strings.
			counter++;
		}//end foreach

        // Being static, this method has no instance connection string and asks Universal for one
        // directly.
        SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.Connection = connection;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;

            //add params to db call
            foreach (var keyValue in stringParams)
                cmd.Parameters.AddWithValue(keyValue.Key, keyValue.Value);

			try 
			{                               
                using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
                {
	                using (DataSet dataSet = new DataSet())
	                {
		                dataAdapter.SelectCommand = cmd;
		                dataAdapter.Fill(dataSet);
		                // Only the first result table is returned; null below means the query
		                // produced no result set at all.
		                if (dataSet.Tables.Count > 0) {
							return dataSet.Tables[0];
						}
	                }
                }
			} catch (Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
        }


        return null; //no data
    }//end function
    /// <summary>
    /// Builds the concurrency snapshot: the values of Id, Tema, Alimento, Booster and Detractor in
    /// that order, 8 bytes each from BitConverter, 40 bytes in total. Null flags are not included,
    /// so a null column compares by whatever number its field holds.
    /// </summary>
    private byte[] GetSerializedObject(DAOData.Cocina_minijuego_tema_alimento cls)
	{        
        //Added to account for null values (Non-nullable or otherwise)
        byte[] _id = ObjectToByteArray(cls.Id);
        byte[] _tema = ObjectToByteArray(cls.Tema);
        byte[] _alimento = ObjectToByteArray(cls.Alimento);
        byte[] _booster = ObjectToByteArray(cls.Booster);
        byte[] _detractor = ObjectToByteArray(cls.Detractor);

        // Each Array.Copy starts where the previous field ended: offsets 0, 8, 16, 24 and 32 for
        // the five 8-byte values.
        byte[] value = new byte[_id.Length + _tema.Length + _alimento.Length + _booster.Length + _detractor.Length];
		Array.Copy(_id, 0, value, 0, _id.Length);
		Array.Copy(_tema, 0, value, 0 + _id.Length, _tema.Length);
		Array.Copy(_alimento, 0, value, 0 + _id.Length + _tema.Length, _alimento.Length);
		Array.Copy(_booster, 0, value, 0 + _id.Length + _tema.Length + _alimento.Length, _booster.Length);
		Array.Copy(_detractor, 0, value, 0 + _id.Length + _tema.Length + _alimento.Length + _booster.Length, _detractor.Length);
        return value;
	}
	/// <summary>
	/// Builds a fresh DAO.Cocina_minijuego_tema_alimento for this Id and serializes it the same
	/// way, then compares it byte by byte with _concurrencyArray. It returns false on the first
	/// difference, or when the lengths differ.
	/// </summary>
	protected bool IsDataEqual()
	{
		DAO.Cocina_minijuego_tema_alimento data = new DAO.Cocina_minijuego_tema_alimento(this.Id);
		byte[] first = _concurrencyArray;
		byte[] second = GetSerializedObject(data);
		if (first.Length != second.Length)
			return false;
		
		for (int i = 0; i < first.Length; i++)
		{
			if (first[i] != second[i])
				return false;
		}
		return true;
	}
	/// <summary>
	/// The values passed in are always boxed longs, so Convert.ToInt64 returns them unchanged and
	/// GetBytes yields 8 bytes in the machine's byte order.
	/// </summary>
	private byte[] ObjectToByteArray(object obj)
    {
        if (obj == null)
            return new byte[0];
        
        return BitConverter.GetBytes(Convert.ToInt64(obj));
    } //end function

	#endregion

	#region Constructors:

	///<summary>
	/// Default constructor.
	///</summary>
	 protected Cocina_minijuego_tema_alimento()
	{
		// This constructor is for a new object: concurrency is off and _isUpdate is false, so the
		// first Save inserts.
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = false;
		this._isDirty = false;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		// Every field starts out null, so Save writes NULL for any column no setter has touched.
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		// Maps each Fields member to its column name; Fill, Get and IsNull depend on all five
		// entries being present.
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		// _id is still 0 here, so an unsaved object carries key 0 until an INSERT assigns the real
		// rowid.
		this._oldPrimaryKeyValue = this._id;
	}//end constructor


	 /// <summary>
	 /// Loads the full row by id. _isUpdate is true so Save issues an UPDATE. A missing row makes
	 /// Get throw its wrapped exception out of the constructor.
	 /// </summary>
	 protected Cocina_minijuego_tema_alimento(long id)
	{
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		// Both dictionaries must exist before Get runs, because Get reads the column names and
		// sets null flags.
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		// Get leaves _isDirty false; the line after records the loaded key as the one UPDATE will
		// match.
		this.Get(id);
		
		this._oldPrimaryKeyValue = _id;
	}//end constructor

	 /// <summary>
	 /// Partial load: a non-empty field list makes the object read-only, so Save(false) refuses to
	 /// write columns it never loaded; null or empty loads everything.
	 /// </summary>
	 protected Cocina_minijuego_tema_alimento(long id, List<Fields> fields)
	{
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = (fields != null && fields.Count != 0);
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		this.Get(id, fields);
		
		this._oldPrimaryKeyValue = _id;
	}//end constructor
                
	///<summary>
	/// Create by data row.
	///</summary>
	protected Cocina_minijuego_tema_alimento(DataRow dr)
	{
		// _isDirty is not set before Fill, because the setters Fill calls mark it anyway; it is
		// cleared right after.
		this._concurrency = ConcurrencyOptions.Ignore;
		this._isUpdate = true;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		// Fill may switch _isReadOnly to true if the row's table lacks any of the five columns.
		this.Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = _id;
	}//end constructor

	///<summary>
	/// Default constructor.
	///</summary>
	 protected Cocina_minijuego_tema_alimento(DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
	{
		// Same as the default constructor, except that the concurrency mode is kept. In this case
		// no snapshot is taken until the first successful Save.
		this._concurrency = concurrency;
		this._isUpdate = false;
		this._isDirty = false;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		this._oldPrimaryKeyValue = this._id;
	}//end constructor

	///<summary>
	/// Loading constructor.
	///</summary>
	 protected Cocina_minijuego_tema_alimento(long id, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
	{
		// _concurrency has to be set before Get runs, because Get decides from it whether to take
		// the snapshot that later UPDATEs compare with.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		this.Get(id);
		
		this._oldPrimaryKeyValue = _id;
	}//end constructor

	///<summary>
	/// Loading constructor.
	///</summary>
	 protected Cocina_minijuego_tema_alimento(long id, List<Fields> fields, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
	{
		// Partial load with concurrency: the snapshot also covers unloaded columns, with whatever
		// numbers their fields hold.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isDirty = false;
		this._isReadOnly = (fields != null && fields.Count != 0);
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		this.Get(id, fields);
		
		this._oldPrimaryKeyValue = _id;
	}//end constructor
                
	///<summary>
	/// Create by data row.
	///</summary>
	protected Cocina_minijuego_tema_alimento(DataRow dr, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
	{
		// _concurrency is set before Fill so Fill's snapshot step sees the chosen mode.
		this._concurrency = concurrency;
		this._isUpdate = true;
		this._isReadOnly = false;
		this._connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool>{				
															{Fields.Id, true},												
															{Fields.Tema, true},												
															{Fields.Alimento, true},												
															{Fields.Booster, true},												
															{Fields.Detractor, true}												
														};
		_internalNameDictionary = new Dictionary<Fields, string>{
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Tema, "tema"},	 								
															{Fields.Alimento, "alimento"},	 								
															{Fields.Booster, "booster"},	 								
															{Fields.Detractor, "detractor"}								
														};
		this.Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = _id;
	}//end constructor

	#endregion

	#region Attributes:
	protected const string LayerGenTableName = "cocina_minijuego_tema_alimento";
	protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
	private const string LayerGenFieldNames = "[alimento],[booster],[detractor],[tema]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
	protected const string LayerGenPrimaryKey = "id";
	private long _id;
	private long _tema;
	private long _alimento;
	private long _booster;
	private long _detractor;
	/// <summary>
	/// Set by the setters and SetNull and cleared after load, save and delete; Save does nothing
	/// while it is false.
	/// </summary>
	private bool _isDirty;
	private readonly string _connectionString;
	/// <summary>
	/// This initializer runs before any constructor body, so each constructor can copy the value
	/// into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();
	/// <summary>
	/// False means the next Save inserts; true means it updates the row keyed by
	/// _oldPrimaryKeyValue.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// True after a partial load, or when Fill saw a column missing; it blocks Save unless
	/// forceSave is passed.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Byte snapshot from GetSerializedObject; it is only filled when _concurrency is not Ignore.
	/// </summary>
	private byte[] _concurrencyArray;
	private readonly ConcurrencyOptions _concurrency;
	private readonly Dictionary<Fields, bool> _nullDictionary;
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	/// <summary>
	/// Key used in the UPDATE's WHERE clause, refreshed after each successful insert or update.
	/// </summary>
	private long _oldPrimaryKeyValue;
	#endregion

	}//end DALC
}//end namespace
