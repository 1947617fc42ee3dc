/*
 * Holds a list of Npc_response_action records built from DataTables that the base data class
 * returns. Each loaded record receives the collection's concurrency option, which is Ignore unless
 * a constructor argument sets it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;

namespace DAO
{
	[Serializable]
	public class Npc_response_actions : List<Npc_response_action>
	{
		private readonly Npc_response_action.ConcurrencyOptions _concurrency;
		public Npc_response_actions(Npc_response_action.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Npc_response_actions()
		{
			_concurrency = Npc_response_action.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the current contents instead of appending to
			// them.
			Clear();

			foreach (DataRow dataRow in dataRows)
				Add(new Npc_response_action(dataRow, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Npc_response_action.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before.
			if (dt != null)
				Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Npc_response_action.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
