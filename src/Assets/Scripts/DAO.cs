/*
 * Wraps the DAOData Channel_stats record and a list of such records, so callers work with DAO
 * types while table names, keys and data access pass through to the DAOData base class.
 * Channel_statss fills itself by asking the base class for a DataTable, either every row or the
 * result of a parameterized SQL statement. It then turns each row into a Channel_stats that
 * carries the list's concurrency option.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DAOData;

 
namespace DAO {
   [Serializable]  
   public class Channel_stats : DAOData.Channel_stats {
      public Channel_stats() {
      }
      public Channel_stats(long id) : base(id) {
      }
      public Channel_stats(Int64 id, List<Fields> fields) : base(id, fields) {
      }
      
      //optimistic concurrency constructors - usually not called directly
      protected internal Channel_stats(DataRow dr) : base(dr) {
      }
      public Channel_stats(ConcurrencyOptions concurrency) : base(concurrency) {
      }
      public Channel_stats(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
      public Channel_stats(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { 
      }
      protected internal Channel_stats(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { 
      }
         
      //helper methods pass through to the base class
      public static new string LgTableName {
         get {return DAOData.Channel_stats.LayerGenTableName;}
      }
      public static new string LgTableNameDelimited {
         get {return DAOData.Channel_stats.LayerGenTableNameDelimited;}
      }
         
      //UpdateMode helper - useful only if the application needs to determine if the current object
      //was instantiated programatically (i.e. .._isUpdate = true) or by a data read (.._isUpdate= false).
      protected internal bool IsUpdate() { 
         return base._isUpdate;
      }
      //primary key helpers
      public static new string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

      /// <summary>
      /// Hides the base class enum of the same name, and the concurrency constructors above take
      /// this type.
      /// </summary>
      public new enum ConcurrencyOptions {
         Ignore = 0,
         Strict = 1,
      }

      /// <summary>
      /// Numbered columns of a channel stats row, and the fields lists passed to the constructors
      /// hold these values.
      /// </summary>
      public new enum Fields {
         Id = 0,
         Id_channel = 1,
         Day = 2,
         Views = 3,
         Subs = 4,
         Likes = 5,
         Dislikes = 6,
         Status = 7,
         Money = 8,
      }
   }
}

namespace DAO {
   [Serializable]
   public class Channel_statss : List<Channel_stats> {
      /// <summary>
      /// Set once by a constructor, defaulting to Ignore, and handed to every row object that Load
      /// creates.
      /// </summary>
      private readonly Channel_stats.ConcurrencyOptions _concurrency;
      protected void Load(DataRowCollection dataRows) {
         // Clearing first makes each Get call replace the list's contents instead of appending to
         // them.
         this.Clear();
         foreach (DataRow dr in dataRows) {
            this.Add(new Channel_stats(dr, _concurrency));
         }
      }

      public Channel_statss(Channel_stats.ConcurrencyOptions concurrency) {
         _concurrency = concurrency;
      }
      public Channel_statss() {
         _concurrency = Channel_stats.ConcurrencyOptions.Ignore;
      }
      public void GetBySqlStatement(string sql, params object[] sqlParams)     {
         DataTable dt = DAOData.Channel_stats.GetBySqlStatement(sql, sqlParams);
         // A null table leaves the list as it was, so rows from an earlier load stay in place.
         if (dt != null) {
            Load(dt.Rows);
         }
      }
      public void GetAll() {
         DataTable dt = DAOData.Channel_stats.GetAll();
         if (dt != null) {
            Load(dt.Rows);
         }
      }
   }
}
