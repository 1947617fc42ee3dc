/*
 * Maps one row of the SQLite table cocina_receta_resultado_adecuacion to an object holding an id
 * and ten long columns. A row is loaded by id through Get or from a DataRow through Fill, written
 * back through Save, or removed through Delete. Each column has a backing field plus an entry in
 * _nullDictionary saying whether it stands for SQL NULL; setters clear that flag and mark the
 * object dirty, and Save sends DBNull for flagged columns. _isUpdate chooses INSERT or UPDATE, and
 * _isReadOnly blocks saving after a partial load. When the concurrency option is not Ignore, a
 * byte snapshot of all eleven values is taken after each load or save and compared against the
 * stored row before any UPDATE.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
using System.Collections.Generic;
using DAO;
namespace DAOData
{
    /// <summary>
    /// This object represents the properties and methods of a cocina_receta_resultado_adecuacion.
    /// </summary>
	[Serializable]
	public abstract class Cocina_receta_resultado_adecuacion
	{
		protected const string LayerGenTableName = "cocina_receta_resultado_adecuacion";
		protected const string LayerGenTableNameDelimited = "[cocina_receta_resultado_adecuacion]";
		private const string LayerGenFieldNames = "[adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		/// <summary>
		/// Name of the key column. Get reads reader[LayerGenPrimaryKey] directly, and
		/// _internalNameDictionary maps Fields.Id to this name, so the two must agree with the real
		/// schema.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		#region Member Variables
	
		/// <summary>
		/// Set by Fill and Get through the Id setter, or by an INSERT in Save from the scalar
		/// result; it stays 0 on a new object until the first Save.
		/// </summary>
		private long _id;
		/// <summary>
		/// The ten value fields below only mean something while their _nullDictionary entry is
		/// false; while flagged null they keep whatever long they last held, 0 on a new object.
		/// </summary>
		private long _adecuacion;
		private long _ing2cal1;
		private long _ing2cal2;
		private long _ing2cal3;
		private long _ing3cal1;
		private long _ing3cal2;
		private long _ing3cal3;
		private long _ing4cal1;
		private long _ing4cal2;
		private long _ing4cal3;

		#endregion

		#region Member Variables
		/// <summary>
		/// Save returns at once while this is false. Every setter and SetNull raise it; a
		/// successful insert or update, Delete and the DataRow constructors clear it.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save inserts a new row; true means it updates the row whose key is
		/// _oldPrimaryKeyValue.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a constructor got a non-empty field list, or after Fill met a DataRow lacking
		/// a column. Save then throws unless called with forceSave set to true.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot bytes from GetSerializedObject. It is only assigned when _concurrency is not
		/// Ignore, after a load or a successful save.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Holds one entry for each Fields member. Every constructor starts all of them at true, so
		/// a column never assigned is written as NULL.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields member to its column name. Fill uses it to look up DataRow columns, and
		/// Get uses it to build a partial column list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the WHERE clause of an UPDATE. It is refreshed after every load and every
		/// successful save, so it names the row the object came from.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// This field initializer runs before any constructor body, which is why every constructor
		/// can copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		#region Enumerations
		/// <summary>
		/// Only the distinction between Ignore and the rest matters in this class: LastMod and
		/// AllCols both take the same snapshot-and-compare path over all eleven values.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore	= 0,
			LastMod	= 1,
			AllCols	= 2
		}
		#endregion

		#region Public Constructor

		/// <summary>
		/// Builds an empty object for a new row. _isUpdate is false so the first Save inserts, and
		/// the concurrency mode is Ignore.
		/// </summary>
		protected  Cocina_receta_resultado_adecuacion()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Each constructor builds its own copy of both dictionaries with the same content. A
			// new column needs an entry in every one of them, plus the enum, Fill, Get, Save and
			// GetSerializedObject.
			_nullDictionary = new Dictionary<Fields, bool>
                           	{
                           		{Fields.Id,true},
                           		{Fields.Adecuacion,true},
                           		{Fields.Ing2cal1,true},
                           		{Fields.Ing2cal2,true},
                           		{Fields.Ing2cal3,true},
                           		{Fields.Ing3cal1,true},
                           		{Fields.Ing3cal2,true},
                           		{Fields.Ing3cal3,true},
                           		{Fields.Ing4cal1,true},
                           		{Fields.Ing4cal2,true},
                           		{Fields.Ing4cal3,true}
                           	};

			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};

			// _id is still 0 at this point, so the old key is 0 until Save inserts the row.
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads every column of the row with this id. A missing row surfaces as an Exception whose
		/// inner exception is the RowNotFoundException raised in Get, because Get wraps all
		/// failures.
		/// </summary>
		protected  Cocina_receta_resultado_adecuacion(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			                  	{
			                  		{Fields.Id,true},
			                  		{Fields.Adecuacion,true},
			                  		{Fields.Ing2cal1,true},
			                  		{Fields.Ing2cal2,true},
			                  		{Fields.Ing2cal3,true},
			                  		{Fields.Ing3cal1,true},
			                  		{Fields.Ing3cal2,true},
			                  		{Fields.Ing3cal3,true},
			                  		{Fields.Ing4cal1,true},
			                  		{Fields.Ing4cal2,true},
			                  		{Fields.Ing4cal3,true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};

			// Get writes to _nullDictionary through the setters and UnsetNull, so it can only run
			// after the dictionaries above have been built.
			Get(id);
			// Captured after Get so a later UPDATE targets the loaded row.
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads only the listed columns plus id. A non-empty list makes the object read-only,
		/// while a null or empty list loads everything and leaves it writable.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id,List<Cocina_receta_resultado_adecuacion.Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Example: passing a list with just Fields.Adecuacion gives true, so a plain Save
			// throws ReadOnlyException; an empty list gives false.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Cocina_receta_resultado_adecuacion.Fields, bool>
                           	{
                           	    {Fields.Id, true},
                           	    {Fields.Adecuacion, true},
                           	    {Fields.Ing2cal1, true},
                           	    {Fields.Ing2cal2, true},
                           	    {Fields.Ing2cal3, true},
                           	    {Fields.Ing3cal1, true},
                           	    {Fields.Ing3cal2, true},
                           	    {Fields.Ing3cal3, true},
                           	    {Fields.Ing4cal1, true},
                           	    {Fields.Ing4cal2, true},
                           	    {Fields.Ing4cal3, true}
                           	};			
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};

			Get(id,fields);
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Builds the object from a DataRow, such as one taken from the table returned by GetAll or
		/// GetBySqlStatement. Row columns are matched by name, not by position.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			                  	{
			                  		{Fields.Id,true},
			                  		{Fields.Adecuacion,true},
			                  		{Fields.Ing2cal1,true},
			                  		{Fields.Ing2cal2,true},
			                  		{Fields.Ing2cal3,true},
			                  		{Fields.Ing3cal1,true},
			                  		{Fields.Ing3cal2,true},
			                  		{Fields.Ing3cal3,true},
			                  		{Fields.Ing4cal1,true},
			                  		{Fields.Ing4cal2,true},
			                  		{Fields.Ing4cal3,true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};


			Fill(dr);
			// Fill goes through the property setters, which all set _isDirty. Clearing it here
			// means an unchanged row built this way is not written back by Save.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Like the parameterless constructor but with a chosen concurrency mode; no snapshot
		/// exists until the first successful Save takes one.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			                  	{
			                  		{Fields.Id,true},
			                  		{Fields.Adecuacion,true},
			                  		{Fields.Ing2cal1,true},
			                  		{Fields.Ing2cal2,true},
			                  		{Fields.Ing2cal3,true},
			                  		{Fields.Ing3cal1,true},
			                  		{Fields.Ing3cal2,true},
			                  		{Fields.Ing3cal3,true},
			                  		{Fields.Ing4cal1,true},
			                  		{Fields.Ing4cal2,true},
			                  		{Fields.Ing4cal3,true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column by id using the given concurrency mode. Get takes the first snapshot
		/// when that mode is not Ignore.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id,ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			                  	{
			                  		{Fields.Id,true},
			                  		{Fields.Adecuacion,true},
			                  		{Fields.Ing2cal1,true},
			                  		{Fields.Ing2cal2,true},
			                  		{Fields.Ing2cal3,true},
			                  		{Fields.Ing3cal1,true},
			                  		{Fields.Ing3cal2,true},
			                  		{Fields.Ing3cal3,true},
			                  		{Fields.Ing4cal1,true},
			                  		{Fields.Ing4cal2,true},
			                  		{Fields.Ing4cal3,true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};


			Get(id);
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Partial load with a chosen concurrency mode. The same read-only rule applies as in the
		/// constructor with a field list.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id,List<Cocina_receta_resultado_adecuacion.Fields> fields,ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Cocina_receta_resultado_adecuacion.Fields, bool>
			                  	{
			                  	    {Fields.Id, true},
			                  	    {Fields.Adecuacion, true},
			                  	    {Fields.Ing2cal1, true},
			                  	    {Fields.Ing2cal2, true},
			                  	    {Fields.Ing2cal3, true},
			                  	    {Fields.Ing3cal1, true},
			                  	    {Fields.Ing3cal2, true},
			                  	    {Fields.Ing3cal3, true},
			                  	    {Fields.Ing4cal1, true},
			                  	    {Fields.Ing4cal2, true},
			                  	    {Fields.Ing4cal3, true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};
			Get(id,fields);
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// DataRow load with a chosen concurrency mode. Fill takes the snapshot at its end when the
		/// mode is not Ignore.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(DataRow dr,ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			                  	{
			                  		{Fields.Id,true},
			                  		{Fields.Adecuacion,true},
			                  		{Fields.Ing2cal1,true},
			                  		{Fields.Ing2cal2,true},
			                  		{Fields.Ing2cal3,true},
			                  		{Fields.Ing3cal1,true},
			                  		{Fields.Ing3cal2,true},
			                  		{Fields.Ing3cal3,true},
			                  		{Fields.Ing4cal1,true},
			                  		{Fields.Ing4cal2,true},
			                  		{Fields.Ing4cal3,true}
			                  	};
			_internalNameDictionary = new Dictionary<Fields, string>
			                          	{
			                          		{Fields.Id,LayerGenPrimaryKey},
			                          		{Fields.Adecuacion,"adecuacion"},
			                          		{Fields.Ing2cal1,"ing2cal1"},
			                          		{Fields.Ing2cal2,"ing2cal2"},
			                          		{Fields.Ing2cal3,"ing2cal3"},
			                          		{Fields.Ing3cal1,"ing3cal1"},
			                          		{Fields.Ing3cal2,"ing3cal2"},
			                          		{Fields.Ing3cal3,"ing3cal3"},
			                          		{Fields.Ing4cal1,"ing4cal1"},
			                          		{Fields.Ing4cal2,"ing4cal2"},
			                          		{Fields.Ing4cal3,"ing4cal3"}
			                          	};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties

        /// <summary>
        /// The setter is protected and marks the object dirty, but it does not clear the null flag;
        /// Fill and Get call UnsetNull(Fields.Id) themselves.
        /// </summary>
        public virtual long Id
		{
			get => _id;
		    protected set
		    {
		    	_isDirty = true;
		    	_id = value; 
		    }
		}

        /// <summary>
        /// Every value setter follows one pattern: store the value, mark dirty, clear the null
        /// flag. So assigning 0 stores a real 0 rather than NULL, and assigning the current value
        /// again still makes Save write.
        /// </summary>
        public virtual long Adecuacion
		{
			get => _adecuacion;
		    set
		    {
		    	_adecuacion = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Adecuacion);
		    }
		}

        public virtual long Ing2cal1
		{
			get => _ing2cal1;
		    set
		    {
		    	_ing2cal1 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing2cal1);
		    }
		}

        public virtual long Ing2cal2
		{
			get => _ing2cal2;
		    set
		    {
		    	_ing2cal2 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing2cal2);
		    }
		}

        public virtual long Ing2cal3
		{
			get => _ing2cal3;
		    set
		    {
		    	_ing2cal3 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing2cal3);
		    }
		}

        public virtual long Ing3cal1
		{
			get => _ing3cal1;
		    set
		    {
		    	_ing3cal1 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing3cal1);
		    }
		}

        public virtual long Ing3cal2
		{
			get => _ing3cal2;
		    set
		    {
		    	_ing3cal2 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing3cal2);
		    }
		}

        public virtual long Ing3cal3
		{
			get => _ing3cal3;
		    set
		    {
		    	_ing3cal3 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing3cal3);
		    }
		}

        public virtual long Ing4cal1
		{
			get => _ing4cal1;
		    set
		    {
		    	_ing4cal1 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing4cal1);
		    }
		}

        public virtual long Ing4cal2
		{
			get => _ing4cal2;
		    set
		    {
		    	_ing4cal2 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing4cal2);
		    }
		}

        public virtual long Ing4cal3
		{
			get => _ing4cal3;
		    set
		    {
		    	_ing4cal3 = value;
		    	_isDirty = true;
                 UnsetNull(Fields.Ing4cal3);
		    }
		}

		#endregion

		#region Fill

		/// <summary>
		/// For each column, Fill either reads a long, flags the column null when the cell is
		/// DBNull, or flags it null and makes the object read-only when the column is absent. The
		/// (long) cast is an unboxing, so the DataRow must hold Int64 values; a boxed int or
		/// decimal would throw InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// An absent id column also sets read-only. Save would then update the row matched by
			// the default key 0, unless forced.
			if (HasField(_internalNameDictionary[Fields.Id],dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] != DBNull.Value)
				{
				    Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
				else
				{
					SetNull(Fields.Id);
				}
			}
			else
			{
				// Save always writes all ten value columns, so saving an object whose column was
				// never read would overwrite that column with NULL. Read-only stops this unless
				// Save is forced.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			
			if (HasField(_internalNameDictionary[Fields.Adecuacion],dr))
			{
				if (dr[_internalNameDictionary[Fields.Adecuacion]] != DBNull.Value)
				{
				    Adecuacion = (long)dr[_internalNameDictionary[Fields.Adecuacion]];
					UnsetNull(Fields.Adecuacion);
				}
				else
				{
					SetNull(Fields.Adecuacion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Adecuacion);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal1],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal1]] != DBNull.Value)
				{
				    Ing2cal1 = (long)dr[_internalNameDictionary[Fields.Ing2cal1]];
					UnsetNull(Fields.Ing2cal1);
				}
				else
				{
					SetNull(Fields.Ing2cal1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal2],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal2]] != DBNull.Value)
				{
				    Ing2cal2 = (long)dr[_internalNameDictionary[Fields.Ing2cal2]];
					UnsetNull(Fields.Ing2cal2);
				}
				else
				{
					SetNull(Fields.Ing2cal2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal3],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal3]] != DBNull.Value)
				{
				    Ing2cal3 = (long)dr[_internalNameDictionary[Fields.Ing2cal3]];
					UnsetNull(Fields.Ing2cal3);
				}
				else
				{
					SetNull(Fields.Ing2cal3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal3);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal1],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal1]] != DBNull.Value)
				{
				    Ing3cal1 = (long)dr[_internalNameDictionary[Fields.Ing3cal1]];
					UnsetNull(Fields.Ing3cal1);
				}
				else
				{
					SetNull(Fields.Ing3cal1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal2],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal2]] != DBNull.Value)
				{
				    Ing3cal2 = (long)dr[_internalNameDictionary[Fields.Ing3cal2]];
					UnsetNull(Fields.Ing3cal2);
				}
				else
				{
					SetNull(Fields.Ing3cal2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal3],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal3]] != DBNull.Value)
				{
				    Ing3cal3 = (long)dr[_internalNameDictionary[Fields.Ing3cal3]];
					UnsetNull(Fields.Ing3cal3);
				}
				else
				{
					SetNull(Fields.Ing3cal3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal3);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal1],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal1]] != DBNull.Value)
				{
				    Ing4cal1 = (long)dr[_internalNameDictionary[Fields.Ing4cal1]];
					UnsetNull(Fields.Ing4cal1);
				}
				else
				{
					SetNull(Fields.Ing4cal1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal2],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal2]] != DBNull.Value)
				{
				    Ing4cal2 = (long)dr[_internalNameDictionary[Fields.Ing4cal2]];
					UnsetNull(Fields.Ing4cal2);
				}
				else
				{
					SetNull(Fields.Ing4cal2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal3],dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal3]] != DBNull.Value)
				{
				    Ing4cal3 = (long)dr[_internalNameDictionary[Fields.Ing4cal3]];
					UnsetNull(Fields.Ing4cal3);
				}
				else
				{
					SetNull(Fields.Ing4cal3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal3);
			}
			

			// Snapshot taken after all columns are filled, so it reflects the values as loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Checks to see if a column is present in the reader.  This allows for SELECT statements
		/// to not include all columns.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan over the reader's columns using an ordinal string compare. It returns
			// false when the reader has no columns.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		/// <summary>
		/// Checks to see if a column is present in the row.  This allows for SELECT statements
		/// to not include all columns.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Looks the name up among the DataRow's table columns, which lets Fill accept rows
			// from SELECTs that list only some columns.
			return row.Table.Columns.Contains(fieldName);
		}
		#endregion

		#region Retrieval

		/// <summary>
		/// Builds the column list, reads the matching row and copies every value through the
		/// setters. Example: fields {Adecuacion, Ing2cal1} gives "[id],[adecuacion],[ing2cal1]"
		/// after the trailing comma is trimmed. The id column is always included because the loop
		/// below reads it unconditionally.
		/// </summary>
		protected void Get(long id,List<Cocina_receta_resultado_adecuacion.Fields> fields)
		{
			string sqlColumns = "[id],";
			if (fields == null || fields.Count == 0)
			{
				// A null or empty list selects every column with "*".
				sqlColumns = "*";
			}
			else
			{
				foreach (Cocina_receta_resultado_adecuacion.Fields field in fields)
				{
					sqlColumns += "[" + _internalNameDictionary[field] + "],";
				}
				sqlColumns = sqlColumns.TrimEnd(',');
			}

			// The id is a long, so it is concatenated into the SQL as plain digits.
			string sql = "SELECT " + sqlColumns + " FROM [cocina_receta_resultado_adecuacion] WHERE id=" + id;
			// The shared connection is not wrapped in using; only the command and the reader are
			// disposed here.
			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = connection;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// No matching row throws at once. Being inside the try block, the
						// exception reaches the caller wrapped by the catch below.
						if (!reader.HasRows)
						{
							throw new RowNotFoundException("cocina_receta_resultado_adecuacion: Could not find row with id of " + id);
						}

						// If several rows matched, each pass overwrites the fields, so the last
						// row's values would remain.
						while (reader.Read())
						{
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// The HasField test comes first so GetOrdinal is never called for a
							// column left out of a partial SELECT; both an absent column and a
							// NULL cell set the null flag.
							if (!HasField("adecuacion",reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
							{
								SetNull(Fields.Adecuacion);
							}
							else
							{
								Adecuacion = (long) reader["adecuacion"];
								UnsetNull(Fields.Adecuacion);
							}
							if (!HasField("ing2cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal1")))
							{
								SetNull(Fields.Ing2cal1);
							}
							else
							{
								Ing2cal1 = (long) reader["ing2cal1"];
								UnsetNull(Fields.Ing2cal1);
							}
							if (!HasField("ing2cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal2")))
							{
								SetNull(Fields.Ing2cal2);
							}
							else
							{
								Ing2cal2 = (long) reader["ing2cal2"];
								UnsetNull(Fields.Ing2cal2);
							}
							if (!HasField("ing2cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal3")))
							{
								SetNull(Fields.Ing2cal3);
							}
							else
							{
								Ing2cal3 = (long) reader["ing2cal3"];
								UnsetNull(Fields.Ing2cal3);
							}
							if (!HasField("ing3cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal1")))
							{
								SetNull(Fields.Ing3cal1);
							}
							else
							{
								Ing3cal1 = (long) reader["ing3cal1"];
								UnsetNull(Fields.Ing3cal1);
							}
							if (!HasField("ing3cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal2")))
							{
								SetNull(Fields.Ing3cal2);
							}
							else
							{
								Ing3cal2 = (long) reader["ing3cal2"];
								UnsetNull(Fields.Ing3cal2);
							}
							if (!HasField("ing3cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal3")))
							{
								SetNull(Fields.Ing3cal3);
							}
							else
							{
								Ing3cal3 = (long) reader["ing3cal3"];
								UnsetNull(Fields.Ing3cal3);
							}
							if (!HasField("ing4cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal1")))
							{
								SetNull(Fields.Ing4cal1);
							}
							else
							{
								Ing4cal1 = (long) reader["ing4cal1"];
								UnsetNull(Fields.Ing4cal1);
							}
							if (!HasField("ing4cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal2")))
							{
								SetNull(Fields.Ing4cal2);
							}
							else
							{
								Ing4cal2 = (long) reader["ing4cal2"];
								UnsetNull(Fields.Ing4cal2);
							}
							if (!HasField("ing4cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal3")))
							{
								SetNull(Fields.Ing4cal3);
							}
							else
							{
								Ing4cal3 = (long) reader["ing4cal3"];
								UnsetNull(Fields.Ing4cal3);
							}
						}

						// The snapshot is taken only after the loop has finished, so it holds the
						// final values.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure, including the not-found case, is rethrown as a plain
					// Exception carrying the SQL text, with the original as the inner exception.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			// A null field list makes the call above select every column.
			Get(id,null);
		}

		#endregion

		#region Null Methods

		/// <summary>
		/// Unlike SetNull, this does not mark the object dirty; setters and the load paths set or
		/// clear _isDirty themselves.
		/// </summary>
		private void UnsetNull(Cocina_receta_resultado_adecuacion.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the object dirty so that nulling a column reaches the database on the next Save,
		/// where the column is sent as DBNull.
		/// </summary>
		public void SetNull(Cocina_receta_resultado_adecuacion.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Every Fields member is a key in the dictionary, so this only throws KeyNotFoundException
		/// for a value cast from outside the enum.
		/// </summary>
		public bool IsNull(Cocina_receta_resultado_adecuacion.Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion

		#region Default

		/// <summary>
		/// Flags the ten value columns as null but leaves the Id flag and all backing values as
		/// they are. Delete calls this so that a later insert writes NULL for any column not set
		/// again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Adecuacion] = true;
			_nullDictionary[Fields.Ing2cal1] = true;
			_nullDictionary[Fields.Ing2cal2] = true;
			_nullDictionary[Fields.Ing2cal3] = true;
			_nullDictionary[Fields.Ing3cal1] = true;
			_nullDictionary[Fields.Ing3cal2] = true;
			_nullDictionary[Fields.Ing3cal3] = true;
			_nullDictionary[Fields.Ing4cal1] = true;
			_nullDictionary[Fields.Ing4cal2] = true;
			_nullDictionary[Fields.Ing4cal3] = true;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Delete

		/// <summary>
		/// Deletes by the current _id, not by _oldPrimaryKeyValue. Afterwards _isUpdate is false,
		/// so the next Save inserts a new row with a new id. If no row matches, no error is raised
		/// here.
		/// </summary>
		public void Delete()
		{
			string lgFinalSql = "DELETE FROM [cocina_receta_resultado_adecuacion] WHERE [id]=" + _id;

			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = lgFinalSql;
				
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion

		#region Save

		/// <summary>
		/// Same as Save(false): a read-only object throws rather than being written.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// The order of checks matters: a clean object returns before the read-only test, so saving
		/// an unchanged partial load never throws. forceSave only skips the read-only test; it does
		/// not make a clean object save.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}

			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_receta_resultado_adecuacion is in a read-only state because only partial fields have been loaded!");
			}
			if (!_isUpdate)
			{
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;
						
						// Runs the INSERT and then SELECT last_insert_rowid() in one command text.
						// The code treats the scalar result as the key of the newly inserted row.
						cmd.CommandText = "INSERT INTO [cocina_receta_resultado_adecuacion] ([adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
						// Each parameter is DBNull when its null flag is set. Example: a new
						// object with only Adecuacion = 5 assigned sends @val1 = 5 and DBNull for
						// @val2 through @val10.
						cmd.Parameters.Add(IsNull(Fields.Adecuacion)?new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1",DbType.Int64){Value = _adecuacion});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal1)?new SqliteParameter("@val2",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val2",DbType.Int64){Value = _ing2cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal2)?new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val3",DbType.Int64){Value = _ing2cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal3)?new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4",DbType.Int64){Value = _ing2cal3});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal1)?new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5",DbType.Int64){Value = _ing3cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal2)?new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6",DbType.Int64){Value = _ing3cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal3)?new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7",DbType.Int64){Value = _ing3cal3});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal1)?new SqliteParameter("@val8",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val8",DbType.Int64){Value = _ing4cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal2)?new SqliteParameter("@val9",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val9",DbType.Int64){Value = _ing4cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal3)?new SqliteParameter("@val10",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val10",DbType.Int64){Value = _ing4cal3});

						object temp = cmd.ExecuteScalar();
					    // Unboxed as long, which matches the 64-bit integer SQLite returns for the
					    // rowid.
					    _id = (long) temp;
					    _oldPrimaryKeyValue = _id;
						// From here on the object behaves like a loaded row: later saves update
						// the row with this id.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
						// Disk-full failures are detected by their message text and passed to the
						// handler instead of being rethrown. Unless the handler throws, Save then
						// returns with _isDirty and _isUpdate unchanged.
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
			}
			else
			{
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					
					// Writes all ten value columns and never updates the id itself. The WHERE
					// clause uses @val11, the key recorded at the last load or save.
					cmd.CommandText = "UPDATE [cocina_receta_resultado_adecuacion] SET [adecuacion]=@val1,[ing2cal1]=@val2,[ing2cal2]=@val3,[ing2cal3]=@val4,[ing3cal1]=@val5,[ing3cal2]=@val6,[ing3cal3]=@val7,[ing4cal1]=@val8,[ing4cal2]=@val9,[ing4cal3]=@val10 WHERE id=@val11";
					cmd.Parameters.Add(IsNull(Fields.Adecuacion)?new SqliteParameter("@val1",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val1",DbType.Int64){Value = _adecuacion});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal1)?new SqliteParameter("@val2",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val2",DbType.Int64){Value = _ing2cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal2)?new SqliteParameter("@val3",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val3",DbType.Int64){Value = _ing2cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal3)?new SqliteParameter("@val4",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val4",DbType.Int64){Value = _ing2cal3});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal1)?new SqliteParameter("@val5",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val5",DbType.Int64){Value = _ing3cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal2)?new SqliteParameter("@val6",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val6",DbType.Int64){Value = _ing3cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal3)?new SqliteParameter("@val7",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val7",DbType.Int64){Value = _ing3cal3});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal1)?new SqliteParameter("@val8",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val8",DbType.Int64){Value = _ing4cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal2)?new SqliteParameter("@val9",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val9",DbType.Int64){Value = _ing4cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal3)?new SqliteParameter("@val10",DbType.Int64){Value = DBNull.Value}:new SqliteParameter("@val10",DbType.Int64){Value = _ing4cal3});

                    // AddWithValue infers the parameter type from the boxed long.
                    cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

                    // The concurrency check runs before the try block, so OutOfSyncException
                    // reaches the caller unwrapped and nothing is written. IsDataEqual compares
                    // the stored snapshot with the row as it now reads by Id.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("cocina_receta_resultado_adecuacion: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						cmd.ExecuteNonQuery();
					    // Keeps the old key in step with _id after a successful update.
					    _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Refreshing the snapshot here means the next check compares against
							// what this object just wrote.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception ex)
					{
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
			}
		}
		#endregion

		#region Static Methods

        /// <summary>
        /// Returns every row of the table. Each DataRow can be passed to a DataRow constructor of a
        /// derived type.
        /// </summary>
        internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_receta_resultado_adecuacion]");
		}


		internal static DataTable GetBySqlStatement(string sql,params object[] sqlParams)
		{
			int count = 0;
			int sqlParamsCount = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach (object obj in sqlParams)
			{
				// A null argument is not a string, so it falls to the else branch, where
				// obj.ToString() throws NullReferenceException.
				if (obj is string)
				{
					// The quoted form is replaced first so the surrounding quotes are dropped;
					// otherwise the next Replace would leave '@val1', which SQLite reads as a
					// literal string rather than a parameter.
					sql = sql.Replace("'{" + count + "}'","@val" + sqlParamsCount);
					sql = sql.Replace("{" + count + "}","@val" + sqlParamsCount);
					parameters.Add("@val" + sqlParamsCount,(string)obj);
					sqlParamsCount++;
				}
				else
				{
					sql = sql.Replace("{" + count + "}",obj.ToString());
				}
				count++;
			}


			// Static, so it takes the connection string from Universal rather than from an
			// instance.
			SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string,string> kvp in parameters)
				{
					cmd.Parameters.AddWithValue(kvp.Key,kvp.Value);
				}
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							// Returns the first result table, or falls through to return null when
							// the adapter produced no tables.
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
		#endregion

		#region Concurrency

		/// <summary>
		/// Concatenates BitConverter's 8-byte image of each of the eleven values in a fixed order,
		/// 88 bytes in all: Id at offsets 0 to 7, Adecuacion at 8 to 15, and so on up to Ing4cal3
		/// at 80 to 87. Null flags are not part of the snapshot, so a NULL column and a column
		/// holding 0 give the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta_resultado_adecuacion cls)
		{
			byte[] arrId = ObjectToByteArray(cls.Id);
			byte[] arrAdecuacion = ObjectToByteArray(cls.Adecuacion);
			byte[] arrIng2cal1 = ObjectToByteArray(cls.Ing2cal1);
			byte[] arrIng2cal2 = ObjectToByteArray(cls.Ing2cal2);
			byte[] arrIng2cal3 = ObjectToByteArray(cls.Ing2cal3);
			byte[] arrIng3cal1 = ObjectToByteArray(cls.Ing3cal1);
			byte[] arrIng3cal2 = ObjectToByteArray(cls.Ing3cal2);
			byte[] arrIng3cal3 = ObjectToByteArray(cls.Ing3cal3);
			byte[] arrIng4cal1 = ObjectToByteArray(cls.Ing4cal1);
			byte[] arrIng4cal2 = ObjectToByteArray(cls.Ing4cal2);
			byte[] arrIng4cal3 = ObjectToByteArray(cls.Ing4cal3);


			// Total length is the sum of the parts. Each offset below is the sum of the lengths of
			// the arrays before it, so the order here must match the order of the copies.
			byte[] rv = new byte[arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length + arrIng3cal2.Length + arrIng3cal3.Length + arrIng4cal1.Length + arrIng4cal2.Length + arrIng4cal3.Length];
			System.Buffer.BlockCopy(arrId, 0, rv, 0, arrId.Length);
			System.Buffer.BlockCopy(arrAdecuacion, 0, rv, 0 + arrId.Length, arrAdecuacion.Length);
			System.Buffer.BlockCopy(arrIng2cal1, 0, rv, 0 + arrId.Length + arrAdecuacion.Length, arrIng2cal1.Length);
			System.Buffer.BlockCopy(arrIng2cal2, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length, arrIng2cal2.Length);
			System.Buffer.BlockCopy(arrIng2cal3, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length, arrIng2cal3.Length);
			System.Buffer.BlockCopy(arrIng3cal1, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length, arrIng3cal1.Length);
			System.Buffer.BlockCopy(arrIng3cal2, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length, arrIng3cal2.Length);
			System.Buffer.BlockCopy(arrIng3cal3, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length + arrIng3cal2.Length, arrIng3cal3.Length);
			System.Buffer.BlockCopy(arrIng4cal1, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length + arrIng3cal2.Length + arrIng3cal3.Length, arrIng4cal1.Length);
			System.Buffer.BlockCopy(arrIng4cal2, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length + arrIng3cal2.Length + arrIng3cal3.Length + arrIng4cal1.Length, arrIng4cal2.Length);
			System.Buffer.BlockCopy(arrIng4cal3, 0, rv, 0 + arrId.Length + arrAdecuacion.Length + arrIng2cal1.Length + arrIng2cal2.Length + arrIng2cal3.Length + arrIng3cal1.Length + arrIng3cal2.Length + arrIng3cal3.Length + arrIng4cal1.Length + arrIng4cal2.Length, arrIng4cal3.Length);
			return rv;
		}

		/// <summary>
		/// Builds a DAO.Cocina_receta_resultado_adecuacion from the current Id, serializes it the
		/// same way and compares the result byte by byte with the stored snapshot. Any difference
		/// in any of the eleven values returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_receta_resultado_adecuacion cls = new DAO.Cocina_receta_resultado_adecuacion(Id);
			byte[] arr1 = _concurrencyArray;
			byte[] arr2 = GetSerializedObject(cls);
			// A length mismatch is checked first so the loop below can index both arrays by the
			// same i.
			if (arr1.Length != arr2.Length) return false;
			for (int i = 0; i < arr1.Length; i++)
			{
				if (arr1[i] != arr2[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// Converts the value with Convert.ToInt64 and returns its 8 bytes in the machine's byte
		/// order; a null input gives an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null) return new byte[0];
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion

		#region FieldNames

		/// <summary>
		/// The members are used only as dictionary keys, never as column positions, so their order,
		/// with Id last, does not affect SQL or serialization order.
		/// </summary>
		public enum Fields
		{
			Adecuacion,
			Ing2cal1,
			Ing2cal2,
			Ing2cal3,
			Ing3cal1,
			Ing3cal2,
			Ing3cal3,
			Ing4cal1,
			Ing4cal2,
			Ing4cal3,
			Id
		}
		#endregion
	}
}
