/*
 * Exposes the action_card table as a DAO type. Every constructor forwards its arguments unchanged
 * to DAOData.Action_card, and the static Lg properties and IsUpdate pass through members of that
 * base class. The two enums name the concurrency modes and the Fields values that callers pass to
 * the base constructors.
 */
using System;
using System.Collections.Generic;
using DAOData;
using System.Data;

//////////////////////////////////////////////////////////////////////
//Description: DAO Class File for Table: action_card
//////////////////////////////////////////////////////////////////////

namespace DAO
{
	[Serializable()]
	public class Action_card : DAOData.Action_card
	{
		//constructors
		public Action_card() : base()
		{
		}
		
		public Action_card(System.Int64 id) : base(id)
		{
		}

		public Action_card(System.Int64 id, List<Fields> fields) : base(id, fields)
		{
		}

		protected internal Action_card(DataRow dr) : base(dr)
		{
		}

		public Action_card(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		
		public Action_card(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Action_card(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Action_cards.Load uses this overload to build one item per query row, passing the list's
		/// own concurrency option.
		/// </summary>
		protected internal Action_card(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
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
		/// Ignore is what Action_cards uses when it is given no option. How Strict behaves
		/// differently is decided in the base class.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Title = 1,
			Channel_type = 2,
			Section = 3,
			Target_age = 4,
			Target_gender = 5,
			Target_tone = 6,
			Target_style = 7,
			Skill = 8,
			Skill_points = 9,
			Skill2 = 10,
			Skill2_points = 11,
			Energy_cost = 12,
			Min_level = 13,
			Copyright = 14,
			Emotion = 15
		}
	}
}
