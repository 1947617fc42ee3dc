using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Radio_station_datas : List<DAO.Radio_station_data>
	{
	    private readonly DAO.Radio_station_data.ConcurrencyOptions _concurrency;
        public Radio_station_datas(DAO.Radio_station_data.ConcurrencyOptions concurrency)
            : base()
        {
		    _concurrency = concurrency;
        }

        // by default do not do concurrency checking
        public Radio_station_datas()
            : base()
        {
            _concurrency = DAO.Radio_station_data.ConcurrencyOptions.Ignore;
        }

		/// <summary>
		/// Loads all datarows from passed-in datarow collection
		/// </summary>
		protected void Load(DataRowCollection dataRows)
		{
			Clear();
            foreach (DataRow dr in dataRows)
            {
				Add(new Radio_station_data(dr, _concurrency));
            }
        }

		/// <summary>
		/// Queries for all of the records in the database, but expects only a single value as your sql select
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
		    DataTable tbl = DAOData.Radio_station_data.GetBySqlStatement(sql, sqlParams);
            if (tbl != null)
            {
                Load(tbl.Rows);
            }
        }

		/// <summary>
		/// Queries for all of the records in the database
		/// </summary>
		public void GetAll()
		{
			DataTable tbl = DAOData.Radio_station_data.GetAll();
            if (tbl != null)
            {
                Load(tbl.Rows);
            }
        }
	}
}
