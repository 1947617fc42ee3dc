using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using UnityEngine;
using Fields = DAO.Npc_cross_actions.Fields;
using ConcurrencyOptions = DAO.Npc_cross_actions.ConcurrencyOptions;

namespace DAOData
{
  /// <summary>
  /// This class is the base class for DAO.Npc_cross_actions.<br />
  /// This should not be used in most cases. Instead use the derived
  /// class Npc_cross_actions.</br>
  ///</summary>
  [System.SerializableAttribute()]
  public abstract class Npc_cross_actions
  {
    #region Protected fields
    protected const string LayerGenTableName = "npc_cross_actions";
    protected const string LayerGenTableNameDelimited = "[npc_cross_actions]";
    private const string LayerGenFieldNames = "[action],[available],[relation],[via]";
    private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
    protected const string LayerGenPrimaryKey = "id";
    #endregion

    #region Private members
    private readonly string ConnectionString = Universal.GetConnectionString();
    private long _id;
    private long _action;
    private long _relation;
    private long _via;
    private long _available;
    private bool _isDirty = false;
    private readonly string _connectionString;
    protected bool _isUpdate = false;
    private bool _isReadOnly = false;
    private byte[] _concurrencyArray = null;
    private readonly DAO.Npc_cross_actions.ConcurrencyOptions _concurrency;
    private readonly Dictionary<DAO.Npc_cross_actions.Fields, bool> _nullDictionary =
      new Dictionary<DAO.Npc_cross_actions.Fields, bool> {
				{ DAO.Npc_cross_actions.Fields.Id, true },
				{ DAO.Npc_cross_actions.Fields.Action, true },
				{ DAO.Npc_cross_actions.Fields.Relation, true },
				{ DAO.Npc_cross_actions.Fields.Via, true },
				{ DAO.Npc_cross_actions.Fields.Available, true },
      };
    private readonly Dictionary<DAO.Npc_cross_actions.Fields, string> _internalNameDictionary =
      new Dictionary<DAO.Npc_cross_actions.Fields, string> {
				{ DAO.Npc_cross_actions.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Npc_cross_actions.Fields.Action, "action" },
				{ DAO.Npc_cross_actions.Fields.Relation, "relation" },
				{ DAO.Npc_cross_actions.Fields.Via, "via" },
				{ DAO.Npc_cross_actions.Fields.Available, "available" },
      };
    private long _oldPrimaryKeyValue;
    #endregion
    #region Constructors
    protected Npc_cross_actions()
    {
			this._concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = this._id;
		}

    protected Npc_cross_actions(long id)
			: this()
    {
			_isUpdate = true;
			Get(id);
			_oldPrimaryKeyValue = this._id;
		}

    protected Npc_cross_actions(long id, List<DAO.Npc_cross_actions.Fields> fields)
			: this()
    {
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
		}

    /// <param name="dr">pass in a valid DataRow</param>
    protected Npc_cross_actions(DataRow dr)
			: this()
    {
			_isUpdate = true;
			_isReadOnly = false;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}

