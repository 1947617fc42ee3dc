/*
 * Wraps the data-layer type DAOData.Network_user, forwarding each constructor to the matching base
 * constructor. It re-exposes the base table name, delimited table name and primary-key name as
 * static properties. It also defines the concurrency and field enums that these constructors and
 * the Network_users collection take.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Network_user : DAOData.Network_user
    {
        public Network_user()
        {
        }

        public Network_user(Int64 id)
            : base(id)
        {
        }

        public Network_user(Int64 id, List<DAO.Network_user.Fields> fields)
            : base(id, fields)
        {
        }

        /// <summary>
        /// Protected internal so the Network_users collection in this assembly can build instances
        /// straight from query result rows.
        /// </summary>
        protected internal Network_user(System.Data.DataRow dr)
            : base(dr)
        {
        }

        public Network_user(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Network_user(Int64 id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        public Network_user(Int64 id, List<DAO.Network_user.Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        protected internal Network_user(System.Data.DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }

        public static new String LgTableName
        {
            get { return DAOData.Network_user.LayerGenTableName; }
        }

        public static new string LgTableNameDelimited
        {
            get { return DAOData.Network_user.LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Exposes the inherited _isUpdate flag to other code in the same assembly.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return this._isUpdate;
        }

        public static new String LgPrimaryKeyName
        {
            get { return DAOData.Network_user.LayerGenPrimaryKey; }
        }

        /// <summary>
        /// Ignore is the value Network_users falls back to when no option is given.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Numbered 0 to 13; a list of these is passed to the constructors that take an id and
        /// fields.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_network = 1,
            Id_youtuber = 2,
            Id_channel = 3,
            Month_views = 4,
            Month_subs = 5,
            Month_videos = 6,
            Month_money = 7,
            Month_events = 8,
            Month_encargos = 9,
            Banned = 10,
            Date_banned = 11,
            Id_savegame = 12,
            Join_date = 13
        }
    }
}
