namespace DAO
{
    using System;
    using System.Collections.Generic;
    using DAOData;
    using Mono.Data.Sqlite;
    using System.Data;

    /// <summary>
    /// Manages an entire data table's worth of Cocina_receta_resultado_adecuacion objects.
    /// </summary>
	[Serializable]
	public class Cocina_receta_resultado_adecuacions : List<Cocina_receta_resultado_adecuacion>
	{
        /// <summary>
        /// The concurrency mode given to every loaded object.
        /// </summary>
		private readonly Cocina_receta_resultado_adecuacion.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Initialize a new object.
		/// </summary>
		/// <param name="concurrency"> A value that indicates whether or not concurrency checking
        /// needs to be performed on the objects in the list.  This is an "all or nothing" setting
        /// at the list level.  You need to be certain that concurrency checking is either on or off
        /// for the entire list of objects.</param> 
		public Cocina_receta_resultado_adecuacions(Cocina_receta_resultado_adecuacion.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Initialize a new object.  Concurrency checking will not be performed on the objects
        /// being returned.  Use this overload only if you are sure that you will not be
        /// changing and resubmitting any of the objects in the list.
		/// </summary>
		public Cocina_receta_resultado_adecuacions() : base()
		{
		   _concurrency = Cocina_receta_resultado_adecuacion.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Loads the list given a query returning all the fields and rows in the cocina_receta_resultado_adecuacion table.
		/// </summary>
        protected void Load(DataRowCollection dataRows)
        {
			Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cocina_receta_resultado_adecuacion(dr, _concurrency));
            }
        }

		/// <summary>
		/// Loads the list given a SQL string and(optionally) some parameter.
        /// The SQl passed in should return all the fields from the cocina_receta_resultado_adecuacion table otherwise
        /// unpredictable things will happen.
		/// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dataTable = Cocina_receta_resultado_adecuacion.GetBySqlStatement(sql, sqlParams);
            if (dataTable != null)
                Load(dataTable.Rows);
        }

		/// <summary>
		/// Return a collection of all Cocina_receta_resultado_adecuacion
		/// </summary>
        public void GetAll()
        {
            DataTable dataTable = Cocina_receta_resultado_adecuacion.GetAll();
            if (dataTable != null)
                Load(dataTable.Rows);
        }
    }
}
