/*
 * Wraps a base data-access record for a talent-tree table and adds a list type that fills itself
 * from query results. The record type exposes the base class's table name, delimited table name,
 * primary key and update flag, and declares the concurrency and field enums its constructors take.
 * The list keeps one concurrency setting and gives it to every record it builds from the rows of a
 * returned DataTable.
 */
using DAO;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Talent_tree : DAOData.Talent_tree
    {
        public Talent_tree() { }
        public Talent_tree(long id) : base(id) { }
        public Talent_tree(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Row-based constructors are how Talent_trees.Load builds each record from query results.
        /// </summary>
        protected internal Talent_tree(DataRow dr) : base(dr) { }

        public Talent_tree(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Talent_tree(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Talent_tree(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Talent_tree(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        protected internal bool IsUpdate() { return _isUpdate; }

        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Type = 1,
            Literal = 2,
            Num_ranks = 3,
            Req_talents = 4,
            Id_talenttree = 5,
            Req_level = 6,
            Rank_initial = 7
        }
    }

    [System.Serializable]
    public class Talent_trees : List<Talent_tree>
    {
        private readonly Talent_tree.ConcurrencyOptions _concurrency;
        public Talent_trees(Talent_tree.ConcurrencyOptions concurrency) { this._concurrency = concurrency; }
        /// <summary>
        /// Without an explicit setting, every loaded record uses Ignore.
        /// </summary>
        public Talent_trees() { this._concurrency = Talent_tree.ConcurrencyOptions.Ignore; }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each query replace the list's contents rather than append to
            // them.
            Clear();
            foreach (DataRow dr in dataRows) Add(new Talent_tree(dr, _concurrency));
        }
        /// <summary>
        /// If the query returns null, Load is skipped and the list keeps its previous contents;
        /// GetAll behaves the same way.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams) { DataTable dt = Talent_tree.GetBySqlStatement(sql, sqlParams); if (dt != null) Load(dt.Rows); }
        public void GetAll() { DataTable dt = Talent_tree.GetAll(); if (dt != null) Load(dt.Rows); }
    }
}
