/*
 * Checks whether a Video still matches its stored row. IsDataEqual builds a DAO.Video from this Id
 * and passes it to GetSerializedObject, which turns each column into bytes with ObjectToByteArray
 * and joins them in a fixed order. It then compares that array byte by byte with
 * _concurrencyArray. The two arrays only match when _concurrencyArray was produced from the same
 * column list in the same order. Any difference in length or content counts as a change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DAOData
{
    public abstract partial class Video
    {
        protected bool IsDataEqual()
        {
            DAO.Video databaseRow = new DAO.Video(this.Id);
            byte[] objProperty = _concurrencyArray;
            byte[] databaseRowProperty = GetSerializedObject(databaseRow);
            // A length mismatch returns false without scanning; a string column changing length,
            // for instance, changes the serialized size.
            if (objProperty.Length != databaseRowProperty.Length)
            {
                return false;
            }
            // With equal lengths, the first differing byte returns false; fully identical arrays
            // fall through to true.
            for (int i = 0; i < objProperty.Length; i++)
            {
                if (objProperty[i] != databaseRowProperty[i])
                {
                    return false;
                }
            }
            return true;
        }
        private byte[] GetSerializedObject(Video cls)
        {
            List<byte> combinedArray = new List<byte>();
            // The columns are serialized in this fixed order and joined with no separators.
            // Adding, removing or reordering entries changes every array produced, so an array
            // built from the old list would no longer match.
            foreach (object column in new object[] {
                cls.Id, cls.Id_savegame, cls.Id_channel, cls.Id_youtuber, cls.Video_type, cls.Title, cls.Status,
                cls.Views, cls.Subscribers, cls.Likes, cls.Dislikes, cls.Extra_id, cls.Channel_type, cls.Money,
                cls.Score_script, cls.Score_acting, cls.Score_audio, cls.Score_video, cls.Score_edition,
                cls.Render_time, cls.Upload_time, cls.Published_time, cls.Start_phase_time, cls.Subscribers_views,
                cls.Like_ratio_external_factor, cls.Like_ratio, cls.Video_age, cls.Last_total_views,
                cls.Progress_values, cls.Views_graf, cls.Video_effects, cls.Audio_effects, cls.Num_clips,
                cls.Id_group_pc, cls.Puntos_puzzle_edicion, cls.Virality, cls.Starting_trending_1,
                cls.Starting_trending_2, cls.Trending_video_type, cls.Last_subscribers_views, cls.Promo_factor,
                cls.Target_knowledge_entertainment, cls.Target_serious_humour, cls.Target_age, cls.Target_sex,
                cls.Target_adequation, cls.Cam_resolution, cls.Mic_filter, cls.Mic_recording, cls.Energy_points,
                cls.Render_points, cls.Total_score_contents, cls.Total_score_quality, cls.Total_score_edition,
                cls.Rendered_time, cls.Uploaded_time, cls.Money_crowdfunding, cls.Interest, cls.Automatic,
                cls.Publish_asap, cls.Copyright, cls.Strike, cls.Strike_fixed, cls.Views_organic, cls.Views_subcribers,
                cls.Id_interviewed, cls.Scene, cls.Publish_date, cls.Absolute_score, cls.Percent_score, cls.Extra_id2,
                cls.Croma, cls.Extra_id3, cls.Collaborator_extra, cls.Num_likes_comments, cls.Colab_interest,
                cls.Money_spent })
                combinedArray.AddRange(ObjectToByteArray(column));
            return combinedArray.ToArray();
        }
        private byte[] ObjectToByteArray(Object obj)
        {
            // Null adds no bytes and only shortens the joined array, so nothing records which
            // column was null.
            if (obj == null)
                return new byte[0];
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                // Each non-null value becomes a standalone BinaryFormatter stream that includes
                // type information, so a change of type, not just of value, alters the bytes.
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }
    }
}
