/*
 * Wraps the base data-access record in a serializable subclass that passes every constructor
 * straight to the base and republishes the base's table and key metadata under public static
 * names. The nested enums supply the concurrency choice and the field identifiers that callers
 * hand to those constructors. IsUpdate lets other code in the assembly read the base's update
 * flag.
 */
namespace DAO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    [System.Serializable]
    public class Network :
        DAOData.Network
    {
        public Network() : base() { }
        public Network(long id) : base(id) { }
        public Network(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// The row-based constructors are protected internal so that the collection class can build
        /// instances from query result rows.
        /// </summary>
        protected internal Network(System.Data.DataRow dr) : base(dr) { }
        public Network(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Network(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Network(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Network(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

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
        /// Ignore is the value the collection class uses when it is created without an option.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1,
        }

        public enum Fields
        {
            Id = 0,
            Name = 1,
            Req_min_subs = 2,
            Cond_views_month = 3,
            Cond_subs_month = 4,
            Cond_events_month = 5,
            Cond_encargos_month = 6,
            Cpm = 7,
            Strike_protection = 8,
            Events = 9,
            Encargos = 10,
        }
    }
}
