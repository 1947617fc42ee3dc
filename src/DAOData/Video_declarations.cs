/*
 * Holds the field storage, table metadata and constructors for one record of the video table: 77
 * typed backing fields, a bracketed column list with matching parameter placeholders, and two
 * lookup dictionaries keyed by the Fields enum. The parameterless constructor prepares an object
 * for a new row, leaving _isUpdate false and the saved key at 0. The constructor taking an id sets
 * _isUpdate true, builds the same dictionaries, and only then calls Get(id). In both constructors
 * _oldPrimaryKeyValue is taken from _id as the very last step.
 */
using System;
using System.Collections.Generic;
using Fields = DAO.Video.Fields;
using ConcurrencyOptions = DAO.Video.ConcurrencyOptions;

namespace DAOData
{
    [System.Serializable]
	public abstract partial class Video
	{	
		#region Declarations
		// Protected to allow inheritance to override database field names and access properties as needed.
		protected const string LayerGenTableName = "video";
		/// <summary>
		/// Same table name wrapped in square brackets, the identifier quoting also used for every
		/// column in the field list below, so a name that clashes with a keyword stays valid.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[video]";
		/// <summary>
		/// Lists the 76 non-key columns in alphabetical order; the primary key column id is not
		/// among them. Each entry is bracketed, unlike the plain names stored in
		/// _internalNameDictionary.
		/// </summary>
		const string LayerGenFieldNames = "[absolute_score],[audio_effects],[automatic],[cam_resolution],[channel_type],[colab_interest],[collaborator_extra],[copyright],[croma],[dislikes],[energy_points],[extra_id],[extra_id2],[extra_id3],[id_channel],[id_group_pc],[id_interviewed],[id_savegame],[id_youtuber],[interest],[last_subscribers_views],[last_total_views],[like_ratio],[like_ratio_external_factor],[likes],[mic_filter],[mic_recording],[money],[money_crowdfunding],[money_spent],[num_clips],[num_likes_comments],[percent_score],[progress_values],[promo_factor],[publish_asap],[publish_date],[published_time],[puntos_puzzle_edicion],[render_points],[render_time],[rendered_time],[scene],[score_acting],[score_audio],[score_edition],[score_script],[score_video],[start_phase_time],[starting_trending_1],[starting_trending_2],[status],[strike],[strike_fixed],[subscribers],[subscribers_views],[target_adequation],[target_age],[target_knowledge_entertainment],[target_serious_humour],[target_sex],[title],[total_score_contents],[total_score_edition],[total_score_quality],[trending_video_type],[upload_time],[uploaded_time],[video_age],[video_effects],[video_type],[views],[views_graf],[views_organic],[views_subcribers],[virality]";
		const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36,@val37,@val38,@val39,@val40,@val41,@val42,@val43,@val44,@val45,@val46,@val47,@val48,@val49,@val50,@val51,@val52,@val53,@val54,@val55,@val56,@val57,@val58,@val59,@val60,@val61,@val62,@val63,@val64,@val65,@val66,@val67,@val68,@val69,@val70,@val71,@val72,@val73,@val74,@val75,@val76";
		/// <summary>
		/// Plain key column name, kept out of the field list; both constructors use it as the
		/// internal name of Fields.Id, so changing it here also changes that dictionary entry.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
	
