/*
 * Wraps the shared data-layer song record, mostly by passing every constructor straight to the
 * base class. It adds static accessors for the table name and primary key, concurrency options and
 * a numbered field list that callers use to choose columns.
 */
using System;
using System.Collections.Generic;
using DAOData;

namespace DAO {
	[Serializable()]
    public class Music_song : DAOData.Music_song {

        public Music_song() : base() { }
        public Music_song(Int64 id) : base(id) { }
        public Music_song(Int64 id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Only code in this assembly or derived classes can build a song from a raw DataRow, as
        /// the list class does when it loads query results.
        /// </summary>
        protected internal Music_song(System.Data.DataRow dr) : base(dr) { }

        public Music_song(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Music_song(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Music_song(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Music_song(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        /// <summary>
        /// Returns the base class's stored table name, so callers can get it without going through
        /// the data layer.
        /// </summary>
        public static string LgTableName { get { return (Music_song.LayerGenTableName); } }
        public static string LgTableNameDelimited { get { return (Music_song.LayerGenTableNameDelimited); } }

        /// <summary>
        /// Exposes the protected _isUpdate flag to classes in the same assembly.
        /// </summary>
        protected internal bool IsUpdate() { return (_isUpdate); }

        public static string LgPrimaryKeyName { get { return (LayerGenPrimaryKey); } }

        /// <summary>
        /// Ignore is 0 and is the default the list class uses when it is built without options.
        /// </summary>
        public enum ConcurrencyOptions : int {
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// The numbers run from 0 to 18 with no gaps, so each field's integer value can stand for
        /// that field.
        /// </summary>
        public enum Fields : int {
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
            Retire_date = 17,
            Core_data = 18,
        }

    } // end of Music_song class

} // end of namespace DAO
