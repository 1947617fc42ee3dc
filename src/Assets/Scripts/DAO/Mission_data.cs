using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	// ReSharper disable once InconsistentNaming
	/// <summary>
	/// An implementation of the {@link DataAccessObjects._Base_.Mission_data} class.
	/// </summary>
	[Serializable]
	public class Mission_data : DAOData.Mission_data
	{
		#region Constructors

		/// <summary> Default constructor. Initializes all fields to their default values.
		///</summary>
		/// <seealso cref="DAO.Mission_data" />
		public Mission_data()
		{ }

		/// <summary> Initializes an instance of the <see cref="Mission_data" /> class.</summary>
		/// <param name="id">The value to assign to the <see cref="Id" />
		///	 field.</param>
		/// <seealso cref="ConcurrencyOptions.Ignore" />
		public Mission_data(Int64 id) : base(id)
		{ }


		/// <summary>Initializes an instance of the <see cref="Mission_data" /> class.</summary>
		/// <param name="id">The value to assign to the <see cref="Id" />
		///	 field.</param>
		/// <param name="fields">A <see cref="List{Field}" /> that identifies the 
		/// fields that should be populated. When the instance of the class 
		/// is saved, these fields are set to their default value if the property
		/// is null; otherwise, they are set to the specified value.</param>
		public Mission_data(Int64 id, List<Mission_data.Fields> fields) : base(id, fields)
		{ }


		/// <summary> Initializes an instance of the <see cref="Mission_data"/> class from an 
		/// existing <see cref="DataRow"/></summary>
		/// <param name="dr">The <see cref="DataRow"/> that this instance wraps.</param>
		protected internal Mission_data(DataRow dr) : base(dr)
		{ }


		/// <summary> Initializes an instance of the <see cref="Mission_data"/> class.</summary>
		/// <param name="concurrency">The value to assign to the <see cref="Concurrency"/>
		///	 field.</param>
		/// <seealso cref="ConcurrencyOptions.Ignore" />
		public Mission_data(ConcurrencyOptions concurrency) : base(concurrency)
		{ }


		/// <summary>Initializes an instance of the <see cref="Mission_data" /> class.</summary>
		/// <param name="id">The value to assign to the <see cref="Id" />
		///	 field.</param>
		/// <param name="concurrency">The value to assign to the <see cref="Concurrency" />
		///	 field.</param>
		public Mission_data(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{ }


		/// <summary>Initializes an instance of the <see cref="Mission_data" /> class.</summary>
		/// <param name="id">The value to assign to the <see cref="Id" />
		///	 field.</param>
		/// <param name="fields">A <see cref="List{Field}" /> that identifies the 
		/// fields that should be populated. When the instance of the class 
		/// is saved, these fields are set to their default value if the property
		/// is null; otherwise, they are set to the specified value.</param>
		/// <param name="concurrency">The value to assign to the <see cref="Concurrency" />
		///	 field.</param>
		public Mission_data(Int64 id, List<Mission_data.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{ }


		/// <summary>Initializes an instance of the <see cref="Mission_data" /> class.</summary>
		/// <param name="dr">The <see cref="DataRow"/> that this instance wraps.</param>
		/// <param name="concurrency">The value to assign to the <see cref="Concurrency" />
		///	 field.</param>
		protected internal Mission_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{ }


		#endregion

		#region Public properties

		/// <summary>
		/// Gets the name of the table in the database that contains the data
		/// </summary>
		/// <summary>
		/// Gets the name of the corresponding table in the database.
		/// </summary>
		public static string LgTableName {
			get {
				return LayerGenTableName;
			}
		}

		/// <summary>
		/// Gets the name of the table in the database that contains the data,
		/// with the column names delimited.
		/// </summary>
		/// <summary>
		/// Gets the name of the corresponding table in the database, with
		/// any necessary delimiters factored in.
		/// </summary>
		public static string LgTableNameDelimited {
			get {
				return LayerGenTableNameDelimited;
			}
		}

		/// <summary>
		/// Returns true if the current data access object was loaded from an
		/// existing database record.
		/// </summary>
		/// <returns>
		///	True if the current data access object was loaded from an existing
		///	database record; false otherwise
		///	</returns>
		protected internal bool IsUpdate() {
			return _isUpdate;
		}


		/// <summary>
		/// Gets the name of the primary key column.
		/// </summary>
		public static string LgPrimaryKeyName {
			get {
				return LayerGenPrimaryKey;
			}
		}

		#endregion

		#region Enums

		/// <summary>
		/// The concurrency options used when saving records.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The fields (columns) of the mission data table.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			House_req = 1,
			Type = 2,
			Objective = 3,
			Incremental = 4,
			Milestone = 5,
			Rewardcash = 6,
			Rewardxp = 7,
			Rewarditem = 8,
			Extracash = 9,
			Extraxp = 10,
			Extraitem = 11,
			Rewardxp_perc = 12
		}

		#endregion
	}
}
