/*
 * Maps rows of the "company" SQLite table, each with an id and six long columns, onto an object
 * that tracks a dirty flag and a per-column null flag, both set by the property setters.
 * Constructors either start an unsaved object, load one row by id through Get (optionally only
 * some columns, which makes the object read-only), or fill it from a DataRow. Save inserts when
 * _isUpdate is false and reads the new id back, otherwise it updates by the last loaded or saved
 * key; Delete removes the row by id and puts the object back into insert mode. When concurrency is
 * not Ignore, a byte snapshot of the values is taken after each load or write and compared with a
 * fresh read before any update. Static helpers return whole result tables, substituting {n}
 * placeholders in caller-supplied SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using DAO;
using Mono.Data.Sqlite;
namespace DAOData
{
	/// <summary>
	/// The base class for <see cref="Company"/>.  This is used for internal purposes only, and
	/// should not be called outside of <see cref="Company"/> or inheriting classes.
	/// </summary>
	[Serializable]
	public abstract class Company
{
		#region Table Metadata
		protected const string LayerGenTableName = "company";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[affinity],[id_company],[id_npc],[id_youtuber],[present_collected],[unlocked]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		// id
		protected const string LayerGenPrimaryKey = "id";

		#endregion
		#region Member Variables
	
		/// <summary>
		/// Set by Get and Fill through the protected Id setter, and by Save from last_insert_rowid
		/// after an insert.
		/// </summary>
		private long _id;
		private long _id_company;
		private long _affinity;
		private long _id_youtuber;
		private long _present_collected;
		private long _id_npc;
		private long _unlocked;
		/// <summary>
		/// Save returns at once while this is false, so anything that changes a value without going
		/// through a setter or SetNull is never written.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Field initializers run before the constructor bodies, so every constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Chooses INSERT (false) or UPDATE (true) in Save; a successful insert flips it to true
		/// and Delete flips it back.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a load restricted to some columns or a Fill from a DataRow missing a column;
		/// Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly = false;

		/// <summary>
		/// Snapshot of all seven values from GetSerializedObject, taken only when concurrency is
		/// not Ignore; it stays null otherwise.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Company.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Every column starts out null, so an insert writes NULL for each column that no setter
		/// touched. The Id setter never clears its own entry; Get and Fill do that explicitly.
		/// </summary>
		private readonly Dictionary<DAO.Company.Fields, bool> _nullDictionary = new Dictionary<DAO.Company.Fields, bool> { { DAO.Company.Fields.Id, true }, {DAO.Company.Fields.Id_company, true }, {DAO.Company.Fields.Affinity, true }, {DAO.Company.Fields.Id_youtuber, true }, {DAO.Company.Fields.Present_collected, true }, {DAO.Company.Fields.Id_npc, true }, {DAO.Company.Fields.Unlocked, true } };
		/// <summary>
		/// Maps each field to its column name for Get's column list and Fill's DataRow lookups.
		/// </summary>
		private readonly Dictionary<DAO.Company.Fields, string> _internalNameDictionary = new Dictionary<DAO.Company.Fields, string> { { DAO.Company.Fields.Id, LayerGenPrimaryKey }, {DAO.Company.Fields.Id_company, "id_company"}, {DAO.Company.Fields.Affinity, "affinity"}, {DAO.Company.Fields.Id_youtuber, "id_youtuber"}, {DAO.Company.Fields.Present_collected, "present_collected"}, {DAO.Company.Fields.Id_npc, "id_npc"}, {DAO.Company.Fields.Unlocked, "unlocked"} };
		/// <summary>
		/// The key used in the WHERE clause of an UPDATE, refreshed after each load, insert and
		/// update.
		/// </summary>
		private long _oldPrimaryKeyValue;


		#endregion // Member Variables

		#region Constructors
		/// <summary>
		/// Builds an object not yet in the database; _id is still 0 here, so the stored key is 0
		/// until the first Save inserts the row.
		/// </summary>
		protected Company()
			{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
			}

		/// <summary>
		/// Concurrency is Ignore here, so Get takes no snapshot. A missing row surfaces as an
		/// Exception whose inner exception is the RowNotFoundException.
		/// </summary>
		protected Company(long id)
			{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
			}
		
		/// <summary>
		/// A null or empty list loads every column and leaves the object writable; any non-empty
		/// list makes it read-only, even one naming all columns.
		/// </summary>
		protected Company(long id, List<DAO.Company.Fields> fields)
		{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Fill goes through the property setters, which set _isDirty, so the flag is cleared only
		/// after Fill returns.
		/// </summary>
		protected Company(DataRow dr)
			{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
			}


		protected Company(DAO.Company.ConcurrencyOptions concurrency)
			{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
			}

		/// <summary>
		/// _concurrency is assigned before Get, so Get can take the snapshot for the non-Ignore
		/// options.
		/// </summary>
		protected Company(long id, DAO.Company.ConcurrencyOptions concurrency)
			{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
			}

		protected Company(long id, List<DAO.Company.Fields> fields, DAO.Company.ConcurrencyOptions concurrency)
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
		/// Same order as the other DataRow constructor, with _concurrency set first so Fill can
		/// take its snapshot.
		/// </summary>
		protected Company(DataRow dr, DAO.Company.ConcurrencyOptions concurrency)
			{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
			}
		#endregion

		#region Public Properties


		/// <summary>
		/// The setter is protected, so outside code cannot change the key, which keeps _id equal to
		/// _oldPrimaryKeyValue between saves.
		/// </summary>
		public virtual long Id
		{											
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		} 

		/// <summary>
		/// Each public setter marks the object dirty and the column not null, even when the new
		/// value equals the old one.
		/// </summary>
		public virtual long Id_company
		{											
			get { return _id_company; }
			set { _id_company = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Id_company); }
		} 

		public virtual long Affinity
		{											
			get { return _affinity; }
			set { _affinity = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Affinity); }
		} 

		public virtual long Id_youtuber
		{											
			get { return _id_youtuber; }
			set { _id_youtuber = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Id_youtuber); }
		} 

		public virtual long Present_collected
		{											
			get { return _present_collected; }
			set { _present_collected = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Present_collected); }
		} 

		public virtual long Id_npc
		{											
			get { return _id_npc; }
			set { _id_npc = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Id_npc); }
		} 

		public virtual long Unlocked
		{											
			get { return _unlocked; }
			set { _unlocked = value; _isDirty = true; UnsetNull(DAO.Company.Fields.Unlocked); }
		} 

		#endregion // Public Properties

		#region Base Public Methods
		/// <summary>
		/// Fills the <see cref="Company"/> object with values from the passed in <see cref="DataRow"/>.
		/// </summary>
		/// <param name="dr">The <see cref="DataRow"/> to use to fill the properties of the object.</param>
		protected void Fill(DataRow dr)
			{
		// Each column is handled the same way: present and DBNull sets the null flag, present with
		// a value is cast to long (which throws if the column is not Int64), and absent sets the
		// null flag and makes the object read-only. For example, a row holding only id and
		// affinity leaves five columns null and read-only, so Save throws unless forced.
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Id], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Id]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Id);
				}
			else
				{
				this.Id = (long)dr[_internalNameDictionary[DAO.Company.Fields.Id]];
				UnsetNull(DAO.Company.Fields.Id);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Id);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_company], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Id_company]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Id_company);
				}
			else
				{
				this.Id_company = (long)dr[_internalNameDictionary[DAO.Company.Fields.Id_company]];
				UnsetNull(DAO.Company.Fields.Id_company);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Id_company);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Affinity], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Affinity]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Affinity);
				}
			else
				{
				this.Affinity = (long)dr[_internalNameDictionary[DAO.Company.Fields.Affinity]];
				UnsetNull(DAO.Company.Fields.Affinity);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Affinity);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_youtuber], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Id_youtuber]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Id_youtuber);
				}
			else
				{
				this.Id_youtuber = (long)dr[_internalNameDictionary[DAO.Company.Fields.Id_youtuber]];
				UnsetNull(DAO.Company.Fields.Id_youtuber);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Id_youtuber);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Present_collected], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Present_collected]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Present_collected);
				}
			else
				{
				this.Present_collected = (long)dr[_internalNameDictionary[DAO.Company.Fields.Present_collected]];
				UnsetNull(DAO.Company.Fields.Present_collected);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Present_collected);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_npc], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Id_npc]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Id_npc);
				}
			else
				{
				this.Id_npc = (long)dr[_internalNameDictionary[DAO.Company.Fields.Id_npc]];
				UnsetNull(DAO.Company.Fields.Id_npc);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Id_npc);
			}
		if (HasField(_internalNameDictionary[DAO.Company.Fields.Unlocked], dr))
			{
			if (dr[_internalNameDictionary[DAO.Company.Fields.Unlocked]] == DBNull.Value)
				{
				SetNull(DAO.Company.Fields.Unlocked);
				}
			else
				{
				this.Unlocked = (long)dr[_internalNameDictionary[DAO.Company.Fields.Unlocked]];
				UnsetNull(DAO.Company.Fields.Unlocked);

				}
			}
		else
			{
			_isReadOnly = true;
			SetNull(DAO.Company.Fields.Unlocked);
			}

        // Taken after every column is read so the snapshot matches what Fill loaded.
        if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
        {
            _concurrencyArray = GetSerializedObject(this);
        }
			
	}

		/// <summary>
		/// Whether the passed-in <see cref="SqliteDataReader"/> contains the given field name.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for</param>
		/// <param name="reader">The <see cref="SqliteDataReader"/> to check for the field.</param>
		/// <returns>True if the passed in <see cref="SqliteDataReader"/> instance contains the passed-in field name.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
			{
			// Linear scan with ordinal, case-sensitive string equality; it runs once per column
			// per row in Get.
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
		/// Whether the passed-in <see cref="DataRow"/> contains the given field name.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for</param>
		/// <param name="row">The <see cref="DataRow"/> to check for the field.</param>
		/// <returns>True if the passed in <see cref="DataRow"/> instance contains the passed-in field name.</returns>
		protected bool HasField(string fieldName, DataRow row)
			{
			return row.Table.Columns.Contains(fieldName);
			}

		#endregion // Base Public Methods

		#region Get By Methods
		/// <summary>
		/// With fields {Affinity, Unlocked} and id 5 this builds "SELECT [id],[affinity],[unlocked]
		/// FROM [company] WHERE id=5"; [id] is always selected because the read loop below needs
		/// it. A null or empty list selects "*". The id is a long, so it is concatenated without
		/// quoting.
		/// </summary>
		protected void Get(long id, List<DAO.Company.Fields> fields)
		{
			string selectString = "[id],";
			if (fields == null || fields.Count == 0)
				{
				selectString = "*";
				}
			else
				{
				foreach (DAO.Company.Fields field in fields)
					{
					selectString += "[" + _internalNameDictionary[field] + "]," ;
					}
				selectString = selectString.TrimEnd(new char[]{','});
				}
			string sql = "SELECT " + selectString + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
			// The connection comes from SingletonConnection and is not disposed here; only the
			// command and reader are.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
				{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText= sql;
				cmd.Connection = conn;
				try
					{
					using (SqliteDataReader reader = cmd.ExecuteReader())
						{
						// Thrown inside the try below, so the catch wraps it in an Exception
						// carrying the SQL text.
						if (!reader.HasRows)
							{
							throw new RowNotFoundException("company: Could not find row with id of " + id);
							}
						// Every matching row overwrites the same fields, so if several rows
						// matched, the last one read would win.
						while (reader.Read())
							{
							Id = (long)reader["id"];
							UnsetNull(DAO.Company.Fields.Id);
							// Columns left out of a partial select are treated as null; together
							// with _isReadOnly this keeps Save from writing those NULLs unless it
							// is forced.
							if (!HasField("id_company", reader) || reader.IsDBNull(reader.GetOrdinal("id_company")))
								{
								SetNull(DAO.Company.Fields.Id_company);
								}
							else
								{
								Id_company = (long)reader["id_company"];
								UnsetNull(DAO.Company.Fields.Id_company);
								}
							if (!HasField("affinity", reader) || reader.IsDBNull(reader.GetOrdinal("affinity")))
								{
								SetNull(DAO.Company.Fields.Affinity);
								}
							else
								{
								Affinity = (long)reader["affinity"];
								UnsetNull(DAO.Company.Fields.Affinity);
								}
							if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
								{
								SetNull(DAO.Company.Fields.Id_youtuber);
								}
							else
								{
								Id_youtuber = (long)reader["id_youtuber"];
								UnsetNull(DAO.Company.Fields.Id_youtuber);
								}
							if (!HasField("present_collected", reader) || reader.IsDBNull(reader.GetOrdinal("present_collected")))
								{
								SetNull(DAO.Company.Fields.Present_collected);
								}
							else
								{
								Present_collected = (long)reader["present_collected"];
								UnsetNull(DAO.Company.Fields.Present_collected);
								}
							if (!HasField("id_npc", reader) || reader.IsDBNull(reader.GetOrdinal("id_npc")))
								{
								SetNull(DAO.Company.Fields.Id_npc);
								}
							else
								{
								Id_npc = (long)reader["id_npc"];
								UnsetNull(DAO.Company.Fields.Id_npc);
								}
							if (!HasField("unlocked", reader) || reader.IsDBNull(reader.GetOrdinal("unlocked")))
								{
								SetNull(DAO.Company.Fields.Unlocked);
								}
							else
								{
								Unlocked = (long)reader["unlocked"];
								UnsetNull(DAO.Company.Fields.Unlocked);
								}
							}

			// The setters above marked the object dirty, so it is cleared to show that it now
			// matches the database.
			_isDirty = false;
			if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
						}
					}
				catch (Exception ex)
					{
					throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
		}

		private void Get(long id)
			{
			// A null field list makes Get select every column and leaves the object writable.
			Get(id, null);
			}




		#endregion // Get By Methods

		#region Insert, Update, Delete Methods
		/// <summary>
		/// Does not touch _isDirty; callers that change a value set it themselves.
		/// </summary>
		private void UnsetNull(DAO.Company.Fields field)
			{
			_nullDictionary[field] = false;
			}

		/// <summary>
		/// Marks the object dirty so the next Save writes NULL for the column; the cached value
		/// stays in its field.
		/// </summary>
		public void SetNull(DAO.Company.Fields field)
			{
			_isDirty = true;
			_nullDictionary[field] = true;
			}

		public bool IsNull(DAO.Company.Fields field)
			{
			return _nullDictionary[field];
			}

		/// <summary>
		/// Marks every column except Id as null but keeps the field values, so after Delete only
		/// columns set again are written with values.
		/// </summary>
		private void ResetToDefault()
			{
			_nullDictionary[DAO.Company.Fields.Id_company] = true;
			_nullDictionary[DAO.Company.Fields.Affinity] = true;
			_nullDictionary[DAO.Company.Fields.Id_youtuber] = true;
			_nullDictionary[DAO.Company.Fields.Present_collected] = true;
			_nullDictionary[DAO.Company.Fields.Id_npc] = true;
			_nullDictionary[DAO.Company.Fields.Unlocked] = true;
			_oldPrimaryKeyValue = _id;
			}


		public void Delete()
		{
			// Deletes by _id, not by _oldPrimaryKeyValue, and does not check how many rows were
			// affected.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
				{
				cmd.Connection = conn;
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
			// After deletion the object returns to insert mode: the next Save, once a property is
			// set, inserts a new row that gets a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
			}


		public void Save()
		{
			Save(false);
		}

		public void Save(bool forceSave)
			{
			// This check comes before the read-only check, so an unchanged read-only object saves
			// silently without throwing.
			if (_isDirty == false)
				{
				return;
				}
			
			if (_isReadOnly && !forceSave)
				{
				throw new DAO.ReadOnlyException(String.Format("{0} is in a read-only state because only partial fields have been loaded!", "company"));
				}

			if (_isUpdate == false)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

				using (SqliteCommand cmd = new SqliteCommand())
				{
				
					try
					{
						#region Insert Command
						// Id is not inserted; SQLite assigns it, and last_insert_rowid in the same
						// command text returns it to ExecuteScalar.
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;	
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); " + "SELECT last_insert_rowid();";

					if (IsNull(DAO.Company.Fields.Affinity))
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64){Value = _affinity});
					if (IsNull(DAO.Company.Fields.Id_company))
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = _id_company});
					if (IsNull(DAO.Company.Fields.Id_npc))
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){Value = _id_npc});
					if (IsNull(DAO.Company.Fields.Id_youtuber))
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){Value = _id_youtuber});
					if (IsNull(DAO.Company.Fields.Present_collected))
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){Value = _present_collected});
					if (IsNull(DAO.Company.Fields.Unlocked))
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){Value = _unlocked});

						#endregion
						#region Execution
				object pkId = cmd.ExecuteScalar();
				// The snapshot below is taken after _id is set, so it includes the new key.
				_id = (long)pkId;
				_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
						#endregion
					}
					catch (Exception ex)
					{
						// Disk-full errors are passed to SqliteDatabase.HandleDiskFullException
						// and not rethrown; the object then keeps _isUpdate false and _isDirty
						// true.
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

			}
			else
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

				// Not in a using block; the finally below disposes it instead.
				SqliteCommand cmd = new SqliteCommand();
				try
					{
						#region Update Command
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [affinity]=@val1,[id_company]=@val2,[id_npc]=@val3,[id_youtuber]=@val4,[present_collected]=@val5,[unlocked]=@val6 WHERE id=@val7";

					if (IsNull(DAO.Company.Fields.Affinity))
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64){Value = _affinity});
					if (IsNull(DAO.Company.Fields.Id_company))
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){Value = _id_company});
					if (IsNull(DAO.Company.Fields.Id_npc))
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){Value = _id_npc});
					if (IsNull(DAO.Company.Fields.Id_youtuber))
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){Value = _id_youtuber});
					if (IsNull(DAO.Company.Fields.Present_collected))
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){Value = _present_collected});
					if (IsNull(DAO.Company.Fields.Unlocked))
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value});
					else
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){Value = _unlocked});
					// The WHERE key comes from the last load or save rather than the current Id.
					cmd.Parameters.AddWithValue("@val7", _oldPrimaryKeyValue);

				// Runs before the write and outside the inner try, so OutOfSyncException reaches
				// the caller without being wrapped; nothing is written in that case.
				if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
				{
					if (!IsDataEqual())
					{
						throw new OutOfSyncException("company: Row is out of sync with database! Changes not written to database!");
					}
				}

				try
				{
					cmd.ExecuteNonQuery();
					// Updates the key and, when concurrency is on, retakes the snapshot, so a
					// second Save compares against the values just written.
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;

					if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
						// Same disk-full handling as the insert path; other errors are wrapped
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
				#endregion
					}
					finally
					{
						if (cmd != null)
						{
							cmd.Dispose();
						}
					}
			}
			}
			#endregion // Insert, Update, Delete Methods

		#region Additional Methods


		/// <summary>
		///  Returns all rows from the Company table.
		/// </summary>
		/// <returns>A <see cref="DataTable"/> containing the results.</returns>
		internal static DataTable GetAll()
		{        
			// Goes through GetBySqlStatement with no parameters, so nothing is substituted.
			return GetBySqlStatement("SELECT * FROM [company]");
		}


	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
                 int cnt=0;
                int z = 1;
                Dictionary<string,string> paramQuery = new Dictionary<string,string>();
                foreach (object obj in sqlParams)
                {
                    if (obj is string)
                    {
                        sql = sql.Replace("'{" + cnt + "}'", "@val" + z);
                        sql = sql.Replace("{" + cnt + "}", "@val" + z);
                        paramQuery.Add("@val" + z, (string) obj);
                        z++;
                    }
                    else
                    {
                        sql = sql.Replace("{" + cnt + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    cnt++;
                }

		// Static, so it reads the connection string directly instead of using an instance field.
		SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());

		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;

            foreach (KeyValuePair<string,string> pair in paramQuery)
            {
                cmd.Parameters.AddWithValue(pair.Key, pair.Value);
            }

			try
			{
                using (SqliteDataAdapter da = new SqliteDataAdapter())
                {
				    using (DataSet ds = new DataSet())
				    {

					    da.SelectCommand=cmd;
					    da.Fill(ds);
					    // Only the first result table is returned; if the adapter produced none,
					    // the method falls through to return null.
					    if (ds.Tables.Count > 0)
					    {
						    return ds.Tables[0];
					    }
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
	/// Concatenates seven 8-byte values in fixed order (Id, Id_company, Affinity, Id_youtuber,
	/// Present_collected, Id_npc, Unlocked) into 56 bytes. Null flags are not included, so for a
	/// freshly loaded copy a NULL column and a 0 value give the same bytes.
	/// </summary>
	private byte[] GetSerializedObject(Company cls)
	{
		byte[] dataId = ObjectToByteArray(cls.Id);
		byte[] dataId_company = ObjectToByteArray(cls.Id_company);
		byte[] dataAffinity = ObjectToByteArray(cls.Affinity);
		byte[] dataId_youtuber = ObjectToByteArray(cls.Id_youtuber);
		byte[] dataPresent_collected = ObjectToByteArray(cls.Present_collected);
		byte[] dataId_npc = ObjectToByteArray(cls.Id_npc);
		byte[] dataUnlocked = ObjectToByteArray(cls.Unlocked);
		byte[] data = new byte[dataId.Length + dataId_company.Length + dataAffinity.Length + dataId_youtuber.Length + dataPresent_collected.Length + dataId_npc.Length + dataUnlocked.Length];
		System.Array.Copy(dataId, 0, data, 0, dataId.Length);
		System.Array.Copy(dataId_company, 0, data, 0 + dataId.Length, dataId_company.Length);
		System.Array.Copy(dataAffinity, 0, data, 0 + dataId.Length + dataId_company.Length, dataAffinity.Length);
		System.Array.Copy(dataId_youtuber, 0, data, 0 + dataId.Length + dataId_company.Length + dataAffinity.Length, dataId_youtuber.Length);
		System.Array.Copy(dataPresent_collected, 0, data, 0 + dataId.Length + dataId_company.Length + dataAffinity.Length + dataId_youtuber.Length, dataPresent_collected.Length);
		System.Array.Copy(dataId_npc, 0, data, 0 + dataId.Length + dataId_company.Length + dataAffinity.Length + dataId_youtuber.Length + dataPresent_collected.Length, dataId_npc.Length);
		System.Array.Copy(dataUnlocked, 0, data, 0 + dataId.Length + dataId_company.Length + dataAffinity.Length + dataId_youtuber.Length + dataPresent_collected.Length + dataId_npc.Length, dataUnlocked.Length);
		return data;
	}

	/// <summary>
	/// Loads the row again by the current Id through DAO.Company and compares its snapshot with the
	/// one taken at load or save time; a length mismatch or any differing byte counts as out of
	/// sync.
	/// </summary>
	protected bool IsDataEqual()
	{
		DAO.Company dbCopy = new DAO.Company(Id);
		byte[] first = _concurrencyArray;
		byte[] second = GetSerializedObject(dbCopy);
		if (first.Length != second.Length)
		{
			return false;
		}
		for (int x = 0; x < first.Length; x++)
		{
			if (first[x] != second[x])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Each property is a boxed long and never null, so each call returns 8 bytes in the machine's
	/// byte order; the empty-array case does not arise from GetSerializedObject.
	/// </summary>
	private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[0];
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
	

		#endregion // Additional Methods
		}
}
