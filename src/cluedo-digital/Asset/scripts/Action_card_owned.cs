/*
 * Thin DAO layer over DAOData.Action_card_owned for the action_card_owned table. Every constructor
 * forwards its arguments unchanged to a base constructor, and the static properties re-expose the
 * base's table and primary-key names.
 */
using System;
using System.Collections.Generic;
using DAOData;
using System.Data;

//////////////////////////////////////////////////////////////////////
//Description: DAO Class File for Table: action_card_owned
//////////////////////////////////////////////////////////////////////

namespace DAO
{
	[Serializable()]
	public class Action_card_owned : DAOData.Action_card_owned
	{
		//constructors
		public Action_card_owned() : base()
		{
		}
		
		public Action_card_owned(System.Int64 id) : base(id)
		{
		}

		public Action_card_owned(System.Int64 id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// Protected internal, so rows are wrapped only from inside the assembly.
		/// </summary>
		protected internal Action_card_owned(DataRow dr) : base(dr)
		{
		}

		public Action_card_owned(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		
		public Action_card_owned(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Action_card_owned(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Action_card_owneds.Load uses this overload to build one object per DataRow with the
		/// collection's concurrency setting.
		/// </summary>
		protected internal Action_card_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		//propertys
		public static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}	

		public static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}	

		/// <summary>
		/// Gives assembly code read-only access to the base's _isUpdate flag.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
	   
		public static string  LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

		/// <summary>
		/// Ignore is the value picked by the parameterless Action_card_owneds constructor.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The values passed in the fields list of the id-and-fields constructors, numbered 0 to 4.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_card = 1,
			Id_savegame = 2,
			Card_read = 3,
			Active = 4
		}
	}
}
