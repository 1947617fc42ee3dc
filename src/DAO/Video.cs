namespace DAOData
{
	using System.Linq;
	using Mono.Data.Sqlite;

	/// <summary>
	/// Partial class to manage Video entries.
	/// This class is under the Business Rules Layer.
	/// </summary>
	public abstract partial class Video
	{
		/// <summary>
		/// Gets or sets the Videos.Target_knowledge_entertainment column value.
		/// Porcentual idea of knowledge vs entertainment of the contents of the video
		/// </summary>
		public virtual float Target_knowledge_entertainment
		{
			get { return _target_knowledge_entertainment; }
			set 
			{
				_target_knowledge_entertainment = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Target_knowledge_entertainment);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Target_serious_humour column value.
		/// Porcentual idea of seriousness vs humour on the contents of the video
		/// </summary>
		public virtual float Target_serious_humour
		{
			get { return _target_serious_humour; }
			set 
			{
				_target_serious_humour = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Target_serious_humour);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Target_age column value.
		/// FreqEffect of contents on viewers according to its age
		/// </summary>
		public virtual float Target_age
		{
			get { return _target_age; }
			set 
			{
				_target_age = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Target_age);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Target_sex column value.
		/// FreqEffect of contents on viewers according to their sex
		/// </summary>
		public virtual float Target_sex
		{
			get { return _target_sex; }
			set 
			{
				_target_sex = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Target_sex);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Target_adequation column value.
		/// Measure of the chosen sponsor adequation
		/// </summary>
		public virtual float Target_adequation
		{
			get { return _target_adequation; }
			set 
			{
				_target_adequation = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Target_adequation);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Cam_resolution column value.
		/// Resolution chosen for the scene
		/// </summary>
		public virtual long Cam_resolution
		{
			get { return _cam_resolution; }
			set 
			{
				_cam_resolution = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Cam_resolution);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Mic_filter column value.
		/// Quality of the filter used to create the audio
		/// </summary>
		public virtual long Mic_filter
		{
			get { return _mic_filter; }
			set 
			{
				_mic_filter = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Mic_filter);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Mic_recording column value.
		/// Recording quality of the audio tool
		/// </summary>
		public virtual long Mic_recording
		{
			get { return _mic_recording; }
			set 
			{
				_mic_recording = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Mic_recording);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Energy_points column value.
		/// Energy required for the scene
		/// </summary>
		public virtual long Energy_points
		{
			get { return _energy_points; }
			set 
			{
				_energy_points = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Energy_points);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Render_points column value.
		/// Rendering power distribution through a second
		/// </summary>
		public virtual long Render_points
		{
			get { return _render_points; }
			set 
			{
				_render_points = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Render_points);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Total_score_contents column value.
		/// Total score for contents points
		/// </summary>
		public virtual float Total_score_contents
		{
			get { return _total_score_contents; }
			set 
			{
				_total_score_contents = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Total_score_contents);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Total_score_quality column value.
		/// Total score for quality points
		/// </summary>
		public virtual float Total_score_quality
		{
			get { return _total_score_quality; }
			set 
			{
				_total_score_quality = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Total_score_quality);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Total_score_edition column value.
		/// Total score for edition points
		/// </summary>
		public virtual float Total_score_edition
		{
			get { return _total_score_edition; }
			set 
			{
				_total_score_edition = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Total_score_edition);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Rendered_time column value.
		/// Rendered time of the video in seconds
		/// </summary>
		public virtual float Rendered_time
		{
			get { return _rendered_time; }
			set 
			{
				_rendered_time = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Rendered_time);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Uploaded_time column value.
		/// Uploaded time of the video in seconds
		/// </summary>
		public virtual float Uploaded_time
		{
			get { return _uploaded_time; }
			set 
			{
				_uploaded_time = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Uploaded_time);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Money_crowdfunding column value.
		/// Money invested on the crowdfunding for the video
		/// </summary>
		public virtual float Money_crowdfunding
		{
			get { return _money_crowdfunding; }
			set 
			{
				_money_crowdfunding = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Money_crowdfunding);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Interest column value.
		/// Received interest for playlists
		/// </summary>
		public virtual float Interest
		{
			get { return _interest; }
			set 
			{
				_interest = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Interest);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Automatic column value.
		/// Flag to indicate it comes from automated contents
		/// </summary>
		public virtual long Automatic
		{
			get { return _automatic; }
			set 
			{
				_automatic = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Automatic);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Publish_asap column value.
		/// Flag to indicate that the video will be published asap
		/// </summary>
		public virtual long Publish_asap
		{
			get { return _publish_asap; }
			set 
			{
				_publish_asap = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Publish_asap);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Copyright column value.
		/// Flag to indicate if copyright economics are active
		/// </summary>
		public virtual long Copyright
		{
			get { return _copyright; }
			set 
			{
				_copyright = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Copyright);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Strike column value.
		/// Time in seconds the bot will launch strikes to this channel
		/// </summary>
		public virtual long Strike
		{
			get { return _strike; }
			set 
			{
				_strike = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Strike);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Strike_fixed column value.
		/// Time in seconds the bot received a strike in this video
		/// </summary>
		public virtual long Strike_fixed
		{
			get { return _strike_fixed; }
			set 
			{
				_strike_fixed = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Strike_fixed);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Views_organic column value.
		/// Actual total views of the video (no subscribers)
		/// </summary>
		public virtual long Views_organic
		{
			get { return _views_organic; }
			set 
			{
				_views_organic = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Views_organic);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Views_subcribers column value.
		/// Actual views by subscribers of the video (not a part of total views)
		/// </summary>
		public virtual long Views_subcribers
		{
			get { return _views_subcribers; }
			set 
			{
				_views_subcribers = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Views_subcribers);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Id_interviewed column value.
		/// Id of the interviewed
		/// </summary>
		public virtual long Id_interviewed
		{
			get { return _id_interviewed; }
			set 
			{
				_id_interviewed = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Id_interviewed);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Scene column value.
		/// type of scene: A(Narrator), B(TwoNarrators), Collab(Video)
		/// </summary>
		public virtual long Scene
		{
			get { return _scene; }
			set 
			{
				_scene = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Scene);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Publish_date column value.
		/// Date of post production0
		/// </summary>
		public virtual float Publish_date
		{
			get { return _publish_date; }
			set 
			{
				_publish_date = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Publish_date);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Absolute_score column value.
		/// sum of all points gained
		/// </summary>
		public virtual float Absolute_score
		{
			get { return _absolute_score; }
			set 
			{
				_absolute_score = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Absolute_score);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Percent_score column value.
		/// score relative to the amount of work invested
		/// </summary>
		public virtual float Percent_score
		{
			get { return _percent_score; }
			set 
			{
				_percent_score = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Percent_score);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Extra_id2 column value.
		/// used by the economy algorithm for creating this video
		/// </summary>
		public virtual long Extra_id2
		{
			get { return _extra_id2; }
			set 
			{
				_extra_id2 = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Extra_id2);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Croma column value.
		/// used by the economy algorithm for creating this video
		/// </summary>
		public virtual long Croma
		{
			get { return _croma; }
			set 
			{
				_croma = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Croma);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Extra_id3 column value.
		/// used by the economy algorithm for creating this video
		/// </summary>
		public virtual long Extra_id3
		{
			get { return _extra_id3; }
			set 
			{
				_extra_id3 = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Extra_id3);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Collaborator_Extra column value.
		/// Flag to indicate that the id_interviewed is an Extra Collaborator
		/// </summary>
		public virtual long Collaborator_extra
		{
			get { return _collaborator_extra; }
			set 
			{
				_collaborator_extra = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Collaborator_extra);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Num_likes_comments column value.
		/// Number of likes/dislikes and comments of a video
		/// </summary>
		public virtual long Num_likes_comments
		{
			get { return _num_likes_comments; }
			set 
			{
				_num_likes_comments = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Num_likes_comments);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Colab_interest column value.
		/// Id of Channel offering video to another channel
		/// </summary>
		public virtual long Colab_interest
		{
			get { return _colab_interest; }
			set 
			{
				_colab_interest = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Colab_interest);
			}
		}

		/// <summary>
		/// Gets or sets the Videos.Money_spent column value.
		/// Total money spent done in Sub-cents, necessary for twitter ads campaigns
		/// </summary>
		public virtual long Money_spent
		{
			get { return _money_spent; }
			set 
			{
				_money_spent = value;
				_isDirty = true;
				UnsetNull(DAO.Video.Fields.Money_spent);
			}
		}
		
	}
	
}
