/*
 * Holds a list of Radio_station_subscribed items built from rows of a DataTable returned by the
 * static queries on DAOData.Radio_station_subscribed. GetAll and GetBySqlStatement each fetch a
 * table and hand its rows to Load, which creates one item per row using the concurrency option
 * fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    #region Radio_station_subscribeds DAO
    [Serializable]
    public class Radio_station_subscribeds : List<Radio_station_subscribed>
    {
        #region Fields
        private readonly Radio_station_subscribed.ConcurrencyOptions _concurrency;
        #endregion
        #region Constructors

        public Radio_station_subscribeds(Radio_station_subscribed.ConcurrencyOptions concurrency) { _concurrency = concurrency; }

        public Radio_station_subscribeds() { this._concurrency = Radio_station_subscribed.ConcurrencyOptions.Ignore; }

        #endregion
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace, rather than append to, any earlier results.
            this.Clear();

            foreach (DataRow dr in dataRows)
            {
                this.Add(new Radio_station_subscribed(dr, this._concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Radio_station_subscribed.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps whatever it held before.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Radio_station_subscribed.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
    #endregion

}
