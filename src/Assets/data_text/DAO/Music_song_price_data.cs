/*
 * Wraps a base data-access type for a song price table. It passes each constructor on to the base,
 * adds a concurrency option, and exposes the table name, primary key name and field list. A
 * companion list type fills itself from DataTables returned by the base type's static queries. It
 * builds one entry per row, all using the concurrency setting the list stores.
 */
using System;

namespace DAO
{
    [Serializable]
    public class Music_song_price_data : DAOData.Music_song_price_data
    {
        #region Constructors
        public Music_song_price_data() { }

        public Music_song_price_data(long id) : base(id)
        {
        }

        public Music_song_price_data(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields)
        {
        }

        protected internal Music_song_price_data(System.Data.DataRow dr) : base(dr)
        {
        }

        /// <summary>
        /// Each constructor below casts this value to the base type's ConcurrencyOptions, which
        /// maps by underlying value: Ignore is 0 and Strict is 1.
        /// </summary>
        public enum ConcurrencyOptions { Ignore, Strict }

        public Music_song_price_data(ConcurrencyOptions concurrency)
            : base((ConcurrencyOptions)concurrency)
        {
            
        }

        public Music_song_price_data(long id, ConcurrencyOptions concurrency)
            : base(id, (ConcurrencyOptions)concurrency)
        {

        }

        public Music_song_price_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, (ConcurrencyOptions)concurrency)
        {

        }

        protected internal Music_song_price_data(System.Data.DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, (ConcurrencyOptions)concurrency)
        {
        }
        #endregion

        #region Public properties
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }

        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

        public enum Fields
        {
            Id,
            Song_stars,
            Id_royalty,
            Min_price,
            Max_price
        }

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName => LayerGenPrimaryKey;

        #endregion
    }

    [Serializable]
    public class Music_song_price_datas : System.Collections.Generic.List<Music_song_price_data>
    {
        #region Constructors
        /// <summary>
        /// Set once at construction and handed to every entry that Load builds, so all rows in one
        /// list share the same concurrency mode.
        /// </summary>
        readonly Music_song_price_data.ConcurrencyOptions _concurrency;

        public Music_song_price_datas(Music_song_price_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Music_song_price_datas()
        {
            _concurrency = Music_song_price_data.ConcurrencyOptions.Ignore;
        }
        #endregion
        #region Public methods
        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Clearing first means a second query replaces the earlier results instead of
            // appending to them.
            Clear();

            foreach (System.Data.DataRow dr in dataRows)
            {
                // The protected internal DataRow constructor is reachable here because both types
                // sit in the same assembly.
                Add(new Music_song_price_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            System.Data.DataTable dataTable = DAOData.Music_song_price_data.GetBySqlStatement(sql, sqlParams);
            // When the base query returns null, Load is skipped and the list keeps whatever it
            // already held.
            if (dataTable != null)
                Load(dataTable.Rows);
        }

        public void GetAll()
        {
            System.Data.DataTable dataTable = DAOData.Music_song_price_data.GetAll();
            if (dataTable != null)
                Load(dataTable.Rows);
        }

        #endregion
    }
}
