using System;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    /// <summary>
    /// Maps to the database table talent_tree_owned.
    /// </summary>
    [System.Serializable]
    public class Talent_tree_owned: DAOData.Talent_tree_owned
    { 
        /// <summary>
        /// The name of the table in the database that this class maps to.  This may be different
        /// than the name of the class, which is referred to as TableName.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; }}

        /// <summary>
        /// The name of the table in the database that this class maps to, with the name delimited.
        /// </summary>
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; }}

        /// <summary>
        /// True if this instance of this class represents a row in the database that already exists; false otherwise.
        /// </summary>
        /// <remarks>
        /// This function is used in Save() to determine if an Update or Insert is to be performed on Save().
        /// </remarks>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }
       
        /// <summary>
        /// The name of this table's primary key field; this will be "" if this table has no primary key.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
                	public enum ConcurrencyOptions {
		Ignore,
		Strict
	}
	
	public enum Fields
	{		
		Id,
		Id_talent,
		Id_savegame,
		Rank
	}
	
	/// <summary>
	/// Create a new instance of this class.  The value of the Id property will be the default value of the Id field.
	/// </summary>
	public Talent_tree_owned():base() { /*empty constructor*/ }	
	
	/// <summary>
	/// Create a new instance of this class.
	/// </summary>
	/// <param name="id">The new value of the Id property.</param>
	public Talent_tree_owned(long id):base(id) { /*empty constructor*/ }	
	
	/// <summary>
	/// Create a new instance of this class.
	/// </summary>
	/// <param name="id">The new value of the Id property.</param>
	/// <param name="fields">A list containing the fields that are initialized.  All other fields are initialized to their defaults.</param>
	public Talent_tree_owned(long id, List<Fields> fields):base(id,fields) { /*empty constructor*/ }
	
	/// <summary>
	/// Create a new instance of this class based on the specified DataRow.
	/// </summary>
	/// <param name="dr">A DataRow representing Talent_tree_owned.</param>
	protected internal Talent_tree_owned(System.Data.DataRow dr) : base(dr) { }
	
	/// <summary>
	/// Create a new instance of this class.  The value of the Id property will be the default value of the Id field.
	/// </summary>
	/// <param name="concurrency">Specify how to handle database concurrency conflicts.</param>
	public Talent_tree_owned(ConcurrencyOptions concurrency): base((ConcurrencyOptions)concurrency) { /*empty constructor*/ }
	
	/// <summary>
	/// Create a new instance of this class.
	/// </summary>
	/// <param name="id">The new value of the Id property.</param>
	/// <param name="concurrency">Specify how to handle database concurrency conflicts.</param>
	public Talent_tree_owned(long id, ConcurrencyOptions concurrency):base(id,(ConcurrencyOptions)concurrency) { /*empty constructor*/ }
	
	/// <summary>
	/// Create a new instance of this class.
	/// </summary>
	/// <param name="id">The new value of the Id property.</param>
	/// <param name="fields">A list containing the fields that are initialized.  All other fields are initialized to their defaults.</param>
	/// <param name="concurrency">Specify how to handle database concurrency conflicts.</param>
	public Talent_tree_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency):base(id,fields,(ConcurrencyOptions)concurrency) { /*empty constructor*/ }
	
	/// <summary>
	/// Create a new instance of this class based on the specified DataRow.
	/// </summary>
	/// <param name="dr">A DataRow representing Talent_tree_owned.</param>
	/// <param name="concurrency">Specify how to handle database concurrency conflicts.</param>
	protected internal Talent_tree_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr,(ConcurrencyOptions)concurrency) { }
    }
}
