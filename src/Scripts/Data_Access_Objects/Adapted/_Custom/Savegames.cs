/*
 * Holds a list of Savegame objects filled from query results. GetAll or GetBySqlStatement fetches
 * a table through the DAOData.Savegame static methods. Load then replaces the contents with one
 * Savegame per row, each built with the concurrency option fixed when the list was constructed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Savegames : List<Savegame>
    {
        private readonly Savegame.ConcurrencyOptions _concurrency;
        public Savegames(Savegame.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        public Savegames() { _concurrency = Savegame.ConcurrencyOptions.Ignore; }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Savegame(dr, _concurrency));
            } // foreach row
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dt = DAOData.Savegame.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the current contents untouched, while a table with no rows
            // empties the list.
            if (dt != null) { Load(dt.Rows); }
        }

        public void GetAll()
        {
            var dt = DAOData.Savegame.GetAll();
            if (dt != null) { Load(dt.Rows); }
        }

    } // puede llenar la List desde la Base de Datos
} // DAO
