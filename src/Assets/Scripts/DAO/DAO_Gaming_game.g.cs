using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable()]
	public class Gaming_games : List<Gaming_game>
	{
		private readonly Gaming_game.ConcurrencyOptions _concurrency;

		public Gaming_games(Gaming_game.ConcurrencyOptions concurrency)
			: base()
		{
			_concurrency = concurrency;
		}

		public Gaming_games()
			: base()
		{
			_concurrency = Gaming_game.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Gaming_game(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt;
			dt = DAOData.Gaming_game.GetBySqlStatement(sql, sqlParams);
			if (dt != null)
			{
				this.Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt;
			dt = DAOData.Gaming_game.GetAll();
			if (dt != null)
			{
				this.Load(dt.Rows);
			}
		} 
	} 
}
