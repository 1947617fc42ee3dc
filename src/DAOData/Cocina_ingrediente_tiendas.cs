/*
 * Holds a list of Cocina_ingrediente_tienda objects filled from the tables returned by the base
 * data class's queries. GetAll and GetBySqlStatement both hand the returned rows to Load, which
 * clears the list and then wraps each row with the concurrency option fixed at construction
 * (Ignore unless one was given).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
    [Serializable]
    public class Cocina_ingrediente_tiendas : List<Cocina_ingrediente_tienda>
    {
        #region Constructors
        readonly Cocina_ingrediente_tienda.ConcurrencyOptions _concurrency;

        public Cocina_ingrediente_tiendas(Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Cocina_ingrediente_tiendas()
        {
            _concurrency =  Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
        }
        #endregion
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dataRow in dataRows)
            {
                Add(new Cocina_ingrediente_tienda(dataRow, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var results =
                DAOData.Cocina_ingrediente_tienda.GetBySqlStatement(sql, sqlParams);
            // A null result leaves the current contents untouched, whereas a table with no rows
            // empties the list.
            if (results != null)
            {
                Load(results.Rows);
            }
        }


        public void GetAll()
        {
            var results =
                DAOData.Cocina_ingrediente_tienda.GetAll();
            if (results != null)
            {
                Load(results.Rows);
            }
        }
    }
}
