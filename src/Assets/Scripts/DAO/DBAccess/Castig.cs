/*
 * Wraps the DAOData.Castig base as the public DAO type. Every constructor forwards its arguments
 * unchanged to the base constructor with matching parameters, and the static properties and
 * IsUpdate re-expose base members. The two nested enums supply the option and field names those
 * constructors accept.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Represents a row in the castig table.
    /// </summary>
    [Serializable]
    public class Castig : DAOData.Castig
    {
        #region Constructors
        public Castig() : base()
        {
        }

        public Castig(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Create a readonly instance with certain fields
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <param name="fields"></param>
        public Castig(long id, List<Fields> fields)
            : base(id, fields)
        {
        }

        /// <summary>
        /// This constructor is protected internal, so code in this assembly, such as Castigs.Load,
        /// can build instances from query result rows while outside callers cannot.
        /// </summary>
        protected internal Castig(DataRow dr)
            : base(dr)
        {
        }

        public Castig(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Castig(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        /// <summary>
        /// Create a readonly instance with certain fields
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <param name="fields"></param>
        public Castig(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        protected internal Castig(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }
        #endregion

        #region Custom domain methods
        /// <summary>
        /// These static wrappers publish the base class's table and key names so callers can read
        /// them without holding an instance.
        /// </summary>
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
        /// Gives this assembly read access to the base _isUpdate flag without making the field
        /// itself visible.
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
        #endregion

        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        /// <summary>
        /// The member names mirror the column set that callers pass to the List&lt;Fields&gt;
        /// constructors.
        /// </summary>
        public enum Fields
        {
            Id,
            Enum_type,
            Id_savegame,
            End_date
        }
    }
}
