/*
 * Maps one row of the SQLite table technology_item onto an abstract object with sixteen data
 * columns plus an integer id. It loads a row either by key through Get or from a DataRow through
 * Fill, and writes it back with an INSERT or an UPDATE. Each property setter stores its value,
 * marks the object dirty and clears that field's entry in a per-field null map; Save binds a field
 * as DBNull whenever its entry is set. After a load the dirty flag is cleared and, unless
 * concurrency is Ignore, a byte snapshot of all values is kept; before an UPDATE, Save compares
 * that snapshot with a freshly loaded copy and refuses to write if they differ. Static helpers run
 * SELECT statements with positional placeholders and return the result as a DataTable.
 */
#region using

using System;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using Fields = DAO.Technology_item.Fields;
using ConcurrencyOptions = DAO.Technology_item.ConcurrencyOptions;

#endregion

namespace DAOData
{
	/// <summary>
	/// Layergen Generated class
	/// </summary>
	[Serializable]
	public abstract class Technology_item
	{
		#region Constants
		/// <summary>
		/// Tablename of the Layergen table.
		/// </summary>
		protected const string LayerGenTableName = @"technology_item";
		/// <summary>
		/// Same as Tablename, but delimited, in the event that the table
		/// name is a keyword or has illegal characters in it.
		/// </summary>
		protected const string LayerGenTableNameDelimited = @"[technology_item]";

		/// <summary>
		/// A delimited, comma-separated list of the object's column names
		/// </summary>
		private const string LayerGenFieldNames = @"[channel_type],[image_path],[level],[life_time],[model],[model_level],[num_house],[price],[reward_audio],[reward_edition],[reward_effects],[reward_interpret],[reward_rendering],[reward_script],[special_feature_1],[special_feature_2]";
		private const string LayerGenValueNames  = @"@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16";
		#endregion

		#region Properties

		#region Layergen properties

		/// <summary>
		/// The primary key of the object.
		/// All LayerGen classes have a single primary key
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// Backing fields for the mapped columns. A backing value alone does not say whether the
		/// column is NULL; that is tracked in _nullDictionary. While a field is flagged null, its
		/// old value stays here and still goes into the concurrency snapshot.
		/// </summary>
		private long _id;
		private float _price;
		private long _level;
		private long _reward_script;
		private long _reward_interpret;
		private long _reward_audio;
		private long _reward_edition;
		private long _reward_effects;
		private long _reward_rendering;
		private long _model;
		private long _num_house;
		private long _model_level;
		private string _image_path;
		private long _life_time;
		private long _special_feature_1;
		private long _special_feature_2;
		private long _channel_type;

		/// <summary>
		/// internal variable that represents if any values in the object have been changed.
		/// </summary>
		private bool _isDirty;
		
		/// <summary>
		/// Copied in every constructor from the ConnectionString field below. Field initializers
		/// run before constructor bodies, so the source is already set when the copy happens.
		/// Instance methods pass this value to DAO.SingletonConnection.getConnection.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// The id setter is protected and, unlike the data properties, does not clear the Id null
		/// flag; the loaders call UnsetNull themselves after assigning it. Save's INSERT path
		/// writes _id directly, so storing the generated key does not mark the object dirty.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Price is the only float column. Assigning any value, even the current one, marks the
		/// object dirty and clears the null flag, so the next Save writes the value instead of
		/// DBNull.
		/// </summary>
		public virtual float Price
		{
			get
			{
				return _price;
			}
			set
			{
				_price = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Price);
			}
		}

