/*
 * Holds a list of Post_tutorial_state records loaded from the static DAOData.Post_tutorial_state
 * queries. Each item is built from a DataRow with the concurrency option chosen at construction.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Post_tutorial_states : List<Post_tutorial_state>
    {
        #region Private member variables
        private readonly DAO.Post_tutorial_state.ConcurrencyOptions _concurrency;
        #endregion

        #region Constructors
        public Post_tutorial_states(DAO.Post_tutorial_state.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        /// <summary>
        /// Defaults to Ignore, so every record this list builds uses that option.
        /// </summary>
        public Post_tutorial_states() { _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore; }
        #endregion

        #region Builds list from data rows
        protected void Load(DataRowCollection dataRows)
        {
            // Load replaces rather than appends: a query returning 2 rows leaves exactly 2 items,
            // whatever the list held before.
            this.Clear();
            foreach (DataRow dr in dataRows)
                this.Add(new Post_tutorial_state(dr, _concurrency));
        }
        #endregion

        #region Public methods
        public void GetBySqlStatement(String sql, params Object[] sqlParams)
        {
            DataTable dt = DAOData.Post_tutorial_state.GetBySqlStatement(sql, sqlParams);
            if (dt != null) Load(dt.Rows);
        }
        public void GetAll()
        {
            DataTable dt = DAOData.Post_tutorial_state.GetAll();
            // A null table skips Load, so the earlier contents stay in place instead of being
            // cleared.
            if (dt != null) Load(dt.Rows);
        }
        #endregion
    }
}
