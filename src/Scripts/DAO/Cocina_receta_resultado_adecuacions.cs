/*
 * A list of Cocina_receta_resultado_adecuacion items filled from DataTable rows that
 * DAOData.Cocina_receta_resultado_adecuacion returns, with each row wrapped together with the
 * list's concurrency option.
 */
namespace DAO {
    using System.Data;
    using System.Collections.Generic;
    using System;


    [Serializable]
    public class Cocina_receta_resultado_adecuacions: List<Cocina_receta_resultado_adecuacion> {
        /// <summary>
        /// Set once at construction and handed to every item that Load creates.
        /// </summary>
        private readonly Cocina_receta_resultado_adecuacion.ConcurrencyOptions _concurrency;

        public Cocina_receta_resultado_adecuacions( Cocina_receta_resultado_adecuacion.ConcurrencyOptions concurrency ) {
            _concurrency = concurrency;
        }

        public Cocina_receta_resultado_adecuacions() {
            _concurrency = Cocina_receta_resultado_adecuacion.ConcurrencyOptions.Ignore;
        }

        protected void Load( DataRowCollection dataRows ) {
            // Clearing first makes each load replace the current contents instead of appending to
            // them.
            this.Clear();

            foreach ( DataRow row in dataRows ) {
                this.Add( new Cocina_receta_resultado_adecuacion( row, _concurrency ) );
            }
        }


        public void GetBySqlStatement( string sql, params object[] sqlParams ) {
            DataTable table = DAOData.Cocina_receta_resultado_adecuacion.GetBySqlStatement( sql, sqlParams );
            // When the table is null, Load is skipped and the list keeps whatever items it already
            // held.
            if ( table != null ) {
                Load( table.Rows );
            }
        }
        public void GetAll( ) {
            DataTable table = DAOData.Cocina_receta_resultado_adecuacion.GetAll();
            if ( table != null ) {
                Load( table.Rows );
            }
        }
    }

}
