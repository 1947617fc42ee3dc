/*
 * Wraps the base data class for one cross-action row: every constructor passes its arguments
 * straight to the base, which does the loading, and the static properties re-expose the base's
 * table name, delimited table name and primary key name. The nested enums supply the concurrency
 * modes and the field names that the constructors hand on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace DAO
{
	[Serializable()]
	public class Npc_cross_actions : DAOData.Npc_cross_actions
	{
		public Npc_cross_actions() : 
				base()
		{
		}

		public Npc_cross_actions(long id) : 
				base(id)
		{
		}

		public Npc_cross_actions(long id, List<Npc_cross_actions.Fields> fields) : 
				base(id, fields)
		{
		}

		/// <summary>
		/// Row-based constructors are protected internal so that code in this assembly, such as the
		/// collection's Load, can build objects from rows already fetched.
		/// </summary>
		protected internal Npc_cross_actions(DataRow dr) : 
				base(dr)
		{
		}

		public Npc_cross_actions(ConcurrencyOptions concurrency) : 
				base(concurrency)
		{
		}

		public Npc_cross_actions(long id, ConcurrencyOptions concurrency) : 
				base(id, concurrency)
		{
		}

		public Npc_cross_actions(long id, List<Npc_cross_actions.Fields> fields, ConcurrencyOptions concurrency) : 
				base(id, fields, concurrency)
		{
		}

		protected internal Npc_cross_actions(DataRow dr, ConcurrencyOptions concurrency) : 
				base(dr, concurrency)
		{
		}

		public static string LgTableName
		{
			get {
				return LayerGenTableName;
			}
		}

		public static string LgTableNameDelimited
		{
			get {
				return LayerGenTableNameDelimited;
			}
		}

		/// <summary>
		/// Exposes the base's _isUpdate flag, to this assembly only.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}


		public static string LgPrimaryKeyName
		{
			get {
				return LayerGenPrimaryKey;
			}
		}

		public enum ConcurrencyOptions:
				int
		{
			Ignore = 0,
			Strict = 1,
		}
		public enum Fields 
		{
			Id,
			Action,
			Relation,
			Via,
			Available,
		}

	}
}
