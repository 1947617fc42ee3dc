/*
 * Holds a list of Event_data records built from DataTables returned by static queries on
 * DAOData.Event_data. Each query fills the list through Load. Load builds one record per row, each
 * with the concurrency option fixed when the list was constructed.
 */
namespace DAO
{
    [System.Serializable()]
    public class Event_datas : System.Collections.Generic.List<Event_data>
    {
        private readonly Event_data.ConcurrencyOptions _concurrency;


        public Event_datas(Event_data.ConcurrencyOptions concurrency)
            : base()
        {
            _concurrency = concurrency;
        }


        public Event_datas()
            : base()
        {
            _concurrency = Event_data.ConcurrencyOptions.Ignore;
        }


        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Load clears first, so each query replaces the contents instead of appending.
            Clear();
            foreach (System.Data.DataRow dr in dataRows)
            { Add(new Event_data(dr, _concurrency)); }
        }


        public void GetBySqlStatement(System.String sql, params System.Object[] sqlParams)
        {
            System.Data.DataTable dt = DAOData.Event_data.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the current contents untouched.
            if (dt != null) { Load(dt.Rows); }
        }


        public void GetAll()
        {
            System.Data.DataTable dt = DAOData.Event_data.GetAll();
            if (dt != null) { Load(dt.Rows); }
        }
    }
}
