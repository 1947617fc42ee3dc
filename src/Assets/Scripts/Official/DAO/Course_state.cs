namespace DAO
{
	/// <summary>
	/// This object is here for you to add functionality that will be applicable only on 
	/// the client.
	/// </summary>
	[System.SerializableAttribute]
	public class Course_state : DAOData.Course_state
	{
		public Course_state() : base () {}
		
		public Course_state(long id) : base(id) {}

		public Course_state(long id, System.Collections.Generic.List<Fields> fields) : 
			base(id, fields) {}

	/// <summary>
	/// This will populate the object based on the DataRow.
	/// </summary>
	/// <param name="dr"></param>
	protected internal Course_state(System.Data.DataRow dr) : base(dr) {}

		public Course_state(ConcurrencyOptions concurrency) : base(concurrency) {}

		public Course_state(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}

		public Course_state(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : 
			base(id, fields, concurrency) {}
		
		/// <summary>
		/// This will populate the object based on the DataRow.
		/// </summary>
		/// <param name="dr"></param>
		protected internal Course_state(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

		/// <summary>
		/// This table name is the unaltered table name.
		/// </summary>
		public static string LgTableName { get { return LayerGenTableName; } }
		
		/// <summary>
		/// This table name is delimited by the delimiter specified at the time of code generation.
		/// </summary>
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

/// <summary>
/// This returns the primary key column name.
/// </summary>
public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

/// <summary>
/// This is used to specify the concurrency settings that are to be employed.
/// </summary>
public enum ConcurrencyOptions
{
	/// <summary>
	/// Concurrency checks will be ignored.
	/// </summary>
	Ignore = 0, 
	/// <summary>
	/// Concurrency checks will use all fields to determine if a database row has changed between the object
	/// creation and the update/delete point.
	/// </summary>
	Strict = 1
}

/// <summary>
/// This is used to specify which fields are to be used in the construction of
/// the underlying string which specifies what fields are to be fed back on the
/// select statement.
/// </summary>
public enum Fields
{
	/// <summary>
	/// Corresponds to the database column course_state.id.
	/// </summary>
	Id = 0, 
	/// <summary>
	/// Corresponds to the database column course_state.id_savegame.
	/// </summary>
	Id_savegame = 1, 
	/// <summary>
	/// Corresponds to the database column course_state.course_type.
	/// </summary>
	Course_type = 2, 
	/// <summary>
	/// Corresponds to the database column course_state.progress.
	/// </summary>
	Progress = 3, 
	/// <summary>
	/// Corresponds to the database column course_state.done.
	/// </summary>
	Done = 4, 
	/// <summary>
	/// Corresponds to the database column course_state.id_youtuber.
	/// </summary>
	Id_youtuber = 5
}
}
}
