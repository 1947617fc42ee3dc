using System.Data;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    /// <summary>
    /// Static aliases below forward to the inherited LayerGen name members, so callers can read
    /// them without an instance.
    /// </summary>
    [System.Serializable()]
    public class Video_adecuantion_hint : DAOData.Video_adecuantion_hint
    {
        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class.
        /// </summary>
        public Video_adecuantion_hint(): base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class.
        /// </summary>
        /// <param name="id">This value will be used to populate the Video_adecuantion_hint Data instance.</param>
        public Video_adecuantion_hint(long id) : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class.
        /// </summary>
        /// <param name="id">This value will be used to populate the Video_adecuantion_hint Data instance.</param>
        /// <param name="fields">This will be used to denote which fields should be populated.</param>
        public Video_adecuantion_hint(long id, List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class using a DataRow.
        /// </summary>
        /// <param name="dr">A DataRow which contains all the columns to populated the Video_adecuantion_hint Data instance.</param>
        protected internal Video_adecuantion_hint(DataRow dr) : base(dr)
        {
        }

        /// <summary>
        /// Takes only a concurrency option; the overloads that follow pair it with an id, a field
        /// list or a DataRow.
        /// </summary>
        public Video_adecuantion_hint(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class.
        /// </summary>
        /// <param name="id">This value will be used to populate the Video_adecuantion_hint Data instance.</param>
        public Video_adecuantion_hint(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class.
        /// </summary>
        /// <param name="id">This value will be used to populate the Video_adecuantion_hint Data instance.</param>
        /// <param name="fields">This will be used to denote which fields should be populated.</param>
        public Video_adecuantion_hint(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Video_adecuantion_hint class using a DataRow.
        /// </summary>
        /// <param name="dr">A DataRow which contains all the columns to populated the Video_adecuantion_hint Data instance.</param>
        protected internal Video_adecuantion_hint(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public static string LgTableName
        {
            get
            {
                return Video_adecuantion_hint.LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return Video_adecuantion_hint.LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Exposes the inherited _isUpdate flag to the assembly and derived classes without making
        /// the field itself visible.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        /// <summary>
        /// Same forwarding, for the primary key name.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get
            {
                return Video_adecuantion_hint.LayerGenPrimaryKey;
            }
        }


        /// <summary>
        /// Ignore is value 0, the enum's default, and is what Video_adecuantion_hints uses when no
        /// option is given.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }
        /// <summary>
        /// new hides the Fields enum inherited from the base, so within this class and for its
        /// callers Fields names these four members.
        /// </summary>
        public new enum Fields
        {
            Id = 0,
            Id_genre = 1,
            Item_type = 2,
            Id_channel = 3
        }
    }
}
