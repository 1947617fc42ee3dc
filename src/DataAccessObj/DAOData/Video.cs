/*
 * Copies one System.Data.DataRow into a Video object field by field, in a fixed order. For each
 * field in DAO.Video.Fields handled here, the Fields value is mapped to a column name through
 * _internalNameDictionary, and HasField decides whether the row carries that column. A DBNull cell
 * leads to SetNull. A present value is unboxed or converted into the typed property and then
 * followed by UnsetNull. A missing column marks the field null and also sets _isReadOnly. Integer
 * and text columns are read with direct casts, fractional columns go through Convert.ToSingle, and
 * a serialized snapshot goes into _concurrencyArray only after every field has been read, unless
 * concurrency is set to Ignore.
 */
namespace DAOData
{
	public abstract partial class Video
	{
		/// <summary>
		/// Fills this object from a row and keeps its null flags in step with the row. Each block
		/// below is independent and follows the same three-way pattern. Adding a column means
		/// adding one block before the concurrency snapshot at the end; a block placed after the
		/// snapshot would not be reflected in _concurrencyArray. The method never sets _isReadOnly
		/// back to false, so an object that was already read-only, or that becomes read-only
		/// through any missing column, stays read-only after this call.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			// Column names are not used directly: the Fields enum value is mapped to the row's
			// column name through _internalNameDictionary, and HasField checks that name against
			// the row. The same lookup is repeated in the null test and in the read below, so a
			// change to the mapping affects all three.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id], dr))
			{
				// DBNull.Value is a singleton, so == on the boxed cell is a reference comparison,
				// and it is the test for a database null here.
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id]] == System.DBNull.Value)
				{
					// In the null branch the Id property itself is not assigned, so it keeps
					// whatever value it held before Fill ran. Only the null flag records that the
					// column was null, so callers must check that flag rather than the property's
					// value.
					SetNull(DAO.Video.Fields.Id);
				}
				else
				{
					// The (long) cast is an unboxing conversion, not a numeric one, and succeeds
					// only when the cell holds a boxed Int64. A column that comes back as Int32 or
					// decimal throws InvalidCastException here instead of being widened, unlike
					// the Convert.ToSingle reads further down.
					Id = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id]];
					// The null flag is cleared only after the assignment has succeeded. If the
					// cast above throws, this field's flag is left as it was and Fill stops, so
					// later fields stay unread.
					UnsetNull(DAO.Video.Fields.Id);
				}
			}
			else
			{
				// A row without this column, such as one from a query that selected only some
				// columns, makes the whole object read-only. Example: a row holding only the id
				// and title columns fills Id and Title, while every other block lands in this
				// branch, so all remaining fields are null-marked and _isReadOnly ends up true.
				_isReadOnly = true;
				// The absent field is also marked null, so it reads the same as a database null to
				// anything that checks only the flags; _isReadOnly is the only thing here that
				// tells the two cases apart.
				SetNull(DAO.Video.Fields.Id);
			}

			// From here on, every field repeats the Id block and differs only in the enum member,
			// the property written and the conversion used. Each block must use the same Fields
			// member in all of its calls, or the flags set will not match the property that was
			// written.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id_savegame]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Id_savegame);
				}
				else
				{
					// Identifiers such as Id_savegame use the same strict Int64 unboxing as Id, so
					// the column must arrive in the row as a 64-bit integer.
					Id_savegame = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id_savegame]];
					UnsetNull(DAO.Video.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Id_savegame);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id_channel], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id_channel]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Id_channel);
				}
				else
				{
					Id_channel = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id_channel]];
					UnsetNull(DAO.Video.Fields.Id_channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Id_channel);
			}

			// Each block checks HasField on its own, so a row missing several columns takes the
			// read-only branch several times. Setting _isReadOnly more than once has the same
			// effect as setting it once.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id_youtuber]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Id_youtuber);
				}
				else
				{
					Id_youtuber = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id_youtuber]];
					UnsetNull(DAO.Video.Fields.Id_youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Id_youtuber);
			}

			// Video_type is held as a plain Int64, and any integer in the column is accepted
			// without a range check.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Video_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Video_type]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Video_type);
				}
				else
				{
					Video_type = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Video_type]];
					UnsetNull(DAO.Video.Fields.Video_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Video_type);
			}

			// Title is the first text field, and its block differs from the numeric ones only in
			// the cast.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Title], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Title]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Title);
				}
				else
				{
					// This is a reference cast to string. It succeeds for a string cell and throws
					// InvalidCastException for any other type, so a numeric value in this column
					// is not turned into text.
					Title = (string) dr[(string) _internalNameDictionary[DAO.Video.Fields.Title]];
					UnsetNull(DAO.Video.Fields.Title);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Title);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Status], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Status]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Status);
				}
				else
				{
					Status = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Status]];
					UnsetNull(DAO.Video.Fields.Status);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Status);
			}

			// Counters such as Views, Subscribers, Likes and Dislikes are read as Int64. No range
			// check is applied, so zero or negative values are stored exactly as they come.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Views], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Views]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Views);
				}
				else
				{
					Views = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Views]];
					UnsetNull(DAO.Video.Fields.Views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Views);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Subscribers], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Subscribers]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Subscribers);
				}
				else
				{
					Subscribers = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Subscribers]];
					UnsetNull(DAO.Video.Fields.Subscribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Subscribers);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Likes], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Likes]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Likes);
				}
				else
				{
					Likes = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Likes]];
					UnsetNull(DAO.Video.Fields.Likes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Likes);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Dislikes], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Dislikes]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Dislikes);
				}
				else
				{
					Dislikes = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Dislikes]];
					UnsetNull(DAO.Video.Fields.Dislikes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Dislikes);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Extra_id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Extra_id]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Extra_id);
				}
				else
				{
					Extra_id = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Extra_id]];
					UnsetNull(DAO.Video.Fields.Extra_id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Extra_id);
			}

			// Channel_type is read the same way as Video_type above, by strict Int64 unboxing with
			// no range check.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Channel_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Channel_type]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Channel_type);
				}
				else
				{
					Channel_type = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Channel_type]];
					UnsetNull(DAO.Video.Fields.Channel_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Channel_type);
			}

			// Money is the first field that is read as a float rather than a long.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Money], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Money]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Money);
				}
				else
				{
					// Convert.ToSingle accepts any IConvertible value, so a double, decimal or
					// integer cell is converted rather than rejected. Precision can be lost: a
					// double 0.1 becomes the nearest float, and an integer 16777217 becomes
					// 16777216. A string cell is parsed using the current culture.
					Money = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Money]]);
					UnsetNull(DAO.Video.Fields.Money);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Money);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Score_script], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Score_script]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Score_script);
				}
				else
				{
					// The score fields follow the Money pattern. A double outside the float range
					// becomes positive or negative infinity rather than raising an error.
					Score_script = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Score_script]]);
					UnsetNull(DAO.Video.Fields.Score_script);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Score_script);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Score_acting], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Score_acting]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Score_acting);
				}
				else
				{
					Score_acting = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Score_acting]]);
					UnsetNull(DAO.Video.Fields.Score_acting);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Score_acting);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Score_audio], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Score_audio]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Score_audio);
				}
				else
				{
					Score_audio = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Score_audio]]);
					UnsetNull(DAO.Video.Fields.Score_audio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Score_audio);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Score_video], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Score_video]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Score_video);
				}
				else
				{
					Score_video = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Score_video]]);
					UnsetNull(DAO.Video.Fields.Score_video);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Score_video);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Score_edition], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Score_edition]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Score_edition);
				}
				else
				{
					Score_edition = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Score_edition]]);
					UnsetNull(DAO.Video.Fields.Score_edition);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Score_edition);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Render_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Render_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Render_time);
				}
				else
				{
					// Time values such as Render_time are stored as float whatever their unit, so
					// the same precision limits apply. From 8388608 upward a float keeps no
					// fractional part, so 8388608.5 is stored as 8388608.
					Render_time = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Render_time]]);
					UnsetNull(DAO.Video.Fields.Render_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Render_time);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Upload_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Upload_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Upload_time);
				}
				else
				{
					Upload_time = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Upload_time]]);
					UnsetNull(DAO.Video.Fields.Upload_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Upload_time);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Published_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Published_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Published_time);
				}
				else
				{
					Published_time =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Published_time]]);
					UnsetNull(DAO.Video.Fields.Published_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Published_time);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Start_phase_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Start_phase_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Start_phase_time);
				}
				else
				{
					Start_phase_time =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Start_phase_time]]);
					UnsetNull(DAO.Video.Fields.Start_phase_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Start_phase_time);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Subscribers_views], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Subscribers_views]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Subscribers_views);
				}
				else
				{
					Subscribers_views =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Subscribers_views]]);
					UnsetNull(DAO.Video.Fields.Subscribers_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Subscribers_views);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Like_ratio_external_factor], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Like_ratio_external_factor]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Like_ratio_external_factor);
				}
				else
				{
					Like_ratio_external_factor =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Like_ratio_external_factor]]);
					UnsetNull(DAO.Video.Fields.Like_ratio_external_factor);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Like_ratio_external_factor);
			}

			// Like_ratio is read from its own column, not computed from Likes and Dislikes. Fill
			// does no arithmetic between fields, so values that are related can disagree if the
			// row holds them that way.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Like_ratio], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Like_ratio]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Like_ratio);
				}
				else
				{
					Like_ratio = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Like_ratio]]);
					UnsetNull(DAO.Video.Fields.Like_ratio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Like_ratio);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Video_age], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Video_age]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Video_age);
				}
				else
				{
					Video_age = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Video_age]]);
					UnsetNull(DAO.Video.Fields.Video_age);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Video_age);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Last_total_views], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Last_total_views]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Last_total_views);
				}
				else
				{
					// Last_total_views is unboxed as Int64, while the float fields around it use
					// Convert.ToSingle. The column's stored type in the row must match the
					// conversion chosen here.
					Last_total_views = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Last_total_views]];
					UnsetNull(DAO.Video.Fields.Last_total_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Last_total_views);
			}

			// Progress_values is read as raw text. This method stores the string as it is and does
			// not parse its contents.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Progress_values], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Progress_values]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Progress_values);
				}
				else
				{
					Progress_values =
						(string) dr[(string) _internalNameDictionary[DAO.Video.Fields.Progress_values]];
					UnsetNull(DAO.Video.Fields.Progress_values);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Progress_values);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Views_graf], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Views_graf]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Views_graf);
				}
				else
				{
					// Views_graf is also kept as the unparsed string from the row.
					Views_graf = (string) dr[(string) _internalNameDictionary[DAO.Video.Fields.Views_graf]];
					UnsetNull(DAO.Video.Fields.Views_graf);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Views_graf);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Video_effects], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Video_effects]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Video_effects);
				}
				else
				{
					Video_effects = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Video_effects]];
					UnsetNull(DAO.Video.Fields.Video_effects);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Video_effects);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Audio_effects], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Audio_effects]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Audio_effects);
				}
				else
				{
					Audio_effects = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Audio_effects]];
					UnsetNull(DAO.Video.Fields.Audio_effects);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Audio_effects);
			}

			// Num_clips is an integer count read by strict unboxing, like the two effect fields
			// above it.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Num_clips], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Num_clips]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Num_clips);
				}
				else
				{
					Num_clips = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Num_clips]];
					UnsetNull(DAO.Video.Fields.Num_clips);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Num_clips);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id_group_pc], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id_group_pc]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Id_group_pc);
				}
				else
				{
					Id_group_pc = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id_group_pc]];
					UnsetNull(DAO.Video.Fields.Id_group_pc);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Id_group_pc);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Puntos_puzzle_edicion], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Puntos_puzzle_edicion]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
				}
				else
				{
					Puntos_puzzle_edicion =
						(long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Puntos_puzzle_edicion]];
					UnsetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Puntos_puzzle_edicion);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Virality], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Virality]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Virality);
				}
				else
				{
					Virality = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Virality]]);
					UnsetNull(DAO.Video.Fields.Virality);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Virality);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Starting_trending_1], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Starting_trending_1]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Starting_trending_1);
				}
				else
				{
					Starting_trending_1 =
						(long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Starting_trending_1]];
					UnsetNull(DAO.Video.Fields.Starting_trending_1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Starting_trending_1);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Starting_trending_2], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Starting_trending_2]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Starting_trending_2);
				}
				else
				{
					Starting_trending_2 =
						(long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Starting_trending_2]];
					UnsetNull(DAO.Video.Fields.Starting_trending_2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Starting_trending_2);
			}

			// Trending_video_type sits among integer fields but is read through Convert.ToSingle,
			// so its property is a float and an integer cell is converted rather than rejected.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Trending_video_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Trending_video_type]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Trending_video_type);
				}
				else
				{
					Trending_video_type =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Trending_video_type]]);
					UnsetNull(DAO.Video.Fields.Trending_video_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Trending_video_type);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Last_subscribers_views], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Last_subscribers_views]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Last_subscribers_views);
				}
				else
				{
					Last_subscribers_views =
						(long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Last_subscribers_views]];
					UnsetNull(DAO.Video.Fields.Last_subscribers_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Last_subscribers_views);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Promo_factor], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Promo_factor]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Promo_factor);
				}
				else
				{
					Promo_factor =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Promo_factor]]);
					UnsetNull(DAO.Video.Fields.Promo_factor);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Promo_factor);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Target_knowledge_entertainment], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Target_knowledge_entertainment]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Target_knowledge_entertainment);
				}
				else
				{
					Target_knowledge_entertainment =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Target_knowledge_entertainment]]);
					UnsetNull(DAO.Video.Fields.Target_knowledge_entertainment);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Target_knowledge_entertainment);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Target_serious_humour], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Target_serious_humour]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Target_serious_humour);
				}
				else
				{
					Target_serious_humour =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Target_serious_humour]]);
					UnsetNull(DAO.Video.Fields.Target_serious_humour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Target_serious_humour);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Target_age], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Target_age]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Target_age);
				}
				else
				{
					Target_age = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Target_age]]);
					UnsetNull(DAO.Video.Fields.Target_age);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Target_age);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Target_sex], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Target_sex]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Target_sex);
				}
				else
				{
					Target_sex = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Target_sex]]);
					UnsetNull(DAO.Video.Fields.Target_sex);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Target_sex);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Target_adequation], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Target_adequation]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Target_adequation);
				}
				else
				{
					Target_adequation =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Target_adequation]]);
					UnsetNull(DAO.Video.Fields.Target_adequation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Target_adequation);
			}

			// Cam_resolution and the two Mic_ fields that follow are stored as Int64 values read
			// by unboxing.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Cam_resolution], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Cam_resolution]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Cam_resolution);
				}
				else
				{
					Cam_resolution = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Cam_resolution]];
					UnsetNull(DAO.Video.Fields.Cam_resolution);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Cam_resolution);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Mic_filter], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Mic_filter]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Mic_filter);
				}
				else
				{
					Mic_filter = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Mic_filter]];
					UnsetNull(DAO.Video.Fields.Mic_filter);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Mic_filter);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Mic_recording], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Mic_recording]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Mic_recording);
				}
				else
				{
					Mic_recording = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Mic_recording]];
					UnsetNull(DAO.Video.Fields.Mic_recording);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Mic_recording);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Energy_points], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Energy_points]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Energy_points);
				}
				else
				{
					Energy_points = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Energy_points]];
					UnsetNull(DAO.Video.Fields.Energy_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Energy_points);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Render_points], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Render_points]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Render_points);
				}
				else
				{
					Render_points = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Render_points]];
					UnsetNull(DAO.Video.Fields.Render_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Render_points);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Total_score_contents], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Total_score_contents]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Total_score_contents);
				}
				else
				{
					Total_score_contents =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Total_score_contents]]);
					UnsetNull(DAO.Video.Fields.Total_score_contents);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Total_score_contents);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Total_score_quality], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Total_score_quality]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Total_score_quality);
				}
				else
				{
					Total_score_quality =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Total_score_quality]]);
					UnsetNull(DAO.Video.Fields.Total_score_quality);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Total_score_quality);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Total_score_edition], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Total_score_edition]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Total_score_edition);
				}
				else
				{
					Total_score_edition =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Total_score_edition]]);
					UnsetNull(DAO.Video.Fields.Total_score_edition);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Total_score_edition);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Rendered_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Rendered_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Rendered_time);
				}
				else
				{
					Rendered_time =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Rendered_time]]);
					UnsetNull(DAO.Video.Fields.Rendered_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Rendered_time);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Uploaded_time], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Uploaded_time]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Uploaded_time);
				}
				else
				{
					Uploaded_time =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Uploaded_time]]);
					UnsetNull(DAO.Video.Fields.Uploaded_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Uploaded_time);
			}

			// Money_crowdfunding is a float read through Convert.ToSingle, while Money_spent at
			// the end of the list is unboxed as Int64. The two money columns therefore need
			// different types in the row to load.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Money_crowdfunding], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Money_crowdfunding]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Money_crowdfunding);
				}
				else
				{
					Money_crowdfunding =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Money_crowdfunding]]);
					UnsetNull(DAO.Video.Fields.Money_crowdfunding);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Money_crowdfunding);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Interest], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Interest]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Interest);
				}
				else
				{
					// Interest accepts any numeric cell through Convert.ToSingle, but
					// Colab_interest further down needs a boxed Int64. A double in that column
					// loads here but would throw there.
					Interest = System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Interest]]);
					UnsetNull(DAO.Video.Fields.Interest);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Interest);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Automatic], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Automatic]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Automatic);
				}
				else
				{
					Automatic = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Automatic]];
					UnsetNull(DAO.Video.Fields.Automatic);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Automatic);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Publish_asap], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Publish_asap]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Publish_asap);
				}
				else
				{
					Publish_asap = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Publish_asap]];
					UnsetNull(DAO.Video.Fields.Publish_asap);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Publish_asap);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Copyright], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Copyright]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Copyright);
				}
				else
				{
					Copyright = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Copyright]];
					UnsetNull(DAO.Video.Fields.Copyright);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Copyright);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Strike], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Strike]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Strike);
				}
				else
				{
					Strike = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Strike]];
					UnsetNull(DAO.Video.Fields.Strike);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Strike);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Strike_fixed], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Strike_fixed]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Strike_fixed);
				}
				else
				{
					Strike_fixed = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Strike_fixed]];
					UnsetNull(DAO.Video.Fields.Strike_fixed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Strike_fixed);
			}

			// Views_organic and Views_subcribers are loaded independently of Views. Fill does not
			// check that they add up to it.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Views_organic], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Views_organic]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Views_organic);
				}
				else
				{
					Views_organic = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Views_organic]];
					UnsetNull(DAO.Video.Fields.Views_organic);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Views_organic);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Views_subcribers], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Views_subcribers]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Views_subcribers);
				}
				else
				{
					Views_subcribers = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Views_subcribers]];
					UnsetNull(DAO.Video.Fields.Views_subcribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Views_subcribers);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Id_interviewed], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Id_interviewed]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Id_interviewed);
				}
				else
				{
					Id_interviewed = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Id_interviewed]];
					UnsetNull(DAO.Video.Fields.Id_interviewed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Id_interviewed);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Scene], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Scene]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Scene);
				}
				else
				{
					Scene = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Scene]];
					UnsetNull(DAO.Video.Fields.Scene);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Scene);
			}

			// Publish_date is converted to float like the time fields, not to DateTime. A DateTime
			// cell here would make Convert.ToSingle throw InvalidCastException.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Publish_date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Publish_date]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Publish_date);
				}
				else
				{
					Publish_date =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Publish_date]]);
					UnsetNull(DAO.Video.Fields.Publish_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Publish_date);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Absolute_score], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Absolute_score]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Absolute_score);
				}
				else
				{
					Absolute_score =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Absolute_score]]);
					UnsetNull(DAO.Video.Fields.Absolute_score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Absolute_score);
			}

			// Percent_score is stored as read. Nothing here limits it to a 0 to 100 range or
			// derives it from Absolute_score.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Percent_score], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Percent_score]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Percent_score);
				}
				else
				{
					Percent_score =
						System.Convert.ToSingle(dr[(string) _internalNameDictionary[DAO.Video.Fields.Percent_score]]);
					UnsetNull(DAO.Video.Fields.Percent_score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Percent_score);
			}

			// Extra_id, Extra_id2 and Extra_id3 are separate columns, each with its own null flag,
			// so one being null says nothing about the others.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Extra_id2], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Extra_id2]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Extra_id2);
				}
				else
				{
					Extra_id2 = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Extra_id2]];
					UnsetNull(DAO.Video.Fields.Extra_id2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Extra_id2);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Croma], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Croma]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Croma);
				}
				else
				{
					Croma = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Croma]];
					UnsetNull(DAO.Video.Fields.Croma);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Croma);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Extra_id3], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Extra_id3]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Extra_id3);
				}
				else
				{
					Extra_id3 = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Extra_id3]];
					UnsetNull(DAO.Video.Fields.Extra_id3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Extra_id3);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Collaborator_extra], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Collaborator_extra]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Collaborator_extra);
				}
				else
				{
					Collaborator_extra = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Collaborator_extra]];
					UnsetNull(DAO.Video.Fields.Collaborator_extra);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Collaborator_extra);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Num_likes_comments], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Num_likes_comments]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Num_likes_comments);
				}
				else
				{
					Num_likes_comments = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Num_likes_comments]];
					UnsetNull(DAO.Video.Fields.Num_likes_comments);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Num_likes_comments);
			}

			if (HasField(_internalNameDictionary[DAO.Video.Fields.Colab_interest], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Colab_interest]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Colab_interest);
				}
				else
				{
					Colab_interest = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Colab_interest]];
					UnsetNull(DAO.Video.Fields.Colab_interest);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Colab_interest);
			}

			// Money_spent is the last field read, so a new block belongs after this one and before
			// the concurrency check.
			if (HasField(_internalNameDictionary[DAO.Video.Fields.Money_spent], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video.Fields.Money_spent]] == System.DBNull.Value)
				{
					SetNull(DAO.Video.Fields.Money_spent);
				}
				else
				{
					Money_spent = (long) dr[(string) _internalNameDictionary[DAO.Video.Fields.Money_spent]];
					UnsetNull(DAO.Video.Fields.Money_spent);
				}
			}
			else
			{
				// By this point each field handled above has been filled, null-marked, or marked
				// absent. No field passes through without its flag being set or cleared.
				_isReadOnly = true;
				SetNull(DAO.Video.Fields.Money_spent);
			}

			// Both sides are cast to int, so the test compares the underlying numbers of
			// _concurrency and DAO.Video.ConcurrencyOptions.Ignore. With any other setting the
			// snapshot below is taken.
			if ((int) _concurrency != (int) DAO.Video.ConcurrencyOptions.Ignore)
			{
				// The object is serialized only after all fields are set, so the snapshot reflects
				// the row just loaded, including fields left null or absent; taking it earlier
				// would capture a half-filled object. It is taken even when _isReadOnly was set
				// above, and it replaces any earlier value held in _concurrencyArray.
				_concurrencyArray = GetSerializedObject(this);
			}
		}
	}
}
