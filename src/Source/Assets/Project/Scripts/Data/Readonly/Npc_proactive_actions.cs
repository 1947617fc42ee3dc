/*
 * Maps one row of the npc_proactive_actions SQLite table onto an object that can load, change,
 * insert, update and delete that row. Loading goes through Get (by id) or Fill (from a DataRow),
 * which copy column values into private fields through the property setters. A per-field null map
 * and a dirty flag record which values Save writes as NULL and whether there is anything to write.
 * An insert-or-update flag picks between INSERT and UPDATE, and the key captured at load time
 * picks the row an UPDATE targets. When a concurrency option other than Ignore is chosen, a byte
 * snapshot taken after each load or save is compared with a fresh read before an update, and a
 * mismatch stops the write.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Npc_proactive_actions.Fields;
using ConcurrencyOptions = DAO.Npc_proactive_actions.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract, so rows are created through a derived type; IsDataEqual builds one as
	/// DAO.Npc_proactive_actions to re-read the database.
	/// </summary>
	[Serializable]
	public abstract class Npc_proactive_actions
	{
		#region Private Members

		protected const string LayerGenTableName = "npc_proactive_actions";
		protected const string LayerGenTableNameDelimited = "[npc_proactive_actions]";
		private const string LayerGenFieldNames = "[affinity_max],[affinity_min],[affinity_no],[affinity_yes],[npc_action],[only_not_engaged],[probablility],[relation],[scene],[via]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		protected const string LayerGenPrimaryKey = "id";

		private long _id;
		private string _relation;
		private long _affinity_min;
		private long _affinity_max;
		private long _only_not_engaged;
		private long _probablility;
		private string _via;
		private string _npc_action;
		private string _scene;
		private long _affinity_yes;
		private long _affinity_no;
		/// <summary>
		/// Set by every property setter and by SetNull. Cleared after a load, a save or a delete;
		/// Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;

		/// <summary>
		/// False means the next Save runs an INSERT, true means it runs an UPDATE. Constructors
		/// that load a row set it to true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, or when a DataRow lacked a column; Save then
		/// refuses to write unless forced, since columns not loaded would be overwritten with NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of all property values taken right after a load or save. It is only filled
		/// when concurrency checking is on, and IsDataEqual compares it against the current
		/// database row.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Starts with every field marked null, so a new object inserted without setting a column
		/// writes NULL to it. Setters and loaders clear an entry once they hold a real value.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
		{
			{ Fields.Id, true },
			{ Fields.Relation, true },
			{ Fields.Affinity_min, true },
			{ Fields.Affinity_max, true },
			{ Fields.Only_not_engaged, true },
			{ Fields.Probablility, true },
			{ Fields.Via, true },
			{ Fields.Npc_action, true },
			{ Fields.Scene, true },
			{ Fields.Affinity_yes, true },
			{ Fields.Affinity_no, true },
		};

		/// <summary>
		/// Maps each field to its column name; Get uses it to build the SELECT list and Fill uses
		/// it to index DataRow columns.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		{
			{ Fields.Id, LayerGenPrimaryKey },
			{ Fields.Relation, "relation" },
			{ Fields.Affinity_min, "affinity_min" },
			{ Fields.Affinity_max, "affinity_max" },
			{ Fields.Only_not_engaged, "only_not_engaged" },
			{ Fields.Probablility, "probablility" },
			{ Fields.Via, "via" },
			{ Fields.Npc_action, "npc_action" },
			{ Fields.Scene, "scene" },
			{ Fields.Affinity_yes, "affinity_yes" },
			{ Fields.Affinity_no, "affinity_no" },
		};

		/// <summary>
		/// Key of the row as it was loaded or last saved. UPDATE uses it in its WHERE clause, so
		/// the statement still finds the row even if Id has changed in memory since.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is already set when
		/// each constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an object for a new row: nothing is loaded, so every field is null, Id is 0 and
		/// the first Save inserts.
		/// </summary>
		protected Npc_proactive_actions()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// _id is still 0 at this point, so the captured old key is 0 until an insert sets
			// both.
			_oldPrimaryKeyValue = _id;
		}

		protected Npc_proactive_actions(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns; any non-empty list marks the object read-only, because
		/// Save writes every column and would set the unloaded ones to NULL.
		/// </summary>
		protected Npc_proactive_actions(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields == null || fields.Count == 0) ? false : true;
			_connectionString = ConnectionString;

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a row already fetched, for example one of the rows in a table
		/// returned by GetAll. Fill marks fields dirty through the setters, so the flag is cleared
		/// only after Fill returns.
		/// </summary>
		protected Npc_proactive_actions(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Like the default constructor but with a chosen concurrency option. No snapshot exists
		/// until the first load or Save takes one.
		/// </summary>
		protected Npc_proactive_actions(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

		protected Npc_proactive_actions(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Npc_proactive_actions(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields == null || fields.Count == 0) ? false : true;
			_connectionString = ConnectionString;

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Npc_proactive_actions(DataRow dr, ConcurrencyOptions concurrency)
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
		/// The setter is protected and marks the object dirty; it is called when Get or Fill copies
		/// a loaded key.
		/// </summary>
		public virtual long Id
		 {
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}
		
		public virtual string Relation
		{
			get { return _relation; }
			set
			{
				_relation = value;
				_isDirty = true;

				// Only the string properties can become null through their setter; a null value
				// marks the column as NULL for the next Save.
				if (value == null)
					SetNull(Fields.Relation);
				else
					UnsetNull(Fields.Relation);
			}
		}
		
		/// <summary>
		/// A long cannot be null, so setting any value clears the null flag. Only SetNull or a load
		/// can mark this column NULL again.
		/// </summary>
		public virtual long Affinity_min
		{
			get { return _affinity_min; }
			set
			{
				_affinity_min = value;
				_isDirty = true;
				UnsetNull(Fields.Affinity_min);
			}
		}
		
		public virtual long Affinity_max
		{
			get { return _affinity_max; }
			set
			{
				_affinity_max = value;
				_isDirty = true;
				UnsetNull(Fields.Affinity_max);
			}
		}
		
		public virtual long Only_not_engaged
		{
			get { return _only_not_engaged; }
			set
			{
				_only_not_engaged = value;
				_isDirty = true;
				UnsetNull(Fields.Only_not_engaged);
			}
		}
		
		public virtual long Probablility
		{
			get { return _probablility; }
			set
			{
				_probablility = value;
				_isDirty = true;
				UnsetNull(Fields.Probablility);
			}
		}
		
		public virtual string Via
		{
			get { return _via; }
			set
			{
				_via = value;
				_isDirty = true;

				if (value == null)
					SetNull(Fields.Via);
				else
					UnsetNull(Fields.Via);
			}
		}
		
		public virtual string Npc_action
		{
			get { return _npc_action; }
			set
			{
				_npc_action = value;
				_isDirty = true;

				if (value == null)
					SetNull(Fields.Npc_action);
				else
					UnsetNull(Fields.Npc_action);
			}
		}
		
		public virtual string Scene
		{
			get { return _scene; }
			set
			{
				_scene = value;
				_isDirty = true;

				if (value == null)
					SetNull(Fields.Scene);
				else
					UnsetNull(Fields.Scene);
			}
		}
		
		public virtual long Affinity_yes
		{
			get { return _affinity_yes; }
			set
			{
				_affinity_yes = value;
				_isDirty = true;
				UnsetNull(Fields.Affinity_yes);
			}
		}
		
		public virtual long Affinity_no
		{
			get { return _affinity_no; }
			set
			{
				_affinity_no = value;
				_isDirty = true;
				UnsetNull(Fields.Affinity_no);
			}
		}
		
		#endregion

		#region Private / Internal Methods

		/// <summary>
		/// Copies each column from the DataRow into the object, one field at a time in the same
		/// pattern. A DBNull value marks the field null, and a column missing from the row's table
		/// marks it null and also makes the object read-only. The (long) and (string) casts require
		/// the boxed values to be exactly those types, so a column of another type throws
		/// InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Example: a row from SELECT id, scene has no relation column, so Relation is marked
			// null and _isReadOnly becomes true, and a later Save(false) throws.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Relation]] == DBNull.Value)
					SetNull(Fields.Relation);
				else
				{
					Relation = (string)dr[_internalNameDictionary[Fields.Relation]];
					UnsetNull(Fields.Relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Relation);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity_min], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity_min]] == DBNull.Value)
					SetNull(Fields.Affinity_min);
				else
				{
					Affinity_min = (long)dr[_internalNameDictionary[Fields.Affinity_min]];
					UnsetNull(Fields.Affinity_min);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Affinity_min);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity_max], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity_max]] == DBNull.Value)
					SetNull(Fields.Affinity_max);
				else
				{
					Affinity_max = (long)dr[_internalNameDictionary[Fields.Affinity_max]];
					UnsetNull(Fields.Affinity_max);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Affinity_max);
			}
			if (HasField(_internalNameDictionary[Fields.Only_not_engaged], dr))
			{
				if (dr[_internalNameDictionary[Fields.Only_not_engaged]] == DBNull.Value)
					SetNull(Fields.Only_not_engaged);
				else
				{
					Only_not_engaged = (long)dr[_internalNameDictionary[Fields.Only_not_engaged]];
					UnsetNull(Fields.Only_not_engaged);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Only_not_engaged);
			}
			if (HasField(_internalNameDictionary[Fields.Probablility], dr))
			{
				if (dr[_internalNameDictionary[Fields.Probablility]] == DBNull.Value)
					SetNull(Fields.Probablility);
				else
				{
					Probablility = (long)dr[_internalNameDictionary[Fields.Probablility]];
					UnsetNull(Fields.Probablility);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Probablility);
			}
			if (HasField(_internalNameDictionary[Fields.Via], dr))
			{
				if (dr[_internalNameDictionary[Fields.Via]] == DBNull.Value)
					SetNull(Fields.Via);
				else
				{
					Via = (string)dr[_internalNameDictionary[Fields.Via]];
					UnsetNull(Fields.Via);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Via);
			}
			if (HasField(_internalNameDictionary[Fields.Npc_action], dr))
			{
				if (dr[_internalNameDictionary[Fields.Npc_action]] == DBNull.Value)
					SetNull(Fields.Npc_action);
				else
				{
					Npc_action = (string)dr[_internalNameDictionary[Fields.Npc_action]];
					UnsetNull(Fields.Npc_action);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Npc_action);
			}
			if (HasField(_internalNameDictionary[Fields.Scene], dr))
			{
				if (dr[_internalNameDictionary[Fields.Scene]] == DBNull.Value)
					SetNull(Fields.Scene);
				else
				{
					Scene = (string)dr[_internalNameDictionary[Fields.Scene]];
					UnsetNull(Fields.Scene);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Scene);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity_yes], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity_yes]] == DBNull.Value)
					SetNull(Fields.Affinity_yes);
				else
				{
					Affinity_yes = (long)dr[_internalNameDictionary[Fields.Affinity_yes]];
					UnsetNull(Fields.Affinity_yes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Affinity_yes);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity_no], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity_no]] == DBNull.Value)
					SetNull(Fields.Affinity_no);
				else
				{
					Affinity_no = (long)dr[_internalNameDictionary[Fields.Affinity_no]];
					UnsetNull(Fields.Affinity_no);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Affinity_no);
			}
			// The snapshot is taken after all fields are filled, so it reflects exactly what was
			// loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Scans the reader's columns by name with ordinal string equality; used by Get to tell
		/// which columns a partial SELECT returned.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}

			return false;
		}

		/// <summary>
		/// DataRow version: asks the row's owning table whether it has a column of that name.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Reads one row by id into this object. With a null or empty list every column is
		/// selected; otherwise the id column plus the listed ones, and columns not selected end up
		/// marked null. Any failure, including a missing row, comes back wrapped in an Exception
		/// whose message holds the SQL text.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always selected first, because the read loop below casts dr["id"]
			// without checking for it.
			string sql = "[id],";

			// Example: fields = [Scene, Via] gives "[id],[scene],[via]"; the trailing comma is
			// trimmed before the text is used.
			if (fields == null || fields.Count == 0)
				sql = "*";
			else
			{
				foreach (Fields field in fields)
					sql += "[" + _internalNameDictionary[field] + "],";
				sql = sql.TrimEnd(new char[] { ',' });
			}

			// The id is a long, so building it into the text yields only digits and an optional
			// minus sign.
			string sqlCommand = "SELECT " + sql + " FROM [npc_proactive_actions] WHERE id=" + id;

			SqliteConnection cn = 
					SingletonConnection.getConnection(_connectionString)
			;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				cmd.Connection = cn;
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// This exception is thrown inside the try below, so callers receive it as
						// the inner exception of the wrapping Exception.
						if (!dr.HasRows)
							throw new RowNotFoundException("npc_proactive_actions: Could not find row with id of " + id);

						// Each column is read only if the reader returned it and it is not NULL;
						// otherwise the field is marked null, which also covers columns left out
						// of a partial SELECT.
						while (dr.Read())
						{
						
							// The key is read without a null check; the (long) cast needs the id
							// stored as an integer.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							if (!HasField("relation", dr) || dr.IsDBNull(dr.GetOrdinal("relation")))
							{
								SetNull(Fields.Relation);
							}
							else
							{
								Relation = (string)dr["relation"];
								UnsetNull(Fields.Relation);
							}
							if (!HasField("affinity_min", dr) || dr.IsDBNull(dr.GetOrdinal("affinity_min")))
							{
								SetNull(Fields.Affinity_min);
							}
							else
							{
								Affinity_min = (long)dr["affinity_min"];
								UnsetNull(Fields.Affinity_min);
							}
							if (!HasField("affinity_max", dr) || dr.IsDBNull(dr.GetOrdinal("affinity_max")))
							{
								SetNull(Fields.Affinity_max);
							}
							else
							{
								Affinity_max = (long)dr["affinity_max"];
								UnsetNull(Fields.Affinity_max);
							}
							if (!HasField("only_not_engaged", dr) || dr.IsDBNull(dr.GetOrdinal("only_not_engaged")))
							{
								SetNull(Fields.Only_not_engaged);
							}
							else
							{
								Only_not_engaged = (long)dr["only_not_engaged"];
								UnsetNull(Fields.Only_not_engaged);
							}
							if (!HasField("probablility", dr) || dr.IsDBNull(dr.GetOrdinal("probablility")))
							{
								SetNull(Fields.Probablility);
							}
							else
							{
								Probablility = (long)dr["probablility"];
								UnsetNull(Fields.Probablility);
							}
							if (!HasField("via", dr) || dr.IsDBNull(dr.GetOrdinal("via")))
							{
								SetNull(Fields.Via);
							}
							else
							{
								Via = (string)dr["via"];
								UnsetNull(Fields.Via);
							}
							if (!HasField("npc_action", dr) || dr.IsDBNull(dr.GetOrdinal("npc_action")))
							{
								SetNull(Fields.Npc_action);
							}
							else
							{
								Npc_action = (string)dr["npc_action"];
								UnsetNull(Fields.Npc_action);
							}
							if (!HasField("scene", dr) || dr.IsDBNull(dr.GetOrdinal("scene")))
							{
								SetNull(Fields.Scene);
							}
							else
							{
								Scene = (string)dr["scene"];
								UnsetNull(Fields.Scene);
							}
							if (!HasField("affinity_yes", dr) || dr.IsDBNull(dr.GetOrdinal("affinity_yes")))
							{
								SetNull(Fields.Affinity_yes);
							}
							else
							{
								Affinity_yes = (long)dr["affinity_yes"];
								UnsetNull(Fields.Affinity_yes);
							}
							if (!HasField("affinity_no", dr) || dr.IsDBNull(dr.GetOrdinal("affinity_no")))
							{
								SetNull(Fields.Affinity_no);
							}
							else
							{
								Affinity_no = (long)dr["affinity_no"];
								UnsetNull(Fields.Affinity_no);
							}
						}

						// The setters above marked the object dirty; a freshly loaded row has
						// nothing to save, so the flag is cleared before the snapshot.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					// Wrapping keeps the original exception as InnerException and adds the SQL
					// text for diagnosis.
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

		/// <summary>
		/// Full load of every column; the constructors that take only an id use it.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		#region Null methods

		/// <summary>
		/// Private: only setters and loaders may declare a value present, so a field is never
		/// marked non-null without a value having been assigned.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marks a column to be written as NULL on the next Save, and marks the object dirty so
		/// that Save runs. The property value itself is left unchanged.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reports the null flag, not the property value; a long property reads 0 while its flag
		/// can still be true.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		#endregion

		/// <summary>
		/// Marks every column except Id as null and takes the current _id as the old key. The
		/// values held in the private fields are left as they were.
		/// </summary>
		private void ResetToDefault()
		{
			{ _nullDictionary[Fields.Relation] = true; }
			{ _nullDictionary[Fields.Affinity_min] = true; }
			{ _nullDictionary[Fields.Affinity_max] = true; }
			{ _nullDictionary[Fields.Only_not_engaged] = true; }
			{ _nullDictionary[Fields.Probablility] = true; }
			{ _nullDictionary[Fields.Via] = true; }
			{ _nullDictionary[Fields.Npc_action] = true; }
			{ _nullDictionary[Fields.Scene] = true; }
			{ _nullDictionary[Fields.Affinity_yes] = true; }
			{ _nullDictionary[Fields.Affinity_no] = true; }

			_oldPrimaryKeyValue = _id; 
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Deletes the row by its current _id, then turns the object back into an unsaved one.
		/// Because the dirty flag is cleared, a Save right after Delete does nothing until a
		/// property is set; that Save then inserts, and columns not set again go in as NULL
		/// although their old values stay in the fields.
		/// </summary>
		public void Delete()
		{
			string sqlCommand = "DELETE FROM [npc_proactive_actions] WHERE [id]=" + _id ;
			SqliteConnection cn = 
					SingletonConnection.getConnection(_connectionString)
				;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}

			// Runs only after the DELETE succeeded; a failed statement throws before the in-memory
			// state changes.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Default save: refuses to write a partially loaded object.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// forceSave skips only the read-only check; a clean object still returns without touching
		/// the database.
		/// </summary>
		public void Save(bool forceSave)
		{
			if(!_isDirty)
				return;

			// Example: an object built with fields = [Scene] holds only id and scene, so
			// Save(false) throws here, while Save(true) writes NULL to all the other columns.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException(
					"npc_proactive_actions is in a read-only state because only partial fields have been loaded!");
			}

			// INSERT path for new or deleted objects; UPDATE path for loaded or already saved
			// ones.
			if(!_isUpdate)
			{
				SqliteConnection cn = 
					SingletonConnection.getConnection(_connectionString)
				;
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// The same statement inserts the row and then returns the new rowid, so
						// one ExecuteScalar call yields the generated key.
						cmd.CommandText = "INSERT INTO [npc_proactive_actions] ([affinity_max],[affinity_min],[affinity_no],[affinity_yes],[npc_action],[only_not_engaged],[probablility],[relation],[scene],[via]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
						// Each parameter is DBNull when its null flag is set, otherwise the field
						// value; the type is fixed as Int64 or String to match the column.
						cmd.Parameters.Add(IsNull(Fields.Affinity_max) ? new SqliteParameter("@val1", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64){ Value = _affinity_max });
						cmd.Parameters.Add(IsNull(Fields.Affinity_min) ? new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64){ Value = _affinity_min });
						cmd.Parameters.Add(IsNull(Fields.Affinity_no) ? new SqliteParameter("@val3", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64){ Value = _affinity_no });
						cmd.Parameters.Add(IsNull(Fields.Affinity_yes) ? new SqliteParameter("@val4", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64){ Value = _affinity_yes });
						cmd.Parameters.Add(IsNull(Fields.Npc_action) ? new SqliteParameter("@val5", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String){ Value = _npc_action });
						cmd.Parameters.Add(IsNull(Fields.Only_not_engaged) ? new SqliteParameter("@val6", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64){ Value = _only_not_engaged });
						cmd.Parameters.Add(IsNull(Fields.Probablility) ? new SqliteParameter("@val7", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64){ Value = _probablility });
						cmd.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val8", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String){ Value = _relation });
						cmd.Parameters.Add(IsNull(Fields.Scene) ? new SqliteParameter("@val9", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String){ Value = _scene });
						cmd.Parameters.Add(IsNull(Fields.Via) ? new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String){ Value = _via });
						// ExecuteScalar returns the result of the trailing SELECT, which the
						// (long) cast requires to be an Int64.
						object resultId = cmd.ExecuteScalar();
						_id = (long) resultId;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
                    } 
					catch (Exception exc)
					{
						// An error whose message contains "is full" goes to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown; the
						// cast requires that exception to be a SqliteException. In that case the
						// flags below are not updated and the object stays dirty.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
				}
			}
			else
			{
				SqliteConnection cn = 
					SingletonConnection.getConnection(_connectionString)
				;
				// This command is disposed in the finally block below, which covers the
				// concurrency throw as well as the execute path.
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// Every column is written on each update, not only the changed ones, which is
					// why partially loaded objects must not be saved without forcing.
					cmd.CommandText = "UPDATE [npc_proactive_actions] SET [affinity_max]=@val1,[affinity_min]=@val2,[affinity_no]=@val3,[affinity_yes]=@val4,[npc_action]=@val5,[only_not_engaged]=@val6,[probablility]=@val7,[relation]=@val8,[scene]=@val9,[via]=@val10" + " WHERE id=@val11";
					cmd.Parameters.Add(IsNull(Fields.Affinity_max) ? new SqliteParameter("@val1", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64){ Value = _affinity_max });
					cmd.Parameters.Add(IsNull(Fields.Affinity_min) ? new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64){ Value = _affinity_min });
					cmd.Parameters.Add(IsNull(Fields.Affinity_no) ? new SqliteParameter("@val3", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64){ Value = _affinity_no });
					cmd.Parameters.Add(IsNull(Fields.Affinity_yes) ? new SqliteParameter("@val4", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64){ Value = _affinity_yes });
					cmd.Parameters.Add(IsNull(Fields.Npc_action) ? new SqliteParameter("@val5", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String){ Value = _npc_action });
					cmd.Parameters.Add(IsNull(Fields.Only_not_engaged) ? new SqliteParameter("@val6", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64){ Value = _only_not_engaged });
					cmd.Parameters.Add(IsNull(Fields.Probablility) ? new SqliteParameter("@val7", DbType.Int64){ Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64){ Value = _probablility });
					cmd.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val8", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String){ Value = _relation });
					cmd.Parameters.Add(IsNull(Fields.Scene) ? new SqliteParameter("@val9", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String){ Value = _scene });
					cmd.Parameters.Add(IsNull(Fields.Via) ? new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String){ Value = _via });
					// The WHERE key is the one captured at load or insert, not the current Id, so
					// the statement targets the row that was loaded.
					cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

					// Checked before executing, outside the inner try, so OutOfSyncException
					// reaches the caller unwrapped and nothing is written.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("npc_proactive_actions: Row is out of sync with database! Changes not written to database!");
					}

					// After a successful update the old key follows the current Id and a new
					// snapshot is taken, so the next concurrency check compares against what was
					// just written.
					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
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
						{
							throw new Exception("SQL: " + cmd.CommandText, exc);

						}
					}
				}
				finally
				{
					// The command was created outside a using block, so it is disposed here on
					// every exit path.
					if(cmd != null) ((IDisposable)cmd).Dispose();
				}
			}
		}

		/// <summary>
		/// Returns every row of the table as a DataTable, or null if the adapter produced no table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [npc_proactive_actions]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int count = 0;
			int newCount = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so that '{0}' loses its quotes as well.
					// Example: "WHERE a='{0}' AND b={1}" with ("x", 3) becomes "WHERE a=@val1 AND
					// b=3" with @val1 bound to "x".
					sql = sql.Replace("'{" + count + "}'", "@val" + newCount);
					sql = sql.Replace("{" + count + "}", "@val" + newCount);
					parameters.Add("@val" + newCount, (string)param);
					newCount++;
				}
				else
				{
					// Placeholders are counted over all arguments, while parameter names are
					// counted over strings only, so {1} can map to @val1 when {0} is not a string.
					sql = sql.Replace("{" + count + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
				}
				count++;
			}

			SqliteConnection cn = 
					SingletonConnection.getConnection(Universal.GetConnectionString())
			;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> param in parameters)
				{
					cmd.Parameters.AddWithValue(param.Key, param.Value);
				}
				try
				{
					using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
					{
						using (DataSet dset = new DataSet())
						{
							dataAdapter.SelectCommand = cmd;
							dataAdapter.Fill(dset);
							// Returning from inside the using blocks disposes the DataSet, but the
							// returned DataTable remains readable as an object.
							if (dset.Tables.Count > 0)
							{
								return dset.Tables[0];
							}
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
			// Reached only when the adapter filled no tables.
			return null;
		}

		/// <summary>
		/// Builds the concurrency snapshot by joining the encoded values of all eleven properties,
		/// Id first, in one fixed order, with no separators between them.
		/// </summary>
		private byte[] GetSerializedObject(Npc_proactive_actions cls)
		{ 
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] relation = ObjectToByteArray(cls.Relation);
			byte[] affinity_min = ObjectToByteArray(cls.Affinity_min);
			byte[] affinity_max = ObjectToByteArray(cls.Affinity_max);
			byte[] only_not_engaged = ObjectToByteArray(cls.Only_not_engaged);
			byte[] probablility = ObjectToByteArray(cls.Probablility);
			byte[] via = ObjectToByteArray(cls.Via);
			byte[] npc_action = ObjectToByteArray(cls.Npc_action);
			byte[] scene = ObjectToByteArray(cls.Scene);
			byte[] affinity_yes = ObjectToByteArray(cls.Affinity_yes);
			byte[] affinity_no = ObjectToByteArray(cls.Affinity_no);

			// The total length is the sum of the parts, and each copy below starts at the sum of
			// the lengths before it. Example: parts of 14 and 0 bytes put the third part at offset
			// 14.
			byte[] result = new byte[
				id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length + via.Length + npc_action.Length + scene.Length + affinity_yes.Length + affinity_no.Length];

			System.Array.Copy(id, 0, result, 0, id.Length);
			System.Array.Copy(relation, 0, result, 0 + id.Length, relation.Length);
			System.Array.Copy(affinity_min, 0, result, 0 + id.Length + relation.Length, affinity_min.Length);
			System.Array.Copy(affinity_max, 0, result, 0 + id.Length + relation.Length + affinity_min.Length, affinity_max.Length);
			System.Array.Copy(only_not_engaged, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length, only_not_engaged.Length);
			System.Array.Copy(probablility, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length, probablility.Length);
			System.Array.Copy(via, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length, via.Length);
			System.Array.Copy(npc_action, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length + via.Length, npc_action.Length);
			System.Array.Copy(scene, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length + via.Length + npc_action.Length, scene.Length);
			System.Array.Copy(affinity_yes, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length + via.Length + npc_action.Length + scene.Length, affinity_yes.Length);
			System.Array.Copy(affinity_no, 0, result, 0 + id.Length + relation.Length + affinity_min.Length + affinity_max.Length + only_not_engaged.Length + probablility.Length + via.Length + npc_action.Length + scene.Length + affinity_yes.Length, affinity_no.Length);

			return result;
		}

		/// <summary>
		/// Re-reads the row through a new DAO.Npc_proactive_actions built from Id and compares its
		/// snapshot byte by byte with the one taken at the last load or save. Any changed column,
		/// or a row that can no longer be loaded (which throws), stops the update.
		/// </summary>
		protected bool IsDataEqual()
		{
			// This is a full load, so it sees every column as it is in the database right now.
			DAO.Npc_proactive_actions cls = new DAO.Npc_proactive_actions(Id);

			byte[] first = _concurrencyArray;
			byte[] second = GetSerializedObject(cls);

			// Different lengths already mean different contents, which skips the byte loop.
			if (first.Length != second.Length) return false;

			for (int i = 0; i < first.Length; i++)
			{
				if (first[i] != second[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// Encodes one value for the snapshot; a null yields an empty array, so a null string and
		/// an empty string encode differently.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
				return new byte[0];

			// The type name is included with the value, so for a long of 5 the text is
			// "System.Int64:5" and for the string "a" it is "System.String:a", encoded as UTF-8.
			string text = obj.GetType().FullName + ":" + Convert.ToString(obj, CultureInfo.InvariantCulture);
			return Encoding.UTF8.GetBytes(text);
		}

		#endregion
	}
}
