/*
 * Wraps the base record class from DAOData as a serializable instrument record. Every constructor
 * forwards its arguments unchanged to the matching base constructor. The static Lg properties
 * republish the base's table name, delimited table name and primary key name. The class also
 * declares the concurrency choices and the numbered column list that callers pass to those
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable()]
    public class Instrument_data:DAOData.Instrument_data
    {
        #region Constructors

        public Instrument_data() { }

        public Instrument_data(long id)
            : base(id) { }

        public Instrument_data(long id, List<Fields> fields)
            : base(id, fields) { }

        /// <summary>
        /// Builds a record from a row already read from the database. Only this assembly and
        /// subclasses can call it; the collection's Load uses it.
        /// </summary>
        protected internal Instrument_data(DataRow dr)
            : base(dr) { }

        /// <summary>
        /// Constructor that specifies whether concurrency checking should be applied to the record.
        /// </summary>
        public Instrument_data(ConcurrencyOptions concurrency)
            : base(concurrency) { }

        public Instrument_data(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency) { }

        public Instrument_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency) { }

        protected internal Instrument_data(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency) { }

        #endregion

        #region LayerGen

        public static new string LgTableName
        {
            get
            {
                return LayerGenTableName;
            }
        }

        public static new string LgTableNameDelimited
        {
            get
            {
                return LayerGenTableNameDelimited;
            }
        }


        /// <summary>
        /// Exposes the base class's _isUpdate flag to code in this assembly.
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
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Numbers the record's columns from Id at 0 to Platform_type at 11. A list of these values
        /// goes to the base constructors that take fields.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Traction = 1,
            Price = 2,
            Name = 3,
            Image = 4,
            Min_level = 5,
            Req_talent = 6,
            Instrument_family = 7,
            Instrument_experience = 8,
            Instrument_size = 9,
            Previous_instrument = 10,
            Platform_type = 11
        }

    }
}
