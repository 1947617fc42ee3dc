using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	/// <summary>
	/// Generic collection class for the EVENT table.
	/// </summary>
	[Serializable()]
	public class Events : List<Event>
	{
		#region Member Variables
		private readonly Event.ConcurrencyOptions _concurrency;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for Events
		/// </summary>
		public Events(Event.ConcurrencyOptions concurrency)
			:base()
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Constructor for Events
		/// </summary>
		public Events()
			:base()
		{
			_concurrency = Event.ConcurrencyOptions.Ignore;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Used internally to load a collection of Events objects from a database table.
		/// </summary>
		protected void Load(DataRowCollection dataRows)
		{
			Clear();

			foreach (DataRow dr in dataRows)
			{
				this.Add(new Event(dr, _concurrency));
			}
		}

		/// <summary>
		/// Loads a collection of Event objects using the passed SQL statement.
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Event.GetBySqlStatement(sql, sqlParams);
			if (dt != null) Load(dt.Rows);
		}

		/// <summary>
		/// Gets all of the records in the EVENT database table.
		/// </summary>
		public void GetAll()
		{
			DataTable dt = DAOData.Event.GetAll();
			if (dt != null) Load(dt.Rows);
		}
		#endregion
	}
}
