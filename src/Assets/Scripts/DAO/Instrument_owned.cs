/*
 * Defines a serializable entity for an owned-instrument record that adds nothing to its
 * DAOData.Instrument_owned base but constructors and accessors. Each constructor is passed
 * straight to the base, taking an id, a list of Fields, a DataRow, or none of these, with or
 * without a concurrency mode. The static properties make the base's table name, delimited table
 * name and primary key name public.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Instrument_owned : DAOData.Instrument_owned
    {
        public Instrument_owned() { }
        public Instrument_owned(long id) : base(id) { }
        public Instrument_owned(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// The DataRow constructors are protected internal, so only this assembly or subclasses
        /// build entities from raw rows, as Instrument_owneds.Load does.
        /// </summary>
        protected internal Instrument_owned(DataRow dr) : base(dr) { }
        public Instrument_owned(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Instrument_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Instrument_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Instrument_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        
        /// <summary>
        /// Lets code in this assembly read the base's _isUpdate flag.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        public enum ConcurrencyOptions
        {
            /// <summary>
            /// Ignore is 0, so a default ConcurrencyOptions value is Ignore, the same mode the
            /// parameterless Instrument_owneds constructor picks.
            /// </summary>
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Id_instrument = 1,
            Purchase_state = 2,
            Id_group = 3,
            Id_savegame = 4
        }
    }
}
