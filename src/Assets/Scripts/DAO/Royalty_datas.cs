/*
 * Loads Royalty_data items from DataTables returned by the static queries on DAOData.Royalty_data;
 * each query hands its rows to Load, which replaces the list contents with one item per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    #region Royalty_datas DAO
    [Serializable]
    public class Royalty_datas : List<Royalty_data>
    {
        #region Fields
        /// <summary>
        /// Passed to every item built in Load; the parameterless constructor sets it to Ignore.
        /// </summary>
        private readonly Royalty_data.ConcurrencyOptions _concurrency;
        #endregion
        #region Constructors

        public Royalty_datas(Royalty_data.ConcurrencyOptions concurrency) { _concurrency = concurrency; }

        public Royalty_datas() { this._concurrency = Royalty_data.ConcurrencyOptions.Ignore; }

        #endregion
        protected void Load(DataRowCollection dataRows)
        {
            this.Clear();

            foreach (DataRow dr in dataRows)
            {
                this.Add(new Royalty_data(dr, this._concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Royalty_data.GetBySqlStatement(sql, sqlParams);
            // If the query returns null, Load is skipped and earlier contents remain.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Royalty_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
    #endregion

}
