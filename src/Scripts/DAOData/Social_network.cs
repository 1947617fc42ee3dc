/*
 * Maps rows of the SQLite table social_network to an in-memory object with six columns, tracking a
 * null flag per column, a dirty flag, and whether the next save must insert or update. Each
 * constructor fills the shared dictionaries first, then may load a row by key through Get or copy
 * one from a DataRow through Fill. Both load paths push values through the property setters, then
 * clear the dirty flag and record the loaded key. Save then runs either an INSERT that reads back
 * last_insert_rowid or an UPDATE keyed on that recorded key, and Delete returns the object to
 * insert mode. When concurrency checking is on, a byte snapshot taken after each load or write is
 * compared with a freshly built copy of the row before an update may run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Layer Object for table social_network
	/// </summary>
	[Serializable()]
	public abstract class Social_network
	{

		// language=SQLite Version=3
		protected const string LayerGenTableName = "social_network";
		protected const string LayerGenTableNameDelimited = "[social_network]";
		private const string LayerGenFieldNames = "[date],[id_savegame],[message],[photo_id],[youtuber_id]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
		/// <summary>
		/// Column name used in every SELECT list Get builds and as the reader key when the id is
		/// read back; it is also the name stored for Fields.Id in the name dictionary.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
				
		#region Attributes
		
		/// <summary>
		/// Current key value, set by loads and by the insert's last_insert_rowid, and used directly
		/// by Delete.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private long _youtuber_id;
		private string _message;
		private string _photo_id;
		/// <summary>
		/// Stored as a single: loads convert with Convert.ToSingle and saves bind DbType.Single, so
		/// a double read from the column is narrowed to float precision.
		/// </summary>
		private float _date;
		/// <summary>
		/// Save returns at once while this is false; every public setter and SetNull raises it, and
		/// each successful load or write clears it.
		/// </summary>
		private bool _isDirty;
		private readonly DAO.Social_network.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Null flag per column, keyed by the six Fields values added in every constructor; Save
		/// reads it to bind DBNull instead of the backing value, so the flag, not the value,
		/// decides what is written.
		/// </summary>
		private readonly Dictionary<DAO.Social_network.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name; Fill and the partial SELECT in Get look columns up
		/// through it.
		/// </summary>
		private readonly Dictionary<DAO.Social_network.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when last loaded or written; the UPDATE's WHERE clause binds this value,
		/// not _id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		private readonly string _connectionString;
		/// <summary>
		/// Field initializers run before any constructor body, so this is already set when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// False means the next Save inserts, true means it updates; the loading constructors and a
		/// successful insert set it, and Delete clears it.
		/// </summary>
		protected bool _isUpdate;		
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or by Fill
		/// meeting a DataRow that lacks a column; Save then throws unless forced.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot from GetSerializedObject, taken only when concurrency is not Ignore; it stays
		/// null otherwise, and IsDataEqual is only reached in the non-Ignore case.
		/// </summary>
		private byte[] _concurrencyArray;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Create a new row in memory with all properties are set to null.
		/// </summary>
		protected Social_network()
		{
			// Set Defaults
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			// No key is loaded, so the first Save takes the INSERT path; every column starts
			// flagged null, so that insert writes NULL for any property never assigned.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			// _id is still 0 here; a successful insert overwrites both it and this recorded key.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads a row from database with defined id
		/// </summary>
		protected Social_network(long id)
		{
			// Set Defaults
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			// Marked as an update before loading, so saving after a property change rewrites this
			// row. _concurrency is assigned above before Get, because Get reads it to decide
			// whether to take a snapshot.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			
			// Get selects every column and leaves _isDirty false; a key with no row surfaces as a
			// plain Exception whose InnerException is a RowNotFoundException.
			Get(id);
			// Recorded after the load so a later UPDATE targets the row that was read.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// primary key or unique field needed, fields are the available fields to load
		/// </summary>
		protected Social_network(long id, List<DAO.Social_network.Fields> fields)
		{
			// Set Defaults
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty list leaves some columns unloaded and flagged null, and an update would
			// write NULL over them, so Save refuses unless forced. A null or empty list loads
			// every column and leaves the object writable.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
		
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
					
					
			// Loads the key plus only the listed columns; see Get for the SELECT it builds.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads a row from database with using a DataRow
		/// </summary>
		protected Social_network(DataRow dr)
		{
			// Set Defaults
			_concurrency = DAO.Social_network.ConcurrencyOptions.Ignore;
			// No query runs here; all of the row's data comes from the DataRow.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			
			// Fill assigns through the public setters, which set _isDirty, so the flag is cleared
			// afterwards to mark the copy as matching its source.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new row in memory with all properties are set to null.
		/// </summary>
		protected Social_network(DAO.Social_network.ConcurrencyOptions concurrency)
		{
			// Set Defaults
			_concurrency = concurrency;
			// Same as the parameterless constructor but keeps the given concurrency mode; nothing
			// is loaded, so no snapshot exists until the first insert takes one.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;	
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads a row from database with defined id
		/// </summary>
		protected Social_network(long id, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			// Set Defaults
			_concurrency = concurrency;
			// Loading counterpart of the id constructor with a chosen concurrency mode; Get takes
			// the snapshot when the mode is not Ignore.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// primary key or unique field needed, fields are the available fields to load
		/// </summary>
		protected Social_network(long id, List<DAO.Social_network.Fields> fields, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			// Set Defaults
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
					
					
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads a row from database with using a DataRow
		/// </summary>
		protected Social_network(DataRow dr, DAO.Social_network.ConcurrencyOptions concurrency)
		{
			// Set Defaults
			_concurrency = concurrency;
			// Fill takes the snapshot itself when the mode is not Ignore, before _isDirty is
			// cleared below; the snapshot holds only values, so that order does not change it.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			this._nullDictionary = new Dictionary<DAO.Social_network.Fields, bool>();
			this._nullDictionary.Add(DAO.Social_network.Fields.Id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Id_savegame, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Youtuber_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Message, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Photo_id, true);
			this._nullDictionary.Add(DAO.Social_network.Fields.Date, true);
			
			this._internalNameDictionary = new Dictionary<DAO.Social_network.Fields, string>();
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id, LayerGenPrimaryKey);
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Id_savegame, "id_savegame");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Youtuber_id, "youtuber_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Message, "message");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Photo_id, "photo_id");
			this._internalNameDictionary.Add(DAO.Social_network.Fields.Date, "date");
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Public Properties
		
		/// <summary>
		/// When a field is readonly, you can no longer save it
		/// and you can no longer read the data from it (if a
		/// field is not mapped and primary key, then you
		/// can read it).
		/// </summary>
		/// <returns></returns>
		public virtual long Id
		{
			get { return _id; }
			// Protected so only this class and subclasses assign the key; unlike the other setters
			// it leaves the null flag alone, so the loaders call UnsetNull explicitly.
			protected set
			{
				_id=value;_isDirty=true;
			}
		}
		
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			// Any assignment, including 0, clears the null flag; only SetNull makes a numeric
			// column null again.
			set
			{
				_id_savegame=value;_isDirty=true;
				UnsetNull(DAO.Social_network.Fields.Id_savegame);
			}
		}
		
		public virtual long Youtuber_id
		{
			get { return _youtuber_id; }
			set
			{
				_youtuber_id=value;_isDirty=true;
				UnsetNull(DAO.Social_network.Fields.Youtuber_id);
			}
		}
		
		/// <summary>
		/// Variable Character, length = 255
		/// </summary>
		public virtual string Message
		{
			get { return _message; }
			set
			{
				_message=value;_isDirty=true;
				// A null string is recorded as a null column so Save binds DBNull; an empty string
				// is kept as a real value.
				if (value == null)
				{
					SetNull(DAO.Social_network.Fields.Message);
				}
				else
				{
					UnsetNull(DAO.Social_network.Fields.Message);
				}
			}
		}
		
		/// <summary>
		/// Variable Character, length = 255
		/// </summary>
		public virtual string Photo_id
		{
			get { return _photo_id; }
			set
			{
				_photo_id=value;_isDirty=true;
				// Same rule as Message: null sets the null flag, any other string clears it.
				if (value == null)
				{
					SetNull(DAO.Social_network.Fields.Photo_id);
				}
				else
				{
					UnsetNull(DAO.Social_network.Fields.Photo_id);
				}
			}
		}
		
		public virtual float Date
		{
			get { return _date; }
			set
			{
				_date=value;_isDirty=true;
				UnsetNull(DAO.Social_network.Fields.Date);
			}
		}
		
		#endregion

		#region Public Methods
		
		/// <summary>
		/// Copies one DataRow into the object column by column. A present column is either
		/// null-flagged (DBNull) or assigned through its setter. A missing column is null-flagged
		/// and also makes the object read-only, because saving would write NULL over data that was
		/// never read. Example: a row from SELECT [id],[message] lacks four columns, so Save()
		/// throws ReadOnlyException and only Save(true) writes.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Id], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Id]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Id);
				}
				else
				{
					// The unboxing cast needs the value to be a boxed long exactly; a value boxed
					// as another integer type throws InvalidCastException here.
					Id = (long)dr[this._internalNameDictionary[DAO.Social_network.Fields.Id]];
					UnsetNull(DAO.Social_network.Fields.Id);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Id);
			}
			
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Id_savegame], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Id_savegame]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[this._internalNameDictionary[DAO.Social_network.Fields.Id_savegame]];
					UnsetNull(DAO.Social_network.Fields.Id_savegame);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Id_savegame);
			}
			
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Youtuber_id], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Youtuber_id]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Youtuber_id);
				}
				else
				{
					Youtuber_id = (long)dr[this._internalNameDictionary[DAO.Social_network.Fields.Youtuber_id]];
					UnsetNull(DAO.Social_network.Fields.Youtuber_id);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Youtuber_id);
			}
			
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Message], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Message]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Message);
				}
				else
				{
					Message = (string)dr[this._internalNameDictionary[DAO.Social_network.Fields.Message]];
					UnsetNull(DAO.Social_network.Fields.Message);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Message);
			}
			
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Photo_id], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Photo_id]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Photo_id);
				}
				else
				{
					Photo_id = (string)dr[this._internalNameDictionary[DAO.Social_network.Fields.Photo_id]];
					UnsetNull(DAO.Social_network.Fields.Photo_id);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Photo_id);
			}
			
			if(HasField(this._internalNameDictionary[DAO.Social_network.Fields.Date], dr))
			{
				if(dr[this._internalNameDictionary[DAO.Social_network.Fields.Date]] == DBNull.Value)
				{
					this.SetNull(DAO.Social_network.Fields.Date);
				}
				else
				{
					// Convert.ToSingle accepts whatever numeric type the column yields, such as a
					// double, where a direct (float) unboxing cast would throw.
					Date = Convert.ToSingle(dr[this._internalNameDictionary[DAO.Social_network.Fields.Date]]);
					UnsetNull(DAO.Social_network.Fields.Date);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Social_network.Fields.Date);
			}
			
			// Taken after all six columns are assigned, so the snapshot reflects the row as
			// loaded.
			if(_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Linear scan over the reader's column names using ordinal, case-sensitive string
		/// equality; it returns false for a column the SELECT did not include, which Get uses to
		/// null-flag fields that were not requested.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			int i;
			for (i = 0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
				{
					return(true);
				}
			}
			return(false);		
		}
		
		/// <summary>
		/// DataRow variant used by Fill; it asks the row's table whether it has the column.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return(row.Table.Columns.Contains(fieldName));
		}
		
		/// <summary>
		/// Gets the selected row (based on the primary key or unique field from the database)
		/// </summary>
		private void Get(long id)
		{
			// A null field list makes Get select every column.
			Get(id, null);
		}
		
		/// <summary>
		/// Gets the selected row (based on the primary key or unique field from the database)
		/// First thing to notice, it is protected so it can only be called from inheritance
		/// instead of externally. Second thing, you never want to use the primary key
		/// inside an override at all, use this.Id instead (as found in this method).
		/// </summary>
		protected void Get(long id, List<DAO.Social_network.Fields> fields)
		{
			// The column list starts with the key so Id can always be read back. Example: fields
			// {Message, Date} give "[id],[message],[date]," and TrimEnd then drops the last comma.
			string sql = "[" + LayerGenPrimaryKey + "],";
			if (fields == null || fields.Count == 0)
			{
				// A null or empty list discards the key prefix and selects all columns.
				sql = "*";
			}
			else
			{
				foreach (DAO.Social_network.Fields field in fields)
				{
					sql += "[" + this._internalNameDictionary[field] + "],";
				}
				sql = sql.TrimEnd(',');
			}
					
			// The key is a long, so concatenating it yields only digits; id 7 gives "... WHERE
			// id=7".
			string strSql = "SELECT " + sql + " FROM [social_network] WHERE id=" + id;
			// The connection comes from a shared provider and is not disposed here; only the
			// command and reader are.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = strSql;
				cmd.Connection = conn;
				// Everything thrown inside this try, including the RowNotFoundException below, is
				// rethrown as a plain Exception carrying the SQL text, so callers must inspect
				// InnerException to tell a missing row from other failures.
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// Throw an Exception if the row was not found
						if (reader.HasRows == false)
							throw new DAO.RowNotFoundException("social_network: Could not find row with id of " + id + "");
						
						// Each row read overwrites the fields, so if several came back the last
						// would win; any column the SELECT did not return is null-flagged whatever
						// value it held before.
						while (reader.Read())
						{
							// Read unconditionally because every SELECT built above includes the
							// key.
							this.Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Social_network.Fields.Id);
							
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								SetNull(DAO.Social_network.Fields.Id_savegame);
							}
							else
							{
								this.Id_savegame = (long)reader["id_savegame"];
								UnsetNull(DAO.Social_network.Fields.Id_savegame);
							}
							
							if (!HasField("youtuber_id", reader) || reader.IsDBNull(reader.GetOrdinal("youtuber_id")))
							{
								SetNull(DAO.Social_network.Fields.Youtuber_id);
							}
							else
							{
								this.Youtuber_id = (long)reader["youtuber_id"];
								UnsetNull(DAO.Social_network.Fields.Youtuber_id);
							}
							
							if (!HasField("message", reader) || reader.IsDBNull(reader.GetOrdinal("message")))
							{
								SetNull(DAO.Social_network.Fields.Message);
							}
							else
							{
								this.Message = (string)reader["message"];
								UnsetNull(DAO.Social_network.Fields.Message);
							}
							
							if (!HasField("photo_id", reader) || reader.IsDBNull(reader.GetOrdinal("photo_id")))
							{
								SetNull(DAO.Social_network.Fields.Photo_id);
							}
							else
							{
								this.Photo_id = (string)reader["photo_id"];
								UnsetNull(DAO.Social_network.Fields.Photo_id);
							}
							
							if (!HasField("date", reader) || reader.IsDBNull(reader.GetOrdinal("date")))
							{
								SetNull(DAO.Social_network.Fields.Date);
							}
							else
							{
								this.Date = Convert.ToSingle(reader["date"]);
								UnsetNull(DAO.Social_network.Fields.Date);
							}
							
						}
						
						// The SetNull calls and setters above mark the object dirty; clearing the
						// flag here makes Save a no-op on a freshly loaded object.
						_isDirty = false;
						if(_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore)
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
		
		/// <summary>
		/// Private and leaves _isDirty alone; callers either came through a setter that already set
		/// it or are loading data.
		/// </summary>
		private void UnsetNull(DAO.Social_network.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Public way to write NULL: it marks the object dirty so the next Save binds DBNull for
		/// this column, while the backing field keeps its old value.
		/// </summary>
		public void SetNull(DAO.Social_network.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		
		/// <summary>
		/// Reads the flag directly; the six Fields values added in the constructors are always
		/// present.
		/// </summary>
		public bool IsNull(DAO.Social_network.Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every value column null but leaves the key and the backing values in place; the
		/// key's own flag is not touched.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Social_network.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Social_network.Fields.Youtuber_id] = true;
			_nullDictionary[DAO.Social_network.Fields.Message] = true;
			_nullDictionary[DAO.Social_network.Fields.Photo_id] = true;
			_nullDictionary[DAO.Social_network.Fields.Date] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row from the database
		/// </summary>		
		public void Delete()
		{
			// Deletes by the current _id, not by the recorded old key.
			string strSql = "DELETE FROM [social_network] WHERE [id]=" + this._id + "";
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = strSql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
				
			// Afterwards the object acts as a fresh, unloaded row: every value column is flagged
			// null, _isUpdate is false so the next Save inserts, and _isDirty is false so Save
			// does nothing until a setter or SetNull runs. Example: Delete(), then Message = "x",
			// then Save() inserts a new row with only message set.
			ResetToDefault();
				
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Save the (new or updated) data to the database
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Save the (new or updated) data to the database
		/// </summary>
		public void Save(bool forceSave)
		{
			// Nothing has changed since the last load or write, so no SQL runs; this return also
			// comes before the read-only check.
			if (!this._isDirty)
				return;

			// forceSave bypasses only this check; an update still writes every column, NULL for
			// those that were never loaded.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("social_network is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				#region SQL Insert Execution
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The insert and the rowid read share one command, and ExecuteScalar
						// returns the trailing SELECT's value, which is the new row's key. The
						// @val numbering follows this alphabetical column list, not the field
						// order of the class.
						cmd.CommandText = "INSERT INTO [social_network] ([date],[id_savegame],[message],[photo_id],[youtuber_id]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
						
						// Prevent passing nulls as parameters in C# because it causes lots of problems
						cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Date) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = _date});
						cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_savegame});
						cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Message) ? new SqliteParameter("@val3", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String){Value = _message});
						cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Photo_id) ? new SqliteParameter("@val4", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.String){Value = _photo_id});
						cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Youtuber_id) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _youtuber_id});
						object identity = cmd.ExecuteScalar();
						// The unboxing cast expects the rowid as a 64-bit integer, the type SQLite
						// uses for rowids.
						this._id = (long)identity;
						_oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;
						
						if(_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						// A message containing "is full" goes to the disk-full handler instead of
						// being wrapped; the flag updates above were not reached, so the object
						// stays dirty and in insert mode.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}							
				}
				#endregion								
			}
			else
			{
				#region SQL Update Execution
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Writes all five value columns every time, not only the changed ones; the key
					// column itself is never assigned.
					cmd.CommandText = "UPDATE [social_network] SET [date]=@val1,[id_savegame]=@val2,[message]=@val3,[photo_id]=@val4,[youtuber_id]=@val5 WHERE id=@val6";
				
					// Prevent passing nulls as parameters in C# because it causes lots of problems
					cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Date) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = _date});
					cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_savegame});
					cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Message) ? new SqliteParameter("@val3", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String){Value = _message});
					cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Photo_id) ? new SqliteParameter("@val4", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.String){Value = _photo_id});
					cmd.Parameters.Add(IsNull(DAO.Social_network.Fields.Youtuber_id) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _youtuber_id});
					// Binds the key recorded at the last load or write, so the row is matched by
					// the id it was read with.
					cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
					
					// Runs before the try, so an OutOfSyncException reaches the caller unwrapped
					// and nothing is written.
					if(_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore)
					{
						if(!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("social_network: Row is out of sync with database! Changes not written to database!");
						}						
					}
					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;
						
						if(_concurrency != DAO.Social_network.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						// Same disk-full handling as the insert; the object stays dirty, so a
						// later Save repeats the same update.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}											
				}						
				#endregion
			}
		}
		
		/// <summary>
		/// Selects every row and column through the general helper, with no placeholders to
		/// substitute.
		/// </summary>
		internal static DataTable GetAll()
		{
			return(GetBySqlStatement("SELECT * FROM [social_network]"));
		}	
		
		/// <summary>
		/// Safely dumps all the rows in a datatable
		/// Do not use * in the SQL select, use the explicit list of column names
		/// </summary>			
		/// <param name="sql">Do not use * in the SQL select, use the explicit list of column names</param>
		/// <param name="sqlParams">Parameters for the SQL.  Use {0} for the first parameter, {1] for 2nd parameter, etc.</param>
		/// <returns>Selected elements in a data table.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			//Line purpose is to safely prevent SQL injection attack
			int i = 0;
			// i counts every argument and matches placeholder {i}; j numbers only string
			// arguments, so SQL parameter names stay consecutive.
			int j = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			// Example: "... WHERE [message]='{0}' AND [id_savegame]={1}" with ("hi", 5L) becomes
			// "... WHERE [message]=@val1 AND [id_savegame]=5", with @val1 bound to "hi".
			foreach(object o in sqlParams)
			{
				if(o is string)
				{
					//Then encapsulate it in quotes and do all the other safeguards
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					// The quoted form is replaced first so its surrounding quotes disappear with
					// it; a bare {i} written without quotes is caught here.
					sql = sql.Replace("{" + i + "}", "@val" + j);
					parameters.Add("@val" + j, (string) o);
					j++;
				}
				else
				{
					//Quick remove so parameters cannot be passed in by using a single quote
					sql = sql.Replace("{" + i + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;			
			}
						
			// The method is static, so it reads the connection string directly rather than from an
			// instance.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(KeyValuePair<string, string> parameter in parameters)
				{
					// Every value is bound as a string, since only string arguments are collected
					// into this dictionary.
					cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				try
				{
					using(SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// Returns the first table filled; null means the statement produced no
							// result set.
							if(ds.Tables.Count > 0)
							{
								return(ds.Tables[0]);
							}	
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
				return null;	
			}
		}
		
		#endregion		
		
		#region Undocumented Functions

		#region Concurrency Functions

		/// <summary>
		/// Grabs a byte array for the entire object
		/// </summary>
		private byte[] GetSerializedObject(Social_network cls)
		{
			// Concatenates each column's bytes in a fixed order: Id, Id_savegame, Youtuber_id,
			// Message, Photo_id, Date. A long gives 8 bytes, the float 4, a string a length prefix
			// plus its UTF-8 bytes, and null nothing. Example: Message "hi" with Photo_id null
			// gives 8+8+8+3+0+4 = 31 bytes.
			byte[] arrayId = ObjectToByteArray(cls.Id);
			byte[] arrayId_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] arrayYoutuber_id = ObjectToByteArray(cls.Youtuber_id);
			byte[] arrayMessage = ObjectToByteArray(cls.Message);
			byte[] arrayPhoto_id = ObjectToByteArray(cls.Photo_id);
			byte[] arrayDate = ObjectToByteArray(cls.Date);
			
			// Each offset below is the sum of the lengths already copied, so the fields sit back
			// to back. Only values are encoded, not null flags, yet a null string (0 bytes) and an
			// empty one (1 prefix byte) still differ.
			byte[] merged = new byte[arrayId.Length + arrayId_savegame.Length + arrayYoutuber_id.Length + arrayMessage.Length + arrayPhoto_id.Length + arrayDate.Length];
			System.Array.Copy(arrayId, 0, merged, 0, arrayId.Length);
			System.Array.Copy(arrayId_savegame, 0, merged, 0 + arrayId.Length, arrayId_savegame.Length);
			System.Array.Copy(arrayYoutuber_id, 0, merged, 0 + arrayId.Length + arrayId_savegame.Length, arrayYoutuber_id.Length);
			System.Array.Copy(arrayMessage, 0, merged, 0 + arrayId.Length + arrayId_savegame.Length + arrayYoutuber_id.Length, arrayMessage.Length);
			System.Array.Copy(arrayPhoto_id, 0, merged, 0 + arrayId.Length + arrayId_savegame.Length + arrayYoutuber_id.Length + arrayMessage.Length, arrayPhoto_id.Length);
			System.Array.Copy(arrayDate, 0, merged, 0 + arrayId.Length + arrayId_savegame.Length + arrayYoutuber_id.Length + arrayMessage.Length + arrayPhoto_id.Length, arrayDate.Length);
			return merged;
		}
		
		/// <summary>
		/// Retrieves a new version from the database and compares it byte by byte with this version - returns true if both are identical
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a separate DAO.Social_network from the current Id; its serialized values are
			// compared with the snapshot from the last load or write, not with this object's
			// pending changes.
			Social_network testObject = new DAO.Social_network(Id);
						
			byte[] arrayOldObject = _concurrencyArray; // serialized previous version
			byte[] arrayNewObject = GetSerializedObject(testObject); // serialized new version
							   
			// compare 
			if (arrayOldObject.Length != arrayNewObject.Length)
			{
				// A length difference already proves a change, e.g. a message that grew from "hi"
				// to "hey", so no scan is needed.
				return false;
			}

			// Equal lengths still need a byte-by-byte match; any differing byte means the row
			// changed since the snapshot.
			for (int i = 0; i < arrayOldObject.Length; i++)
			{
				if (arrayOldObject[i] != arrayNewObject[i])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Converts any object into a byte array, null is empty array
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			// Null becomes an empty array, so an unset string adds nothing to the snapshot.
			if (obj == null)
				return new byte[0];
			
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, Encoding.UTF8))
			{
				// The checks match the boxed runtime type: long and float are written as raw
				// binary, and anything else, strings here, as its ToString value with a length
				// prefix.
				if (obj is long)
					writer.Write((long)obj);
				else if (obj is float)
					writer.Write((float)obj);
				else
					writer.Write(obj.ToString());
				// Flush pushes buffered bytes into the stream before ToArray copies them out.
				writer.Flush();
    			return ms.ToArray();
			}
		}
		#endregion			
		#endregion		
	}
}
