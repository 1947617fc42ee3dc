/*
 * Holds youtuber skill objects built from DataTables that the base class's static queries return;
 * each query hands its rows to Load, which builds one object per row using the concurrency option
 * fixed at construction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Youtuber_skills : List<Youtuber_skill>
    {
        readonly Youtuber_skill.ConcurrencyOptions _concurrency;

        public Youtuber_skills(Youtuber_skill.ConcurrencyOptions concurrency)
            : base()
        {
            _concurrency = concurrency;
        }

        public Youtuber_skills()
            : base()
        {
            _concurrency = Youtuber_skill.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
			// Clearing first makes each query replace earlier results instead of appending to
			// them.
			this.Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Youtuber_skill(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Youtuber_skill.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list as it was, whereas an empty table clears it.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Youtuber_skill.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
