/*
 * Wraps the DAOData.Cocina_utensilio_data base class under the same name in the DAO namespace.
 * Every constructor passes its arguments straight to the matching base constructor. The static
 * properties re-expose the base class's table name, delimited table name and primary key name, and
 * IsUpdate exposes the base class's _isUpdate flag. The class also declares the Fields and
 * ConcurrencyOptions enums that its constructors and the Cocina_utensilio_datas collection take.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DAO
{
    [Serializable()]
    public class Cocina_utensilio_data : DAOData.Cocina_utensilio_data
    {
        #region Public Constructors

        public Cocina_utensilio_data()
            : base()
        {
        }

        public Cocina_utensilio_data(long id): base(id) {

        }

        public Cocina_utensilio_data(long id, System.Collections.Generic.List<Cocina_utensilio_data.Fields> fields): base(id, fields) {

        }
        /// <summary>
        /// The DataRow constructors are protected internal, so query rows become objects only
        /// inside this assembly or in subclasses, as Cocina_utensilio_datas.Load does with the
        /// concurrency option it holds.
        /// </summary>
        protected internal Cocina_utensilio_data(System.Data.DataRow dr): base(dr) {
        }
        /// <summary>
        /// These overloads add a concurrency option; the overloads above take none and leave that
        /// choice to the base constructor.
        /// </summary>
        public Cocina_utensilio_data(Cocina_utensilio_data.ConcurrencyOptions concurrency): base(concurrency) {
        }

        public Cocina_utensilio_data(long id, Cocina_utensilio_data.ConcurrencyOptions concurrency): base(id, concurrency) {

        }

        public Cocina_utensilio_data(long id, System.Collections.Generic.List<Cocina_utensilio_data.Fields> fields, Cocina_utensilio_data.ConcurrencyOptions concurrency): base(id, fields, concurrency) {

        }
        protected internal Cocina_utensilio_data(System.Data.DataRow dr, Cocina_utensilio_data.ConcurrencyOptions concurrency): base(dr, concurrency) {
        }
        #endregion


        #region Table Properties and Methods
        public static string LgTableName {
            get { return DAOData.Cocina_utensilio_data.LayerGenTableName; }
        }
        public static string LgTableNameDelimited {
            get { return DAOData.Cocina_utensilio_data.LayerGenTableNameDelimited; }
        }

        #endregion

        #region Concurrency

        /// <summary>
        /// Reads the base class's _isUpdate field so code in this assembly or in subclasses can
        /// check it.
        /// </summary>
        protected internal bool IsUpdate() {
            return base._isUpdate;
        }

        /// <summary>
        /// Ignore (0) is the option Cocina_utensilio_datas uses when it is built without one.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }
        #endregion


        #region Enums
        /// <summary>
        /// The fourteen values run in order from Id = 0 to Id_companyia = 13, and the fields-list
        /// constructors take a list of them.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Traction = 1,
            Price = 2,
            Name = 3,
            Image = 4,
            Min_level = 5,
            Min_house = 6,
            Min_cooking_desk = 7,
            Req_talent = 8,
            Id_family = 9,
            Tipo_uso = 10,
            Previous_utensilio = 11,
            Size = 12,
            Id_companyia = 13
        }
        #endregion



        #region Primary Key Property Accessors
        public static string LgPrimaryKeyName {
            get { return DAOData.Cocina_utensilio_data.LayerGenPrimaryKey; }
        }

        #endregion

    }
}
