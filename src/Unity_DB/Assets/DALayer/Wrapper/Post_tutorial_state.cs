/*
 * Wraps the DAOData.Post_tutorial_state record type in the DAO namespace, with every constructor
 * forwarding its arguments to the base class unchanged. Static Lg properties read the base table
 * name, delimited table name and primary key name. The nested ConcurrencyOptions and Fields enums
 * (Id, Id_savegame, Step) are the types the base constructors accept, so callers pass concurrency
 * and field choices through this class.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Post_tutorial_state : DAOData.Post_tutorial_state
    {
        #region Constructors
        public Post_tutorial_state() : base () {}
        public Post_tutorial_state(Int64 id) : base(id) {}
        public Post_tutorial_state(Int64 id, List<DAO.Post_tutorial_state.Fields> fields) : base(id, fields) {}
        /// <summary>
        /// Row-based constructors are protected internal so that only code in this assembly, such
        /// as Post_tutorial_states, can build records from a DataRow.
        /// </summary>
        protected internal Post_tutorial_state(DataRow dr) : base (dr) {}
        public Post_tutorial_state(DAO.Post_tutorial_state.ConcurrencyOptions concurrency) : base(concurrency) { }
        public Post_tutorial_state(Int64 id, DAO.Post_tutorial_state.ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Post_tutorial_state(Int64 id, List<DAO.Post_tutorial_state.Fields> fields, DAO.Post_tutorial_state.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Post_tutorial_state(DataRow dr, DAO.Post_tutorial_state.ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion

        #region Public properties
        public static String LgTableName { get { return LayerGenTableName; } }
        public static String LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        #endregion

        #region Protected methods
        /// <summary>
        /// Lets code in the same assembly read the base _isUpdate flag.
        /// </summary>
        protected internal bool IsUpdate() { return _isUpdate; }
        #endregion
        #region Static methods
        public static String LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion

        #region Enumerations
        public enum ConcurrencyOptions
        {
            Ignore, Strict
        }
        public enum Fields
        {
            Id, Id_savegame, Step
        }
        #endregion
    }
}
