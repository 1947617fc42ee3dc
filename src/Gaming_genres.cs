using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Gaming_genres : List<Gaming_genre>
    {
        private readonly Gaming_genre.ConcurrencyOptions _concurrency;
        public Gaming_genres(Gaming_genre.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Gaming_genres()
        {
            _concurrency = Gaming_genre.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow r in dataRows)
                Add(new Gaming_genre(r, _concurrency));
        }

        //-----------------------------
        // GetBySqlStatement
        //-----------------------------
        /// <summary>
        /// Retrieves a set of Gaming_genre from the database specified by the sql statement.
        /// </summary>
        /// <param name="sql">The sql SELECT statement used to select the records.</param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dataRows = DAOData.Gaming_genre.GetBySqlStatement(sql, sqlParams);
            if (dataRows != null) Load(dataRows.Rows);
        }

        public void GetAll()
        {
            DataTable dataRows = DAOData.Gaming_genre.GetAll();
            if (dataRows != null) Load(dataRows.Rows);
        }


    }
}
