/*
 * Wraps the base Technology_item record class in the DAO namespace. Each constructor passes its
 * arguments unchanged to the matching base constructor. The static Lg properties republish the
 * base table name, delimited table name and primary key name under public names. The nested enums
 * name the record's fields and two concurrency modes.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;

using DAOData;
using DAO;

 
namespace DAO
{
	/// <summary>
	/// Technology_item data access class.
	/// 
	/// Remember to include a default constructor for serialization purposes!
	/// </summary>
	[Serializable()]
	public class Technology_item : DAOData.Technology_item
	{
		#region Constructors

		public Technology_item() : base()
		{
		}

		public Technology_item(long id) : base(id)
		{
		}

		public Technology_item(long id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// The DataRow constructors are protected internal, so only code in this assembly or a
		/// subclass can build an item from a row.
		/// </summary>
		protected internal Technology_item(DataRow dr) : base(dr)
		{
		}


		public Technology_item(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Technology_item(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Technology_item(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		protected internal Technology_item(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		#endregion

		#region LayerGen Properties

		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}


		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}
		
		/// <summary>
		/// Returns the inherited _isUpdate flag as is.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		

		#endregion

		#region Enums

		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}

		/// <summary>
		/// Enum values count up from Id as 0 to Channel_type as 16, so inserting a member shifts
		/// every later value.
		/// </summary>
		public enum Fields
		{
			Id,
			Price,
			Level,
			Reward_script,
			Reward_interpret,
			Reward_audio,
			Reward_edition,
			Reward_effects,
			Reward_rendering,
			Model,
			Num_house,
			Model_level,
			Image_path,
			Life_time,
			Special_feature_1,
			Special_feature_2,
			Channel_type
		}

		#endregion
	}
}
