using System;
using System.Collections.Generic;
using System.Linq;
using DAOData;

namespace DAO
{
    /// <summary>
    /// Maps to the database table talent_tree_owned.
    /// </summary>
    [System.Serializable]
    public class Talent_tree_owneds : System.Collections.Generic.List<Talent_tree_owned>
    {
        private readonly Talent_tree_owned.ConcurrencyOptions _concurrency;
             
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="concurrency">Specify how to handle database concurrency conflicts.</param>
	    public Talent_tree_owneds(Talent_tree_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
      
	    /// <summary>
	    /// Create a new instance of this class.  Default concurrency conflict checking will be in effect.
	    /// </summary>
	    public Talent_tree_owneds()
        {
            _concurrency = Talent_tree_owned.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Load objects of type Talent_tree_owned from a data row collection; must be called in any function that populates this list.
        /// </summary>
        /// <param name="dataRows">A collection of rows from which to populate this list.</param>
        protected void Load(System.Data.DataRowCollection dataRows)
        {
            this.Clear();
            foreach (System.Data.DataRow dr in dataRows)
            {
                this.Add(new Talent_tree_owned(dr, _concurrency));
            }
        }
 	                   
	    /// <summary>
	    /// Performs a SELECT on the database using the passed sql statement, and populates the current
	    /// Talent_tree_owneds instance with the results.
	    /// </summary>             
	    /// <param name="sql">The SQL statement to execute.</param>    
	    /// <param name="sqlParams">A list of parameters Object[] { param1name, param1value, ... paramNname, paramNvalue }).</param>
	    public void GetBySqlStatement(string sql, params object[] sqlParams)
	    {
		    System.Data.DataTable dt = DAOData.Talent_tree_owned.GetBySqlStatement(sql, sqlParams);
		    if (dt != null) { Load(dt.Rows); }
	    }

	    /// <summary>
	    /// Populates this list with all rows in the table.
	    /// </summary>	
	    public void GetAll()
	    {
		    System.Data.DataTable dt = DAOData.Talent_tree_owned.GetAll();
		    if (dt != null) { Load(dt.Rows); }
	    }
    }
}
