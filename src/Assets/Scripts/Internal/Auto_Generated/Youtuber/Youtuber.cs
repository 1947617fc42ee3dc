/*
 * Wraps the DAOData.Youtuber base class in the DAO namespace. Every constructor here passes its
 * arguments straight to the base, and the static properties re-expose the base's table name,
 * delimited table name and primary key name. The file also declares the ConcurrencyOptions and
 * Fields enums that those constructors take.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Youtuber : DAOData.Youtuber
    {
        public Youtuber() : base() {}
        public Youtuber(long id) : base(id) { }
        public Youtuber(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Protected internal so code in the same assembly, such as the Youtubers list, can build
        /// instances from query result rows.
        /// </summary>
        protected internal Youtuber(System.Data.DataRow dr) : base(dr) { }
	 public Youtuber(ConcurrencyOptions concurrency) : base(concurrency) {}
	    public Youtuber(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Youtuber(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
	    protected internal Youtuber(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        
        /// <summary>
        /// Lets derived classes and code in the same assembly read the inherited _isUpdate flag,
        /// which cannot otherwise be reached from outside.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        /// <summary>
        /// Ignore is 0, and it is the option the parameterless Youtubers constructor passes when
        /// the caller gives none.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Each member has an explicit number, running 0 through 31 in declaration order, and lists
        /// of these are what the field-list constructors pass to the base.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_savegame = 1,
            Name = 2,
            Player_controlled = 3,
            Energy = 4,
            Hunger = 5,
            Social_life = 6,
            Motivation = 7,
            Scripting = 8,
            Acting = 9,
            Sound = 10,
            Editing = 11,
            Effects = 12,
            Sex = 13,
            Followers = 14,
            Gaming = 15,
            Cooking = 16,
            Life = 17,
            Music = 18,
            Fashion = 19,
            Gaming_exp = 20,
            Cooking_exp = 21,
            Life_exp = 22,
            Music_exp = 23,
            Fashion_exp = 24,
            Perk = 25,
            Main_exp = 26,
            Main_level = 27,
            Is_professional = 28,
            Talent_points = 29,
            Last_ranking_calculed = 30,
            Voice_type = 31
        }
    
    }
}
