/*
 * Holds Course_state objects loaded from DAOData query results: each loader fetches a DataTable
 * and, when one comes back, rebuilds the list with one Course_state per row, all using the
 * concurrency option fixed at construction.
 */
namespace DAO
{
	/// <summary>
	/// This object is here for you to add functionality that will be applicable only on
	/// the client.
	/// </summary>
	[System.SerializableAttribute]
	public class Course_states : System.Collections.Generic.List<Course_state>
	{
        private readonly Course_state.ConcurrencyOptions _concurrency;
        public Course_states(Course_state.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Course_states() 
        {
            this._concurrency = Course_state.ConcurrencyOptions.Ignore;
        }

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Clearing first makes a repeated load replace the contents instead of appending.
            this.Clear();

            foreach (System.Data.DataRow row in dataRows)
            {
                this.Add(new Course_state(row, this._concurrency));
            }
        }

		public void GetBySqlStatement(string sql, params object[] sqlParams) 
		{
			System.Data.DataTable dataTable = DAOData.Course_state.GetBySqlStatement (sql, sqlParams);

			// A null table skips Load, so earlier contents stay.
			if (dataTable != null)
				Load(dataTable.Rows);			

		}

		
		public void GetAll() 
		{
			System.Data.DataTable dataTable = DAOData.Course_state.GetAll ();

			if (dataTable != null)
				Load(dataTable.Rows);			

		}
	}
}
