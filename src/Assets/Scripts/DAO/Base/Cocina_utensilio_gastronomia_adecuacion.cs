/*
 * Maps rows of the cocina_utensilio_gastronomia_adecuacion SQLite table, which has an integer id
 * key and three integer columns, onto an object that tracks changes and nulls. A row is loaded by
 * id through Get, or copied from a DataRow through Fill. Both set the value fields and a per-field
 * null flag, then clear the dirty flag. Property setters mark the object dirty, and Save turns
 * that into an INSERT for a new row or an UPDATE keyed by the id the row was loaded with; Delete
 * removes the row and leaves the object ready to be inserted again. With a concurrency option
 * other than Ignore, a byte snapshot of the four values is taken after each load or save and
 * checked against the stored row before an UPDATE. The static GetAll and GetBySqlStatement return
 * untyped DataTables.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// LayerGenTable class that represents the cocina_utensilio_gastronomia_adecuacion table and provides an easy way to handle data (save, delete).
	/// </summary>
	/// <remarks>
	/// Generated on 07/29/2016 13:21:27 for the table [cocina_utensilio_gastronomia_adecuacion].
	/// </remarks>
	[Serializable()]
	public abstract class Cocina_utensilio_gastronomia_adecuacion
	{
		#region Member Variables
		/// <summary>
		/// Table name, plain and bracket-delimited; the same name is also written directly into the
		/// SQL text of Get, Delete, Save and GetAll.
		/// </summary>
		protected const string LayerGenTableName = "cocina_utensilio_gastronomia_adecuacion";
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_gastronomia_adecuacion]";
		private const string LayerGenFieldNames = "[adecuacion],[id_familia],[id_gastronomia]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		/// <summary>
		/// Column name of the primary key. Get reads the key from the reader by this name, and the
		/// name dictionary maps Fields.Id to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Backing values for the four columns. Whether Save writes a value or NULL for a column
		/// depends on _nullDictionary, not on these longs.
		/// </summary>
		private long _id;
		private long _id_familia;
		private long _id_gastronomia;
		private long _adecuacion;
		/// <summary>
		/// True once any value or null flag changes after a load or save; Save returns without
		/// writing while it is false.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Filled by a field initializer, which runs before any constructor body, so every
		/// constructor can copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		/// <summary>
		/// Chooses the statement in Save: false gives an INSERT, true an UPDATE. The loading
		/// constructors set it to true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or from a
		/// DataRow lacking a column. Save then refuses to write unless forced, because the columns
		/// that were not loaded carry null flags and would be written as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the four values, taken by GetSerializedObject after each load or save when
		/// concurrency is not Ignore. Save compares it with the stored row before an UPDATE.
		/// </summary>
		private Byte[] _concurrencyArray;
		private readonly DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flags: true means Save sends DBNull for that column. Every constructor
		/// starts all four at true.
		/// </summary>
		private readonly Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name. Fill uses it to look up DataRow columns, and Get
		/// uses it to build the column list.
		/// </summary>
		private readonly Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved. The UPDATE finds the row by this value rather
        /// than by the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors, Destructors and Finalizers
        /// <summary>
        /// Default constructor.
        /// </summary>
		protected Cocina_utensilio_gastronomia_adecuacion()
		{
			// Builds an unsaved row: every field starts null and _isUpdate is false, so the first
			// Save after a property is set runs an INSERT. _id is still 0 when it is copied into
			// _oldPrimaryKeyValue.
			_concurrency = DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
            _oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with the primary keys retrieved from the database.
        /// </summary>
        /// <param name="id"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(long id)
		{
			// Both dictionaries must be filled before Get, which indexes them. Get then clears the
			// dirty flag, so a freshly loaded row does not save until a property changes.
			_concurrency = DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			// Loads every column, so the object stays writable. If no row has this id, the call
			// ends in an Exception whose inner exception is DAO.RowNotFoundException.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with the primary keys retrieved from the database.
        /// </summary>
        /// <param name="id"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields)
		{
			_concurrency = DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty field list makes the object read-only, even one that names every
			// column; a null or empty list loads the whole row.
			_isReadOnly = (fields == null || fields.Count == 0 ? false : true);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with a DataRow from an untyped DataTable.
        /// </summary>
        /// <param name="dr"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(DataRow dr)
		{
			_concurrency = DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
			// _isDirty is not set before Fill because Fill assigns through the property setters,
			// which mark the object dirty anyway.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			// Fill may switch _isReadOnly on when the row's table lacks one of the four columns.
			Fill(dr);
			// Cleared after Fill because the setters and SetNull calls inside Fill mark the object
			// dirty.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		// ------------------------------------------- CONCURRENCY OPTIONS ------------------------------------------
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with concurrency options.
        /// </summary>
        /// <param name="concurrency"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			// Same as the default constructor but keeps the given concurrency option; no snapshot
			// exists until the first load or save.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
            _oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with the primary keys.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="concurrency"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(long id, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			// _concurrency is assigned first, so the Get call below already sees it and takes the
			// snapshot.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with the primary keys.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="concurrency"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			// Combines a partial load with a concurrency option; the read-only rule is the same as
			// in the constructor that takes only a field list.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields == null || fields.Count == 0 ? false : true);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor for the Cocina_utensilio_gastronomia_adecuacion class with a DataRow from an untyped DataTable.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="concurrency"></param>
		protected Cocina_utensilio_gastronomia_adecuacion(DataRow dr, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			// Fill takes the snapshot, if any, from the row's values, so the concurrency option
			// must be set before Fill runs.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool>();
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
			_nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// The protected setter marks the object dirty but leaves the null flag alone; Fill and Get
		/// clear that flag themselves after assigning. Save never writes the id column.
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

		/// <summary>
		/// Any assignment, even of the current value, marks the object dirty and clears the null
		/// flag, so Save writes the value instead of NULL.
		/// </summary>
		public virtual long Id_familia
		{
			get
			{
				return _id_familia;
			}
			set
			{
				_id_familia = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
			}
		}

		/// <summary>
		/// Follows the same pattern as Id_familia: every assignment dirties the object and makes
		/// the column non-null.
		/// </summary>
		public virtual long Id_gastronomia
		{
			get
			{
				return _id_gastronomia;
			}
			set
			{
				_id_gastronomia = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
			}
		}

		public virtual long Adecuacion
		{
			get
			{
				return _adecuacion;
			}
			set
			{
				_adecuacion = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
			}
		}
		#endregion

		#region Private Methods
        /// <summary>
        /// Fills class variables with the data from the datarow.
        /// </summary>
		protected void Fill(DataRow dr)
		{
			// Each column is handled the same way. If it is present and DBNull, its null flag is
			// set; if it is present with a value, the value is assigned through the property; if
			// it is absent, the object becomes read-only and the field null. The cast needs the
			// cell to hold a boxed long; any other numeric type, such as int, makes the unboxing
			// throw InvalidCastException.
			if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
				}
				else
				{
					// Id's setter does not clear the null flag, so UnsetNull follows explicitly.
					Id = (long) dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id]];
					UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
				}
			}
			else
			{
				// A DataRow without the key column still fills the other fields, but the object
				// can no longer be saved without forceSave.
				_isReadOnly = true;
				SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia]] == DBNull.Value)
				{
					SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
				}
				else
				{
					Id_familia = (long) dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia]];
					UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia]] == DBNull.Value)
				{
					SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
				}
				else
				{
					Id_gastronomia = (long) dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia]];
					UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
			}
			if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion]] == DBNull.Value)
				{
					SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
				}
				else
				{
					Adecuacion = (long) dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion]];
					UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
			}
			// The snapshot is taken from the freshly filled values, so a later UPDATE can tell
			// whether the stored row has changed since.
			if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
        /// Checks to see if a field exists in the SqliteReader
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="reader"></param>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // Scans the result columns in order with an ordinal, case-sensitive string comparison.
            // Get calls it once per optional column for each row read.
            for (int index = 0; index < reader.FieldCount; index++)
            {
                if (reader.GetName(index) == fieldName)
                    return true;
            }
            return false;
        }

		/// <summary>
        /// Checks to see if a field exists in the DataRow
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="row"></param>
        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the schema of the row's table, not the cell, so it returns true even when the
            // cell holds DBNull.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Retrieves data from the database based on the primary key values and marks some fields as read only.
        /// The fields in the SqliteReader are optional.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
		protected void Get(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields)
		{
			// The key column is always selected so Id can be read back. For example, fields
			// [Id_familia, Adecuacion] give "[id],[id_familia],[adecuacion]," and TrimEnd then
			// drops the final comma. A null or empty list selects *.
			string sql = "[id],";
			if (fields==null || fields.Count==0)
			{
				sql = "*";
			}
			else
			{
				foreach(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field in fields)
				{
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				sql = sql.TrimEnd(new char[1] {','});
			}

			// The long id is concatenated into the text; id 5 yields "... WHERE id=5".
			string sqlCommand = "SELECT " + sql + " FROM [cocina_utensilio_gastronomia_adecuacion] WHERE id=" + id;
			// The connection comes from DAO.SingletonConnection.getConnection and is not disposed
			// here; only the command is.
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sqlCommand;
				command.Connection = connection;

				// Every failure inside this try, including the RowNotFoundException thrown for a
				// missing row, reaches the caller wrapped in an Exception whose message carries
				// the SQL text.
				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						if (!reader.HasRows) 
						{
							throw new DAO.RowNotFoundException("cocina_utensilio_gastronomia_adecuacion: Could not find row with id of " + id);
						}
		
						while (reader.Read())
						{
							// The key column is always in the select list, so it is read without a
							// HasField check.
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);

							// A column left out of the select list is treated like a stored NULL:
							// its null flag is set and its old value stays in the backing field.
							if (HasField("id_familia",reader)==false || Convert.IsDBNull(reader["id_familia"])==true)
							{
								SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
							}
							else
							{
								Id_familia = (long) reader["id_familia"];
								UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
							}

							if (HasField("id_gastronomia",reader)==false || Convert.IsDBNull(reader["id_gastronomia"])==true)
							{
								SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
							}
							else
							{
								Id_gastronomia = (long) reader["id_gastronomia"];
								UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
							}

							if (HasField("adecuacion",reader)==false || Convert.IsDBNull(reader["adecuacion"])==true)
							{
								SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
							}
							else
							{
								Adecuacion = (long) reader["adecuacion"];
								UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
							}

						}
		
						// Cleared after the loop because the property setters and SetNull calls
						// above mark the object dirty.
						_isDirty = false;
						if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception ex) 
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
		
		/// <summary>
        /// Retrieves data from the database based on the primary key values.
        /// </summary>
        /// <param name="id"></param>
        private void Get(long id)
		{
			// Passes no field list, so every column is loaded.
			Get(id, null);
		}
		
        /// <summary>
        /// Sets the value of a field to false.
        /// </summary>
        /// <param name="field"></param>
		private void UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field)
		{
			// Clears a null flag without marking the object dirty; the public setters mark it
			// dirty themselves.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
        /// Marks a column as null in the database.
        /// </summary>
        /// <param name="field"></param>
		public void SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field)
		{
			// Marks the object dirty so the next Save writes NULL. The backing value stays
			// unchanged; Save simply does not send it.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
        /// <summary>
        /// Checks if a field is null in the database.
        /// </summary>
        /// <param name="field"></param>
		public bool IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field)
		{
			// Reads the flag kept by SetNull, UnsetNull and the setters. All four fields are added
			// at construction, so looking up any of them cannot fail.
			return _nullDictionary[field];
		}
		
        /// <summary>
        /// Sets all values to default.
        /// </summary>
		private void ResetToDefault()
		{
			// Resets only the null flags of the three data columns. The backing values, the id and
			// its null flag are left as they were, and the old key is set to the current id.
			_nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia] = true;
			_nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia] = true;
			_nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion] = true;
            _oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Public Methods
        /// <summary>
        /// Deletes the row from the database.
        /// </summary>
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue. If the row no longer exists,
			// no rows are affected and nothing is raised here.
			string sqlCommand = "DELETE FROM [cocina_utensilio_gastronomia_adecuacion] WHERE [id]=" + _id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sqlCommand;

				try
				{
					command.ExecuteNonQuery();
				}
				catch(Exception ex) 
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			
			// After deletion the object acts as an unsaved row: with _isUpdate false the next Save
			// runs an INSERT, but with _isDirty false nothing is saved until a property is set.
			ResetToDefault();
			
			_isDirty = false;
			_isUpdate = false;
		}
		
        /// <summary>
        /// Saves the data to the database if any changes have been made.
        /// </summary>
		public void Save()
		{
			// Same as Save(false), so a read-only object throws instead of saving.
			Save(false);
		}
		
		/// <summary>
        /// Saves the data to the database if any changes have been made.
        /// </summary>
		public void Save(bool forceSave)
		{
			// A clean object returns at once, even when forceSave is true.
			if (!_isDirty)
				return;
				
			// forceSave skips the partial-load guard; columns that were not loaded carry null
			// flags and are then written as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_utensilio_gastronomia_adecuacion is in a read-only state because only partial fields have been loaded!");
			}

			if (_isUpdate == false)
			{
				// Parameters follow the column order: @val1 is adecuacion, @val2 is id_familia and
				// @val3 is id_gastronomia. The second statement returns the rowid SQLite assigned,
				// which becomes the new Id.
				string sqlCommand = "INSERT INTO [cocina_utensilio_gastronomia_adecuacion] ([adecuacion],[id_familia],[id_gastronomia]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					command.CommandText = sqlCommand;
					// Each parameter is DBNull when its field's null flag is set, and the backing
					// value otherwise.
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion) ? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _adecuacion }));
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia) ? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _id_familia }));
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia) ? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _id_gastronomia }));
					try
					{
						// The state flags change only after the insert succeeds. If it throws,
						// _isDirty stays true and a later Save tries the INSERT again.
						_id = (long) command.ExecuteScalar();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception ex) 
					{
	                    // An error whose message contains "is full" goes to
	                    // SqliteDatabase.HandleDiskFullException and is not rethrown here; every
	                    // other error is wrapped with the SQL text.
	                    if (ex.Message.Contains("is full"))
	                        SqliteDatabase.HandleDiskFullException((SqliteException)ex);
	                    else
						    throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
			}
			else
			{
				// The id column is not in the SET list. @val4 is _oldPrimaryKeyValue, the key the
				// row had when it was loaded or last saved.
				string sqlCommand = "UPDATE [cocina_utensilio_gastronomia_adecuacion] SET [adecuacion]=@val1,[id_familia]=@val2,[id_gastronomia]=@val3 WHERE id=@val4";
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					command.CommandText = sqlCommand;
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion) ? new SqliteParameter("@val1",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1",DbType.Int64) { Value = _adecuacion }));
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia) ? new SqliteParameter("@val2",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2",DbType.Int64) { Value = _id_familia }));
					command.Parameters.Add((IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia) ? new SqliteParameter("@val3",DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3",DbType.Int64) { Value = _id_gastronomia }));
					command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

					// The check runs before the write and outside the try, so
					// DAO.OutOfSyncException reaches the caller unwrapped and nothing is written.
					if(_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
					{
						if(!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("cocina_utensilio_gastronomia_adecuacion: Row is out of sync with database! Changes not written to database!");
						}
					}
					
					try
					{
						// An UPDATE that matches no row raises nothing, and the object is still
						// marked clean.
						command.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception ex) 
					{
	                    if (ex.Message.Contains("is full"))
	                        SqliteDatabase.HandleDiskFullException((SqliteException)ex);
	                    else
						    throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
			}
		}

		internal static DataTable GetAll()
		{		
			// Returns every row and column as an untyped DataTable whose rows have the shape Fill
			// expects.
			return GetBySqlStatement("SELECT * FROM [cocina_utensilio_gastronomia_adecuacion]");
		}
			
		internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
		{
			// Placeholders {0}, {1}, and so on are matched by each argument's position. A string
			// argument becomes a named parameter: both '{n}' and {n} are replaced, so its quotes
			// in the SQL are dropped. Any other value is formatted with the invariant culture and
			// pasted into the text. For example, "a='{0}' AND b={1} AND c={2}" with ("x", 2.5,
			// "y") becomes "a=@val1 AND b=2.5 AND c=@val2", because valNo counts only string
			// arguments.
			int index = 0;
			int valNo = 1;
			Dictionary<string,string> parameters = new Dictionary<string, string>();

			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					sql = sql.Replace("'{" + index + "}'","@val" + valNo);
					sql = sql.Replace("{" + index + "}","@val" + valNo);
					parameters.Add("@val" + valNo, (string)sqlParam);
					valNo+=1;
				}
				else
				{
					sql = sql.Replace("{" + index + "}",Convert.ToString(sqlParam, System.Globalization.CultureInfo.InvariantCulture));
				}
				index++;
			}
			
			string sqlCommand = sql;
			// A static method has no instance connection string, so it asks Universal directly.
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sqlCommand;
				foreach(KeyValuePair<string, string> param in parameters)
				{
					command.Parameters.AddWithValue(param.Key,param.Value);
				}

				try
				{
					using(SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							da.SelectCommand = command;
							da.Fill(ds);
							// Returns the first table; null comes back only when the query
							// produced no table at all.
							if (ds.Tables.Count>0)
							{
								return ds.Tables[0];
							}
						}
					}
				} 
				catch(Exception ex) 
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			return null;
		}

		/// <summary>
		/// Concatenates the 8-byte BitConverter encodings of Id, Id_familia, Id_gastronomia and
		/// Adecuacion, in that order, giving 32 bytes. Null flags are not included, so only the
		/// long values are compared.
		/// </summary>
		private Byte[] GetSerializedObject(Cocina_utensilio_gastronomia_adecuacion cls)
		{
			Byte[] identity = ObjectToByteArray(cls.Id);
			Byte[] value = ObjectToByteArray(cls.Id_familia);
			Byte[] value1 = ObjectToByteArray(cls.Id_gastronomia);
			Byte[] value2 = ObjectToByteArray(cls.Adecuacion);
			Byte[] storage = new Byte[identity.Length + value.Length + value1.Length + value2.Length];
			Array.Copy(identity, 0, storage, 0, identity.Length);
			Array.Copy(value, 0, storage, 0 + identity.Length, value.Length);
			Array.Copy(value1, 0, storage, 0 + identity.Length + value.Length, value1.Length);
			Array.Copy(value2, 0, storage, 0 + identity.Length + value.Length + value1.Length, value2.Length);
			return storage;
		}

		protected bool IsDataEqual()
		{
			// Builds a DAO.Cocina_utensilio_gastronomia_adecuacion from the current Id and
			// serializes it, to compare with the snapshot from the last load or save.
			DAO.Cocina_utensilio_gastronomia_adecuacion item = new DAO.Cocina_utensilio_gastronomia_adecuacion(this.Id);
			
			Byte[] sa = _concurrencyArray;
			Byte[] sb = GetSerializedObject(item);

            // Returns true only when every byte matches; any difference in a column makes the
            // UPDATE in Save throw.
            if (sa.Length != sb.Length)
            {
                return false;
            }

			for (int i = 0; i < sa.Length; i++)
			{
				if (sa[i] != sb[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// The values passed in are all boxed longs, so the BitConverter branch is the one taken,
		/// and its byte order follows the machine's endianness.
		/// </summary>
		private Byte[] ObjectToByteArray(object obj) 
		{ 
			if(obj == null) 
				return new Byte[0];

			if (obj is long)
				return BitConverter.GetBytes((long)obj);

			return Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
	}
}
