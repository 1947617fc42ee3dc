/*
 * Holds a list of ticket price records filled from queries run by the base data type. Each query
 * method rebuilds the list only when a table comes back, creating one record per row with the
 * concurrency option set at construction. A null result leaves the earlier contents in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
	[Serializable]
	public class Tickets_price_followerss : List<Tickets_price_followers> 
    {
        private readonly Tickets_price_followers.ConcurrencyOptions _concurrency;

		public Tickets_price_followerss(Tickets_price_followers.ConcurrencyOptions concurrency) : base ()
	   	{
            _concurrency = concurrency;
	   	}
		
		public Tickets_price_followerss() : base ()
		{
            _concurrency = Tickets_price_followers.ConcurrencyOptions.Ignore;
		}

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a reload replace the list rather than append to it, and an
            // empty row set leaves it empty.
            Clear();
            foreach(DataRow dr in dataRows)
                Add(new Tickets_price_followers(dr, _concurrency));
        }

        public void GetBySqlStatement(string sql, params Object[] sqlParams)
        {
            var dataTable = DAOData.Tickets_price_followers.GetBySqlStatement (sql, sqlParams);
            if (dataTable != null) 
            {
                Load(dataTable.Rows);
            }
        }

        public void GetAll()
        {
            var dataTable = DAOData.Tickets_price_followers.GetAll ();
            if (dataTable != null) 
            {
                Load(dataTable.Rows);
            }
        }
	}
}
