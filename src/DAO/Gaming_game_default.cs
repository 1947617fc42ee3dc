namespace DAO
{

    [global::System.SerializableAttribute()]
    public class Gaming_game_default : DAOData.Gaming_game_default
    {
    
      /// <summary>
      /// Picked per entity or per collection; the collection's parameterless constructor uses
      /// Ignore.
      /// </summary>
      public enum ConcurrencyOptions
        {
          Ignore,
          Strict
        }

      /// <summary>
      /// Names the columns a caller can list in the constructors that take an id and fields, which
      /// pass that list on to the base class.
      /// </summary>
      public enum Fields
        {
          Id,
          Name,
          Id_genre,
          Id_platform,
          Anounce_date,
          Launch_date,
          Retire_date,
          Hype,
          Rating,
          Trending_start,
          Trending_grow,
          Trending_decrease,
          Trending_date_change,
          Price,
          Id_company
        }
    
      #region Constructors

        public Gaming_game_default() : base() { }

        public Gaming_game_default(long id) : base(id){}
    
        public Gaming_game_default(long id, global::System.Collections.Generic.List<Fields> fields) : base(id, fields){}

        /// <summary>
        /// Builds an entity from a row that has already been fetched; the collection's Load uses
        /// the overload that also takes a concurrency option, once for each row.
        /// </summary>
        protected internal Gaming_game_default(global::System.Data.DataRow dr) : base(dr) { }
    
        public Gaming_game_default(ConcurrencyOptions concurrency) : base(concurrency) { }

        public Gaming_game_default(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
    
        public Gaming_game_default(long id, global::System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

        protected internal Gaming_game_default(global::System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
                /// <summary>
                /// Static wrappers that give the base class's table and key names public names.
                /// </summary>
                public static string LgTableName
        {
          get { return LayerGenTableName; }
        }

        public static string LgTableNameDelimited
        {
          get { return LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Exposes the inherited _isUpdate flag to subclasses and to code in the same assembly.
        /// </summary>
        protected internal bool IsUpdate()
        {
          return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
          get { return LayerGenPrimaryKey; }
        }
    }
}

namespace DAO
{

    [global::System.SerializableAttribute()]
    public class Gaming_game_defaults: global::System.Collections.Generic.List<Gaming_game_default>
    {
    
        /// <summary>
        /// Set once at construction and passed to every entity that Load creates, so all items in
        /// one collection share the same option.
        /// </summary>
        private readonly Gaming_game_default.ConcurrencyOptions _concurrency;
    
        public Gaming_game_defaults(Gaming_game_default.ConcurrencyOptions concurrency) : base()
        {
          _concurrency = concurrency;
        }

        public Gaming_game_defaults() : base()
        {
          _concurrency = Gaming_game_default.ConcurrencyOptions.Ignore;
        }
        /// <summary>
        /// Clears first, so each load replaces the list instead of adding to it; entities are added
        /// in row order.
        /// </summary>
        protected void Load(global::System.Data.DataRowCollection dataRows)
        {
            Clear();
            foreach (global::System.Data.DataRow dr in dataRows)
                Add(new Gaming_game_default(dr, _concurrency));
        }
    
        /// <summary>
        /// The SQL and parameters go to the base query unchanged. If the query returns null, the
        /// list is not cleared and keeps what it held before.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            global::System.Data.DataTable dr = DAOData.Gaming_game_default.GetBySqlStatement(sql, sqlParams);
            if (dr != null)
            {
                Load(dr.Rows);
            }
        }
    
        /// <summary>
        /// Follows the same pattern as GetBySqlStatement: a null table leaves the current items in
        /// place.
        /// </summary>
        public void GetAll()
        {
            global::System.Data.DataTable dr = DAOData.Gaming_game_default.GetAll();
            if (dr != null)
            {
                Load(dr.Rows);
            }
        }
    }
}
