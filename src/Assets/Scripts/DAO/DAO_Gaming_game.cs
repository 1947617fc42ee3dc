using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAO
{
	[Serializable()]
	public class Gaming_game : DAOData.Gaming_game
	{		
		#region "Constructors"

		public Gaming_game() : base()
		{
		}

		/// <summary>
        /// Gets a single record by primary key.
		/// </summary>
		/// <param name="id">ColumnType.Int64</param>
		public Gaming_game(Int64 id)
			: base(id)
		{
		} //End Sub

		/// <summary>
        /// Gets a single record by primary key, populating only the specified fields.
		/// </summary>
		/// <param name="id">ColumnType.Int64</param>
		/// <param name="fields">Fields to populate in the record.</param>
		public Gaming_game(Int64 id, List<Fields> fields)
			: base(id, fields)
		{
		} //End Sub

        /// <summary>
        /// Constructor that initializes an object from a data row by calling the base class constructor.
        /// </summary>
        /// <param name="dr"></param>
		protected internal Gaming_game(DataRow dr)
			: base(dr)
		{
		} //End Sub

		public Gaming_game(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		} 
	
		public Gaming_game(Int64 id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Gaming_game(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		} 

        protected internal Gaming_game(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		} 
		
		#endregion

        #region "Properties"

        /// <summary>
        /// The general corresponding DB table for this DAO.
        /// </summary>
        public static new string LgTableName
        {
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// The general corresponding DB table name for this DAO, delimited.
        /// </summary>
        public static new string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        /// <summary>
        /// Returns the corresponding DB primary key column name for this DAO.
        /// </summary>
        public static new string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        #endregion

        #region "Enums"

        public enum ConcurrencyOptions : int
        {
            Ignore = 0,
            Strict = 1,
        }

        public enum Fields : int
        {
            Id = 0,
            Name = 1,
            Id_genre = 2,
            Id_platform = 3,
            Edition = 4,
            State = 5,
            Anounce_date = 6,
            Launch_date = 7,
            Retire_date = 8,
            Hype = 9,
            Rating = 10,
            Trending_start = 11,
            Trending_grow = 12,
            Trending_decrease = 13,
            Trending_date_change = 14,
            Trending_current = 15,
            Sales = 16,
            Price = 17,
            Id_savegame = 18,
            Num_types_video_done = 19,
            Id_default = 20,
            Id_company = 21,
        }

        #endregion
	}
}
