/*
 * Wraps the base DAOData.Npc_response_action record class: every constructor forwards its
 * arguments unchanged to a base constructor. Static properties re-expose the base's table name,
 * delimited table name and primary key name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Npc_response_action : DAOData.Npc_response_action
	{
		#region Constructors

		public Npc_response_action() : base() {}

		public Npc_response_action(Int64 id) : base(id) {}

		public Npc_response_action(Int64 id, List<Fields> fields) : base(id, fields) {}

		/// <summary>
		/// DataRow constructors are protected internal, so rows are built from query results inside
		/// the assembly, as the collection's Load does.
		/// </summary>
		protected internal Npc_response_action(DataRow dr) : base(dr) {}

		public Npc_response_action(ConcurrencyOptions concurrency) : base(concurrency) {}

		public Npc_response_action(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) {}

		public Npc_response_action(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}

		protected internal Npc_response_action(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

		#endregion

		#region Properties

		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Exposes the base's _isUpdate flag to code in the same assembly or in subclasses.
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

		/// <summary>
		/// Ignore is the option the collection's parameterless constructor passes to each record it
		/// loads.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Eight values numbered 0 through 7, passed as lists to the constructors that take fields.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Name = 1,
			Min_affinity = 2,
			Dispersion_affinity = 3,
			Inc_affinity_per_day = 4,
			Inc_affinity_constant = 5,
			Inc_social_life = 6,
			Inc_relation = 7
		}

		#endregion
	}
}
