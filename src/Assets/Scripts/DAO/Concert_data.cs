using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
		/// <summary>
		///  This object represents the properties and methods of a Concert.
		/// </summary>
		[Serializable]
		public class Concert_data : DAOData.Concert_data
		{

				#region Class Constructors

				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				public Concert_data() 
				{ 
				}

				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				/// <param name="id">Id</param>
				public Concert_data(long id) : base(id)
				{
				}

				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				/// <param name="id">Id</param>
				/// <param name="fields">List of fields to retreive for the TryAndGetByPrimaryKey method.</param>		
				public Concert_data(long id, List<Fields> fields) : base(id, fields)
				{
				}

				/// <summary>
				/// Internal constructor for Concert_data
			    /// </summary>
			    /// <param name="dr">DataRow</param>	
				protected internal Concert_data(DataRow dr) : base(dr)
				{
				}
				
				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				/// <param name="concurrency">ConcurrencyOptions</param>
				public Concert_data(ConcurrencyOptions concurrency) : base(concurrency)
				{
				}
				
				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				/// <param name="id">Id</param>
				/// <param name="concurrency">ConcurrencyOptions</param>
				public Concert_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
				{
				}

				/// <summary>
				/// Initializes a new instance of the Concert_data class.
				/// </summary>
				/// <param name="id">Id</param>
				/// <param name="fields">List of fields to retreive for the TryAndGetByPrimaryKey method.</param>
				/// <param name="concurrency">ConcurrencyOptions</param>		
				public Concert_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
				{
				}

				/// <summary>
				/// Internal constructor for Concert_data
			    /// </summary>
			    /// <param name="dr">DataRow</param>
				/// <param name="concurrency">ConcurrencyOptions</param>	
				protected internal Concert_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
				{
				}
				
				#endregion

				#region Public Properties

				/// <summary>
				/// Gets the name of the Concert_data table.
				/// </summary>
				/// <value>The database table name.</value>
				public static string LgTableName
				{
						get
						{
								return LayerGenTableName;
						}
				}

				/// <summary>
				/// Gets the name of the Concert_data table delimited.
				/// </summary>
				/// <value>The delimited database table name.</value>
				public static string LgTableNameDelimited
				{
						get
						{
								return LayerGenTableNameDelimited;
						}
				}

				/// <summary>
				/// Gets a value indicating whether 
				/// is an update operation; otherwise, it is an insert operation.
				/// </summary>
				/// <returns>Operation mode</returns>
				protected internal bool IsUpdate()
				{
						return _isUpdate;
				}
				
				#endregion	
		
				#region Public Properties

				/// <summary>
				/// Gets the Id for Concert_data
		        /// </summary>
				/// <value>Id primary key</value>
			    public static string LgPrimaryKeyName 
				{ 
						get 
						{
								return LayerGenPrimaryKey; 
						} 
				}
				
				#endregion	
				
				#region Enums

				/// <summary>
				/// ConcurrencyOptions
		        /// </summary>
			    public new enum ConcurrencyOptions
				{
						/// <summary>Ignore</summary>			
						Ignore, 

						/// <summary>Strict</summary>
						Strict
				}


				/// <summary>
				/// Fields
		        /// </summary>
			    public new enum Fields
				{
						/// <summary>Id</summary>			
						Id, 

						/// <summary>Min_players</summary>
						Min_players, 

						/// <summary>Players</summary>
						Players, 

						/// <summary>Visitors</summary>
						Visitors, 

						/// <summary>Song</summary>
						Song, 

						/// <summary>Anticipated_price</summary>
						Anticipated_price, 

						/// <summary>Score</summary>
						Score, 

						/// <summary>Instruments</summary>
						Instruments, 

						/// <summary>Difficulty</summary>
						Difficulty, 

						/// <summary>Creation_date</summary>
						Creation_date, 

						/// <summary>Init_subscribers</summary>
						Init_subscribers, 

						/// <summary>Id_organizer</summary>
						Id_organizer, 

						/// <summary>Recorded</summary>
						Recorded, 

						/// <summary>Marketing_type</summary>
						Marketing_type, 

						/// <summary>Score_to_beat</summary>
						Score_to_beat
				}
				
				#endregion					
		}
}
