using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Video_instrument_tactic.Fields;
using ConcurrencyOptions = DAO.Video_instrument_tactic.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// The base layer for Video_instrument_tactic
	/// </summary>
	[Serializable]
	public abstract class Video_instrument_tactic
	{
		#region Constructors

		/// <summary>
		/// Default Video_instrument_tactic constructor.
		/// </summary>
		protected Video_instrument_tactic()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic row from the database, by primary key.
		/// </summary>
		/// <param name="id"></param>
		protected Video_instrument_tactic(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		
		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic row from the database, by primary key, and only fills the properties specified in the "fields" List.
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="id"></param>
		protected Video_instrument_tactic(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Populates our public fields from the passed System.Data.DataRow object
		/// </summary>
		/// <param name="dr"></param>
		protected Video_instrument_tactic(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		/// <summary>
		/// Default Video_instrument_tactic constructor.
		/// </summary>
		protected Video_instrument_tactic(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic row from the database, by primary key.
		/// </summary>
		/// <param name="id"></param>
		protected Video_instrument_tactic(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic row from the database, by primary key, and only fills the properties specified in the "fields" List.
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="id"></param>
		protected Video_instrument_tactic(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Populates our public fields from the passed System.Data.DataRow Object
		/// </summary>
		/// <param name="dr"></param>
		protected Video_instrument_tactic(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			//setup default values for each field, so that sub-classes don't have to
			_nullDictionary = new Dictionary<Fields, bool>{
				{Fields.Id, true},
				{Fields.Id_instrument_family, true},
				{Fields.Tecnica_num, true},
				{Fields.Recording_order, true},
			};
			
			_internalNameDictionary = new Dictionary<Fields, string> {
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_instrument_family, "id_instrument_family"},
				{Fields.Tecnica_num, "tecnica_num"},
				{Fields.Recording_order, "recording_order"},
			};
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		
		#region Properties and Methods

		public virtual long Id{
			get{ return _id; }
			protected set{
				_id = value; _isDirty=true;
			}		
		}
		
		public virtual long Id_instrument_family{
			get{ return _id_instrument_family; }
			set{
				_id_instrument_family = value;
				_isDirty=true;
				UnsetNull(Fields.Id_instrument_family);
			}		
		}
		
		public virtual long Tecnica_num{
			get{ return _tecnica_num; }
			set{
				_tecnica_num = value;
				_isDirty=true;
				UnsetNull(Fields.Tecnica_num);
			}		
		}
		
		public virtual long Recording_order{
			get{ return _recording_order; }
			set{
				_recording_order = value;
				_isDirty=true;
				UnsetNull(Fields.Recording_order);
			}		
		}		


		/// <summary>
		/// Fills the values on the properties with the values from the DataRow
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
				    Id = (long) dr[_internalNameDictionary[Fields.Id]];
				    UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			
			if (HasField(_internalNameDictionary[Fields.Id_instrument_family], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_instrument_family]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_instrument_family);
				}
				else
				{
				    Id_instrument_family = (long) dr[_internalNameDictionary[Fields.Id_instrument_family]];
				    UnsetNull(Fields.Id_instrument_family);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_instrument_family);
			}
			
			if (HasField(_internalNameDictionary[Fields.Tecnica_num], dr))
			{
				if (dr[_internalNameDictionary[Fields.Tecnica_num]] == System.DBNull.Value)
				{
					SetNull(Fields.Tecnica_num);
				}
				else
				{
				    Tecnica_num = (long) dr[_internalNameDictionary[Fields.Tecnica_num]];
				    UnsetNull(Fields.Tecnica_num);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Tecnica_num);
			}
			
			if (HasField(_internalNameDictionary[Fields.Recording_order], dr))
			{
				if (dr[_internalNameDictionary[Fields.Recording_order]] == System.DBNull.Value)
				{
					SetNull(Fields.Recording_order);
				}
				else
				{
				    Recording_order = (long) dr[_internalNameDictionary[Fields.Recording_order]];
				    UnsetNull(Fields.Recording_order);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Recording_order);
			}
			
			if(_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Checks a SqliteDataReader for the exsistance of a field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++) if (reader.GetName(i) == fieldName) return true;
			return false;
		}
		
		/// <summary>
		/// Checks a DataRow for the exsistance of a field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic object by primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields">A List of fields. Can be null or empty to get all fields.</param>
		protected void Get(long id, List<Fields> fields)
		{
			string sql = "[id],";
            if (fields == null || fields.Count == 0)
			{
				sql = "*";
			}
			else
			{
				foreach(Fields s in fields) { sql += "[" + _internalNameDictionary[s] + "],";
                }
				sql = sql.TrimEnd(new char[] { ',' });
			}

                        var connection = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = "SELECT " + sql + " FROM [video_instrument_tactic] WHERE id=" + id;
				command.Connection = connection;
				
				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						if (!reader.HasRows) throw new DAO.RowNotFoundException("video_instrument_tactic: Could not find row with id of " + id);
						
						while (reader.Read())
						{
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							if (!HasField("id_instrument_family", reader) || reader.IsDBNull(reader.GetOrdinal("id_instrument_family")))
								SetNull(Fields.Id_instrument_family);
							else
							{
							    Id_instrument_family = (long) reader["id_instrument_family"];
							    UnsetNull(Fields.Id_instrument_family);
							}
							if (!HasField("tecnica_num", reader) || reader.IsDBNull(reader.GetOrdinal("tecnica_num")))
								SetNull(Fields.Tecnica_num);
							else
							{
							    Tecnica_num = (long) reader["tecnica_num"];
							    UnsetNull(Fields.Tecnica_num);
							}
							if (!HasField("recording_order", reader) || reader.IsDBNull(reader.GetOrdinal("recording_order")))
								SetNull(Fields.Recording_order);
							else
							{
							    Recording_order = (long) reader["recording_order"];
							    UnsetNull(Fields.Recording_order);
							}

						}
						
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}// end using SqlDataReader
				}
				catch (Exception ex) 
				{ 
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}// end using SqlCommand
		}

		/// <summary>
		/// Indirectly "Gets" a Video_instrument_tactic object by primary key.
		/// </summary>
		/// <param name="id"></param>
		private void Get(long id)
		{
			Get(id, null);
		}
		
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field]=false;
		}
		
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field]=true;
		}
		
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Resets our private fields, used only in the Delete method
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_instrument_family] = true;
			_nullDictionary[Fields.Tecnica_num] = true;
			_nullDictionary[Fields.Recording_order] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes the current Video_instrument_tactic object from the database.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [video_instrument_tactic] WHERE [id]=" + _id;

            var connection = SingletonConnection.getConnection(_connectionString);
			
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
			
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Saves the current Video_instrument_tactic object to the database.
		/// Performs either an Update or Insert operation.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Saves the current Video_instrument_tactic object to the database.
		/// Performs either an Update or Insert operation.
		/// To allow saving of an object that has been loaded using Get([fieldCollection]), then you can pass
		///  forceSave as true. This is defaulted to false, to prevent accidential update/insertion of incomplete data.
		/// </summary>
		/// <param name="forceSave"></param>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return;
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("video_instrument_tactic is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				string sql = "INSERT INTO [video_instrument_tactic] ([id_instrument_family],[recording_order],[tecnica_num]) VALUES (@val1,@val2,@val3); " +
				             "SELECT last_insert_rowid();";

			    var connection = SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand command = new SqliteCommand())
				{
					try {
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						command.CommandText = sql;
						
						command.Parameters.Add(IsNull(Fields.Id_instrument_family) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_instrument_family });
						command.Parameters.Add(IsNull(Fields.Recording_order) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _recording_order });
						command.Parameters.Add(IsNull(Fields.Tecnica_num) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _tecnica_num });
						
						object scopeId = command.ExecuteScalar();
						_id = (long)scopeId;
						
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if(_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						else throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
			}
			else
			{
				string sql = "UPDATE [video_instrument_tactic] SET " +
				             "[id_instrument_family]=@val1,[recording_order]=@val2,[tecnica_num]=@val3 WHERE id=@val4";

			    var connection = SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					command.CommandText = sql;
					
					command.Parameters.Add(IsNull(Fields.Id_instrument_family) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_instrument_family });
					command.Parameters.Add(IsNull(Fields.Recording_order) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _recording_order });
					command.Parameters.Add(IsNull(Fields.Tecnica_num) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _tecnica_num });
					
					command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					
					if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new OutOfSyncException("video_instrument_tactic: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						command.ExecuteNonQuery();
	
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						else throw new Exception("SQL: " + command.CommandText, ex);
					}
				}	
			}
		}
		#endregion
		
		#region Static Methods

		/// <summary>
		/// Gets all of the Video_instrument_tactic data rows from the database.
		/// </summary>
		/// <returns></returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [video_instrument_tactic]");
		}

		/// <summary>
		/// Gets a DataTable by SQL statement
		/// </summary>
		/// <returns></returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
                    int i = 0;
                    int num = 1;
                    Dictionary<string, string> stringParams = new Dictionary<string, string>();
                    foreach (object param in sqlParams)
                    { 
                        //String parameters are bound as named parameters to avoid SQL injection;
                        //other parameters are written into the statement as text.
                        if (param is string)
                        {
                            sql = sql.Replace("\'{" + i + "}\'", "@val" + num);
                            sql = sql.Replace("{" + i + "}", "@val" + num);
                            stringParams.Add("@val" + num, (string) param);
                            num++;
                        }
                        else
                        {
                            sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                        }
                        i++;
                    }
                    var connection = SingletonConnection.getConnection(Universal.GetConnectionString());
                        using (SqliteCommand command = new SqliteCommand())
			{
                            command.Connection = connection;
                            command.CommandType = CommandType.Text;
                            command.CommandText = sql;
						
                            foreach (KeyValuePair<string, string> kv in stringParams) { 
                                command.Parameters.AddWithValue(kv.Key, kv.Value);
                            }

				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(ds);
							if (ds.Tables.Count > 0) return ds.Tables[0];

						}//using
					}//using
				}
				catch (Exception ex) { throw new Exception("SQL: " + command.CommandText, ex);}
			}

			return null;
		}

		
		/// <summary>
		/// This private method computes a serialized object of the passed in object
		/// for use with the early-binding concurrency support.
		/// </summary>
		/// <param name="cls"></param>
		/// <returns></returns>
		private byte[] GetSerializedObject(Video_instrument_tactic cls) {
			byte[] arrId = ObjectToByteArray(cls.Id);
			byte[] arrId_instrument_family = ObjectToByteArray(cls.Id_instrument_family);
			byte[] arrTecnica_num = ObjectToByteArray(cls.Tecnica_num);
			byte[] arrRecording_order = ObjectToByteArray(cls.Recording_order);

			byte[] result = new byte[arrId.Length + arrId_instrument_family.Length + arrTecnica_num.Length + arrRecording_order.Length];
			Array.Copy(arrId, 0, result, 0, arrId.Length);
			Array.Copy(arrId_instrument_family, 0, result, 0 + arrId.Length, arrId_instrument_family.Length);
			Array.Copy(arrTecnica_num, 0, result, 0 + arrId.Length + arrId_instrument_family.Length, arrTecnica_num.Length);
			Array.Copy(arrRecording_order, 0, result, 0 + arrId.Length + arrId_instrument_family.Length + arrTecnica_num.Length, arrRecording_order.Length);

			return result;
		}

		protected bool IsDataEqual() {
			DAO.Video_instrument_tactic db = new DAO.Video_instrument_tactic(Id);
			byte[] dbArray = _concurrencyArray;
			byte[] dataArray = GetSerializedObject(db);

			if(dbArray.Length != dataArray.Length) {
				return false;
			}
			for(int i = 0; i < dbArray.Length; i++) {
				if(dbArray[i] != dataArray[i]) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Serializes a numeric value into a byte array
		/// </summary>
		/// <param name="obj">value to serialize</param>
		/// <returns>byte array of the value</returns>
		private byte[] ObjectToByteArray(Object obj) {
			if(obj == null)
				return new byte[0];
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion

		#region Private Members

		/// <summary>
		/// The name of the table in the database that this layer object reflects into
		/// </summary>
		protected const string LayerGenTableName = "video_instrument_tactic";
		protected const string LayerGenTableNameDelimited = "[video_instrument_tactic]";
		
		/// <summary>
		/// The name and order of the fields in the database
		/// </summary>
        private const string LayerGenFieldNames = "[id_instrument_family],[recording_order],[tecnica_num]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
		/// <summary>
		/// The name of the primary key in the database
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
			
		
		private long _id;
		private long _id_instrument_family;
		private long _tecnica_num;
		private long _recording_order;
		
		/// <summary>
		/// This bool tells the save method (called by Save()) whether to create a new row
		/// in the database, or save to the currently loaded one (Insert or Update)
		/// </summary>
		protected bool _isUpdate;
		
		/// <summary>
		/// This bool tells the save method (called by Save()) whether there are any changes
		/// to be saved, if not - the save method exits
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Set when only part of the fields have been loaded.
		/// Affects saving to the database ONLY in that forceSave must be true on a Save method-call to save
		/// </summary>
		private bool _isReadOnly;
		
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		
		private readonly string _connectionString;
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// This dictionary holds the "is null" entries for the data. This allows
		/// NULL values to be passed (internally) to the layer and database.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;

		#endregion
	}
}
