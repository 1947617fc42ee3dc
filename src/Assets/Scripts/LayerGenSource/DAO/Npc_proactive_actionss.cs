/*
 * Holds a list of Npc_proactive_actions records built from the DataTable that the base DAOData
 * query methods return. Every record gets the concurrency option fixed when the list was
 * constructed, which is Ignore by default.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Npc_proactive_actionss : List<Npc_proactive_actions>
    {
        private readonly Npc_proactive_actions.ConcurrencyOptions _concurrency;

        public Npc_proactive_actionss(Npc_proactive_actions.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Npc_proactive_actionss()
        {
            _concurrency = Npc_proactive_actions.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means each query replaces the list's contents instead of appending,
            // keeping row order.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Npc_proactive_actions(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable cTable = DAOData.Npc_proactive_actions.GetBySqlStatement(sql, sqlParams);
            // A null table returns early, so the previous contents stay in place.
            if (cTable == null) return;
            Load(cTable.Rows);
        }

        public void GetAll()
        {
            DataTable cTable = DAOData.Npc_proactive_actions.GetAll();
            if (cTable == null) return;
            Load(cTable.Rows);
        }
    }
}
