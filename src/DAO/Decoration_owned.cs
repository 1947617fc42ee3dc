/*
 * Wraps the base data class for owned decoration rows with constructors, table-name accessors and
 * a typed list that fills itself from query results. The list holds one concurrency option and
 * passes it to every element it builds. GetBySqlStatement and GetAll fetch a DataTable from the
 * base class and, when one comes back, replace the list's contents with one new object per row.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using DAOData;

namespace DAO {
	[System.Serializable]
	public class Decoration_owned : DAOData.Decoration_owned {
		#region  Constructors

		public Decoration_owned() : base() {
		}

		public Decoration_owned(Int64 id) : base(id) {
		}

		public Decoration_owned(Int64 id, List<Fields> fields) : base(id,fields) {
		}

		protected internal Decoration_owned(DataRow dr) : base(dr) {
		}

		public Decoration_owned(ConcurrencyOptions concurrency) : base(concurrency) {
		}

		public Decoration_owned(Int64 id, ConcurrencyOptions concurrency) : base(id,concurrency) {
		}

		public Decoration_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id,fields,concurrency) {
		}

		protected internal Decoration_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr,concurrency) {
		}

		#endregion
		/// <summary>
		/// Ignore has the value 0, so a field of this type that was never set reads as Ignore.
		/// </summary>
		public enum ConcurrencyOptions {
			Ignore = 0,
			Strict
		}

		public enum Fields {
			Id,
			Id_savegame,
			Id_decoration,
			Purchasestate
		}


		#region Properties
		public static string LgTableName {
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited {
			get { return LayerGenTableNameDelimited; }
		}
		/// <summary>
		/// Exposes the inherited _isUpdate flag to subclasses and to code in the same assembly.
		/// </summary>
		protected internal bool IsUpdate() {
			return _isUpdate;
		}

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
		#endregion
	}

	[System.Serializable]
	public class Decoration_owneds : List<Decoration_owned> {
		private readonly Decoration_owned.ConcurrencyOptions _concurrency;
		public Decoration_owneds(Decoration_owned.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
		}

		public Decoration_owneds() : base() {
			_concurrency = Decoration_owned.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Clearing first makes each load replace the list rather than append to it, so an empty
		/// row collection leaves the list empty.
		/// </summary>
		protected void Load(DataRowCollection dataRows) {
			Clear();
			foreach (DataRow dataRow in dataRows) {
                Add(new Decoration_owned(dataRow,_concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dataTable = DAOData.Decoration_owned.GetBySqlStatement(sql,sqlParams);
			// A null table leaves the current contents untouched instead of clearing them.
			if (dataTable != null) {
				Load(dataTable.Rows);
			}
		}

		public void GetAll() {
			DataTable dataTable = DAOData.Decoration_owned.GetAll();
			if (dataTable != null) {
				Load(dataTable.Rows);
			}
		}
	}
}
