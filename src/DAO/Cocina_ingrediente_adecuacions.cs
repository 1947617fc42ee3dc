/*
 * Holds a list of Cocina_ingrediente_adecuacion records filled from DAOData queries. GetAll or
 * GetBySqlStatement fetches a DataTable, and Load turns each of its rows into one record, built
 * with the concurrency option fixed when the list was constructed.
 */
using System;
using System.Collections.Generic;

namespace DAO
{
    [Serializable()]
    public class Cocina_ingrediente_adecuacions : List<Cocina_ingrediente_adecuacion>
    {
        #region Constructors

        public Cocina_ingrediente_adecuacions(Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Cocina_ingrediente_adecuacions()
        {
            _concurrency = Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
        }

        #endregion

		protected void Load(System.Data.DataRowCollection dataRows)
		{
		    // Clearing first means each fetch replaces, rather than appends to, earlier results.
		    this.Clear();
		    foreach (System.Data.DataRow dr in dataRows)
		    {
                this.Add(new Cocina_ingrediente_adecuacion(dr, _concurrency));
		    }
		}

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            System.Data.DataTable dTable = DAOData.Cocina_ingrediente_adecuacion.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps its previous contents and nothing is
            // cleared.
            if (dTable != null)
                this.Load(dTable.Rows);
        }

        public void GetAll()
        {
            System.Data.DataTable dTable = DAOData.Cocina_ingrediente_adecuacion.GetAll();
            if (dTable != null)
                this.Load(dTable.Rows);
        }

        #region Private
        private readonly Cocina_ingrediente_adecuacion.ConcurrencyOptions _concurrency;
        #endregion
    }
}
