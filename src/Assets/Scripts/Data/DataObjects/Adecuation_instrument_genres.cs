/*
 * Holds a list of the row wrappers, filled from a DataTable returned by the base data class's
 * static queries. Each query method fetches a table and, if it is not null, Load clears the list
 * and adds one item per row. Every item gets the concurrency option fixed when the list was
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Adecuation_instrument_genres : List<DAO.Adecuation_instrument_genre>
    {
        private readonly DAO.Adecuation_instrument_genre.ConcurrencyOptions _concurrency;

        public Adecuation_instrument_genres(DAO.Adecuation_instrument_genre.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Adecuation_instrument_genres() : this(DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Clearing first makes each load replace the contents rather than append, so a list reused
        /// for a second query holds only the second result.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new DAO.Adecuation_instrument_genre(dr, _concurrency));
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Adecuation_instrument_genre.GetBySqlStatement(sql, sqlParams);

            // A null table leaves the list untouched, not cleared, so results from an earlier call
            // remain.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Adecuation_instrument_genre.GetAll();

            if (dt != null)
                Load(dt.Rows);
        }
    }
}
