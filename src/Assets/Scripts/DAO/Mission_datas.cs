using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	/// <summary>
	/// An implementation of the {@link DataAccessObjects._Base_.Mission_data} collection class, which contains 0 or more 
	///	instances of type {@link DAO.Mission_data}.
	/// </summary>
	[Serializable]
	public class Mission_datas : List<Mission_data>
	{
		#region Private Members

		private readonly Mission_data.ConcurrencyOptions _concurrency;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the the {@link DAO.Mission_data} class.
		/// </summary>
		/// <param name="concurrency">The concurrency option to use when updating objects into the database.</param>
		public Mission_datas(Mission_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Initializes a new instance of the {@link DAO.Mission_datas} class.
		/// </summary>
		public Mission_datas()
		{
			_concurrency = Mission_data.ConcurrencyOptions.Ignore;
		}

		#endregion

		#region Private/protected methods

		/// <summary>
		/// Loads this collection from a <see cref="DataRowCollection"/>.
		/// </summary>
		/// <param name="dataRows">The <see
		/// cref="DataRowCollection">DataRowCollection</see> that contains the
		/// records to load into this collection.</param>
		protected void Load(DataRowCollection dataRows)
		{
			Clear();
			foreach (DataRow dr in dataRows)
			{
				Add(new Mission_data(dr, _concurrency));
			}
		}

		#endregion

		#region Public functional methods

		/// <summary>
		/// Gets a collection of {@link DAO.Mission_data} objects based a user-supplied SQL statement.  
		/// </summary>
		/// <param name="sql">The SQL statement to execute.</param>
		/// <param name="sqlParams">Any parameters used in the SQL statement.</param>
		/// <returns>A <see cref="Mission_datas">collection of {@link DAO.Mission_data} objects</see>.</returns>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable result = Mission_data.GetBySqlStatement(sql, sqlParams);
			if (result != null)
				Load(result.Rows);
		}


		/// <summary>
		/// Gets a collection of all <see cref="Mission_data"/> objects.
		/// </summary>
		/// <returns>A <see cref="Mission_datas">collection of {@link DAO.Mission_data} objects</see>.</returns>
		public void GetAll()
		{
			DataTable result = Mission_data.GetAll();
			if (result != null)
				Load(result.Rows);
		}


		#endregion
	}
}
