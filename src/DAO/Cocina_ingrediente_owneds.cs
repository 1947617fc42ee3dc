/*
 * Holds records loaded by query. GetAll or GetBySqlStatement fetches a DataTable through the base
 * DAOData type, and Load turns each row into a record using the concurrency option fixed when the
 * list was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

namespace DAO
{
	[Serializable]
	public class Cocina_ingrediente_owneds : List<Cocina_ingrediente_owned>
	{
		private readonly Cocina_ingrediente_owned.ConcurrencyOptions _concurrency;
		public Cocina_ingrediente_owneds(Cocina_ingrediente_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		public Cocina_ingrediente_owneds()
		{
			_concurrency = Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
		}
		
		protected void Load (DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the contents instead of appending.
			Clear();
			foreach (DataRow dr in dataRows) {
				Add(new DAO.Cocina_ingrediente_owned(dr, _concurrency));
			}
		}
		
		public void GetBySqlStatement (string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_ingrediente_owned.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before.
			if (!(dt == null)) {
				Load (dt.Rows);
			}
		}
		public void GetAll ()
		{
			DataTable dt = DAOData.Cocina_ingrediente_owned.GetAll();
			if (!(dt == null)) {
				Load (dt.Rows);
			}
			
		}
	}
}
