using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


namespace DAO
{
   [Serializable]
   public class Cocina_receta_defaults : List<Cocina_receta_default>
   {
      readonly Cocina_receta_default.ConcurrencyOptions _concurrency;

      public Cocina_receta_defaults(Cocina_receta_default.ConcurrencyOptions concurrency)
      {
         _concurrency = concurrency;
      }

      public Cocina_receta_defaults()
      {
         _concurrency = Cocina_receta_default.ConcurrencyOptions.Ignore;
      }
      protected void Load(DataRowCollection dataRows)
      {
         Clear();
         foreach (DataRow dr in dataRows)
         {
            Add(new Cocina_receta_default(dr, _concurrency));
         }
      }
      #region Public Methods
		/// <summary>
      /// Gets a collection of class objects by passing your own SQL statement
      /// </summary>
      /// <param name="sql">SQL statement.</param>
      /// <param name="sqlParams">Parameters must prefixed with @ sign. e.g. @param1.</param>
      public void GetBySqlStatement(string sql, params Object[] sqlParams)
      {
			DataTable dt = DAOData.Cocina_receta_default.GetBySqlStatement(sql, sqlParams);
			if(dt != null)
			{
			   Load(dt.Rows);
			}
      }

      /// <summary>
      /// Gets a collection of all class objects
      /// </summary>
      public void GetAll()
      {
			DataTable dt = DAOData.Cocina_receta_default.GetAll();
			if(dt != null)
			{
			   Load(dt.Rows);
			}
      }
        #endregion

   }
}
