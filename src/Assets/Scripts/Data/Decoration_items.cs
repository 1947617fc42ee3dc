/*
 * Holds a list of decoration items loaded through the data layer. GetAll or GetBySqlStatement
 * fetches a DataTable from the base data class, and Load then replaces the list's contents with
 * one item per row, each built with the collection's concurrency option.
 */
#pragma warning disable 1591

namespace DAO
{
	[System.Serializable]
	public class Decoration_items : System.Collections.Generic.List<Decoration_item>
	{
		private readonly Decoration_item.ConcurrencyOptions _concurrency;
		public Decoration_items(Decoration_item.ConcurrencyOptions concurrency) => _concurrency = concurrency;
		public Decoration_items() => _concurrency = Decoration_item.ConcurrencyOptions.Ignore;
		protected void Load(System.Data.DataRowCollection dataRows)
		{
			Clear();
			foreach(System.Data.DataRow dr in dataRows)
			{
				Add(new DAO.Decoration_item(dr, _concurrency));
			}			
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			System.Data.DataTable dt = DAOData.Decoration_item.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the current contents untouched.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll()
		{
			System.Data.DataTable dt = DAOData.Decoration_item.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
#pragma warning restore 1591
