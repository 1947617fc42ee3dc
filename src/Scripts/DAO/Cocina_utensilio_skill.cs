namespace DAO
{
/// <summary>
/// Cocina_utensilio_skill.
/// Inherits from DAOData.Cocina_utensilio_skill.
/// </summary>
	[System.Serializable]
	public class Cocina_utensilio_skill : DAOData.Cocina_utensilio_skill
	{
		public Cocina_utensilio_skill() : base() { }
		public Cocina_utensilio_skill(long id) : base(id) { }
		public Cocina_utensilio_skill(long id, System.Collections.Generic.List<Cocina_utensilio_skill.Fields> fields) : base(id, fields) { }
		protected internal Cocina_utensilio_skill(System.Data.DataRow dr) : base(dr) { }

		public Cocina_utensilio_skill(Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base(concurrency) { }
		public Cocina_utensilio_skill(long id, Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Cocina_utensilio_skill(long id, System.Collections.Generic.List<Cocina_utensilio_skill.Fields> fields, Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		protected internal Cocina_utensilio_skill(System.Data.DataRow dr, Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base(dr, concurrency) { }
 
/// <summary>
///  Cocina_utensilio_skill LayerGen Code Table Name.
/// </summary>
		public new static string LgTableName { get { return DAOData.Cocina_utensilio_skill.LayerGenTableName; } }
		public new static string LgTableNameDelimited {get { return DAOData.Cocina_utensilio_skill.LayerGenTableNameDelimited; } }
 
/// <summary>
///  Method is visible to DAO objects in the same assembly.
/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
 
/// <summary>
///  Cocina_utensilio_skill LayerGen Code Primary Key Name.
/// </summary>
		public new static string LgPrimaryKeyName { get { return DAOData.Cocina_utensilio_skill.LayerGenPrimaryKey; } }
 
/// <summary>
///  Used to specify a specific Concurrency Check Option when loading or saving.
/// </summary>
		public enum ConcurrencyOptions : int { Ignore = 0, Strict = 1 }

		public enum Fields : int 
		{
				Id = 0,
				Id_utensilio = 1,
				Id_skill = 2,
				Skill_amount = 3,
				Skill_bonus = 4
		}
	}
}
