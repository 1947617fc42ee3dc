using System;
using System.Data;

namespace DAO
{
/// <summary>
/// The data class represents a record in the database.  A record in the database
/// represents one row in the "Food" table.
/// 
/// All fields in the table are represented here with the corresponding datatype.
/// The basic operations to insert, update, delete or refresh data in the database
/// are provided by the base class.  Optimistic concurrency can be set to be ignored
/// or strict.
/// 
/// Create on: 7/10/2013
/// </summary>
[Serializable] 
public class Food_data : DAOData.Food_data
{
		
/// <summary>
/// A concurrency value of 'ignore' means that optimistic concurrency will be ignored and last
/// write will always win when saving the data.  Strict means that data is checked
/// before an update or delete and a ConcurrencyException is thrown
/// </summary>
public enum ConcurrencyOptions
{
	/// Ignore concurrency mode - this implements 'last write wins' for optimistic
	/// concurrency control.  This is the default.
	Ignore,
	/// Strict concurrency mode - this will throw a ConcurrencyException if the 
	/// data was changed between time of query and time of update/delete.
	Strict
}

	/// <summary>
	/// Each instance represents a field in the Food_data class
	/// </summary>
	public enum Fields
	{
		Id,
		Type,
		Price,
		Hunger_reward,
		Level,
		House,
		Motivation,
		Name,
		Endless,
		Solid,
		Energy_reward,
		Season
	}
	
	#region Public Constructor(s)
	
	/// <summary>
	/// Default constructor.
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	public Food_data()
		: base()
	{}
	
	/// <summary>
	/// Constructor used for read 'GetById'.
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	public Food_data(long id)
		: base(id)
	{}

	/// <summary>
	/// Constructor used for 'GetByIdSelective'
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	public Food_data(long id, System.Collections.Generic.List<Fields> fields)
		: base(id, fields)
	{}

	/// <summary>
	/// Used for retrieving from a DataRow
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	protected internal Food_data(System.Data.DataRow dr)
		: base(dr)
	{}

	/// <summary>
	/// Using the passed concurrency update and delete using optimistic concurrency.
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	/// <param name="concurrency">ConcurrencyOptions defining concurrency mode</param>
	public Food_data(ConcurrencyOptions concurrency)
		: base(concurrency)
	{}
	
	/// <summary>
	/// Constructor with concurrency specified for optimistic concurrency control.
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	public Food_data(long id, ConcurrencyOptions concurrency)
		: base(id, concurrency)
	{}

	/// <summary>
	/// Constructor with concurrency specified for optimistic concurrency control.
	/// Used for 'GetByIdSelective'.
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	public Food_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
		: base(id, fields, concurrency)
	{}

	/// <summary>
	/// Used for retrieving from a DataRow with concurrency specified
	/// 
	/// Create on: 7/10/2013
	/// </summary>
	protected internal Food_data(System.Data.DataRow dr, ConcurrencyOptions concurrency)
		: base(dr, concurrency)
	{}

	#endregion

	/// <summary>
	/// Table name on the database for Food - Provided so there is no
	/// confusion about how the query should be formed.
	/// </summary>
	public static string LgTableName {	get { return LayerGenTableName; }	}
	public static string LgTableNameDelimited {	get { return LayerGenTableNameDelimited; }	}
	public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
	
	protected internal bool IsUpdate()
	{
		return _isUpdate;
	}
	
}
}
