/*
 * Wraps a base record type for table gaming_name_generation and adds a list type that fills itself
 * from query results. Each record constructor passes its arguments unchanged to the base, and the
 * static name properties re-expose the base's table and key names. The list stores one concurrency
 * option when it is constructed and passes it to every record it builds. It replaces its whole
 * contents each time a query returns a table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
		/// <summary>
		/// Record object for manipulating records in table gaming_name_generation
		/// </summary>
		[Serializable()]
		public class Gaming_name_generation : DAOData.Gaming_name_generation {
				public Gaming_name_generation() : base() {}
				public Gaming_name_generation(long id) : base(id) { }
				public Gaming_name_generation(long id, List<Gaming_name_generation.Fields> fields) : base(id, fields) { }
				protected internal Gaming_name_generation(DataRow dr) : base(dr) { }
				public Gaming_name_generation(Gaming_name_generation.ConcurrencyOptions concurrency) : base(concurrency) { }
				public Gaming_name_generation(long id, Gaming_name_generation.ConcurrencyOptions concurrency) : base(id, concurrency) { }
				public Gaming_name_generation(long id, List<Gaming_name_generation.Fields> fields, Gaming_name_generation.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
				protected internal Gaming_name_generation(DataRow dr, Gaming_name_generation.ConcurrencyOptions concurrency) : base(dr, concurrency) { }

				public static string LgTableName { get { return Gaming_name_generation.LayerGenTableName; } }
				public static string LgTableNameDelimited { get { return Gaming_name_generation.LayerGenTableNameDelimited; } }

				/// <summary>
				/// Exposes the base's _isUpdate flag to derived types and to code in the same
				/// assembly.
				/// </summary>
				protected internal bool IsUpdate() { return this._isUpdate; }
				public static string LgPrimaryKeyName { get { return Gaming_name_generation.LayerGenPrimaryKey; } }

				public enum ConcurrencyOptions {
						Ignore = 0,
						Strict = 1
				}

				/// <summary>
				/// Values 0 to 6 name the record's columns; the constructors that take a list of
				/// these pass that list to the base.
				/// </summary>
				public enum Fields {
						Id = 0,
						Name = 1,
						Position = 2,
						Genre = 3,
						Channel_type = 4,
						Name_type = 5,
						Group = 6
				}
  }

    /// <summary>
    /// Collection class for Gaming_name_generation records
    /// </summary>
    [Serializable()]
    public class Gaming_name_generations : List<Gaming_name_generation> {

				private readonly Gaming_name_generation.ConcurrencyOptions _concurrency;

				public Gaming_name_generations(Gaming_name_generation.ConcurrencyOptions concurrency) {
						_concurrency = concurrency;
				}

				/// <summary>
				/// Without an argument, records are built with Ignore.
				/// </summary>
				public Gaming_name_generations() {
						_concurrency = Gaming_name_generation.ConcurrencyOptions.Ignore;
				}

				/// <summary>
				/// Clears first, so each load replaces the contents rather than appending; it adds
				/// one record per row.
				/// </summary>
				protected void Load(DataRowCollection dataRows) {
						Clear();
						foreach (DataRow dr in dataRows) {
								Add(new Gaming_name_generation(dr, _concurrency));
						}
				}

				/// <summary>
				/// When the base returns null, Load is skipped and the list keeps its previous
				/// contents.
				/// </summary>
				public void GetBySqlStatement(string sql, params object[] sqlParams) {
						DataTable dt = DAOData.Gaming_name_generation.GetBySqlStatement(sql, sqlParams);
						if (dt != null) {
								Load(dt.Rows);
						}
				}

				public void GetAll() {
						DataTable dt = DAOData.Gaming_name_generation.GetAll();
						if (dt != null) {
								Load(dt.Rows);
						}
				}
		}
}
