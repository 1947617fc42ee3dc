/*
 * Holds a list of Channel objects built from DataTable rows that DAOData.Channel queries return,
 * giving each one the concurrency option fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

namespace DAO
{
    [Serializable]
    public class Channels:List<Channel>
    {
        /// <summary>
        /// Passed to every Channel this list creates; the parameterless constructor sets Ignore.
        /// </summary>
        private readonly Channel.ConcurrencyOptions _concurrency;

        public Channels(Channel.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }
        public Channels()
        {
            this._concurrency = Channel.ConcurrencyOptions.Ignore;
        }


        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the contents rather than append to them.
            this.Clear();
            foreach (DataRow row in dataRows)
            {
                this.Add(new Channel(row, _concurrency));
            }
        }
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable results = DAOData.Channel.GetBySqlStatement(sql, sqlParams);
            // A null result skips Load, so the list keeps its earlier contents.
            if (results != null)
                this.Load(results.Rows);
        }
        public void GetAll()
        {
            DataTable results = DAOData.Channel.GetAll();
            if (results != null)
                this.Load(results.Rows);
        }
    }
}
