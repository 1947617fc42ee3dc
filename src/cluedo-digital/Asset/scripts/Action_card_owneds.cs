/*
 * Typed list of Action_card_owned objects filled from the action_card_owned table. Each query
 * method gets a DataTable from a static Action_card_owned method, and Load rebuilds the list with
 * one object per row, each using the concurrency option fixed at construction.
 */
using System;
using System.Collections.Generic;
using DAOData;
using System.Data;

//////////////////////////////////////////////////////////////////////
//Description: DAO Class File for Table: action_card_owned
//////////////////////////////////////////////////////////////////////

namespace DAO
{
	[Serializable()]
	public class Action_card_owneds : List<Action_card_owned>
	{
		private readonly Action_card_owned.ConcurrencyOptions _concurrency;

		public Action_card_owneds (Action_card_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Action_card_owneds ()
		{
			_concurrency = Action_card_owned.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the earlier contents instead of appending.
			Clear();

			foreach (DataRow dr in dataRows)
				Add(new Action_card_owned(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = Action_card_owned.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list as it was.
			if (dt != null)
				Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = Action_card_owned.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
