/*
 * Wraps the base ticket price record type, passing every constructor straight to it and exposing
 * its table name, delimited table name and primary key name as public static properties. The
 * Fields and ConcurrencyOptions enums declared here are the argument types those constructors
 * take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
	[Serializable]
	public class Tickets_price_followers : DAOData.Tickets_price_followers
    {


		public Tickets_price_followers () : base() {}

		public Tickets_price_followers (long id) : base(id) {}

		public Tickets_price_followers (long id, List< Fields > fields) : base(id, fields) {}

		protected internal Tickets_price_followers (DataRow dr) : base(dr) {}

		public Tickets_price_followers (ConcurrencyOptions concurrency) : base(concurrency) {}

		public Tickets_price_followers (long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}

		public Tickets_price_followers (long id, List< Fields > fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}

		/// <summary>
		/// The collection class calls this constructor to build one record per row of a query
		/// result.
		/// </summary>
		protected internal Tickets_price_followers (DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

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
        /// Returns the inherited _isUpdate flag without changing it.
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

        /// <summary>
        /// Ignore (0) is what the collection class uses when it is built without an option.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id =  0 ,
            Minimum_followers =  1 ,
            Price =  2 ,
            Percentage_sold =  3 
        }
	}
}
