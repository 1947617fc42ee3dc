/*
 * Maps rows of the SQLite [mission] table to an object, tracks which fields are null, changed or
 * only partly loaded, and writes the object back. A row gets in through a constructor: either by
 * key, where Get runs a SELECT, or from a DataRow, where Fill copies the columns. Either path sets
 * the backing fields through the property setters and records null flags in _nullDictionary. Save
 * then chooses INSERT or UPDATE from _isUpdate, and skips the write when _isDirty is false. When
 * concurrency checking is on, a byte snapshot of the field values is taken after each load or save
 * and compared with a freshly built copy before each UPDATE. The static GetAll and
 * GetBySqlStatement return DataTables whose rows can be passed to the DataRow constructors.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using UnityEngine;

namespace DAOData
{
	/// <summary>
	/// Abstract, so instances are built through a subclass; IsDataEqual constructs DAO.Mission
	/// directly to get a comparison copy.
	/// </summary>
	[Serializable]
	public abstract class Mission
	{
		#region Members
		
		protected const string LayerGenTableName = "mission";
		
		
		
		protected const string LayerGenTableNameDelimited = "[mission]";
		
		
		
		
		private const string LayerGenFieldNames = "[claimed],[completed],[id_mission],[id_savegame],[progress],[progress_extra]";
		
		
		
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		
		
		
		/// <summary>
		/// Column name of the key; Get reads the key column by this name, and
		/// _internalNameDictionary maps Fields.Id to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		
		
		
		
		private long _id;
		
		private long _id_mission;
		
		private long _id_savegame;
		
		private long _progress;
		
		private long _progress_extra;
		
		private long _completed;
		
		private long _claimed;
		
		
		/// <summary>
		/// Set by every property setter and by SetNull; cleared after a load, insert, update or
		/// delete. Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		
		/// <summary>
		/// Field initializers run before any constructor body, so each constructor can copy this
		/// value into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		private readonly string _connectionString;
		
		/// <summary>
		/// False means the next Save runs an INSERT and true means an UPDATE. The key constructors
		/// and the DataRow constructors set it to true, and a successful insert sets it to true as
		/// well.
		/// </summary>
		protected bool _isUpdate;
		
		
		/// <summary>
		/// True when only some columns were loaded, either through a non-empty fields list or a
		/// DataRow that lacks a column. Save then refuses to write unless forceSave is passed, so
		/// that unloaded columns are not written as NULL.
		/// </summary>
		private bool _isReadOnly;
		
		/// <summary>
		/// Byte snapshot of the seven field values from GetSerializedObject; it is only filled when
		/// _concurrency is not Ignore, and IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		
		private readonly DAO.Mission.ConcurrencyOptions _concurrency;
		
		/// <summary>
		/// One entry per field; true means Save writes DBNull for that column instead of the
		/// backing field's value.
		/// </summary>
		private readonly Dictionary<DAO.Mission.Fields, bool> _nullDictionary;
		
		
		/// <summary>
		/// Maps each Fields value to its SQL column name; Fill and Get use it to find columns in a
		/// row or to build the select list.
		/// </summary>
		private readonly Dictionary<DAO.Mission.Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// Key used in the UPDATE's WHERE clause; it is copied from _id after each load, insert,
		/// update and ResetToDefault.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// New unsaved row: every field starts flagged null and _isUpdate is false, so the first
		/// Save inserts.
		/// </summary>
		protected Mission()
		{
			_concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// All seven fields start as null; each setter clears its own flag, so a field never
			// set is saved as NULL.
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				
				{DAO.Mission.Fields.Id_mission, true},
				
				{DAO.Mission.Fields.Id_savegame, true},
				
				{DAO.Mission.Fields.Progress, true},
				
				{DAO.Mission.Fields.Progress_extra, true},
				
				{DAO.Mission.Fields.Completed, true},
				
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				
				{DAO.Mission.Fields.Progress, "progress"},
				
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				
				{DAO.Mission.Fields.Completed, "completed"},
				
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			// _id is still 0 here, so the old key is 0 until an insert assigns the real rowid.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads every column of row id at once; Get throws if no row has that key.
		/// </summary>
		protected Mission(long id)
		{
			_concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			// Get ends by clearing _isDirty, so the property setters it calls do not leave the
			// object marked as changed.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads only the listed columns plus id; a non-empty list makes the object read-only for
		/// Save.
		/// </summary>
		protected Mission(long id, List<DAO.Mission.Fields> fields)
		{
			_concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// For example, fields = [Progress] gives true, while null or an empty list gives false
			// and loads all columns.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Builds the object from a row such as one returned by GetAll; columns missing from the
		/// row's table make it read-only.
		/// </summary>
		protected Mission(DataRow dr)
		{
			_concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			Fill(dr);
			// Fill sets values through the property setters, which mark the object dirty, so the
			// flag is reset here to show that it matches the database.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the parameterless constructor but lets the caller enable concurrency checking;
		/// no snapshot exists until the first load or insert.
		/// </summary>
		protected Mission(DAO.Mission.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads all columns of row id with the given concurrency mode; Get takes the snapshot when
		/// the mode is not Ignore.
		/// </summary>
		protected Mission(long id, DAO.Mission.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Partial load with concurrency; a non-empty fields list makes Save require forceSave.
		/// </summary>
		protected Mission(long id, List<DAO.Mission.Fields> fields, DAO.Mission.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// DataRow load with concurrency; Fill takes the snapshot at its end when the mode is not
		/// Ignore.
		/// </summary>
		protected Mission(DataRow dr, DAO.Mission.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Mission.Fields, bool>()
			{
				{DAO.Mission.Fields.Id, true},
				{DAO.Mission.Fields.Id_mission, true},
				{DAO.Mission.Fields.Id_savegame, true},
				{DAO.Mission.Fields.Progress, true},
				{DAO.Mission.Fields.Progress_extra, true},
				{DAO.Mission.Fields.Completed, true},
				{DAO.Mission.Fields.Claimed, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Mission.Fields, string>()
			{
				{DAO.Mission.Fields.Id, LayerGenPrimaryKey},
				{DAO.Mission.Fields.Id_mission, "id_mission"},
				{DAO.Mission.Fields.Id_savegame, "id_savegame"},
				{DAO.Mission.Fields.Progress, "progress"},
				{DAO.Mission.Fields.Progress_extra, "progress_extra"},
				{DAO.Mission.Fields.Completed, "completed"},
				{DAO.Mission.Fields.Claimed, "claimed"}
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// The setter is protected, so only loading code changes the key; it marks the object dirty
		/// but leaves the null flag to the caller, as Fill and Get do with UnsetNull.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Each public setter stores the value, marks the object dirty and clears the field's null
		/// flag, so the next Save writes this value.
		/// </summary>
		public virtual long Id_mission
		{
			get { return _id_mission; }
			set
			{
				_id_mission = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Id_mission);
			}
		}
		
		
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Id_savegame);
			}
		}
		
		
		public virtual long Progress
		{
			get { return _progress; }
			set
			{
				_progress = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Progress);
			}
		}
		
		
		public virtual long Progress_extra
		{
			get { return _progress_extra; }
			set
			{
				_progress_extra = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Progress_extra);
			}
		}
		
		
		public virtual long Completed
		{
			get { return _completed; }
			set
			{
				_completed = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Completed);
			}
		}
		
		
		public virtual long Claimed
		{
			get { return _claimed; }
			set
			{
				_claimed = value;
				_isDirty = true;
				UnsetNull(DAO.Mission.Fields.Claimed);
			}
		}
		
		
		#endregion
		
		#region Generated Methods
		
		/// <summary>
		/// Copies each of the seven columns from dr. A column holding DBNull is flagged null, a
		/// column missing from the table flags the field null and sets read-only, and any other
		/// value is unboxed as Int64, which throws InvalidCastException if the column holds another
		/// type.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// A column present in the row's table but holding DBNull only sets the null flag,
			// while a missing column also makes the object read-only.
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Id]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Id);
				}
				else
				{
					Id =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Id]];
					
					UnsetNull(DAO.Mission.Fields.Id);
				}
			}
			else
			{
				// A row without the key column is still accepted, but read-only then blocks a
				// plain Save.
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Id);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id_mission], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Id_mission]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Id_mission);
				}
				else
				{
					Id_mission =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Id_mission]];
					
					UnsetNull(DAO.Mission.Fields.Id_mission);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Id_mission);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id_savegame], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Id_savegame]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Id_savegame);
				}
				else
				{
					Id_savegame =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Id_savegame]];
					
					UnsetNull(DAO.Mission.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Id_savegame);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Progress], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Progress]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Progress);
				}
				else
				{
					Progress =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Progress]];
					
					UnsetNull(DAO.Mission.Fields.Progress);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Progress);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Progress_extra], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Progress_extra]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Progress_extra);
				}
				else
				{
					Progress_extra =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Progress_extra]];
					
					UnsetNull(DAO.Mission.Fields.Progress_extra);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Progress_extra);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Completed], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Completed]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Completed);
				}
				else
				{
					Completed =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Completed]];
					
					UnsetNull(DAO.Mission.Fields.Completed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Completed);
			}
			
			if(HasField(_internalNameDictionary[DAO.Mission.Fields.Claimed], dr))
			{
				if(dr[_internalNameDictionary[DAO.Mission.Fields.Claimed]] is DBNull)
				{
					SetNull(DAO.Mission.Fields.Claimed);
				}
				else
				{
					Claimed =(Int64) dr[_internalNameDictionary[DAO.Mission.Fields.Claimed]];
					
					UnsetNull(DAO.Mission.Fields.Claimed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Mission.Fields.Claimed);
			}
			
			
			
			// The snapshot is taken after all seven fields are set, so it reflects the loaded row.
			if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		
		/// <summary>
		/// Determine if a column name is present in the result set or not.
		/// </summary>
		/// <param name="fieldName">Name of the SQLite column.</param>
		/// <param name="reader">sqlite data reader object.</param>
		/// <returns>True if column exists, otherwise false.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Compares column names exactly with ==, scanning every column of the current result
			// set; Get uses this to tell columns left out of a partial select.
			for(int i = 0; i<reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Determine if a column name is present in the result set or not.
		/// </summary>
		/// <param name="fieldName">Name of the DataTable column.</param>
		/// <param name="row">DataRow object.</param>
		/// <returns>True if column exists, otherwise false.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Used to load a single Mission row from the database
		/// filling in all of the fields with information
		/// from the data reader.
		/// </summary>
		/// <param name="id">
		/// primary key to be used to look up the data in the table
		/// </param>
		/// <param name="fields">
		/// Field enums for each field to be loaded, an enum for each
		/// database column that must be loaded.
		/// If this parameter is null it will load ALL fields
		/// </param>
		protected void Get(long id, List<DAO.Mission.Fields> fields)
		{
			// The key column is always selected in a partial load because the loop below reads it
			// without any check.
			var fieldString = "[id],";
			// For example, fields = [Progress, Claimed] builds "[id],[progress],[claimed]," and
			// the TrimEnd removes the last comma.
			if(fields == null || fields.Count == 0)
			{
				fieldString = "*";
			} else {
				foreach(var field in fields)
				{
					fieldString += "[" + _internalNameDictionary[field] + "],";
				}
				fieldString = fieldString.TrimEnd(new char[] { ',' });
			}
			// With id 42 and no fields this gives SELECT * FROM [mission] WHERE id=42; id is a
			// long, so it is inserted into the text as digits.
			var sqlSelect = "SELECT " + fieldString + " FROM [mission] WHERE id=" + id;
			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(var command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sqlSelect;
				command.Connection = conn;
				try {
					using(var reader = command.ExecuteReader())
					{
						// Raised inside the try, so the caller receives it as the inner exception
						// of the "SQL: ..." wrapper below, not directly.
						if(!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("mission: Could not find row with id of " + id);
						}
						
						// Every returned row is copied into the same fields, so if several rows
						// matched, the last one read would win.
						while(reader.Read())
						{
							// The indexer unboxes the value, so the key column must come back as a
							// 64-bit integer.
							Id =(Int64)reader[LayerGenPrimaryKey];

							UnsetNull(DAO.Mission.Fields.Id);
							
							// Columns left out of a partial select fail HasField and are flagged
							// null, so Save would write NULL for them; read-only guards against
							// that.
							if(HasField("id_mission", reader) && !reader.IsDBNull( reader.GetOrdinal( "id_mission" ) ))
							{
								Id_mission =(Int64)reader["id_mission"];

								UnsetNull(DAO.Mission.Fields.Id_mission);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Id_mission);
							}
							
							if(HasField("id_savegame", reader) && !reader.IsDBNull( reader.GetOrdinal( "id_savegame" ) ))
							{
								Id_savegame =(Int64)reader["id_savegame"];

								UnsetNull(DAO.Mission.Fields.Id_savegame);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Id_savegame);
							}
							
							if(HasField("progress", reader) && !reader.IsDBNull( reader.GetOrdinal( "progress" ) ))
							{
								Progress =(Int64)reader["progress"];

								UnsetNull(DAO.Mission.Fields.Progress);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Progress);
							}
							
							if(HasField("progress_extra", reader) && !reader.IsDBNull( reader.GetOrdinal( "progress_extra" ) ))
							{
								Progress_extra =(Int64)reader["progress_extra"];

								UnsetNull(DAO.Mission.Fields.Progress_extra);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Progress_extra);
							}
							
							if(HasField("completed", reader) && !reader.IsDBNull( reader.GetOrdinal( "completed" ) ))
							{
								Completed =(Int64)reader["completed"];

								UnsetNull(DAO.Mission.Fields.Completed);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Completed);
							}
							
							if(HasField("claimed", reader) && !reader.IsDBNull( reader.GetOrdinal( "claimed" ) ))
							{
								Claimed =(Int64)reader["claimed"];

								UnsetNull(DAO.Mission.Fields.Claimed);
							}
							else
							{
								SetNull(DAO.Mission.Fields.Claimed);
							}
							
						}
						// Reset after the loop because the setters above set the dirty flag.
						_isDirty = false;
						if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				} catch (Exception ex) {
					// Every failure, including RowNotFoundException, is wrapped with the SQL text
					// so the failing query can be seen in the message.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// Used to load a single Mission row from the database
		/// filling in all of the fields with information
		/// from the data reader.  This is the overload that loads all of the fields by default
		/// </summary>
		/// <param name="id">primary key to be used to look up the data in the table</param>
		private void Get(long id)
		{
			Get(id, null);
		}
		
		
		
		/// <summary>
		/// Does not touch _isDirty; the setters set that flag themselves.
		/// </summary>
		private void UnsetNull(DAO.Mission.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		
		/// <summary>
		/// Flags a field as "null" which would leave it out of UPDATE statements
		/// or cause an exception to be thrown on an INSERT.
		/// </summary>
		/// <param name="field">
		/// The field to flag as being null in the database.
		/// </param>
		public void SetNull(DAO.Mission.Fields field)
		{
			// Marks the object dirty as well, so a later Save writes DBNull for this column even
			// if no value changed.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		
		/// <summary>
		/// Checks state of the object to see if a given field has been
		/// flagged as null in the database.
		/// </summary>
		/// <param name="field">
		/// The field to check.
		/// </param>
		/// <returns>
		/// True if the field is flagged as being null in the database
		/// or false if its not null in the database.
		/// </returns>
		public bool IsNull(DAO.Mission.Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Clears all the fields and corrects the primary key.
		/// </summary>
		private void ResetToDefault()
		{
			// Flags the six non-key fields null while leaving their stored values in place; IsNull
			// then reports true, so a later Save writes NULL for each field not set again.
			_nullDictionary[DAO.Mission.Fields.Id_mission] = true;
			_nullDictionary[DAO.Mission.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Mission.Fields.Progress] = true;
			_nullDictionary[DAO.Mission.Fields.Progress_extra] = true;
			_nullDictionary[DAO.Mission.Fields.Completed] = true;
			_nullDictionary[DAO.Mission.Fields.Claimed] = true;
			// After Delete this points at the removed row's key.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes this row from the database.
		/// </summary>
		public void Delete()
		{
            // Removes the row matching the current _id; _id is a long, so the text holds only
            // digits.
            var sqlDelete = "DELETE FROM [mission] WHERE [id]=" + _id;
			
			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(var command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sqlDelete;
				try {
					command.ExecuteNonQuery();
				} catch (Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}

			// Reset only after the delete succeeds; if the command throws, the object keeps its
			// state.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false and _isDirty false, Save does nothing until a setter runs.
			// After that Save inserts a new row, and fields not set again go in as NULL.
			_isUpdate = false;
		}
		
		
		/// <summary>
		/// Writes the data in the Mission object to the
		/// database.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Writes the data in the Mission object to the
		/// database.
		/// </summary>
		/// <param name="forceSave">By default saving is not allowed if the object was loaded with partial data.  This
		/// is because it's possible to create a situation where data is overwritten with null or empty data.  This
		/// parameter will force the save command in spite of that.</param>
		public void Save(bool forceSave)
		{
			// The six parameters follow the column order of both statements: claimed, completed,
			// id_mission, id_savegame, progress, progress_extra. The trailing SELECT returns the
			// rowid that SQLite assigned to the new row.
			const string sqlInsert = "INSERT INTO [mission] ([claimed],[completed],[id_mission],[id_savegame],[progress],[progress_extra]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6); SELECT last_insert_rowid();";

			
			
            // @val7 is bound to _oldPrimaryKeyValue, so the UPDATE targets the row the object was
            // loaded from.
            const string sqlUpdate = "UPDATE [mission] SET [claimed]=@val1,[completed]=@val2,[id_mission]=@val3,[id_savegame]=@val4,[progress]=@val5,[progress_extra]=@val6 WHERE id=@val7";

			
			// Unchanged objects never reach the database, so calling Save repeatedly costs
			// nothing.
			if(!_isDirty)
			{
				return;
			}
			
			// forceSave skips this check, and in that case every unloaded column is written as
			// NULL.
			if(_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("mission is in a read-only state because only partial fields have been loaded!");
			}
			
			// Insert path: taken for objects from the parameterless or concurrency-only
			// constructors, and after Delete.
			if(!_isUpdate)
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using(var command = new SqliteCommand())
				{
					try {
						command.Connection = conn;
						command.CommandType = CommandType.Text;
						command.CommandText = sqlInsert;
						// A field flagged null goes in as DBNull, whatever its backing value. For
						// example, a new object with only Progress = 5 inserts NULL, NULL, NULL,
						// NULL, 5, NULL.
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Claimed) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _claimed });
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Completed) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _completed });
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Id_mission) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_mission });
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Progress) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _progress });
						command.Parameters.Add(IsNull(DAO.Mission.Fields.Progress_extra) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _progress_extra });
						var obj = command.ExecuteScalar();
						// ExecuteScalar returns the result of last_insert_rowid(), which is
						// unboxed as Int64 and becomes the key; _isUpdate then switches later
						// saves to UPDATE.
						_id =(Int64) obj;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					} catch (Exception ex) {
						// A disk-full error goes to SqliteDatabase.HandleDiskFullException instead
						// of the wrapper; if that handler returns, _isUpdate and _isDirty are
						// unchanged, so another Save repeats the insert.
						if(ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						} else {
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
			}
			else
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				
				// Disposed in the finally block below rather than with using, so the command is
				// released even when the concurrency check throws.
				var command = new SqliteCommand();
				try
				{
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					command.CommandText = sqlUpdate;
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Claimed) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _claimed });
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Completed) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _completed });
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Id_mission) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_mission });
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Progress) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _progress });
					command.Parameters.Add(IsNull(DAO.Mission.Fields.Progress_extra) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _progress_extra });
					command.Parameters.AddWithValue("@val7", _oldPrimaryKeyValue);
					
					// Runs before the write. OutOfSyncException is not caught by the inner
					// handler, so it reaches the caller unwrapped and nothing is written.
					if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("mission: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						command.ExecuteNonQuery();
						// The new snapshot taken below makes the next concurrency check compare
						// against the values just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						if(ex.Message.Contains("is full"))
						{
							// As on the insert path, a disk-full error goes to the handler, and if
							// it returns, _isDirty stays true so the update can be retried.
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						} else {
							throw new Exception("SQL: " + command.CommandText, ex);
						}
					}
				}
				finally
				{
					if(command != null)
					{
						((IDisposable)command).Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Loads all mission rows from the database.  This function should
		/// only be used when a very small table is present or
		/// when all the rows are needed in the program anyway.
		/// </summary>
		/// <returns>
		/// A DataTable holding all mission rows.
		/// </returns>
		internal static DataTable GetAll( )
		{
            // Returns every row unfiltered; each DataRow can be passed to a DataRow constructor to
            // get a Mission object.
            const string sqlSelect = "SELECT * FROM [mission]";
			
			return GetBySqlStatement(sqlSelect);
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int index = 0;
			int sqlParamCount = 1;
			var bindVars = new Dictionary<string, string>();
			
			foreach(object o in sqlParams)
			{
				if(o is string)
				{
					// The quoted form '{n}' is replaced first, so the surrounding quotes go away
					// with it. For example, "WHERE s={0} AND t='{1}'" with (3, "a") becomes "WHERE
					// s=3 AND t=@val1" and binds @val1 = "a".
					sql = sql.Replace("'{" + index + "}'", "@val"+sqlParamCount);
					sql = sql.Replace("{" + index + "}", "@val"+sqlParamCount);
					
					bindVars.Add("@val"+sqlParamCount, o as string);
					sqlParamCount++;
				}
				else
				{
					// Numbers go into the text directly; invariant culture keeps decimals with a
					// dot, whatever the machine's locale.
					sql = sql.Replace("{" + index + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				index++;
			}
			
			// Static, so it cannot use the instance's _connectionString and reads the connection
			// string again here.
			var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using(var command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				
				foreach(var pair in bindVars)
				{
					command.Parameters.AddWithValue(pair.Key, pair.Value);
				}
				
				try {
					using (var adapter = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							adapter.SelectCommand = command;
		                    adapter.Fill(ds);

		                    if(ds.Tables.Count > 0)
		                    {
		                        return ds.Tables[0];
		                    }
						}
					}
				} catch (Exception ex) {
					throw new Exception("SQL: " + command.CommandText, ex);
				}
				
			}

			return null;
		}
		
		
		/// <summary>
		/// Used to create a byte array that is used to make a copy of an object, 
		/// useful for the purposes of concurrency checking.
		/// </summary>
		/// <param name="cls">Class to serialize into a byte array.</param>
		/// <returns>Byte[] array holding the field values of said class</returns>
		private byte[] GetSerializedObject(Mission cls)
		{
			// Reads the seven values through the virtual properties in a fixed order; each long
			// becomes 8 bytes, so the snapshot is 56 bytes. Null flags are not part of it, only
			// values.
			byte[] buffer;
			buffer = ObjectToByteArray(cls.Id);
			byte[] buffer1;
			buffer1 = ObjectToByteArray(cls.Id_mission);
			byte[] buffer2;
			buffer2 = ObjectToByteArray(cls.Id_savegame);
			byte[] buffer3;
			buffer3 = ObjectToByteArray(cls.Progress);
			byte[] buffer4;
			buffer4 = ObjectToByteArray(cls.Progress_extra);
			byte[] buffer5;
			buffer5 = ObjectToByteArray(cls.Completed);
			byte[] buffer6;
			buffer6 = ObjectToByteArray(cls.Claimed);
			
			
			// Concatenates the buffers end to end; each offset is the sum of the lengths before
			// it, for example 0, 8, 16 and so on up to 48.
			var arr = new byte[buffer.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length + buffer6.Length];
			Array.Copy(buffer, 0, arr, 0, buffer.Length);
			Array.Copy(buffer1, 0, arr, 0+buffer.Length, buffer1.Length);
			Array.Copy(buffer2, 0, arr, 0+buffer.Length+buffer1.Length, buffer2.Length);
			Array.Copy(buffer3, 0, arr, 0+buffer.Length+buffer1.Length+buffer2.Length, buffer3.Length);
			Array.Copy(buffer4, 0, arr, 0+buffer.Length+buffer1.Length+buffer2.Length+buffer3.Length, buffer4.Length);
			Array.Copy(buffer5, 0, arr, 0+buffer.Length+buffer1.Length+buffer2.Length+buffer3.Length+buffer4.Length, buffer5.Length);
			Array.Copy(buffer6, 0, arr, 0+buffer.Length+buffer1.Length+buffer2.Length+buffer3.Length+buffer4.Length+buffer5.Length, buffer6.Length);
			return arr;
		}
		

		/// <summary>
		/// Builds a DAO.Mission from the current Id, serializes it the same way and compares the
		/// result with _concurrencyArray byte by byte. This needs a snapshot, which exists whenever
		/// concurrency is on and the object was loaded or inserted.
		/// </summary>
		protected bool IsDataEqual()
		{
			// The comparison copy is keyed by Id, not by _oldPrimaryKeyValue.
			var copyOfClass = new DAO.Mission(Id);
			
			byte[] arrayOfCopy = _concurrencyArray;
			byte[] arrayOfObject = GetSerializedObject(copyOfClass);
			// A length mismatch rules out equality before the byte loop runs.
			if(arrayOfCopy.Length != arrayOfObject.Length)
			{
				return false;
			}
			
			for(int i = 0; i < arrayOfCopy.Length; i++)
			{
				if(arrayOfCopy[i] != arrayOfObject[i])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Converts a given value into a byte array.
		/// </summary>
		/// <param name = "obj">Value to convert into a byte array.</param>
		/// <returns>Byte[] for the given value, returns a byte[0] if the value is null.</returns>
		private byte[] ObjectToByteArray(object obj)
		{
			// Every value passed in from GetSerializedObject is a boxed long, so the long branch
			// handles each one; the other two branches cover null and any other type.
			if(obj == null)
			{
				return new byte[0];
			}
			if(obj is long)
			{
				// Gives 8 bytes in the machine's byte order; the values are only compared with
				// snapshots made by this same method.
				return BitConverter.GetBytes((long)obj);
			}
			// Other types are converted through their text form as UTF-8, so the byte length
			// varies with the value.
			return Encoding.UTF8.GetBytes(obj.ToString());
		}
		
		#endregion
	}
}
