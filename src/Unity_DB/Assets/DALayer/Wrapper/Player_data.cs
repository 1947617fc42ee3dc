/*
 * Wraps the DAOData.Player_data record type in the DAO namespace. Every constructor passes its
 * arguments unchanged to the base class, and static Lg properties expose the base table name,
 * delimited table name and primary key name. The nested ConcurrencyOptions and Fields enums are
 * the parameter types of those base constructors, so callers choose concurrency and field lists
 * through this class.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Player_data : DAOData.Player_data
    {
        #region Constructors
        public Player_data() : base () {}
        public Player_data(Int64 id) : base(id) {}
        public Player_data(Int64 id, List<DAO.Player_data.Fields> fields) : base(id, fields) {}
        /// <summary>
        /// Protected internal keeps row-based construction inside the assembly, where Player_datas
        /// builds one instance per fetched DataRow.
        /// </summary>
        protected internal Player_data(DataRow dr) : base (dr) {}
        public Player_data(DAO.Player_data.ConcurrencyOptions concurrency) : base(concurrency) { }
        public Player_data(Int64 id, DAO.Player_data.ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Player_data(Int64 id, List<DAO.Player_data.Fields> fields, DAO.Player_data.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Player_data(DataRow dr, DAO.Player_data.ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion

        #region Public properties
        public static String LgTableName { get { return LayerGenTableName; } }
        public static String LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        #endregion

        #region Protected methods
        /// <summary>
        /// Exposes the base _isUpdate flag to code in this assembly without making it public.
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
            Id, Name_field, Value_field
        }
        #endregion
    }
}
