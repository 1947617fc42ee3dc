/*
 * Holds one video record as an object whose properties mirror a fixed set of fields, each
 * identified by a DAO.Video.Fields value. Either constructor stores the concurrency option, sets
 * update mode and copies the connection string. It then builds two dictionaries: a per-field null
 * flag, with every field starting as true, and a map from each field to a string name. Only after
 * that does it load values, by id through Get or from a DataRow through Fill, and finally it
 * records the loaded key in _oldPrimaryKeyValue. Each property setter shown stores the value and
 * sets _isDirty, and the public setters also update that field's flag through UnsetNull, or
 * through SetNull for a null string.
 */
using System.Collections.Generic;
using System.Data;

namespace DAOData
{
    public abstract partial class Video
    {

        /// <summary>
        /// Loads a record by primary key. The fields list is passed on to Get and also decides
        /// read-only mode: a non-empty list marks the instance read-only. Traced: fields null gives
        /// _isReadOnly false, an empty list gives false, and a list holding only Fields.Title gives
        /// true.
        /// </summary>
        protected Video(long id, List<DAO.Video.Fields> fields, DAO.Video.ConcurrencyOptions concurrency)
        {
            // The concurrency option is only stored here. Both constructors keep it exactly as
            // passed.
            _concurrency = concurrency;
            _isUpdate = true;
            // _isDirty is cleared before Get runs, so the caller sees whatever state Get leaves in
            // it. The DataRow constructor orders this the other way and clears the flag after
            // Fill.
            _isDirty = false;
            // Both conditions are needed. The null test comes first, so fields.Count is never read
            // on a null list, and the Count test keeps an empty list from counting as a partial
            // load.
            _isReadOnly = (fields != null) && (fields.Count > 0);
            // Stores the value ConnectionString returns at construction time. A later change to
            // what ConnectionString returns does not alter this instance's copy.
            _connectionString = ConnectionString;
            // Every field starts flagged true. A value-type setter clears its flag through
            // UnsetNull on any assignment, zero included, so after Views = 0 the Views flag is
            // false. A field that is never assigned keeps true unless Get changes it.
            _nullDictionary = new Dictionary<DAO.Video.Fields, bool> { { DAO.Video.Fields.Id, true }, { DAO.Video.Fields.Id_savegame, true }, { DAO.Video.Fields.Id_channel, true }, { DAO.Video.Fields.Id_youtuber, true }, { DAO.Video.Fields.Video_type, true }, { DAO.Video.Fields.Title, true }, { DAO.Video.Fields.Status, true }, { DAO.Video.Fields.Views, true }, { DAO.Video.Fields.Subscribers, true }, { DAO.Video.Fields.Likes, true }, { DAO.Video.Fields.Dislikes, true }, { DAO.Video.Fields.Extra_id, true }, { DAO.Video.Fields.Channel_type, true }, { DAO.Video.Fields.Money, true }, { DAO.Video.Fields.Score_script, true }, { DAO.Video.Fields.Score_acting, true }, { DAO.Video.Fields.Score_audio, true }, { DAO.Video.Fields.Score_video, true }, { DAO.Video.Fields.Score_edition, true }, { DAO.Video.Fields.Render_time, true }, { DAO.Video.Fields.Upload_time, true }, { DAO.Video.Fields.Published_time, true }, { DAO.Video.Fields.Start_phase_time, true }, { DAO.Video.Fields.Subscribers_views, true }, { DAO.Video.Fields.Like_ratio_external_factor, true }, { DAO.Video.Fields.Like_ratio, true }, { DAO.Video.Fields.Video_age, true }, { DAO.Video.Fields.Last_total_views, true }, { DAO.Video.Fields.Progress_values, true }, { DAO.Video.Fields.Views_graf, true }, { DAO.Video.Fields.Video_effects, true }, { DAO.Video.Fields.Audio_effects, true }, { DAO.Video.Fields.Num_clips, true }, { DAO.Video.Fields.Id_group_pc, true }, { DAO.Video.Fields.Puntos_puzzle_edicion, true }, { DAO.Video.Fields.Virality, true }, { DAO.Video.Fields.Starting_trending_1, true }, { DAO.Video.Fields.Starting_trending_2, true }, { DAO.Video.Fields.Trending_video_type, true }, { DAO.Video.Fields.Last_subscribers_views, true }, { DAO.Video.Fields.Promo_factor, true }, { DAO.Video.Fields.Target_knowledge_entertainment, true }, { DAO.Video.Fields.Target_serious_humour, true }, { DAO.Video.Fields.Target_age, true }, { DAO.Video.Fields.Target_sex, true }, { DAO.Video.Fields.Target_adequation, true }, { DAO.Video.Fields.Cam_resolution, true }, { DAO.Video.Fields.Mic_filter, true }, { DAO.Video.Fields.Mic_recording, true }, { DAO.Video.Fields.Energy_points, true }, { DAO.Video.Fields.Render_points, true }, { DAO.Video.Fields.Total_score_contents, true }, { DAO.Video.Fields.Total_score_quality, true }, { DAO.Video.Fields.Total_score_edition, true }, { DAO.Video.Fields.Rendered_time, true }, { DAO.Video.Fields.Uploaded_time, true }, { DAO.Video.Fields.Money_crowdfunding, true }, { DAO.Video.Fields.Interest, true }, { DAO.Video.Fields.Automatic, true }, { DAO.Video.Fields.Publish_asap, true }, { DAO.Video.Fields.Copyright, true }, { DAO.Video.Fields.Strike, true }, { DAO.Video.Fields.Strike_fixed, true }, { DAO.Video.Fields.Views_organic, true }, { DAO.Video.Fields.Views_subcribers, true }, { DAO.Video.Fields.Id_interviewed, true }, { DAO.Video.Fields.Scene, true }, { DAO.Video.Fields.Publish_date, true }, { DAO.Video.Fields.Absolute_score, true }, { DAO.Video.Fields.Percent_score, true }, { DAO.Video.Fields.Extra_id2, true }, { DAO.Video.Fields.Croma, true }, { DAO.Video.Fields.Extra_id3, true }, { DAO.Video.Fields.Collaborator_extra, true }, { DAO.Video.Fields.Num_likes_comments, true }, { DAO.Video.Fields.Colab_interest, true }, { DAO.Video.Fields.Money_spent, true } };
            // Maps each field to a string name. Id alone takes LayerGenPrimaryKey instead of a
            // literal; every other name is the field name in lowercase, spelled exactly as it
            // stands, such as "views_subcribers". Both dictionaries are assigned before Get, so
            // they already exist whenever Get reads or updates them.
            _internalNameDictionary = new Dictionary<DAO.Video.Fields, string> { { DAO.Video.Fields.Id, LayerGenPrimaryKey }, { DAO.Video.Fields.Id_savegame, "id_savegame" }, { DAO.Video.Fields.Id_channel, "id_channel" }, { DAO.Video.Fields.Id_youtuber, "id_youtuber" }, { DAO.Video.Fields.Video_type, "video_type" }, { DAO.Video.Fields.Title, "title" }, { DAO.Video.Fields.Status, "status" }, { DAO.Video.Fields.Views, "views" }, { DAO.Video.Fields.Subscribers, "subscribers" }, { DAO.Video.Fields.Likes, "likes" }, { DAO.Video.Fields.Dislikes, "dislikes" }, { DAO.Video.Fields.Extra_id, "extra_id" }, { DAO.Video.Fields.Channel_type, "channel_type" }, { DAO.Video.Fields.Money, "money" }, { DAO.Video.Fields.Score_script, "score_script" }, { DAO.Video.Fields.Score_acting, "score_acting" }, { DAO.Video.Fields.Score_audio, "score_audio" }, { DAO.Video.Fields.Score_video, "score_video" }, { DAO.Video.Fields.Score_edition, "score_edition" }, { DAO.Video.Fields.Render_time, "render_time" }, { DAO.Video.Fields.Upload_time, "upload_time" }, { DAO.Video.Fields.Published_time, "published_time" }, { DAO.Video.Fields.Start_phase_time, "start_phase_time" }, { DAO.Video.Fields.Subscribers_views, "subscribers_views" }, { DAO.Video.Fields.Like_ratio_external_factor, "like_ratio_external_factor" }, { DAO.Video.Fields.Like_ratio, "like_ratio" }, { DAO.Video.Fields.Video_age, "video_age" }, { DAO.Video.Fields.Last_total_views, "last_total_views" }, { DAO.Video.Fields.Progress_values, "progress_values" }, { DAO.Video.Fields.Views_graf, "views_graf" }, { DAO.Video.Fields.Video_effects, "video_effects" }, { DAO.Video.Fields.Audio_effects, "audio_effects" }, { DAO.Video.Fields.Num_clips, "num_clips" }, { DAO.Video.Fields.Id_group_pc, "id_group_pc" }, { DAO.Video.Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion" }, { DAO.Video.Fields.Virality, "virality" }, { DAO.Video.Fields.Starting_trending_1, "starting_trending_1" }, { DAO.Video.Fields.Starting_trending_2, "starting_trending_2" }, { DAO.Video.Fields.Trending_video_type, "trending_video_type" }, { DAO.Video.Fields.Last_subscribers_views, "last_subscribers_views" }, { DAO.Video.Fields.Promo_factor, "promo_factor" }, { DAO.Video.Fields.Target_knowledge_entertainment, "target_knowledge_entertainment" }, { DAO.Video.Fields.Target_serious_humour, "target_serious_humour" }, { DAO.Video.Fields.Target_age, "target_age" }, { DAO.Video.Fields.Target_sex, "target_sex" }, { DAO.Video.Fields.Target_adequation, "target_adequation" }, { DAO.Video.Fields.Cam_resolution, "cam_resolution" }, { DAO.Video.Fields.Mic_filter, "mic_filter" }, { DAO.Video.Fields.Mic_recording, "mic_recording" }, { DAO.Video.Fields.Energy_points, "energy_points" }, { DAO.Video.Fields.Render_points, "render_points" }, { DAO.Video.Fields.Total_score_contents, "total_score_contents" }, { DAO.Video.Fields.Total_score_quality, "total_score_quality" }, { DAO.Video.Fields.Total_score_edition, "total_score_edition" }, { DAO.Video.Fields.Rendered_time, "rendered_time" }, { DAO.Video.Fields.Uploaded_time, "uploaded_time" }, { DAO.Video.Fields.Money_crowdfunding, "money_crowdfunding" }, { DAO.Video.Fields.Interest, "interest" }, { DAO.Video.Fields.Automatic, "automatic" }, { DAO.Video.Fields.Publish_asap, "publish_asap" }, { DAO.Video.Fields.Copyright, "copyright" }, { DAO.Video.Fields.Strike, "strike" }, { DAO.Video.Fields.Strike_fixed, "strike_fixed" }, { DAO.Video.Fields.Views_organic, "views_organic" }, { DAO.Video.Fields.Views_subcribers, "views_subcribers" }, { DAO.Video.Fields.Id_interviewed, "id_interviewed" }, { DAO.Video.Fields.Scene, "scene" }, { DAO.Video.Fields.Publish_date, "publish_date" }, { DAO.Video.Fields.Absolute_score, "absolute_score" }, { DAO.Video.Fields.Percent_score, "percent_score" }, { DAO.Video.Fields.Extra_id2, "extra_id2" }, { DAO.Video.Fields.Croma, "croma" }, { DAO.Video.Fields.Extra_id3, "extra_id3" }, { DAO.Video.Fields.Collaborator_extra, "collaborator_extra" }, { DAO.Video.Fields.Num_likes_comments, "num_likes_comments" }, { DAO.Video.Fields.Colab_interest, "colab_interest" }, { DAO.Video.Fields.Money_spent, "money_spent" } };

            // Get receives the same fields list that decided _isReadOnly just above.
            Get(id, fields);

            // Captured after Get, so it holds the key as loaded. A later change through the Id
            // setter leaves this copy untouched, and the two values can then be compared.
            _oldPrimaryKeyValue = this._id;
        }
        
        /// <summary>
        /// Builds the object from a DataRow already in hand. Here _isReadOnly is always false,
        /// whatever columns the row carries, which differs from the id constructor.
        /// </summary>
        protected Video(DataRow dr, DAO.Video.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            // Set unconditionally here, since this constructor has no field list to test.
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // The two constructors build these dictionaries identically. An edit to either list
            // belongs in the matching list of the other constructor as well, or the two ways of
            // loading will track different fields.
            _nullDictionary = new Dictionary<DAO.Video.Fields, bool> { { DAO.Video.Fields.Id, true }, { DAO.Video.Fields.Id_savegame, true }, { DAO.Video.Fields.Id_channel, true }, { DAO.Video.Fields.Id_youtuber, true }, { DAO.Video.Fields.Video_type, true }, { DAO.Video.Fields.Title, true }, { DAO.Video.Fields.Status, true }, { DAO.Video.Fields.Views, true }, { DAO.Video.Fields.Subscribers, true }, { DAO.Video.Fields.Likes, true }, { DAO.Video.Fields.Dislikes, true }, { DAO.Video.Fields.Extra_id, true }, { DAO.Video.Fields.Channel_type, true }, { DAO.Video.Fields.Money, true }, { DAO.Video.Fields.Score_script, true }, { DAO.Video.Fields.Score_acting, true }, { DAO.Video.Fields.Score_audio, true }, { DAO.Video.Fields.Score_video, true }, { DAO.Video.Fields.Score_edition, true }, { DAO.Video.Fields.Render_time, true }, { DAO.Video.Fields.Upload_time, true }, { DAO.Video.Fields.Published_time, true }, { DAO.Video.Fields.Start_phase_time, true }, { DAO.Video.Fields.Subscribers_views, true }, { DAO.Video.Fields.Like_ratio_external_factor, true }, { DAO.Video.Fields.Like_ratio, true }, { DAO.Video.Fields.Video_age, true }, { DAO.Video.Fields.Last_total_views, true }, { DAO.Video.Fields.Progress_values, true }, { DAO.Video.Fields.Views_graf, true }, { DAO.Video.Fields.Video_effects, true }, { DAO.Video.Fields.Audio_effects, true }, { DAO.Video.Fields.Num_clips, true }, { DAO.Video.Fields.Id_group_pc, true }, { DAO.Video.Fields.Puntos_puzzle_edicion, true }, { DAO.Video.Fields.Virality, true }, { DAO.Video.Fields.Starting_trending_1, true }, { DAO.Video.Fields.Starting_trending_2, true }, { DAO.Video.Fields.Trending_video_type, true }, { DAO.Video.Fields.Last_subscribers_views, true }, { DAO.Video.Fields.Promo_factor, true }, { DAO.Video.Fields.Target_knowledge_entertainment, true }, { DAO.Video.Fields.Target_serious_humour, true }, { DAO.Video.Fields.Target_age, true }, { DAO.Video.Fields.Target_sex, true }, { DAO.Video.Fields.Target_adequation, true }, { DAO.Video.Fields.Cam_resolution, true }, { DAO.Video.Fields.Mic_filter, true }, { DAO.Video.Fields.Mic_recording, true }, { DAO.Video.Fields.Energy_points, true }, { DAO.Video.Fields.Render_points, true }, { DAO.Video.Fields.Total_score_contents, true }, { DAO.Video.Fields.Total_score_quality, true }, { DAO.Video.Fields.Total_score_edition, true }, { DAO.Video.Fields.Rendered_time, true }, { DAO.Video.Fields.Uploaded_time, true }, { DAO.Video.Fields.Money_crowdfunding, true }, { DAO.Video.Fields.Interest, true }, { DAO.Video.Fields.Automatic, true }, { DAO.Video.Fields.Publish_asap, true }, { DAO.Video.Fields.Copyright, true }, { DAO.Video.Fields.Strike, true }, { DAO.Video.Fields.Strike_fixed, true }, { DAO.Video.Fields.Views_organic, true }, { DAO.Video.Fields.Views_subcribers, true }, { DAO.Video.Fields.Id_interviewed, true }, { DAO.Video.Fields.Scene, true }, { DAO.Video.Fields.Publish_date, true }, { DAO.Video.Fields.Absolute_score, true }, { DAO.Video.Fields.Percent_score, true }, { DAO.Video.Fields.Extra_id2, true }, { DAO.Video.Fields.Croma, true }, { DAO.Video.Fields.Extra_id3, true }, { DAO.Video.Fields.Collaborator_extra, true }, { DAO.Video.Fields.Num_likes_comments, true }, { DAO.Video.Fields.Colab_interest, true }, { DAO.Video.Fields.Money_spent, true } };
            _internalNameDictionary = new Dictionary<DAO.Video.Fields, string> { { DAO.Video.Fields.Id, LayerGenPrimaryKey }, { DAO.Video.Fields.Id_savegame, "id_savegame" }, { DAO.Video.Fields.Id_channel, "id_channel" }, { DAO.Video.Fields.Id_youtuber, "id_youtuber" }, { DAO.Video.Fields.Video_type, "video_type" }, { DAO.Video.Fields.Title, "title" }, { DAO.Video.Fields.Status, "status" }, { DAO.Video.Fields.Views, "views" }, { DAO.Video.Fields.Subscribers, "subscribers" }, { DAO.Video.Fields.Likes, "likes" }, { DAO.Video.Fields.Dislikes, "dislikes" }, { DAO.Video.Fields.Extra_id, "extra_id" }, { DAO.Video.Fields.Channel_type, "channel_type" }, { DAO.Video.Fields.Money, "money" }, { DAO.Video.Fields.Score_script, "score_script" }, { DAO.Video.Fields.Score_acting, "score_acting" }, { DAO.Video.Fields.Score_audio, "score_audio" }, { DAO.Video.Fields.Score_video, "score_video" }, { DAO.Video.Fields.Score_edition, "score_edition" }, { DAO.Video.Fields.Render_time, "render_time" }, { DAO.Video.Fields.Upload_time, "upload_time" }, { DAO.Video.Fields.Published_time, "published_time" }, { DAO.Video.Fields.Start_phase_time, "start_phase_time" }, { DAO.Video.Fields.Subscribers_views, "subscribers_views" }, { DAO.Video.Fields.Like_ratio_external_factor, "like_ratio_external_factor" }, { DAO.Video.Fields.Like_ratio, "like_ratio" }, { DAO.Video.Fields.Video_age, "video_age" }, { DAO.Video.Fields.Last_total_views, "last_total_views" }, { DAO.Video.Fields.Progress_values, "progress_values" }, { DAO.Video.Fields.Views_graf, "views_graf" }, { DAO.Video.Fields.Video_effects, "video_effects" }, { DAO.Video.Fields.Audio_effects, "audio_effects" }, { DAO.Video.Fields.Num_clips, "num_clips" }, { DAO.Video.Fields.Id_group_pc, "id_group_pc" }, { DAO.Video.Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion" }, { DAO.Video.Fields.Virality, "virality" }, { DAO.Video.Fields.Starting_trending_1, "starting_trending_1" }, { DAO.Video.Fields.Starting_trending_2, "starting_trending_2" }, { DAO.Video.Fields.Trending_video_type, "trending_video_type" }, { DAO.Video.Fields.Last_subscribers_views, "last_subscribers_views" }, { DAO.Video.Fields.Promo_factor, "promo_factor" }, { DAO.Video.Fields.Target_knowledge_entertainment, "target_knowledge_entertainment" }, { DAO.Video.Fields.Target_serious_humour, "target_serious_humour" }, { DAO.Video.Fields.Target_age, "target_age" }, { DAO.Video.Fields.Target_sex, "target_sex" }, { DAO.Video.Fields.Target_adequation, "target_adequation" }, { DAO.Video.Fields.Cam_resolution, "cam_resolution" }, { DAO.Video.Fields.Mic_filter, "mic_filter" }, { DAO.Video.Fields.Mic_recording, "mic_recording" }, { DAO.Video.Fields.Energy_points, "energy_points" }, { DAO.Video.Fields.Render_points, "render_points" }, { DAO.Video.Fields.Total_score_contents, "total_score_contents" }, { DAO.Video.Fields.Total_score_quality, "total_score_quality" }, { DAO.Video.Fields.Total_score_edition, "total_score_edition" }, { DAO.Video.Fields.Rendered_time, "rendered_time" }, { DAO.Video.Fields.Uploaded_time, "uploaded_time" }, { DAO.Video.Fields.Money_crowdfunding, "money_crowdfunding" }, { DAO.Video.Fields.Interest, "interest" }, { DAO.Video.Fields.Automatic, "automatic" }, { DAO.Video.Fields.Publish_asap, "publish_asap" }, { DAO.Video.Fields.Copyright, "copyright" }, { DAO.Video.Fields.Strike, "strike" }, { DAO.Video.Fields.Strike_fixed, "strike_fixed" }, { DAO.Video.Fields.Views_organic, "views_organic" }, { DAO.Video.Fields.Views_subcribers, "views_subcribers" }, { DAO.Video.Fields.Id_interviewed, "id_interviewed" }, { DAO.Video.Fields.Scene, "scene" }, { DAO.Video.Fields.Publish_date, "publish_date" }, { DAO.Video.Fields.Absolute_score, "absolute_score" }, { DAO.Video.Fields.Percent_score, "percent_score" }, { DAO.Video.Fields.Extra_id2, "extra_id2" }, { DAO.Video.Fields.Croma, "croma" }, { DAO.Video.Fields.Extra_id3, "extra_id3" }, { DAO.Video.Fields.Collaborator_extra, "collaborator_extra" }, { DAO.Video.Fields.Num_likes_comments, "num_likes_comments" }, { DAO.Video.Fields.Colab_interest, "colab_interest" }, { DAO.Video.Fields.Money_spent, "money_spent" } };

            // Fill runs after both dictionaries exist, so they are already in place if Fill sets
            // flags or looks up names.
            Fill(dr);
            // Cleared after Fill, so any assignments Fill makes through the property setters do
            // not leave a freshly loaded object marked dirty.
            _isDirty = false;
            // As in the id constructor, this records the key as loaded, before any caller can
            // reach the protected Id setter.
            _oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Only the key has a protected setter, and unlike every other setter here it never calls
        /// SetNull or UnsetNull; it only marks the object dirty. The Id flag in _nullDictionary
        /// therefore stays as the constructor, Get or Fill left it.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }



        /// <summary>
        /// This setter and every other numeric setter below follow one sequence: store, mark dirty,
        /// clear the null flag. No numeric setter can set its flag back to true, since a long or
        /// float cannot be null.
        /// </summary>
        public virtual long Id_savegame {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                // _isDirty is set on every assignment with no comparison against the old value.
                // Id_savegame = Id_savegame therefore still marks the object dirty.
                _isDirty = true;
                // The flag is cleared only after the value is stored, so once the setter returns
                // the value and its flag agree.
                UnsetNull(DAO.Video.Fields.Id_savegame);
            }
        }

        public virtual long Id_channel {
            get { return _id_channel; }
            set
            {
                _id_channel = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Id_channel);
            }
        }

        public virtual long Id_youtuber {
            get { return _id_youtuber; }
            set
            {
                _id_youtuber = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Id_youtuber);
            }
        }

        public virtual long Video_type {
            get { return _video_type; }
            set
            {
                _video_type = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Video_type);
            }
        }

        /// <summary>
        /// Title, Progress_values and Views_graf are the string properties shown, and only their
        /// setters can turn a flag back to true. A null value calls SetNull, and any non-null value
        /// calls UnsetNull.
        /// </summary>
        public virtual string Title {
            get { return _title; }
            // _title is stored and _isDirty set before the null check, so assigning null still
            // marks the object dirty.
            set { _title = value; _isDirty = true;
                if (value == null)
                {
                    // Traced: Title = null stores null in _title and sets the Title flag to true.
                    // A later Title = "x" stores the text and calls UnsetNull, clearing that flag
                    // again.
                    SetNull(DAO.Video.Fields.Title);
                }
                else
                {
                    UnsetNull(DAO.Video.Fields.Title);
                }
            }
        }

        public virtual long Status {
            get { return _status; }
            set
            {
                _status = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Status);
            }
        }

