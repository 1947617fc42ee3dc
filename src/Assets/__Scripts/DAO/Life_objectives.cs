/*
 * Keeps a list of Life_objective records built from DataTables returned by DAOData.Life_objective.
 * The rows come either from all records or from caller-supplied SQL and parameters, and each
 * record gets the concurrency option set at construction, which defaults to Ignore.
 */
using System;
using System.Collections.Generic;
using System.Data;  

namespace DAO
{
	[Serializable]
	public class Life_objectives : List<Life_objective>
	{ 
		private readonly Life_objective.ConcurrencyOptions _concurrency = Life_objective.ConcurrencyOptions.Ignore;
		public Life_objectives(Life_objective.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}
		public Life_objectives() : base()
		{
		}

		protected void Load(DataRowCollection dataRows)
		{
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
			   Add(new Life_objective(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var dt = DAOData.Life_objective.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list unchanged; otherwise Load clears it first, so the new
			// rows replace the earlier ones.
			if (dt != null)
				 Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Life_objective.GetAll();
			if (dt != null)
				 Load(dt.Rows);
		}
	}
}
