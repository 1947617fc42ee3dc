/*
 * Gives the data-access layer a song-to-radio-station record type that adds almost no behaviour of
 * its own over its base class. Each constructor passes its arguments unchanged to the matching
 * base constructor. Static properties re-expose the base's table name, delimited table name and
 * primary key name. The two nested enums type the concurrency choice and the field selection that
 * those constructors accept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DAOData;

namespace DAO
{
	/// <summary>
	/// This object represents the properties and methods of a Radio_station_song.
	/// </summary>
    [System.Serializable]
    public class Radio_station_song : DAOData.Radio_station_song {

        #region Constructors

        /// <summary>
        /// The plain overloads pass no concurrency value, so the base class settles it for them.
        /// </summary>
        public Radio_station_song() : base() { }
        public Radio_station_song(long id) : base(id) { }
        public Radio_station_song(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Radio_station_song(DataRow dr) : base(dr) { }
        
        #region With Concurrency Enum
        public Radio_station_song(ConcurrencyOptions concurrency)
            : base(concurrency) { }
        public Radio_station_song(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Radio_station_song(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Protected internal so that Radio_station_songs can build one item per query row, passing
        /// its own concurrency setting along.
        /// </summary>
        protected internal Radio_station_song(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
        
        #endregion

        #region Custom Properties and Methods
        /// <summary>
        /// Static, so callers can read the inherited names without creating an instance.
        /// </summary>
        public static String LgTableName { get { return LayerGenTableName; } }
        public static String LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Lets code in this assembly or in subclasses read the inherited _isUpdate flag without
        /// making it public.
        /// </summary>
        protected internal Boolean IsUpdate()
        {
            return this._isUpdate;
        }
        public static String LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion

        /// <summary>
        /// Radio_station_songs uses Ignore for any list built with its parameterless constructor.
        /// </summary>
        public enum ConcurrencyOptions {
            Ignore,
            Strict
        };
        /// <summary>
        /// Typed list of columns for the constructors that take a List of Fields together with an
        /// id.
        /// </summary>
        public enum Fields
        {
            Id,
            Id_radio,
            Id_song,
            Date_added
        }
    }
}
