/*
 * Maps a social network friend record onto a concrete entity class and onto a list that fills
 * itself from query results. Every entity constructor passes its arguments straight to the DAOData
 * base, and the static properties re-export the base's table and key names. The list fixes one
 * concurrency option when it is built and hands it to each entity it creates from a returned data
 * row.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    #region Concrete

    [Serializable]
    public class Social_network_friend : DAOData.Social_network_friend
    {

		public Social_network_friend() : base() { }
		public Social_network_friend(long id) : base(id) { }
		/// <summary>
		/// The field list is typed by the Fields enum declared below, which numbers this record's
		/// three columns from 0 to 2.
		/// </summary>
		public Social_network_friend(long id, List<Social_network_friend.Fields> fields) : base(id, fields) { }
        protected internal Social_network_friend(DataRow dr) : base(dr) { }
        public Social_network_friend(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Social_network_friend(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Social_network_friend(long id, List<Social_network_friend.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Social_network_friend(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
			
        public static string LgTableName 
		{
			get 
			{
				return LayerGenTableName;
			}
		}
		public static string LgTableNameDelimited 
		{
			get 
			{
				return LayerGenTableNameDelimited;
			}
		}
        /// <summary>
        /// Exposes the base's _isUpdate flag to derived classes and to code in the same assembly;
        /// nothing in this class sets it.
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

		public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

		public enum Fields
		{
			Id = 0,
			Youtuber_id = 1,
			Id_savegame = 2
		}
    }
    #endregion

    #region SocialNetworkFriends

    [Serializable]
    public class Social_network_friends : List<Social_network_friend>
    {
        private readonly Social_network_friend.ConcurrencyOptions _concurrency;
        public Social_network_friends(Social_network_friend.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// Without an argument the list uses Ignore, so every entity it later loads is built with
        /// ConcurrencyOptions.Ignore.
        /// </summary>
        public Social_network_friends()
        {
            _concurrency = Social_network_friend.ConcurrencyOptions.Ignore;
        }
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace earlier rows instead of appending them, and a
            // table with no rows leaves the list empty.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Social_network_friend(dr, _concurrency));
            }
        }
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dt = DAOData.Social_network_friend.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps whatever it held before the call.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
        public void GetAll()
        {
            var dt = DAOData.Social_network_friend.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
    #endregion

}
