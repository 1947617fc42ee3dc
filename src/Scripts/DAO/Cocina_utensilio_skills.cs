/*
 * Loads Cocina_utensilio_skill rows from DAOData query DataTables into this list, replacing its
 * contents and giving each item the concurrency option set at construction.
 */
namespace DAO
{
/// <summary>
/// Cocina_utensilio_skills. Collection Class.
/// </summary>
	[System.Serializable]
	public class Cocina_utensilio_skills : System.Collections.Generic.List<Cocina_utensilio_skill>
	{
		/// <summary>
		/// Passed to every item built by Load; the parameterless constructor sets it to Ignore.
		/// </summary>
		private readonly Cocina_utensilio_skill.ConcurrencyOptions _concurrency;

		public Cocina_utensilio_skills(Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base()
		{
		    _concurrency = concurrency;
		}

		public Cocina_utensilio_skills() : base()
		{
		    _concurrency = Cocina_utensilio_skill.ConcurrencyOptions.Ignore;
		}

		protected void Load(System.Data.DataRowCollection dataRows)
		{
			// Clearing first makes each query replace earlier results instead of appending to
			// them.
			Clear();
			foreach (System.Data.DataRow row in dataRows)
			{
				Add(new Cocina_utensilio_skill(row, _concurrency));
			}
		}

/// <summary>
/// Retrieves records by a SQL statement.
/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			System.Data.DataTable table = DAOData.Cocina_utensilio_skill.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps its previous contents.
			if (table != null) 
				Load(table.Rows);
		}
/// <summary>
/// Retrieves all records.
/// </summary>
		public void GetAll() {
			System.Data.DataTable table = DAOData.Cocina_utensilio_skill.GetAll();
			if (table != null) 
				Load(table.Rows);
		}
	}
}
