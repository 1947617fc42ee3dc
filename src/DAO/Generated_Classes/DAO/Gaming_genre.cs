using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    /// <summary>
	/// Defines the data layer for the Gaming_genre business class.
    /// This file IS safe for modification.
    /// </summary>
	/// <remarks>
	/// Make all changes and additions to this file. If it already exists, it will not be regenerated for you.
	/// </remarks>
    [Serializable]
    public class Gaming_genre : DAOData.Gaming_genre
    {
        #region Constructor
        /// <summary>
		/// Default constructor.
		/// </summary>
		public Gaming_genre() : base()
		{
		}

		/// <summary>
		/// Use this constructor to load the row with the given id.
		/// </summary>
		public Gaming_genre(Int64 id) : base(id){}

		/// <summary>
		/// Use this constructor to load only the given fields of the row with the given id.
		/// </summary>
		public Gaming_genre(Int64 id, List<Fields> fields) : base(id, fields){}

        /// <summary>
        /// Use this constructor when you need to search across the entire table and want to load multiple rows.
        /// Pass the current DataRow object in to set the values of the business object.
        /// </summary>
		protected internal Gaming_genre(DataRow dr) : base(dr){}

        /// <summary>
        /// Constructor for initializing and using the concurrency option.
        /// </summary>
		public Gaming_genre(ConcurrencyOptions concurrency) : base(concurrency){}

		/// <summary>
		/// Use this constructor to load the row with the given id and set the concurrency option.
		/// </summary>
		public Gaming_genre(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency){}

        /// <summary>
        /// Use this constructor to load only the given fields of the row with the given id and set the concurrency option.
        /// </summary>
		public Gaming_genre(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency){}

        /// <summary>
        /// Use this constructor when you need to load a DataRow and set the concurrency option.
        /// Pass the current DataRow object in to set the values of the business object.
        /// </summary>
		protected internal Gaming_genre(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency){}
        #endregion Constructor

        #region Public Properties
        /// <summary>
        /// This is the table name that exists in the database that is related to this object.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; } }

        /// <summary>
        /// This is the table name wrapped in [ ] (square brackets).
        /// </summary>
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        #endregion

        /// <summary>
        /// Call this method after you have edited this object to determine if the
        /// instance represented by this object already exists in the database or not.
        /// True if it is in the database, false otherwise. Useful to determine to
        /// do an update or an insert after you've edited this class. 
        /// </summary>
        /// <remarks>You don't have to use this method because Save() will call the correct
        /// update or insert on the Business Layer for you. Use this method when you are
        /// creating your own methods that override the business layer.
        /// </remarks>
        protected internal bool IsUpdate() 
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
			get{return LayerGenPrimaryKey;}
        }

        /// <summary>
        /// Concurrency options for saving.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// The fields of the table.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Name = 1,
            Target_serious_humor = 2,
            Target_know_entertain = 3,
            Target_age = 4,
            Target_sex = 5,
            Channel_type = 6
        }
    }
}
