using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Gaming_game_owneds : List<Gaming_game_owned>
	{
		private readonly Gaming_game_owned.ConcurrencyOptions _concurrency;

		/// <summary>Constructor.</summary>
		/// <param name="concurrency">Concurrency option passed to new Gaming_game_owned
		///  instances when they are loaded into this collection.</param>
		public Gaming_game_owneds(Gaming_game_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>Constructor.</summary>
		public Gaming_game_owneds()
		{
			_concurrency = Gaming_game_owned.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			Clear();

			foreach (DataRow dr in dataRows)
				Add(new Gaming_game_owned(dr, _concurrency));
		}

		/// <summary>Retrieves rows of data by ad hoc SQL selection.</summary>
		/// <param name="sql">SQL to execute.</param>
		/// <param name="sqlParams">Bind variable observed by SQL.</param>
		/// <returns>Retrieved rows are loaded into this collection</returns>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Gaming_game_owned.GetBySqlStatement(sql, sqlParams);

			if (dt != null)
				Load(dt.Rows);
		}

		/// <summary>Retrieves all rows.  Useful for pick lists.</summary>
		/// <returns>Retrieved rows are loaded into this collection</returns>
		public void GetAll()
		{
			DataTable dt = DAOData.Gaming_game_owned.GetAll();

			if (dt != null)
				Load(dt.Rows);
		}
	}
}
