/*
 * Serializable list of Friend_data rows that fills itself from DataTables returned by
 * DAOData.Friend_data, either for every row or for a caller's SQL statement. Both fetch methods
 * pass the rows to Load.
 */
namespace DAO {
    using System.Collections.Generic;
    using System.Data;

    [System.Serializable]
    public class Friend_datas : List<Friend_data> {

        /// <summary>
        /// Set once by a constructor and passed to every Friend_data that Load builds.
        /// </summary>
        private readonly Friend_data.ConcurrencyOptions _concurrency;

        public Friend_datas(Friend_data.ConcurrencyOptions concurrency) {
            this._concurrency = concurrency;
        }

        public Friend_datas() {
            this._concurrency = Friend_data.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clearing first means a reload replaces the contents instead of appending to them.
        /// </summary>
        protected void Load(DataRowCollection dataRows) {
            this.Clear();

            foreach(DataRow dataRow in dataRows) {
                this.Add(new Friend_data(dataRow, this._concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            DataTable dataTable = DAOData.Friend_data.GetBySqlStatement(sql, sqlParams);

            // If the table is null, Load is skipped and the list keeps its previous contents.
            if ((dataTable != null)) {
                Load(dataTable.Rows);
            }
        }

        /// <summary>
        /// Selects all the attributes from the table "Friend_data".
        /// </summary>
        public void GetAll() {
            DataTable dataTable = DAOData.Friend_data.GetAll();

            if ((dataTable != null)) {
                Load(dataTable.Rows);
            }
        }
    }
}
