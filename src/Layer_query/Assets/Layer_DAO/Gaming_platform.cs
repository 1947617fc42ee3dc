/*
 * Wraps the base row class DAOData.Gaming_platform for the 'Gaming_platform' table. Every
 * constructor passes its arguments straight to a base constructor, and the static properties
 * re-expose the base's table name, delimited table name and primary-key name. The nested enums
 * name the concurrency modes and the table's columns that callers pass into those constructors.
 */
namespace DAO
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;

	/// <summary>
	/// Object representation of the 'Gaming_platform' table.
	/// </summary>
    [Serializable]
	public class Gaming_platform : DAOData.Gaming_platform
	{
		public Gaming_platform() : base() {}
        public Gaming_platform(long id) : base(id) {}
        public Gaming_platform(long id, List<Fields> fields) : base(id, fields) {}
		protected internal Gaming_platform(DataRow dr) : base(dr) {}
		public Gaming_platform(ConcurrencyOptions concurrency) : base(concurrency) {}
        public Gaming_platform(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Gaming_platform(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        /// <summary>
        /// Gaming_platforms.Load calls this for each fetched row, passing the collection's
        /// concurrency option.
        /// </summary>
        protected internal Gaming_platform(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        /// <summary>
        /// Reads the base class's _isUpdate flag and is visible only within this assembly and to
        /// subclasses.
        /// </summary>
        protected internal bool IsUpdate()
		{
			return(this._isUpdate);
		}

		public static string LgPrimaryKeyName { get { return(LayerGenPrimaryKey); } }

        public enum ConcurrencyOptions : int
        {
            Ignore = 0,
            Strict = 1,
        }

        public enum Fields : int
        {
            Id = 0,
            Anounce_date = 1,
            Launch_date = 2,
            Anounce_retire_date = 3,
            Retire_date = 4,
            Traction = 5,
            Price = 6,
            Name = 7,
            Image = 8,
            Is_mobile = 9,
            Digital_games = 10,
            Physical_games = 11,
            Platform_type = 12,
            Id_company = 13,
        }
	}
}
