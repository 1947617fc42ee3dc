/*
 * Wraps the base data-access class for rows that pair a genre, platform and channel type with a
 * score, adding table-name and primary-key accessors and the field and concurrency enums. The list
 * type fills itself from query results: GetAll and GetBySqlStatement fetch a DataTable from the
 * base class's static methods, then Load clears the list and builds one item per row using the
 * list's concurrency setting, which defaults to Ignore. A null table leaves the list exactly as it
 * was.
 */
#region Using Statements

using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;

#endregion


namespace DAO
{
	[Serializable]
	public class Genre_platform_adecuation : DAOData.Genre_platform_adecuation
	{
		public Genre_platform_adecuation()
			: base()
		{
		}

		public Genre_platform_adecuation(long id)
			: base(id)
		{
		}

		public Genre_platform_adecuation(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		protected internal Genre_platform_adecuation(DataRow dr)
			: base(dr)
		{
		}

        public Genre_platform_adecuation(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Genre_platform_adecuation(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        public Genre_platform_adecuation(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        protected internal Genre_platform_adecuation(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }

        public static string LgTableName
        {
            get
            {
                return Genre_platform_adecuation.LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return Genre_platform_adecuation.LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Exposes the base class's _isUpdate flag to derived types and to code in the same
        /// assembly.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return this._isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get
            {
                return Genre_platform_adecuation.LayerGenPrimaryKey;
            }
        }

        /// <summary>
        /// Ignore is 0 and is what the parameterless list constructor uses; the chosen value is
        /// only passed through to the base constructors.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Genre = 1,
            Platform = 2,
            Channel_type = 3,
            Score = 4
        }
    }

	[Serializable]
	public class Genre_platform_adecuations : List<Genre_platform_adecuation>
	{
        /// <summary>
        /// Set once by a constructor and applied to every item that Load creates.
        /// </summary>
        private readonly Genre_platform_adecuation.ConcurrencyOptions _concurrency;
        public Genre_platform_adecuations(Genre_platform_adecuation.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Genre_platform_adecuations()
        {
            this._concurrency = Genre_platform_adecuation.ConcurrencyOptions.Ignore;
        }

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes a repeat call replace the contents rather than append to them;
			// for example, calling GetAll twice on a 3-row table leaves 3 items, not 6.
			Clear();

			foreach (DataRow dr in dataRows)
			{
                Add(new Genre_platform_adecuation(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// The SQL text and its parameters go unchanged to the base class's static query.
			DataTable dt = DAOData.Genre_platform_adecuation.GetBySqlStatement(sql, sqlParams);

			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Genre_platform_adecuation.GetAll();

			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