    protected Npc_cross_actions(DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
			: this()
    {
			this._concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_oldPrimaryKeyValue = this._id;
		}

    protected Npc_cross_actions(long id, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
			: this(concurrency)
    {
			_isUpdate = true;
			Get(id);
			_oldPrimaryKeyValue = this._id;
		}

    protected Npc_cross_actions(long id, List<DAO.Npc_cross_actions.Fields> fields, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
			: this(concurrency)
    {
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
		}

    /// <param name="dr">pass in a valid DataRow</param>
    protected Npc_cross_actions(DataRow dr, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
			: this(concurrency)
    {
			_isUpdate = true;
			_isReadOnly = false;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}
		#endregion


		#region Public properties
		public virtual long Id
		{
			get { return _id; }
			protected set
			{
				_id = value;
        _isDirty = true;
			}
		}

		public virtual long Action
		{
			get { return _action; }
			set
			{
				_action = value;
        _isDirty = true;
        UnsetNull(Fields.Action);
			}
		}

		public virtual long Relation
		{
			get { return _relation; }
			set
			{
				_relation = value;
        _isDirty = true;
        UnsetNull(Fields.Relation);
			}
		}

		public virtual long Via
		{
			get { return _via; }
			set
			{
				_via = value;
        _isDirty = true;
        UnsetNull(Fields.Via);
			}
		}

		public virtual long Available
		{
			get { return _available; }
			set
			{
				_available = value;
        _isDirty = true;
        UnsetNull(Fields.Available);
			}
		}
		#endregion

		#region Fill methods
    /// <summary>
    /// Fills the private fields with the passed DataRow.
    /// </summary>
    /// <param name="dr">A valid DataRow.</param>
    protected void Fill(System.Data.DataRow dr)
    {
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (System.Int64)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Action], dr))
			{
				if (dr[_internalNameDictionary[Fields.Action]] == DBNull.Value)
				{
					SetNull(Fields.Action);
				}
				else
				{
					Action = (System.Int64)dr[_internalNameDictionary[Fields.Action]];
					UnsetNull(Fields.Action);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Action);
			}
			if (HasField(_internalNameDictionary[Fields.Relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Relation]] == DBNull.Value)
				{
					SetNull(Fields.Relation);
				}
				else
				{
					Relation = (System.Int64)dr[_internalNameDictionary[Fields.Relation]];
					UnsetNull(Fields.Relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Relation);
			}
			if (HasField(_internalNameDictionary[Fields.Via], dr))
			{
				if (dr[_internalNameDictionary[Fields.Via]] == DBNull.Value)
				{
					SetNull(Fields.Via);
				}
				else
				{
					Via = (System.Int64)dr[_internalNameDictionary[Fields.Via]];
					UnsetNull(Fields.Via);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Via);
			}
			if (HasField(_internalNameDictionary[Fields.Available], dr))
			{
				if (dr[_internalNameDictionary[Fields.Available]] == DBNull.Value)
				{
					SetNull(Fields.Available);
				}
				else
				{
					Available = (System.Int64)dr[_internalNameDictionary[Fields.Available]];
					UnsetNull(Fields.Available);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Available);
			}
			if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

    /// <summary>
    /// Determines whether the specified field is in the reader.
    /// </summary>
    /// <param name="fieldName">Name of the field.</param>
    /// <param name="reader">The reader.</param>
    /// <returns>
    ///   <c>true</c> if the specified field is in the reader; otherwise, <c>false</c>.
    /// </returns>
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
    /// Determines whether the specified field is in the datarow.
    /// </summary>
    /// <param name="fieldName">Name of the field.</param>
    /// <param name="row">The row.</param>
    /// <returns>
    ///   <c>true</c> if the specified field is in the datarow; otherwise, <c>false</c>.
    /// </returns>
    protected bool HasField(string fieldName, DataRow row)
    {
      return row.Table.Columns.Contains(fieldName);
    }
		#endregion

		#region Get methods
		/// <summary>
    /// Gets the data identified by the passed id.
		/// </summary>
		/// <param name="id">The Id.</param>
		/// <exception cref="RowNotFoundException">No row is found for the passed Id.</exception>
		protected void Get(long id, List<DAO.Npc_cross_actions.Fields> fields)
		{
      string sql = "[" + LayerGenPrimaryKey + "],";
      if (fields == null || fields.Count == 0)
      {
        sql = "*";
      }
      else
      {
        foreach (DAO.Npc_cross_actions.Fields f in fields)
        {
          sql += "[" + this._internalNameDictionary[f] + "],";
        }
        sql = sql.TrimEnd(',');
      }

			string selectClause =
				"SELECT " +
        sql +
				" FROM [npc_cross_actions]" +
				" WHERE id=" + id;
		SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = selectClause;
				command.Connection = connection;

				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("npc_cross_actions: Could not find row with id of " + id);
						}
						while (reader.Read())
						{
							Id = (System.Int64)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
              if (!HasField("action", reader) || reader.IsDBNull(reader.GetOrdinal("action")))
							{
								SetNull(Fields.Action);
							}
							else
							{
								Action = (System.Int64)reader["action"];
								UnsetNull(Fields.Action);
							}
              if (!HasField("relation", reader) || reader.IsDBNull(reader.GetOrdinal("relation")))
							{
								SetNull(Fields.Relation);
							}
							else
							{
								Relation = (System.Int64)reader["relation"];
								UnsetNull(Fields.Relation);
							}
              if (!HasField("via", reader) || reader.IsDBNull(reader.GetOrdinal("via")))
							{
								SetNull(Fields.Via);
							}
							else
							{
								Via = (System.Int64)reader["via"];
								UnsetNull(Fields.Via);
							}
              if (!HasField("available", reader) || reader.IsDBNull(reader.GetOrdinal("available")))
							{
								SetNull(Fields.Available);
							}
							else
							{
								Available = (System.Int64)reader["available"];
								UnsetNull(Fields.Available);
							}
						}
						_isDirty = false;
						if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
          }
				}
				catch (Exception ex)
				{
					// Wrap the exception
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
    /// <summary>
    /// Gets the data identified by the passed id.
    /// </summary>
    /// <param name="id">The Id.</param>
    /// <exception cref="RowNotFoundException">No row is found for the passed Id.</exception>
    private void Get(long id)
    {
      Get(id, null);
    }
		#endregion

		#region Null methods
    private void UnsetNull(Fields field)
    {
        _nullDictionary[field] = false;
    }

    /// <summary>
    /// Sets the value of a field to null.
    /// </summary>
    /// <param name="field">The field.</param>
    public void SetNull(Fields field)
    {
			_isDirty = true;
      _nullDictionary[field] = true;
    }

    /// <summary>
    /// Determines whether the specified field is null.
    /// </summary>
    /// <param name="field">The field.</param>
    /// <returns>
    ///   <c>true</c> if the specified field is null; otherwise, <c>false</c>.
    /// </returns>
    public bool IsNull(Fields field)
    {
      return _nullDictionary[field];
    }
    
    /// <summary>
    /// Sets all non-key fields to null.
    /// </summary>
    private void ResetToDefault()
    {
			_nullDictionary[Fields.Action] = true;
			_nullDictionary[Fields.Relation] = true;
			_nullDictionary[Fields.Via] = true;
			_nullDictionary[Fields.Available] = true;

      _oldPrimaryKeyValue = this._id;
		}
		#endregion

		#region Delete methods
		/// <summary>
		/// Deletes the current instance.
		/// </summary>
		public void Delete()
		{
			string deleteClause =
				"DELETE FROM [npc_cross_actions]" +
				" WHERE [id]="+_id;
		SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = deleteClause;
				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					// Wrap the exception
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
      ResetToDefault();
      _isDirty = false;
			_isUpdate = false;
		}
    #endregion

    #region Save methods
    /// <summary>
    /// Inserts or updates the current instance based on update bool.
    /// </summary>
    public void Save() { Save(false); }

    /// <summary>
    /// Inserts or updates the current instance based on update bool.
    /// </summary>
    public void Save(bool forceSave)
    {
      if (!_isDirty) { return; }
      if (_isReadOnly && !forceSave) { throw new DAO.ReadOnlyException("npc_cross_actions is in a read-only state because only partial fields have been loaded!"); }

      if (!_isUpdate)
      {
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand insertClause = new SqliteCommand())
				{
					try
					{
            insertClause.Connection = connection;
						insertClause.CommandType = CommandType.Text;
						insertClause.CommandText = "INSERT INTO [npc_cross_actions] ([action],[available],[relation],[via]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						insertClause.Parameters.Add(IsNull(Fields.Action) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _action });
						insertClause.Parameters.Add(IsNull(Fields.Available) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _available });
						insertClause.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _relation });
						insertClause.Parameters.Add(IsNull(Fields.Via) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _via });
            object scalar = insertClause.ExecuteScalar();
            _id = (System.Int64)scalar;
						_oldPrimaryKeyValue = this._id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception e)
					{
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception("SQL: " + insertClause.CommandText, e);
						}
    				}
        }
      }
      else
      {
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				SqliteCommand updateClause = new SqliteCommand();
				{
					try
					{
            updateClause.Connection = connection;
						updateClause.CommandType = CommandType.Text;
						updateClause.CommandText = "UPDATE [npc_cross_actions] SET [action]=@val1,[available]=@val2,[relation]=@val3,[via]=@val4 WHERE id=@val5";
						updateClause.Parameters.Add(IsNull(Fields.Action) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _action });
						updateClause.Parameters.Add(IsNull(Fields.Available) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _available });
						updateClause.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _relation });
						updateClause.Parameters.Add(IsNull(Fields.Via) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _via });
						updateClause.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

						if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore && !IsDataEqual())
						{
							throw new DAO.OutOfSyncException("npc_cross_actions: Row is out of sync with database! Changes not written to database!");
						}

						try
						{
							updateClause.ExecuteNonQuery();
							_oldPrimaryKeyValue = this._id;
							_isUpdate = true;
							_isDirty = false;
							if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
						catch (Exception e)
						{
							if (e.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)e);
							}
							else
							{
								throw new Exception("SQL: " + updateClause.CommandText, e);
							}
						}
					}
					finally
					{
						if (updateClause != null)
						{
							updateClause.Dispose();
						}
					}
        }
      }
		}
		#endregion

		#region GetAll method
		/// <summary>
		/// Gets all rows from the [npc_cross_actions] table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [npc_cross_actions]", new object[] { });
		}
		#endregion

  /// <summary>
  /// Gets the data with a custom SQL statement.  Its use is to accommodate more
  /// advanced queries without creating instances of every possible scenario that
  /// may not be useful.
  /// <para>
  /// All text values are converted to their SQL parameter equivalent to help protect
  /// against SQL injection.  Other values are inserted with their string representation.
  /// </para><para>
  /// The index is inline with the {index} notation.  In this method, the sqlParams
  /// are added in order of params array index and set to the sql parameter according 
  /// to their {index}.
	/// For example, {0} will be replaced by the params[0].  This pattern can be used any number of times,
  /// for each params array index.
	///</para>
  ///<para>
  ///For text values, the '{index}' notation that includes single quotes around the
  ///curly braces is also replaced by the SQL parameter, quotes included.
  ///</para>
  ///</summary>
  /// <param name="sql">The SQL statement.</param>
  /// <param name="sqlParams">The parameters that are to be added to the sql.  These will be added
  /// in the order that they appear in the params array using the {index} notation.</param>
	/// <returns>A default DataTable.</returns>
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
			int vpCount = 0;
			int paramCount = 1;
			Dictionary<string, string> sqlParameters = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					sql = sql.Replace("'{" + vpCount + "}'", "@val" + paramCount);
					sql = sql.Replace("{" + vpCount + "}", "@val" + paramCount);
					sqlParameters.Add("@val" + paramCount, (string)param);
					paramCount++;
				}
				else
				{
					sql = sql.Replace("{" + vpCount + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				vpCount++;
			}
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach (KeyValuePair<string, string> kvp in sqlParameters)
				{
					command.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = command;
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Wrap the exception
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			return null;
		}

		/// <summary>
		/// This will create a single byte array of all object values for comparison for concurrency purposes.
		/// </summary>
		/// <param name="cls">The class being processed.</param>
		/// <returns>A single byte array.</returns>
		private byte[] GetSerializedObject(Npc_cross_actions cls)
		{
			byte[] idArray = ObjectToByteArray(cls.Id);
			byte[] actionArray = ObjectToByteArray(cls.Action);
			byte[] relationArray = ObjectToByteArray(cls.Relation);
			byte[] viaArray = ObjectToByteArray(cls.Via);
			byte[] availableArray = ObjectToByteArray(cls.Available);
      byte[] destinationArray = new byte[idArray.Length + actionArray.Length + relationArray.Length + viaArray.Length + availableArray.Length];
      Array.Copy(idArray, 0, destinationArray, 0, idArray.Length);
      Array.Copy(actionArray, 0, destinationArray, 0 + idArray.Length, actionArray.Length);
      Array.Copy(relationArray, 0, destinationArray, 0 + idArray.Length + actionArray.Length, relationArray.Length);
      Array.Copy(viaArray, 0, destinationArray, 0 + idArray.Length + actionArray.Length + relationArray.Length, viaArray.Length);
      Array.Copy(availableArray, 0, destinationArray, 0 + idArray.Length + actionArray.Length + relationArray.Length + viaArray.Length, availableArray.Length);
      return destinationArray;
		}

    /// <summary>
    /// Determines whether the data stored in the database is the same as this object's loaded data.
    /// </summary>
    /// <returns>True or false.</returns>
    protected bool IsDataEqual()
		{
			DAO.Npc_cross_actions t = new DAO.Npc_cross_actions(Id);
      byte[] thisByteArray = _concurrencyArray;
      byte[] origByteArray = GetSerializedObject(t);
			if (thisByteArray.Length != origByteArray.Length) { return false; }
			for (int i = 0; i < thisByteArray.Length; i++)
			{
				if (thisByteArray[i] != origByteArray[i]) { return false; }
  		}
			return true;
    }

		/// <summary>
		/// This converts a numeric value to a byte array.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns>An array of bytes.</returns>
		private byte[] ObjectToByteArray(System.Object obj)
		{
			if (obj == null) { return new byte[0]; }
			return BitConverter.GetBytes(Convert.ToInt64(obj, System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
