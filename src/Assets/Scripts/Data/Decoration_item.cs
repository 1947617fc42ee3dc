#pragma warning disable 1591

namespace DAO
{
	[System.Serializable]
	public class Decoration_item : DAOData.Decoration_item
	{
		#region Constructors

		public Decoration_item() : base() {}
		public Decoration_item(long id) : base(id) {}
		public Decoration_item(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields) {}
		/// <summary>
		/// The row-based constructor is protected internal so that Decoration_items.Load can build
		/// one item per DataRow.
		/// </summary>
		protected internal Decoration_item(System.Data.DataRow dr) : base(dr) {}

		/// <summary>
		/// Each constructor form has a twin that takes ConcurrencyOptions and passes the option
		/// unchanged to the base.
		/// </summary>
		public Decoration_item(ConcurrencyOptions concurrency) : base(concurrency) {}
		public Decoration_item(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
		public Decoration_item(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
		protected internal Decoration_item(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
		#endregion

		public static string LgTableName
		{ get {return LayerGenTableName;} }
		public static string LgTableNameDelimited
		{ get {return LayerGenTableNameDelimited;} }
		/// <summary>
		/// Exposes the base class's _isUpdate flag to code in the same assembly.
		/// </summary>
		protected internal bool IsUpdate() => this._isUpdate;
		public static string LgPrimaryKeyName
		{ get {return LayerGenPrimaryKey;} }

		/// <summary>
		/// Ignore is numbered 0, so it is the enum's default value, and Decoration_items also uses
		/// it when built without an option.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Price = 1,
			Level = 2,
			Reward_motivation = 3,
			Reward_social = 4,
			Num_house = 5,
			Image_path = 6,
			Buy_location = 7,
			Prefab = 8,
			Season = 9
		}
	}
}
