/*
 * Provides a concrete record type over DAOData.Life_objective. Every constructor forwards to the
 * base, covering each mix of id, field list, data row and concurrency option. The type republishes
 * the base's table name, primary-key name and update flag, and declares its own concurrency and
 * field enums.
 */
using System;
using System.Collections.Generic;
using System.Data; 
 
namespace DAO
{
	[Serializable]
	public class Life_objective : DAOData.Life_objective
	{ 
		public Life_objective() : base() { }
		public Life_objective(Int64 id) : base(id) { }
		public Life_objective(Int64 id, List<Life_objective.Fields> fields) : base(id, fields) { }
		/// <summary>
		/// Only this assembly or subclasses can build a record from a DataRow; the collection's
		/// Load calls the concurrency overload for each row.
		/// </summary>
		protected internal Life_objective(DataRow dr) : base(dr) { }
		public Life_objective(ConcurrencyOptions concurrency) : base(concurrency) { }
		public Life_objective(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Life_objective(Int64 id, List<Life_objective.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		protected internal Life_objective(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
		public static new string LgTableName { get { return LayerGenTableName; } }
		public static new string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
		protected internal new bool IsUpdate() { return _isUpdate; }

		public static new string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public new enum Fields
		{
			Id = 0,
			Rasgo = 1,
			Objetivo = 2,
			Incremental = 3,
			Milestone = 4,
			Rewardxp_perc = 5
		}
	}
}
