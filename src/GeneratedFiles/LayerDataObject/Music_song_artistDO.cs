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
    public class Music_song_artist : DAOData.Music_song_artist
    {
        #region constructors

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        public Music_song_artist()
            : base()
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        public Music_song_artist(long id)
            : base(id)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table allows you to limit the amount of fields loaded
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="fields">limit the fields loaded with a list of Fields</param>
        public Music_song_artist(long id, List<Fields> fields)
            : base(id, fields)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="dr">the datarow to use to fill this class</param>
        protected internal Music_song_artist(DataRow dr)
            : base(dr)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_artist(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_artist(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table allows you to limit the amount of fields loaded
        /// Parameter(s) = 
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="fields">limit the fields loaded with a list of Fields</param>
        /// <param name="concurrency">concurrency options</param>
        public Music_song_artist(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
            // Constructor
        }

        /// <summary>
        /// maps to Music_song_artist table
        /// Parameter(s) = 
        /// </summary>
        /// <param name="dr">the datarow to use to fill this class</param>
        /// <param name="concurrency">concurrency options</param>
        protected internal Music_song_artist(DataRow dr, ConcurrencyOptions concurrency)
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
            Name = 1
        }

        #endregion

    }

    /// <summary>
    /// Collection of type Music_song_artist
    /// </summary>
    [Serializable()]
    public class Music_song_artists : List<Music_song_artist>
    {
        private readonly Music_song_artist.ConcurrencyOptions _concurrency = Music_song_artist.ConcurrencyOptions.Ignore;

        /// <summary>
        /// Creates a collection of type Music_song_artist
        /// Parameter(s) = 
        /// <param name="concurrency">concurrency options</param>
        /// </summary>
        public Music_song_artists(Music_song_artist.ConcurrencyOptions concurrency)
            : base()
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// Creates a collection of type Music_song_artist
        /// Parameter(s) = 
        /// </summary>
        public Music_song_artists()
            : base()
        {
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Music_song_artist(dr, _concurrency));
            }
        }

        /// <summary>
        /// Loads a collection of type Music_song_artist
        /// </summary>
        /// <param name="sqlParams">
        /// sql parameters that match fields in your sql statement. use {0} {1} etc as field names - those will be replaced as long as they are not surrounded by single quotes
        /// if they are surrounded by single quotes they are used as variables and when doing the actual query will be replaced.  You also must pass the same amount of parameters in order.
        /// ex:
        /// 
        /// string sql = "select * from Music_song_artist where {0}={1} and {2}='{3}' and {4}='{5}'";
        /// string category = "name";
        /// string occurredDate = "2011-07-25";
        /// string astr = "test1";
        /// 
        /// List<Music_song_artist> d = new List<Music_song_artist>();
        /// d.GetBySqlStatement(sql, Music_song_artist.Fields.category.ToString(), category, Music_song_artist.Fields.occurredDate.ToString(), occurredDate, Music_song_artist.Fields.astr.ToString(), astr)}
        /// 
        /// <param name="sqlParams"></param>
        /// </param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Music_song_artist.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = Music_song_artist.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

    }

}
