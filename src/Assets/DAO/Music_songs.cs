/*
 * Holds a list of songs filled from the data layer's query results, each one built with the
 * concurrency option chosen when the list was created.
 */
using System;
using System.Collections.Generic;

namespace DAO {
	[Serializable()]
    public class Music_songs : List<Music_song> {

        private readonly Music_song.ConcurrencyOptions _concurrency;

        public Music_songs(Music_song.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        public Music_songs() { _concurrency = Music_song.ConcurrencyOptions.Ignore; }

        /// <summary>
        /// The list is cleared first, so each load replaces the songs rather than adding to them.
        /// </summary>
        protected void Load(System.Data.DataRowCollection dataRows) {
            this.Clear();
            foreach (System.Data.DataRow dr in dataRows) {
                this.Add(new Music_song(dr, _concurrency));
            }
        }
    
        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            System.Data.DataTable dt = DAOData.Music_song.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the current contents of the list unchanged.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll() {
            System.Data.DataTable dt = DAOData.Music_song.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    } // end of Music_songs class

} // end of DAO Namespace
