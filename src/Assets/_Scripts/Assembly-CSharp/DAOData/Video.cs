/*
 * Writes one video record's in-memory field values to the SQLite [video] table. It uses an INSERT
 * for a record that has no stored row yet and an UPDATE for one that does. Save is gated by three
 * flags: _isDirty skips the call entirely, _isReadOnly blocks it unless forceSave is true, and
 * _isUpdate picks the branch. Both branches bind the same 76 columns from the same backing fields,
 * writing DBNull wherever IsNull reports a field as null. On success both branches reset the flags
 * and, unless concurrency checking is set to Ignore, store a fresh serialized copy of the object.
 * The update branch also refuses to write when IsDataEqual fails, and both branches pass disk-full
 * errors to SqliteDatabase.HandleDiskFullException instead of throwing them.
 */
using System;
using System.IO.IsolatedStorage;
using System.Data;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DAO;

namespace DAOData {
	public abstract partial class Video {
    /// <summary>
    /// Persists pending changes. forceSave only overrides the read-only guard; it does not make a
    /// clean object write. For example, with _isDirty false, Save(true) returns at once and sends
    /// nothing to the database. Most exceptions reach the caller wrapped with the SQL text. The
    /// exceptions are disk-full errors, which are handed off and swallowed, and OutOfSyncException
    /// from the update branch, which comes out unwrapped.
    /// </summary>
    public void Save(bool forceSave) {
      // This early exit keeps a clean object from issuing any SQL. Every successful branch below
      // sets _isDirty to false, so two Save calls in a row with no change between them cost one
      // statement.
      if (!_isDirty) return;
      
      // Every branch below binds all 76 columns from the backing fields, whatever those fields
      // hold. Passing forceSave true accepts that for an object in the read-only state and skips
      // this guard.
      if (_isReadOnly && !forceSave)
      {
        // This is thrown before the connection is fetched. Nothing has been sent to the database,
        // and _isDirty, _isUpdate and the key fields are all unchanged.
        throw new DAO.ReadOnlyException("video is in a read-only state because only partial fields have been loaded!");
      }      
      
      // The connection is obtained from SingletonConnection using _connectionString. Only the
      // commands below sit in using blocks, so this method disposes each command it creates but
      // never the connection itself.
      SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);

