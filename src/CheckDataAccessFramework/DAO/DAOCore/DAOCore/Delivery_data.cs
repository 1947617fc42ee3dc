/*
 * Wraps DAOData.Delivery_data: every constructor passes its arguments unchanged to the matching
 * base constructor, and the static properties expose the base table name, delimited table name and
 * primary key name under public names.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
	public class Delivery_data : DAOData.Delivery_data
	{
        #region Constructors
        public Delivery_data() : base()
		{}
		
		public Delivery_data(long id) : base(id)
		{}
		
		public Delivery_data(long id, List<Fields> fields) : base (id, fields)
		{}
		
		/// <summary>
		/// The DataRow constructors are protected internal, so only this assembly and subclasses
		/// can build an object from a fetched row.
		/// </summary>
		protected internal Delivery_data(DataRow dr) : base (dr)
		{}

		public Delivery_data(ConcurrencyOptions concurrency) : base(concurrency) { }

		public Delivery_data(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{ }

		public Delivery_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{ }

		protected internal Delivery_data(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{ }
        #endregion

        #region Static Values
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
        #endregion

        #region Pre-stubed methods
		/// <summary>
		/// Returns the _isUpdate flag held by the base class.
		/// </summary>
		protected internal bool IsUpdate() 
		{
		    return _isUpdate;
		}
        #endregion
		
        #region Enums
        /// <summary>
        /// Each member has an explicit int value from 0 to 7, so casting a member to int gives that
        /// number.
        /// </summary>
        public enum Fields : int
        {
            Id=0, 
            Type=1, 
            Delivery_day=2, 
            Reference_id1=3, 
            Reference_id2=4, 
            Reference_id3=5, 
            Delivered=6, 
            Id_savegame=7
        }
        #endregion

        #region ConcurrencyOptions
        public enum ConcurrencyOptions
		{
			/// <summary>
			/// Ignore is the first member, so default(ConcurrencyOptions) is Ignore.
			/// </summary>
			Ignore,
			Strict
		}
		#endregion
	}
}
