/*
 * Wraps the base DAOData record type for a single stored row. Each constructor only forwards its
 * id, field list, DataRow or concurrency choice to the base, and the static properties re-expose
 * the base's table name, delimited table name and primary key name under Lg-prefixed names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

namespace DAO
{
	[Serializable]
	public class Cocina_ingrediente_owned : DAOData.Cocina_ingrediente_owned
	{
		public Cocina_ingrediente_owned ()
			: base ()
		{}
		public Cocina_ingrediente_owned (long id)
			: base (id)
		{}
		public Cocina_ingrediente_owned (long id, List<Fields> fields)
			: base (id, fields)
		{}
		/// <summary>
		/// Used by Cocina_ingrediente_owneds.Load to build one object per fetched row.
		/// </summary>
		protected internal Cocina_ingrediente_owned (DataRow dr)
			: base (dr)
		{}
		
		public Cocina_ingrediente_owned (ConcurrencyOptions concurrency)
			: base (concurrency)
		{}
		public Cocina_ingrediente_owned (long id, ConcurrencyOptions concurrency)
			: base (id, concurrency)
		{}
		public Cocina_ingrediente_owned (long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base (id, fields, concurrency)
		{}
		protected internal Cocina_ingrediente_owned (DataRow dr, ConcurrencyOptions concurrency)
			: base (dr, concurrency)
		{}

		
		//--------------------------------------------------//


		public static string LgTableName {
			get {
				return LayerGenTableName;
			}
		}
		
		public static string LgTableNameDelimited {
			get {
				return LayerGenTableNameDelimited;
			}
		}
		
		/// <summary>
		/// Reads the base's _isUpdate flag; visible only inside the assembly or to subclasses.
		/// </summary>
		protected internal bool IsUpdate ()
		{
			return _isUpdate;
		}

		
		public static string LgPrimaryKeyName {
			get {
				return LayerGenPrimaryKey;
			}
		}
		
		/// <summary>
		/// Ignore is what a collection built with no arguments passes to every row it creates.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1,
		}
		
		public enum Fields
		{
			Id = 0,
			Id_ingrediente = 1,
			Cantidad = 2,
			Id_savegame = 3,
			Date = 4,
		}
	}
}
