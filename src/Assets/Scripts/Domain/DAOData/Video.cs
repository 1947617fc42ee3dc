/*
 * Part of the abstract partial Video class, handling the lifecycle of one row of the [video]
 * table. ResetToDefault marks every listed field as null in _nullDictionary and copies _id into
 * _oldPrimaryKeyValue. Delete runs a DELETE for the current _id on the shared connection. Only
 * after that succeeds does Delete call ResetToDefault and clear _isDirty and _isUpdate. Save with
 * no arguments forwards to the Save overload with false.
 */
using System;
using Mono.Data.Sqlite;
using System.Data;

namespace DAOData
{
	public abstract partial class Video
	{
		/// <summary>
		/// Sets each listed key in _nullDictionary to true, adding it or overwriting an existing
		/// value. Keys not named here keep whatever flag they already had.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Video.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Video.Fields.Id_channel] = true;
			_nullDictionary[DAO.Video.Fields.Id_youtuber] = true;
			_nullDictionary[DAO.Video.Fields.Video_type] = true;
			_nullDictionary[DAO.Video.Fields.Title] = true;
			_nullDictionary[DAO.Video.Fields.Status] = true;
			_nullDictionary[DAO.Video.Fields.Views] = true;
			_nullDictionary[DAO.Video.Fields.Subscribers] = true;
			_nullDictionary[DAO.Video.Fields.Likes] = true;
			_nullDictionary[DAO.Video.Fields.Dislikes] = true;
			_nullDictionary[DAO.Video.Fields.Extra_id] = true;
			_nullDictionary[DAO.Video.Fields.Channel_type] = true;
			_nullDictionary[DAO.Video.Fields.Money] = true;
			_nullDictionary[DAO.Video.Fields.Score_script] = true;
			_nullDictionary[DAO.Video.Fields.Score_acting] = true;
			_nullDictionary[DAO.Video.Fields.Score_audio] = true;
			_nullDictionary[DAO.Video.Fields.Score_video] = true;
			_nullDictionary[DAO.Video.Fields.Score_edition] = true;
			_nullDictionary[DAO.Video.Fields.Render_time] = true;
			_nullDictionary[DAO.Video.Fields.Upload_time] = true;
			_nullDictionary[DAO.Video.Fields.Published_time] = true;
			_nullDictionary[DAO.Video.Fields.Start_phase_time] = true;
			_nullDictionary[DAO.Video.Fields.Subscribers_views] = true;
			_nullDictionary[DAO.Video.Fields.Like_ratio_external_factor] = true;
			_nullDictionary[DAO.Video.Fields.Like_ratio] = true;
			_nullDictionary[DAO.Video.Fields.Video_age] = true;
			_nullDictionary[DAO.Video.Fields.Last_total_views] = true;
			_nullDictionary[DAO.Video.Fields.Progress_values] = true;
			_nullDictionary[DAO.Video.Fields.Views_graf] = true;
			_nullDictionary[DAO.Video.Fields.Video_effects] = true;
			_nullDictionary[DAO.Video.Fields.Audio_effects] = true;
			_nullDictionary[DAO.Video.Fields.Num_clips] = true;
			_nullDictionary[DAO.Video.Fields.Id_group_pc] = true;
			_nullDictionary[DAO.Video.Fields.Puntos_puzzle_edicion] = true;
			_nullDictionary[DAO.Video.Fields.Virality] = true;
			_nullDictionary[DAO.Video.Fields.Starting_trending_1] = true;
			_nullDictionary[DAO.Video.Fields.Starting_trending_2] = true;
			_nullDictionary[DAO.Video.Fields.Trending_video_type] = true;
			_nullDictionary[DAO.Video.Fields.Last_subscribers_views] = true;
			_nullDictionary[DAO.Video.Fields.Promo_factor] = true;
			_nullDictionary[DAO.Video.Fields.Target_knowledge_entertainment] = true;
			_nullDictionary[DAO.Video.Fields.Target_serious_humour] = true;
			_nullDictionary[DAO.Video.Fields.Target_age] = true;
			_nullDictionary[DAO.Video.Fields.Target_sex] = true;
			_nullDictionary[DAO.Video.Fields.Target_adequation] = true;
			_nullDictionary[DAO.Video.Fields.Cam_resolution] = true;
			_nullDictionary[DAO.Video.Fields.Mic_filter] = true;
			_nullDictionary[DAO.Video.Fields.Mic_recording] = true;
			_nullDictionary[DAO.Video.Fields.Energy_points] = true;
			_nullDictionary[DAO.Video.Fields.Render_points] = true;
			_nullDictionary[DAO.Video.Fields.Total_score_contents] = true;
			_nullDictionary[DAO.Video.Fields.Total_score_quality] = true;
			_nullDictionary[DAO.Video.Fields.Total_score_edition] = true;
			_nullDictionary[DAO.Video.Fields.Rendered_time] = true;
			_nullDictionary[DAO.Video.Fields.Uploaded_time] = true;
			_nullDictionary[DAO.Video.Fields.Money_crowdfunding] = true;
			_nullDictionary[DAO.Video.Fields.Interest] = true;
			_nullDictionary[DAO.Video.Fields.Automatic] = true;
			_nullDictionary[DAO.Video.Fields.Publish_asap] = true;
			_nullDictionary[DAO.Video.Fields.Copyright] = true;
			_nullDictionary[DAO.Video.Fields.Strike] = true;
			_nullDictionary[DAO.Video.Fields.Strike_fixed] = true;
			_nullDictionary[DAO.Video.Fields.Views_organic] = true;
			_nullDictionary[DAO.Video.Fields.Views_subcribers] = true;
			_nullDictionary[DAO.Video.Fields.Id_interviewed] = true;
			_nullDictionary[DAO.Video.Fields.Scene] = true;
			_nullDictionary[DAO.Video.Fields.Publish_date] = true;
			_nullDictionary[DAO.Video.Fields.Absolute_score] = true;
			_nullDictionary[DAO.Video.Fields.Percent_score] = true;
			_nullDictionary[DAO.Video.Fields.Extra_id2] = true;
			_nullDictionary[DAO.Video.Fields.Croma] = true;
			_nullDictionary[DAO.Video.Fields.Extra_id3] = true;
			_nullDictionary[DAO.Video.Fields.Collaborator_extra] = true;
			_nullDictionary[DAO.Video.Fields.Num_likes_comments] = true;
			_nullDictionary[DAO.Video.Fields.Colab_interest] = true;
			_nullDictionary[DAO.Video.Fields.Money_spent] = true;
			// _id itself is left untouched, so after a reset _oldPrimaryKeyValue and _id hold the
			// same value.
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// The row to remove is found only by _id. The in-memory object still exists afterwards,
		/// with its fields flagged as null.
		/// </summary>
		public void Delete()
		{
            // The id is concatenated straight into the SQL text: with _id = 42 the command reads
            // "DELETE FROM [video] WHERE [id]=42".
            string query = "DELETE FROM [video] WHERE [id]=" + _id;

            // The connection comes from DAO.SingletonConnection for _connectionString and is not
            // wrapped in a using block. Only the command below is disposed here; the connection is
            // left as it was returned.
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = query;
                try
                {
					// The affected-row count is ignored, so deleting an id with no matching row
					// raises nothing here.
					command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The original exception is kept as the inner exception, and the SQL text is
                    // prefixed to the message. Because this throws, the reset and flag changes
                    // below are skipped, so a failed delete leaves the object's state unchanged.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }

			// Reached only after the DELETE succeeded. The reset marks the fields null before the
			// dirty and update flags are cleared.
			ResetToDefault();
			_isDirty = false;
            _isUpdate = false;
		}

		public void Save()
		{
			Save(false);
		}
	}
}
