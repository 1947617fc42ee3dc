/*
 * Wraps the Company table's data class: each constructor forwards to the matching DAOData.Company
 * base constructor, and static properties re-expose the base table name, delimited table name and
 * primary key name. Nested enums name the concurrency modes and the table's seven fields.
 */
namespace DAO
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  
  /// <summary>
  /// Manipulate data in the database in the Company table.
  /// </summary>
  [Serializable]
  public class Company : DAOData.Company {

    public Company() { }
    public Company(long id) : base(id) { }
    public Company(long id, List<Fields> fields) : base(id, fields) { }
    protected internal Company(DataRow dr) : base(dr) { }

    public Company(ConcurrencyOptions concurrency) : base(concurrency) { }
    public Company(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
    public Company(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
    /// <summary>
    /// Companys.Load calls this once per DataRow, passing the list's concurrency setting.
    /// </summary>
    protected internal Company(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

    static public string LgTableName {
      get {
        return LayerGenTableName;
        }
      }

    static public string LgTableNameDelimited {
      get {
        return LayerGenTableNameDelimited;
        }
      }

    protected internal bool IsUpdate() {
      return _isUpdate;
      }

    static public string LgPrimaryKeyName {
      get {
        return LayerGenPrimaryKey;
        }
      }

    public enum ConcurrencyOptions {
      Ignore = 0,
      Strict = 1
      }

    /// <summary>
    /// Numbered 0 to 6 in the same column order that Companys.GetBySqlStatement asks a query to
    /// return.
    /// </summary>
    public enum Fields {
      Id = 0,
      Id_company = 1,
      Affinity = 2,
      Id_youtuber = 3,
      Present_collected = 4,
      Id_npc = 5,
      Unlocked = 6
      }
    }
  }
