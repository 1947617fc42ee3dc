/*
 * List of Mini_historia records filled from the DataTables returned by the static query methods of
 * DAOData.Mini_historia; each loader replaces the contents with one object per row, all built with
 * the concurrency option chosen at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
	[Serializable]
	public class Mini_historias: List<Mini_historia>
	{
		/// <summary>_concurrency holds the user chosen ConcurrencyOption behavior for the object </summary>
		private readonly Mini_historia.ConcurrencyOptions _concurrency;

		public Mini_historias(Mini_historia.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Mini_historias()
		{
			_concurrency = Mini_historia.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes a second load replace the contents rather than append to them.
			Clear();
			foreach (DataRow row in dataRows)
			{
				Add(new Mini_historia(row, _concurrency));
			}
		}


		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Mini_historia.GetBySqlStatement(sql, sqlParams);
			// On a null table the current contents stay unchanged.
			if (dt != null)
				Load(dt.Rows);
		}


		public void GetAll()
		{
			DataTable dt = DAOData.Mini_historia.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
