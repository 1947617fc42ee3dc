/*
 * Wraps the inherited record type for one database table so callers in the DAO namespace can build
 * instances and read its metadata. Each constructor only forwards its arguments unchanged to the
 * matching base constructor, with or without a concurrency option. The static properties re-expose
 * table-name and primary-key values held by the base type. The nested enums give the concurrency
 * modes and a numbered name for each field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


namespace DAO
{
   [Serializable]
   public  class Cocina_receta_default : DAOData.Cocina_receta_default
   {
            #region Constructors

      public Cocina_receta_default()
      { }

      
      public Cocina_receta_default(Int64 id):
			base(id) 
		{}
      public Cocina_receta_default(Int64 id, List<Fields> fields):
			base(id, fields) 
		{}
      /// <summary>
      /// Protected internal, so only this assembly or derived types can build an instance straight
      /// from a raw DataRow.
      /// </summary>
      protected internal Cocina_receta_default(DataRow dr):
			base(dr)
		{}
      //With Concurrency Option
      public Cocina_receta_default(ConcurrencyOptions concurrency):
			base(concurrency) 
		{}
      
      
      public Cocina_receta_default(Int64 id, ConcurrencyOptions concurrency):
			base(id, concurrency) 
		{}
      public Cocina_receta_default(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency):
			base(id, fields, concurrency) 
		{}
      protected internal Cocina_receta_default(DataRow dr, ConcurrencyOptions concurrency):
			base(dr, concurrency)
		{}
        #endregion

        #region Properties

		/// <summary>
      /// Gets the name of the database table.
      /// </summary>
      /// <value>The name of the table.</value>
      public static string LgTableName
      {
         // Returns the inherited value unchanged, giving callers a name that stays the same on
         // this type.
         get {return LayerGenTableName;}
      }
		/// <summary>
		/// Gets the name of the database table in brackets [TableName]
		/// </summary>
		/// <value>[TableName]</value>
		public static string LgTableNameDelimited
		{
			get {return LayerGenTableNameDelimited;}
		}
	    
		/// <summary>
		/// Exposes the inherited _isUpdate flag to same-assembly code without making it public.
		/// </summary>
		protected internal bool IsUpdate()
		{
		   return _isUpdate;
		}

		/// <summary>
		/// Gets the name of the primary key.
		/// </summary>
		/// <value>The name of the primary key.</value>
		public static string LgPrimaryKeyName
		{
			get {return LayerGenPrimaryKey;}
		}
        #endregion

        #region Enums

      public enum ConcurrencyOptions
      {
         Ignore = 0,
         Strict = 1
      }

      /// <summary>
      /// Values run consecutively from 0 to 17, so reordering or renumbering members changes which
      /// integer each field name maps to.
      /// </summary>
      public enum Fields
      {
         Id = 0,
         Name = 1,
         Id_gastronomia = 2,
         Id_ingrediente1 = 3,
         Id_ingrediente2 = 4,
         Id_ingrediente3 = 5,
         Id_ingrediente4 = 6,
         Peso = 7,
         Adecuacion = 8,
         Valoracion = 9,
         Trending_start = 10,
         Trending_grow = 11,
         Trending_decrease = 12,
         Trending_date_change = 13,
         Trending_current = 14,
         Hype = 15,
         Launch_date = 16,
         Retire_date = 17
      }
        #endregion
   }
}
