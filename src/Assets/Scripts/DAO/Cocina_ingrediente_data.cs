/*
 * Maps one row of the SQLite table cocina_ingrediente_data onto an abstract object whose concrete
 * type is DAO.Cocina_ingrediente_data. The constructors load state in one of two ways: Get runs a
 * SELECT by primary key, or Fill copies from a DataRow. Property setters and SetNull then mark the
 * object dirty and record which columns should be written as NULL. Save writes an INSERT or an
 * UPDATE depending on whether the row already exists, and Delete removes it and clears the object.
 * When a concurrency option other than Ignore is chosen, a byte snapshot of all values is taken
 * after each read or write, and Save compares it with a fresh reload before updating.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using System.Collections.Generic;

namespace DAOData
{
	/// <summary>
	/// Cocina_ingrediente_data base class.
	/// </summary>
	[System.Serializable()]
	public abstract class Cocina_ingrediente_data
	{
		/// <summary>
		/// Table name, bare and in square-bracket delimited form; the SQL strings below spell the
		/// name out literally, so renaming the table means editing those too.
		/// </summary>
		protected const string LayerGenTableName = "cocina_ingrediente_data";
		protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_data]";
		private const string LayerGenFieldNames = "[calidad],[cantidad_por_slot],[id_companyia],[id_familia],[imagen],[max_stock],[nivel_minimo],[nombre],[peso],[precio],[refresco_stock],[tiempo_entrega]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Evaluated during construction, before any constructor body runs, and then copied into
		/// _connectionString, so each instance keeps the connection string it was created with.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		private long _id;
		private string _nombre;
		private string _imagen;
		private long _id_familia;
		private long _peso;
		private float _calidad;
		private float _precio;
		private long _nivel_minimo;
		private long _max_stock;
		private long _refresco_stock;
		private float _tiempo_entrega;
		private long _cantidad_por_slot;
		private long _id_companyia;
		
		
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a load, insert, update or
		/// delete; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means the object has no row yet, so Save inserts; true means Save updates the row
		/// identified by _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, because the unloaded columns are flagged null
		/// and a normal Save would overwrite them with NULL; only Save(true) gets past it.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Serialized snapshot from GetSerializedObject, compared by IsDataEqual before an update;
		/// it stays unset while concurrency is Ignore.
		/// </summary>
		private byte[] _concurrencyArray; //Refresh with each read/insert/update
		/// <summary>
		/// Fixed at construction; any value other than Ignore turns on snapshotting and the
		/// out-of-sync check in Save.
		/// </summary>
		private readonly DAO.Cocina_ingrediente_data.ConcurrencyOptions _concurrency;

		// Keeps track of which fields are set to null so that we do 
		// not write to database and replace the DB value with a null 
		// (if this is not intended)
		// make sure to update this list with new fields if they are added
		private readonly Dictionary<DAO.Cocina_ingrediente_data.Fields, bool> _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_data.Fields, bool>
		{
			{ DAO.Cocina_ingrediente_data.Fields.Id, true },
			{ DAO.Cocina_ingrediente_data.Fields.Nombre, true },
			{ DAO.Cocina_ingrediente_data.Fields.Imagen, true },
			{ DAO.Cocina_ingrediente_data.Fields.Id_familia, true },
			{ DAO.Cocina_ingrediente_data.Fields.Peso, true },
			{ DAO.Cocina_ingrediente_data.Fields.Calidad, true },
			{ DAO.Cocina_ingrediente_data.Fields.Precio, true },
			{ DAO.Cocina_ingrediente_data.Fields.Nivel_minimo, true },
			{ DAO.Cocina_ingrediente_data.Fields.Max_stock, true },
			{ DAO.Cocina_ingrediente_data.Fields.Refresco_stock, true },
			{ DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega, true },
			{ DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot, true },
			{ DAO.Cocina_ingrediente_data.Fields.Id_companyia, true },
		};

		// used internally for accessing specific field names
		// supporting aliases
		// make sure to update this list with new fields if they are added
		private readonly Dictionary<DAO.Cocina_ingrediente_data.Fields, string> _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_data.Fields, string>()
		{
			{ DAO.Cocina_ingrediente_data.Fields.Id, LayerGenPrimaryKey},
			{ DAO.Cocina_ingrediente_data.Fields.Nombre, "nombre"},
			{ DAO.Cocina_ingrediente_data.Fields.Imagen, "imagen"},
			{ DAO.Cocina_ingrediente_data.Fields.Id_familia, "id_familia"},
			{ DAO.Cocina_ingrediente_data.Fields.Peso, "peso"},
			{ DAO.Cocina_ingrediente_data.Fields.Calidad, "calidad"},
			{ DAO.Cocina_ingrediente_data.Fields.Precio, "precio"},
			{ DAO.Cocina_ingrediente_data.Fields.Nivel_minimo, "nivel_minimo"},
			{ DAO.Cocina_ingrediente_data.Fields.Max_stock, "max_stock"},
			{ DAO.Cocina_ingrediente_data.Fields.Refresco_stock, "refresco_stock"},
			{ DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega, "tiempo_entrega"},
			{ DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot, "cantidad_por_slot"},
			{ DAO.Cocina_ingrediente_data.Fields.Id_companyia, "id_companyia"},
		};

		/// <summary>
		/// Key the row had when last loaded or saved, used in the UPDATE WHERE clause so the
		/// correct row is found even after Id changes; the setter of Id is protected, so only
		/// derived types can change it.
		/// </summary>
		private long _oldPrimaryKeyValue;




		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Cocina_ingrediente_data ()
		{
			// The parameterless constructors leave the object empty with _isUpdate false, so the
			// first Save runs an INSERT; every field stays flagged null until a setter is used.
			_concurrency = DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// _id is still 0 here, so a new object starts with 0 as its remembered key.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load constructor.
		/// </summary>
		/// <param name="id">Id for object to load.</param>
		protected Cocina_ingrediente_data (long id)
		{
			_concurrency = DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
			// Loading constructors set _isUpdate before Get, so a later Save updates the existing
			// row rather than inserting a copy.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Get runs the property setters, which set _isDirty, but Get clears _isDirty itself
			// after reading, so the loaded object starts clean.
			Get (id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load constructor.
		/// </summary>
		/// <param name="id">Id for object to load.</param>
		/// <param name="fields">Which fields to initially populate.</param>
		protected Cocina_ingrediente_data (long id, List<DAO.Cocina_ingrediente_data.Fields> fields)
		{
			_concurrency = DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty field list makes the object read-only; a null or empty list loads
			// every column through SELECT * and leaves it writable.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get (id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fill constructor.
		/// </summary>
		/// <param name="dr">Datarow with which to fill as many fields as possible.</param>
		protected Cocina_ingrediente_data (DataRow dr)
		{
			_concurrency = DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill (dr);
			// Fill goes through the property setters, which mark the object dirty, so the flag is
			// cleared only after Fill returns.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor with concurrency option.
		/// </summary>
		protected Cocina_ingrediente_data (DAO.Cocina_ingrediente_data.ConcurrencyOptions concurrency)
		{
			// Same empty state as the default constructor, but with the caller's concurrency mode,
			// so snapshots start with the first insert.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Load constructor.
		/// </summary>
		/// <param name="id">Id for object to load.</param>
		protected Cocina_ingrediente_data (long id, DAO.Cocina_ingrediente_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get (id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Load constructor.
		/// </summary>
		/// <param name="id">Id for object to load.</param>
		/// <param name="fields">Which fields to initially populate.</param>
		protected Cocina_ingrediente_data (long id, List<DAO.Cocina_ingrediente_data.Fields> fields, DAO.Cocina_ingrediente_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get (id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Fill constructor.
		/// </summary>
		/// <param name="dr">Datarow with which to fill as many fields as possible.</param>
		protected Cocina_ingrediente_data (DataRow dr, DAO.Cocina_ingrediente_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill (dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#region Public Properties
		/// <summary>
		/// The primary key; unlike the other setters it never touches the null flags, and Fill and
		/// Get call UnsetNull for Id explicitly.
		/// </summary>
		public virtual long Id
		{
			get{ return _id;}
			protected set
			{
				_id = value;
				// Changing the key marks the object dirty; the UPDATE still targets
				// _oldPrimaryKeyValue and moves that row onto no new key, because Id is not in the
				// SET list.
				_isDirty = true;
			}
		}

		public virtual string Nombre
		{
			get{ return _nombre;}
			set
			{
				_nombre = value;
				_isDirty = true;
				// For reference-type columns, assigning null is how a caller asks for a NULL in
				// the database; the field and its null flag are updated together.
				if (value == null)
				{ SetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }
				else
				{ UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }
			}
		}

		public virtual string Imagen
		{
			get{ return _imagen;}
			set
			{
				_imagen = value;
				_isDirty = true;
				if (value == null)
				{ SetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }
				else
				{ UnsetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }
			}
		}

		public virtual long Id_familia
		{
			get{ return _id_familia;}
			set
			{
				_id_familia = value;
				_isDirty = true;
				// Value-type properties can't hold null, so any assignment, including 0, clears
				// the null flag; the only way back to NULL is SetNull.
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia);
			}
		}

		public virtual long Peso
		{
			get{ return _peso;}
			set
			{
				_peso = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Peso);
			}
		}

		public virtual float Calidad
		{
			get{ return _calidad;}
			set
			{
				_calidad = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Calidad);
			}
		}

		public virtual float Precio
		{
			get{ return _precio;}
			set
			{
				_precio = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Precio);
			}
		}

		public virtual long Nivel_minimo
		{
			get{ return _nivel_minimo;}
			set
			{
				_nivel_minimo = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo);
			}
		}

		public virtual long Max_stock
		{
			get{ return _max_stock;}
			set
			{
				_max_stock = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock);
			}
		}

		public virtual long Refresco_stock
		{
			get{ return _refresco_stock;}
			set
			{
				_refresco_stock = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock);
			}
		}

		public virtual float Tiempo_entrega
		{
			get{ return _tiempo_entrega;}
			set
			{
				_tiempo_entrega = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega);
			}
		}

		public virtual long Cantidad_por_slot
		{
			get{ return _cantidad_por_slot;}
			set
			{
				_cantidad_por_slot = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot);
			}
		}

		public virtual long Id_companyia
		{
			get{ return _id_companyia;}
			set
			{
				_id_companyia = value;
				_isDirty = true;
				UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia);
			}
		}


		#endregion
		#region Public Methods
		/// <summary>
		/// Fills all fields it can from a given datarow.
		/// </summary>
		/// <param name = "dr">Datarow to fill from.</param>
		protected void Fill (DataRow dr)
		{
			// Each column follows the same three-way rule: a missing column makes the object
			// read-only and flags the field null; DBNull flags it null; any other value is cast
			// and assigned through the property.
			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id], dr))
			{
			// The key is unboxed directly to long, so the column's value in the DataTable must be
			// an Int64; a different numeric type throws InvalidCastException.
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Id);
				else { Id = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Id); }

			// Strings are cast with (string), so a non-string value in the DataRow throws rather
			// than being converted.
			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nombre], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nombre]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Nombre);
				else { Nombre = (string)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nombre]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Imagen], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Imagen]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Imagen);
				else { Imagen = (string)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Imagen]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_familia], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_familia]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia);
				else { Id_familia = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_familia]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Peso], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Peso]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Peso);
				else { Peso = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Peso]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Peso); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Peso); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Calidad], dr))
			{
			// Float columns go through Convert.ToSingle, which accepts a double or any other
			// convertible number; for example a stored 2.5 read as a double becomes 2.5f.
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Calidad]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Calidad);
				else { Calidad = Convert.ToSingle(dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Calidad]]); UnsetNull(DAO.Cocina_ingrediente_data.Fields.Calidad); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Calidad); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Precio], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Precio]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Precio);
				else { Precio = Convert.ToSingle(dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Precio]]); UnsetNull(DAO.Cocina_ingrediente_data.Fields.Precio); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Precio); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nivel_minimo], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nivel_minimo]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo);
				else { Nivel_minimo = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Nivel_minimo]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Max_stock], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Max_stock]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock);
				else { Max_stock = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Max_stock]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Refresco_stock], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Refresco_stock]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock);
				else { Refresco_stock = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Refresco_stock]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega);
				else { Tiempo_entrega = Convert.ToSingle(dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega]]); UnsetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot);
				else { Cantidad_por_slot = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot); }

			if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_companyia], dr))
			{
			if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_companyia]] == System.DBNull.Value) SetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia);
				else { Id_companyia = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_data.Fields.Id_companyia]]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia); }				
			}
			else
			{ _isReadOnly = true; SetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia); }


			// The snapshot is taken after every column has been copied, so it reflects exactly the
			// values Fill produced.
			if (_concurrency != DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore)
			{ _concurrencyArray = GetSerializedObject(this); }
		}
		#endregion
		
		/// <summary>
		/// Walks every column name of the reader and uses an exact, case-sensitive string match;
		/// the loop runs once per column for every field checked.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName){
					return true;
				}
			}
		return false;
		}
		
		/// <summary>
		/// DataRow version of the same check, which asks the row's table whether the column exists.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		#region Get/Load Data
		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <param name="id">Row's primary key value of row to load.</param>
		protected void Get (long id, List<DAO.Cocina_ingrediente_data.Fields> fields)
		{
			// The key is always selected first, because the read loop below unboxes dr["id"]
			// without checking whether the column is present.
			string fieldNames = "[id],";

			// No field list means SELECT *, so every column is read and none are missing.
			if (fields == null || fields.Count == 0)
			{ fieldNames = "*"; }
			else
			{
			foreach (DAO.Cocina_ingrediente_data.Fields field in fields)
			{ fieldNames += "[" + _internalNameDictionary[field] + "],";}
			// Drops the trailing comma left by the loop; for example fields {Nombre, Peso} give
			// "[id],[nombre],[peso]".
			fieldNames = fieldNames.TrimEnd(new char[] {','});
			}
			
			// The key is a long, so putting it straight into the text yields a plain number such
			// as "WHERE id=42".
			string loadSql = @"SELECT " + fieldNames + @" FROM [cocina_ingrediente_data] WHERE id=" + id;

			// The connection comes from SingletonConnection and is not disposed here; only the
			// command and the reader are scoped by using.
			SqliteConnection cn = SingletonConnection.getConnection (_connectionString );

			
			
			using (SqliteCommand cmd = new SqliteCommand ()) 
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = loadSql;
				cmd.Connection = cn;
				
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader ())
					{
						// This is thrown inside the try, so a caller receives the catch's
						// Exception with the SQL text as message and the RowNotFoundException as
						// its inner exception.
						if (!dr.HasRows)
						{ throw new RowNotFoundException ("cocina_ingrediente_data: Could not find row with id of " + id); }
						
						// Every column that was not selected fails HasField and is flagged null,
						// which is why a partial load must stay read-only.
						while (dr.Read ()) 
						{
							// Assigning through the property marks the object dirty; _isDirty is
							// reset after the loop.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id);
							// HasField is checked first because GetOrdinal throws for a column
							// that is absent from a partial SELECT.
							if (!HasField(("nombre"), dr) || dr.IsDBNull(dr.GetOrdinal(("nombre")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }
							else 
							{ Nombre = (string)dr["nombre"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nombre); }
							if (!HasField(("imagen"), dr) || dr.IsDBNull(dr.GetOrdinal(("imagen")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }
							else 
							{ Imagen = (string)dr["imagen"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Imagen); }
							if (!HasField(("id_familia"), dr) || dr.IsDBNull(dr.GetOrdinal(("id_familia")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia); }
							else 
							{ Id_familia = (long)dr["id_familia"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_familia); }
							if (!HasField(("peso"), dr) || dr.IsDBNull(dr.GetOrdinal(("peso")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Peso); }
							else 
							{ Peso = (long)dr["peso"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Peso); }
							// Float columns are unboxed with (float), so the reader must return a
							// System.Single for them, whereas Fill converts with Convert.ToSingle.
							if (!HasField(("calidad"), dr) || dr.IsDBNull(dr.GetOrdinal(("calidad")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Calidad); }
							else 
							{ Calidad = (float)dr["calidad"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Calidad); }
							if (!HasField(("precio"), dr) || dr.IsDBNull(dr.GetOrdinal(("precio")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Precio); }
							else 
							{ Precio = (float)dr["precio"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Precio); }
							if (!HasField(("nivel_minimo"), dr) || dr.IsDBNull(dr.GetOrdinal(("nivel_minimo")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo); }
							else 
							{ Nivel_minimo = (long)dr["nivel_minimo"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo); }
							if (!HasField(("max_stock"), dr) || dr.IsDBNull(dr.GetOrdinal(("max_stock")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock); }
							else 
							{ Max_stock = (long)dr["max_stock"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Max_stock); }
							if (!HasField(("refresco_stock"), dr) || dr.IsDBNull(dr.GetOrdinal(("refresco_stock")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock); }
							else 
							{ Refresco_stock = (long)dr["refresco_stock"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock); }
							if (!HasField(("tiempo_entrega"), dr) || dr.IsDBNull(dr.GetOrdinal(("tiempo_entrega")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega); }
							else 
							{ Tiempo_entrega = (float)dr["tiempo_entrega"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega); }
							if (!HasField(("cantidad_por_slot"), dr) || dr.IsDBNull(dr.GetOrdinal(("cantidad_por_slot")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot); }
							else 
							{ Cantidad_por_slot = (long)dr["cantidad_por_slot"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot); }
							if (!HasField(("id_companyia"), dr) || dr.IsDBNull(dr.GetOrdinal(("id_companyia")))) 
							{ SetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia); }
							else 
							{ Id_companyia = (long)dr["id_companyia"]; UnsetNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia); }
						}
						// Clears the dirtiness the setters just caused, so a freshly loaded object
						// does not trigger a write.
						_isDirty = false;
						// The snapshot taken here is the baseline that IsDataEqual later compares
						// against the database.
						if (_concurrency != DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore)
						{ _concurrencyArray = GetSerializedObject(this); }
					}
				}
				catch (Exception ex)
				{ throw new Exception("SQL: " + cmd.CommandText, ex); }
			}
		}

		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <param name = "id">Row's primary key value of row to load.</param>
		private void Get (long id)
		{ Get(id,null); }
		#endregion
		
		#region Null functionality
		/// <summary>
		/// Unset field as being null.
		/// </summary>
		/// <param name = "field">Field to unset.</param>
		private void UnsetNull (DAO.Cocina_ingrediente_data.Fields field)
		{ _nullDictionary[field] = false; }

		/// <summary>
		/// Set field to be null.
		/// </summary>
		/// <param name = "field">Field to set as null.</param>
		public void SetNull (DAO.Cocina_ingrediente_data.Fields field)
		{
			// Flagging a field null counts as a change, so a Save after SetNull writes DBNull for
			// that column.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Determines whether a field is set to null.
		/// </summary>
		/// <param name = "field">Field to check.</param>
		/// <returns> True if the field is null. </returns>
		public bool IsNull (DAO.Cocina_ingrediente_data.Fields field)
		{ return _nullDictionary[field];}

		/// <summary>
		/// Clears the fields.
		/// </summary>
		private void ResetToDefault()
		{
			// Only the null flags are reset; the backing fields keep their old values, but Save
			// writes DBNull for every flagged field, so the stale values never reach the database.
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Nombre] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Imagen] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Id_familia] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Peso] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Calidad] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Precio] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Nivel_minimo] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Max_stock] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Refresco_stock] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot] = true;
			_nullDictionary[DAO.Cocina_ingrediente_data.Fields.Id_companyia] = true;

			// The Id flag and _id are left as they were, so the remembered key stays the deleted
			// row's id.
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		/// <summary>
		/// Delete this instance.
		/// </summary>
		public void Delete()
		{
			// The row is deleted by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM [cocina_ingrediente_data] WHERE [id]=" + _id;
			
			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;

				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{ cmd.ExecuteNonQuery(); }
				catch (Exception ex)
				{ throw new Exception("SQL: " + cmd.CommandText, ex); }
			}
			
			// After the delete every non-key field is flagged null; if the DELETE throws, control
			// never reaches this line and the object keeps its state.
			ResetToDefault();
			
			_isDirty = false;
			// With _isUpdate false, the next Save inserts a new row; that Save writes only the
			// fields set after the delete and NULL for the rest.
			_isUpdate = false;
		}
		
		/// <summary>
		/// Inserts or updates database record with current values.
		/// </summary>
		public void Save()
		{ Save(false); }

		
		/// <summary>
		/// Saves the object to database
		/// </summary>
		/// <param name="forceSave">determine wether object is saved if is in unsafe state</param>
		public void Save(bool forceSave)
		{
			// A clean object is a silent no-op, even when forceSave is true.
			if (!_isDirty)
			{ return; }

			// forceSave bypasses the partial-load guard; columns that were never loaded are then
			// written as NULL.
			if (_isReadOnly && !forceSave)
			{ throw new DAO.ReadOnlyException("cocina_ingrediente_data is in a read-only state because only partial fields have been loaded!");}

			// The insert path scopes its command with using; the update path below disposes its
			// command by hand in a finally block.
			if (!_isUpdate)
			{
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;
						// The trailing SELECT last_insert_rowid() makes ExecuteScalar return the
						// key SQLite assigned, which is why no id is supplied in the column list.
						cmd.CommandText = @"INSERT INTO [cocina_ingrediente_data] ([calidad],[cantidad_por_slot],[id_companyia],[id_familia],[imagen],[max_stock],[nivel_minimo],[nombre],[peso],[precio],[refresco_stock],[tiempo_entrega]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";

							// Each parameter is DBNull when its field is flagged null and the
							// backing field otherwise; the typed DbType matches the property's C#
							// type.
							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Calidad) ?
 new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } :
 new SqliteParameter("@val1", DbType.Single) { Value = _calidad });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot) ?
 new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val2", DbType.Int64) { Value = _cantidad_por_slot });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia) ?
 new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val3", DbType.Int64) { Value = _id_companyia });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Id_familia) ?
 new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val4", DbType.Int64) { Value = _id_familia });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Imagen) ?
 new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } :
 new SqliteParameter("@val5", DbType.String) { Value = _imagen });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Max_stock) ?
 new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val6", DbType.Int64) { Value = _max_stock });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo) ?
 new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val7", DbType.Int64) { Value = _nivel_minimo });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Nombre) ?
 new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } :
 new SqliteParameter("@val8", DbType.String) { Value = _nombre });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Peso) ?
 new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val9", DbType.Int64) { Value = _peso });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Precio) ?
 new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } :
 new SqliteParameter("@val10", DbType.Single) { Value = _precio });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock) ?
 new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } :
 new SqliteParameter("@val11", DbType.Int64) { Value = _refresco_stock });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega) ?
 new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } :
 new SqliteParameter("@val12", DbType.Single) { Value = _tiempo_entrega });


						// The returned row id is unboxed as long, so it must come back as an
						// Int64.
						object pk = cmd.ExecuteScalar();
						_id = (long)pk;

						
						// Recording the new key and switching to update mode means a second Save
						// on this object changes the same row instead of inserting another one.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore)
						{ _concurrencyArray = GetSerializedObject(this); }
					}
					catch(Exception ex)
					{
						// A disk-full failure is passed to SqliteDatabase.HandleDiskFullException
						// instead of being rethrown; if the handler returns, _isUpdate and
						// _isDirty are unchanged, so the next Save tries the insert again.
						if(ex.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException)ex);
					else
					{ throw new Exception("SQL: " + cmd.CommandText, ex); }

					}
				}
			}
			else
			{
				// This command is not in a using block; the finally at the end of this branch
				// disposes it on every exit, including the out-of-sync throw.
				SqliteConnection connection  = SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				
				try
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					// All twelve columns are written on every update, not just the ones that
					// changed, so any field flagged null becomes NULL in the row.
					cmd.CommandText = @"UPDATE [cocina_ingrediente_data] SET [calidad]=@val1,[cantidad_por_slot]=@val2,[id_companyia]=@val3,[id_familia]=@val4,[imagen]=@val5,[max_stock]=@val6,[nivel_minimo]=@val7,[nombre]=@val8,[peso]=@val9,[precio]=@val10,[refresco_stock]=@val11,[tiempo_entrega]=@val12 WHERE id=@val13";

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Calidad) ?
new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } :
new SqliteParameter("@val1", DbType.Single) { Value = _calidad });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Cantidad_por_slot) ?
new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val2", DbType.Int64) { Value = _cantidad_por_slot });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Id_companyia) ?
new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val3", DbType.Int64) { Value = _id_companyia });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Id_familia) ?
new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val4", DbType.Int64) { Value = _id_familia });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Imagen) ?
new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } :
new SqliteParameter("@val5", DbType.String) { Value = _imagen });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Max_stock) ?
new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val6", DbType.Int64) { Value = _max_stock });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Nivel_minimo) ?
new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val7", DbType.Int64) { Value = _nivel_minimo });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Nombre) ?
new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } :
new SqliteParameter("@val8", DbType.String) { Value = _nombre });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Peso) ?
new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val9", DbType.Int64) { Value = _peso });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Precio) ?
new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } :
new SqliteParameter("@val10", DbType.Single) { Value = _precio });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Refresco_stock) ?
new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } :
new SqliteParameter("@val11", DbType.Int64) { Value = _refresco_stock });

							cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_data.Fields.Tiempo_entrega) ?
new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } :
new SqliteParameter("@val12", DbType.Single) { Value = _tiempo_entrega });

						// The row is found by the key it had when loaded, which lets a changed Id
						// still address the original row.
						cmd.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);
							
						// The out-of-sync check runs before the command executes, so a mismatch
						// leaves the database untouched and the object still dirty.
						if (_concurrency != DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore)
						{
							// Check if row is out of sync
							if (!IsDataEqual())
							{ throw new OutOfSyncException ("cocina_ingrediente_data: Row is out of sync with database! Changes not written to database!"); }
						}


							// Only failures of the UPDATE itself get disk-full handling; parameter
							// setup and the concurrency check are not caught here.
							try
							{
								cmd.ExecuteNonQuery();
								
								// After a successful update the remembered key follows _id, so the
								// next update targets the row under its current key.
								_oldPrimaryKeyValue = _id;
								
								_isUpdate = true;
								_isDirty = false;
								
								if (_concurrency != DAO.Cocina_ingrediente_data.ConcurrencyOptions.Ignore)
								{ _concurrencyArray = GetSerializedObject(this); }
							}
							catch(Exception ex)
							{								
							if(ex.Message.Contains("is full"))
								SqliteDatabase.HandleDiskFullException((SqliteException)ex);
							else
							{ throw new Exception("SQL: " + cmd.CommandText, ex); }
							}
				
				}
				finally
				{ if (cmd != null) ((IDisposable)cmd).Dispose(); }		
			}
		}		
		
		/// <summary>
		/// Returns every row of the table as a DataTable, using the placeholder-free path of
		/// GetBySqlStatement.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_data]");
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// iIndex counts every argument and matches the {N} in the text; iUseIndex counts only
			// string arguments and numbers the @val parameters.
			int iIndex = 0;
			// For example the arguments ("a", 3, "b") map {0} to @val1, {1} to the literal 3 and
			// {2} to @val2.
			int iUseIndex = 1;

			Dictionary<string, string> dictIndexStringValues = new Dictionary<string,string>();
			
			foreach (object obj in sqlParams)
			{
				if (obj is string)
				{
					// The quoted form is replaced first, so '{0}' becomes @val1 without the
					// quotes; a bare {0} is then caught by the next line.
					sql = sql.Replace("'{" + iIndex + "}'", "@val" + iUseIndex);
					// A bare placeholder for a string argument becomes a parameter as well.
					sql = sql.Replace("{" + iIndex + "}", "@val" + iUseIndex);

					dictIndexStringValues.Add("@val" + iUseIndex, (string)obj);
					iUseIndex ++;
				}
				else
				{ sql = sql.Replace("{" + iIndex + "}", Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture)); }
				
				// Advances for every argument, so placeholder numbers follow argument positions
				// whatever their types.
				iIndex++;
			}
			
			
			// Static methods have no instance connection string and read it from Universal each
			// time.
			SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (KeyValuePair<string, string> kvp in dictIndexStringValues)
				{ cmd.Parameters.AddWithValue(kvp.Key, kvp.Value); }				
				
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							// The adapter runs the command and loads its results into the DataSet,
							// one DataTable per result set.
							da.Fill(ds);
							
							// Only the first result table is returned; any later result sets are
							// dropped.
							if (ds.Tables.Count > 0)
							{ return ds.Tables[0]; }
						}
					}
				}
				catch (Exception ex)
				{ throw new Exception("SQL: " + cmd.CommandText, ex); }
			}
			// Reached only when the query produced no table at all, so callers must handle null as
			// well as an empty table.
			return null;
		}

		#region Concurrency
		/// <summary>
		/// Get an array of bytes which represent the current state of the class.
		/// </summary>
		/// <returns>Byte[]</returns>
		private byte[] GetSerializedObject(Cocina_ingrediente_data cls)
		{	
			// Values are read through the properties, so a derived type that overrides a property
			// changes the snapshot.
			byte[] byId = ObjectToByteArray(cls.Id);
			byte[] byNombre = ObjectToByteArray(cls.Nombre);
			byte[] byImagen = ObjectToByteArray(cls.Imagen);
			byte[] byId_familia = ObjectToByteArray(cls.Id_familia);
			byte[] byPeso = ObjectToByteArray(cls.Peso);
			byte[] byCalidad = ObjectToByteArray(cls.Calidad);
			byte[] byPrecio = ObjectToByteArray(cls.Precio);
			byte[] byNivel_minimo = ObjectToByteArray(cls.Nivel_minimo);
			byte[] byMax_stock = ObjectToByteArray(cls.Max_stock);
			byte[] byRefresco_stock = ObjectToByteArray(cls.Refresco_stock);
			byte[] byTiempo_entrega = ObjectToByteArray(cls.Tiempo_entrega);
			byte[] byCantidad_por_slot = ObjectToByteArray(cls.Cantidad_por_slot);
			byte[] byId_companyia = ObjectToByteArray(cls.Id_companyia);
			// The buffer length is the sum of all thirteen parts; a null string contributes zero
			// bytes, while the empty string contributes one length byte, so the two compare as
			// different.
			byte[] bytes = new byte[byId.Length+byNombre.Length+byImagen.Length+byId_familia.Length+byPeso.Length+byCalidad.Length+byPrecio.Length+byNivel_minimo.Length+byMax_stock.Length+byRefresco_stock.Length+byTiempo_entrega.Length+byCantidad_por_slot.Length+byId_companyia.Length];
			// The parts are laid end to end in a fixed order, each offset being the sum of the
			// lengths before it; Id starts at 0 and Nombre at 8, since a long is written as 8
			// bytes.
			System.Array.Copy(byId, 0, bytes, 0, byId.Length);
			System.Array.Copy(byNombre, 0, bytes, 0 + byId.Length, byNombre.Length);
			System.Array.Copy(byImagen, 0, bytes, 0 + byId.Length + byNombre.Length, byImagen.Length);
			System.Array.Copy(byId_familia, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length, byId_familia.Length);
			System.Array.Copy(byPeso, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length, byPeso.Length);
			System.Array.Copy(byCalidad, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length, byCalidad.Length);
			System.Array.Copy(byPrecio, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length, byPrecio.Length);
			System.Array.Copy(byNivel_minimo, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length, byNivel_minimo.Length);
			System.Array.Copy(byMax_stock, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length + byNivel_minimo.Length, byMax_stock.Length);
			System.Array.Copy(byRefresco_stock, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length + byNivel_minimo.Length + byMax_stock.Length, byRefresco_stock.Length);
			System.Array.Copy(byTiempo_entrega, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length + byNivel_minimo.Length + byMax_stock.Length + byRefresco_stock.Length, byTiempo_entrega.Length);
			System.Array.Copy(byCantidad_por_slot, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length + byNivel_minimo.Length + byMax_stock.Length + byRefresco_stock.Length + byTiempo_entrega.Length, byCantidad_por_slot.Length);
			// Id_companyia goes last, at the offset equal to the total length of the twelve
			// earlier parts, ending exactly at the end of the buffer.
			System.Array.Copy(byId_companyia, 0, bytes, 0 + byId.Length + byNombre.Length + byImagen.Length + byId_familia.Length + byPeso.Length + byCalidad.Length + byPrecio.Length + byNivel_minimo.Length + byMax_stock.Length + byRefresco_stock.Length + byTiempo_entrega.Length + byCantidad_por_slot.Length, byId_companyia.Length);




			return bytes;
		}
		
		protected bool IsDataEqual()
		{
			// The comparison copy is built from the current Id, not _oldPrimaryKeyValue, and is
			// serialized the same way as the stored snapshot.
			DAO.Cocina_ingrediente_data cls = new DAO.Cocina_ingrediente_data(Id);
			byte[] byArr1 = _concurrencyArray;
			byte[] byArr2 = GetSerializedObject(cls);
			
			// Differing lengths already prove a mismatch, for example when a string column changed
			// length in the database.
			if (byArr1.Length != byArr2.Length)
			{ return false; }
			
			// Byte-by-byte comparison of the two snapshots; any single differing byte means the
			// stored row no longer matches what this object last read or wrote.
			for (int i = 0; i < byArr1.Length; i++)
			{
				if (byArr1[i] != byArr2[i])
				{ return false;	}
			}
			
			return true;
		}

		private byte[] ObjectToByteArray(object obj)
		{
			// Null values, which only the string properties can produce, become an empty array so
			// they add nothing to the snapshot.
			if (obj == null)
			{ return new byte[0]; }
			
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream ())
			{
				using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
				{
					// long is written as 8 bytes and float as 4; anything else is written as its
					// ToString text, which BinaryWriter prefixes with its length, so "sal" gives 1
					// length byte plus 3 UTF-8 bytes.
					if (obj is long)
					{ bw.Write((long)obj); }
					else if (obj is float)
					{ bw.Write((float)obj); }
					else
					{ bw.Write(obj.ToString()); }
					// Flushing before ToArray ensures every byte written by the BinaryWriter is in
					// the MemoryStream.
					bw.Flush();
					// ToArray returns only the written bytes, not the stream's spare capacity, so
					// equal values always give arrays of equal length.
					return ms.ToArray();
				}
			}
		}
		#endregion
	}
} // End DAOData namespace
