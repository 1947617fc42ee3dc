using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	#region Music_song_owned
	[Serializable]
	public class Music_song_owned : DAOData.Music_song_owned
	{
		#region constructors
		public Music_song_owned()
		{
		}
		
		public Music_song_owned(System.Int64 id) : base(id)
		{
		}

		public Music_song_owned(System.Int64 id, List<Fields> fields) : base(id, fields)
		{
		}

		protected internal Music_song_owned(DataRow dr) : base(dr)
		{
		}

		public Music_song_owned(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		
		public Music_song_owned(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}
		
		public Music_song_owned(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}
	
		protected internal Music_song_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}
		#endregion constructors
		
		/// <summary>
		/// The name that layer gen uses for the table corresponding to the
		/// <see cref="DAOData.Music_song_owned"/>model
		/// </summary>
		public static string LgTableName{get {return LayerGenTableName;}}
		
		/// <summary>
		/// The delimited name that layer gen uses for the table corresponding to the
		/// <see cref="DAOData.Music_song_owned"/>model
		/// </summary>
		public static string LgTableNameDelimited{get {return LayerGenTableNameDelimited;}}

		/// <summary>
		/// Returns the value of an internal state variable.  Do not call this.
		/// </summary>
		/// <returns>Do not call this</returns>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		/// <summary>
		/// The name that layer gen uses for the primary key field of 
		/// <see cref="DAOData.Music_song_owned"/> model
		/// </summary>
		public static string LgPrimaryKeyName{get{return LayerGenPrimaryKey;}}

		#region ConcurrencyOptions enumeration
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}
		#endregion ConcurrencyOptions enumeration

		#region Fields enumeration
		public enum Fields
		
		{
			Id,
			Id_song,
			Purchasestate,
			Remaining_views,
			Id_royalty
		}
		#endregion Fields enumeration
	}

	[Serializable]
	public class Music_song_owneds : List<Music_song_owned>

	{
		private readonly Music_song_owned.ConcurrencyOptions _concurrency = Music_song_owned.ConcurrencyOptions.Ignore;
		#region constructors
		public Music_song_owneds(Music_song_owned.ConcurrencyOptions concurrency): base()
		{
			_concurrency = concurrency;
		}
		public Music_song_owneds(): base()
		{
		}
		#endregion constructors

		#region load the RestModel objects from the data base
		/// <summary>
		/// Clears the items and then loads a list of RestModel objects based on the rows of a data table
		/// returned from the data base
		/// </summary>
		/// <param name="dataRows">
		/// A DataRowCollection, presumably of the Rows of a DataTable which was returned from the data base
		/// </param>
		protected void Load(DataRowCollection dataRows)
		{
			this.Clear();
			foreach(DataRow dr in dataRows)
			{
				Add(new Music_song_owned(dr, _concurrency));
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dataTable = DAOData.Music_song_owned.GetBySqlStatement(sql, sqlParams);
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
		
		/// <summary>
		/// Populates the object with all possible items in the underlying table
		/// </summary>
		public void GetAll()
		{
			DataTable dataTable = DAOData.Music_song_owned.GetAll();
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
		#endregion load the RestModel objects from the data base
	}
	#endregion Music_song_owned
}
