/*
 * Wraps the story record in a concrete entity class and a list type that loads stories from query
 * results. The entity's constructors and static name properties all defer to the DAOData base. The
 * list stores a concurrency option once and builds one Story per returned row with it, replacing
 * its contents on each successful query.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    #region Concrete

    [Serializable]
    public class Story : DAOData.Story
    {

		public Story() : base() { }
		public Story(long id) : base(id) { }
		public Story(long id, List<Story.Fields> fields) : base(id, fields) { }
        protected internal Story(DataRow dr) : base(dr) { }
        public Story(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Story(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Story(long id, List<Story.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Story(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
			
        public static string LgTableName 
		{
			get 
			{
				return LayerGenTableName;
			}
		}
		public static string LgTableNameDelimited 
		{
			get 
			{
				return LayerGenTableNameDelimited;
			}
		}
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName 
		{
			get 
			{
				return LayerGenPrimaryKey;
			}
		}

		public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

		/// <summary>
		/// Numbers the story's fifteen columns from 0 to 14 in declaration order, and is used to
		/// pick which fields the id-and-fields constructors load.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Type = 1,
			Id_savegame = 2,
			Id_channel = 3,
			Id_youtuber = 4,
			Param1 = 5,
			Param2 = 6,
			Param3 = 7,
			Creation_date = 8,
			Finish_date = 9,
			Complete = 10,
			Money = 11,
			Experience = 12,
			Min_views = 13,
			Min_subs = 14
		}
    }
    #endregion

    #region Storys

    [Serializable]
    public class Storys : List<Story>
    {
        private readonly Story.ConcurrencyOptions _concurrency;
        public Storys(Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Storys()
        {
            // The parameterless list defaults to Ignore, so any stories it loads are built with
            // ConcurrencyOptions.Ignore.
            _concurrency = Story.ConcurrencyOptions.Ignore;
        }
        protected void Load(DataRowCollection dataRows)
        {
            // Load clears before adding, so rows from an earlier query never mix with the new
            // ones.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Story(dr, _concurrency));
            }
        }
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dt = DAOData.Story.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
        public void GetAll()
        {
            var dt = DAOData.Story.GetAll();
            // When GetAll returns null the list is left untouched rather than emptied.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
    #endregion

}
