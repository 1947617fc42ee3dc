/*
 * Holds Action_card rows loaded in bulk. Each query method asks the Action_card statics for a
 * DataTable and, when one comes back, replaces the list's contents with one item per row, each
 * built with the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using DAOData;
using System.Data;

//////////////////////////////////////////////////////////////////////
//Description: DAO Class File for Table: action_card
//////////////////////////////////////////////////////////////////////

namespace DAO
{
	[Serializable()]
	public class Action_cards : List<Action_card>
	{
		private readonly Action_card.ConcurrencyOptions _concurrency;

		public Action_cards (Action_card.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Action_cards ()
		{
			_concurrency = Action_card.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes a reload replace the previous rows instead of appending to
			// them.
			Clear();

			foreach (DataRow dr in dataRows)
				Add(new Action_card(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = Action_card.GetBySqlStatement(sql, sqlParams);
			// A null table leaves whatever the list already held.
			if (dt != null)
				Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = Action_card.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