      // _isUpdate false means the record has no stored row yet. The insert branch sets it to true
      // on success, so later saves of this object take the UPDATE path further down.
      if (!_isUpdate) {
        // The command is disposed when this block ends, including when the catch handler below
        // throws the wrapped exception.
        using (SqliteCommand cmd = new SqliteCommand())
        {
          // The whole insert sits inside this try, parameter building and the key cast included.
          // Any failure while building or running it therefore goes through the same catch below.
          try
          {
            cmd.Connection = cnn;
            // With CommandType.Text the command text is run as literal SQL, here two statements
            // separated by a semicolon.
            cmd.CommandType = CommandType.Text;
            // One command inserts the row and then selects the new rowid, so a single
            // ExecuteScalar call both writes and returns the key. The column order and the
            // @val1..@val76 order must stay aligned, since @valN fills the Nth listed column.
            // Adding a column means extending this list, the VALUES list, the UPDATE SET list and
            // both parameter blocks, and renumbering the UPDATE key placeholder.
            cmd.CommandText = "INSERT INTO [video] ([absolute_score],[audio_effects],[automatic],[cam_resolution],[channel_type],[colab_interest],[collaborator_extra],[copyright],[croma],[dislikes],[energy_points],[extra_id],[extra_id2],[extra_id3],[id_channel],[id_group_pc],[id_interviewed],[id_savegame],[id_youtuber],[interest],[last_subscribers_views],[last_total_views],[like_ratio],[like_ratio_external_factor],[likes],[mic_filter],[mic_recording],[money],[money_crowdfunding],[money_spent],[num_clips],[num_likes_comments],[percent_score],[progress_values],[promo_factor],[publish_asap],[publish_date],[published_time],[puntos_puzzle_edicion],[render_points],[render_time],[rendered_time],[scene],[score_acting],[score_audio],[score_edition],[score_script],[score_video],[start_phase_time],[starting_trending_1],[starting_trending_2],[status],[strike],[strike_fixed],[subscribers],[subscribers_views],[target_adequation],[target_age],[target_knowledge_entertainment],[target_serious_humour],[target_sex],[title],[total_score_contents],[total_score_edition],[total_score_quality],[trending_video_type],[upload_time],[uploaded_time],[video_age],[video_effects],[video_type],[views],[views_graf],[views_organic],[views_subcribers],[virality]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36,@val37,@val38,@val39,@val40,@val41,@val42,@val43,@val44,@val45,@val46,@val47,@val48,@val49,@val50,@val51,@val52,@val53,@val54,@val55,@val56,@val57,@val58,@val59,@val60,@val61,@val62,@val63,@val64,@val65,@val66,@val67,@val68,@val69,@val70,@val71,@val72,@val73,@val74,@val75,@val76); SELECT last_insert_rowid();";

            // Each parameter is chosen by IsNull on the matching field. When IsNull reports null,
            // the column gets DBNull; otherwise it gets the backing field's value, with the same
            // DbType either way. For example, if IsNull(Absolute_score) is true, @val1 binds
            // DBNull and the column is stored as NULL, whatever _absolute_score holds.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Absolute_score) 
              ? new SqliteParameter("@val1",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val1",DbType.Single){ Value = _absolute_score });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Audio_effects) 
              ? new SqliteParameter("@val2",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val2",DbType.Int64){ Value = _audio_effects });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Automatic) 
              ? new SqliteParameter("@val3",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val3",DbType.Int64){ Value = _automatic });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Cam_resolution) 
              ? new SqliteParameter("@val4",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val4",DbType.Int64){ Value = _cam_resolution });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Channel_type) 
              ? new SqliteParameter("@val5",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val5",DbType.Int64){ Value = _channel_type });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Colab_interest) 
              ? new SqliteParameter("@val6",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val6",DbType.Int64){ Value = _colab_interest });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Collaborator_extra) 
              ? new SqliteParameter("@val7",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val7",DbType.Int64){ Value = _collaborator_extra });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Copyright) 
              ? new SqliteParameter("@val8",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val8",DbType.Int64){ Value = _copyright });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Croma) 
              ? new SqliteParameter("@val9",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val9",DbType.Int64){ Value = _croma });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Dislikes) 
              ? new SqliteParameter("@val10",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val10",DbType.Int64){ Value = _dislikes });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Energy_points) 
              ? new SqliteParameter("@val11",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val11",DbType.Int64){ Value = _energy_points });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id) 
              ? new SqliteParameter("@val12",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val12",DbType.Int64){ Value = _extra_id });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id2) 
              ? new SqliteParameter("@val13",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val13",DbType.Int64){ Value = _extra_id2 });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id3) 
              ? new SqliteParameter("@val14",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val14",DbType.Int64){ Value = _extra_id3 });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_channel) 
              ? new SqliteParameter("@val15",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val15",DbType.Int64){ Value = _id_channel });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_group_pc) 
              ? new SqliteParameter("@val16",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val16",DbType.Int64){ Value = _id_group_pc });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_interviewed) 
              ? new SqliteParameter("@val17",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val17",DbType.Int64){ Value = _id_interviewed });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_savegame) 
              ? new SqliteParameter("@val18",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val18",DbType.Int64){ Value = _id_savegame });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_youtuber) 
              ? new SqliteParameter("@val19",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val19",DbType.Int64){ Value = _id_youtuber });
            // The DbType is fixed per column and repeated on both arms of each conditional.
            // Changing one column's type means changing it on both arms here and again in the
            // matching update binding, because the two blocks duplicate these bindings one for
            // one.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Interest) 
              ? new SqliteParameter("@val20",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val20",DbType.Single){ Value = _interest });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Last_subscribers_views) 
              ? new SqliteParameter("@val21",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val21",DbType.Int64){ Value = _last_subscribers_views });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Last_total_views) 
              ? new SqliteParameter("@val22",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val22",DbType.Int64){ Value = _last_total_views });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Like_ratio) 
              ? new SqliteParameter("@val23",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val23",DbType.Single){ Value = _like_ratio });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Like_ratio_external_factor) 
              ? new SqliteParameter("@val24",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val24",DbType.Single){ Value = _like_ratio_external_factor });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Likes) 
              ? new SqliteParameter("@val25",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val25",DbType.Int64){ Value = _likes });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Mic_filter) 
              ? new SqliteParameter("@val26",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val26",DbType.Int64){ Value = _mic_filter });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Mic_recording) 
              ? new SqliteParameter("@val27",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val27",DbType.Int64){ Value = _mic_recording });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money) 
              ? new SqliteParameter("@val28",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val28",DbType.Single){ Value = _money });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money_crowdfunding) 
              ? new SqliteParameter("@val29",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val29",DbType.Single){ Value = _money_crowdfunding });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money_spent) 
              ? new SqliteParameter("@val30",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val30",DbType.Int64){ Value = _money_spent });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Num_clips) 
              ? new SqliteParameter("@val31",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val31",DbType.Int64){ Value = _num_clips });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Num_likes_comments) 
              ? new SqliteParameter("@val32",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val32",DbType.Int64){ Value = _num_likes_comments });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Percent_score) 
              ? new SqliteParameter("@val33",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val33",DbType.Single){ Value = _percent_score });
            // progress_values is one of three columns bound as DbType.String, together with title
            // and views_graf. Whether NULL is written depends only on IsNull, not on the string
            // value itself.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Progress_values) 
              ? new SqliteParameter("@val34",DbType.String){ Value = DBNull.Value } 
              : new SqliteParameter("@val34",DbType.String){ Value = _progress_values });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Promo_factor) 
              ? new SqliteParameter("@val35",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val35",DbType.Single){ Value = _promo_factor });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Publish_asap) 
              ? new SqliteParameter("@val36",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val36",DbType.Int64){ Value = _publish_asap });
            // publish_date is bound as DbType.Single like the time columns around it, so it is
            // sent as a number rather than as text.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Publish_date) 
              ? new SqliteParameter("@val37",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val37",DbType.Single){ Value = _publish_date });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Published_time) 
              ? new SqliteParameter("@val38",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val38",DbType.Single){ Value = _published_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Puntos_puzzle_edicion) 
              ? new SqliteParameter("@val39",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val39",DbType.Int64){ Value = _puntos_puzzle_edicion });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Render_points) 
              ? new SqliteParameter("@val40",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val40",DbType.Int64){ Value = _render_points });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Render_time) 
              ? new SqliteParameter("@val41",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val41",DbType.Single){ Value = _render_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Rendered_time) 
              ? new SqliteParameter("@val42",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val42",DbType.Single){ Value = _rendered_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Scene) 
              ? new SqliteParameter("@val43",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val43",DbType.Int64){ Value = _scene });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_acting) 
              ? new SqliteParameter("@val44",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val44",DbType.Single){ Value = _score_acting });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_audio) 
              ? new SqliteParameter("@val45",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val45",DbType.Single){ Value = _score_audio });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_edition) 
              ? new SqliteParameter("@val46",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val46",DbType.Single){ Value = _score_edition });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_script) 
              ? new SqliteParameter("@val47",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val47",DbType.Single){ Value = _score_script });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_video) 
              ? new SqliteParameter("@val48",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val48",DbType.Single){ Value = _score_video });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Start_phase_time) 
              ? new SqliteParameter("@val49",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val49",DbType.Single){ Value = _start_phase_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Starting_trending_1) 
              ? new SqliteParameter("@val50",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val50",DbType.Int64){ Value = _starting_trending_1 });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Starting_trending_2) 
              ? new SqliteParameter("@val51",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val51",DbType.Int64){ Value = _starting_trending_2 });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Status) 
              ? new SqliteParameter("@val52",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val52",DbType.Int64){ Value = _status });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Strike) 
              ? new SqliteParameter("@val53",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val53",DbType.Int64){ Value = _strike });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Strike_fixed) 
              ? new SqliteParameter("@val54",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val54",DbType.Int64){ Value = _strike_fixed });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Subscribers) 
              ? new SqliteParameter("@val55",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val55",DbType.Int64){ Value = _subscribers });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Subscribers_views) 
              ? new SqliteParameter("@val56",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val56",DbType.Single){ Value = _subscribers_views });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_adequation) 
              ? new SqliteParameter("@val57",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val57",DbType.Single){ Value = _target_adequation });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_age) 
              ? new SqliteParameter("@val58",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val58",DbType.Single){ Value = _target_age });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_knowledge_entertainment) 
              ? new SqliteParameter("@val59",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val59",DbType.Single){ Value = _target_knowledge_entertainment });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_serious_humour) 
              ? new SqliteParameter("@val60",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val60",DbType.Single){ Value = _target_serious_humour });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_sex) 
              ? new SqliteParameter("@val61",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val61",DbType.Single){ Value = _target_sex });
            // title is passed as a bound parameter value, so quote or bracket characters inside it
            // are stored as data and are not read as part of the SQL text.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Title) 
              ? new SqliteParameter("@val62",DbType.String){ Value = DBNull.Value } 
              : new SqliteParameter("@val62",DbType.String){ Value = _title });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_contents) 
              ? new SqliteParameter("@val63",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val63",DbType.Single){ Value = _total_score_contents });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_edition) 
              ? new SqliteParameter("@val64",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val64",DbType.Single){ Value = _total_score_edition });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_quality) 
              ? new SqliteParameter("@val65",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val65",DbType.Single){ Value = _total_score_quality });
            // trending_video_type is bound as DbType.Single, while video_type further down is
            // bound as DbType.Int64. Each binding must match the type used for the same column in
            // the update block.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Trending_video_type) 
              ? new SqliteParameter("@val66",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val66",DbType.Single){ Value = _trending_video_type });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Upload_time) 
              ? new SqliteParameter("@val67",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val67",DbType.Single){ Value = _upload_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Uploaded_time) 
              ? new SqliteParameter("@val68",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val68",DbType.Single){ Value = _uploaded_time });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_age) 
              ? new SqliteParameter("@val69",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val69",DbType.Single){ Value = _video_age });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_effects) 
              ? new SqliteParameter("@val70",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val70",DbType.Int64){ Value = _video_effects });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_type) 
              ? new SqliteParameter("@val71",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val71",DbType.Int64){ Value = _video_type });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views) 
              ? new SqliteParameter("@val72",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val72",DbType.Int64){ Value = _views });
            // views_graf is the third text column, bound as DbType.String in both branches.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_graf) 
              ? new SqliteParameter("@val73",DbType.String){ Value = DBNull.Value } 
              : new SqliteParameter("@val73",DbType.String){ Value = _views_graf });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_organic) 
              ? new SqliteParameter("@val74",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val74",DbType.Int64){ Value = _views_organic });
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_subcribers) 
              ? new SqliteParameter("@val75",DbType.Int64){ Value = DBNull.Value } 
              : new SqliteParameter("@val75",DbType.Int64){ Value = _views_subcribers });
            // @val76 is the last binding, and the 76 parameters must match the 76 placeholders in
            // VALUES by name. virality closes both the column list and the parameter list.
            cmd.Parameters.Add(IsNull(DAO.Video.Fields.Virality) 
              ? new SqliteParameter("@val76",DbType.Single){ Value = DBNull.Value } 
              : new SqliteParameter("@val76",DbType.Single){ Value = _virality });

            // ExecuteScalar returns the first value of the first result row. Here that is the
            // rowid selected after the INSERT, boxed as an object.
            object x = cmd.ExecuteScalar();
            // The provider returns SQLite integers as 64-bit values, so unboxing to long matches
            // the result. A failure here is still inside the try and is reported through the
            // catch.
            _id = (long) x;

            // Records the key of the stored row. The update branch binds this value into WHERE
            // id=@val77, so it must be set before any later Save of this object.
            _oldPrimaryKeyValue = _id;
            // Switches this object to the UPDATE path. With _isDirty cleared next, the object now
            // counts as matching its stored row.
            _isUpdate = true;
            // These assignments run only after ExecuteScalar has succeeded. If execution throws,
            // control jumps to the catch and _id, _isUpdate and _isDirty keep their old values, so
            // a later Save tries the INSERT again.
            _isDirty = false;
            // When concurrency checking is not set to Ignore, a serialized copy of this object is
            // kept in _concurrencyArray after each successful write. The update branch calls
            // IsDataEqual under the same condition before it writes.
            if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
              _concurrencyArray = GetSerializedObject(this);
          }
          catch (Exception err)
          {
            // A disk-full error is recognized by the text "is full" in the exception message, not
            // by an error code. Any other message falls through to the else branch.
            if (err.Message.Contains("is full"))
            {
              // The exception is passed to HandleDiskFullException and not rethrown, so Save
              // returns normally even though nothing was written. The flag assignments above were
              // skipped, so the object stays dirty and stays on the insert path.
              SqliteDatabase.HandleDiskFullException((SqliteException)err);
            }
            else
            {
              // Any other failure is wrapped with the statement text for context, and the original
              // exception is kept as InnerException. Only the SQL text goes into the message; the
              // bound values do not.
              throw new Exception("SQL: " + cmd.CommandText, err);
            }
          }
        }
        // Returning here stops the update block below from running for a record that was just
        // inserted in this same call. The next Save after further changes will use the UPDATE
        // path.
        return;
      }

      // Unlike the insert branch, parameter building and the concurrency check here run outside
      // any try, so errors from them reach the caller unwrapped. Only execution and the flag
      // updates are covered by the catch.
      using (SqliteCommand cmd = new SqliteCommand())
      {
        cmd.Connection = cnn;
        cmd.CommandType = CommandType.Text;
        // Updates the same 76 columns with the same @valN numbering as the INSERT, so each binding
        // below mirrors the one above it. The id column is not in the SET list; the row is found
        // through WHERE id=@val77.
        cmd.CommandText = "UPDATE [video] SET [absolute_score]=@val1,[audio_effects]=@val2,[automatic]=@val3,[cam_resolution]=@val4,[channel_type]=@val5,[colab_interest]=@val6,[collaborator_extra]=@val7,[copyright]=@val8,[croma]=@val9,[dislikes]=@val10,[energy_points]=@val11,[extra_id]=@val12,[extra_id2]=@val13,[extra_id3]=@val14,[id_channel]=@val15,[id_group_pc]=@val16,[id_interviewed]=@val17,[id_savegame]=@val18,[id_youtuber]=@val19,[interest]=@val20,[last_subscribers_views]=@val21,[last_total_views]=@val22,[like_ratio]=@val23,[like_ratio_external_factor]=@val24,[likes]=@val25,[mic_filter]=@val26,[mic_recording]=@val27,[money]=@val28,[money_crowdfunding]=@val29,[money_spent]=@val30,[num_clips]=@val31,[num_likes_comments]=@val32,[percent_score]=@val33,[progress_values]=@val34,[promo_factor]=@val35,[publish_asap]=@val36,[publish_date]=@val37,[published_time]=@val38,[puntos_puzzle_edicion]=@val39,[render_points]=@val40,[render_time]=@val41,[rendered_time]=@val42,[scene]=@val43,[score_acting]=@val44,[score_audio]=@val45,[score_edition]=@val46,[score_script]=@val47,[score_video]=@val48,[start_phase_time]=@val49,[starting_trending_1]=@val50,[starting_trending_2]=@val51,[status]=@val52,[strike]=@val53,[strike_fixed]=@val54,[subscribers]=@val55,[subscribers_views]=@val56,[target_adequation]=@val57,[target_age]=@val58,[target_knowledge_entertainment]=@val59,[target_serious_humour]=@val60,[target_sex]=@val61,[title]=@val62,[total_score_contents]=@val63,[total_score_edition]=@val64,[total_score_quality]=@val65,[trending_video_type]=@val66,[upload_time]=@val67,[uploaded_time]=@val68,[video_age]=@val69,[video_effects]=@val70,[video_type]=@val71,[views]=@val72,[views_graf]=@val73,[views_organic]=@val74,[views_subcribers]=@val75,[virality]=@val76 WHERE id=@val77";

        // Uses the same IsNull-or-value binding as the insert branch, with identical names and
        // DbTypes. A column whose IsNull result is true is overwritten with NULL in the stored row
        // rather than left as it was.
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Absolute_score) 
          ? new SqliteParameter("@val1",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val1",DbType.Single){ Value = _absolute_score });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Audio_effects) 
          ? new SqliteParameter("@val2",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val2",DbType.Int64){ Value = _audio_effects });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Automatic) 
          ? new SqliteParameter("@val3",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val3",DbType.Int64){ Value = _automatic });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Cam_resolution) 
          ? new SqliteParameter("@val4",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val4",DbType.Int64){ Value = _cam_resolution });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Channel_type) 
          ? new SqliteParameter("@val5",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val5",DbType.Int64){ Value = _channel_type });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Colab_interest) 
          ? new SqliteParameter("@val6",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val6",DbType.Int64){ Value = _colab_interest });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Collaborator_extra) 
          ? new SqliteParameter("@val7",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val7",DbType.Int64){ Value = _collaborator_extra });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Copyright) 
          ? new SqliteParameter("@val8",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val8",DbType.Int64){ Value = _copyright });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Croma) 
          ? new SqliteParameter("@val9",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val9",DbType.Int64){ Value = _croma });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Dislikes) 
          ? new SqliteParameter("@val10",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val10",DbType.Int64){ Value = _dislikes });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Energy_points) 
          ? new SqliteParameter("@val11",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val11",DbType.Int64){ Value = _energy_points });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id) 
          ? new SqliteParameter("@val12",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val12",DbType.Int64){ Value = _extra_id });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id2) 
          ? new SqliteParameter("@val13",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val13",DbType.Int64){ Value = _extra_id2 });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Extra_id3) 
          ? new SqliteParameter("@val14",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val14",DbType.Int64){ Value = _extra_id3 });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_channel) 
          ? new SqliteParameter("@val15",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val15",DbType.Int64){ Value = _id_channel });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_group_pc) 
          ? new SqliteParameter("@val16",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val16",DbType.Int64){ Value = _id_group_pc });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_interviewed) 
          ? new SqliteParameter("@val17",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val17",DbType.Int64){ Value = _id_interviewed });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_savegame) 
          ? new SqliteParameter("@val18",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val18",DbType.Int64){ Value = _id_savegame });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Id_youtuber) 
          ? new SqliteParameter("@val19",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val19",DbType.Int64){ Value = _id_youtuber });
        // interest and the score, time and target columns are bound as DbType.Single in this
        // block, exactly as in the insert block.
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Interest) 
          ? new SqliteParameter("@val20",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val20",DbType.Single){ Value = _interest });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Last_subscribers_views) 
          ? new SqliteParameter("@val21",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val21",DbType.Int64){ Value = _last_subscribers_views });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Last_total_views) 
          ? new SqliteParameter("@val22",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val22",DbType.Int64){ Value = _last_total_views });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Like_ratio) 
          ? new SqliteParameter("@val23",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val23",DbType.Single){ Value = _like_ratio });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Like_ratio_external_factor) 
          ? new SqliteParameter("@val24",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val24",DbType.Single){ Value = _like_ratio_external_factor });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Likes) 
          ? new SqliteParameter("@val25",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val25",DbType.Int64){ Value = _likes });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Mic_filter) 
          ? new SqliteParameter("@val26",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val26",DbType.Int64){ Value = _mic_filter });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Mic_recording) 
          ? new SqliteParameter("@val27",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val27",DbType.Int64){ Value = _mic_recording });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money) 
          ? new SqliteParameter("@val28",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val28",DbType.Single){ Value = _money });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money_crowdfunding) 
          ? new SqliteParameter("@val29",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val29",DbType.Single){ Value = _money_crowdfunding });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Money_spent) 
          ? new SqliteParameter("@val30",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val30",DbType.Int64){ Value = _money_spent });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Num_clips) 
          ? new SqliteParameter("@val31",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val31",DbType.Int64){ Value = _num_clips });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Num_likes_comments) 
          ? new SqliteParameter("@val32",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val32",DbType.Int64){ Value = _num_likes_comments });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Percent_score) 
          ? new SqliteParameter("@val33",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val33",DbType.Single){ Value = _percent_score });
        // progress_values, title and views_graf are the text columns here as well. Any change to
        // their binding must match the insert block.
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Progress_values) 
          ? new SqliteParameter("@val34",DbType.String){ Value = DBNull.Value } 
          : new SqliteParameter("@val34",DbType.String){ Value = _progress_values });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Promo_factor) 
          ? new SqliteParameter("@val35",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val35",DbType.Single){ Value = _promo_factor });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Publish_asap) 
          ? new SqliteParameter("@val36",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val36",DbType.Int64){ Value = _publish_asap });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Publish_date) 
          ? new SqliteParameter("@val37",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val37",DbType.Single){ Value = _publish_date });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Published_time) 
          ? new SqliteParameter("@val38",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val38",DbType.Single){ Value = _published_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Puntos_puzzle_edicion) 
          ? new SqliteParameter("@val39",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val39",DbType.Int64){ Value = _puntos_puzzle_edicion });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Render_points) 
          ? new SqliteParameter("@val40",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val40",DbType.Int64){ Value = _render_points });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Render_time) 
          ? new SqliteParameter("@val41",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val41",DbType.Single){ Value = _render_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Rendered_time) 
          ? new SqliteParameter("@val42",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val42",DbType.Single){ Value = _rendered_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Scene) 
          ? new SqliteParameter("@val43",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val43",DbType.Int64){ Value = _scene });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_acting) 
          ? new SqliteParameter("@val44",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val44",DbType.Single){ Value = _score_acting });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_audio) 
          ? new SqliteParameter("@val45",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val45",DbType.Single){ Value = _score_audio });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_edition) 
          ? new SqliteParameter("@val46",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val46",DbType.Single){ Value = _score_edition });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_script) 
          ? new SqliteParameter("@val47",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val47",DbType.Single){ Value = _score_script });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Score_video) 
          ? new SqliteParameter("@val48",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val48",DbType.Single){ Value = _score_video });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Start_phase_time) 
          ? new SqliteParameter("@val49",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val49",DbType.Single){ Value = _start_phase_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Starting_trending_1) 
          ? new SqliteParameter("@val50",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val50",DbType.Int64){ Value = _starting_trending_1 });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Starting_trending_2) 
          ? new SqliteParameter("@val51",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val51",DbType.Int64){ Value = _starting_trending_2 });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Status) 
          ? new SqliteParameter("@val52",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val52",DbType.Int64){ Value = _status });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Strike) 
          ? new SqliteParameter("@val53",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val53",DbType.Int64){ Value = _strike });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Strike_fixed) 
          ? new SqliteParameter("@val54",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val54",DbType.Int64){ Value = _strike_fixed });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Subscribers) 
          ? new SqliteParameter("@val55",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val55",DbType.Int64){ Value = _subscribers });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Subscribers_views) 
          ? new SqliteParameter("@val56",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val56",DbType.Single){ Value = _subscribers_views });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_adequation) 
          ? new SqliteParameter("@val57",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val57",DbType.Single){ Value = _target_adequation });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_age) 
          ? new SqliteParameter("@val58",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val58",DbType.Single){ Value = _target_age });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_knowledge_entertainment) 
          ? new SqliteParameter("@val59",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val59",DbType.Single){ Value = _target_knowledge_entertainment });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_serious_humour) 
          ? new SqliteParameter("@val60",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val60",DbType.Single){ Value = _target_serious_humour });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Target_sex) 
          ? new SqliteParameter("@val61",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val61",DbType.Single){ Value = _target_sex });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Title) 
          ? new SqliteParameter("@val62",DbType.String){ Value = DBNull.Value } 
          : new SqliteParameter("@val62",DbType.String){ Value = _title });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_contents) 
          ? new SqliteParameter("@val63",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val63",DbType.Single){ Value = _total_score_contents });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_edition) 
          ? new SqliteParameter("@val64",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val64",DbType.Single){ Value = _total_score_edition });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Total_score_quality) 
          ? new SqliteParameter("@val65",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val65",DbType.Single){ Value = _total_score_quality });
        // trending_video_type stays DbType.Single here, matching its insert binding.
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Trending_video_type) 
          ? new SqliteParameter("@val66",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val66",DbType.Single){ Value = _trending_video_type });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Upload_time) 
          ? new SqliteParameter("@val67",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val67",DbType.Single){ Value = _upload_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Uploaded_time) 
          ? new SqliteParameter("@val68",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val68",DbType.Single){ Value = _uploaded_time });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_age) 
          ? new SqliteParameter("@val69",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val69",DbType.Single){ Value = _video_age });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_effects) 
          ? new SqliteParameter("@val70",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val70",DbType.Int64){ Value = _video_effects });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Video_type) 
          ? new SqliteParameter("@val71",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val71",DbType.Int64){ Value = _video_type });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views) 
          ? new SqliteParameter("@val72",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val72",DbType.Int64){ Value = _views });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_graf) 
          ? new SqliteParameter("@val73",DbType.String){ Value = DBNull.Value } 
          : new SqliteParameter("@val73",DbType.String){ Value = _views_graf });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_organic) 
          ? new SqliteParameter("@val74",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val74",DbType.Int64){ Value = _views_organic });
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Views_subcribers) 
          ? new SqliteParameter("@val75",DbType.Int64){ Value = DBNull.Value } 
          : new SqliteParameter("@val75",DbType.Int64){ Value = _views_subcribers });
        // This is the last column binding; @val76 ends the SET list, and the key parameter follows
        // as @val77.
        cmd.Parameters.Add(IsNull(DAO.Video.Fields.Virality) 
          ? new SqliteParameter("@val76",DbType.Single){ Value = DBNull.Value } 
          : new SqliteParameter("@val76",DbType.Single){ Value = _virality });
        // The key is bound with AddWithValue, so its DbType is inferred from the long value
        // instead of being set explicitly like the others. The key used is _oldPrimaryKeyValue,
        // recorded when the row was inserted or last saved, not _id.
        cmd.Parameters.AddWithValue("@val77", _oldPrimaryKeyValue);

        // This check runs after the command is fully built but before it executes, and outside the
        // try. When it fails, OutOfSyncException reaches the caller directly, no SQL is sent and
        // _isDirty stays true. With ConcurrencyOptions.Ignore the check is skipped entirely.
        if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore && !IsDataEqual())
          throw new OutOfSyncException("video: Row is out of sync with database! Changes not written to database!");

        // Only execution and the state updates after it are guarded here, so a disk-full error
        // skips those updates.
        try
        {
          // The row count returned by ExecuteNonQuery is discarded; success is judged only by the
          // absence of an exception.
          cmd.ExecuteNonQuery();
          // Copies the current _id into _oldPrimaryKeyValue, so the WHERE clause of the next
          // update binds this value.
          _oldPrimaryKeyValue = _id;
          // _isUpdate is already true on this branch, so setting it again leaves the state as it
          // was.
          _isUpdate = true;
          // _isDirty is cleared only after a successful write. A failed update leaves the object
          // dirty, so the next Save runs the same UPDATE again.
          _isDirty = false;
          // Refreshes _concurrencyArray after each successful update, the same step the insert
          // branch performs after its write.
          if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
            _concurrencyArray = GetSerializedObject(this);
        }
        catch (Exception err)
        {
          // Uses the same message test as the insert branch. A disk-full failure is passed on and
          // swallowed, leaving _isDirty true and _oldPrimaryKeyValue unchanged.
          if (err.Message.Contains("is full"))
          {
            // Save returns normally after this call, so the return alone does not show whether the
            // row was written. Only the unchanged _isDirty flag records that nothing was saved.
            SqliteDatabase.HandleDiskFullException((SqliteException)err);
          }
          else
          {
            // Wraps any other failure with the UPDATE text and keeps the original as
            // InnerException. The bound values, including the key in @val77, are not part of the
            // message.
            throw new Exception("SQL: " + cmd.CommandText, err);
          }
        }
      }
    }
	}
}