		/// <summary>
		/// Backing value of the primary key; both constructors copy it into _oldPrimaryKeyValue,
		/// and in the parameterless one it is still the long default of 0 at that point.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private long _id_channel;
		private long _id_youtuber;
		private long _video_type;
		/// <summary>
		/// _title, _progress_values and _views_graf are the only string fields; every other column
		/// is held as a long or a float, so a type change in the table must be matched here.
		/// </summary>
		private string _title;
		private long _status;
		private long _views;
		private long _subscribers;
		private long _likes;
		private long _dislikes;
		private long _extra_id;
		private long _channel_type;
		/// <summary>
		/// Money is held as a float, while _money_spent further down is a long; code moving values
		/// between the two converts between those types.
		/// </summary>
		private float _money;
		private float _score_script;
		private float _score_acting;
		private float _score_audio;
		private float _score_video;
		private float _score_edition;
		private float _render_time;
		private float _upload_time;
		private float _published_time;
		private float _start_phase_time;
		private float _subscribers_views;
		private float _like_ratio_external_factor;
		private float _like_ratio;
		private float _video_age;
		private long _last_total_views;
		private string _progress_values;
		private string _views_graf;
		private long _video_effects;
		private long _audio_effects;
		private long _num_clips;
		private long _id_group_pc;
		private long _puntos_puzzle_edicion;
		private float _virality;
		private long _starting_trending_1;
		private long _starting_trending_2;
		private float _trending_video_type;
		private long _last_subscribers_views;
		private float _promo_factor;
		private float _target_knowledge_entertainment;
		private float _target_serious_humour;
		private float _target_age;
		private float _target_sex;
		private float _target_adequation;
		private long _cam_resolution;
		private long _mic_filter;
		private long _mic_recording;
		private long _energy_points;
		private long _render_points;
		private float _total_score_contents;
		private float _total_score_quality;
		private float _total_score_edition;
		private float _rendered_time;
		private float _uploaded_time;
		private float _money_crowdfunding;
		private float _interest;
		private long _automatic;
		private long _publish_asap;
		private long _copyright;
		private long _strike;
		private long _strike_fixed;
		private long _views_organic;
		private long _views_subcribers;
		private long _id_interviewed;
		private long _scene;
		/// <summary>
		/// Publish date is held as a float like the other time values, not as a DateTime.
		/// </summary>
		private float _publish_date;
		private float _absolute_score;
		private float _percent_score;
		private long _extra_id2;
		private long _croma;
		private long _extra_id3;
		private long _collaborator_extra;
		private long _num_likes_comments;
		private long _colab_interest;
		private long _money_spent;
	
		/// <summary>
		/// Both constructors reset this to false, so neither a freshly created object nor one just
		/// loaded by Get starts out marked dirty.
		/// </summary>
		private bool _isDirty;
	
		/// <summary>
		/// Builds an object for a row that does not exist yet: _isUpdate stays false, nothing is
		/// loaded, and every field is marked null.
		/// </summary>
		protected Video() 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			// By the time this body runs the instance initializer of ConnectionString has already
			// called Universal.GetConnectionString, so the readonly _connectionString receives
			// that value; it can only be set here or in the other constructor.
			_connectionString = ConnectionString;
		
			// Every one of the 77 fields, the key included, starts flagged true, so a new object
			// reports each column as null until something changes its entry.
			_nullDictionary = new Dictionary<DAO.Video.Fields, bool>()
			{	
				{Fields.Id, true}
				,
				{Fields.Id_savegame, true}
				,
				{Fields.Id_channel, true}
				,
				{Fields.Id_youtuber, true}
				,
				{Fields.Video_type, true}
				,
				{Fields.Title, true}
				,
				{Fields.Status, true}
				,
				{Fields.Views, true}
				,
				{Fields.Subscribers, true}
				,
				{Fields.Likes, true}
				,
				{Fields.Dislikes, true}
				,
				{Fields.Extra_id, true}
				,
				{Fields.Channel_type, true}
				,
				{Fields.Money, true}
				,
				{Fields.Score_script, true}
				,
				{Fields.Score_acting, true}
				,
				{Fields.Score_audio, true}
				,
				{Fields.Score_video, true}
				,
				{Fields.Score_edition, true}
				,
				{Fields.Render_time, true}
				,
				{Fields.Upload_time, true}
				,
				{Fields.Published_time, true}
				,
				{Fields.Start_phase_time, true}
				,
				{Fields.Subscribers_views, true}
				,
				{Fields.Like_ratio_external_factor, true}
				,
				{Fields.Like_ratio, true}
				,
				{Fields.Video_age, true}
				,
				{Fields.Last_total_views, true}
				,
				{Fields.Progress_values, true}
				,
				{Fields.Views_graf, true}
				,
				{Fields.Video_effects, true}
				,
				{Fields.Audio_effects, true}
				,
				{Fields.Num_clips, true}
				,
				{Fields.Id_group_pc, true}
				,
				{Fields.Puntos_puzzle_edicion, true}
				,
				{Fields.Virality, true}
				,
				{Fields.Starting_trending_1, true}
				,
				{Fields.Starting_trending_2, true}
				,
				{Fields.Trending_video_type, true}
				,
				{Fields.Last_subscribers_views, true}
				,
				{Fields.Promo_factor, true}
				,
				{Fields.Target_knowledge_entertainment, true}
				,
				{Fields.Target_serious_humour, true}
				,
				{Fields.Target_age, true}
				,
				{Fields.Target_sex, true}
				,
				{Fields.Target_adequation, true}
				,
				{Fields.Cam_resolution, true}
				,
				{Fields.Mic_filter, true}
				,
				{Fields.Mic_recording, true}
				,
				{Fields.Energy_points, true}
				,
				{Fields.Render_points, true}
				,
				{Fields.Total_score_contents, true}
				,
				{Fields.Total_score_quality, true}
				,
				{Fields.Total_score_edition, true}
				,
				{Fields.Rendered_time, true}
				,
				{Fields.Uploaded_time, true}
				,
				{Fields.Money_crowdfunding, true}
				,
				{Fields.Interest, true}
				,
				{Fields.Automatic, true}
				,
				{Fields.Publish_asap, true}
				,
				{Fields.Copyright, true}
				,
				{Fields.Strike, true}
				,
				{Fields.Strike_fixed, true}
				,
				{Fields.Views_organic, true}
				,
				{Fields.Views_subcribers, true}
				,
				{Fields.Id_interviewed, true}
				,
				{Fields.Scene, true}
				,
				{Fields.Publish_date, true}
				,
				{Fields.Absolute_score, true}
				,
				{Fields.Percent_score, true}
				,
				{Fields.Extra_id2, true}
				,
				{Fields.Croma, true}
				,
				{Fields.Extra_id3, true}
				,
				{Fields.Collaborator_extra, true}
				,
				{Fields.Num_likes_comments, true}
				,
				{Fields.Colab_interest, true}
				,
				{Fields.Money_spent, true}

			};
		
