/*
 * Loads one row of the video table from SQLite into this object and records, for each field,
 * whether it holds a value. Get builds a column list from the requested fields and runs a SELECT
 * on the shared connection. It then copies each returned column into its property, calling
 * UnsetNull when a value is present and SetNull when the column is absent or holds DBNull. Those
 * calls share _nullDictionary with the public IsNull and SetNull, so after a load IsNull reports
 * both stored nulls and columns that were not selected. The load ends by clearing _isDirty and,
 * unless concurrency is ignored, storing a serialized snapshot in _concurrencyArray.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;
using System.Runtime.Serialization.Json;
using DAO;

namespace DAOData
{
	public abstract partial class Video 
	{
		#region Methods
		/// <summary>
		/// Scans the reader's columns by position and compares each name using exact,
		/// case-sensitive string equality, so a column whose name differs only in casing counts as
		/// absent. Get calls this once per field block, so a full load walks the column list once
		/// for every field; with a three-column result, each call makes at most three comparisons.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for( int i = 0; i < reader.FieldCount; ++i ) {
				if( reader.GetName( i ) == fieldName ) {
					return true;
				}
			}

			// Reached only when no column matched; a result with FieldCount 0 lands here without
			// entering the loop.
			return false;
		}

		/// <summary>
		/// Variant for DataRow input: it asks the owning table's column collection instead of
		/// scanning, so it reports the column as present even when this row's value in it is
		/// DBNull.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains( fieldName );
		}

		/// <summary>
		/// Loads the row whose id equals the given value into this object's properties and null
		/// flags instead of returning it. A null or empty fields list reads every column. Any
		/// failure surfaces as an Exception whose message starts with "SQL: " followed by the query
		/// text.
		/// </summary>
		protected void Get(long id, List<DAO.Video.Fields> fields)
		{
			// The id column always comes first, so the primary key read inside the loop is present
			// whatever subset is requested.
			string columns = "[id],";

			// Null and empty are treated alike: both select every column with *.
			if( fields == null || fields.Count == 0 )
			{
				columns = "*";
			}
			else
			{
				foreach( DAO.Video.Fields field in fields )
				{
					// Each requested field is mapped to its column name through
					// _internalNameDictionary and wrapped in brackets. A field listed twice puts
					// that column in the SELECT twice.
					columns += "[" + _internalNameDictionary[field] + "],";
				}

				// Removes the comma left after the last column. With two fields mapped to a and b,
				// the string goes from [id],[a],[b], to [id],[a],[b].
				columns = columns.TrimEnd(',');
			}

			// The id is appended as its decimal text; with id 42 and no fields this gives SELECT *
			// FROM [video] WHERE id=42.
			string mySql = "SELECT " + columns + " FROM [video] WHERE id=" + id;

			// The connection comes from a provider keyed by _connectionString and is not wrapped
			// in using here; this method disposes only the command and the reader.
			SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = mySql;
				cmd.Connection = cnn;

				// Execution, the not-found check and every column read all run inside this try, so
				// the catch can attach the SQL text to whatever fails.
				try{
					// The reader is disposed when this block exits, whether the loop finishes or
					// the not-found exception is thrown.
					using( SqliteDataReader reader = cmd.ExecuteReader() )
					{
						// An id with no matching row stops the load before any property, null flag
						// or _isDirty is touched, so the object keeps its previous state.
						if( !reader.HasRows ) 
						{
							// This throw sits inside the try, so callers see it as the
							// InnerException of the wrapping Exception, not as a
							// RowNotFoundException directly.
							throw new RowNotFoundException("video: Could not find row with id of " + id);
						}

						// The WHERE clause filters on id. If several rows ever matched, each pass
						// would overwrite the previous one and the last row's values would remain.
						while( reader.Read() )
						{
							// The key is read without a HasField check; this relies on the column
							// list always containing the key column, through either [id] or *. The
							// unboxing cast succeeds only if the boxed value is exactly a long.
							Id = (long)reader[LayerGenPrimaryKey];
							// UnsetNull clears only the flag and, unlike SetNull, leaves _isDirty
							// alone.
							UnsetNull(DAO.Video.Fields.Id);

							// Every column below follows this pattern. A column that was not
							// selected and a column holding DBNull both end in SetNull, so IsNull
							// cannot tell an unloaded field from a stored null. The HasField test
							// must come first, because the || short-circuit is what keeps
							// GetOrdinal from being called with a name that is not in the result.
							if( !HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")) ) 
							{
								SetNull(DAO.Video.Fields.Id_savegame);
							} 
							else 
							{
								// Unboxing with (long) succeeds only when the reader returns a
								// boxed Int64 for this column. Any other runtime type raises
								// InvalidCastException, which the catch wraps.
								Id_savegame = (long)reader["id_savegame"];
								UnsetNull(DAO.Video.Fields.Id_savegame);
							}
							
							if( !HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")) ) 
							{
								SetNull(DAO.Video.Fields.Id_channel);
							} 
							else 
							{
								Id_channel = (long)reader["id_channel"];
								UnsetNull(DAO.Video.Fields.Id_channel);
							}
							
							if( !HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")) ) 
							{
								SetNull(DAO.Video.Fields.Id_youtuber);
							} 
							else 
							{
								Id_youtuber = (long)reader["id_youtuber"];
								UnsetNull(DAO.Video.Fields.Id_youtuber);
							}
							
							if( !HasField("video_type", reader) || reader.IsDBNull(reader.GetOrdinal("video_type")) ) 
							{
								SetNull(DAO.Video.Fields.Video_type);
							} 
							else 
							{
								Video_type = (long)reader["video_type"];
								UnsetNull(DAO.Video.Fields.Video_type);
							}
							
							if( !HasField("title", reader) || reader.IsDBNull(reader.GetOrdinal("title")) ) 
							{
								SetNull(DAO.Video.Fields.Title);
							} 
							else 
							{
								// String columns use a reference cast, so the text is assigned as
								// the reader returned it. A value of any other type would raise
								// InvalidCastException.
								Title = (string)reader["title"];
								UnsetNull(DAO.Video.Fields.Title);
							}
							
							if( !HasField("status", reader) || reader.IsDBNull(reader.GetOrdinal("status")) ) 
							{
								SetNull(DAO.Video.Fields.Status);
							} 
							else 
							{
								Status = (long)reader["status"];
								UnsetNull(DAO.Video.Fields.Status);
							}
							
							if( !HasField("views", reader) || reader.IsDBNull(reader.GetOrdinal("views")) ) 
							{
								SetNull(DAO.Video.Fields.Views);
							} 
							else 
							{
								Views = (long)reader["views"];
								UnsetNull(DAO.Video.Fields.Views);
							}
							
							if( !HasField("subscribers", reader) || reader.IsDBNull(reader.GetOrdinal("subscribers")) ) 
							{
								SetNull(DAO.Video.Fields.Subscribers);
							} 
							else 
							{
								Subscribers = (long)reader["subscribers"];
								UnsetNull(DAO.Video.Fields.Subscribers);
							}
							
							if( !HasField("likes", reader) || reader.IsDBNull(reader.GetOrdinal("likes")) ) 
							{
								SetNull(DAO.Video.Fields.Likes);
							} 
							else 
							{
								Likes = (long)reader["likes"];
								UnsetNull(DAO.Video.Fields.Likes);
							}
							
							if( !HasField("dislikes", reader) || reader.IsDBNull(reader.GetOrdinal("dislikes")) ) 
							{
								SetNull(DAO.Video.Fields.Dislikes);
							} 
							else 
							{
								Dislikes = (long)reader["dislikes"];
								UnsetNull(DAO.Video.Fields.Dislikes);
							}
							
							if( !HasField("extra_id", reader) || reader.IsDBNull(reader.GetOrdinal("extra_id")) ) 
							{
								SetNull(DAO.Video.Fields.Extra_id);
							} 
							else 
							{
								Extra_id = (long)reader["extra_id"];
								UnsetNull(DAO.Video.Fields.Extra_id);
							}
							
							if( !HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type")) ) 
							{
								SetNull(DAO.Video.Fields.Channel_type);
							} 
							else 
							{
								Channel_type = (long)reader["channel_type"];
								UnsetNull(DAO.Video.Fields.Channel_type);
							}
							
							if( !HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")) ) 
							{
								SetNull(DAO.Video.Fields.Money);
							} 
							else 
							{
								// Float properties unbox with (float), which requires the boxed
								// value to be exactly a Single. A boxed Double is not converted
								// implicitly by an unboxing cast and would throw.
								Money = (float)reader["money"];
								UnsetNull(DAO.Video.Fields.Money);
							}
							
							if( !HasField("score_script", reader) || reader.IsDBNull(reader.GetOrdinal("score_script")) ) 
							{
								SetNull(DAO.Video.Fields.Score_script);
							} 
							else 
							{
								Score_script = (float)reader["score_script"];
								UnsetNull(DAO.Video.Fields.Score_script);
							}
							
							if( !HasField("score_acting", reader) || reader.IsDBNull(reader.GetOrdinal("score_acting")) ) 
							{
								SetNull(DAO.Video.Fields.Score_acting);
							} 
							else 
							{
								Score_acting = (float)reader["score_acting"];
								UnsetNull(DAO.Video.Fields.Score_acting);
							}
							
							if( !HasField("score_audio", reader) || reader.IsDBNull(reader.GetOrdinal("score_audio")) ) 
							{
								SetNull(DAO.Video.Fields.Score_audio);
							} 
							else 
							{
								Score_audio = (float)reader["score_audio"];
								UnsetNull(DAO.Video.Fields.Score_audio);
							}
							
							if( !HasField("score_video", reader) || reader.IsDBNull(reader.GetOrdinal("score_video")) ) 
							{
								SetNull(DAO.Video.Fields.Score_video);
							} 
							else 
							{
								Score_video = (float)reader["score_video"];
								UnsetNull(DAO.Video.Fields.Score_video);
							}
							
							if( !HasField("score_edition", reader) || reader.IsDBNull(reader.GetOrdinal("score_edition")) ) 
							{
								SetNull(DAO.Video.Fields.Score_edition);
							} 
							else 
							{
								Score_edition = (float)reader["score_edition"];
								UnsetNull(DAO.Video.Fields.Score_edition);
							}
							
							if( !HasField("render_time", reader) || reader.IsDBNull(reader.GetOrdinal("render_time")) ) 
							{
								SetNull(DAO.Video.Fields.Render_time);
							} 
							else 
							{
								Render_time = (float)reader["render_time"];
								UnsetNull(DAO.Video.Fields.Render_time);
							}
							
							if( !HasField("upload_time", reader) || reader.IsDBNull(reader.GetOrdinal("upload_time")) ) 
							{
								SetNull(DAO.Video.Fields.Upload_time);
							} 
							else 
							{
								Upload_time = (float)reader["upload_time"];
								UnsetNull(DAO.Video.Fields.Upload_time);
							}
							
							if( !HasField("published_time", reader) || reader.IsDBNull(reader.GetOrdinal("published_time")) ) 
							{
								SetNull(DAO.Video.Fields.Published_time);
							} 
							else 
							{
								Published_time = (float)reader["published_time"];
								UnsetNull(DAO.Video.Fields.Published_time);
							}
							
							if( !HasField("start_phase_time", reader) || reader.IsDBNull(reader.GetOrdinal("start_phase_time")) ) 
							{
								SetNull(DAO.Video.Fields.Start_phase_time);
							} 
							else 
							{
								Start_phase_time = (float)reader["start_phase_time"];
								UnsetNull(DAO.Video.Fields.Start_phase_time);
							}
							
							if( !HasField("subscribers_views", reader) || reader.IsDBNull(reader.GetOrdinal("subscribers_views")) ) 
							{
								SetNull(DAO.Video.Fields.Subscribers_views);
							} 
							else 
							{
								Subscribers_views = (float)reader["subscribers_views"];
								UnsetNull(DAO.Video.Fields.Subscribers_views);
							}
							
							if( !HasField("like_ratio_external_factor", reader) || reader.IsDBNull(reader.GetOrdinal("like_ratio_external_factor")) ) 
							{
								SetNull(DAO.Video.Fields.Like_ratio_external_factor);
							} 
							else 
							{
								Like_ratio_external_factor = (float)reader["like_ratio_external_factor"];
								UnsetNull(DAO.Video.Fields.Like_ratio_external_factor);
							}
							
							if( !HasField("like_ratio", reader) || reader.IsDBNull(reader.GetOrdinal("like_ratio")) ) 
							{
								SetNull(DAO.Video.Fields.Like_ratio);
							} 
							else 
							{
								Like_ratio = (float)reader["like_ratio"];
								UnsetNull(DAO.Video.Fields.Like_ratio);
							}
							
							if( !HasField("video_age", reader) || reader.IsDBNull(reader.GetOrdinal("video_age")) ) 
							{
								SetNull(DAO.Video.Fields.Video_age);
							} 
							else 
							{
								Video_age = (float)reader["video_age"];
								UnsetNull(DAO.Video.Fields.Video_age);
							}
							
							if( !HasField("last_total_views", reader) || reader.IsDBNull(reader.GetOrdinal("last_total_views")) ) 
							{
								SetNull(DAO.Video.Fields.Last_total_views);
							} 
							else 
							{
								// last_total_views is read as a long while the surrounding time
								// and ratio columns are floats, so each cast must match that
								// property's own type, not its neighbours'.
								Last_total_views = (long)reader["last_total_views"];
								UnsetNull(DAO.Video.Fields.Last_total_views);
							}
							
							if( !HasField("progress_values", reader) || reader.IsDBNull(reader.GetOrdinal("progress_values")) ) 
							{
								SetNull(DAO.Video.Fields.Progress_values);
							} 
							else 
							{
								// progress_values, and views_graf below, are copied as raw
								// strings; nothing in this method parses their contents.
								Progress_values = (string)reader["progress_values"];
								UnsetNull(DAO.Video.Fields.Progress_values);
							}
							
							if( !HasField("views_graf", reader) || reader.IsDBNull(reader.GetOrdinal("views_graf")) ) 
							{
								SetNull(DAO.Video.Fields.Views_graf);
							} 
							else 
							{
								Views_graf = (string)reader["views_graf"];
								UnsetNull(DAO.Video.Fields.Views_graf);
							}
							
							if( !HasField("video_effects", reader) || reader.IsDBNull(reader.GetOrdinal("video_effects")) ) 
							{
								SetNull(DAO.Video.Fields.Video_effects);
							} 
							else 
							{
								Video_effects = (long)reader["video_effects"];
								UnsetNull(DAO.Video.Fields.Video_effects);
							}
							
							if( !HasField("audio_effects", reader) || reader.IsDBNull(reader.GetOrdinal("audio_effects")) ) 
							{
								SetNull(DAO.Video.Fields.Audio_effects);
							} 
							else 
							{
								Audio_effects = (long)reader["audio_effects"];
								UnsetNull(DAO.Video.Fields.Audio_effects);
							}
							
							if( !HasField("num_clips", reader) || reader.IsDBNull(reader.GetOrdinal("num_clips")) ) 
							{
								SetNull(DAO.Video.Fields.Num_clips);
							} 
							else 
							{
								Num_clips = (long)reader["num_clips"];
								UnsetNull(DAO.Video.Fields.Num_clips);
							}
							
							if( !HasField("id_group_pc", reader) || reader.IsDBNull(reader.GetOrdinal("id_group_pc")) ) 
							{
								SetNull(DAO.Video.Fields.Id_group_pc);
							} 
							else 
							{
								Id_group_pc = (long)reader["id_group_pc"];
								UnsetNull(DAO.Video.Fields.Id_group_pc);
							}
							
							if( !HasField("puntos_puzzle_edicion", reader) || reader.IsDBNull(reader.GetOrdinal("puntos_puzzle_edicion")) ) 
							{
								SetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
							} 
							else 
							{
								Puntos_puzzle_edicion = (long)reader["puntos_puzzle_edicion"];
								UnsetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
							}
							
							if( !HasField("virality", reader) || reader.IsDBNull(reader.GetOrdinal("virality")) ) 
							{
								SetNull(DAO.Video.Fields.Virality);
							} 
							else 
							{
								Virality = (float)reader["virality"];
								UnsetNull(DAO.Video.Fields.Virality);
							}
							
							if( !HasField("starting_trending_1", reader) || reader.IsDBNull(reader.GetOrdinal("starting_trending_1")) ) 
							{
								SetNull(DAO.Video.Fields.Starting_trending_1);
							} 
							else 
							{
								Starting_trending_1 = (long)reader["starting_trending_1"];
								UnsetNull(DAO.Video.Fields.Starting_trending_1);
							}
							
							if( !HasField("starting_trending_2", reader) || reader.IsDBNull(reader.GetOrdinal("starting_trending_2")) ) 
							{
								SetNull(DAO.Video.Fields.Starting_trending_2);
							} 
							else 
							{
								Starting_trending_2 = (long)reader["starting_trending_2"];
								UnsetNull(DAO.Video.Fields.Starting_trending_2);
							}
							
							if( !HasField("trending_video_type", reader) || reader.IsDBNull(reader.GetOrdinal("trending_video_type")) ) 
							{
								SetNull(DAO.Video.Fields.Trending_video_type);
							} 
							else 
							{
								// trending_video_type is unboxed as a float while video_type above
								// is a long. Changing either property's type means changing its
								// cast here as well.
								Trending_video_type = (float)reader["trending_video_type"];
								UnsetNull(DAO.Video.Fields.Trending_video_type);
							}
							
							if( !HasField("last_subscribers_views", reader) || reader.IsDBNull(reader.GetOrdinal("last_subscribers_views")) ) 
							{
								SetNull(DAO.Video.Fields.Last_subscribers_views);
							} 
							else 
							{
								Last_subscribers_views = (long)reader["last_subscribers_views"];
								UnsetNull(DAO.Video.Fields.Last_subscribers_views);
							}
							
							if( !HasField("promo_factor", reader) || reader.IsDBNull(reader.GetOrdinal("promo_factor")) ) 
							{
								SetNull(DAO.Video.Fields.Promo_factor);
							} 
							else 
							{
								Promo_factor = (float)reader["promo_factor"];
								UnsetNull(DAO.Video.Fields.Promo_factor);
							}
							
							if( !HasField("target_knowledge_entertainment", reader) || reader.IsDBNull(reader.GetOrdinal("target_knowledge_entertainment")) ) 
							{
								SetNull(DAO.Video.Fields.Target_knowledge_entertainment);
							} 
							else 
							{
								Target_knowledge_entertainment = (float)reader["target_knowledge_entertainment"];
								UnsetNull(DAO.Video.Fields.Target_knowledge_entertainment);
							}
							
							if( !HasField("target_serious_humour", reader) || reader.IsDBNull(reader.GetOrdinal("target_serious_humour")) ) 
							{
								SetNull(DAO.Video.Fields.Target_serious_humour);
							} 
							else 
							{
								Target_serious_humour = (float)reader["target_serious_humour"];
								UnsetNull(DAO.Video.Fields.Target_serious_humour);
							}
							
							if( !HasField("target_age", reader) || reader.IsDBNull(reader.GetOrdinal("target_age")) ) 
							{
								SetNull(DAO.Video.Fields.Target_age);
							} 
							else 
							{
								Target_age = (float)reader["target_age"];
								UnsetNull(DAO.Video.Fields.Target_age);
							}
							
							if( !HasField("target_sex", reader) || reader.IsDBNull(reader.GetOrdinal("target_sex")) ) 
							{
								SetNull(DAO.Video.Fields.Target_sex);
							} 
							else 
							{
								Target_sex = (float)reader["target_sex"];
								UnsetNull(DAO.Video.Fields.Target_sex);
							}
							
							if( !HasField("target_adequation", reader) || reader.IsDBNull(reader.GetOrdinal("target_adequation")) ) 
							{
								SetNull(DAO.Video.Fields.Target_adequation);
							} 
							else 
							{
								Target_adequation = (float)reader["target_adequation"];
								UnsetNull(DAO.Video.Fields.Target_adequation);
							}
							
							if( !HasField("cam_resolution", reader) || reader.IsDBNull(reader.GetOrdinal("cam_resolution")) ) 
							{
								SetNull(DAO.Video.Fields.Cam_resolution);
							} 
							else 
							{
								Cam_resolution = (long)reader["cam_resolution"];
								UnsetNull(DAO.Video.Fields.Cam_resolution);
							}
							
							if( !HasField("mic_filter", reader) || reader.IsDBNull(reader.GetOrdinal("mic_filter")) ) 
							{
								SetNull(DAO.Video.Fields.Mic_filter);
							} 
							else 
							{
								Mic_filter = (long)reader["mic_filter"];
								UnsetNull(DAO.Video.Fields.Mic_filter);
							}
							
							if( !HasField("mic_recording", reader) || reader.IsDBNull(reader.GetOrdinal("mic_recording")) ) 
							{
								SetNull(DAO.Video.Fields.Mic_recording);
							} 
							else 
							{
								Mic_recording = (long)reader["mic_recording"];
								UnsetNull(DAO.Video.Fields.Mic_recording);
							}
							
							if( !HasField("energy_points", reader) || reader.IsDBNull(reader.GetOrdinal("energy_points")) ) 
							{
								SetNull(DAO.Video.Fields.Energy_points);
							} 
							else 
							{
								Energy_points = (long)reader["energy_points"];
								UnsetNull(DAO.Video.Fields.Energy_points);
							}
							
							if( !HasField("render_points", reader) || reader.IsDBNull(reader.GetOrdinal("render_points")) ) 
							{
								SetNull(DAO.Video.Fields.Render_points);
							} 
							else 
							{
								Render_points = (long)reader["render_points"];
								UnsetNull(DAO.Video.Fields.Render_points);
							}
							
							if( !HasField("total_score_contents", reader) || reader.IsDBNull(reader.GetOrdinal("total_score_contents")) ) 
							{
								SetNull(DAO.Video.Fields.Total_score_contents);
							} 
							else 
							{
								Total_score_contents = (float)reader["total_score_contents"];
								UnsetNull(DAO.Video.Fields.Total_score_contents);
							}
							
							if( !HasField("total_score_quality", reader) || reader.IsDBNull(reader.GetOrdinal("total_score_quality")) ) 
							{
								SetNull(DAO.Video.Fields.Total_score_quality);
							} 
							else 
							{
								Total_score_quality = (float)reader["total_score_quality"];
								UnsetNull(DAO.Video.Fields.Total_score_quality);
							}
							
							if( !HasField("total_score_edition", reader) || reader.IsDBNull(reader.GetOrdinal("total_score_edition")) ) 
							{
								SetNull(DAO.Video.Fields.Total_score_edition);
							} 
							else 
							{
								Total_score_edition = (float)reader["total_score_edition"];
								UnsetNull(DAO.Video.Fields.Total_score_edition);
							}
							
							if( !HasField("rendered_time", reader) || reader.IsDBNull(reader.GetOrdinal("rendered_time")) ) 
							{
								SetNull(DAO.Video.Fields.Rendered_time);
							} 
							else 
							{
								Rendered_time = (float)reader["rendered_time"];
								UnsetNull(DAO.Video.Fields.Rendered_time);
							}
							
							if( !HasField("uploaded_time", reader) || reader.IsDBNull(reader.GetOrdinal("uploaded_time")) ) 
							{
								SetNull(DAO.Video.Fields.Uploaded_time);
							} 
							else 
							{
								Uploaded_time = (float)reader["uploaded_time"];
								UnsetNull(DAO.Video.Fields.Uploaded_time);
							}
							
							if( !HasField("money_crowdfunding", reader) || reader.IsDBNull(reader.GetOrdinal("money_crowdfunding")) ) 
							{
								SetNull(DAO.Video.Fields.Money_crowdfunding);
							} 
							else 
							{
								Money_crowdfunding = (float)reader["money_crowdfunding"];
								UnsetNull(DAO.Video.Fields.Money_crowdfunding);
							}
							
							if( !HasField("interest", reader) || reader.IsDBNull(reader.GetOrdinal("interest")) ) 
							{
								SetNull(DAO.Video.Fields.Interest);
							} 
							else 
							{
								Interest = (float)reader["interest"];
								UnsetNull(DAO.Video.Fields.Interest);
							}
							
							if( !HasField("automatic", reader) || reader.IsDBNull(reader.GetOrdinal("automatic")) ) 
							{
								SetNull(DAO.Video.Fields.Automatic);
							} 
							else 
							{
								Automatic = (long)reader["automatic"];
								UnsetNull(DAO.Video.Fields.Automatic);
							}
							
							if( !HasField("publish_asap", reader) || reader.IsDBNull(reader.GetOrdinal("publish_asap")) ) 
							{
								SetNull(DAO.Video.Fields.Publish_asap);
							} 
							else 
							{
								Publish_asap = (long)reader["publish_asap"];
								UnsetNull(DAO.Video.Fields.Publish_asap);
							}
							
							if( !HasField("copyright", reader) || reader.IsDBNull(reader.GetOrdinal("copyright")) ) 
							{
								SetNull(DAO.Video.Fields.Copyright);
							} 
							else 
							{
								Copyright = (long)reader["copyright"];
								UnsetNull(DAO.Video.Fields.Copyright);
							}
							
							if( !HasField("strike", reader) || reader.IsDBNull(reader.GetOrdinal("strike")) ) 
							{
								SetNull(DAO.Video.Fields.Strike);
							} 
							else 
							{
								Strike = (long)reader["strike"];
								UnsetNull(DAO.Video.Fields.Strike);
							}
							
							if( !HasField("strike_fixed", reader) || reader.IsDBNull(reader.GetOrdinal("strike_fixed")) ) 
							{
								SetNull(DAO.Video.Fields.Strike_fixed);
							} 
							else 
							{
								Strike_fixed = (long)reader["strike_fixed"];
								UnsetNull(DAO.Video.Fields.Strike_fixed);
							}
							
							if( !HasField("views_organic", reader) || reader.IsDBNull(reader.GetOrdinal("views_organic")) ) 
							{
								SetNull(DAO.Video.Fields.Views_organic);
							} 
							else 
							{
								Views_organic = (long)reader["views_organic"];
								UnsetNull(DAO.Video.Fields.Views_organic);
							}
							
							// The column name views_subcribers is matched exactly as written.
							// Because HasField compares names exactly, a schema column spelled any
							// other way would be treated as missing and flagged null.
							if( !HasField("views_subcribers", reader) || reader.IsDBNull(reader.GetOrdinal("views_subcribers")) ) 
							{
								SetNull(DAO.Video.Fields.Views_subcribers);
							} 
							else 
							{
								Views_subcribers = (long)reader["views_subcribers"];
								UnsetNull(DAO.Video.Fields.Views_subcribers);
							}
							
							if( !HasField("id_interviewed", reader) || reader.IsDBNull(reader.GetOrdinal("id_interviewed")) ) 
							{
								SetNull(DAO.Video.Fields.Id_interviewed);
							} 
							else 
							{
								Id_interviewed = (long)reader["id_interviewed"];
								UnsetNull(DAO.Video.Fields.Id_interviewed);
							}
							
							if( !HasField("scene", reader) || reader.IsDBNull(reader.GetOrdinal("scene")) ) 
							{
								SetNull(DAO.Video.Fields.Scene);
							} 
							else 
							{
								Scene = (long)reader["scene"];
								UnsetNull(DAO.Video.Fields.Scene);
							}
							
							if( !HasField("publish_date", reader) || reader.IsDBNull(reader.GetOrdinal("publish_date")) ) 
							{
								SetNull(DAO.Video.Fields.Publish_date);
							} 
							else 
							{
								// publish_date is held as a float, so it is copied as a number
								// with no date conversion.
								Publish_date = (float)reader["publish_date"];
								UnsetNull(DAO.Video.Fields.Publish_date);
							}
							
							if( !HasField("absolute_score", reader) || reader.IsDBNull(reader.GetOrdinal("absolute_score")) ) 
							{
								SetNull(DAO.Video.Fields.Absolute_score);
							} 
							else 
							{
								Absolute_score = (float)reader["absolute_score"];
								UnsetNull(DAO.Video.Fields.Absolute_score);
							}
							
							if( !HasField("percent_score", reader) || reader.IsDBNull(reader.GetOrdinal("percent_score")) ) 
							{
								SetNull(DAO.Video.Fields.Percent_score);
							} 
							else 
							{
								Percent_score = (float)reader["percent_score"];
								UnsetNull(DAO.Video.Fields.Percent_score);
							}
							
							if( !HasField("extra_id2", reader) || reader.IsDBNull(reader.GetOrdinal("extra_id2")) ) 
							{
								SetNull(DAO.Video.Fields.Extra_id2);
							} 
							else 
							{
								Extra_id2 = (long)reader["extra_id2"];
								UnsetNull(DAO.Video.Fields.Extra_id2);
							}
							
							if( !HasField("croma", reader) || reader.IsDBNull(reader.GetOrdinal("croma")) ) 
							{
								SetNull(DAO.Video.Fields.Croma);
							} 
							else 
							{
								Croma = (long)reader["croma"];
								UnsetNull(DAO.Video.Fields.Croma);
							}
							
							if( !HasField("extra_id3", reader) || reader.IsDBNull(reader.GetOrdinal("extra_id3")) ) 
							{
								SetNull(DAO.Video.Fields.Extra_id3);
							} 
							else 
							{
								Extra_id3 = (long)reader["extra_id3"];
								UnsetNull(DAO.Video.Fields.Extra_id3);
							}
							
							if( !HasField("collaborator_extra", reader) || reader.IsDBNull(reader.GetOrdinal("collaborator_extra")) ) 
							{
								SetNull(DAO.Video.Fields.Collaborator_extra);
							} 
							else 
							{
								Collaborator_extra = (long)reader["collaborator_extra"];
								UnsetNull(DAO.Video.Fields.Collaborator_extra);
							}
							
							if( !HasField("num_likes_comments", reader) || reader.IsDBNull(reader.GetOrdinal("num_likes_comments")) ) 
							{
								SetNull(DAO.Video.Fields.Num_likes_comments);
							} 
							else 
							{
								Num_likes_comments = (long)reader["num_likes_comments"];
								UnsetNull(DAO.Video.Fields.Num_likes_comments);
							}
							
							if( !HasField("colab_interest", reader) || reader.IsDBNull(reader.GetOrdinal("colab_interest")) ) 
							{
								SetNull(DAO.Video.Fields.Colab_interest);
							} 
							else 
							{
								Colab_interest = (long)reader["colab_interest"];
								UnsetNull(DAO.Video.Fields.Colab_interest);
							}
							
							// money_spent is the last block. Any new column needs a block of this
							// shape and its own DAO.Video.Fields member, or Get never copies it.
							if( !HasField("money_spent", reader) || reader.IsDBNull(reader.GetOrdinal("money_spent")) ) 
							{
								SetNull(DAO.Video.Fields.Money_spent);
							} 
							else 
							{
								Money_spent = (long)reader["money_spent"];
								UnsetNull(DAO.Video.Fields.Money_spent);
							}
						}

						// The reset comes after the loop because each SetNull during loading sets
						// _isDirty to true. Without it, a freshly loaded object with any null or
						// unselected column would look modified.
						_isDirty = false;
						// With Ignore no snapshot is taken, and _concurrencyArray keeps whatever
						// it held before this load.
						if( _concurrency != DAO.Video.ConcurrencyOptions.Ignore ) 
						{
							// The snapshot is taken after every property is assigned and _isDirty
							// is cleared, so it reflects the state just loaded.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				} 
				catch(Exception x)
				{
					// Any failure, including RowNotFoundException and cast errors, is rethrown as
					// a plain Exception with the query text in its message and the original as
					// InnerException. Properties assigned before the failure keep their new
					// values.
					throw new Exception("SQL: " + cmd.CommandText, x);
				}
			}
		}

		/// <summary>
		/// Loads every column, because a null field list selects *.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Called by Get for each column that holds a value; it leaves _isDirty unchanged.
		/// </summary>
		private void UnsetNull( DAO.Video.Fields field ) 
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public way to mark a field null. It sets _isDirty, so nulling a field counts as a
		/// change, and it clears only the flag, not the property's value.
		/// </summary>
		public void SetNull( DAO.Video.Fields field ) 
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull( DAO.Video.Fields field )
		{
			// Returns the flag set by the latest SetNull or UnsetNull for this field. After a load
			// of selected fields, every field outside the list except Id reads true.
			return _nullDictionary[field];
		}

		#endregion
	}
}
