/*
 * Holds a list of Mission records filled from the DataTables returned by Mission's static queries.
 * Each row is built with the concurrency option chosen when the list was constructed.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Missions : List<Mission>
    {
        private readonly Mission.ConcurrencyOptions _concurrency;

        public Missions(Mission.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// With no argument, the concurrency option defaults to Ignore.
        /// </summary>
        public Missions()
        {
            _concurrency = Mission.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means each load replaces earlier results rather than appending to
            // them.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Mission(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Mission.GetBySqlStatement(sql, sqlParams);
            // On a null table, the list keeps its previous contents.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = Mission.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
