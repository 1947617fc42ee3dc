using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Fields = DAO.Company_data.Fields;
using ConcurrencyOptions = DAO.Company_data.ConcurrencyOptions;

namespace DAOData {
	/// <summary>
	/// Base data access class of Company_data.
	/// </summary>
	[System.Serializable]
	public abstract class Company_data
	{
		#region Private fields

		protected const string LayerGenTableName = "company_data";
		protected const string LayerGenTableNameDelimited = "[company_data]";
		private const string LayerGenFieldNames = "[channel_type],[company_type],[delivery_delay],[id_competency],[id_npc],[name],[popularity]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private string _name;
		private long _channel_type;
		private long _popularity;
		private long _id_npc;
		private long _company_type;
		private long _delivery_delay;
		private string _id_competency;

		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		protected  Company_data()
		{
			// default values
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="id">Id</param>
		protected  Company_data(long id)
		{
			// default values
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Get(id);

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new selective instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="fields">The fields list to restrict retrieval to.</param>
		protected  Company_data(long id, List<Fields> fields)
		{
			// default values
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Get(id, fields);

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="dr">A DataRow from a SELECT * FROM company_data query.</param>
		protected  Company_data(DataRow dr)
		{
			// default value
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Fill(dr);
			 
			// is no longer dirty
			_isDirty = false;

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="concurrency">The concurrency option.</param>
		protected  Company_data(ConcurrencyOptions concurrency)
		{
			// default value
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;	// used in save, performance tweak
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};
			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="concurrency">The concurrency option.</param>
		protected  Company_data(long id, ConcurrencyOptions concurrency)
		{
			// default values
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Get(id);

 			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new selective instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="fields">The fields list to restrict retrieval to.</param>
		/// <param name="concurrency">The concurrency option.</param>
		protected  Company_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			// default values
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Get(id, fields);

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Company_data" /> class.
		/// </summary>
		/// <param name="dr">A DataRow from a SELECT * FROM company_data query.</param>
		/// <param name="concurrency">The concurrency option.</param>
		protected  Company_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			// default value
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// null data enhancements
			_nullDictionary = new Dictionary<Fields, bool>() {
				{Fields.Id, true},
				{Fields.Name, true},
				{Fields.Channel_type, true},
				{Fields.Popularity, true},
				{Fields.Id_npc, true},
				{Fields.Company_type, true},
				{Fields.Delivery_delay, true},
				{Fields.Id_competency, true},
			};

			// intermal name enhancement
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{Fields.Id, "id"},
				{Fields.Name, "name"},
				{Fields.Channel_type, "channel_type"},
				{Fields.Popularity, "popularity"},
				{Fields.Id_npc, "id_npc"},
				{Fields.Company_type, "company_type"},
				{Fields.Delivery_delay, "delivery_delay"},
				{Fields.Id_competency, "id_competency"},
			};

			Fill(dr);
			 
			// is no longer dirty
			_isDirty = false;

			// old primary key for our updates
			_oldPrimaryKeyValue = _id;
		}

		#region Public properties

		/// <summary>
		/// Id
		/// </summary>
		public virtual long Id {
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}
		
		/// <summary>
		/// Name
		/// </summary>
		public virtual string Name {
			get { return _name; }
			set { 
				_name = value; _isDirty = true;
				if (value == null) SetNull(Fields.Name); else UnsetNull(Fields.Name); }
		}
		
		/// <summary>
		/// Channel_type
		/// </summary>
		public virtual long Channel_type {
			get { return _channel_type; }
			set { _channel_type = value; _isDirty = true;
				UnsetNull(Fields.Channel_type); }
		}
		
		/// <summary>
		/// Popularity
		/// </summary>
		public virtual long Popularity {
			get { return _popularity; }
			set { _popularity = value; _isDirty = true;
				UnsetNull(Fields.Popularity); }
		}
		
		/// <summary>
		/// Id_npc
		/// </summary>
		public virtual long Id_npc {
			get { return _id_npc; }
			set { _id_npc = value; _isDirty = true;
				UnsetNull(Fields.Id_npc); }
		}
		
		/// <summary>
		/// Company_type
		/// </summary>
		public virtual long Company_type {
			get { return _company_type; }
			set { _company_type = value; _isDirty = true;
				UnsetNull(Fields.Company_type); }
		}
		
		/// <summary>
		/// Delivery_delay
		/// </summary>
		public virtual long Delivery_delay {
			get { return _delivery_delay; }
			set { _delivery_delay = value; _isDirty = true;
				UnsetNull(Fields.Delivery_delay); }
		}
		
		/// <summary>
		/// Id_competency
		/// </summary>
		public virtual string Id_competency {
			get { return _id_competency; }
			set { 
				_id_competency = value; _isDirty = true;
				if (value == null) SetNull(Fields.Id_competency); else UnsetNull(Fields.Id_competency); }
		}
		#endregion

		#region Public functions

		/// <summary>
		/// Fills the class from a DataRow.
		/// </summary>
		/// <param name="dr">A DataRow from a SELECT * FROM the company_data table.</param>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
					SetNull(Fields.Id); 
				else {
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value)
					SetNull(Fields.Name); 
				else {
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Channel_type]] == System.DBNull.Value)
					SetNull(Fields.Channel_type); 
				else {
					Channel_type = (long)dr[_internalNameDictionary[Fields.Channel_type]];
					UnsetNull(Fields.Channel_type);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Channel_type);
			}
			if (HasField(_internalNameDictionary[Fields.Popularity], dr))
			{
				if (dr[_internalNameDictionary[Fields.Popularity]] == System.DBNull.Value)
					SetNull(Fields.Popularity); 
				else {
					Popularity = (long)dr[_internalNameDictionary[Fields.Popularity]];
					UnsetNull(Fields.Popularity);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Popularity);
			}
			if (HasField(_internalNameDictionary[Fields.Id_npc], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_npc]] == System.DBNull.Value)
					SetNull(Fields.Id_npc); 
				else {
					Id_npc = (long)dr[_internalNameDictionary[Fields.Id_npc]];
					UnsetNull(Fields.Id_npc);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_npc);
			}
			if (HasField(_internalNameDictionary[Fields.Company_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Company_type]] == System.DBNull.Value)
					SetNull(Fields.Company_type); 
				else {
					Company_type = (long)dr[_internalNameDictionary[Fields.Company_type]];
					UnsetNull(Fields.Company_type);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Company_type);
			}
			if (HasField(_internalNameDictionary[Fields.Delivery_delay], dr))
			{
				if (dr[_internalNameDictionary[Fields.Delivery_delay]] == System.DBNull.Value)
					SetNull(Fields.Delivery_delay); 
				else {
					Delivery_delay = (long)dr[_internalNameDictionary[Fields.Delivery_delay]];
					UnsetNull(Fields.Delivery_delay);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Delivery_delay);
			}
			if (HasField(_internalNameDictionary[Fields.Id_competency], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_competency]] == System.DBNull.Value)
					SetNull(Fields.Id_competency); 
				else {
					Id_competency = (string)dr[_internalNameDictionary[Fields.Id_competency]];
					UnsetNull(Fields.Id_competency);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_competency);
			}
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				// serialize it
				Company_data cls = this;
				_concurrencyArray = GetSerializedObject(cls);
			}
		}

		/// <summary>
		/// Checks if a field exists in a DataReader.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for.</param>
		/// <param name="reader">The DataReader to check.</param>
		/// <returns>A <see cref="System.Boolean"/> value of true if the field exists in the table, false if it does not exist.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if a field exists in a DataRow.
		/// </summary>
		/// <param name="fieldName">The name of the field to check for.</param>
		/// <param name="row">The DataRow to check.</param>
		/// <returns>A <see cref="System.Boolean"/> value of true if the field exists in the table, false if it does not exist.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Gets a row from the company_data table.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="fields">The fields list to restrict retrieval to.</param>
		protected void Get(long id, List<Fields> fields)
		{
			// build a selective statement
			string ourFields = "[" + LayerGenPrimaryKey + "],";
			if (fields == null || fields.Count == 0)
			{
				ourFields = "*";
			}
			else
			{
				foreach (Fields fld in fields)
				{
					ourFields += "[" + _internalNameDictionary[fld] + "],";
				}
				ourFields = ourFields.TrimEnd(new char[] { ',' });
			}

			string sql = "SELECT " + ourFields + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);


			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						if (!dr.HasRows)
							throw new DAO.RowNotFoundException("company_data: Could not find row with id of " + id);

						while (dr.Read())
						{

							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							if (!HasField("name", dr) || dr.IsDBNull(dr.GetOrdinal("name")))
								SetNull(Fields.Name);
							else 
							{
								Name = (string)dr["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("channel_type", dr) || dr.IsDBNull(dr.GetOrdinal("channel_type")))
								SetNull(Fields.Channel_type);
							else 
							{
								Channel_type = (long)dr["channel_type"];
								UnsetNull(Fields.Channel_type);
							}
							if (!HasField("popularity", dr) || dr.IsDBNull(dr.GetOrdinal("popularity")))
								SetNull(Fields.Popularity);
							else 
							{
								Popularity = (long)dr["popularity"];
								UnsetNull(Fields.Popularity);
							}
							if (!HasField("id_npc", dr) || dr.IsDBNull(dr.GetOrdinal("id_npc")))
								SetNull(Fields.Id_npc);
							else 
							{
								Id_npc = (long)dr["id_npc"];
								UnsetNull(Fields.Id_npc);
							}
							if (!HasField("company_type", dr) || dr.IsDBNull(dr.GetOrdinal("company_type")))
								SetNull(Fields.Company_type);
							else 
							{
								Company_type = (long)dr["company_type"];
								UnsetNull(Fields.Company_type);
							}
							if (!HasField("delivery_delay", dr) || dr.IsDBNull(dr.GetOrdinal("delivery_delay")))
								SetNull(Fields.Delivery_delay);
							else 
							{
								Delivery_delay = (long)dr["delivery_delay"];
								UnsetNull(Fields.Delivery_delay);
							}
							if (!HasField("id_competency", dr) || dr.IsDBNull(dr.GetOrdinal("id_competency")))
								SetNull(Fields.Id_competency);
							else 
							{
								Id_competency = (string)dr["id_competency"];
								UnsetNull(Fields.Id_competency);
							}
						}
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// serialize it
							Company_data cls = this;
							_concurrencyArray = GetSerializedObject(cls);
						}
					}
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			_isDirty = false;
		}

		/// <summary>
		/// Gets a row from the company_data table.
		/// </summary>
		/// <param name="id">Id</param>
		private void Get(long id)
		{
			// call the selective Get with an empty list to achieve a select *
			Get(id, null);
		}

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets a NULL column flag.
		/// </summary>
		/// <param name="field">The field to set.</param>
		public void SetNull(Fields field)
		{ 
			_isDirty = true;
			_nullDictionary[field] = true; 
		}

		/// <summary>
		/// Returns the value of the NULL flag.
		/// </summary>
		/// <param name="field">The field to check.</param>
		/// <returns>A <see cref="System.Boolean"/> value of true if the field is NULL, false if it is not.</returns>
		public bool IsNull(Fields field)
		{ 
			return _nullDictionary[field]; 
		}

		/// <summary>
		/// Resets the class back into default init state.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Channel_type] = true;
			_nullDictionary[Fields.Popularity] = true;
			_nullDictionary[Fields.Id_npc] = true;
			_nullDictionary[Fields.Company_type] = true;
			_nullDictionary[Fields.Delivery_delay] = true;
			_nullDictionary[Fields.Id_competency] = true;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Hard deletes a row from the company_data table. USE WITH CAUTION!
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [company_data] WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
                
                try {
					cmd.ExecuteNonQuery();
				} catch (System.Exception ex) {
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// reset what we can
			ResetToDefault();

			// is no longer dirty
			_isDirty = false;
			// no longer an update
			_isUpdate = false;
		}

		/// <summary>
		/// Saves the current instance. If the class was loaded from a query with only a few columns,
		/// it will throw an exception since it does not have consistent data.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves the current instance. If the class was loaded from a query with only a few columns,
		/// it will throw an exception since it does not have consistent data. You can still force the 
		/// save by setting forceSave to true.
		/// </summary>
		/// <param name="forceSave">Bool to set whether to force the data to be saved even if it is in an read-only state (loaded from a query which only returns some columns).</param>
		public void Save(bool forceSave)
		{
			// decide update versus insert
			// decide by primary key

			// is it dirty?
			if (!_isDirty)
				return; // do nothing, no changes to save

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("company_data is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{	
				// insert

				// build the command
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "INSERT INTO [company_data] ([channel_type],[company_type],[delivery_delay],[id_competency],[id_npc],[name],[popularity]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
						cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _channel_type });
						cmd.Parameters.Add(IsNull(Fields.Company_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _company_type });
						cmd.Parameters.Add(IsNull(Fields.Delivery_delay) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _delivery_delay });
						cmd.Parameters.Add(IsNull(Fields.Id_competency) ? new SqliteParameter("@val4", System.Data.DbType.String) { Value = System.DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.String) { Value = _id_competency });
						cmd.Parameters.Add(IsNull(Fields.Id_npc) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _id_npc });
						cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val6", System.Data.DbType.String) { Value = System.DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.String) { Value = _name });
						cmd.Parameters.Add(IsNull(Fields.Popularity) ? new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _popularity });
						var result = cmd.ExecuteScalar();
						_id = (long)result;

						// old primary key for our updates
						_oldPrimaryKeyValue = _id;

						// is now an update
						_isUpdate = true;
						// is no longer dirty
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// serialize it
							Company_data cls = this;
							_concurrencyArray = GetSerializedObject(cls);
						}

					} catch (System.Exception ex) { 
						if (ex.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else throw new System.Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{	
				// update

				
				// build the command
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [company_data] SET [channel_type]=@val1,[company_type]=@val2,[delivery_delay]=@val3,[id_competency]=@val4,[id_npc]=@val5,[name]=@val6,[popularity]=@val7 WHERE id=@val8";

					
					cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _channel_type });
					cmd.Parameters.Add(IsNull(Fields.Company_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _company_type });
					cmd.Parameters.Add(IsNull(Fields.Delivery_delay) ? new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _delivery_delay });
					cmd.Parameters.Add(IsNull(Fields.Id_competency) ? new SqliteParameter("@val4", System.Data.DbType.String) { Value = System.DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.String) { Value = _id_competency });
					cmd.Parameters.Add(IsNull(Fields.Id_npc) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _id_npc });
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val6", System.Data.DbType.String) { Value = System.DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.String) { Value = _name });
					cmd.Parameters.Add(IsNull(Fields.Popularity) ? new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _popularity });
					
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

					// concurrency check
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// check if data is the same
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("company_data: Row is out of sync with database! Changes not written to database!");
						}
					}
					
					try {
						cmd.ExecuteNonQuery();
						// old primary key for our updates
						_oldPrimaryKeyValue = _id;
					
						// is now an update
						_isUpdate = true;
						// is no longer dirty
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// serialize it
							Company_data cls = this;
							_concurrencyArray = GetSerializedObject(cls);
						}
					} catch (System.Exception ex) {
						if (ex.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else throw new System.Exception("SQL: " + cmd.CommandText, ex);
					}
				} finally {
					if (cmd != null) cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Selects all rows of the company_data table.
		/// </summary>
		/// <returns>A <see cref="DataTable"/> (temporarily) containing the rows.</returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");
		}

		/// <summary>
		/// Selects rows based on custom SQL and paramaters
		/// </summary>
		/// <param name="sql">SQL Statement with parameters identified as {0} for first param, {1} for 2nd, etc.</param>
		/// <param name="sqlParams">The parameters to replace in the SQL Statement.</param>
		/// <returns>A <see cref="DataTable"/> (temporarily) containing the rows affected.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int pidx = 1;
			Dictionary<string, string> pcol = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					sql = sql.Replace("'{" + i + "}'", "@val" + pidx );
					sql = sql.Replace("{" + i + "}", "@val" + pidx );
					pcol.Add("@val" + pidx, (string)param);
					pidx ++;
				} else {
					sql = sql.Replace("{" + i + "}", System.Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture)); 
				}
				++i;
			}

			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> kvp in pcol)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet()) {
							da.SelectCommand = cmd;
							da.Fill(ds);
							if (ds.Tables.Count > 0) return ds.Tables[0];
						}
					}
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}

		#endregion

		#region Concurrency utilities

		#region Members and settings

		/// <summary>
		/// Serializes the field values of a class into one byte array.
		/// </summary>
		private byte[] GetSerializedObject(Company_data cls)
		{
			byte[] arr1 = ObjectToByteArray(cls.Id);
			byte[] arr2 = ObjectToByteArray(cls.Name);
			byte[] arr3 = ObjectToByteArray(cls.Channel_type);
			byte[] arr4 = ObjectToByteArray(cls.Popularity);
			byte[] arr5 = ObjectToByteArray(cls.Id_npc);
			byte[] arr6 = ObjectToByteArray(cls.Company_type);
			byte[] arr7 = ObjectToByteArray(cls.Delivery_delay);
			byte[] arr8 = ObjectToByteArray(cls.Id_competency);

			byte[] arrResult = new byte[arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length + arr8.Length];
			System.Array.Copy(arr1, 0, arrResult, 0, arr1.Length);
			System.Array.Copy(arr2, 0, arrResult, 0 + arr1.Length, arr2.Length);
			System.Array.Copy(arr3, 0, arrResult, 0 + arr1.Length + arr2.Length, arr3.Length);
			System.Array.Copy(arr4, 0, arrResult, 0 + arr1.Length + arr2.Length + arr3.Length, arr4.Length);
			System.Array.Copy(arr5, 0, arrResult, 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length, arr5.Length);
			System.Array.Copy(arr6, 0, arrResult, 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length, arr6.Length);
			System.Array.Copy(arr7, 0, arrResult, 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length, arr7.Length);
			System.Array.Copy(arr8, 0, arrResult, 0 + arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length + arr6.Length + arr7.Length, arr8.Length);

			return arrResult;
		}

		/// <summary>
		/// Checks if the serialized object is different from the database and original version.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Company_data cls = new DAO.Company_data(Id);
            byte[] arr1 = _concurrencyArray;
			byte[] arr2 = GetSerializedObject(cls);

			if (arr1.Length != arr2.Length) return false;
			for (int i = 0; i < arr1.Length; i++)
			{
				if (arr1[i] != arr2[i]) return false;
			}

			return true;
		}

		/// <summary>
		/// Serializes an object into a byte array.
		/// </summary>
		/// <param name="obj">Object to serialize.</param>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
				return new byte[0];  
			using(MemoryStream ms = new MemoryStream())
			using(BinaryWriter bw = new BinaryWriter(ms))
			{        
			     if (obj is long) bw.Write((long)obj); else bw.Write(obj.ToString());
			     bw.Flush();
			     return ms.ToArray();    
			}
		}	

		#endregion

		#endregion
	}
}
