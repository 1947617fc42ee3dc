using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	#region Story_data
	[Serializable]
	public class Story_data : DAOData.Story_data
	{
		public Story_data()
		{
		}
		public Story_data(long id)
			: base(id)
		{
		}
		public Story_data(long id, List<Fields> fields)
			: base(id, fields)
		{
		}
		protected internal Story_data(DataRow dr)
			: base(dr)
		{
		}
		public Story_data(ConcurrencyOptions concurrency) : base(concurrency) { }
		public Story_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Story_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		protected internal Story_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
		
		/// <summary>
        /// Gets the Layer Generator table name.
        /// </summary>
        public static new string LgTableName
        {
            get { return LayerGenTableName; }
        }
        
		/// <summary>
        /// Gets the Layer Generator delimited table name.
        /// </summary>
        public static new string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

		// for internal use
		protected internal bool IsUpdate() { return _isUpdate; }
		
		/// <summary>
        /// Gets the Layer Generator primary key.
        /// </summary>
        public static new string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

		public new enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1,
		}

		public new enum Fields
		{
			Id = 0,
			Name = 1,
			Condition1_type = 2,
			Condition1_min_val = 3,
			Condition2_type = 4,
			Condition2_min_val = 5,
			Duration = 6,
			Generate_random = 7,
			Can_repeat = 8,
			Param1 = 9,
			Param2 = 10,
			Param3 = 11,
			Paramstring1 = 12,
		}
	}
    #endregion
    #region Story_datas
    [Serializable]
    public class Story_datas : List<Story_data>
    {
        private readonly Story_data.ConcurrencyOptions _concurrency;
        public Story_datas(Story_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Story_datas()
        {
            _concurrency = Story_data.ConcurrencyOptions.Ignore;
        }

        #region Load
		protected void Load(DataRowCollection dataRows)
		{
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Story_data(dr, _concurrency));
			}
		}
		#endregion
		#region Public Methods
		#region GetBySqlStatement
		/// <summary>
        /// Gets records via a SQL statement.
		/// </summary>
        /// <remarks>
        /// This method can be used to run any arbitrary sql query against the database
        /// by passing the query via the parameters - e.g. (Story_data.GetBySqlStatement("SELECT * FROM myTable");)
        /// supports parameters (sqlParams) - Use @P1 (and so on) as the parameter name within the sql query
        /// e.g. Story_data.GetBySqlStatement("Select * From myTable Where myTable.ID = @P1", 1)
        /// This example would get all from myTable where the Id field equaled the value 1
        /// </remarks>
        /// <param name="sql">The SQL statement by which to get the data.</param>
        /// <param name="sqlParams"></param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Story_data.GetBySqlStatement(sql, sqlParams);
			if (dt != null) Load(dt.Rows);
		}
		#endregion
		#region GetAll
		/// <summary>
        /// Gets all records.
        /// </summary>
        public void GetAll()
        {
			DataTable dt = DAOData.Story_data.GetAll();
			if (dt != null) Load(dt.Rows);
        }
        #endregion
        #endregion
    }
    #endregion
}
