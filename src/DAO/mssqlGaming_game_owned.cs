/*
 * Exposes the base record type under the DAO namespace: every constructor passes its arguments
 * unchanged to the base, and the static name properties hide the base ones with the table and key
 * names the base class holds.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace DAO
{
	[Serializable]
	public class Gaming_game_owned : DAOData.Gaming_game_owned
	{
		public Gaming_game_owned()
			: base()
		{
		}

		public Gaming_game_owned(long id)
			: base(id)
		{
		}

		public Gaming_game_owned(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Used by Gaming_game_owneds.Load to build one record from each row of a retrieved
		/// DataTable.
		/// </summary>
		protected internal Gaming_game_owned(System.Data.DataRow dr)
			: base(dr)
		{
		}

		public Gaming_game_owned(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Gaming_game_owned(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Gaming_game_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Gaming_game_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		public static new string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static new string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// The collection's parameterless constructor defaults to Ignore.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_game = 1,
			Id_savegame = 2,
			Purchasestate = 3
		}

		/// <summary>
		/// Returns the base class's _isUpdate flag unchanged.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static new string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
	}
}
