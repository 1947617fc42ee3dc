/*
 * Wraps the generated friend-data record in a serializable entity whose constructors all forward
 * to the base, optionally with a concurrency option or a subset of fields.
 */
namespace DAO
{
	using System;
	using System.Collections.Generic;

	[System.Serializable]	
	public class Friend_data : DAOData.Friend_data
	{
		public Friend_data()
		{
		}

		public Friend_data( long id ) : base( id )
		{
		}

		public Friend_data( long id, List<Fields> fields ) : base( id, fields )
		{
		}

		protected internal Friend_data( System.Data.DataRow dr ) : base( dr ) 
		{
		}

		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}
		public Friend_data( ConcurrencyOptions concurrency ) : base ( concurrency )
		{
		}

		public Friend_data( long id, ConcurrencyOptions concurrency ) : base( id, concurrency )
		{
		}

		public Friend_data( long id, List<Fields> fields, ConcurrencyOptions concurrency ) : base( id, fields, concurrency )
		{
		}

		protected internal Friend_data( System.Data.DataRow dr, ConcurrencyOptions concurrency ) : base( dr, concurrency ) 
		{
		}

		/// <summary>
		/// Columns for the id-and-fields constructors. Values follow declaration order, so Id is 0
		/// and Orders_failed is 7.
		/// </summary>
		public enum Fields : int
		{
			Id,
			Id_savegame,
			Factor,
			Relation,
			Youtuber,
			Level,
			Affinity,
			Orders_failed
		}
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}
		
		/// <summary>
		/// Exposes the base's _isUpdate flag to subclasses and to code in the same assembly.
		/// </summary>
		protected internal bool IsUpdate() { return _isUpdate; }

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}

	}
}
