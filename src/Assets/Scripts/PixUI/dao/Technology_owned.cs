/*
 * Wraps the generated base record for one owned-technology row, forwarding every constructor
 * overload to the base class unchanged and re-exposing its table name, delimited table name and
 * primary-key name as public static properties. The nested enums supply the concurrency modes and
 * column identifiers that these constructors and the Technology_owneds collection pass through.
 */
using System;
using System.Collections.Generic;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DAO
{
    [System.Serializable]
    public class Technology_owned : DAOData.Technology_owned
    {
        public Technology_owned() : base() {}
        public Technology_owned(long id) : base(id) {}
        public Technology_owned(long id, List<Fields> fields) : base(id, fields) {}
        protected internal Technology_owned(DataRow dr) : base(dr) {}
        public Technology_owned(ConcurrencyOptions concurrency) : base(concurrency) {}
        public Technology_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Technology_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        /// <summary>
        /// The DataRow overloads are protected internal, so code in the same assembly, such as
        /// Technology_owneds.Load, can build records straight from query result rows.
        /// </summary>
        protected internal Technology_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

		public static string LgTableName { get { return LayerGenTableName; } }

		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        /// <summary>
        /// Hides the base member with new and reports the base's _isUpdate flag.
        /// </summary>
        protected internal new bool IsUpdate() { return _isUpdate; }

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        /// <summary>
        /// Ignore, value 0, is the mode Technology_owneds uses when none is given.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Values run 0 to 10 without gaps; a list of them is handed to the base constructor as is.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_savegame = 1,
            Id_technology = 2,
            Id_group = 3,
            Active = 4,
            Remaining_lifetime = 5,
            Health = 6,
            Has_mom = 7,
            Day_bought = 8,
            Purchasestate = 9,
            Last_config_selected = 10
        }

	}
}
