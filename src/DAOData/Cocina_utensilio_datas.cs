/*
 * Holds a list of Cocina_utensilio_data objects filled from DataTables returned by the static
 * query methods of DAOData.Cocina_utensilio_data. Each loader replaces the current contents with
 * one object per row, and every object is built with the concurrency option fixed when the list
 * was created.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DAO {
    [Serializable()]
    public class Cocina_utensilio_datas : List<Cocina_utensilio_data>  {
        /// <summary>
        /// Set once by a constructor and passed to every item that Load creates.
        /// </summary>
        private readonly Cocina_utensilio_data.ConcurrencyOptions _concurrency;

        #region Constructors

        public Cocina_utensilio_datas(Cocina_utensilio_data.ConcurrencyOptions concurrency): base() {
        _concurrency = concurrency;
        }
        
        public Cocina_utensilio_datas() : base() {
            _concurrency = Cocina_utensilio_data.ConcurrencyOptions.Ignore;
        }

        #endregion
        #region Load

        /// <summary>
        /// Clearing first makes each load replace the list rather than append to it.
        /// </summary>
        protected void Load(System.Data.DataRowCollection dataRows) {
            Clear();
            foreach (DataRow dr in dataRows) {
                Add(new Cocina_utensilio_data(dr, _concurrency));
            }
        }


        #endregion

        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            System.Data.DataTable dt = DAOData.Cocina_utensilio_data.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list as it was, earlier rows included, while an empty table
            // clears it.
            if (dt != null) {
                Load(dt.Rows);
            }
        }

        public void GetAll() {
            System.Data.DataTable dt = DAOData.Cocina_utensilio_data.GetAll();
            if (dt != null) {
                Load(dt.Rows);
            }
        }
    }
}
