/*
 * Holds a list of Radio_station_song objects filled from the tables that Radio_station_song's
 * static query methods return. A fetch call runs the query, and Load turns each returned row into
 * a new item. Every item gets the concurrency option fixed when the list was made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
	/// <summary>
	/// This object represents the properties and methods of a Radio_station_song.
	/// </summary>
    [System.Serializable]
    public class Radio_station_songs : List<Radio_station_song>
    {

        /// <summary>
        /// Readonly, so one list never mixes items with different concurrency settings.
        /// </summary>
        private readonly Radio_station_song.ConcurrencyOptions _concurrency;

        public Radio_station_songs(Radio_station_song.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Radio_station_songs()
        {
            _concurrency = Radio_station_song.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means a repeated fetch replaces the earlier results instead of adding
            // to them.
            Clear();
            foreach (DataRow dataRow in dataRows)
            {
                Add(new Radio_station_song(dataRow, _concurrency));
            }
        }
        /// <summary>
        /// The SQL text and its parameters are passed on unchanged to
        /// Radio_station_song.GetBySqlStatement.
        /// </summary>
        public void GetBySqlStatement(String sql, params Object[] sqlParams)
        {
            DataTable dtResults = Radio_station_song.GetBySqlStatement(sql, sqlParams);
            // When the query returns null, Load is skipped, so the list keeps whatever it held
            // before.
            if (dtResults != null)
            {
                Load(dtResults.Rows);
            }
        }
        public void GetAll()
        {
            DataTable dtResults = Radio_station_song.GetAll();
            if (dtResults != null)
            {
                Load(dtResults.Rows);
            }
        }
    }
}
