/*
 * Wraps the base DAOData.Video record type and adds a list type that fills itself from query
 * results. Video only forwards its constructors to the base and re-exposes base table and key
 * names plus the update flag. Videos keeps one ConcurrencyOptions value chosen at construction and
 * passes it to every Video it builds. Filling goes through base static queries that return a
 * DataTable, whose rows Load turns into Video objects, replacing any earlier contents.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DAO
{
    // Exception for missing row
    public class RowNotFoundException : Exception
    {
        /// <summary>
        /// The three constructors follow the usual exception pattern: no arguments, a message only,
        /// or a message plus an inner exception kept as the cause.
        /// </summary>
        public RowNotFoundException() { }

        public RowNotFoundException(string message) : base(message) { }

        public RowNotFoundException(string message, Exception inner) : base(message, inner) { }
    }


    [Serializable]
    public class Video : DAOData.Video
    {
        public Video() { } 

        public Video(long id) : base(id) { }
      
        public Video(long id, List<Fields> fields) : base(id, fields) { }

        /// <summary>
        /// The DataRow constructors are protected internal, so Videos.Load in the same assembly can
        /// build items from query rows, while outside code uses the id or field-list constructors.
        /// </summary>
        protected internal Video(DataRow dr) : base(dr) { }

        public Video(ConcurrencyOptions concurrency) : base(concurrency) { }

        public Video(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }

        public Video(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

        protected internal Video(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        /// <summary>
        /// Re-exposes the base table name as a public static property.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; } }

        public static string LgTableNameDelimited { get{ return LayerGenTableNameDelimited;} }

        /// <summary>
        /// Returns the base _isUpdate flag; only same-assembly or derived code can call it.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        // Get the primary key name from the base lib
        public static string LgPrimaryKeyName { get{ return LayerGenPrimaryKey; } }

        /// <summary>
        /// Ignore is 0, so default(ConcurrencyOptions) equals Ignore, the same value the
        /// parameterless Videos constructor picks.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// Holds 77 members numbered 0 to 76 with no gaps; constructors taking List&lt;Fields&gt;
        /// pass the list to the base unchanged.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_savegame = 1,
            Id_channel = 2,
            Id_youtuber = 3,
            Video_type = 4,
            Title = 5,
            Status = 6,
            Views = 7,
            Subscribers = 8,
            Likes = 9,
            Dislikes = 10,
            Extra_id = 11,
            Channel_type = 12,
            Money = 13,
            Score_script = 14,
            Score_acting = 15,
            Score_audio = 16,
            Score_video = 17,
            Score_edition = 18,
            Render_time = 19,
            Upload_time = 20,
            Published_time = 21,
            Start_phase_time = 22,
            Subscribers_views = 23,
            Like_ratio_external_factor = 24,
            Like_ratio = 25,
            Video_age = 26,
            Last_total_views = 27,
            Progress_values = 28,
            Views_graf = 29,
            Video_effects = 30,
            Audio_effects = 31,
            Num_clips = 32,
            Id_group_pc = 33,
            Puntos_puzzle_edicion = 34,
            Virality = 35,
            Starting_trending_1 = 36,
            Starting_trending_2 = 37,
            Trending_video_type = 38,
            Last_subscribers_views = 39,
            Promo_factor = 40,
            Target_knowledge_entertainment = 41,
            Target_serious_humour = 42,
            Target_age = 43,
            Target_sex = 44,
            Target_adequation = 45,
            Cam_resolution = 46,
            Mic_filter = 47,
            Mic_recording = 48,
            Energy_points = 49,
            Render_points = 50,
            Total_score_contents = 51,
            Total_score_quality = 52,
            Total_score_edition = 53,
            Rendered_time = 54,
            Uploaded_time = 55,
            Money_crowdfunding = 56,
            Interest = 57,
            Automatic = 58,
            Publish_asap = 59,
            Copyright = 60,
            Strike = 61,
            Strike_fixed = 62,
            Views_organic = 63,
            Views_subcribers = 64,
            Id_interviewed = 65,
            Scene = 66,
            Publish_date = 67,
            Absolute_score = 68,
            Percent_score = 69,
            Extra_id2 = 70,
            Croma = 71,
            Extra_id3 = 72,
            Collaborator_extra = 73,
            Num_likes_comments = 74,
            Colab_interest = 75,
            Money_spent = 76,
        }

    }

    [Serializable]
    public class Videos : List<Video>
    {
        /// <summary>
        /// Readonly, so it is set once per list and applied to every Video that Load builds.
        /// </summary>
        private readonly Video.ConcurrencyOptions _concurrency;

        public Videos(Video.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Videos()
        {
            this._concurrency = Video.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes repeated loads replace rather than append: GetAll followed by a
            // GetBySqlStatement returning 3 rows leaves 3 items.
            this.Clear();

            foreach (DataRow dr in dataRows)
            {
                Add(new Video(dr, this._concurrency));
            }
        }


        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Video.GetBySqlStatement(sql, sqlParams);

            // A null table leaves the list unchanged, while an empty table reaches Load and clears
            // it to zero items.
            if (dt != null)
            {
                this.Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dtResult = DAOData.Video.GetAll();

            // Same null rule as GetBySqlStatement: without a table the previous contents stay in
            // place.
            if (dtResult != null)
            {
                Load(dtResult.Rows);
            }
        }
    }
}
