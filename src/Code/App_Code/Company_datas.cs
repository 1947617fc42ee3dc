/*
 * Holds company records filled from query results. GetAll or GetBySqlStatement fetches a
 * DataTable, and Load then replaces the list's contents with one record per row, each built with
 * the concurrency option fixed at construction.
 */
using System;
using System.Data;

namespace DAO
{
	[Serializable]
	
	public class Company_datas : System.Collections.Generic.List<Company_data>
	{
		readonly Company_data.ConcurrencyOptions _concurrency;

		public Company_datas(Company_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		public Company_datas() { _concurrency = Company_data.ConcurrencyOptions.Ignore; }

		protected void Load(DataRowCollection dataRows)
		{
			Clear();			foreach (DataRow dr in dataRows)
			{
				Add(new Company_data(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dataTable = DAOData.Company_data.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the current contents untouched.
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
		
		public void GetAll() {
			DataTable dataTable = DAOData.Company_data.GetAll();
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
	}
}
