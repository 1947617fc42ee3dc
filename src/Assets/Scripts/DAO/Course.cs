/*
 * Extends the data-layer course record with constructors that pass an id, a field list, a data row
 * and a concurrency option through to the base class. It also adds static accessors for the base's
 * table name, delimited table name and primary key name. The nested enums define the two
 * concurrency modes and the numbered course fields that the field-list constructors accept.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Course : DAOData.Course
    {
        #region Constructors
        public Course()
            : base()
        {
        }
        public Course(long id)
            : base(id)
        {
        }
        public Course(long id, List<Fields> fields)
            : base(id, fields)
        {
        }
        /// <summary>
        /// Limited to this assembly and subclasses; the collection class uses the data-row
        /// overloads to build one course for each row of a query result.
        /// </summary>
        protected internal Course(DataRow dr)
            : base(dr)
        {
        }
        public Course(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }
        public Course(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }
        public Course(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }
        protected internal Course(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }
        #endregion
        #region Generated Interface
//***************************************************************************
// This section is initially generated via LayerGen but can be edited to
// further enhance the encapsulated class.
        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Exposes the base's _isUpdate flag to this assembly and subclasses without making it
        /// public.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName { get { return (LayerGenPrimaryKey); } }
//***************************************************************************
        #endregion

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Values run 0 to 16 in declaration order, so renumbering one changes what any stored or
        /// passed Fields value means.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Type = 1,
            Days = 2,
            RequiredLevel = 3,
            Prerequisite = 4,
            Price = 5,
            Cost_hunger = 6,
            Cost_energy = 7,
            Motivation = 8,
            Social_life = 9,
            Script = 10,
            Interpret = 11,
            Audio = 12,
            Edition = 13,
            Effects = 14,
            Level_stars = 15,
            Channel_type = 16
        }
    }
}
