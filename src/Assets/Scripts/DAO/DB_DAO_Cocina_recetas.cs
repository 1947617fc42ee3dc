using System;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Cocina_recetas : System.Collections.Generic.List<Cocina_receta>
    {
        readonly Cocina_receta.ConcurrencyOptions _concurrency;

        protected void Load(DataRowCollection dataRows)
        {
            this.Clear();

            foreach (DataRow row in dataRows)
                this.Add(new Cocina_receta(  row,
                                             this._concurrency));
        }

        /// <summary>
        /// Convenience method that calls GetBySqlStatement on the recipe data access object.
        /// The method will then fill this instance using the results of the SQL provided
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams"></param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_receta.GetBySqlStatement(sql, sqlParams);
            if (dt == null) return;

            Load(dt.Rows);
        }

        /// <summary>
        /// Will attempt to return all records for this type.
        /// Use with caution, this could return a lot of data!
        /// </summary>
        public void GetAll()
        {
            DataTable dt = Cocina_receta.GetAll();
            if (dt == null) return;
            Load(dt.Rows);
        }

        #region Constructors

        public Cocina_recetas(Cocina_receta.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Cocina_recetas()
        {
            this._concurrency = Cocina_receta.ConcurrencyOptions.Ignore;
        }

        #endregion
    }
}
