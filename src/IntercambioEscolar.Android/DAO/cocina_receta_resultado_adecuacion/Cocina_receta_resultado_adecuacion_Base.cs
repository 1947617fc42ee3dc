namespace DAOData
{
    using System;
    using System.Collections.Generic;
    using Mono.Data.Sqlite;
    using System.Data;
    using System.IO;
    using DAO;
    using Fields = DAO.Cocina_receta_resultado_adecuacion.Fields;
    using ConcurrencyOptions = DAO.Cocina_receta_resultado_adecuacion.ConcurrencyOptions;

    /// <summary>
    /// Base class that represents a record in the cocina_receta_resultado_adecuacion table in the  database.
    /// </summary>
    /// <remarks>
    /// This class is responsible for saving and loading data to/from
    /// the database. It is designed to be derived from and the derrived
    /// class should be used by business logic.
    /// </remarks>
	[Serializable]
	public abstract class Cocina_receta_resultado_adecuacion
	{
		#region Constructors

		/// <summary>
		/// Create a new, empty Cocina_receta_resultado_adecuacion object.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the specified primary key.  The object will be populated
		/// from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id)
		{   
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Get(id);
			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the specified primary key.  The object will be populated
		/// from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id, List<Fields> fields)
		{   
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the values in the given data row.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; // must be true
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Fill(dr);
			_isDirty = false; // must be done here, because Fill() marks the object dirty
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new, empty Cocina_receta_resultado_adecuacion object with the given concurrency mode.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the specified primary key and concurrency mode.  The object will be populated
		/// from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id, ConcurrencyOptions concurrency)
		{   
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the specified primary key, fields and concurrency mode.  The object will be populated
		/// from the cocina_receta_resultado_adecuacion table in the database.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{   
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a Cocina_receta_resultado_adecuacion object using the values in the given data row and the given concurrency mode.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; // must be true
			_isReadOnly = false;
		    _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
		    {
		        {Fields.Id, true}, 
		        {Fields.Adecuacion, true}, 
		        {Fields.Ing2cal1, true}, 
		        {Fields.Ing2cal2, true}, 
		        {Fields.Ing2cal3, true}, 
		        {Fields.Ing3cal1, true}, 
		        {Fields.Ing3cal2, true}, 
		        {Fields.Ing3cal3, true}, 
		        {Fields.Ing4cal1, true}, 
		        {Fields.Ing4cal2, true}, 
		        {Fields.Ing4cal3, true}, 
		    };
		    _internalNameDictionary = new Dictionary<Fields, string>()
		    {
		        { Fields.Id, LayerGenPrimaryKey} , 
		        { Fields.Adecuacion, "adecuacion"} , 
		        { Fields.Ing2cal1, "ing2cal1"} , 
		        { Fields.Ing2cal2, "ing2cal2"} , 
		        { Fields.Ing2cal3, "ing2cal3"} , 
		        { Fields.Ing3cal1, "ing3cal1"} , 
		        { Fields.Ing3cal2, "ing3cal2"} , 
		        { Fields.Ing3cal3, "ing3cal3"} , 
		        { Fields.Ing4cal1, "ing4cal1"} , 
		        { Fields.Ing4cal2, "ing4cal2"} , 
		        { Fields.Ing4cal3, "ing4cal3"} , 
		    };
			Fill(dr);
			_isDirty = false; // must be done here, because Fill() marks the object dirty
			_oldPrimaryKeyValue = _id;
		}


		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Holds the database-specific table name.
		/// You can use this to help write dynamic SQL statements in your business logic.
        /// It is better to use the LgTableName property.
		/// </summary>
		protected const string LayerGenTableName = "cocina_receta_resultado_adecuacion";
        protected const string LayerGenTableNameDelimited = "[cocina_receta_resultado_adecuacion]";
        private const string LayerGenFieldNames = "[adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";

		/// <summary>
		/// Holds the table's primary key column name.
		/// You can use this to help write dynamic SQL statements in your business logic.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private long _id;
		/// <summary>
		/// Gets the id.
		/// </summary>
		/// <value>Id.</value>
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
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _adecuacion;
		/// <summary>
		/// Gets or sets the adecuacion.
		/// </summary>
		/// <value>Adecuacion.</value>
		public virtual string Adecuacion
		{
			get
            {
				return _adecuacion;
            }
			set
            {
				_adecuacion = value;
                _isDirty = true;
                UnsetNull(Fields.Adecuacion);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing2cal1;
		/// <summary>
		/// Gets or sets the ing2cal1.
		/// </summary>
		/// <value>Ing2cal1.</value>
		public virtual string Ing2cal1
		{
			get
            {
				return _ing2cal1;
            }
			set
            {
				_ing2cal1 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing2cal1);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing2cal2;
		/// <summary>
		/// Gets or sets the ing2cal2.
		/// </summary>
		/// <value>Ing2cal2.</value>
		public virtual string Ing2cal2
		{
			get
            {
				return _ing2cal2;
            }
			set
            {
				_ing2cal2 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing2cal2);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing2cal3;
		/// <summary>
		/// Gets or sets the ing2cal3.
		/// </summary>
		/// <value>Ing2cal3.</value>
		public virtual string Ing2cal3
		{
			get
            {
				return _ing2cal3;
            }
			set
            {
				_ing2cal3 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing2cal3);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing3cal1;
		/// <summary>
		/// Gets or sets the ing3cal1.
		/// </summary>
		/// <value>Ing3cal1.</value>
		public virtual string Ing3cal1
		{
			get
            {
				return _ing3cal1;
            }
			set
            {
				_ing3cal1 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing3cal1);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing3cal2;
		/// <summary>
		/// Gets or sets the ing3cal2.
		/// </summary>
		/// <value>Ing3cal2.</value>
		public virtual string Ing3cal2
		{
			get
            {
				return _ing3cal2;
            }
			set
            {
				_ing3cal2 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing3cal2);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing3cal3;
		/// <summary>
		/// Gets or sets the ing3cal3.
		/// </summary>
		/// <value>Ing3cal3.</value>
		public virtual string Ing3cal3
		{
			get
            {
				return _ing3cal3;
            }
			set
            {
				_ing3cal3 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing3cal3);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing4cal1;
		/// <summary>
		/// Gets or sets the ing4cal1.
		/// </summary>
		/// <value>Ing4cal1.</value>
		public virtual string Ing4cal1
		{
			get
            {
				return _ing4cal1;
            }
			set
            {
				_ing4cal1 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing4cal1);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing4cal2;
		/// <summary>
		/// Gets or sets the ing4cal2.
		/// </summary>
		/// <value>Ing4cal2.</value>
		public virtual string Ing4cal2
		{
			get
            {
				return _ing4cal2;
            }
			set
            {
				_ing4cal2 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing4cal2);
            }
		}

		/// <summary>
		/// This field supports the LayerGen infrastructure.
		/// </summary>
		private string _ing4cal3;
		/// <summary>
		/// Gets or sets the ing4cal3.
		/// </summary>
		/// <value>Ing4cal3.</value>
		public virtual string Ing4cal3
		{
			get
            {
				return _ing4cal3;
            }
			set
            {
				_ing4cal3 = value;
                _isDirty = true;
                UnsetNull(Fields.Ing4cal3);
            }
		}

        /// <summary>
        /// This field supports the LayerGen infrastructure.<br />
        /// Indicates if the values in the object have been changed.
        /// </summary>
		private bool _isDirty;

		#endregion Public Properties

        /// <summary>
        /// Indicates if the object is in concurrency mode and if so, caches all the read values
        /// in the form of a byte array.
        /// </summary>
		private byte[] _concurrencyArray;

	    private readonly string _connectionString;

	    private readonly string ConnectionString = Universal.GetConnectionString();
	    
        /// <summary>
        /// This object indicates the concurrency mode of the object
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

		#region Protected Members

        /// <summary>
        /// This field supports the LayerGen infrastructure.<br />
        /// Indicates if the object is new and needs an insert statement or if it needs an update statement when saved.
        /// </summary>
		protected bool _isUpdate;

		/// <summary>
        /// This field supports the LayerGen infrastructure.<br />
		/// Indicates that the object is in a read only state due to having only populated part of its values.
		/// </summary>
		private bool _isReadOnly;

        /// <summary>
        /// Populate the object from the given data row.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if(dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Adecuacion], dr))
            {
                if(dr[_internalNameDictionary[Fields.Adecuacion]] == System.DBNull.Value)
                {
                    SetNull(Fields.Adecuacion);
                }
                else
                {
                    Adecuacion = (string)dr[_internalNameDictionary[Fields.Adecuacion]];
                    UnsetNull(Fields.Adecuacion);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Adecuacion);
            }
            if (HasField(_internalNameDictionary[Fields.Ing2cal1], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing2cal1]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing2cal1);
                }
                else
                {
                    Ing2cal1 = (string)dr[_internalNameDictionary[Fields.Ing2cal1]];
                    UnsetNull(Fields.Ing2cal1);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing2cal1);
            }
            if (HasField(_internalNameDictionary[Fields.Ing2cal2], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing2cal2]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing2cal2);
                }
                else
                {
                    Ing2cal2 = (string)dr[_internalNameDictionary[Fields.Ing2cal2]];
                    UnsetNull(Fields.Ing2cal2);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing2cal2);
            }
            if (HasField(_internalNameDictionary[Fields.Ing2cal3], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing2cal3]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing2cal3);
                }
                else
                {
                    Ing2cal3 = (string)dr[_internalNameDictionary[Fields.Ing2cal3]];
                    UnsetNull(Fields.Ing2cal3);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing2cal3);
            }
            if (HasField(_internalNameDictionary[Fields.Ing3cal1], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing3cal1]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing3cal1);
                }
                else
                {
                    Ing3cal1 = (string)dr[_internalNameDictionary[Fields.Ing3cal1]];
                    UnsetNull(Fields.Ing3cal1);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing3cal1);
            }
            if (HasField(_internalNameDictionary[Fields.Ing3cal2], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing3cal2]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing3cal2);
                }
                else
                {
                    Ing3cal2 = (string)dr[_internalNameDictionary[Fields.Ing3cal2]];
                    UnsetNull(Fields.Ing3cal2);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing3cal2);
            }
            if (HasField(_internalNameDictionary[Fields.Ing3cal3], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing3cal3]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing3cal3);
                }
                else
                {
                    Ing3cal3 = (string)dr[_internalNameDictionary[Fields.Ing3cal3]];
                    UnsetNull(Fields.Ing3cal3);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing3cal3);
            }
            if (HasField(_internalNameDictionary[Fields.Ing4cal1], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing4cal1]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing4cal1);
                }
                else
                {
                    Ing4cal1 = (string)dr[_internalNameDictionary[Fields.Ing4cal1]];
                    UnsetNull(Fields.Ing4cal1);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing4cal1);
            }
            if (HasField(_internalNameDictionary[Fields.Ing4cal2], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing4cal2]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing4cal2);
                }
                else
                {
                    Ing4cal2 = (string)dr[_internalNameDictionary[Fields.Ing4cal2]];
                    UnsetNull(Fields.Ing4cal2);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing4cal2);
            }
            if (HasField(_internalNameDictionary[Fields.Ing4cal3], dr))
            {
                if(dr[_internalNameDictionary[Fields.Ing4cal3]] == System.DBNull.Value)
                {
                    SetNull(Fields.Ing4cal3);
                }
                else
                {
                    Ing4cal3 = (string)dr[_internalNameDictionary[Fields.Ing4cal3]];
                    UnsetNull(Fields.Ing4cal3);
                }
            }
            else
            {
               _isReadOnly = true;
               SetNull(Fields.Ing4cal3);
            }

			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
        }

		/// <summary>
		/// Validates that a given fieldname exists in a given SqliteDataReader
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Validates that a given fieldname exists in a given DataRow
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		#endregion Protected Members

		#region Public Get Methods

		/// <summary>
		/// This object contains a case-sensitive string name for every field in the cocina_receta_resultado_adecuacion table in the database hashed to the Fields enum.
		/// The primary key field has the value of  primary key
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// Loads the values from the database into an existing object.
        /// <remarks>This method ignores concurrency checking because it is technically not a save operation.</remarks>
        /// </summary>
		protected void Get(long id, List<Fields> fields)
		{
            string fieldsStr = "[id],";

            if(fields == null || fields.Count == 0) // Not a field selective get
                fieldsStr = "*"; // Load all
            else
            {
                foreach(Fields field in fields)
                {
                    fieldsStr += "[" + _internalNameDictionary[field] + "],";
                }
                fieldsStr = fieldsStr.TrimEnd(',');
            }

            string sql = "SELECT " + fieldsStr + " FROM [cocina_receta_resultado_adecuacion] WHERE id=" + id;

		    var conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
			    cmd.CommandType = CommandType.Text;
			    cmd.CommandText = sql;
                cmd.Connection = conn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
					    if (!reader.HasRows)
					    {
					        throw new DAO.RowNotFoundException("cocina_receta_resultado_adecuacion: Could not find row with id of " + id);
					    }

						while(reader.Read())
                		{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
                            if(HasField("adecuacion", reader) == false || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
                            {
                               SetNull(Fields.Adecuacion);
                            }
                            else
                            {
                            	Adecuacion = (string)reader["adecuacion"];
                            	UnsetNull(Fields.Adecuacion);
                            }
                            if(HasField("ing2cal1", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing2cal1")))
                            {
                               SetNull(Fields.Ing2cal1);
                            }
                            else
                            {
                            	Ing2cal1 = (string)reader["ing2cal1"];
                            	UnsetNull(Fields.Ing2cal1);
                            }
                            if(HasField("ing2cal2", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing2cal2")))
                            {
                               SetNull(Fields.Ing2cal2);
                            }
                            else
                            {
                            	Ing2cal2 = (string)reader["ing2cal2"];
                            	UnsetNull(Fields.Ing2cal2);
                            }
                            if(HasField("ing2cal3", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing2cal3")))
                            {
                               SetNull(Fields.Ing2cal3);
                            }
                            else
                            {
                            	Ing2cal3 = (string)reader["ing2cal3"];
                            	UnsetNull(Fields.Ing2cal3);
                            }
                            if(HasField("ing3cal1", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing3cal1")))
                            {
                               SetNull(Fields.Ing3cal1);
                            }
                            else
                            {
                            	Ing3cal1 = (string)reader["ing3cal1"];
                            	UnsetNull(Fields.Ing3cal1);
                            }
                            if(HasField("ing3cal2", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing3cal2")))
                            {
                               SetNull(Fields.Ing3cal2);
                            }
                            else
                            {
                            	Ing3cal2 = (string)reader["ing3cal2"];
                            	UnsetNull(Fields.Ing3cal2);
                            }
                            if(HasField("ing3cal3", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing3cal3")))
                            {
                               SetNull(Fields.Ing3cal3);
                            }
                            else
                            {
                            	Ing3cal3 = (string)reader["ing3cal3"];
                            	UnsetNull(Fields.Ing3cal3);
                            }
                            if(HasField("ing4cal1", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing4cal1")))
                            {
                               SetNull(Fields.Ing4cal1);
                            }
                            else
                            {
                            	Ing4cal1 = (string)reader["ing4cal1"];
                            	UnsetNull(Fields.Ing4cal1);
                            }
                            if(HasField("ing4cal2", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing4cal2")))
                            {
                               SetNull(Fields.Ing4cal2);
                            }
                            else
                            {
                            	Ing4cal2 = (string)reader["ing4cal2"];
                            	UnsetNull(Fields.Ing4cal2);
                            }
                            if(HasField("ing4cal3", reader) == false || reader.IsDBNull(reader.GetOrdinal("ing4cal3")))
                            {
                               SetNull(Fields.Ing4cal3);
                            }
                            else
                            {
                            	Ing4cal3 = (string)reader["ing4cal3"];
                            	UnsetNull(Fields.Ing4cal3);
                            }
                		}
						
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		#endregion Public Get Methods

		#region Public Delete Methods

        /// <summary>
        /// Deletes the row associated with this object in the database.
        /// Once the object is deleted this object will go back into the "new" state
        /// and you can save it again (re-insert)
        /// </summary>
        public void Delete()
        {
			string sql = "DELETE FROM [cocina_receta_resultado_adecuacion] WHERE [id]=" + this._id;

		    var conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
			    cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			this.ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Helper method to clear out all fields back to default state.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Adecuacion] = true;
			_nullDictionary[Fields.Ing2cal1] = true;
			_nullDictionary[Fields.Ing2cal2] = true;
			_nullDictionary[Fields.Ing2cal3] = true;
			_nullDictionary[Fields.Ing3cal1] = true;
			_nullDictionary[Fields.Ing3cal2] = true;
			_nullDictionary[Fields.Ing3cal3] = true;
			_nullDictionary[Fields.Ing4cal1] = true;
			_nullDictionary[Fields.Ing4cal2] = true;
			_nullDictionary[Fields.Ing4cal3] = true;
			_oldPrimaryKeyValue = _id;
		}



		#endregion Public Delete Methods
		#region Public Save Methods

		/// <summary>
		/// This method consolidates saving into one spot.  Sets up the insert or update statement
		/// and sends the values to be saved.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// This method consolidates saving into one spot.  Sets up the insert or update statement
		/// and sends the values to be saved.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (_isDirty == false)
				return;

			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("cocina_receta_resultado_adecuacion is in a read-only state because only partial fields have been loaded!");

			if (_isUpdate == false)
			{
                var conn = SingletonConnection.getConnection(_connectionString);
			    using (SqliteCommand cmd = new SqliteCommand())
				{
				    try
				    {
				        cmd.Connection = conn;
				        cmd.CommandType = CommandType.Text;
				        cmd.CommandText = "INSERT INTO [cocina_receta_resultado_adecuacion] (" + "[adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]" + ") VALUES (" + "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10" + "); SELECT last_insert_rowid();";

                        cmd.Parameters.Add((IsNull(Fields.Adecuacion)) ? new SqliteParameter("@val1", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String){ Value = _adecuacion});
                        cmd.Parameters.Add((IsNull(Fields.Ing2cal1)) ? new SqliteParameter("@val2", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String){ Value = _ing2cal1});
                        cmd.Parameters.Add((IsNull(Fields.Ing2cal2)) ? new SqliteParameter("@val3", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String){ Value = _ing2cal2});
                        cmd.Parameters.Add((IsNull(Fields.Ing2cal3)) ? new SqliteParameter("@val4", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val4", DbType.String){ Value = _ing2cal3});
                        cmd.Parameters.Add((IsNull(Fields.Ing3cal1)) ? new SqliteParameter("@val5", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String){ Value = _ing3cal1});
                        cmd.Parameters.Add((IsNull(Fields.Ing3cal2)) ? new SqliteParameter("@val6", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val6", DbType.String){ Value = _ing3cal2});
                        cmd.Parameters.Add((IsNull(Fields.Ing3cal3)) ? new SqliteParameter("@val7", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val7", DbType.String){ Value = _ing3cal3});
                        cmd.Parameters.Add((IsNull(Fields.Ing4cal1)) ? new SqliteParameter("@val8", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val8", DbType.String){ Value = _ing4cal1});
                        cmd.Parameters.Add((IsNull(Fields.Ing4cal2)) ? new SqliteParameter("@val9", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){ Value = _ing4cal2});
                        cmd.Parameters.Add((IsNull(Fields.Ing4cal3)) ? new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val10", DbType.String){ Value = _ing4cal3});

						object result = cmd.ExecuteScalar();

						_id = (long)result;
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				    catch(Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
				}
			}
			else
			{
                var conn = SingletonConnection.getConnection(_connectionString);

			    using (SqliteCommand cmd = new SqliteCommand())
			    {
			        cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [cocina_receta_resultado_adecuacion] SET " + "[adecuacion]=@val1,[ing2cal1]=@val2,[ing2cal2]=@val3,[ing2cal3]=@val4,[ing3cal1]=@val5,[ing3cal2]=@val6,[ing3cal3]=@val7,[ing4cal1]=@val8,[ing4cal2]=@val9,[ing4cal3]=@val10" +  " WHERE id=@val11";
					cmd.Parameters.Add((IsNull(Fields.Adecuacion)) ? new SqliteParameter("@val1", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String){ Value = _adecuacion});
                    cmd.Parameters.Add((IsNull(Fields.Ing2cal1)) ? new SqliteParameter("@val2", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String){ Value = _ing2cal1});
                    cmd.Parameters.Add((IsNull(Fields.Ing2cal2)) ? new SqliteParameter("@val3", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val3", DbType.String){ Value = _ing2cal2});
                    cmd.Parameters.Add((IsNull(Fields.Ing2cal3)) ? new SqliteParameter("@val4", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val4", DbType.String){ Value = _ing2cal3});
                    cmd.Parameters.Add((IsNull(Fields.Ing3cal1)) ? new SqliteParameter("@val5", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String){ Value = _ing3cal1});
                    cmd.Parameters.Add((IsNull(Fields.Ing3cal2)) ? new SqliteParameter("@val6", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val6", DbType.String){ Value = _ing3cal2});
                    cmd.Parameters.Add((IsNull(Fields.Ing3cal3)) ? new SqliteParameter("@val7", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val7", DbType.String){ Value = _ing3cal3});
                    cmd.Parameters.Add((IsNull(Fields.Ing4cal1)) ? new SqliteParameter("@val8", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val8", DbType.String){ Value = _ing4cal1});
                    cmd.Parameters.Add((IsNull(Fields.Ing4cal2)) ? new SqliteParameter("@val9", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){ Value = _ing4cal2});
                    cmd.Parameters.Add((IsNull(Fields.Ing4cal3)) ? new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value} : new SqliteParameter("@val10", DbType.String){ Value = _ing4cal3});

                    cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

					if(_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
						throw new OutOfSyncException("cocina_receta_resultado_adecuacion: Row is out of sync with database! Changes not written to database!");

					try
					{
						cmd.ExecuteNonQuery();

						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
					catch(Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
				}
			}
		}

        /// <summary>
        /// Returns a DataTable with all the records in the cocina_receta_resultado_adecuacion table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return Cocina_receta_resultado_adecuacion.GetBySqlStatement("SELECT * FROM [cocina_receta_resultado_adecuacion]");
        }
        
		/// <summary>
		/// Returns a DataTable based on the given SQL statement.
		/// </summary>
		/// <param name="sql">A valid SQL select statement appropriate for the cocina_receta_resultado_adecuacion table.</param>
		/// <param name="sqlParams">A set of parameters, possibly null.
        /// If the SQL contains the character "{0}" or "'{0}'" then the first element in this array
        /// will replace the indicated element in the SQL.
        /// This replacement process doing so in a secure fashion, guarding
		/// against most sql injection attacks.
		/// Several replacements can be performed in the same sql statement:
		/// e.g.: "SELECT * FROM SOME_TYPE_T WHERE COD = '{0}' AND DESCRIPTION = '{1}'" where the first parameter has
		/// index 0 and the second it has an index of 1
		/// If the SQL statement contains almost only one replacement, the parameters can be sent without the array envelope.
		/// When all the statement are completed you must use the correct indexes for replacements such as {0},{1},etc.
		/// </param>
		/// <returns>A DataTable with all the given fields in the table.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
            int y = 0;
		    int z = 1;
            Dictionary<string, object> dataParameter = new Dictionary<string, object>();
            foreach (object sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    sql = sql.Replace("'{" + y + "}'", "@val" + z);
                    sql = sql.Replace("{" + y + "}", "@val" + z);
                    dataParameter.Add("@val" + z, (string)sqlParam);
                    z++;
                }
                else
                {
                    sql = sql.Replace("'{" + y + "}'", "@val" + z);
                    sql = sql.Replace("{" + y + "}", "@val" + z);
                    dataParameter.Add("@val" + z, sqlParam);
                    z++;
                }
                y++;
            }

		    var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
			    cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

			    foreach (KeyValuePair<string, object> dataItem in dataParameter)
			    {
			        cmd.Parameters.AddWithValue(dataItem.Key, dataItem.Value);

			    }
			    try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}

		#endregion Public Save Methods

		#region Private Member Routines

		#region Concurrency Routines

		private byte[] GetSerializedObject(Cocina_receta_resultado_adecuacion cls)
		{
			byte[] bytesId = ObjectToByteArray(cls.Id);
			byte[] bytesAdecuacion = ObjectToByteArray(cls.Adecuacion);
			byte[] bytesIng2cal1 = ObjectToByteArray(cls.Ing2cal1);
			byte[] bytesIng2cal2 = ObjectToByteArray(cls.Ing2cal2);
			byte[] bytesIng2cal3 = ObjectToByteArray(cls.Ing2cal3);
			byte[] bytesIng3cal1 = ObjectToByteArray(cls.Ing3cal1);
			byte[] bytesIng3cal2 = ObjectToByteArray(cls.Ing3cal2);
			byte[] bytesIng3cal3 = ObjectToByteArray(cls.Ing3cal3);
			byte[] bytesIng4cal1 = ObjectToByteArray(cls.Ing4cal1);
			byte[] bytesIng4cal2 = ObjectToByteArray(cls.Ing4cal2);
			byte[] bytesIng4cal3 = ObjectToByteArray(cls.Ing4cal3);
			byte[] tempAll = new byte[bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length + bytesIng3cal2.Length + bytesIng3cal3.Length + bytesIng4cal1.Length + bytesIng4cal2.Length + bytesIng4cal3.Length];
			Array.Copy(bytesId, 0, tempAll, 0, bytesId.Length);
			Array.Copy(bytesAdecuacion, 0, tempAll, 0 + bytesId.Length, bytesAdecuacion.Length);
			Array.Copy(bytesIng2cal1, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length, bytesIng2cal1.Length);
			Array.Copy(bytesIng2cal2, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length, bytesIng2cal2.Length);
			Array.Copy(bytesIng2cal3, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length, bytesIng2cal3.Length);
			Array.Copy(bytesIng3cal1, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length, bytesIng3cal1.Length);
			Array.Copy(bytesIng3cal2, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length, bytesIng3cal2.Length);
			Array.Copy(bytesIng3cal3, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length + bytesIng3cal2.Length, bytesIng3cal3.Length);
			Array.Copy(bytesIng4cal1, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length + bytesIng3cal2.Length + bytesIng3cal3.Length, bytesIng4cal1.Length);
			Array.Copy(bytesIng4cal2, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length + bytesIng3cal2.Length + bytesIng3cal3.Length + bytesIng4cal1.Length, bytesIng4cal2.Length);
			Array.Copy(bytesIng4cal3, 0, tempAll, 0 + bytesId.Length + bytesAdecuacion.Length + bytesIng2cal1.Length + bytesIng2cal2.Length + bytesIng2cal3.Length + bytesIng3cal1.Length + bytesIng3cal2.Length + bytesIng3cal3.Length + bytesIng4cal1.Length + bytesIng4cal2.Length, bytesIng4cal3.Length);
			return tempAll;
		}
		
		/// <summary>
		/// If concurrency is On, pull existing data and compare to data being saved.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_receta_resultado_adecuacion newDataSource = new DAO.Cocina_receta_resultado_adecuacion(this.Id);
			byte[] newDataSourceArray = _concurrencyArray;
			byte[] thisArray = GetSerializedObject(newDataSource);

			if (thisArray.Length != newDataSourceArray.Length)
				return false;

			for (int i = 0; i < thisArray.Length; i++)
				if (thisArray[i] != newDataSourceArray[i])
					return false;

			return true;
		}

        /// <summary>
        /// Helper method to turn a value into a byte array
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if(obj == null)
                return new byte[0];
            using(var mem = new MemoryStream())
            {
                using(var writer = new BinaryWriter(mem))
                {
                    writer.Write(obj.GetType().FullName);
                    writer.Write(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                }
                return mem.ToArray();
            }
        }

		#endregion Concurrency Routines

		#endregion Private Member Routines


        #region Original Values Routines

		/// <summary>
		/// Contains a dictionary of the database fields and whether or not the fields contain a null value.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;

        /// <summary>
        /// This field is used only when the primary key is changed.  It holds the original value so
        /// the row can be found during update. This field supports the LayerGen infrastructure.<br />
        /// </summary>
		private long _oldPrimaryKeyValue;

        /// <summary>
        /// Sets the given field to null.  To clear a null, simply set the value.
        /// </summary>
        /// <param name="field">One of the Cocina_receta_resultado_adecuacion.Fields values corresponding to a field in the cocina_receta_resultado_adecuacion table.</param>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Unsets a column as null.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Indicates if a given field is null.
        /// </summary>
        /// <param name="field">One of the Cocina_receta_resultado_adecuacion.Fields values corresponding to a field in the cocina_receta_resultado_adecuacion table.</param>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        #endregion Original Values Routines

	}
}
