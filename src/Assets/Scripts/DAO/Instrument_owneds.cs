/*
 * Holds Instrument_owned entities built from the DataTables that the base's static queries return.
 * The concurrency mode is fixed at construction and passed to each entity that Load creates.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Instrument_owneds : List<Instrument_owned>
    {
		private readonly Instrument_owned.ConcurrencyOptions _concurrency;
		public Instrument_owneds( Instrument_owned.ConcurrencyOptions concurrency )
		{
            _concurrency = concurrency;
        }
		public Instrument_owneds()
		{
            _concurrency = Instrument_owned.ConcurrencyOptions.Ignore;
        }
        
        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each query replace the list's contents rather than append to
            // them.
            Clear();
            foreach (DataRow dataRow in dataRows)
            {
                Add(new Instrument_owned(dataRow, _concurrency));
            }
        }
        
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dataTable = DAOData.Instrument_owned.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps whatever it held before.
            if (dataTable != null) { Load(dataTable.Rows); }
        }
        
        public void GetAll()
        {
            var dataTable = DAOData.Instrument_owned.GetAll();
            if (dataTable != null) { Load(dataTable.Rows); }
        }
    }
}