			// Maps each enum member to its column name without brackets; for example Fields.Money
			// maps to "money", which appears as "[money]" in LayerGenFieldNames. Fields.Id goes
			// through LayerGenPrimaryKey rather than a literal, so it follows that constant.
			_internalNameDictionary = new Dictionary<Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey}
				,
				{Fields.Id_savegame, "id_savegame"}
				,
				{Fields.Id_channel, "id_channel"}
				,
				{Fields.Id_youtuber, "id_youtuber"}
				,
				{Fields.Video_type, "video_type"}
				,
				{Fields.Title, "title"}
				,
				{Fields.Status, "status"}
				,
				{Fields.Views, "views"}
				,
				{Fields.Subscribers, "subscribers"}
				,
				{Fields.Likes, "likes"}
				,
				{Fields.Dislikes, "dislikes"}
				,
				{Fields.Extra_id, "extra_id"}
				,
				{Fields.Channel_type, "channel_type"}
				,
				{Fields.Money, "money"}
				,
				{Fields.Score_script, "score_script"}
				,
				{Fields.Score_acting, "score_acting"}
				,
				{Fields.Score_audio, "score_audio"}
				,
				{Fields.Score_video, "score_video"}
				,
				{Fields.Score_edition, "score_edition"}
				,
				{Fields.Render_time, "render_time"}
				,
				{Fields.Upload_time, "upload_time"}
				,
				{Fields.Published_time, "published_time"}
				,
				{Fields.Start_phase_time, "start_phase_time"}
				,
				{Fields.Subscribers_views, "subscribers_views"}
				,
				{Fields.Like_ratio_external_factor, "like_ratio_external_factor"}
				,
				{Fields.Like_ratio, "like_ratio"}
				,
				{Fields.Video_age, "video_age"}
				,
				{Fields.Last_total_views, "last_total_views"}
				,
				{Fields.Progress_values, "progress_values"}
				,
				{Fields.Views_graf, "views_graf"}
				,
				{Fields.Video_effects, "video_effects"}
				,
				{Fields.Audio_effects, "audio_effects"}
				,
				{Fields.Num_clips, "num_clips"}
				,
				{Fields.Id_group_pc, "id_group_pc"}
				,
				{Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion"}
				,
				{Fields.Virality, "virality"}
				,
				{Fields.Starting_trending_1, "starting_trending_1"}
				,
				{Fields.Starting_trending_2, "starting_trending_2"}
				,
				{Fields.Trending_video_type, "trending_video_type"}
				,
				{Fields.Last_subscribers_views, "last_subscribers_views"}
				,
				{Fields.Promo_factor, "promo_factor"}
				,
				{Fields.Target_knowledge_entertainment, "target_knowledge_entertainment"}
				,
				{Fields.Target_serious_humour, "target_serious_humour"}
				,
				{Fields.Target_age, "target_age"}
				,
				{Fields.Target_sex, "target_sex"}
				,
				{Fields.Target_adequation, "target_adequation"}
				,
				{Fields.Cam_resolution, "cam_resolution"}
				,
				{Fields.Mic_filter, "mic_filter"}
				,
				{Fields.Mic_recording, "mic_recording"}
				,
				{Fields.Energy_points, "energy_points"}
				,
				{Fields.Render_points, "render_points"}
				,
				{Fields.Total_score_contents, "total_score_contents"}
				,
				{Fields.Total_score_quality, "total_score_quality"}
				,
				{Fields.Total_score_edition, "total_score_edition"}
				,
				{Fields.Rendered_time, "rendered_time"}
				,
				{Fields.Uploaded_time, "uploaded_time"}
				,
				{Fields.Money_crowdfunding, "money_crowdfunding"}
				,
				{Fields.Interest, "interest"}
				,
				{Fields.Automatic, "automatic"}
				,
				{Fields.Publish_asap, "publish_asap"}
				,
				{Fields.Copyright, "copyright"}
				,
				{Fields.Strike, "strike"}
				,
				{Fields.Strike_fixed, "strike_fixed"}
				,
				{Fields.Views_organic, "views_organic"}
				,
				{Fields.Views_subcribers, "views_subcribers"}
				,
				{Fields.Id_interviewed, "id_interviewed"}
				,
				{Fields.Scene, "scene"}
				,
				{Fields.Publish_date, "publish_date"}
				,
				{Fields.Absolute_score, "absolute_score"}
				,
				{Fields.Percent_score, "percent_score"}
				,
				{Fields.Extra_id2, "extra_id2"}
				,
				{Fields.Croma, "croma"}
				,
				{Fields.Extra_id3, "extra_id3"}
				,
				{Fields.Collaborator_extra, "collaborator_extra"}
				,
				{Fields.Num_likes_comments, "num_likes_comments"}
				,
				{Fields.Colab_interest, "colab_interest"}
				,
				{Fields.Money_spent, "money_spent"}		
			};

