/*
 * Holds Technology_item objects built from DataTable rows returned by DAOData.Technology_item
 * queries, passing each item the concurrency option fixed at construction.
 */
namespace DAO {
    using System;
    using System.Collections.Generic;
    using System.Data;

    [Serializable]
    public class Technology_items : List<Technology_item> {
        private readonly Technology_item.ConcurrencyOptions _concurrency;

        public Technology_items(Technology_item.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
        }

        public Technology_items() {
            // Without an explicit option, items use Ignore.
            _concurrency = Technology_item.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows) {
            // Clearing first makes each fetch replace the list rather than append to it.
            Clear();
            foreach (DataRow dataRow in dataRows) {
                Add(new Technology_item(dataRow, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            DataTable dataTable = DAOData.Technology_item.GetBySqlStatement(sql, sqlParams);
            // A null table keeps the current contents, while an empty table empties the list.
            if (dataTable != null) {
                Load(dataTable.Rows);
            }
        }

        public void GetAll() {
            DataTable dataTable = DAOData.Technology_item.GetAll();
            if (dataTable != null) {
                Load(dataTable.Rows);
            }
        }
    }
}
