/*
 * Wraps the base DAOData.Savegame type without adding behaviour of its own. Every constructor
 * passes its arguments straight to a base constructor. The static properties and IsUpdate
 * re-expose base members under Lg-prefixed names. The type also defines the concurrency choices
 * and the field list that those constructors accept.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Savegame : DAOData.Savegame
    {
        public Savegame() { }
        public Savegame(long id) : base(id) { }
        public Savegame(long id, List<Savegame.Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Because the row-based constructors are protected internal, the Savegames list in this
        /// assembly can wrap each loaded DataRow with them.
        /// </summary>
        protected internal Savegame(DataRow dr) : base(dr) { }
        public Savegame(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Savegame(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Savegame(long id, List<Savegame.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Savegame(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Returns the base's _isUpdate flag, and only derived types and this assembly can call it.
        /// </summary>
        protected internal bool IsUpdate() { return _isUpdate; }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        /// <summary>
        /// Savegames uses Ignore when it is built without an option.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// Numbered from Id = 0 to Cards_awarded = 17, one entry per field, and passed as lists to
        /// the field-taking constructors.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Current_date = 1,
            Save_date = 2,
            Name = 3,
            Money = 4,
            House = 5,
            Work_hours = 6,
            Study_hours = 7,
            Study_times = 8,
            Last_week = 9,
            Last_month = 10,
            Tutorial = 11,
            Id_archienemigo = 12,
            Arrow_times = 13,
            Unpayed = 14,
            Db_version = 15,
            Random_hash = 16,
            Cards_awarded = 17,
        }

    } // Savegame
} // DAO
