using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
		/// <summary>
		/// This object represents the properties and methods of 
		/// a collection of Concert_datas.
		/// </summary>
		[Serializable]
        public class Concert_datas : List<Concert_data>
		{
						

				#region Public constructors

				/// <summary>
				/// Initializes a new instance of the Concert_datas class.
				/// </summary>
				public Concert_datas(Concert_data.ConcurrencyOptions concurrency) 
				{
                    _concurrency = concurrency;
				}

				/// <summary>
				/// Initializes a new instance of the Concert_datas class.
				/// </summary>
				public Concert_datas()  
				{
                    _concurrency = Concert_data.ConcurrencyOptions.Ignore;
				}				

				#endregion

				#region Private Methods	

				/// <summary>
				/// Fills Concert_data object
				/// </summary>
				protected void Load(DataRowCollection dataRows)
				{
						Clear();

						foreach (DataRow dr in dataRows)
								Add(new Concert_data(dr, _concurrency));
				}
				
				#endregion	

				#region Public Methods
				
				/// <summary>
				/// Execute query an fills a new instance of Concert_datas
				/// </summary>
				public void GetBySqlStatement(string sql, params object[] sqlParams)
				{
						DataTable dataTable = Concert_data.GetBySqlStatement(sql, sqlParams);

						if (dataTable != null)	
								Load(dataTable.Rows);						
				}
				
				/// <summary>
				/// Gets all instances of Concert_datas
				/// </summary>
				public void GetAll()
				{
						DataTable dataTable = Concert_data.GetAll();

						if (dataTable != null)	
								Load(dataTable.Rows);						
				}
				
				#endregion
				
				#region Private members

				private readonly Concert_data.ConcurrencyOptions _concurrency;
				
				#endregion
		}
}