		public virtual long Level
		{
			get
			{
				return _level;
			}
			set
			{
				_level = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Level);
			}
		}

		public virtual long Reward_script
		{
			get
			{
				return _reward_script;
			}
			set
			{
				_reward_script = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_script);
			}
		}

		public virtual long Reward_interpret
		{
			get
			{
				return _reward_interpret;
			}
			set
			{
				_reward_interpret = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_interpret);
			}
		}

		public virtual long Reward_audio
		{
			get
			{
				return _reward_audio;
			}
			set
			{
				_reward_audio = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_audio);
			}
		}

		public virtual long Reward_edition
		{
			get
			{
				return _reward_edition;
			}
			set
			{
				_reward_edition = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_edition);
			}
		}

		public virtual long Reward_effects
		{
			get
			{
				return _reward_effects;
			}
			set
			{
				_reward_effects = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_effects);
			}
		}

		public virtual long Reward_rendering
		{
			get
			{
				return _reward_rendering;
			}
			set
			{
				_reward_rendering = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Reward_rendering);
			}
		}

		public virtual long Model
		{
			get
			{
				return _model;
			}
			set
			{
				_model = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Model);
			}
		}

		public virtual long Num_house
		{
			get
			{
				return _num_house;
			}
			set
			{
				_num_house = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Num_house);
			}
		}

		public virtual long Model_level
		{
			get
			{
				return _model_level;
			}
			set
			{
				_model_level = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Model_level);
			}
		}

		/// <summary>
		/// Image_path is the only reference-typed column. Assigning null goes through SetNull,
		/// which also marks the object dirty, so Save binds DBNull; any other string clears the
		/// flag.
		/// </summary>
		public virtual string Image_path
		{
			get
			{
				return _image_path;
			}
			set
			{
				_image_path = value;
				_isDirty = true;
				if (value == null)
				{ SetNull(DAO.Technology_item.Fields.Image_path); }
				else
				{ UnsetNull(DAO.Technology_item.Fields.Image_path); }
			}
		}

		public virtual long Life_time
		{
			get
			{
				return _life_time;
			}
			set
			{
				_life_time = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Life_time);
			}
		}

		public virtual long Special_feature_1
		{
			get
			{
				return _special_feature_1;
			}
			set
			{
				_special_feature_1 = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Special_feature_1);
			}
		}

		public virtual long Special_feature_2
		{
			get
			{
				return _special_feature_2;
			}
			set
			{
				_special_feature_2 = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Special_feature_2);
			}
		}

		public virtual long Channel_type
		{
			get
			{
				return _channel_type;
			}
			set
			{
				_channel_type = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_item.Fields.Channel_type);
			}
		}
		#endregion

		#endregion

		#region Members for getting/setting field Values

		/// <summary>
		/// True if this object maps to an existing row, so saving updates instead of inserting.
		/// </summary>
		protected bool _isUpdate = false;

		/// <summary>
		/// Set when a load brings back only some columns. Fill sets it for each column missing from
		/// the DataRow, and the constructors that pass a non-empty field list to Get set it as
		/// well. While it is set, Save(false) throws ReadOnlyException, but Save(true) still
		/// writes.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken after each load or successful save when
		/// concurrency is not Ignore. IsDataEqual compares it with a fresh read before an UPDATE.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction; the constructors without a concurrency parameter use Ignore,
		/// which turns off both snapshots and the out-of-sync check.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// True means the column is NULL. Every constructor starts all entries at true, so a new
		/// object inserts NULL for any field never assigned. Setters and loaders clear entries;
		/// SetNull and ResetToDefault set them.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name, with Id mapped to the LayerGenPrimaryKey
		/// constant. Fill and Get(id, fields) use it to find or select columns.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when it was last loaded or saved. UPDATE targets this value in its WHERE
		/// clause instead of _id, so a subclass that changes Id through the protected setter moves
		/// the row to the new key. After the update the two keys are equal again.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Read once per instance from Universal.GetConnectionString when the object is created.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Used to 'fill' (assign) all the members of this object from a DataRow
		/// </summary>
		/// <param name="dr">The row from a SQLite query that has all the required fields to populate this object</param>
		protected void Fill(DataRow dr)
		{
		// Each block below follows one pattern. If the row's table has the column, DBNull sets the
		// null flag; any other value goes through the property setter, which marks the object
		// dirty, and then clears the flag. If the column is absent, the object becomes read-only
		// and the field is flagged null. The constructors that call Fill reset _isDirty
		// afterwards. Id is read with an unboxing cast, so the value must be a boxed Int64 or the
		// cast throws InvalidCastException.
		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Id], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Id]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Id); }
			else
			{ Id = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Id]]; UnsetNull(DAO.Technology_item.Fields.Id); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Id); }

		// Price alone goes through Convert.ToSingle instead of a cast, so a numeric value of
		// another type is accepted; for example, a double 2.5 becomes 2.5f.
		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Price], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Price]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Price); }
			else
			{ Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Technology_item.Fields.Price]]); UnsetNull(DAO.Technology_item.Fields.Price); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Price); }

		// The remaining integer columns use a direct (Int64) unboxing cast, which accepts only a
		// boxed long; a value of any other type makes the cast throw.
		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Level], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Level]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Level); }
			else
			{ Level = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Level]]; UnsetNull(DAO.Technology_item.Fields.Level); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Level); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_script], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_script]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_script); }
			else
			{ Reward_script = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_script]]; UnsetNull(DAO.Technology_item.Fields.Reward_script); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_script); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_interpret); }
			else
			{ Reward_interpret = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret]]; UnsetNull(DAO.Technology_item.Fields.Reward_interpret); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_interpret); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_audio); }
			else
			{ Reward_audio = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio]]; UnsetNull(DAO.Technology_item.Fields.Reward_audio); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_audio); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_edition); }
			else
			{ Reward_edition = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition]]; UnsetNull(DAO.Technology_item.Fields.Reward_edition); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_edition); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_effects); }
			else
			{ Reward_effects = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects]]; UnsetNull(DAO.Technology_item.Fields.Reward_effects); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_effects); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Reward_rendering); }
			else
			{ Reward_rendering = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering]]; UnsetNull(DAO.Technology_item.Fields.Reward_rendering); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Reward_rendering); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Model], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Model]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Model); }
			else
			{ Model = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Model]]; UnsetNull(DAO.Technology_item.Fields.Model); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Model); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Num_house], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Num_house]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Num_house); }
			else
			{ Num_house = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Num_house]]; UnsetNull(DAO.Technology_item.Fields.Num_house); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Num_house); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Model_level], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Model_level]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Model_level); }
			else
			{ Model_level = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Model_level]]; UnsetNull(DAO.Technology_item.Fields.Model_level); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Model_level); }

		// Image_path is cast to String, so a non-null value of another type throws
		// InvalidCastException.
		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Image_path], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Image_path]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Image_path); }
			else
			{ Image_path = (String)dr[_internalNameDictionary[DAO.Technology_item.Fields.Image_path]]; UnsetNull(DAO.Technology_item.Fields.Image_path); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Image_path); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Life_time], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Life_time]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Life_time); }
			else
			{ Life_time = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Life_time]]; UnsetNull(DAO.Technology_item.Fields.Life_time); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Life_time); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Special_feature_1); }
			else
			{ Special_feature_1 = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1]]; UnsetNull(DAO.Technology_item.Fields.Special_feature_1); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Special_feature_1); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Special_feature_2); }
			else
			{ Special_feature_2 = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2]]; UnsetNull(DAO.Technology_item.Fields.Special_feature_2); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Special_feature_2); }

		if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Channel_type], dr))
		{
			if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Channel_type]] == System.DBNull.Value)
			{ SetNull(DAO.Technology_item.Fields.Channel_type); }
			else
			{ Channel_type = (Int64)dr[_internalNameDictionary[DAO.Technology_item.Fields.Channel_type]]; UnsetNull(DAO.Technology_item.Fields.Channel_type); }
		}
		else
		{ _isReadOnly = true; SetNull(DAO.Technology_item.Fields.Channel_type); }


			// The snapshot is taken after every field is assigned. Fields missing from the row
			// contribute whatever their backing values currently hold.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{ _concurrencyArray = GetSerializedObject(this); }
		}

		/// <summary> 
		/// Used to determine if a certain fieldname is found in the given SqliteDataReader object.
		/// </summary>
		/// <param name="fieldName">Fieldname to look for in the reader object.</param>
		/// <param name="reader">An active SqliteDataReader object.</param>
		/// <returns>True if the given fieldname is found in the SqliteDataReader, if not, false.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan over the result's column names with an exact, case-sensitive string
			// comparison. Get calls it once per field for each row, so every lookup costs one pass
			// over the columns.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				    return true;
			}

			return false;
		}

		/// <summary>
		/// Used to determine if a certain fieldname is found in the given DataRow object.
		/// </summary>
		/// <param name="fieldName">Fieldname to look for in the DataRow object.</param>
		/// <param name="row">An active DataRow object.</param>
		/// <returns>True if the given fieldname is found in the DataRow, if not, false.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the schema of the row's table, not the row's value, so a column that exists
			// but holds DBNull still counts as present.
			return row.Table.Columns.Contains(fieldName);
		}
		#endregion


		#region Standard Methods
		/// <summary>
		/// Fills the members of this object to the corresponding values of the row with
		/// the given id (primary key).
		/// </summary>
		/// <param name="id"></param>
        /// <param name="fields">
        /// Specifies which fields will be returned from the database.
        /// The id will always be returned, regardless if it has been requested specifically.
        /// If this parameter is null or has a count of 0, then all fields will be returned.
        /// The object become 'read-only' if less than the default number of fields are requested.
        /// </param>
		protected void Get(long id, List<Fields> fields)
		{
		    // The field list always starts with [id], so the primary key is read even when not
		    // requested. For example, fields {Price, Level} give "[id],[price],[level]" once the
		    // trailing comma is trimmed. A null or empty list selects every column with *, and
		    // listing Id again yields [id] twice.
		    string fieldString = "[id],";

            if (fields == null || fields.Count == 0)
            {
                fieldString = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    fieldString += "[" + _internalNameDictionary[field] + "],";
                }
                fieldString = fieldString.TrimEnd(',');
            }

            // The id is a long, so concatenating it puts only its decimal digits, and a minus sign
            // if negative, into the statement.
            string sqlStatement = @"SELECT " + fieldString + 
                                  " FROM [technology_item] WHERE id=" + id;

		    // This method disposes only the command; the connection obtained from
		    // DAO.SingletonConnection is left open for later calls.
		    SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
				cmd.Connection = conn;

				// Every exception from executing or reading is caught here, including the
				// RowNotFoundException thrown below. Each is rethrown as a plain Exception whose
				// message carries the SQL text, with the original as InnerException.
				try
				{
					using(SqliteDataReader reader = cmd.ExecuteReader()){

                        // HasRows is checked before Read, so an id with no matching row fails here
                        // instead of leaving the object with its constructor defaults.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
                        }

                        // Reads every returned row; if more than one came back, each row
                        // overwrites the fields set from the previous one.
                        while (reader.Read())
                        {
                            // Id is read by column name without a HasField check, which is why the
                            // select list always includes [id].
                            Id = (Int64)reader[LayerGenPrimaryKey]; UnsetNull(DAO.Technology_item.Fields.Id);
                            // A column that was not selected is treated like a NULL column: it is
                            // flagged null, and its backing value is left as it was. A partial
                            // load leaves unrequested fields flagged null this way, and Save binds
                            // those flags as DBNull.
                            if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price")))
                            { SetNull(DAO.Technology_item.Fields.Price); }
                            else
                            {
                                // Convert.ToSingle, as in Fill, accepts any numeric value the
                                // reader returns for price.
                                Price = Convert.ToSingle(reader["price"]);
                                UnsetNull(DAO.Technology_item.Fields.Price);
                            }
                            if (!HasField("level", reader) || reader.IsDBNull(reader.GetOrdinal("level")))
                            { SetNull(DAO.Technology_item.Fields.Level); }
                            else
                            {
                                Level = (Int64)reader["level"];
                                UnsetNull(DAO.Technology_item.Fields.Level);
                            }
                            if (!HasField("reward_script", reader) || reader.IsDBNull(reader.GetOrdinal("reward_script")))
                            { SetNull(DAO.Technology_item.Fields.Reward_script); }
                            else
                            {
                                Reward_script = (Int64)reader["reward_script"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_script);
                            }
                            if (!HasField("reward_interpret", reader) || reader.IsDBNull(reader.GetOrdinal("reward_interpret")))
                            { SetNull(DAO.Technology_item.Fields.Reward_interpret); }
                            else
                            {
                                Reward_interpret = (Int64)reader["reward_interpret"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_interpret);
                            }
                            if (!HasField("reward_audio", reader) || reader.IsDBNull(reader.GetOrdinal("reward_audio")))
                            { SetNull(DAO.Technology_item.Fields.Reward_audio); }
                            else
                            {
                                Reward_audio = (Int64)reader["reward_audio"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_audio);
                            }
                            if (!HasField("reward_edition", reader) || reader.IsDBNull(reader.GetOrdinal("reward_edition")))
                            { SetNull(DAO.Technology_item.Fields.Reward_edition); }
                            else
                            {
                                Reward_edition = (Int64)reader["reward_edition"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_edition);
                            }
                            if (!HasField("reward_effects", reader) || reader.IsDBNull(reader.GetOrdinal("reward_effects")))
                            { SetNull(DAO.Technology_item.Fields.Reward_effects); }
                            else
                            {
                                Reward_effects = (Int64)reader["reward_effects"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_effects);
                            }
                            if (!HasField("reward_rendering", reader) || reader.IsDBNull(reader.GetOrdinal("reward_rendering")))
                            { SetNull(DAO.Technology_item.Fields.Reward_rendering); }
                            else
                            {
                                Reward_rendering = (Int64)reader["reward_rendering"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_rendering);
                            }
                            if (!HasField("model", reader) || reader.IsDBNull(reader.GetOrdinal("model")))
                            { SetNull(DAO.Technology_item.Fields.Model); }
                            else
                            {
                                Model = (Int64)reader["model"];
                                UnsetNull(DAO.Technology_item.Fields.Model);
                            }
                            if (!HasField("num_house", reader) || reader.IsDBNull(reader.GetOrdinal("num_house")))
                            { SetNull(DAO.Technology_item.Fields.Num_house); }
                            else
                            {
                                Num_house = (Int64)reader["num_house"];
                                UnsetNull(DAO.Technology_item.Fields.Num_house);
                            }
                            if (!HasField("model_level", reader) || reader.IsDBNull(reader.GetOrdinal("model_level")))
                            { SetNull(DAO.Technology_item.Fields.Model_level); }
                            else
                            {
                                Model_level = (Int64)reader["model_level"];
                                UnsetNull(DAO.Technology_item.Fields.Model_level);
                            }
                            if (!HasField("image_path", reader) || reader.IsDBNull(reader.GetOrdinal("image_path")))
                            { SetNull(DAO.Technology_item.Fields.Image_path); }
                            else
                            {
                                // The reader's image_path value is cast to string, so a value of
                                // another stored type throws InvalidCastException.
                                Image_path = (string)reader["image_path"];
                                UnsetNull(DAO.Technology_item.Fields.Image_path);
                            }
                            if (!HasField("life_time", reader) || reader.IsDBNull(reader.GetOrdinal("life_time")))
                            { SetNull(DAO.Technology_item.Fields.Life_time); }
                            else
                            {
                                Life_time = (Int64)reader["life_time"];
                                UnsetNull(DAO.Technology_item.Fields.Life_time);
                            }
                            if (!HasField("special_feature_1", reader) || reader.IsDBNull(reader.GetOrdinal("special_feature_1")))
                            { SetNull(DAO.Technology_item.Fields.Special_feature_1); }
                            else
                            {
                                Special_feature_1 = (Int64)reader["special_feature_1"];
                                UnsetNull(DAO.Technology_item.Fields.Special_feature_1);
                            }
                            if (!HasField("special_feature_2", reader) || reader.IsDBNull(reader.GetOrdinal("special_feature_2")))
                            { SetNull(DAO.Technology_item.Fields.Special_feature_2); }
                            else
                            {
                                Special_feature_2 = (Int64)reader["special_feature_2"];
                                UnsetNull(DAO.Technology_item.Fields.Special_feature_2);
                            }
                            if (!HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type")))
                            { SetNull(DAO.Technology_item.Fields.Channel_type); }
                            else
                            {
                                Channel_type = (Int64)reader["channel_type"];
                                UnsetNull(DAO.Technology_item.Fields.Channel_type);
                            }
                        }

                        // The setters and SetNull calls above each marked the object dirty.
                        // Clearing the flag here means Save does nothing on a freshly loaded
                        // object until a property changes. The snapshot then records the loaded
                        // values for the UPDATE check.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        { _concurrencyArray = GetSerializedObject(this); }

                    }
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

        /// <summary>
        /// Fills the members of this object to the corresponding values of the row with
        /// the given id (primary key).
        /// All fields will be retrieved from the database.
        /// </summary>
        /// <param name="id"></param>
        private void Get(long id)
        {
            // Loads all columns; the constructors that take only an id use this overload.
            Get(id, null);
        }


		/// <summary>
		/// Unsets the field to show that it is not NULL.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			// Unlike SetNull, clearing a flag does not touch _isDirty; the setters that call this
			// method mark the object dirty themselves.
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the field as NULL.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marking a field null is a change that Save must write, hence the dirty flag; the
			// backing value itself is not cleared.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Returns if the field is null or not.
		/// </summary>
		/// <returns>True if field is null, False otherwise</returns>
		public bool IsNull(Fields field)
		{
			// Indexes the dictionary directly, so it depends on the constructors having added an
			// entry for every Fields value used here.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Sets all fields to their default value, and will create a new row in the database.
		/// (Does not save the data into the database!)
		/// </summary>
		private void ResetToDefault()
		{
			// Flags every data column null but leaves Id's flag and all backing values unchanged.
			// After a Delete, a Save would therefore insert NULL for every column a caller has not
			// assigned again.
			_nullDictionary[DAO.Technology_item.Fields.Price] = true;
			_nullDictionary[DAO.Technology_item.Fields.Level] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_script] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_interpret] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_audio] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_edition] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_effects] = true;
			_nullDictionary[DAO.Technology_item.Fields.Reward_rendering] = true;
			_nullDictionary[DAO.Technology_item.Fields.Model] = true;
			_nullDictionary[DAO.Technology_item.Fields.Num_house] = true;
			_nullDictionary[DAO.Technology_item.Fields.Model_level] = true;
			_nullDictionary[DAO.Technology_item.Fields.Image_path] = true;
			_nullDictionary[DAO.Technology_item.Fields.Life_time] = true;
			_nullDictionary[DAO.Technology_item.Fields.Special_feature_1] = true;
			_nullDictionary[DAO.Technology_item.Fields.Special_feature_2] = true;
			_nullDictionary[DAO.Technology_item.Fields.Channel_type] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row in the database that matches this object's primary key.
		/// This object is reset to all default values.
		/// </summary>
		public void Delete()
		{
		    // The key used is the current _id, not _oldPrimaryKeyValue; the two are equal unless a
		    // subclass changed Id since the last load or save.
		    string sqlStatement = @"DELETE FROM [technology_item] WHERE [id]=" + _id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;

				try
				{
				   
					// The affected-row count is not read, so deleting an id that has no row
					// completes without an error.
					cmd.ExecuteNonQuery();
				   
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}

			// After deletion the object behaves as a new, clean record: _isUpdate is false, so the
			// next Save inserts. Because _isDirty is false, Save does nothing until a property is
			// assigned. For example, setting Level to 3 and then calling Save inserts a row with
			// level 3 and NULL in the other fifteen columns, and the object receives a new id.
			ResetToDefault();
			_isDirty = false;

			_isUpdate = false;
		}

		/// <summary>
		/// Saves this information to the database.
		/// If the information already exists (Based on the Primary Key), then the existing data is updated.
		/// If the information does not already exist, then the data is inserted.
		/// </summary>
		public void Save()
		{
			// Same as Save(false): a partially loaded object throws instead of writing.
			Save(false);
		}

        /// <summary>
        /// Saves this information to the database.
        /// If the information already exists (Based on the Primary Key), then the existing data is updated.
        /// If the information does not already exist, then the data is inserted.
        /// </summary>
        /// <param name="forceSave">
        /// If true, data will be saved to the database even if the number of fields 
        /// were requested from the 'Get' method is less than the object's default.
        /// Only fields that were specifically requested will be stored in the database.
        /// </param>
		public void Save(bool forceSave)
		{
			// Nothing is written, and no concurrency check runs, when no property or null flag has
			// changed since the last load or save.
			if (!_isDirty)
			    return;

			// The read-only check comes after the dirty test, so an unchanged partial object
			// returns quietly. With forceSave, the statement still lists all sixteen columns, and
			// every field whose null flag is set is bound as DBNull, including each field that was
			// not loaded.
			if(_isReadOnly && !forceSave)
			    throw new DAO.ReadOnlyException(@"technology_item is in a read-only state because only partial fields have been loaded!");

			// _isUpdate picks the statement: false, for a new object or one after Delete, inserts;
			// true, for a loaded object or one saved before, updates.
			if (!_isUpdate)
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						
						// INSERT
						cmd.CommandText = @"INSERT INTO [technology_item] (" + LayerGenFieldNames + @") VALUES (" + LayerGenValueNames + @"); SELECT last_insert_rowid();";
						// Parameters are added in the alphabetical column order of
						// LayerGenFieldNames. Each binds DBNull when the field's null flag is set
						// and the backing value otherwise. Image_path is typed DbType.String and
						// Price DbType.Single; the rest are DbType.Int64.
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val1", DbType.Int64) {Value = _channel_type}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Image_path) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val2", DbType.String) {Value = _image_path}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Level) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val3", DbType.Int64) {Value = _level}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Life_time) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val4", DbType.Int64) {Value = _life_time}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Model) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val5", DbType.Int64) {Value = _model}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Model_level) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val6", DbType.Int64) {Value = _model_level}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Num_house) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val7", DbType.Int64) {Value = _num_house}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Price) ? new SqliteParameter("@val8", DbType.Single) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val8", DbType.Single) {Value = _price}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_audio) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val9", DbType.Int64) {Value = _reward_audio}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_edition) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val10", DbType.Int64) {Value = _reward_edition}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_effects) ? new SqliteParameter("@val11", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val11", DbType.Int64) {Value = _reward_effects}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_interpret) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val12", DbType.Int64) {Value = _reward_interpret}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_rendering) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val13", DbType.Int64) {Value = _reward_rendering}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_script) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val14", DbType.Int64) {Value = _reward_script}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Special_feature_1) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val15", DbType.Int64) {Value = _special_feature_1}); 
						cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Special_feature_2) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value}
						 							   : new SqliteParameter("@val16", DbType.Int64) {Value = _special_feature_2}); 

						// INSERT
						Object id = cmd.ExecuteScalar();
						// The batch ends with SELECT last_insert_rowid(), whose result
						// ExecuteScalar returns. That result is unboxed straight to long, so it
						// must be an Int64. Writing _id directly skips the Id setter, so this
						// assignment does not mark the object dirty.
						_id = (long)id;
						_oldPrimaryKeyValue = _id;


						// From here on the object stands for an existing row; the next Save
						// updates it, using the key just stored in _oldPrimaryKeyValue.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{ _concurrencyArray = GetSerializedObject(this); }
					}
					catch (Exception exc)
					{
                        // A failure whose message contains "is full" is cast to SqliteException,
                        // passed to SqliteDatabase.HandleDiskFullException and not rethrown. The
                        // flag updates above were not reached, so the object stays dirty and still
                        // marked as new, and a later Save tries the INSERT again.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exc);
                        }
					}
				}
			}
			else
			{
                // The update path disposes its command in the finally block below rather than with
                // a using statement. The connection again comes from DAO.SingletonConnection and
                // stays open.
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				SqliteCommand cmd = new SqliteCommand();
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;

					// UPDATE
					cmd.CommandText = @"UPDATE [technology_item] SET [channel_type]=@val1,[image_path]=@val2,[level]=@val3,[life_time]=@val4,[model]=@val5,[model_level]=@val6,[num_house]=@val7,[price]=@val8,[reward_audio]=@val9,[reward_edition]=@val10,[reward_effects]=@val11,[reward_interpret]=@val12,[reward_rendering]=@val13,[reward_script]=@val14,[special_feature_1]=@val15,[special_feature_2]=@val16 WHERE id=@val17";
					// Bound in the same alphabetical order as the INSERT, so @val1 to @val16 line
					// up with the SET list; @val17 is reserved for the WHERE key.
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val1", DbType.Int64) {Value = _channel_type}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Image_path) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val2", DbType.String) {Value = _image_path}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Level) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val3", DbType.Int64) {Value = _level}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Life_time) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val4", DbType.Int64) {Value = _life_time}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Model) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val5", DbType.Int64) {Value = _model}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Model_level) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val6", DbType.Int64) {Value = _model_level}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Num_house) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val7", DbType.Int64) {Value = _num_house}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Price) ? new SqliteParameter("@val8", DbType.Single) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val8", DbType.Single) {Value = _price}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_audio) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val9", DbType.Int64) {Value = _reward_audio}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_edition) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val10", DbType.Int64) {Value = _reward_edition}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_effects) ? new SqliteParameter("@val11", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val11", DbType.Int64) {Value = _reward_effects}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_interpret) ? new SqliteParameter("@val12", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val12", DbType.Int64) {Value = _reward_interpret}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_rendering) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val13", DbType.Int64) {Value = _reward_rendering}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Reward_script) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val14", DbType.Int64) {Value = _reward_script}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Special_feature_1) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val15", DbType.Int64) {Value = _special_feature_1}); 
					cmd.Parameters.Add(IsNull(DAO.Technology_item.Fields.Special_feature_2) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value}
					 							   : new SqliteParameter("@val16", DbType.Int64) {Value = _special_feature_2}); 
					// AddWithValue lets the provider infer the parameter type from the long,
					// unlike the explicitly typed parameters above. The value is the key as last
					// loaded or saved.
					cmd.Parameters.AddWithValue("@val17", _oldPrimaryKeyValue);

					// The concurrency check runs before the write and throws OutOfSyncException if
					// the stored row no longer matches the snapshot. It sits outside the inner
					// try, so the exception reaches the caller unwrapped and nothing is written.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{ throw new DAO.OutOfSyncException("technology_item: Row is out of sync with database! Changes not written to database!"); }
					}

					try
					{
						cmd.ExecuteNonQuery();
						// After a successful write, the old key catches up with _id and a new
						// snapshot is taken. The next UPDATE therefore targets, and compares
						// against, the values just written.
						_oldPrimaryKeyValue = _id;


						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{ _concurrencyArray = GetSerializedObject(this); }
					}
					catch (Exception exc)
					{
                        // Same disk-full handling as the INSERT: the failure is handed off without
                        // a rethrow, and the object stays dirty for another Save.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exc);
                        }
					}
				}
				finally
				{
                    cmd.Dispose();
				}
			}

                                
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// Returns a DataTable of all the items in the database.
		/// </summary>
		/// <returns></returns>
		internal static System.Data.DataTable GetAll()
		{
            // An empty parameter array means no placeholder replacement happens; the whole table
            // comes back as one DataTable.
            return GetBySqlStatement("SELECT * FROM [technology_item]", new object[0]);
		}

		/// <summary>
		/// Returns a DataTable that is queried with the given SQL string.
		/// This method should be used for internal purposes only.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// Placeholders {0}, {1}, and so on refer to sqlParams by position (i). String
			// arguments become SQL parameters @val1, @val2, ..., numbered separately by valNum,
			// which counts only strings; any other argument is inlined as invariant-culture text.
			// For example, "WHERE image_path='{0}' AND level={1}" with ("a.png", 3) becomes "WHERE
			// image_path=@val1 AND level=3", with @val1 bound to "a.png".
			int i = 0;
			int valNum = 1;
			Dictionary<string, string> valuesDictionary = new Dictionary<string, string>();

			foreach (object o in sqlParams)
			{
				if (o is string)
				{
					// The quoted form '{i}' is replaced first, so its quotes disappear around the
					// parameter; the next line then catches {i} written without quotes.
					sql = sql.Replace("'{" + i.ToString() + "}'", "@val" + valNum.ToString());
					sql = sql.Replace("{" + i.ToString() + "}", "@val" + valNum.ToString());
					valuesDictionary.Add("@val" + valNum.ToString(), (string)o);
					valNum++;
				}
				else
				{
					// A null argument is not a string, and Convert.ToString returns an empty
					// string for null, so its placeholder is replaced with nothing.
					sql = sql.Replace("{" + i.ToString() + "}", Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}
            // Being static, this method has no instance connection string and asks Universal for
            // one directly.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				// String values are bound only after the whole SQL text has been built.
				foreach (KeyValuePair<string, string> pair in valuesDictionary)
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);


				try
				{
					// adapter.Fill runs the command and loads the results into the DataSet; only
					// the first table is returned.
					using(SqliteDataAdapter adapter = new SqliteDataAdapter()){
						using(DataSet dataSet = new DataSet()){
							adapter.SelectCommand = cmd;
							adapter.Fill(dataSet);
							if (dataSet.Tables.Count > 0) return dataSet.Tables[0];
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
			// Reached only when the query produced no tables, so callers receive null rather than
			// an empty DataTable.
			return null;
		}
		#endregion

		#region Concurrency
		/// <summary>
		/// Constructor that takes in a ConcurrencyOptions enum
		/// </summary>
		/// <param name="concurrency"></param>
		protected Technology_item(ConcurrencyOptions concurrency)
		{
			// Creates an unsaved object: _isUpdate is false, so the first Save inserts, and every
			// null flag starts true. Nothing is loaded and no snapshot is taken, even when
			// concurrency is not Ignore.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    // All seventeen flags start true, Id included. The map must hold every Fields value,
		    // because IsNull reads it with the dictionary indexer, which throws
		    // KeyNotFoundException on a missing key.
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    // Every constructor rebuilds the same name map; Fill and Get(id, fields) rely on it to
		    // turn Fields values into column names.
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };
            // _id is still 0 here, so the old-key copy stays 0 until an INSERT stores the
            // generated id.
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor that takes in a Primary Key and ConcurrencyOptions enum
		/// </summary>
		/// <param name="id"></param>
		/// <param name="concurrency"></param>
		protected Technology_item(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			// _isUpdate starts true because the object stands for the existing row loaded by
			// Get(id) below. If no such row exists, Get throws and construction fails.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			Get(id);
            // Get set _id from the row, so the old key can be copied only after the load.
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
        /// Constructor that takes in a Primary Key and ConcurrencyOptions enum
        /// </summary>
        /// <param name="id"></param>
        /// <param name="concurrency"></param>
        /// <param name="fields">
        /// Specifies which fields will be returned from the database.
        /// The id will always be returned, regardless if it has been requested specifically.
        /// If this parameter is null or has a count of 0, then all fields will be returned.
        /// The object become 'read-only' if less than the default number of fields are requested.
        /// </param>
		protected Technology_item(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
		    // A non-empty field list makes the object read-only up front. Get itself only flags
		    // unselected columns null and never sets _isReadOnly.
		    _isReadOnly = (fields != null && fields.Count > 0);
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			// Loads only the requested columns plus id; every other field stays flagged null.
			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Basic constructor; creates an empty object for a new row.
		/// </summary>
		protected Technology_item()
		{
			// The default constructor always uses Ignore, so no snapshots are taken and UPDATEs
			// skip the out-of-sync check.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor that takes a Primary Key
		/// </summary>
		/// <param name="id"></param>
		protected Technology_item(long id)
		{
			// Loads all columns with concurrency Ignore and leaves the object writable.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
		    _isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			Get(id);
            _oldPrimaryKeyValue = _id;
		}
		
        /// <summary>
        /// Constructor that takes a Primary Key
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields">
        /// Specifies which fields will be returned from the database.
        /// The id will always be returned, regardless if it has been requested specifically.
        /// If this parameter is null or has a count of 0, then all fields will be returned.
        /// The object become 'read-only' if less than the default number of fields are requested.
        /// </param>
		protected Technology_item(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
		    _isDirty = false;
		    // As in the concurrency variant, a non-empty list marks the object read-only before
		    // loading.
		    _isReadOnly = (fields != null && fields.Count > 0);
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Constructor that takes in a DataRow
		/// </summary>
		protected Technology_item(DataRow dr, ConcurrencyOptions concurrency)
		{
			// The DataRow constructors do not set _isDirty before Fill. Fill's setters mark the
			// object dirty, and the flag is cleared right after the call.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			// Fill may set _isReadOnly when the row lacks some columns; that flag is not reset
			// here.
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor that takes in a DataRow
		/// </summary>
		protected Technology_item(DataRow dr)
		{
			// Same as the constructor above, but concurrency is fixed at Ignore, so Fill takes no
			// snapshot.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;
		    _nullDictionary = new Dictionary<Fields, bool>
		    {
                {Fields.Id, true},
                {Fields.Price, true},
                {Fields.Level, true},
                {Fields.Reward_script, true},
                {Fields.Reward_interpret, true},
                {Fields.Reward_audio, true},
                {Fields.Reward_edition, true},
                {Fields.Reward_effects, true},
                {Fields.Reward_rendering, true},
                {Fields.Model, true},
                {Fields.Num_house, true},
                {Fields.Model_level, true},
                {Fields.Image_path, true},
                {Fields.Life_time, true},
                {Fields.Special_feature_1, true},
                {Fields.Special_feature_2, true},
                {Fields.Channel_type, true},
                
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>
		    {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Price, "price"},
                {Fields.Level, "level"},
                {Fields.Reward_script, "reward_script"},
                {Fields.Reward_interpret, "reward_interpret"},
                {Fields.Reward_audio, "reward_audio"},
                {Fields.Reward_edition, "reward_edition"},
                {Fields.Reward_effects, "reward_effects"},
                {Fields.Reward_rendering, "reward_rendering"},
                {Fields.Model, "model"},
                {Fields.Num_house, "num_house"},
                {Fields.Model_level, "model_level"},
                {Fields.Image_path, "image_path"},
                {Fields.Life_time, "life_time"},
                {Fields.Special_feature_1, "special_feature_1"},
                {Fields.Special_feature_2, "special_feature_2"},
                {Fields.Channel_type, "channel_type"},
		    };

			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Used to see if row in database is equal to what you started with.
		/// Should only be checked on Problem Updates.
		/// </summary>
		/// <returns></returns>
		protected bool IsDataEqual()
		{
			// Builds a DAO.Technology_item from the current Id, serializes it in the same layout
			// as the snapshot, and compares the two arrays. Differing lengths return false at
			// once; for example, an image_path that went from "ab" to "abc" makes the fresh array
			// one byte longer.
			DAO.Technology_item myClass = new DAO.Technology_item(Id);
			byte[] oldClass = _concurrencyArray;
			byte[] newClass = GetSerializedObject(myClass);

			if (oldClass.Length != newClass.Length)
			{ return false; }

			// Equal-length arrays are compared position by position, and the first differing byte
			// returns false.
			for (int i = 0; i < oldClass.Length; i++)
			{
				if (oldClass[i] != newClass[i])
				{ return false; }
			}

			return true;
		}

		/// <summary>
		/// Returns a binary version of this class
		/// </summary>
		/// <param name="cls">The object to be serialized</param>
		/// <returns></returns>
		private byte[] GetSerializedObject(Technology_item cls)
		{
			// Fields are serialized in a fixed order: id, price, level, the six rewards, model,
			// num_house, model_level, image_path, life_time, both special features, then
			// channel_type. Both arrays that IsDataEqual compares come from this method, so their
			// layouts match. Only backing values are included; null flags are not.
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] price = ObjectToByteArray(cls.Price);
			byte[] level = ObjectToByteArray(cls.Level);
			byte[] reward_script = ObjectToByteArray(cls.Reward_script);
			byte[] reward_interpret = ObjectToByteArray(cls.Reward_interpret);
			byte[] reward_audio = ObjectToByteArray(cls.Reward_audio);
			byte[] reward_edition = ObjectToByteArray(cls.Reward_edition);
			byte[] reward_effects = ObjectToByteArray(cls.Reward_effects);
			byte[] reward_rendering = ObjectToByteArray(cls.Reward_rendering);
			byte[] model = ObjectToByteArray(cls.Model);
			byte[] num_house = ObjectToByteArray(cls.Num_house);
			byte[] model_level = ObjectToByteArray(cls.Model_level);
			byte[] image_path = ObjectToByteArray(cls.Image_path);
			byte[] life_time = ObjectToByteArray(cls.Life_time);
			byte[] special_feature_1 = ObjectToByteArray(cls.Special_feature_1);
			byte[] special_feature_2 = ObjectToByteArray(cls.Special_feature_2);
			byte[] channel_type = ObjectToByteArray(cls.Channel_type);
			// The total length is the sum of the pieces. With image_path "ab", fifteen longs give
			// 120 bytes, price gives 4, and the string gives 3 (one length byte plus two
			// characters), so 127.
			byte[] all = new byte[id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length + image_path.Length + life_time.Length + special_feature_1.Length + special_feature_2.Length + channel_type.Length];

			System.Array.Copy(id, 0, all, 0, id.Length);
			System.Array.Copy(price, 0, all, 0 + id.Length, price.Length);
			System.Array.Copy(level, 0, all, 0 + id.Length + price.Length, level.Length);
			System.Array.Copy(reward_script, 0, all, 0 + id.Length + price.Length + level.Length, reward_script.Length);
			System.Array.Copy(reward_interpret, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length, reward_interpret.Length);
			System.Array.Copy(reward_audio, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length, reward_audio.Length);
			System.Array.Copy(reward_edition, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length, reward_edition.Length);
			System.Array.Copy(reward_effects, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length, reward_effects.Length);
			System.Array.Copy(reward_rendering, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length, reward_rendering.Length);
			System.Array.Copy(model, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length, model.Length);
			System.Array.Copy(num_house, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length, num_house.Length);
			System.Array.Copy(model_level, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length, model_level.Length);
			// Each copy starts at the sum of the lengths of the pieces before it. In the example
			// above, image_path starts after eleven longs and the float: 11*8 + 4 = 92.
			System.Array.Copy(image_path, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length, image_path.Length);
			System.Array.Copy(life_time, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length + image_path.Length, life_time.Length);
			System.Array.Copy(special_feature_1, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length + image_path.Length + life_time.Length, special_feature_1.Length);
			System.Array.Copy(special_feature_2, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length + image_path.Length + life_time.Length + special_feature_1.Length, special_feature_2.Length);
			System.Array.Copy(channel_type, 0, all, 0 + id.Length + price.Length + level.Length + reward_script.Length + reward_interpret.Length + reward_audio.Length + reward_edition.Length + reward_effects.Length + reward_rendering.Length + model.Length + num_house.Length + model_level.Length + image_path.Length + life_time.Length + special_feature_1.Length + special_feature_2.Length, channel_type.Length);
			return all;
		}

		/// <summary>
		/// Converts a field value (long, float or string) to a byte array
		/// </summary>
		/// <param name="obj">Value to convert</param>
		/// <returns></returns>
		private byte[] ObjectToByteArray(object obj)
		{
			// A null value, which here can come only from Image_path, contributes zero bytes.
			if (obj == null) return new byte[0];

    	    using(System.IO.MemoryStream ms = new MemoryStream())
            using(BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8))
            {
                // The boxed value's runtime type picks the encoding: a long is written as 8 bytes,
                // a float as 4, and anything else as its ToString text in UTF-8 with
                // BinaryWriter's length prefix.
                if (obj is long)
                    writer.Write((long)obj);
                else if (obj is float)
                    writer.Write((float)obj);
                else
                    writer.Write(obj.ToString());
                // Flush pushes any buffered bytes into the stream before ToArray copies them out.
                writer.Flush();
                return ms.ToArray();
            }
		}

		#endregion
	}
}
