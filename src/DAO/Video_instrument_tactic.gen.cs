/*
 * Wraps the DAOData.Video_instrument_tactic base type. Every constructor passes its arguments
 * straight to the matching base constructor, and static properties re-expose the base's table
 * name, delimited table name and primary key name. It also declares the Fields and
 * ConcurrencyOptions enums that the constructors and the Video_instrument_tactics collection take.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{    
    [Serializable()]
    public class Video_instrument_tactic : global::DAOData.Video_instrument_tactic
    {
        #region constructors
        public Video_instrument_tactic() : base() { }
        public Video_instrument_tactic(long id)
            : base(id) { }
        public Video_instrument_tactic(long id, List<Fields> fields)
            : base(id, fields) { }
        /// <summary>
        /// Only callable within the assembly or by subclasses; Video_instrument_tactics.Load uses
        /// the overload with a concurrency option to turn each fetched DataRow into an item.
        /// </summary>
        protected internal Video_instrument_tactic(DataRow dr)
            : base(dr) { }
        public Video_instrument_tactic(ConcurrencyOptions concurrency)
            : base(concurrency) { }
        public Video_instrument_tactic(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency) { }
        public Video_instrument_tactic(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency) { }
        protected internal Video_instrument_tactic(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency) { }        
        #endregion

        #region LayerGen properties and methods
        #region special properties / methods
        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Reports the base class's _isUpdate flag to code in the same assembly.
        /// </summary>
        protected internal bool IsUpdate() { return this._isUpdate; }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion
        #endregion

        #region enums
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Id_instrument_family = 1,
            Tecnica_num = 2,
            Recording_order = 3
        }
        #endregion
    }
}
