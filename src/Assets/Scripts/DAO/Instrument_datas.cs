/*
 * Holds a list of instrument records filled from DataTables that the base class's static queries
 * return. Both query methods pass the table's rows to Load, which clears the list and wraps each
 * row using the concurrency setting fixed at construction.
 */
using System.Data;
using DAOData;

namespace DAO
{
    [System.Serializable()]
    public class Instrument_datas : System.Collections.Generic.List<Instrument_data>
    {
       
        private readonly Instrument_data.ConcurrencyOptions _concurrency;

        public Instrument_datas(Instrument_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Instrument_datas()
        {
            _concurrency = Instrument_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each query replace earlier results instead of appending to
            // them.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Instrument_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Instrument_data.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list as it was, keeping any earlier results.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Instrument_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
