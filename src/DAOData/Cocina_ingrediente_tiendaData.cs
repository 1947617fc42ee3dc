/*
 * Wraps the base data class for a Cocina_ingrediente_tienda row, and every constructor passes its
 * arguments unchanged to the base, which does the loading by id, by DataRow, by field list or with
 * a concurrency option. The static properties re-expose the base's table name, delimited table
 * name and primary key name. The nested enums supply the concurrency choices and the field names
 * that the constructors take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
 [Serializable]
 public class Cocina_ingrediente_tienda: DAOData.Cocina_ingrediente_tienda
 {
    #region Constructors
        public Cocina_ingrediente_tienda(){}

        public Cocina_ingrediente_tienda(Int64 id)
         : base(id)
        {
        }

        public Cocina_ingrediente_tienda(Int64 id, List<Fields> fields)
            : base(id,fields)
        {
        }


        /// <summary>
        /// Only this assembly and subclasses can build an object from a raw DataRow;
        /// Cocina_ingrediente_tiendas.Load uses the overload that also takes a concurrency option.
        /// </summary>
        internal protected Cocina_ingrediente_tienda(DataRow dr)
            : base(dr)
        {
        }

        public Cocina_ingrediente_tienda(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Cocina_ingrediente_tienda(Int64 id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }
        public Cocina_ingrediente_tienda(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id,fields,concurrency)
        {
        }

        internal protected Cocina_ingrediente_tienda(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr,concurrency)
        {
        }

        #endregion

        #region Layer Generated Properties
        public static String LgTableName
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenTableName; }
        }
        public static String LgTableNameDelimited
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Exposes the base field _isUpdate as a method, so it stays readable only within this
        /// assembly and by subclasses.
        /// </summary>
        internal protected bool IsUpdate()
        {
            return _isUpdate;
        }

        #endregion

        #region Layer Generated Enums
        public static String LgPrimaryKeyName
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenPrimaryKey; }
        }
        #endregion

        #region Layer Generated Enum Types
        /// <summary>
        /// Ignore is the option the collection class falls back to when it is built without one.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore,
            Strict,
        }
        public enum Fields
        {
            Id
,            Id_ingrediente
,            Stock
,            Id_savegame      }

        #endregion
 }
}
