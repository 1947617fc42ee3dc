using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using System.Data;


namespace DAO {
    /// <summary>
    /// use this object in your User Interface layer to perform INSERT SELECT UPDATE or DELETE database operations
    /// </summary>
    [Serializable()]
    public class Music_song_default : DAOData.Music_song_default
    {
        #region constructors

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        public Music_song_default()
            : base()
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        public Music_song_default(long id)
            : base(id)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table allows you to limit the amount of fields loaded
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="fields">limit the fields loaded with a list of Fields</param>
        public Music_song_default(long id, List<Fields> fields)
            : base(id, fields)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="dr">the datarow to use to fill this class</param>
        protected internal Music_song_default(DataRow dr)
            : base(dr)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_default(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_default(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table allows you to limit the amount of fields loaded
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="fields">limit the fields loaded with a list of Fields</param>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_default(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_default table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="dr">the datarow to use to fill this class</param>
        /// <param name="concurrency">concurrency options</param>
        protected internal Music_song_default(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
            // Constructor
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the name of the database table this class maps to
        /// </summary>
        /// <value>Name of the database table</value>
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// Gets the name correctly delimited for a db object name this class maps to
        /// </summary>
        /// <value>Name of the database table</value>
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        /// <summary>
        /// Gets the name of the primary key column this class maps to
        /// </summary>
        /// <value>Name of the primary key</value>
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
        #endregion

        #region enums

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Name = 1,
            Id_genre = 2,
            Id_company_discografica = 3,
            Id_company_artist = 4,
            Rating = 5,
            Duration = 6,
            Price = 7,
            Royalties_level = 8,
            Composed = 9,
            Trending_start = 10,
            Trending_grow = 11,
            Trending_decrease = 12,
            Trending_date_change = 13,
            Trending_current = 14,
            Hype = 15,
            Launch_date = 16,
            Core_data = 17
        }

        #endregion

    }

    /// <summary>
    /// Collection of type Music_song_default
    /// </summary>
    [Serializable()]
    public class Music_song_defaults : List<Music_song_default>
    {
        private readonly Music_song_default.ConcurrencyOptions _concurrency = Music_song_default.ConcurrencyOptions.Ignore;

        /// <summary>
        /// Creates a collection of type Music_song_default
        /// Parameter(s) = 
        /// <param name="concurrency">concurrency options</param>
        /// </summary>
        public Music_song_defaults(Music_song_default.ConcurrencyOptions concurrency)
            : base()
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// Creates a collection of type Music_song_default
        /// Parameter(s) = 
        /// </summary>
        public Music_song_defaults()
            : base()
        {
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Music_song_default(dr, _concurrency));
            }
        }

        /// <summary>
        /// Loads a collection of type Music_song_default
        /// </summary>
        /// <param name="sqlParams">
        /// sql parameters that match fields in your sql statement. use {0} {1} etc as field names - those will be replaced as long as they are not surrounded by single quotes
        /// if they are surrounded by single quotes they are used as variables and when doing the actual query will be replaced.  You also must pass the same amount of parameters in order.
        /// ex:
        /// 
        /// string sql = "select * from Music_song_default where {0}={1} and {2}='{3}' and {4}='{5}'";
        /// string category = "name";
        /// string occurredDate = "2011-07-25";
        /// string astr = "test1";
        /// 
        /// List<Music_song_default> d = new List<Music_song_default>();
        /// d.GetBySqlStatement(sql, Music_song_default.Fields.category.ToString(), category, Music_song_default.Fields.occurredDate.ToString(), occurredDate, Music_song_default.Fields.astr.ToString(), astr)}
        /// 
        /// <param name="sqlParams"></param>
        /// </param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Music_song_default.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = Music_song_default.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

    }

}
