using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	/// <summary>
	/// This class is a strongly typed collection of <see cref="Cocina_receta_especial"/> instances.
	/// </summary>
	[System.Serializable]
    public class Cocina_receta_especials : List<Cocina_receta_especial>
    {
		private readonly Cocina_receta_especial.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Constructor, will pass concurrency option to any <see cref="Cocina_receta_especial"/> loaded by the class instance.
		/// </summary>
		public Cocina_receta_especials(Cocina_receta_especial.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}

		/// <summary>
		/// Default Constructor, will use ConcurrencyOptions.Ignore for all loads
		/// </summary>
		public Cocina_receta_especials()
		{
			this._concurrency = Cocina_receta_especial.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			Clear();

			foreach (DataRow row in dataRows)
			{
				Add(new Cocina_receta_especial(row, this._concurrency));
			}
		}

		/// <summary>
		/// Loads the rows returned by the given SQL statement and its parameters from table Cocina_receta_especial.
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_receta_especial.GetBySqlStatement(sql, sqlParams);

			if(dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_receta_especial.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
