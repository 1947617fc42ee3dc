using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[System.Serializable]
	public class Cocina_utensilio_owned : DAOData.Cocina_utensilio_owned
	{		
		public Cocina_utensilio_owned()
			: base()
		{
		}

		public Cocina_utensilio_owned(long id)
			: base(id)
		{
		}

		public Cocina_utensilio_owned(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Builds the record from a data row loaded by the collection class for this table
		/// </summary>
		/// <param name="dr"></param>
		protected internal Cocina_utensilio_owned(DataRow dr)
			: base(dr)
		{
		}

		public Cocina_utensilio_owned(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Cocina_utensilio_owned(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Cocina_utensilio_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Cocina_utensilio_owned(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		#region conveniance properties

		/// <summary>
		/// Returns the literal LG table name as held in LGApplication
		/// </summary>
		public static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}

		/// <summary>
		/// Returns the literal LG table name as held in LGApplication, delimited
		/// </summary>
		public static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}

		/// <summary>
		/// Returns whether this record is an update of an existing row
		/// </summary>
		/// <returns></returns>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		/// <summary>
		/// Returns the name of the primary key field
		/// </summary>
		/// <value></value>
		/// <remarks></remarks>
		public static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

		#endregion

		public enum ConcurrencyOptions : int
		{
			Ignore = 0,
			Strict = 1,
		}

		public enum Fields : int
		{
			Id = 0,
			Id_utensilio = 1,
			Purchase_state = 2,
			Id_savegame = 3,
			Id_group = 4,
		}
	}

	//*****************************************************************************************************************************
	/// <summary>
	/// Load typed collection of Cocina_utensilio_owneds
	/// </summary>
	[System.Serializable]
	public class Cocina_utensilio_owneds : List<Cocina_utensilio_owned>
	{
		private readonly Cocina_utensilio_owned.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Creates a new object and explicitly sets the concurrency option
		/// </summary>
		/// <param name="concurrency">Concurrency setting to be passed to any Cocina_utensilio_owned that is loaded</param>
		public Cocina_utensilio_owneds(Cocina_utensilio_owned.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}

		/// <summary>
		/// Creates a new object and sets concurrency setting to Cocina_utensilio_owned.ConcurrencyOptions.Ignore
		/// </summary>
		public Cocina_utensilio_owneds()
		{
			this._concurrency = Cocina_utensilio_owned.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Fills the collection from the given data rows
		/// </summary>
		/// <param name="dataRows"></param>
		/// <remarks></remarks>
		protected void Load(DataRowCollection dataRows)
		{
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Cocina_utensilio_owned(dr, this._concurrency));
			}
		}

		/// <summary>
		/// Delegate the load to the base DAOData class
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="sqlParams"></param>
		/// <remarks></remarks>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable table = DAOData.Cocina_utensilio_owned.GetBySqlStatement(sql, sqlParams);
			if (table != null)
			{
				Load(table.Rows);
			}
		}

		/// <summary>
		/// Delegate the load to the base DAOData class
		/// </summary>
		/// <remarks></remarks>
		public void GetAll()
		{
			DataTable table = DAOData.Cocina_utensilio_owned.GetAll();
			if (table != null)
			{
				Load(table.Rows);
			}
		}
	}
}
