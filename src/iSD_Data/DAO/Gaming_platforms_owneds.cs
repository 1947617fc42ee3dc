/*
 * A list of Gaming_platforms_owned records filled from a DataTable that the record class's static
 * query methods return. Each row becomes one record, built with the concurrency mode fixed when
 * the list was created.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Gaming_platforms_owneds : List<Gaming_platforms_owned>
    {
        readonly Gaming_platforms_owned.ConcurrencyOptions _concurrency;

        public Gaming_platforms_owneds(Gaming_platforms_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Gaming_platforms_owneds()
        {
            _concurrency = Gaming_platforms_owned.ConcurrencyOptions.Ignore;
        }


        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace earlier results rather than append to them.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Gaming_platforms_owned(dr, _concurrency));
            }
        }


        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Gaming_platforms_owned.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list exactly as it was, old records included.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = Gaming_platforms_owned.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
