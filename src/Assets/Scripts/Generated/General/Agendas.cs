/*
 * Holds Agenda records built from the DataTables returned by DAOData.Agenda queries, giving each
 * record the concurrency mode fixed when the list is created.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
   [Serializable]
   public class Agendas : List<Agenda> {
      private readonly Agenda.ConcurrencyOptions _concurrency;

      public Agendas(Agenda.ConcurrencyOptions concurrency) {
         this._concurrency = concurrency;
      }

      public Agendas() {
         this._concurrency = Agenda.ConcurrencyOptions.Ignore;
      }

      /// <summary>
      /// Clearing first means each load replaces the list rather than appending to it.
      /// </summary>
      protected void Load(DataRowCollection dataRows) {
         Clear();

         foreach (DataRow row in dataRows) {
            Add(new Agenda(row, this._concurrency));
         }
      }

      public void GetBySqlStatement(string sql, params object[] sqlParams) {
         DataTable dt = DAOData.Agenda.GetBySqlStatement(sql, sqlParams);

         // When no table comes back, the list keeps its previous contents.
         if (dt != null) {
            Load(dt.Rows);
         }
      }

      public void GetAll() {
         DataTable dt = DAOData.Agenda.GetAll();

         if (dt != null) {
            Load(dt.Rows);
         }
      }
   }
}
