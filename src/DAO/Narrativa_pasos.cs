namespace DAO
{
	/// <summary>
	/// Thin subclass over DAOData.Narrativa_pasos. Every constructor only forwards to the base, so
	/// loading, saving and null tracking all live in the base class.
	/// </summary>
	[System.Serializable]
	public class Narrativa_pasos : DAOData.Narrativa_pasos
	{
		#region Constructors...
		/// <summary>
		/// Allocates space for a new DAO.Narrativa_pasos object.
		/// </summary>
		public Narrativa_pasos()
		{
			// No implementation other than base class.
		}

		/// <summary>
		/// Gets a DAO.Narrativa_pasos object for the associated database row.
		/// </summary>
		public Narrativa_pasos(long id)
			:
			base(id)
		{
			// No implementation other than base class.
		}

		/// <summary>
		/// Gets a DAO.Narrativa_pasos object for the associated database row.
		/// </summary>
		public Narrativa_pasos(long id, System.Collections.Generic.List<Fields> fields)
			:
			base(id, fields)
		{
			// No implementation other than base class.
		}
        
		/// <summary>
		/// Allocates space for a new DAO.Narrativa_pasos object, populated by the supplied
		/// System.Data.DataRow object.
		/// </summary>
		/// <param name="dr">An System.Data.DataRow containing a full data row.</param>
		/// <remarks>
		/// This (protected internal) constructor is used to initialize a DAO.Narrativa_pasos
		/// object, populated by the supplied System.Data.DataRow object.
		/// 
		/// This constructor is not expected to be used by a user developer.  It has
		/// scope of "Protected Internal" in order to be accessible within the codebase.  Any
		/// user classes that subclass this class will be able to access this constructor (because
		/// "Internal" is less restrictive than "Protected").
		/// </remarks>
		protected internal Narrativa_pasos(System.Data.DataRow dr)
			: 
			base(dr)
		{
	        // No implementation other than base class.
		}
		#endregion

		#region Constructors for Concurrency support...
		/// <summary>
		/// Concurrency overloads. The chosen option goes straight to the matching base constructor.
		/// The overloads above pass none and leave the choice to the base.
		/// </summary>
		public Narrativa_pasos(ConcurrencyOptions concurrency)
			:
			base((ConcurrencyOptions)concurrency)
		{
			// No implementation other than base class.
		}

		public Narrativa_pasos(long id, ConcurrencyOptions concurrency)
			:
			base(id, (ConcurrencyOptions)concurrency)
		{
			// No implementation other than base class.
		}

		public Narrativa_pasos(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
			:
			base(id, fields, (ConcurrencyOptions)concurrency)
		{
			// No implementation other than base class.
		}
        
		protected internal Narrativa_pasos(System.Data.DataRow dr, ConcurrencyOptions concurrency)
			: 
			base(dr, (ConcurrencyOptions)concurrency)
		{
	        // No implementation other than base class.
		}
		#endregion
		#region LgTableName Representations...
		/// <summary>
		/// A String representation of the Table Name in the database
		/// without delimiter characters.
		/// </summary>
		public static new string LgTableName
		{
			get
			{
				// The static new hides the base member. It returns the base constant, so both
				// names give the same string.
				return LayerGenTableName;
			}
		}

		/// <summary>
		/// A String representation of the Table Name in the database
		/// with delimiter characters.
		/// </summary>
		public static new string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}
		#endregion
	
		#region LgPrimaryKeyName and Database IDentity field Representations...

		/// <summary>
		/// Exposes the base's _isUpdate flag to this assembly and to subclasses.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		
		/// <summary>
		/// The name of the Primary Key for the Table in the database.
		/// </summary>
		public new static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}
		#endregion

            /// <summary>
            /// A mechanism to describe Concurrency.
            /// </summary>
            public enum ConcurrencyOptions
            {
                /// <summary>
                /// Ignores concurrency issues (Default)
                /// </summary>
                Ignore = 0,

                /// <summary>
                /// Strict concurrency handling.
                /// <para />
                /// <example>
                /// DAO.Narrativa_pasos myNarrativa_pasos = new DAO.Narrativa_pasos(id, DAO.Narrativa_pasos.ConcurrencyOptions.Strict);
                /// </example>
                /// </summary>
                Strict = 1,

            }

            /// <summary>
            /// The columns of the table.
            /// </summary>
            public new enum Fields
            {
                Id = 0,
                Id_savegame = 1,
                Paso = 2,
                Time = 3,
                Completado = 4,
            }
	}

	/// <summary>
	/// A list of rows that stamps its own concurrency option on every item it loads. The
	/// parameterless constructor uses Ignore.
	/// </summary>
	[System.Serializable]
	public class Narrativa_pasoss : System.Collections.Generic.List<Narrativa_pasos>
	{
        private readonly Narrativa_pasos.ConcurrencyOptions _concurrency;
        public Narrativa_pasoss(Narrativa_pasos.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        public Narrativa_pasoss() : this(Narrativa_pasos.ConcurrencyOptions.Ignore) { }

		/// <summary>
		/// Avoids database access to load based on an already fetched System.Data.DataRowCollection.
		/// </summary>
		protected void Load(System.Data.DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the contents instead of appending to them.
			this.Clear();

			foreach (System.Data.DataRow dr in dataRows)
			{
				// Each item is built from the already fetched row, with no further database
				// access.
				this.Add(new Narrativa_pasos(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var table = DAOData.Narrativa_pasos.GetBySqlStatement(sql, sqlParams);

			// A null table leaves the list exactly as it was; it is not cleared.
			if (table != null)
				this.Load(table.Rows);
		}

		public void GetAll()
		{
			var table = DAOData.Narrativa_pasos.GetAll();

			if (table != null)
				Load(table.Rows);
		}
	}
}
