namespace DAO
{
	using System;
	using System.Collections.Generic;

	using System.Data;

	/// <summary>
	/// This is a helper class for working with multiple instances of Company.
	/// </summary>
	[Serializable]
	public class Companys : List<Company> {

		private readonly Company.ConcurrencyOptions _concurrency;

		public Companys(Company.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
		}

		public Companys() {
			_concurrency = Company.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Initialize the class with DataRows.
		/// </summary>
		protected void Load(DataRowCollection dataRows) {
			Clear();
			foreach (DataRow dr in dataRows) Add(new Company(dr,_concurrency));
		}

		/// <summary>
		/// Initialize the class by providing a Sql Statement.
		///
		/// You should return fields in this order:
		/// Id, Id_company, Affinity, Id_youtuber,Present_collected, Id_npc, Unlocked
		/// </summary>
		/// <param name="sql">A parameterized SQL statement</param>
		/// <param name="sqlParams">Paramaters for filling the SQL statement</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = DAOData.Company.GetBySqlStatement(sql, sqlParams);
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll() {
			DataTable dt = DAOData.Company.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
