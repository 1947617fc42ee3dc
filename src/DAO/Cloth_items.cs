using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// DAOData generated collection class mapped to the table `Cloth_item`.
    /// The DAOData class is a serializable list class that resembles the structure of the Cloth_item table. 
    /// </summary>
    /// <remarks>
    /// Object Generated from Table `Cloth_item`
    /// Date         : 3/11/2019 8:33:50 PM
    /// Description  : DAOData Collection Object generated from table: `twd_db`.`Cloth_item`
    /// </remarks>
    [Serializable()]
    public class Cloth_items : List<Cloth_item>
    {
    #pragma warning disable 0649
		private readonly Cloth_item.ConcurrencyOptions _concurrency;
		#pragma warning restore 0649
		
        /// <summary>
        /// Cloth_items Constructor.
        /// </summary>
        public Cloth_items(Cloth_item.ConcurrencyOptions concurrency)
            : base()
        {
			_concurrency = concurrency;
        }
        
		/// <summary>
        /// Cloth_items Constructor.
        /// </summary>
        public Cloth_items()
            : base()
        {
			_concurrency = Cloth_item.ConcurrencyOptions.Ignore;
        }
		
		protected void Load(DataRowCollection dataRows) {
			Clear();
			foreach(DataRow dr in dataRows) {
				Cloth_item localCloth_item = new Cloth_item(dr, _concurrency);
				Add(localCloth_item);
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = Cloth_item.GetBySqlStatement(sql, sqlParams);
			if (dt != null)
				Load(dt.Rows);
		}
		
		public void GetAll() {
			DataTable dt = Cloth_item.GetAll();
			if(dt != null)
				Load(dt.Rows);
		}
	}
}
