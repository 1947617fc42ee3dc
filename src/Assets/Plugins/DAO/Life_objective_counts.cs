/*
 * Holds a list of Life_objective_count records filled from the base class's static queries. GetAll
 * or GetBySqlStatement fetches a DataTable, and Load turns each row into a record that uses the
 * concurrency mode fixed when the list was built.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using UnityEngine;
using DAOData;
namespace DAO
{
[Serializable]
public class Life_objective_counts : List<Life_objective_count>
{
	private readonly Life_objective_count.ConcurrencyOptions _concurrency;
	public Life_objective_counts(Life_objective_count.ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;
	}

	public Life_objective_counts()
	{
		_concurrency = Life_objective_count.ConcurrencyOptions.Ignore;
	}
	protected void Load(DataRowCollection dataRows)
	{
		// Clearing first makes each query replace earlier results rather than append to them.
		Clear();
		foreach (DataRow dr in dataRows)
		{
			Add(new Life_objective_count(dr, _concurrency));
		}
	}

	public void GetBySqlStatement(string sql, params object[] sqlParams)
	{
		DataTable dt = DAOData.Life_objective_count.GetBySqlStatement(sql, sqlParams);
		// A null table leaves the current contents untouched.
		if (dt != null)
			Load(dt.Rows);
	}


	public void GetAll()
	{
		DataTable dt = DAOData.Life_objective_count.GetAll();
		if (dt != null)
			Load(dt.Rows);
	}
	
}
}