        /// <summary>
        /// Views, Subscribers, Likes and Dislikes are long counters stored as given. The setter
        /// applies no range check, so a negative value passes through unchanged.
        /// </summary>
        public virtual long Views {
            get { return _views; }
            set
            {
                _views = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Views);
            }
        }

        public virtual long Subscribers {
            get { return _subscribers; }
            set
            {
                _subscribers = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Subscribers);
            }
        }

        public virtual long Likes {
            get { return _likes; }
            set
            {
                _likes = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Likes);
            }
        }

        public virtual long Dislikes {
            get { return _dislikes; }
            set
            {
                _dislikes = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Dislikes);
            }
        }

        public virtual long Extra_id {
            get { return _extra_id; }
            set
            {
                _extra_id = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Extra_id);
            }
        }

        public virtual long Channel_type {
            get { return _channel_type; }
            set
            {
                _channel_type = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Channel_type);
            }
        }

        /// <summary>
        /// Money is a float, unlike the long counters above. Whole amounts above 16,777,216 (2^24)
        /// can therefore not all be held exactly.
        /// </summary>
        public virtual float Money {
            get { return _money; }
            set
            {
                _money = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Money);
            }
        }

        /// <summary>
        /// The five Score_ setters store any float as given, NaN and infinity included. They apply
        /// no clamping or rounding.
        /// </summary>
        public virtual float Score_script {
            get { return _score_script; }
            set
            {
                _score_script = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Score_script);
            }
        }

        public virtual float Score_acting {
            get { return _score_acting; }
            set
            {
                _score_acting = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Score_acting);
            }
        }

        public virtual float Score_audio {
            get { return _score_audio; }
            set
            {
                _score_audio = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Score_audio);
            }
        }

        public virtual float Score_video {
            get { return _score_video; }
            set
            {
                _score_video = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Score_video);
            }
        }

        public virtual float Score_edition {
            get { return _score_edition; }
            set
            {
                _score_edition = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Score_edition);
            }
        }

        /// <summary>
        /// This time property, like the others that follow, is a float stored as passed. The setter
        /// attaches no unit and makes no conversion.
        /// </summary>
        public virtual float Render_time {
            get { return _render_time; }
            set
            {
                _render_time = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Render_time);
            }
        }

        public virtual float Upload_time {
            get { return _upload_time; }
            set
            {
                _upload_time = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Upload_time);
            }
        }

        public virtual float Published_time {
            get { return _published_time; }
            set
            {
                _published_time = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Published_time);
            }
        }

        public virtual float Start_phase_time {
            get { return _start_phase_time; }
            set
            {
                _start_phase_time = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Start_phase_time);
            }
        }

        public virtual float Subscribers_views {
            get { return _subscribers_views; }
            set
            {
                _subscribers_views = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Subscribers_views);
            }
        }

        public virtual float Like_ratio_external_factor {
            get { return _like_ratio_external_factor; }
            set
            {
                _like_ratio_external_factor = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Like_ratio_external_factor);
            }
        }

        /// <summary>
        /// Like_ratio is a stored field, not computed from Likes and Dislikes. Changing those
        /// counters leaves it as it was until it is assigned itself.
        /// </summary>
        public virtual float Like_ratio {
            get { return _like_ratio; }
            set
            {
                _like_ratio = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Like_ratio);
            }
        }

        public virtual float Video_age {
            get { return _video_age; }
            set
            {
                _video_age = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Video_age);
            }
        }

        /// <summary>
        /// Last_total_views is stored independently of Views. Nothing here keeps the two related,
        /// so callers must set each one themselves.
        /// </summary>
        public virtual long Last_total_views {
            get { return _last_total_views; }
            set
            {
                _last_total_views = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Last_total_views);
            }
        }

        /// <summary>
        /// Same null handling as Title: null sets the flag and a non-null value clears it. The
        /// string is kept exactly as given, with no parsing or checks here.
        /// </summary>
        public virtual string Progress_values {
            get { return _progress_values; }
            set { _progress_values = value; _isDirty = true;
                if (value == null)
                {
                    SetNull(DAO.Video.Fields.Progress_values);
                }
                else
                {
                    UnsetNull(DAO.Video.Fields.Progress_values);
                }
            }
        }

        public virtual string Views_graf {
            get { return _views_graf; }
            // Value and dirty flag are written first, so the null branch below only decides which
            // flag call runs.
            set { _views_graf = value; _isDirty = true;
                if (value == null)
                {
                    SetNull(DAO.Video.Fields.Views_graf);
                }
                else
                {
                    UnsetNull(DAO.Video.Fields.Views_graf);
                }
            }
        }

        /// <summary>
        /// Stored as a single long. The setter does not interpret or validate the number.
        /// </summary>
        public virtual long Video_effects {
            get { return _video_effects; }
            set
            {
                _video_effects = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Video_effects);
            }
        }

        public virtual long Audio_effects {
            get { return _audio_effects; }
            set
            {
                _audio_effects = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Audio_effects);
            }
        }

        public virtual long Num_clips {
            get { return _num_clips; }
            set
            {
                _num_clips = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Num_clips);
            }
        }

        public virtual long Id_group_pc {
            get { return _id_group_pc; }
            set
            {
                _id_group_pc = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Id_group_pc);
            }
        }

        /// <summary>
        /// Follows the same store, mark dirty, UnsetNull sequence as the other long properties.
        /// </summary>
        public virtual long Puntos_puzzle_edicion {
            get { return _puntos_puzzle_edicion; }
            set
            {
                _puntos_puzzle_edicion = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
            }
        }

        /// <summary>
        /// A float, stored without any clamping or range check.
        /// </summary>
        public virtual float Virality {
            get { return _virality; }
            set
            {
                _virality = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Virality);
            }
        }

        public virtual long Starting_trending_1 {
            get { return _starting_trending_1; }
            set
            {
                _starting_trending_1 = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Starting_trending_1);
            }
        }

        public virtual long Starting_trending_2 {
            get { return _starting_trending_2; }
            set
            {
                _starting_trending_2 = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Starting_trending_2);
            }
        }

        /// <summary>
        /// Trending_video_type is a float while Video_type is a long. They are separate fields with
        /// separate null flags, and setting one leaves the other as it was.
        /// </summary>
        public virtual float Trending_video_type {
            get { return _trending_video_type; }
            set
            {
                _trending_video_type = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Trending_video_type);
            }
        }

        public virtual long Last_subscribers_views {
            get { return _last_subscribers_views; }
            set
            {
                _last_subscribers_views = value;
                _isDirty = true;
                UnsetNull(DAO.Video.Fields.Last_subscribers_views);
            }
        }

        /// <summary>
        /// No setter shown reads _isReadOnly, this one included. An instance built from a non-empty
        /// field list still accepts this assignment and becomes dirty.
        /// </summary>
        public virtual float Promo_factor {
            get { return _promo_factor; }
            set
            {
                _promo_factor = value;
                _isDirty = true;
                // UnsetNull must be given the Fields value that matches the property. Passing a
                // different one would clear another field's flag and leave this one set.
                UnsetNull(DAO.Video.Fields.Promo_factor);
            }
        }
    }
}
