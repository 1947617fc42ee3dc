namespace DAOData
{
	// DAO classes contained in this file: Technology_owned


	/// <summary>
	/// This is a DAO class.
	/// </summary>
	[System.Serializable]
	public abstract class Technology_owned
	{
		#region Properties
		/// <summary>
		/// This is the actual name of the table in the database the private fields map to when reading and
		/// writing to the database. This can be used if you need to use custom SQL statements.
		/// </summary>
		protected const string LayerGenTableName = "technology_owned";
		protected const string LayerGenTableNameDelimited = "[technology_owned]";
		private const string LayerGenFieldNames = "[active],[day_bought],[has_mom],[health],[id_group],[id_savegame],[id_technology],[last_config_selected],[purchasestate],[remaining_lifetime]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// You should not modify any of these private fields manually unless they are temporary values.
		/// These fields map directly to the table technology_owned.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private long _id_technology;
		private long _id_group;
		private long _active;
		private float _remaining_lifetime;
		private long _health;
		private long _has_mom;
		private long _day_bought;
		private long _purchasestate;
		private long _last_config_selected;
		private bool _isDirty;

		/// <summary>
		/// This is a constant string to that specifies the connection string to the database. This value is set in the constructor.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// This field indicates if this object will be inserted or updated when calling the Save method.
		/// If this field is false when calling the save method this object will be inserted into the database,
		/// if it is true this object will be updated.
		/// </summary>
		protected bool _isUpdate = false;

		/// <summary>
		/// If the object is created from a partial recordset, and the user doesn't specify all the fields, this field will be set to true.
		/// This is so the save method will throw an exception. This is because the DAO assumes any fields not retrieved should be set to null.
		/// </summary>
		private bool _isReadOnly;
		
		/// <summary>
		/// This field holds an array serialized version of this DAO object. This is used to compare field values by the concurrency logic.
		/// </summary>
		private byte[] _concurrencyArray;
		
		/// <summary>
		/// This specifies how concurrency checks are handled when updating. This value is set in the constructor.
		/// </summary>
		private readonly DAO.Technology_owned.ConcurrencyOptions _concurrency;

		/// <summary>
		/// This dictionary holds all fields that have been initialized with a value, or
		/// have been set to null.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool> _nullDictionary;

		/// <summary>
		/// This dictionary holds all the names of this class's properties, and their corresponding mapped database
		/// field names.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string> _internalNameDictionary;

		/// <summary>
		/// This field keeps track of the old primary key if it gets changed. This is used for the Save(), the Save() method
		/// will do an update, using this old primary key in the WHERE clause.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// This holds the connection string to the database.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		protected Technology_owned()
		{
			_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// This will retrieve the row from the database with the specified primary key. This constructor will retrieve all fields.
		/// If you want to only retrieve certain fields, use the alternate constructor that accepts a List argument of fields.
		/// This constructor accepts a id argument as the primary key (unique identifier) for the row in the database.
		/// </summary>
		protected Technology_owned(long id)
		{
			_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This will retrieve the row from the database with the specified primary key. This constructor will only retrieve the specified fields.
		/// This constructor accepts a id key as the first argument, and a list of Fields to retrieve for the rest of the fields. All
		/// other fields will be set to null.
		/// This constructor accepts a id argument as the primary key (unique identifier) for the row in the database.
		/// </summary>
		protected Technology_owned(long id, System.Collections.Generic.List<DAO.Technology_owned.Fields> fields)
		{
			_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && System.Linq.Enumerable.Any(fields));
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This constructor accepts a System.Data.DataRow object as an argument. This object is typically taken from DataSet
		/// or DataTable objects returned from methods located in this framework. For example, the GetAll() method
		/// returns a DataTable object, which can be iterated through, and each DataRow in that table can be passed into this
		/// constructor as an argument.
		/// </summary>
		protected Technology_owned(System.Data.DataRow dr)
		{
			_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618
			
			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This constructor sets the concurrency option for the DAO.
		/// This should be passed in when you have spanned multiple DAOs, which access the same table, such as inheritance or
		/// other highly-attached relationships. This will make sure the concurrency checks are not ran.
		/// This matters when updating and you want to Ignore concurrency checks.
		/// </summary>
		protected Technology_owned(DAO.Technology_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// This will retrieve the row from the database with the specified primary key. This constructor will retrieve all fields.
		/// This constructor accepts a ConcurrencyOption as well, which will specify how to handle concurrency checks when updating.
		/// This constructor accepts a id argument as the primary key (unique identifier) for the row in the database.
		/// </summary>
		protected Technology_owned(long id, DAO.Technology_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This will retrieve the row from the database with the specified primary key. This constructor will only retrieve the specified fields.
		/// This constructor accepts a id key as the first argument, and a list of Fields to retrieve for the rest of the fields. All
		/// other fields will be set to null.
		/// This constructor accepts a ConcurrencyOption as well, which will specify how to handle concurrency checks when updating.
		/// This constructor accepts a id argument as the primary key (unique identifier) for the row in the database.
		/// </summary>
		protected Technology_owned(long id, System.Collections.Generic.List<DAO.Technology_owned.Fields> fields, DAO.Technology_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && System.Linq.Enumerable.Any(fields));
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This constructor sets the concurrency option for the DAO.
		/// This constructor accepts a System.Data.DataRow object as an argument. This object is typically taken from DataSet
		/// or DataTable objects returned from methods located in this framework. For example, the GetAll() method
		/// returns a DataTable object, which can be iterated through, and each DataRow in that table can be passed into this
		/// constructor as an argument.
		/// This constructor accepts a ConcurrencyOption as well, which will specify how to handle concurrency checks when updating.
		/// </summary>
		protected Technology_owned(System.Data.DataRow dr, DAO.Technology_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// This dictionary holds all the fields that have been assigned a value (not null)
			#pragma warning disable 0618
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, bool>();
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_technology, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Id_group, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Active, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Health, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Has_mom, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Day_bought, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, true);
			_nullDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, true);
			#pragma warning restore 0618

			// This dictionary holds the name of each property -> field name in the database
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Technology_owned.Fields, string>();
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_technology, "id_technology");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Id_group, "id_group");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Active, "active");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Health, "health");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Has_mom, "has_mom");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Day_bought, "day_bought");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected");

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Description: The field maps to the database column id
		/// Type: long
		/// Size: 8
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		public virtual long Id_savegame
		{
			get { return  _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Id_savegame);
			}
		}

		public virtual long Id_technology
		{
			get { return  _id_technology; }
			set
			{
				_id_technology = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Id_technology);
			}
		}

		public virtual long Id_group
		{
			get { return  _id_group; }
			set
			{
				_id_group = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Id_group);
			}
		}

		public virtual long Active
		{
			get { return  _active; }
			set
			{
				_active = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Active);
			}
		}

		public virtual float Remaining_lifetime
		{
			get { return  _remaining_lifetime; }
			set
			{
				_remaining_lifetime = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
			}
		}

		public virtual long Health
		{
			get { return  _health; }
			set
			{
				_health = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Health);
			}
		}

		public virtual long Has_mom
		{
			get { return  _has_mom; }
			set
			{
				_has_mom = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Has_mom);
			}
		}

		public virtual long Day_bought
		{
			get { return  _day_bought; }
			set
			{
				_day_bought = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Day_bought);
			}
		}

		public virtual long Purchasestate
		{
			get { return  _purchasestate; }
			set
			{
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Purchasestate);
			}
		}

		public virtual long Last_config_selected
		{
			get { return  _last_config_selected; }
			set
			{
				_last_config_selected = value;
				_isDirty = true;
				UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);
			}
		}
		#endregion

		#region Methods

		#pragma warning disable 0612
		/// <summary>
		/// This method accepts a System.Data.DataRow. This object is a row of a System.Data.DataTable object. This row object
		/// is used to extract all of the values and populate this DAO object. This method is used by the dao DataRow constructor.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Id);
				}
				else
				{
					Id = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id]];
					UnsetNull(DAO.Technology_owned.Fields.Id);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Id);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame]];
					UnsetNull(DAO.Technology_owned.Fields.Id_savegame);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Id_savegame);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Id_technology);
				}
				else
				{
					Id_technology = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology]];
					UnsetNull(DAO.Technology_owned.Fields.Id_technology);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Id_technology);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_group], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_group]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Id_group);
				}
				else
				{
					Id_group = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_group]];
					UnsetNull(DAO.Technology_owned.Fields.Id_group);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Id_group);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Active], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Active]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Active);
				}
				else
				{
					Active = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Active]];
					UnsetNull(DAO.Technology_owned.Fields.Active);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Active);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
				}
				else
				{
					Remaining_lifetime = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime]]);
					UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Health], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Health]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Health);
				}
				else
				{
					Health = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Health]];
					UnsetNull(DAO.Technology_owned.Fields.Health);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Health);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Has_mom);
				}
				else
				{
					Has_mom = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom]];
					UnsetNull(DAO.Technology_owned.Fields.Has_mom);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Has_mom);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Day_bought);
				}
				else
				{
					Day_bought = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought]];
					UnsetNull(DAO.Technology_owned.Fields.Day_bought);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Day_bought);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Purchasestate);
				}
				else
				{
					Purchasestate = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate]];
					UnsetNull(DAO.Technology_owned.Fields.Purchasestate);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Purchasestate);
			}

			if (HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected], dr))
			{
				if (dr[_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected]] == System.DBNull.Value)
				{
					SetNull(DAO.Technology_owned.Fields.Last_config_selected);
				}
				else
				{
					Last_config_selected = (long)dr[_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected]];
					UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);
				}
			}
			else
			{
				// This allows us to populate a subset of the entire row (partial recordset)
				_isReadOnly = true;
				SetNull(DAO.Technology_owned.Fields.Last_config_selected);
			}			

			// This sets up the concurrency for the object
			if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		#pragma warning restore 0612

		/// <summary>
		/// This is a convenience method for determining if a certain field exists in the result set of an SqliteDataReader.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This is a convenience method for determining if a certain string field exists in a certain row of a datatable.
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// This method takes a primary key of the technology_owned
		/// table as an argument, and the list of fields the user wants returned as the second argument.
		/// This will populate this DAO with only the fields specified for the row in the database with the specified primary key.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<DAO.Technology_owned.Fields> fields)
		{
			string sql = "";
			if (fields == null || !System.Linq.Enumerable.Any(fields))
			{
				sql = "SELECT * FROM [technology_owned] WHERE id=" + id;
			}
			else
			{
				sql = "SELECT [id]";
				foreach (DAO.Technology_owned.Fields field in fields)
				{
					sql += ",[" + _internalNameDictionary[field] + "]";
				}
				sql = sql.TrimEnd(new char[] { ',' });
				sql += " FROM [technology_owned] WHERE id=" + id;
			}

			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;
				try
				{
					using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader())
					{
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("technology_owned: Could not find row with id of " + id + "");
						}
						else
						{
							while (reader.Read())
							{
                                Id = (long)reader[LayerGenPrimaryKey];
                                UnsetNull(DAO.Technology_owned.Fields.Id);
                                if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
								{
									SetNull(DAO.Technology_owned.Fields.Id_savegame);
								}
								else
								{
									Id_savegame = (long)reader["id_savegame"];
									UnsetNull(DAO.Technology_owned.Fields.Id_savegame);
								}
								if (!HasField("id_technology", reader) || reader.IsDBNull(reader.GetOrdinal("id_technology")))
								{
									SetNull(DAO.Technology_owned.Fields.Id_technology);
								}
								else
								{
									Id_technology = (long)reader["id_technology"];
									UnsetNull(DAO.Technology_owned.Fields.Id_technology);
								}
								if (!HasField("id_group", reader) || reader.IsDBNull(reader.GetOrdinal("id_group")))
								{
									SetNull(DAO.Technology_owned.Fields.Id_group);
								}
								else
								{
									Id_group = (long)reader["id_group"];
									UnsetNull(DAO.Technology_owned.Fields.Id_group);
								}
								if (!HasField("active", reader) || reader.IsDBNull(reader.GetOrdinal("active")))
								{
									SetNull(DAO.Technology_owned.Fields.Active);
								}
								else
								{
									Active = (long)reader["active"];
									UnsetNull(DAO.Technology_owned.Fields.Active);
								}
								if (!HasField("remaining_lifetime", reader) || reader.IsDBNull(reader.GetOrdinal("remaining_lifetime")))
								{
									SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
								}
								else
								{
									Remaining_lifetime = System.Convert.ToSingle(reader["remaining_lifetime"]);
									UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
								}
								if (!HasField("health", reader) || reader.IsDBNull(reader.GetOrdinal("health")))
								{
									SetNull(DAO.Technology_owned.Fields.Health);
								}
								else
								{
									Health = (long)reader["health"];
									UnsetNull(DAO.Technology_owned.Fields.Health);
								}
								if (!HasField("has_mom", reader) || reader.IsDBNull(reader.GetOrdinal("has_mom")))
								{
									SetNull(DAO.Technology_owned.Fields.Has_mom);
								}
								else
								{
									Has_mom = (long)reader["has_mom"];
									UnsetNull(DAO.Technology_owned.Fields.Has_mom);
								}
								if (!HasField("day_bought", reader) || reader.IsDBNull(reader.GetOrdinal("day_bought")))
								{
									SetNull(DAO.Technology_owned.Fields.Day_bought);
								}
								else
								{
									Day_bought = (long)reader["day_bought"];
									UnsetNull(DAO.Technology_owned.Fields.Day_bought);
								}
								if (!HasField("purchasestate", reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate")))
								{
									SetNull(DAO.Technology_owned.Fields.Purchasestate);
								}
								else
								{
									Purchasestate = (long)reader["purchasestate"];
									UnsetNull(DAO.Technology_owned.Fields.Purchasestate);
								}
								if (!HasField("last_config_selected", reader) || reader.IsDBNull(reader.GetOrdinal("last_config_selected")))
								{
									SetNull(DAO.Technology_owned.Fields.Last_config_selected);
								}
								else
								{
									Last_config_selected = (long)reader["last_config_selected"];
									UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);
								}
							}

							_isDirty = false;
							// This sets up the concurrency for the object
							if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
							{
								_concurrencyArray = GetSerializedObject(this);
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// This will retrieve the row from the database with the specified primary key. This is a helper private method. This
		/// method is used by some of the constructors.
		/// This constructor accepts a id key as an argument.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// This method sets a specified field to not be null. The field that is passed in as
		/// an argument are as follows: /// This maps to the database column id_savegame/// This maps to the database column id_technology/// This maps to the database column id_group/// This maps to the database column active/// This maps to the database column remaining_lifetime/// This maps to the database column health/// This maps to the database column has_mom/// This maps to the database column day_bought/// This maps to the database column purchasestate/// This maps to the database column last_config_selected
		/// </summary>
		private void UnsetNull(DAO.Technology_owned.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// This method sets a specified field to be null. The field that is passed in as
		/// an argument are as follows: /// This maps to the database column id_savegame/// This maps to the database column id_technology/// This maps to the database column id_group/// This maps to the database column active/// This maps to the database column remaining_lifetime/// This maps to the database column health/// This maps to the database column has_mom/// This maps to the database column day_bought/// This maps to the database column purchasestate/// This maps to the database column last_config_selected
		/// </summary>
		public void SetNull(DAO.Technology_owned.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// This method determines if a field is set to null or not. The field that is passed in as
		/// an argument are as follows: /// This maps to the database column id_savegame/// This maps to the database column id_technology/// This maps to the database column id_group/// This maps to the database column active/// This maps to the database column remaining_lifetime/// This maps to the database column health/// This maps to the database column has_mom/// This maps to the database column day_bought/// This maps to the database column purchasestate/// This maps to the database column last_config_selected
		/// </summary>
		public bool IsNull(DAO.Technology_owned.Fields field)
		{

			return _nullDictionary[field];
		}

		/// <summary>
		/// This method resets the node to how it was right before a save method was called.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Technology_owned.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Id_technology] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Id_group] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Active] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Remaining_lifetime] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Health] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Has_mom] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Day_bought] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Purchasestate] = true;
			_nullDictionary[DAO.Technology_owned.Fields.Last_config_selected] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This method will delete a record from the technology_owned table.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [technology_owned] WHERE [id]=" + _id;
			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// This method is a helper method. This calls the other save overload that takes a single argument.
		/// This method calls the save method without forcing a save when the object is a partial recordset.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// This method will save the current state of the object to the database. If the object was loaded by using a partial
		/// recordset, the save method will throw an exception. If the primary key was changed, the save will do an update
		/// using the old primary key in the WHERE condition.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}
			if (_isReadOnly && !forceSave) { throw new DAO.ReadOnlyException("technology_owned is in a read-only state because only partial fields have been loaded!"); }
			if (!_isUpdate)
			{
				string sql = "INSERT INTO [technology_owned] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
				Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = System.Data.CommandType.Text;
						cmd.CommandText = sql;
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Active) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _active});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Day_bought) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _day_bought});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Has_mom) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _has_mom});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Health) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _health});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_group) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _id_group});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _id_savegame});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_technology) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _id_technology});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Last_config_selected) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _last_config_selected});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Purchasestate) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _purchasestate});
						cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Remaining_lifetime) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {Value = _remaining_lifetime});
						var val = cmd.ExecuteScalar();
						_id = (System.Int64)val;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						// This sets up the concurrency for the object
						if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (System.Exception ex)
					{
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
						}
						else
						{
							throw new System.Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
			else
			{
				string sql = "UPDATE [technology_owned] SET [active]=@val1,[day_bought]=@val2,[has_mom]=@val3,[health]=@val4,[id_group]=@val5,[id_savegame]=@val6,[id_technology]=@val7,[last_config_selected]=@val8,[purchasestate]=@val9,[remaining_lifetime]=@val10 WHERE id=@val11";
				Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = System.Data.CommandType.Text;
					cmd.CommandText = sql;
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Active) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _active});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Day_bought) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _day_bought});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Has_mom) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _has_mom});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Health) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _health});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_group) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _id_group});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_savegame) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _id_savegame});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_technology) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _id_technology});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Last_config_selected) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _last_config_selected});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Purchasestate) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _purchasestate});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Remaining_lifetime) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {Value = _remaining_lifetime});
					cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

					// Check concurrency rules
					if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
					{
						if (!this.IsDataEqual())
						{
							throw new DAO.OutOfSyncException("technology_owned: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						// This sets up the concurrency for the object
						if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (System.Exception ex)
					{
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
						}
						else
						{
							throw new System.Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
		}

        internal static System.Data.DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [technology_owned]");
        }

		/// <summary>
		/// This method performs a standard sql statement against the primary database, and returns the results in the form of a
		/// System.Data.DataTable object.
		/// 
		/// This method accepts a sql statement that contains {0} orderedParameters.
		/// These orderedParameters are specified by the params argument, which are the sqlParams argument.
		/// </summary>
		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int count = 0;
			int newcount = 1;
			System.Collections.Generic.Dictionary<string,string> mapOrderedToNamedParams = new System.Collections.Generic.Dictionary<string, string>();
			foreach (object o in sqlParams)
			{
				if (o is string)
				{
					sql = sql.Replace("'{" + count + "}'", "@val" + newcount);
					sql = sql.Replace("{" + count + "}", "@val" + newcount);
					mapOrderedToNamedParams.Add("@val" + newcount, (string)o);
					newcount++;
				}
				else
				{
					sql = sql.Replace("{" + count + "}", System.Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
				}
				count++;
			}
			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				foreach (System.Collections.Generic.KeyValuePair<string,string> kvp in mapOrderedToNamedParams)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try
				{
					using (Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter())
					{
						using (System.Data.DataSet ds = new System.Data.DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}



		/// <summary>
		/// This method uses the properties of the object passed in as an argument to write out an array of bytes. This array of
		/// bytes is used to compare one object with another. This is part of the concurrency logic.
		/// </summary>
		private byte[] GetSerializedObject(Technology_owned cls)
		{
				#pragma warning disable 0612
			byte[] aryFields1 = this.ObjectToByteArray(cls.Id);
			byte[] aryFields2 = this.ObjectToByteArray(cls.Id_savegame);
			byte[] aryFields3 = this.ObjectToByteArray(cls.Id_technology);
			byte[] aryFields4 = this.ObjectToByteArray(cls.Id_group);
			byte[] aryFields5 = this.ObjectToByteArray(cls.Active);
			byte[] aryFields6 = this.ObjectToByteArray(cls.Remaining_lifetime);
			byte[] aryFields7 = this.ObjectToByteArray(cls.Health);
			byte[] aryFields8 = this.ObjectToByteArray(cls.Has_mom);
			byte[] aryFields9 = this.ObjectToByteArray(cls.Day_bought);
			byte[] aryFields10 = this.ObjectToByteArray(cls.Purchasestate);
			byte[] aryFields11 = this.ObjectToByteArray(cls.Last_config_selected);
				#pragma warning restore 0612

			byte[] ret = new byte[aryFields1.Length +
			                      aryFields2.Length +
			                      aryFields3.Length +
			                      aryFields4.Length +
			                      aryFields5.Length +
			                      aryFields6.Length +
			                      aryFields7.Length +
			                      aryFields8.Length +
			                      aryFields9.Length +
			                      aryFields10.Length +
			                      aryFields11.Length];

			System.Array.Copy(aryFields1, 0, ret, 0, aryFields1.Length);
			System.Array.Copy(aryFields2, 0, ret, 0 + aryFields1.Length, aryFields2.Length);
			System.Array.Copy(aryFields3, 0, ret, 0 + aryFields1.Length + aryFields2.Length, aryFields3.Length);
			System.Array.Copy(aryFields4, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length, aryFields4.Length);
			System.Array.Copy(aryFields5, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length, aryFields5.Length);
			System.Array.Copy(aryFields6, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length, aryFields6.Length);
			System.Array.Copy(aryFields7, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length + aryFields6.Length, aryFields7.Length);
			System.Array.Copy(aryFields8, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length + aryFields6.Length + aryFields7.Length, aryFields8.Length);
			System.Array.Copy(aryFields9, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length + aryFields6.Length + aryFields7.Length + aryFields8.Length, aryFields9.Length);
			System.Array.Copy(aryFields10, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length + aryFields6.Length + aryFields7.Length + aryFields8.Length + aryFields9.Length, aryFields10.Length);
			System.Array.Copy(aryFields11, 0, ret, 0 + aryFields1.Length + aryFields2.Length + aryFields3.Length + aryFields4.Length + aryFields5.Length + aryFields6.Length + aryFields7.Length + aryFields8.Length + aryFields9.Length + aryFields10.Length, aryFields11.Length);
			return ret;
		}

		/// <summary>
		/// This method gets a fresh copy of this dao from the database, and then compares the byte array
		/// of that new dao with the byte array of this dao. If they are equal, the method returns true, otherwise the method
		/// returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Technology_owned dao2 = new DAO.Technology_owned(this.Id);
			byte[] sourceArray = this._concurrencyArray;
			byte[] destinationArray = GetSerializedObject(dao2);
			if (sourceArray.Length != destinationArray.Length) 
			{
				return false;
			}
			for (int ctr = 0; ctr < sourceArray.Length; ctr++)
			{
				if(sourceArray[ctr] != destinationArray[ctr]) 
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// This method writes out a byte array from an object. This is used for the concurrency logic.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
			{
				return new byte[0];
			}
			if (obj is long)
			{
				return System.BitConverter.GetBytes((long)obj);
			}
			if (obj is float)
			{
				return System.BitConverter.GetBytes((float)obj);
			}
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
	}
} // end of namespace DAOData
