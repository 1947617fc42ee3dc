/*
 * Typed wrapper over the inherited DAOData.Cocina_receta record. Every constructor passes its
 * arguments straight to the matching base constructor: an id, an id with a list of Fields, or a
 * DataRow, each optionally with a ConcurrencyOptions value. The static properties re-expose the
 * base table name, delimited table name and primary key name under public Lg-prefixed names.
 */
using System;
namespace DAO
{
    [Serializable]
    public class Cocina_receta : DAOData.Cocina_receta
    {
        #region Constructors

        public Cocina_receta()
        { }

        public Cocina_receta(long id) : base(id)
        { }

        public Cocina_receta(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields)
        { }

        /// <summary>
        /// Building from a DataRow is protected internal, so only code in this assembly or derived
        /// classes can create records this way, as Cocina_recetas.Load does for each row.
        /// </summary>
        protected internal Cocina_receta(System.Data.DataRow dr) : base(dr)
        { }

        public Cocina_receta(ConcurrencyOptions concurrency) : base(concurrency)
        { }

        public Cocina_receta(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        { }

        public Cocina_receta(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        { }

        protected internal Cocina_receta(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        { }

        #endregion

        #region Properities

        /// <summary>
        /// Returns the Schema and Table name used in 
        /// the various SQL statements
        /// </summary>
        static public string LgTableName
        {
            // Returns the inherited value unchanged; this property adds no logic of its own.
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// Returns "{Schema}.{Table}" escaping
        /// the schema and table if required.
        /// (i.e. schema+"."+table or [schema].[table])
        /// </summary>
        static public string LgTableNameDelimited
        {
            get
            {
                return LayerGenTableNameDelimited;
            }
        }

        #endregion

        #region Internal Properties

        protected internal bool IsUpdate()
        {
            // Exposes the inherited _isUpdate flag as a method so that code in the same assembly
            // can read it.
            return _isUpdate;
        }

        #endregion

        #region Inherited methods and Properities

        /// <summary>
        /// Primary Key Field Name as per the database,
        /// null if there isn't a primary key defined.
        /// </summary>
        static public string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Cocina_recetas uses Ignore when it is constructed without a concurrency option.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// The members are numbered 0 to 19 with no gaps.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Name = 1,
            Id_gastronomia = 2,
            Id_ingrediente1 = 3,
            Id_ingrediente2 = 4,
            Id_ingrediente3 = 5,
            Id_ingrediente4 = 6,
            Peso = 7,
            Adecuacion = 8,
            Valoracion = 9,
            Trending_start = 10,
            Trending_grow = 11,
            Trending_decrease = 12,
            Trending_date_change = 13,
            Trending_current = 14,
            Hype = 15,
            Launch_date = 16,
            Retire_date = 17,
            User_created = 18,
            Special_image_id = 19
        }

        #endregion
    }
}
