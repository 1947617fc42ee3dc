using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
    [Serializable]
    public class Cocina_ingrediente_gastronomia_adecuacion : DAOData.Cocina_ingrediente_gastronomia_adecuacion {
    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// 
    /// </summary>
        public Cocina_ingrediente_gastronomia_adecuacion() : base() {
        }

    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// Loads the object from the database based on the primary key.
    /// </summary>
    /// <param name="id">Type long.</param>
        public Cocina_ingrediente_gastronomia_adecuacion(Int64 id) : base(id) {
        }

    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// Loads the object from the database based on the primary key.
    /// </summary>
    /// <param name="id">Type long.</param>
    /// <param name="fields">The fields to load from the database.</param>
        public Cocina_ingrediente_gastronomia_adecuacion(long id, List<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields> fields) : base(id, fields) {
        }

        //This constructor is not allowed public because the DataRow could be Public
        //In public space, we will only accept Cocina_ingrediente_gastronomia_adecuacion eDTO objects with custom fields defined.
        /// <summary> 
        /// Internal constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
        /// Loads the object from the DataRow object.
        /// </summary>
        /// <param name="dr">The DataRow object used to load this object's properties.</param>
        protected internal Cocina_ingrediente_gastronomia_adecuacion(DataRow dr) : base(dr) {
        }

    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// 
    /// </summary>
        /// <param name="concurrency">The type of concurrency checking for Update/Delete methods to use (eg. ignore (default) or strict).</param>
        public Cocina_ingrediente_gastronomia_adecuacion(ConcurrencyOptions concurrency) : base(concurrency) {
        }

    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// Loads the object from the database based on the primary key.
    /// </summary>
    /// <param name="id">Type long.</param>
        /// <param name="concurrency">The type of concurrency checking for Update/Delete methods to use (eg. ignore (default) or strict).</param>
        public Cocina_ingrediente_gastronomia_adecuacion(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {
        }

    /// <summary> 
    /// Constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
    /// Loads the object from the database based on the primary key.
    /// </summary>
    /// <param name="id">Type long.</param>
    /// <param name="fields">The fields to load from the database.</param>
        /// <param name="concurrency">The type of concurrency checking for Update/Delete methods to use (eg. ignore (default) or strict).</param>
        public Cocina_ingrediente_gastronomia_adecuacion(long id, List<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {
        }

        //This constructor is not allowed public because the DataRow could be Public
        //In public space, we will only accept Cocina_ingrediente_gastronomia_adecuacion eDTO objects with custom fields defined.
        /// <summary> 
        /// Internal constructor for the Cocina_ingrediente_gastronomia_adecuacion object.
        /// Loads the object from the DataRow object.
        /// </summary>
        /// <param name="dr">The DataRow object used to load this object's properties.</param>
        /// <param name="concurrency">The type of concurrency checking for Update/Delete methods to use (eg. ignore (default) or strict).</param>
        protected internal Cocina_ingrediente_gastronomia_adecuacion(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {
        }

        /// <summary>
        /// Returns the underlying database table's name.
        /// </summary>
        public static string LgTableName {
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// Returns the underlying database table's name, delimited.
        /// </summary>
        public static string LgTableNameDelimited {
            get { return LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Returns whether the object is an update of an existing record.
        /// </summary>
        protected internal bool IsUpdate() {
            return _isUpdate;
        }

        /// <summary>
        /// Public constant access to the name of the primary key field.
        /// </summary>
        public static string LgPrimaryKeyName {
            get { return LayerGenPrimaryKey; }
        }

    /// <summary>
    /// Used to specify whether or not to throw an exception when an Update/Delete call fails to alter any
    /// records due to concurrency issues.
    /// </summary>
    public enum ConcurrencyOptions {
      Ignore,
      Strict
    }

        /// <summary>
        /// Defines the list of available fields in the Cocina_ingrediente_gastronomia_adecuacion table.
        /// </summary>
    public enum Fields {
            /// <summary>
            /// Database Field Mapping: Id
            /// </summary>
            Id,
            /// <summary>
            /// Database Field Mapping: Id_familia
            /// </summary>
            Id_familia,
            /// <summary>
            /// Database Field Mapping: Id_gastronomia
            /// </summary>
            Id_gastronomia,
            /// <summary>
            /// Database Field Mapping: Adecuacion
            /// </summary>
            Adecuacion
    }
  }
}
