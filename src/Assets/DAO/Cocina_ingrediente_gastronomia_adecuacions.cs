/*
 * Loads rows of the Cocina_ingrediente_gastronomia_adecuacion table into a list. GetAll and
 * GetBySqlStatement fetch a DataTable from the DAOData class, and Load turns each row into an item
 * that uses the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
    [Serializable]
    public class Cocina_ingrediente_gastronomia_adecuacions : List<Cocina_ingrediente_gastronomia_adecuacion> {
        /// <summary>
        /// Every item built by Load gets this option, defaulting to Ignore.
        /// </summary>
        private readonly Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions _concurrency;
        public Cocina_ingrediente_gastronomia_adecuacions(Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
        }

        public Cocina_ingrediente_gastronomia_adecuacions() {
            _concurrency = Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows) {
            // Clearing first makes each fetch replace the earlier contents rather than append to
            // them.
            Clear();

            foreach(DataRow dr in dataRows) {
        		Add(new Cocina_ingrediente_gastronomia_adecuacion(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            DataTable dt = DAOData.Cocina_ingrediente_gastronomia_adecuacion.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list unchanged.
            if (null != dt) {
                Load(dt.Rows);
            }
        }

        public void GetAll() {
            DataTable dt = DAOData.Cocina_ingrediente_gastronomia_adecuacion.GetAll();
            if (null != dt) {
                Load(dt.Rows);
            }
        }
    }
}
