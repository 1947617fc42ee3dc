/*
 * Wraps the DAOData.Agenda base class by forwarding every constructor to it and re-exposing its
 * table name, delimited table name and primary key name as static properties. It also declares the
 * concurrency modes and field list used by those constructors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO {
   [Serializable]
   public class Agenda : DAOData.Agenda {
      public Agenda() : base() { }
      public Agenda(long id) : base(id) { }
      /// <summary>
      /// Fields here resolves to the nested enum below, which hides any base-class type of the same
      /// name.
      /// </summary>
      public Agenda(long id, List<Fields> fields) : base(id, fields) { }
      protected internal Agenda(DataRow dr) : base(dr) { }

      public Agenda(ConcurrencyOptions concurrency) : base(concurrency) { }
      public Agenda(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
      public Agenda(long id, List<Agenda.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
      protected internal Agenda(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

      public static string LgTableName {
         get { return DAOData.Agenda.LayerGenTableName; }
      }

      public static string LgTableNameDelimited {
         get { return DAOData.Agenda.LayerGenTableNameDelimited; }
      }

      /// <summary>
      /// Exposes the base class's _isUpdate flag to this assembly and to derived types.
      /// </summary>
      protected internal bool IsUpdate() {
         return this._isUpdate;
      }

      public static string LgPrimaryKeyName {
         get { return DAOData.Agenda.LayerGenPrimaryKey; }
      }

      public enum ConcurrencyOptions {
         Ignore = 0,
         Strict = 1
      }

      public enum Fields {
         Id = 0,
         Id_savegame = 1,
         Day = 2,
         Literal = 3,
         Type = 4,
         Extra_data = 5,
         Appear_day = 6,
         Notificado = 7
      }
   }
}
