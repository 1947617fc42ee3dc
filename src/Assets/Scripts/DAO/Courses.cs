/*
 * Fills a list of courses from tables returned by the base data class, building each course with
 * the concurrency option fixed when the list was made.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Courses : List<Course>
    {
        public Courses(Course.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// Without an argument, every loaded course uses Ignore.
        /// </summary>
        public Courses()
        {
            _concurrency = Course.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each query replace the list instead of appending to it.
            Clear();
            foreach (var row in dataRows)
            {
                Add(new Course((DataRow)row, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dt = DAOData.Course.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps its previous contents.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            var dt = DAOData.Course.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        private readonly Course.ConcurrencyOptions _concurrency;
    }
}
