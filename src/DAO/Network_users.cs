/*
 * Holds Network_user objects built from DataTables returned by DAOData.Network_user queries, each
 * created with the concurrency option fixed when the list is constructed.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable()]
    public class Network_users : List<Network_user>
    {
        readonly DAO.Network_user.ConcurrencyOptions _concurrency;

        public Network_users(DAO.Network_user.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Network_users()
        {
            this._concurrency = DAO.Network_user.ConcurrencyOptions.Ignore;
        }

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Clearing first makes every load replace the earlier results instead of appending to
            // them.
            this.Clear();
            foreach (DataRow dataRow in dataRows)
            {
                this.Add(new DAO.Network_user(dataRow, this._concurrency));
            }
        }

        public void GetBySqlStatement(String sql, params object[] sqlParams)
        {
            DataTable dataTable = DAOData.Network_user.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so earlier contents stay; an empty table still clears the
            // list.
            if (dataTable != null)
            {
                this.Load(dataTable.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dataTable = DAOData.Network_user.GetAll();
            if (dataTable != null)
            {
                this.Load(dataTable.Rows);
            }
        }
    }
}
