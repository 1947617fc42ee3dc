using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
    #region Situation_card

    /// <summary>
    /// Situation_card object for mapping table &quot;situation_card&quot;.
    /// </summary>
    [Serializable()]
    public class Situation_card : DAOData.Situation_card
    {
        #region Public and protected constructor

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class. Sets default values for all
        /// fields that do not allow for null values.
        /// </summary>
        public Situation_card()
            : base()
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class for an existing record.
        /// </summary>
        /// <param name="id">The value of the <see cref="Id"/> field that identifies the record
        /// in the database that is represented by this object.
        /// </param>
        public Situation_card(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class for an existing record.
        /// </summary>
        /// <param name="id">The value of the <see cref="Id"/> field that identifies the record
        /// in the database that is represented by this object.
        /// </param>
        /// <param name="fields">List of Situation_card.Fields that define which fields to load with LoadByPrimaryKey()
        /// to bypass loading large records</param>
        public Situation_card(
            long id,
            List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class from a DataRow object.
        /// </summary>
        /// <param name="dr">DataRow used to populate the object.</param>
        protected internal Situation_card(DataRow dr)
            : base(dr)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class setting optimistic concurrency.
        /// </summary>
        /// <param name="concurrency"></param>
        public Situation_card(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class setting optimistic concurrency and loading a
        /// record based on Id value.
        /// </summary>
        /// <param name="id">The value of the Id field that identifies the record
        /// in the database that is represented by this object.
        /// </param>
        /// <param name="concurrency"></param>
        public Situation_card(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class for an existing record.
        /// </summary>
        /// <param name="id">The value of the <see cref="Id"/> field that identifies the record
        /// in the database that is represented by this object.
        /// </param>
        /// <param name="fields">List of Situation_card.Fields that define which fields to load with LoadByPrimaryKey()
        /// to bypass loading large records</param>
        /// <param name="concurrency">Optimistic concurrency strategy</param>
        public Situation_card(
            long id,
            List<Fields> fields,
            ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_card"/> class from a DataRow object.
        /// </summary>
        /// <param name="dr">DataRow used to populate the object.</param>
        /// <param name="concurrency">Optimistic concurrency strategy</param>
        protected internal Situation_card(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }

        #endregion

        #region Public class properties (Custom)

        /// <summary>
        /// Get the name of the database table the <see cref="DAO.Situation_card"/> class is mapped to.
        /// </summary>
        public static string LgTableName
        {
            get
            {
                // This is static, so callers can read the mapped table name from the type without
                // creating or loading an instance. The string itself comes from the base class.
                return LayerGenTableName;
            }
        }

        /// <summary>
        /// Get the name of the database table the <see cref="DAO.Situation_card"/> class is mapped to
        /// using delimiters (if any).
        /// </summary>
        public static string LgTableNameDelimited
        {
            get
            {
                // Use this form when the name goes into SQL text, since it carries whatever
                // delimiters the base class adds.
                return LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Get whether or not this object has been retrieved from the database (or updated after an insert).
        /// </summary>
        protected internal bool IsUpdate()
        {
            // This is a protected internal method rather than a public property, so only code in
            // this assembly or in subclasses can read the flag. It returns the base field as is
            // and never changes it.
            return _isUpdate;
        }

        /// <summary>
        /// Get the value used for the primary key value in the related database table the <see cref="DAO.Situation_card"/> class is mapped to.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get
            {
                // This is static like the table-name properties, and its string is supplied by the
                // base class.
                return LayerGenPrimaryKey;
            }
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// Member values are pinned explicitly, so reordering the members leaves Ignore at 0 and
        /// Strict at 1. Because Ignore is 0, it is also what default(ConcurrencyOptions) and an
        /// uninitialised field of this type yield.
        /// </summary>
        public enum ConcurrencyOptions
        {
            /// <summary>
            /// The parameterless Situation_cards constructor picks this member, so any collection
            /// built without an option loads its cards in this mode.
            /// </summary>
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// Database table Situation_card group of columns/fields enumeration.
        /// Used to provide value to FieldsToReturn of LoadByPrimaryKey()
        /// to bypass loading all fields of the record.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// These members take implicit values in declaration order, from Id = 0 up to
            /// Emotion_bad = 10. Inserting a member anywhere but the end shifts the number of every
            /// member after it.
            /// </summary>
            Id,
            Video_type,
            Title,
            Section,
            Channel,
            Channel_type_filter,
            Min_user_level,
            Skill_improve,
            Skill_value,
            Emotion_good,
            /// <summary>
            /// Adding a member after this one keeps all existing values unchanged, for example a
            /// new twelfth member would become 11.
            /// </summary>
            Emotion_bad,
        }
        #endregion
    }
    #endregion
}
