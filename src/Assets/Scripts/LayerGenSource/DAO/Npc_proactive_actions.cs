/*
 * Wraps the DAOData record of the same name as a DAO type, passing every constructor straight to
 * its base class. It redeclares the concurrency and field enums with new, so callers name them
 * through this type. It also republishes the table name, the delimited table name, the primary key
 * name and the update flag held by the base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Npc_proactive_actions : global::DAOData.Npc_proactive_actions
    {
        public Npc_proactive_actions() { }
        public Npc_proactive_actions(long id) : base(id) { }
        /// <summary>
        /// This overload hands the caller's chosen Fields list to the base together with the id.
        /// </summary>
        public Npc_proactive_actions(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Npc_proactive_actions(DataRow dr) : base(dr) { }
        public new enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        public new enum Fields
        {
            Id,
            Relation,
            Affinity_min,
            Affinity_max,
            Only_not_engaged,
            Probablility,
            Via,
            Npc_action,
            Scene,
            Affinity_yes,
            Affinity_no
        }

        #region constructors that define the concurrency behavior for edit ops

        /// <summary>
        /// These overloads take the concurrency option for edit operations, cast it, and pass it to
        /// the matching base constructor.
        /// </summary>
        public Npc_proactive_actions(ConcurrencyOptions concurrency) : base((ConcurrencyOptions)concurrency) { }
        public Npc_proactive_actions(long id, ConcurrencyOptions concurrency) : base(id, (ConcurrencyOptions)concurrency) { }
        public Npc_proactive_actions(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, (ConcurrencyOptions)concurrency) { }
        /// <summary>
        /// The collection class in this namespace uses this constructor to build one record per
        /// query row.
        /// </summary>
        protected internal Npc_proactive_actions(DataRow dr, ConcurrencyOptions concurrency) : base(dr, (ConcurrencyOptions)concurrency) { }

        #endregion

        public new static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Returns the inherited _isUpdate flag.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
    }
}
