/*
 * Wraps the base data class for youtuber skill rows. Every constructor forwards its arguments
 * unchanged to the matching base constructor. The static properties and IsUpdate re-expose the
 * base table name, delimited table name, primary key name and update flag under names of this
 * class.
 */
using System;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Youtuber_skill : DAOData.Youtuber_skill
	{
		public Youtuber_skill() : base()
		{
		}
		
		public Youtuber_skill(long id) : base(id)
		{
		}

        public Youtuber_skill(long id, System.Collections.Generic.List<Youtuber_skill.Fields> fields)
            : base(id, fields)
		{
		}

        protected internal Youtuber_skill(DataRow dr)
            : base(dr)
		{
		}
		
		public Youtuber_skill(Youtuber_skill.ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		
		public Youtuber_skill(long id, Youtuber_skill.ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

        public Youtuber_skill(long id, System.Collections.Generic.List<Youtuber_skill.Fields> fields, Youtuber_skill.ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
		{
		}

        /// <summary>
        /// Youtuber_skills.Load calls this for each fetched row, passing the list's own concurrency
        /// option.
        /// </summary>
        protected internal Youtuber_skill(DataRow dr, Youtuber_skill.ConcurrencyOptions concurrency)
            : base(dr, concurrency)
		{
		}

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
		/// The new modifier hides a base member of this name rather than overriding it, so the
		/// member that runs depends on the static type of the reference.
		/// </summary>
		protected internal new bool IsUpdate()
		{
			return base._isUpdate;
		}

        public static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}		
		}				

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// A list of these values goes to the base constructors that take an id and fields.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_youtuber = 1,
			Skill_type = 2,
			Skill_amount = 3,
			Skill_cap = 4
		}
	}
}
