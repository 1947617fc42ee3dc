using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DAO
{
    [Serializable()]
	public class Delivery_datas : List<Delivery_data>
	{
		private readonly Delivery_data.ConcurrencyOptions _concurrency;

		#region Constructors / Destructors
		public Delivery_datas(Delivery_data.ConcurrencyOptions concurrency): base ()
		{
			_concurrency = concurrency;
		}
		
		public Delivery_datas(): base()
        {
			_concurrency = Delivery_data.ConcurrencyOptions.Ignore;
        }
        #endregion

        #region I/O

        /// <summary>
        /// Return values as a collection
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Delivery_data(dr, _concurrency));
            }
        }

        /// <summary>
		/// Get using an SQL statement where you have to do all the fetching and building of the SQL statement e.g.<p></p>
		/// <p>GetBySqlStatement("SELECT * FROM mytable");</p>
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="sqlParams">A list of parameter values for the SQL statement above</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
			DataTable dt = DAOData.Delivery_data.GetBySqlStatement(sql, sqlParams);
			if (dt != null)
				Load(dt.Rows);
        }

        /// <summary>
		/// Get all data rows
		/// </summary>
		public void GetAll()
        {
            DataTable dt = DAOData.Delivery_data.GetAll();
            if (dt != null)
			    Load(dt.Rows);
        }
        #endregion
	}
}
