/*
 * Wraps the data-layer class of the same name in the DAO namespace. All eight constructors forward
 * to the base class unchanged. It re-exposes the base table name, delimited table name and primary
 * key name as public static properties, and adds enums for concurrency mode and column positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Cocina_receta_especial:DAOData.Cocina_receta_especial
    {
        #region Constructors

        public Cocina_receta_especial() : base(){}
        public Cocina_receta_especial(long id) : base(id){}
        public Cocina_receta_especial(long id, List<Fields> fields) : base(id, fields){}
        /// <summary>
        /// The row-based constructors are protected internal so the collection class can build one
        /// instance per DataRow returned by a query.
        /// </summary>
        protected internal Cocina_receta_especial(DataRow dr) : base(dr){}
        public Cocina_receta_especial(ConcurrencyOptions concurrency) : base(concurrency){}
        public Cocina_receta_especial(long id, ConcurrencyOptions concurrency) : base(id, concurrency){}
        public Cocina_receta_especial(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency){}
        protected internal Cocina_receta_especial(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency){}

        #endregion

        public static string LgTableName
        {
            get
            {
                return LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return LayerGenTableNameDelimited;
            }
        }
		/// <summary>
		/// Return TRUE if the object is the result of Load(), and returns FALSE for a normal
		/// user created object that is not yet an actual DB record.
		/// </summary>

		protected internal bool IsUpdate() 
		{
			return _isUpdate;
		}

        public static string LgPrimaryKeyName
        {
	        get
	        {
		        return LayerGenPrimaryKey;
	        }
        }

        /// <summary>
        /// The collection class passes one of these to every row it loads and uses Ignore when
        /// constructed without an option.
        /// </summary>
        public enum ConcurrencyOptions
        {
	        Ignore = 0,
	        Strict = 1
        }

        /// <summary>
        /// The values run from Id at 0 to Valoracion at 7, one per column. The constructors taking
        /// a List&lt;Fields&gt; receive these values.
        /// </summary>
        public enum Fields
        {
	        Id = 0,
	        Nombre = 1,
	        Gastronomia = 2,
	        Ingrediente1 = 3,
	        Ingrediente2 = 4,
	        Ingrediente3 = 5,
	        Ingrediente4 = 6,
	        Valoracion = 7
        }
    }
}
