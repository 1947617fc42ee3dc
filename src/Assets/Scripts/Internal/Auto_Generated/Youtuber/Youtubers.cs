/*
 * Holds a list of Youtuber objects filled from the DataTable results of the static Youtuber query
 * methods. Each entry is built with the concurrency option fixed when the list was created.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Youtubers : List<Youtuber>
    {
	    private readonly Youtuber.ConcurrencyOptions _concurrency;

	    public Youtubers(Youtuber.ConcurrencyOptions concurrency)
	    {
	        _concurrency = concurrency;
	    }

	    public Youtubers() : this(Youtuber.ConcurrencyOptions.Ignore) {}

        protected void Load (DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the list's contents instead of appending, and
            // an empty row collection leaves the list empty.
            Clear();

            foreach (DataRow dr in dataRows)
            {
                Add(new Youtuber(dr, _concurrency));
            }
        }
        
        public void GetBySqlStatement(String sql, params object[] sqlParams)
        {
            DataTable dataTable = Youtuber.GetBySqlStatement(sql, sqlParams);

            // A null table leaves the current list untouched rather than clearing it.
            if (dataTable != null)
            {
                Load (dataTable.Rows);      
            }
        }
        
        public void GetAll() {
            DataTable dataTable = Youtuber.GetAll();

            if (dataTable != null)
            {
                Load (dataTable.Rows);      
            }
        }
    }
}
