/*
 * Wraps a base record class, passing each constructor's arguments on to the matching base
 * constructor unchanged. It adds static properties that expose the base table name, the delimited
 * table name and the primary key name. It also declares the concurrency modes and the field list
 * that callers pass back to the constructors.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Gaming_platforms_owned : DAOData.Gaming_platforms_owned
    {
        public Gaming_platforms_owned()
        {
        }

        public Gaming_platforms_owned(long id) : base(id)
        {
        }

        public Gaming_platforms_owned(long id, List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Row-based constructors are protected internal, so only code in this assembly or in
        /// derived types, such as the collection's Load, builds records from DataRows.
        /// </summary>
        protected internal Gaming_platforms_owned(DataRow dr) : base(dr)
        {
        }

        public Gaming_platforms_owned(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Gaming_platforms_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Gaming_platforms_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) :
            base(id, fields, concurrency)
        {
        }

        protected internal Gaming_platforms_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public static string LgTableName => LayerGenTableName;
        public static string LgTableNameDelimited => LayerGenTableNameDelimited;

        /// <summary>
        /// Gives assembly code read access to the base _isUpdate flag.
        /// </summary>
        protected internal bool IsUpdate() {
            return _isUpdate;
        }

        /// <summary>
        /// The new modifier hides a base member with the same name.
        /// </summary>
        public new static string LgPrimaryKeyName => LayerGenPrimaryKey;

        public enum ConcurrencyOptions
        {
            /// <summary>
            /// Zero is the default the collection falls back to when no mode is given.
            /// </summary>
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Id_savegame = 1,
            Id_platform = 2,
            Id_group = 3,
            Purchasestate = 4,
            Active = 5
        }
    }
}
