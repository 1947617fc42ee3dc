using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DAOData;
using Mono.Data.Sqlite;



// This is a Layergen Created File. DO NOT EDIT UNLESS NECESSARY.
namespace DAO
{
    #region Royalty_data DAO
    [Serializable]
    public class Royalty_data : DAOData.Royalty_data
    {
        #region Constructors
        public Royalty_data() { }
        public Royalty_data(Int64 id) : base(id) { }
        public Royalty_data(Int64 id, List<Royalty_data.Fields> fields) : base(id, fields) { }
        protected internal Royalty_data(DataRow dr) : base(dr) { }
        public Royalty_data(Royalty_data.ConcurrencyOptions concurrency) : base(concurrency) { }
        public Royalty_data(Int64 id, Royalty_data.ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Royalty_data(Int64 id, List<Royalty_data.Fields> fields, Royalty_data.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Royalty_data(DataRow dr, Royalty_data.ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
        #region Properties
        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        protected internal bool IsUpdate() { return this._isUpdate; }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion
        #region Enums
        public enum ConcurrencyOptions : int { Ignore = 0, Strict = 1 }
        public enum Fields : int { Id = 0, Id_icon = 1, Name = 2, Price = 3, Views = 4 }
        #endregion
    }
    #endregion
}
