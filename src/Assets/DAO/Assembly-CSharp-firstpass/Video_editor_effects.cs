using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Video_editor_effects : DAOData.Video_editor_effects
    {

        #region Constructors

        public Video_editor_effects() : base() {}
        public Video_editor_effects(Int64 id) : base(id) {}
        public Video_editor_effects(Int64 id, List<Fields> fields) : base(id, fields) {}
        protected internal Video_editor_effects(DataRow dr) : base(dr) {}

        public Video_editor_effects(ConcurrencyOptions concurrency) : base(concurrency) {}
        public Video_editor_effects(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Video_editor_effects(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        protected internal Video_editor_effects(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        #endregion

        /// <summary>
        /// Gets the name of the table bound to this object.
        /// </summary>

        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// Gets the delimited name of the table bound to this object.
        /// </summary>

        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Gets a private value to test if the object has been updated, really for framework usage.
        /// </summary>

        protected internal bool IsUpdate() { return this._isUpdate; } 

        /// <summary>
        /// Gets the name of the primary key of the table bound to this object.
        /// </summary>

        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Name = 1,
            Software_version = 2,
            Render_points = 3,
            Skill = 4,
            Improvement = 5
        }

    } // End Class

    /// <summary>
    /// This is a DataContainer for items in table Video_editor_effects.
    /// </summary>

    [Serializable]
    public class Video_editor_effectss : List<Video_editor_effects>
    {

        private readonly Video_editor_effects.ConcurrencyOptions _concurrency;
        public Video_editor_effectss(Video_editor_effects.ConcurrencyOptions concurrency) : base()
        {
            _concurrency = concurrency;
        }

        public Video_editor_effectss() : base()
        {
            _concurrency = Video_editor_effects.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// This is a wrapper for the .Net method of Load to some extent, but it enables us to
        /// declare a placeholder for a Video_editor_effects object, returned from
        /// Video_editor_effects.GetDataRow(DataRow)
        /// </summary>

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Video_editor_effects(dr, _concurrency));
            }
        }

        /// <summary>
        /// Fill the DataContainer Video_editor_effectss, this container's data with a specific datasource and sql statement with parameters.
        /// </summary>

        public void GetBySqlStatement(String sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Video_editor_effects.GetBySqlStatement(sql, sqlParams);
            if (dt != null) Load(dt.Rows);
        }

        /// <summary>
        /// Fills the container Video_editor_effectss bound to table Video_editor_effects.
        /// </summary>

        public void GetAll()
        {
            DataTable dt = DAOData.Video_editor_effects.GetAll();
            if (dt != null) Load(dt.Rows);
        }

    } // End Class

} // End Namespace
