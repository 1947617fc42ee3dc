/*
 * Holds a list of network records filled from data tables returned by the base data-access class,
 * building each item with the concurrency option fixed when the collection was created.
 */
namespace DAO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    [System.Serializable]
    public class Networks : List<Network>
    {
        private readonly Network.ConcurrencyOptions _concurrency;

        public Networks(Network.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Networks()
        {
            _concurrency = Network.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clears before adding, so each load replaces earlier contents rather than appending, and
        /// an empty row collection leaves the list empty.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            this.Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Network(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Network.GetBySqlStatement(sql, sqlParams);
            // A null table skips loading, so the list keeps its current contents.
            if (dt != null)
            {
                this.Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Network.GetAll();
            if (dt != null)
            {
                this.Load(dt.Rows);
            }
        }
    }
}
