/*
 * Holds a list of Player_data records filled from the static DAOData.Player_data queries. Each
 * item is built from one DataRow, using the concurrency option fixed when the list is constructed.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Player_datas : List<Player_data>
    {
        #region Private member variables
        private readonly DAO.Player_data.ConcurrencyOptions _concurrency;
        #endregion

        #region Constructors
        public Player_datas(DAO.Player_data.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        /// <summary>
        /// Without an explicit option, every item this list builds uses Ignore.
        /// </summary>
        public Player_datas() { _concurrency = DAO.Player_data.ConcurrencyOptions.Ignore; }
        #endregion

        #region Builds list from data rows
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace rather than append, so two GetAll calls that
            // each return 3 rows leave 3 items, not 6.
            this.Clear();
            foreach (DataRow dr in dataRows)
                this.Add(new Player_data(dr, _concurrency));
        }
        #endregion

        #region Public methods
        public void GetBySqlStatement(String sql, params Object[] sqlParams)
        {
            DataTable dt = DAOData.Player_data.GetBySqlStatement(sql, sqlParams);
            // If the query returns null, Load is skipped and the list keeps its previous contents.
            if (dt != null) Load(dt.Rows);
        }
        public void GetAll()
        {
            DataTable dt = DAOData.Player_data.GetAll();
            if (dt != null) Load(dt.Rows);
        }
        #endregion
    }
}
