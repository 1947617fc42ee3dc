namespace DAO
{
    using System;
    using System.Collections.Generic;
    using DAOData;
    using Mono.Data.Sqlite;
    using System.Data;

    /// <summary>
    /// The API for the cocina_receta_resultado_adecuacion table.
    /// </summary>
    /// <remarks>
    /// This class contains all the C.R.U.D. methods for
    /// popular data from the cocina_receta_resultado_adecuacion database table.
    /// </remarks>
	[Serializable]
	public class Cocina_receta_resultado_adecuacion : DAOData.Cocina_receta_resultado_adecuacion
	{

		/// <summary>
		/// Create a new empty instance of the Cocina_receta_resultado_adecuacion class.
		/// </summary>
		public Cocina_receta_resultado_adecuacion() : base() {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class, using the specified primary key.
		/// The object will be populated from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		/// <param name = "id">A exist Id.</param>
		public Cocina_receta_resultado_adecuacion(long id) : base(id) {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class, using the specified primary key.
		/// The object will be populated from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		/// <param name = "id">A exist Id.</param>
		/// <param name = "fields">The fields for read-only.</param>
		public Cocina_receta_resultado_adecuacion(long id, List<Fields> fields) : base(id, fields) {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class from the given data row.
		/// </summary>
		protected internal Cocina_receta_resultado_adecuacion(DataRow dr) : base(dr) {}

		/// <summary>
		/// Create a new empty instance of the Cocina_receta_resultado_adecuacion class with the given concurrency mode.
		/// </summary>
		public Cocina_receta_resultado_adecuacion(ConcurrencyOptions concurrency) : base(concurrency) {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class, using the specified primary key and concurrency mode.
		/// </summary>
		public Cocina_receta_resultado_adecuacion(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class, using the specified primary key, fields and concurrency mode.
		/// </summary>
		public Cocina_receta_resultado_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}

		/// <summary>
		/// Create a new instance of the Cocina_receta_resultado_adecuacion class from the given data row and concurrency mode.
		/// </summary>
		protected internal Cocina_receta_resultado_adecuacion(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

		/// <summary>
		/// Gets the database-specific table name.
		/// </summary>
		public static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}

		/// <summary>
		/// Gets the delimited database-specific table name.
		/// </summary>
		public static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

		/// <summary>
		/// Gets the table's primary key column name.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

        /// <summary>
        /// These flags indicate whether or not concurrency columns should be checked
        /// when saving objects.
        /// </summary>
		public enum ConcurrencyOptions
		{
            /// <summary>
            /// No concurrency checking is performed when saving objects.
            /// <remarks>
            /// This is what should be used for "static" data like zip codes, or scientific constants, for example.
            /// No harm will come from saving an older version of this type of data.
            /// </remarks>
            /// </summary>
			Ignore, // Concurrency is not checked
            /// <summary>
            /// Concurrency checking should be performed.
            /// <remarks>This attribute should be used for data that is likely to be read and written by more than one user.
            /// Data like a client's account balance, for example.</remarks>
            /// </summary>
			Strict
		}

		/// <summary>
		/// An enum that contains "names" of the actual fields in the cocina_receta_resultado_adecuacion table in the database.
		/// You can use these names when selectively loading fields in the Cocina_receta_resultado_adecuacion object.
		/// </summary>
		public enum Fields
		{
			Id,
			Adecuacion,
			Ing2cal1,
			Ing2cal2,
			Ing2cal3,
			Ing3cal1,
			Ing3cal2,
			Ing3cal3,
			Ing4cal1,
			Ing4cal2,
			Ing4cal3
		}
	}
}
