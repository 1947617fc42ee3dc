/*
 * Wraps the record type DAOData.Event_data. Every constructor forwards its arguments unchanged to
 * the matching base constructor. The static properties and IsUpdate re-expose base members
 * (LayerGenTableName, LayerGenTableNameDelimited, LayerGenPrimaryKey, _isUpdate) under new names.
 * The nested enums are declared with new, so inside this class ConcurrencyOptions and Fields mean
 * these definitions and not the base's.
 */
namespace DAO
{
    [System.Serializable()]
    public class Event_data : DAOData.Event_data
    {

        public Event_data()
            : base() { }


        public Event_data(System.Int64 id)
            : base(id) { }

        public Event_data(System.Int64 id, System.Collections.Generic.List<Fields> fields)
            : base(id, fields) { }


        /// <summary>
        /// The DataRow constructors are protected internal, so only this assembly or derived types
        /// can build a record from a row, as Event_datas.Load does.
        /// </summary>
        protected internal Event_data(System.Data.DataRow dr)
            : base(dr) { }


        public Event_data(ConcurrencyOptions concurrency)
            : base(concurrency) { }

        public Event_data(System.Int64 id, ConcurrencyOptions concurrency)
            : base(id, concurrency) { }

        public Event_data(System.Int64 id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency) { }


        protected internal Event_data(System.Data.DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency) { }


        public static new System.String LgTableName { get { return LayerGenTableName; } }

        public static new System.String LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }


        /// <summary>
        /// Reports the base's _isUpdate flag, with the same protected internal reach as the row
        /// constructors.
        /// </summary>
        protected internal new System.Boolean IsUpdate() { return _isUpdate; }

        
        public static new System.String LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }


        /// <summary>
        /// Event_datas falls back to Ignore (0) when it is given no option.
        /// </summary>
        public new enum ConcurrencyOptions : int
        {
            Ignore = 0,
            Strict = 1,
        }


        /// <summary>
        /// Values run from 0 to 24 in declaration order. Code that casts a member to int gets these
        /// numbers, so inserting a member shifts every later value.
        /// </summary>
        public new enum Fields : int
        {
            Id = 0,
            Type = 1,
            Cost_base = 2,
            Num_friends = 3,
            Min_relation = 4,
            Dresscode = 5,
            Energy_per_hour = 6,
            Hunger_per_hour = 7,
            Social_per_hour = 8,
            Motivation_per_hour = 9,
            Level_req = 10,
            Time = 11,
            Fixed_day = 12,
            Dresscode_color = 13,
            Fame_max = 14,
            Weight_dresscode = 15,
            Weight_relation = 16,
            Weight_promotion = 17,
            Goal_relation = 18,
            Goal_promotion = 19,
            Enum_channel_type = 20,
            Percent_professional = 21,
            Name_literal = 22,
            Name_num_literals = 23,
            Regenerate = 24,
        }
    }
}
