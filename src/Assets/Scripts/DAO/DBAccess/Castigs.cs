/*
 * Holds Castig objects built from rows returned by the static DAOData.Castig queries. The
 * concurrency option chosen at construction is handed to every element the list creates.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Wraps a group of Castig objects in a strongly-typed List.
    /// </summary>
    [Serializable]
    public class Castigs : List<Castig>
    {
        private readonly DAO.Castig.ConcurrencyOptions _concurrency;

        public Castigs(DAO.Castig.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Castigs()
        {
            _concurrency = DAO.Castig.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clears first, so each load replaces the list instead of appending to it; a table of
        /// three rows yields exactly three items.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Castig(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object [] sqlParams)
        {
            DataTable dt = DAOData.Castig.GetBySqlStatement(sql, sqlParams);
            // When the table is null, Load and its Clear are skipped, so the list keeps its
            // earlier contents.
            if(dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Castig.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
