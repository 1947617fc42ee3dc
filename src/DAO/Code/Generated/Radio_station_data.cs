using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Radio_station_data : DAOData.Radio_station_data
	{
	    public Radio_station_data() : base() {}
        public Radio_station_data(long id) : base(id) { }
        public Radio_station_data(long id, List<DAO.Radio_station_data.Fields> fields) : base(id, fields) { }
        protected internal Radio_station_data(DataRow dr) : base(dr) { }

        public Radio_station_data(DAO.Radio_station_data.ConcurrencyOptions concurrency) : base(concurrency)
        { }
        public Radio_station_data(long id, DAO.Radio_station_data.ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Radio_station_data(long id, List<DAO.Radio_station_data.Fields> fields, DAO.Radio_station_data.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Radio_station_data(DataRow dr, DAO.Radio_station_data.ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        /// <summary>
        /// Returns the name of the DB table represented by this layer gen class without the delimiters
        /// </summary>
        public static String LgTableName
        {
            get { return DAOData.Radio_station_data.LayerGenTableName; }
        }

        /// <summary>
        /// Returns the name of the DB table represented by this layer gen class with the appropriate delimiters
        /// </summary>
        public static String LgTableNameDelimited
        {
            get { return DAOData.Radio_station_data.LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Returns true if this class was loaded with values from DB or .Save() has already been called.
        /// If a PK-based class is in the update state, the .Save() method will always update the
        /// row in the database matching the PK value.
        /// </summary>
        protected internal bool IsUpdate() { return _isUpdate; }

        /// <summary>
        /// Returns the name of the primary key column without any delimiters
        /// </summary>
        public static String LgPrimaryKeyName
        {
            get { return DAOData.Radio_station_data.LayerGenPrimaryKey; }
        }

        ///<summary>
        ///Enum used for OC concurrency checking
        ///</summary>
        public enum ConcurrencyOptions
        {
            ///<summary>
            ///Do not do any OC checking
            ///</summary>
            Ignore,
            ///<summary>
            ///Do a strict OC checking
            ///</summary>
            Strict
        }

        ///<summary>
        ///Enum used for identifying fields which can also be thought of as columns.
        ///</summary>
        public enum Fields
        {
            Id,
            Name,
            Genres,
            Update_frequency,
            Launch_date,
            Image,
            Value,
            Limit_songs
        }

	}
}
