/*
 * Loads Gaming_platform objects into a list: GetAll or GetBySqlStatement fetch a DataTable through
 * DAOData.Gaming_platform, and Load fills the list with one object per row, built with the
 * concurrency option fixed at construction.
 */
namespace DAO
{
	using System;
	using System.Data;
	using System.Collections.Generic;

    /// <summary>
	/// Collection object representation of the 'Gaming_platform' table.
	/// </summary>
    [Serializable]
	public class Gaming_platforms : List<Gaming_platform>
	{
		private readonly Gaming_platform.ConcurrencyOptions _concurrency;

		public Gaming_platforms(Gaming_platform.ConcurrencyOptions concurrency) : base() { _concurrency = concurrency; }
        /// <summary>
        /// With no option given, loaded rows use Ignore.
        /// </summary>
        public Gaming_platforms() : base() { _concurrency = Gaming_platform.ConcurrencyOptions.Ignore; }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach(DataRow dr in dataRows)
            {
                Add(new Gaming_platform(dr, this._concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Gaming_platform.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the current contents untouched, while a non-null one clears them
            // first, so an empty result yields an empty list.
            if (dt != null) Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Gaming_platform.GetAll();
            if (dt != null) Load(dt.Rows);
        }
	}
}
