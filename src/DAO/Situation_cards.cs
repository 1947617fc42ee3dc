using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace DAO
{
    #region Situation_cards

    /// <summary>
    /// Collection class for the <see cref="DAO.Situation_card"/> class.
    /// </summary>
    [Serializable()]
    public class Situation_cards : List<Situation_card>
    {
        /// <summary>
        /// This is fixed at construction and handed to every card that Load creates. A different
        /// mode needs a new collection.
        /// </summary>
        private readonly Situation_card.ConcurrencyOptions _concurrency;

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_cards"/> class setting optimistic concurrency.
        /// </summary>
        /// <param name="concurrency"></param>
        public Situation_cards(Situation_card.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        /// <summary>
        /// Provides a new instance of the <see cref="DAO.Situation_cards"/> class with concurrency ignored.
        /// </summary>
        public Situation_cards()
        {
            this._concurrency = Situation_card.ConcurrencyOptions.Ignore;
        }

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // The list is cleared first, so each load replaces the contents instead of appending
            // to them. Calling GetAll twice therefore does not duplicate cards.
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new Situation_card(dr, _concurrency));
        }

        public void GetBySqlStatement(String sql, params Object[] sqlParams)
        {
            System.Data.DataTable dt = DAOData.Situation_card.GetBySqlStatement(sql, sqlParams);
            // When no table comes back, the collection keeps its previous contents rather than
            // being emptied.
            if (dt != null)
                this.Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Situation_card.GetAll();
            // A null table leaves the existing items untouched here too.
            if (dt != null) Load(dt.Rows);
        }
    }
    #endregion
}
