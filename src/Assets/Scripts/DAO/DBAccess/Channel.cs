/*
 * Wraps the DAOData.Channel base in the same shape as Castig. Each constructor forwards its
 * arguments unchanged to the base constructor with matching parameters, and the static name
 * properties and IsUpdate re-expose base members. Passing a ConcurrencyOptions value chooses the
 * base constructor that receives it; the forms without that argument pass none.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Represents a channel row.
    /// </summary>
    [Serializable]
    public class Channel : DAOData.Channel
    {
        #region Constructors
        public Channel() : base()
        {
        }

        /// <summary>
        /// Passes only the key to the base, which decides what the instance holds.
        /// </summary>
        public Channel(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Create a readonly instance with certain fields
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <param name="fields"></param>
        public Channel(long id, List<Fields> fields)
            : base(id, fields)
        {
        }

        /// <summary>
        /// This constructor is protected internal, so only this assembly, for example a collection
        /// loader, can build a Channel from a DataRow.
        /// </summary>
        protected internal Channel(DataRow dr)
            : base(dr)
        {
        }

        public Channel(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Channel(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        /// <summary>
        /// Create a readonly instance with certain fields
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <param name="fields"></param>
        public Channel(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        protected internal Channel(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }
        #endregion

        #region Custom domain methods
        /// <summary>
        /// Public static alias for the base table name, readable without an instance.
        /// </summary>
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

        /// <summary>
        /// Returns the base _isUpdate flag unchanged; nothing in this class writes it.
        /// </summary>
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
        #endregion

        /// <summary>
        /// This enum is a separate type from Castig.ConcurrencyOptions, so a value of one cannot be
        /// passed to the other's constructors without a cast.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        /// <summary>
        /// These are the column names for the List&lt;Fields&gt; constructors. Numbered groups such
        /// as Seriuous0 to Seriuous4 and Age0 to Age4 each run over indexes 0 to 4.
        /// </summary>
        public enum Fields
        {
            Id,
            Name,
            Type,
            Views,
            Subscribers,
            Status,
            Id_savegame,
            Language,
            Seriuous0,
            Seriuous1,
            Seriuous2,
            Seriuous3,
            Seriuous4,
            Know0,
            Know1,
            Know2,
            Know3,
            Know4,
            Age0,
            Age1,
            Age2,
            Age3,
            Age4,
            Sex0,
            Sex1,
            Sex2,
            Sex3,
            Sex4,
            Id_youtuber,
            Last_video_views,
            Last_video_date,
            Creation_date,
            Num_videos,
            Video_needed,
            Record_creativity,
            Record_recording,
            Record_edition
        }
    }
}
