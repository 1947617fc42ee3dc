/*
 * Holds a list of cross-action objects built from a DataTable that the base data class returns,
 * either from a caller's parameterised SQL or from all rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace DAO
{
    [Serializable()]
    public class Npc_cross_actionss:
           System.Collections.Generic.List<Npc_cross_actions>
    {
		/// <summary>
		/// Mode given to every object built in Load; the parameterless constructor chooses Ignore.
		/// </summary>
		private readonly Npc_cross_actions.ConcurrencyOptions _concurrency;
		public Npc_cross_actionss(Npc_cross_actions.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
	    
        public Npc_cross_actionss()
        {
            _concurrency = Npc_cross_actions.ConcurrencyOptions.Ignore;
        }
        
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each fetch replace the contents rather than append.
            Clear();
            foreach(DataRow dr in dataRows) 
            {
                Add(new Npc_cross_actions(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params System.Object[] sqlParams)
        {
            DataTable dt = DAOData.Npc_cross_actions.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list untouched, keeping earlier rows.
            if(dt != null) Load(dt.Rows);
        }
        public void GetAll()
        {
            DataTable dt = DAOData.Npc_cross_actions.GetAll();
            if(dt != null) Load(dt.Rows);
        }
    }
}
