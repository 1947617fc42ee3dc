/*
 * Holds Technology_owned records loaded from DataTable results returned by that class's static
 * query methods. Each query method turns every returned row into a record that carries the
 * concurrency mode fixed when the collection was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

// ReSharper disable once CheckNamespace
namespace DAO
{
    [System.Serializable]
    public class Technology_owneds : List<Technology_owned>
    {
        private readonly Technology_owned.ConcurrencyOptions _concurrency;

        public Technology_owneds(Technology_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Technology_owneds()
        {
            _concurrency = Technology_owned.ConcurrencyOptions.Ignore;
        }
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a reload replace the contents instead of appending; an empty
            // row set leaves the list empty.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Technology_owned(dr, _concurrency));
            }
        }
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dataTable = Technology_owned.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so records from an earlier query stay in the list.
            if (dataTable != null)
            {
                Load(dataTable.Rows);
            }
        }
        public void GetAll()
        {
            DataTable dataTable = Technology_owned.GetAll();
            if (dataTable != null)
            {
                Load(dataTable.Rows);
            }
        }
	}
}
