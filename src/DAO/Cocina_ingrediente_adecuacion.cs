/*
 * Wraps the DAOData record of the same name. Every constructor forwards its arguments unchanged to
 * the base. The static Lg properties re-expose the base's table name, delimited table name and
 * primary key name, hiding the base members with new.
 */
using System;


namespace DAO
{
	[Serializable()]
	public class Cocina_ingrediente_adecuacion : DAOData.Cocina_ingrediente_adecuacion
	{
		#region DAO constructors
		public Cocina_ingrediente_adecuacion()
			: base()
		{
		}

		public Cocina_ingrediente_adecuacion(long id)
			: base(id)
		{
		}

		public Cocina_ingrediente_adecuacion(long id, System.Collections.Generic.List<Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// The DataRow constructors are protected internal, so the collection class in this
		/// assembly can build one record per query row.
		/// </summary>
		protected internal Cocina_ingrediente_adecuacion(System.Data.DataRow dr)
			: base(dr)
		{
		}

		public Cocina_ingrediente_adecuacion(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Cocina_ingrediente_adecuacion(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Cocina_ingrediente_adecuacion(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Cocina_ingrediente_adecuacion(System.Data.DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}
		#endregion

        public new static string LgTableName
        {
            get { return DAOData.Cocina_ingrediente_adecuacion.LayerGenTableName; }
        }
        public new static string LgTableNameDelimited
        {
            get { return DAOData.Cocina_ingrediente_adecuacion.LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Returns the base class's _isUpdate flag. Because new hides rather than overrides,
        /// callers holding a base-typed reference reach the base member instead.
        /// </summary>
        protected internal new bool IsUpdate()
        {
            return _isUpdate;
        }

        public new static string LgPrimaryKeyName
        {
            get { return DAOData.Cocina_ingrediente_adecuacion.LayerGenPrimaryKey; }
        }

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Columns with fixed ordinals 0 to 3, passed as a list to the constructors that take an id
        /// and fields.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_familia1 = 1,
            Id_familia2 = 2,
            Adecuacion = 3
        }

    }
}
