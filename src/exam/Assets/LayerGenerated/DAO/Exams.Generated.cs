/*
 * A list of Exam objects filled from a DataTable. GetBySqlStatement and GetAll fetch rows through
 * Exam's static queries, then Load wraps each row in an Exam carrying the collection's concurrency
 * option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Exams : List<Exam>
    {
        private readonly Exam.ConcurrencyOptions _concurrency;

        public Exams(Exam.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Exams()
        {
            _concurrency = Exam.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes repeated fetches replace the contents rather than append; an
            // empty row collection leaves the list empty.
            this.Clear();
            foreach (DataRow dr in dataRows)
            {
                this.Add(new Exam(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Exam.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps its previous contents.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
        public void GetAll()
        {
            DataTable dt = Exam.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
