/*
 * Wraps the base data-access record for one company and passes each constructor through to it
 * unchanged. It also publishes the base class's table name, delimited table name and primary key
 * name as public static properties.
 */
using System.Data;
using System;

namespace DAO
{
	[Serializable]
	public class Company_data : DAOData.Company_data
	{
		#region Constructors

		public Company_data()
			: base()
		{
		}

		public Company_data(long id)
			: base(id)
		{
		}

		public Company_data(long id, System.Collections.Generic.List<Company_data.Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Company_datas.Load builds one record per fetched row with this form; protected internal
		/// keeps row-based construction inside this assembly or in subclasses.
		/// </summary>
		protected internal Company_data(DataRow dr)
			: base(dr)
		{
		}

		#region Constructors with ConcurrencyOptions

		public Company_data(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Company_data(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Company_data(long id, System.Collections.Generic.List<Company_data.Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Company_data(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		#endregion

		#endregion

		public static string LgTableName { get { return LayerGenTableName; } }
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		/// <summary>
		/// Exposes the base class's _isUpdate flag to this assembly and to subclasses.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The two constructors that take an id with a list of fields receive a list of these
		/// values.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Name = 1,
			Channel_type = 2,
			Popularity = 3,
			Id_npc = 4,
			Company_type = 5,
			Delivery_delay = 6,
			Id_competency = 7
		}
	}
}
