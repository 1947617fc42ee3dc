using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DAOData;
using Mono.Data.Sqlite;



// This is a Layergen Created File. DO NOT EDIT UNLESS NECESSARY.
namespace DAO
{
    #region Radio_station_subscribed DAO
    [Serializable]
    public class Radio_station_subscribed : DAOData.Radio_station_subscribed
    {
        #region Constructors
        public Radio_station_subscribed() { }
        public Radio_station_subscribed(Int64 id) : base(id) { }
        public Radio_station_subscribed(Int64 id, List<Radio_station_subscribed.Fields> fields) : base(id, fields) { }
        protected internal Radio_station_subscribed(DataRow dr) : base(dr) { }
        public Radio_station_subscribed(Radio_station_subscribed.ConcurrencyOptions concurrency) : base(concurrency) { }
        public Radio_station_subscribed(Int64 id, Radio_station_subscribed.ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Radio_station_subscribed(Int64 id, List<Radio_station_subscribed.Fields> fields, Radio_station_subscribed.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Radio_station_subscribed(DataRow dr, Radio_station_subscribed.ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
        #region Properties
        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        protected internal bool IsUpdate() { return this._isUpdate; }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion
        #region Enums
        public enum ConcurrencyOptions : int { Ignore = 0, Strict = 1 }
        public enum Fields : int { Id = 0, Id_radio = 1 }
        #endregion
    }
    #endregion
}
