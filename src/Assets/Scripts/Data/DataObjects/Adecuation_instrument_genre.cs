/*
 * Wraps the data-layer record type for a row that links an instrument family and a genre to an
 * adecuation value. Each constructor forwards its arguments unchanged to the base class. Static
 * accessors expose the table and primary-key names, and two enums let callers pick concurrency
 * handling and field subsets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Adecuation_instrument_genre : DAOData.Adecuation_instrument_genre
    {
        #region [ Constructors ]

        public Adecuation_instrument_genre() : base()
        {
        }

        public Adecuation_instrument_genre(Int64 id) : base(id)
        {
        }

        public Adecuation_instrument_genre(Int64 id, List<DAO.Adecuation_instrument_genre.Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Protected internal so that code in the same assembly, such as the list type, can build
        /// an item straight from a query result row.
        /// </summary>
        protected internal Adecuation_instrument_genre(DataRow dr) : base(dr)
        {
        }

        public Adecuation_instrument_genre(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Adecuation_instrument_genre(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Adecuation_instrument_genre(Int64 id, List<DAO.Adecuation_instrument_genre.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        protected internal Adecuation_instrument_genre(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        #endregion

        #region [ LayerGen Generated Properties and Code ]

        /// <summary>
        /// Static, so callers can read the table name without an instance; each of these accessors
        /// only returns the inherited value.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; } }

        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        /// <summary>
        /// Gives subclasses and same-assembly code read access to the inherited _isUpdate flag
        /// without making it public.
        /// </summary>
        protected internal bool IsUpdate() { return _isUpdate; }

        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        #endregion

        #region [ Enums ]

        /// <summary>
        /// Ignore is 0, which the list type's parameterless constructor uses as its default.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Id_family = 1,
            Id_genre = 2,
            Adecuation = 3
        }

        #endregion
    }
}
