/*
 * Loads hint rows into a list of hint objects. GetBySqlStatement and GetAll ask the data layer for
 * a DataTable and, when one comes back, Load replaces the list's contents with one hint per row.
 * Each hint is built with the concurrency option chosen at construction.
 */
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [System.Serializable()]
    public class Video_adecuantion_hints: List<Video_adecuantion_hint>
    {
        /// <summary>
        /// Passed to every hint that Load builds; the parameterless constructor sets Ignore.
        /// </summary>
        private readonly Video_adecuantion_hint.ConcurrencyOptions _concurrency;

        public Video_adecuantion_hints(Video_adecuantion_hint.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }
        public Video_adecuantion_hints()
        {
            this._concurrency = Video_adecuantion_hint.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a second fetch replace earlier results instead of appending to
            // them.
            this.Clear();
            foreach (DataRow dr in dataRows)
            {
                this.Add(new Video_adecuantion_hint(dr, this._concurrency));
            }
        }
        
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Video_adecuantion_hint.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list unchanged, keeping any items from an earlier load.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Video_adecuantion_hint.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
