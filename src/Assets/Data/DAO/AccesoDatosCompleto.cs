/*
 * Loads records of one table into typed objects by wrapping a data-layer record class, and offers
 * a list type that fills itself from query results. The list gets a DataTable from the base
 * class's static GetAll or GetBySqlStatement and builds one record per row, passing in the list's
 * concurrency setting. Static properties expose the table and primary key names that the base
 * class holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	[Serializable]
	public class Cocina_utensilio_gastronomia_adecuacion : DAOData.Cocina_utensilio_gastronomia_adecuacion
	{
		#region Constructors
		public Cocina_utensilio_gastronomia_adecuacion():base(){}
		public Cocina_utensilio_gastronomia_adecuacion(
			long id) : base(id){}
		public Cocina_utensilio_gastronomia_adecuacion(
			long id, List<Fields> fields) : base(id, fields){}
		protected internal Cocina_utensilio_gastronomia_adecuacion(DataRow dr):base(dr){}
		#endregion

		#region Custom Constructors
		public Cocina_utensilio_gastronomia_adecuacion(ConcurrencyOptions concurrency):base(concurrency){}
		public Cocina_utensilio_gastronomia_adecuacion(
			long id, ConcurrencyOptions concurrency) : base(id, concurrency){}
		public Cocina_utensilio_gastronomia_adecuacion(
			long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency){}
		protected internal Cocina_utensilio_gastronomia_adecuacion(DataRow dr, ConcurrencyOptions concurrency):base(dr, concurrency){}
		#endregion

		#region Properties

		public static string LgTableName { get { return LayerGenTableName; } }
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
		/// <summary>
		/// Exposes the base class's _isUpdate flag to this assembly and to derived types.
		/// </summary>
		protected internal bool IsUpdate() { return _isUpdate; }
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
		#endregion

		#region Enums

		/// <summary>
		/// The new keyword hides the base class's enum of the same name; Ignore is 0, so
		/// default(ConcurrencyOptions) is Ignore.
		/// </summary>
		public new enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict
		}

		/// <summary>
		/// Members are numbered from 0, so Id is 0 and Adecuacion is 3.
		/// </summary>
		public new enum Fields
		{
			Id,
			Id_familia,
			Id_gastronomia,
			Adecuacion
		}
		#endregion
	}

	[Serializable]
	public class Cocina_utensilio_gastronomia_adecuacions: List<Cocina_utensilio_gastronomia_adecuacion>
	{
		private readonly Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions _concurrency;
		public Cocina_utensilio_gastronomia_adecuacions(Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Cocina_utensilio_gastronomia_adecuacions()
		{
			_concurrency = Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the list's contents instead of appending to
			// them.
			Clear();
			foreach (DataRow dr in dataRows)
				Add(new Cocina_utensilio_gastronomia_adecuacion(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_utensilio_gastronomia_adecuacion.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_utensilio_gastronomia_adecuacion.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
