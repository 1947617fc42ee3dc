/*
 * Wraps the base mission record type without adding behaviour of its own. Every constructor passes
 * its arguments unchanged to the base class, and the static properties and IsUpdate only re-expose
 * base members.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Mission : DAOData.Mission
    {
        public Mission(){}
        public Mission(long id) : base(id){}
        public Mission(long id, List<Fields> fields) : base(id, fields){}

        /// <summary>
        /// Row-based constructors are protected internal, so only this assembly or subclasses build
        /// instances from DataRows; Missions uses the concurrency overload.
        /// </summary>
        protected internal Mission(DataRow dr) : base(dr){}

        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        /// <summary>
        /// A list of these values is handed unchanged to the base constructors.
        /// </summary>
        public enum Fields
        {
            Id,
            Id_mission,
            Id_savegame,
            Progress,
            Progress_extra,
            Completed,
            Claimed
        }

        public Mission(ConcurrencyOptions concurrency) : base(concurrency){}
        public Mission(long id, ConcurrencyOptions concurrency) : base(id, concurrency){}
        public Mission(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency){}

        protected internal Mission(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        public static string LgTableName {
            get { return LayerGenTableName; }
        }

        public static string LgTableNameDelimited {
            get { return LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Returns the base _isUpdate flag, visible only within this assembly or to subclasses.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName {
            get { return LayerGenPrimaryKey; }
        }
    }
}
