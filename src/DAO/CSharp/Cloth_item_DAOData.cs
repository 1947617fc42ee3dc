using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
	/// <summary>
	///	DAOData generated object mapped to the table `Cloth_item`.
	/// The DAOData class is a serializable class that resembles the structure of the Cloth_item table.
	/// </summary>
	/// <remarks>
	///  Object Generated From Table `Cloth_item`
	///  /* ColumnGenerator
	///      DbTable                     : Cloth_item
	///      _ClassName                   : Cloth_item 
	///      _ClassNames                  : Cloth_items
	///      _PluralClassName             : Cloth_items
	///      Namespace                    : DAO
	///      SourceRelativeDir            : DAO
	///   */
	///	Date         : 3/11/2019 8:33:50 PM
	///	Description  : DAOData Object generated from table: `twd_db`.`Cloth_item`
	/// </remarks>
	[Serializable()]
	public class Cloth_item : DAOData.Cloth_item
	{
		/// <summary>
		/// Cloth_item Constructor.
		/// </summary>
		public Cloth_item()
			: base()
		{
		}
		
		/// <summary>
		///	Cloth_item Constructor.
		/// </summary>
		public Cloth_item(long id)
			: base(id)
		{
		}
		
		/// <summary>
		/// Cloth_item Constructor.
		/// Used when retreiving a single table record
		/// </summary>
		public Cloth_item(long id, List<Fields> fields)
			: base(id, fields)
		{
		}
		
		/// <summary>
		/// Cloth_item Constructor.
		/// Used to create DAO from a DataRow of a subset of data
		/// </summary>
		/// <param name="dr"></param>
		protected internal Cloth_item(DataRow dr)
			: base(dr)
		{
		}
		
		/// <summary>
		/// Cloth_item Constructor.
		/// </summary>
		public Cloth_item(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		/// <summary>
		/// Cloth_item Constructor.
		/// </summary>
		public Cloth_item(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}
		
		/// <summary>
		/// Cloth_item Constructor.
		/// Used when retreiving a single table record
		/// </summary>
		public Cloth_item(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}
		
		/// <summary>
		/// Cloth_item Constructor.
		/// Used to create DAO from a DataRow of a subset of data
		/// </summary>
		/// <param name="dr"></param>
		protected internal Cloth_item(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}
		
		public static string LgTableName {
			get { return LayerGenTableName; }
		}
		public static string LgTableNameDelimited {
			get { return LayerGenTableNameDelimited; }
		}
		
		/// <summary>
		/// Indicates whether the object maps an existing record
		/// </summary>
		protected internal bool IsUpdate() {
			return _isUpdate;
		}
		
		public static string LgPrimaryKeyName {
			get { return LayerGenPrimaryKey; }
		}

		public enum ConcurrencyOptions : int
		{
			Ignore = 0,
			Strict = 1,
		}

		public enum Fields : int
		{
			Id = 0,
			Price = 1,
			Level = 2,
			Reward_motivation = 3,
			Reward_social = 4,
			Reward_script = 5,
			Reward_interpret = 6,
			Reward_audio = 7,
			Reward_edition = 8,
			Reward_effects = 9,
			Type = 10,
			Model = 11,
			Variation = 12,
			Color = 13,
			Num_house = 14,
			Sex = 15,
			Title = 16,
			Is_in_character_creation = 17,
			Store_icon_path = 18,
			Dresscode = 19,
			Dresscode_color = 20,
			Buy_location = 21,
			Path_prefab = 22,
			Path_texture = 23,
			Color_hex = 24,
			Season = 25,
		}
	}
}
