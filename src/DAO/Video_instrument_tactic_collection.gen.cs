/*
 * Holds Video_instrument_tactic items built from the DataTables that the DAOData static queries
 * return. The concurrency option is fixed when the collection is constructed and is handed to
 * every item that Load creates.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{    
    [Serializable()]
    public class Video_instrument_tactics : List<Video_instrument_tactic>
    {
        #region member variables
        readonly Video_instrument_tactic.ConcurrencyOptions _concurrency;
        #endregion

        #region constructors
        public Video_instrument_tactics(Video_instrument_tactic.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// Without an argument the collection uses Ignore.
        /// </summary>
        public Video_instrument_tactics() { this._concurrency = Video_instrument_tactic.ConcurrencyOptions.Ignore; }
		#endregion

		#region methods used during db interaction
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the earlier contents rather than append to
            // them.
            this.Clear();
            foreach (DataRow dataRow in dataRows)
                this.Add(new Video_instrument_tactic(dataRow, this._concurrency));
        }
               
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = global::DAOData.Video_instrument_tactic.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the items already in the list stay in place.
            if (dt != null)
                Load(dt.Rows);
        }
        public void GetAll()
        {
            DataTable dt = global::DAOData.Video_instrument_tactic.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
		#endregion
    }
}