			// Nothing has assigned _id yet, so this stores 0; a new object therefore carries 0 as
			// its previous key value.
			_oldPrimaryKeyValue = _id;// The default is always the object in memory
		}
	
		//IoC - All Data Objects require a primary key to hydrate
		protected Video(long id) 
		{
			_concurrency = ConcurrencyOptions.Ignore;//The default is to ignore all concurrency checking
			// True here because the object stands for a row that already exists and is loaded by
			// key, whereas the parameterless constructor leaves it false.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
		
			// Same table as in the parameterless constructor, rebuilt entry for entry; a field
			// added to or removed from the enum must be changed in both constructors, or the two
			// ways of creating an object will disagree.
			_nullDictionary = new Dictionary<DAO.Video.Fields, bool>()
			{	
				{Fields.Id, true}
				,
				{Fields.Id_savegame, true}
				,
				{Fields.Id_channel, true}
				,
				{Fields.Id_youtuber, true}
				,
				{Fields.Video_type, true}
				,
				{Fields.Title, true}
				,
				{Fields.Status, true}
				,
				{Fields.Views, true}
				,
				{Fields.Subscribers, true}
				,
				{Fields.Likes, true}
				,
				{Fields.Dislikes, true}
				,
				{Fields.Extra_id, true}
				,
				{Fields.Channel_type, true}
				,
				{Fields.Money, true}
				,
				{Fields.Score_script, true}
				,
				{Fields.Score_acting, true}
				,
				{Fields.Score_audio, true}
				,
				{Fields.Score_video, true}
				,
				{Fields.Score_edition, true}
				,
				{Fields.Render_time, true}
				,
				{Fields.Upload_time, true}
				,
				{Fields.Published_time, true}
				,
				{Fields.Start_phase_time, true}
				,
				{Fields.Subscribers_views, true}
				,
				{Fields.Like_ratio_external_factor, true}
				,
				{Fields.Like_ratio, true}
				,
				{Fields.Video_age, true}
				,
				{Fields.Last_total_views, true}
				,
				{Fields.Progress_values, true}
				,
				{Fields.Views_graf, true}
				,
				{Fields.Video_effects, true}
				,
				{Fields.Audio_effects, true}
				,
				{Fields.Num_clips, true}
				,
				{Fields.Id_group_pc, true}
				,
				{Fields.Puntos_puzzle_edicion, true}
				,
				{Fields.Virality, true}
				,
				{Fields.Starting_trending_1, true}
				,
				{Fields.Starting_trending_2, true}
				,
				{Fields.Trending_video_type, true}
				,
				{Fields.Last_subscribers_views, true}
				,
				{Fields.Promo_factor, true}
				,
				{Fields.Target_knowledge_entertainment, true}
				,
				{Fields.Target_serious_humour, true}
				,
				{Fields.Target_age, true}
				,
				{Fields.Target_sex, true}
				,
				{Fields.Target_adequation, true}
				,
				{Fields.Cam_resolution, true}
				,
				{Fields.Mic_filter, true}
				,
				{Fields.Mic_recording, true}
				,
				{Fields.Energy_points, true}
				,
				{Fields.Render_points, true}
				,
				{Fields.Total_score_contents, true}
				,
				{Fields.Total_score_quality, true}
				,
				{Fields.Total_score_edition, true}
				,
				{Fields.Rendered_time, true}
				,
				{Fields.Uploaded_time, true}
				,
				{Fields.Money_crowdfunding, true}
				,
				{Fields.Interest, true}
				,
				{Fields.Automatic, true}
				,
				{Fields.Publish_asap, true}
				,
				{Fields.Copyright, true}
				,
				{Fields.Strike, true}
				,
				{Fields.Strike_fixed, true}
				,
				{Fields.Views_organic, true}
				,
				{Fields.Views_subcribers, true}
				,
				{Fields.Id_interviewed, true}
				,
				{Fields.Scene, true}
				,
				{Fields.Publish_date, true}
				,
				{Fields.Absolute_score, true}
				,
				{Fields.Percent_score, true}
				,
				{Fields.Extra_id2, true}
				,
				{Fields.Croma, true}
				,
				{Fields.Extra_id3, true}
				,
				{Fields.Collaborator_extra, true}
				,
				{Fields.Num_likes_comments, true}
				,
				{Fields.Colab_interest, true}
				,
				{Fields.Money_spent, true}	
			};
		
			// Duplicate of the name map in the parameterless constructor, with the same key entry
			// drawn from LayerGenPrimaryKey; keep the two in step.
			_internalNameDictionary = new Dictionary<Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey}
				,
				{Fields.Id_savegame, "id_savegame"}
				,
				{Fields.Id_channel, "id_channel"}
				,
				{Fields.Id_youtuber, "id_youtuber"}
				,
				{Fields.Video_type, "video_type"}
				,
				{Fields.Title, "title"}
				,
				{Fields.Status, "status"}
				,
				{Fields.Views, "views"}
				,
				{Fields.Subscribers, "subscribers"}
				,
				{Fields.Likes, "likes"}
				,
				{Fields.Dislikes, "dislikes"}
				,
				{Fields.Extra_id, "extra_id"}
				,
				{Fields.Channel_type, "channel_type"}
				,
				{Fields.Money, "money"}
				,
				{Fields.Score_script, "score_script"}
				,
				{Fields.Score_acting, "score_acting"}
				,
				{Fields.Score_audio, "score_audio"}
				,
				{Fields.Score_video, "score_video"}
				,
				{Fields.Score_edition, "score_edition"}
				,
				{Fields.Render_time, "render_time"}
				,
				{Fields.Upload_time, "upload_time"}
				,
				{Fields.Published_time, "published_time"}
				,
				{Fields.Start_phase_time, "start_phase_time"}
				,
				{Fields.Subscribers_views, "subscribers_views"}
				,
				{Fields.Like_ratio_external_factor, "like_ratio_external_factor"}
				,
				{Fields.Like_ratio, "like_ratio"}
				,
				{Fields.Video_age, "video_age"}
				,
				{Fields.Last_total_views, "last_total_views"}
				,
				{Fields.Progress_values, "progress_values"}
				,
				{Fields.Views_graf, "views_graf"}
				,
				{Fields.Video_effects, "video_effects"}
				,
				{Fields.Audio_effects, "audio_effects"}
				,
				{Fields.Num_clips, "num_clips"}
				,
				{Fields.Id_group_pc, "id_group_pc"}
				,
				{Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion"}
				,
				{Fields.Virality, "virality"}
				,
				{Fields.Starting_trending_1, "starting_trending_1"}
				,
				{Fields.Starting_trending_2, "starting_trending_2"}
				,
				{Fields.Trending_video_type, "trending_video_type"}
				,
				{Fields.Last_subscribers_views, "last_subscribers_views"}
				,
				{Fields.Promo_factor, "promo_factor"}
				,
				{Fields.Target_knowledge_entertainment, "target_knowledge_entertainment"}
				,
				{Fields.Target_serious_humour, "target_serious_humour"}
				,
				{Fields.Target_age, "target_age"}
				,
				{Fields.Target_sex, "target_sex"}
				,
				{Fields.Target_adequation, "target_adequation"}
				,
				{Fields.Cam_resolution, "cam_resolution"}
				,
				{Fields.Mic_filter, "mic_filter"}
				,
				{Fields.Mic_recording, "mic_recording"}
				,
				{Fields.Energy_points, "energy_points"}
				,
				{Fields.Render_points, "render_points"}
				,
				{Fields.Total_score_contents, "total_score_contents"}
				,
				{Fields.Total_score_quality, "total_score_quality"}
				,
				{Fields.Total_score_edition, "total_score_edition"}
				,
				{Fields.Rendered_time, "rendered_time"}
				,
				{Fields.Uploaded_time, "uploaded_time"}
				,
				{Fields.Money_crowdfunding, "money_crowdfunding"}
				,
				{Fields.Interest, "interest"}
				,
				{Fields.Automatic, "automatic"}
				,
				{Fields.Publish_asap, "publish_asap"}
				,
				{Fields.Copyright, "copyright"}
				,
				{Fields.Strike, "strike"}
				,
				{Fields.Strike_fixed, "strike_fixed"}
				,
				{Fields.Views_organic, "views_organic"}
				,
				{Fields.Views_subcribers, "views_subcribers"}
				,
				{Fields.Id_interviewed, "id_interviewed"}
				,
				{Fields.Scene, "scene"}
				,
				{Fields.Publish_date, "publish_date"}
				,
				{Fields.Absolute_score, "absolute_score"}
				,
				{Fields.Percent_score, "percent_score"}
				,
				{Fields.Extra_id2, "extra_id2"}
				,
				{Fields.Croma, "croma"}
				,
				{Fields.Extra_id3, "extra_id3"}
				,
				{Fields.Collaborator_extra, "collaborator_extra"}
				,
				{Fields.Num_likes_comments, "num_likes_comments"}
				,
				{Fields.Colab_interest, "colab_interest"}
				,
				{Fields.Money_spent, "money_spent"}		
			};
		
			// Runs only after the flags, connection string and both dictionaries are assigned; if
			// this call moved above them, any member reached from Get that reads those
			// dictionaries would find them still null.
			Get(id);
			// Copies _id as it stands after Get returns, not the id argument itself, so the saved
			// key reflects whatever Get left in _id.
			_oldPrimaryKeyValue = _id;//This overwrites the default
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// Readonly, so only a constructor can assign it; both constructors copy it from
		/// ConnectionString, giving each instance the string it was built with.
		/// </summary>
		readonly string _connectionString;
		/// <summary>
		/// Instance field initializer, so Universal.GetConnectionString is called once for every
		/// object created, and before either constructor body runs.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		//This flag is used to determine if insert or update occurs with the save command
		protected bool _isUpdate;
	
		//Make the object read only
		bool _isReadOnly;
		
		//Holds the last read byte array for a concurrent key
		byte[] _concurrencyArray;
		
		//This flag is used to determine what columns should be extracted in the queries (concurrency columns are handled differently)
		readonly ConcurrencyOptions _concurrency;
		
		//This dictionary allows marking individual columns as null
		readonly Dictionary<Fields, bool> _nullDictionary;
		
		// This dictionary allows a type-safe way to get the database name
		readonly Dictionary<Fields, string> _internalNameDictionary;
		//A copy of the primary key value to allow updates
		private long _oldPrimaryKeyValue;
		#endregion
	}
}
