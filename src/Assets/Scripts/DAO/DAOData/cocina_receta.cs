/*
 * Maps rows of the SQLite table cocina_receta to an object, loading them by primary key or from a
 * DataRow and writing them back with INSERT, UPDATE or DELETE. A per-field null dictionary and a
 * dirty flag record what changed and which columns go to the database as NULL. _isUpdate chooses
 * between INSERT and UPDATE, and _oldPrimaryKeyValue is the key an UPDATE targets. Loading only
 * some columns puts the object in a read-only state that Save refuses unless forced. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of all fields is taken after
 * each load or save and compared with a fresh copy of the row before an UPDATE.
 */
namespace DAOData {
	using DAO;
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using Fields = DAO.Cocina_receta.Fields;
	using ConcurrencyOptions = DAO.Cocina_receta.ConcurrencyOptions;

	/// <summary>
	/// This class is used to represent a row in the [cocina_receta] table.
	/// </summary>
	[Serializable()]
	public abstract class Cocina_receta
	{
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class.
		/// </summary>
		protected Cocina_receta()
		{
			// Builds an empty object for a new row: with _isUpdate false, the first Save that
			// finds the object dirty runs the INSERT branch and gets the id from SQLite.
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			// The ConnectionString field initializer runs before any constructor body, so it
			// already holds the value from Universal.GetConnectionString() when it is copied here.
			_connectionString = ConnectionString;
			// Each column starts flagged as null, and only a property setter, Fill or Get clears a
			// flag. Save sends DBNull for any column still flagged, so a new object whose Peso was
			// never set inserts NULL for peso, not 0.
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			// Maps each field to its column name, and Fill and Get(id, fields) find columns
			// through this map. Id uses the LayerGenPrimaryKey constant rather than a literal, so
			// the key column name is defined once.
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			// _id still holds the default 0 here, so the old key is 0 until the INSERT path of
			// Save replaces both with the rowid that SQLite returns.
			_oldPrimaryKeyValue = this._id;

			// With Ignore, Fill, Get and Save skip building the concurrency snapshot, and the
			// UPDATE path does not compare against the database.
			_concurrency = ConcurrencyOptions.Ignore;
		}

		
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class based on a
		/// PrimaryKey.
		/// </summary>
		protected Cocina_receta(long id)
		{
			// Loads an existing row. Because _isUpdate is true, a later Save issues an UPDATE
			// rather than an INSERT.
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			// Get runs before _concurrency is assigned below, so when Get checks whether to take a
			// snapshot, the readonly field still holds its default enum value. A missing row
			// surfaces from Get as an Exception wrapping RowNotFoundException.
			Get(id);
			// After Get, _id holds the loaded key, and Save's UPDATE uses this value in its WHERE
			// clause.
			_oldPrimaryKeyValue = this._id;

			_concurrency = ConcurrencyOptions.Ignore;
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class based on a
		/// PrimaryKey.
		/// </summary>
		protected Cocina_receta(long id, List<Fields> fields)
		{
			this._isUpdate = true;
			this._isDirty = false;
			// A non-empty field list means only some columns are loaded, so the object becomes
			// read-only and Save(false) throws. A null or empty list loads every column and leaves
			// the object writable.
			if (fields != null && fields.Count > 0) this._isReadOnly = true;
			else this._isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			// Selects [id] plus the listed columns; every column that was not selected ends up
			// flagged as null.
			Get(id, fields);
			_oldPrimaryKeyValue = this._id;

			_concurrency = ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class from
		/// the data stored in the database.
		/// </summary>
		protected Cocina_receta(DataRow dr)
		{
			// Builds the object from a row that is already read, such as one from GetAll or
			// GetBySqlStatement. _concurrency is not assigned in this constructor, so it keeps the
			// default value of its enum.
			this._isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			// Fill sets _isReadOnly when the DataRow's table lacks any of the columns, for example
			// after a SELECT of only a few columns.
			Fill(dr);
			// Fill assigns through the property setters, and each one sets _isDirty, so the flag
			// is cleared afterwards. Otherwise the first Save would rewrite an untouched row.
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}

		
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class.
		/// </summary>
		protected Cocina_receta(ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor, but the caller chooses the concurrency option
			// for the new row.
			this._isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			_oldPrimaryKeyValue = this._id;
			// No snapshot exists yet; the INSERT path of Save takes the first one when the option
			// is not Ignore.
			_concurrency = concurrency;
		}

		
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class based on a
		/// PrimaryKey.
		/// </summary>
		protected Cocina_receta(long id, ConcurrencyOptions concurrency)
		{
			// Assigned before Get, unlike the constructors without this argument, so Get sees the
			// chosen option and can take the snapshot during the load.
			_concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			this._isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			Get(id);
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class based on a
		/// PrimaryKey.
		/// </summary>
		protected Cocina_receta(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			// Set first so that Get(id, fields) can take a snapshot of the partly loaded object
			// when concurrency is on.
			_concurrency = concurrency;
			this._isUpdate = true;
			this._isDirty = false;
			if (fields != null && fields.Count > 0) this._isReadOnly = true;
			else this._isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Create a new instance of the <see cref="Cocina_receta"/> class from
		/// the data stored in the database.
		/// </summary>
		protected Cocina_receta(DataRow dr, ConcurrencyOptions concurrency)
		{
			// Set before Fill so that Fill's final check sees the chosen option and takes the
			// snapshot.
			_concurrency = concurrency;
			this._isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Id_gastronomia, true);
			_nullDictionary.Add(Fields.Id_ingrediente1, true);
			_nullDictionary.Add(Fields.Id_ingrediente2, true);
			_nullDictionary.Add(Fields.Id_ingrediente3, true);
			_nullDictionary.Add(Fields.Id_ingrediente4, true);
			_nullDictionary.Add(Fields.Peso, true);
			_nullDictionary.Add(Fields.Adecuacion, true);
			_nullDictionary.Add(Fields.Valoracion, true);
			_nullDictionary.Add(Fields.Trending_start, true);
			_nullDictionary.Add(Fields.Trending_grow, true);
			_nullDictionary.Add(Fields.Trending_decrease, true);
			_nullDictionary.Add(Fields.Trending_date_change, true);
			_nullDictionary.Add(Fields.Trending_current, true);
			_nullDictionary.Add(Fields.Hype, true);
			_nullDictionary.Add(Fields.Launch_date, true);
			_nullDictionary.Add(Fields.Retire_date, true);
			_nullDictionary.Add(Fields.User_created, true);
			_nullDictionary.Add(Fields.Special_image_id, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Id_gastronomia, "id_gastronomia");
			_internalNameDictionary.Add(Fields.Id_ingrediente1, "id_ingrediente1");
			_internalNameDictionary.Add(Fields.Id_ingrediente2, "id_ingrediente2");
			_internalNameDictionary.Add(Fields.Id_ingrediente3, "id_ingrediente3");
			_internalNameDictionary.Add(Fields.Id_ingrediente4, "id_ingrediente4");
			_internalNameDictionary.Add(Fields.Peso, "peso");
			_internalNameDictionary.Add(Fields.Adecuacion, "adecuacion");
			_internalNameDictionary.Add(Fields.Valoracion, "valoracion");
			_internalNameDictionary.Add(Fields.Trending_start, "trending_start");
			_internalNameDictionary.Add(Fields.Trending_grow, "trending_grow");
			_internalNameDictionary.Add(Fields.Trending_decrease, "trending_decrease");
			_internalNameDictionary.Add(Fields.Trending_date_change, "trending_date_change");
			_internalNameDictionary.Add(Fields.Trending_current, "trending_current");
			_internalNameDictionary.Add(Fields.Hype, "hype");
			_internalNameDictionary.Add(Fields.Launch_date, "launch_date");
			_internalNameDictionary.Add(Fields.Retire_date, "retire_date");
			_internalNameDictionary.Add(Fields.User_created, "user_created");
			_internalNameDictionary.Add(Fields.Special_image_id, "special_image_id");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}

		private const string LayerGenFieldNames = "[adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[special_image_id],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[user_created],[valoracion]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19";
		protected const string LayerGenTableName = "cocina_receta";
		protected const string LayerGenTableNameDelimited = "[cocina_receta]";
		/// <summary>
		/// Key column name; Get reads the key from the data reader by this name, and the name map
		/// uses it for Fields.Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		
		// member variables
		private long _id; 
		/// <summary>
		/// Holds null as well as text, and the Name setter keeps the null flag in step with that.
		/// </summary>
		private string _name; 
		/// <summary>
		/// The long and float fields cannot hold null, so a zero here may mean either a stored zero
		/// or a NULL column; IsNull tells them apart.
		/// </summary>
		private long _id_gastronomia; 
		private long _id_ingrediente1; 
		private long _id_ingrediente2; 
		private long _id_ingrediente3; 
		private long _id_ingrediente4; 
		private long _peso; 
		/// <summary>
		/// Float columns are bound as DbType.Single when saved and read through Convert.ToSingle in
		/// Fill.
		/// </summary>
		private float _adecuacion; 
		private float _valoracion; 
		private float _trending_start; 
		private float _trending_grow; 
		private float _trending_decrease; 
		private float _trending_date_change; 
		private float _trending_current; 
		private float _hype; 
		private float _launch_date; 
		private float _retire_date; 
		private long _user_created; 
		private long _special_image_id; 
		
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a successful load,
		/// insert, update or Delete. Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Connection string used by Get, Delete and Save; the static GetBySqlStatement reads
		/// Universal.GetConnectionString() directly because it has no instance.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// Instance field initializer, evaluated before each constructor body copies it into
		/// _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString(); 
		/// <summary>
		/// True when the object stands for a row that exists in the table, which makes Save use
		/// UPDATE. Save's INSERT path sets it to true and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a partial load through Get(id, fields) or a Fill from a DataRow missing any
		/// column. Save throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of all field values from GetSerializedObject, taken after loads and saves
		/// when concurrency is not Ignore; IsDataEqual compares it with a fresh copy.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Readonly, so it can only be set in a constructor; the DataRow constructor without this
		/// argument leaves it at the enum's default.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Per-field null flags; IsNull reads them and Save turns a true flag into DBNull.Value for
		/// that parameter.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Field-to-column-name map, filled identically by every constructor.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key of the row as last loaded or saved. UPDATE matches on this value, so a subclass that
		/// changes Id through the protected setter still updates the original row.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
				
		// properties
		public virtual long Id
		{
			get { return this._id; }
			// Setting Id marks the object dirty but does not clear the Id null flag; Fill and Get
			// call UnsetNull(Fields.Id) right after assigning it.
			protected set
			{ 
				_id = value; 
				_isDirty = true;
			}
		}	
		
		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				_name = value; 
				_isDirty = true;
				// Name is the only property whose type can hold null. Assigning null flags the
				// column as null, so Save writes NULL instead of passing a null reference as the
				// parameter value.
				if (value == null)
				{
					SetNull(Fields.Name);
				}
				else	
				{
					UnsetNull(Fields.Name);
				}
			}
		}	
		
		public virtual long Id_gastronomia
		{
			get { return this._id_gastronomia; }
			set
			{ 
				_id_gastronomia = value; 
				_isDirty = true;
				// The value type cannot be null, so assigning any value, including 0, clears the
				// flag. Storing NULL again needs an explicit SetNull(Fields.Id_gastronomia) after
				// the assignment.
				UnsetNull(Fields.Id_gastronomia);
			}
		}	
		
		public virtual long Id_ingrediente1
		{
			get { return this._id_ingrediente1; }
			set
			{ 
				_id_ingrediente1 = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_ingrediente1);
			}
		}	
		
		public virtual long Id_ingrediente2
		{
			get { return this._id_ingrediente2; }
			set
			{ 
				_id_ingrediente2 = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_ingrediente2);
			}
		}	
		
		public virtual long Id_ingrediente3
		{
			get { return this._id_ingrediente3; }
			set
			{ 
				_id_ingrediente3 = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_ingrediente3);
			}
		}	
		
		public virtual long Id_ingrediente4
		{
			get { return this._id_ingrediente4; }
			set
			{ 
				_id_ingrediente4 = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_ingrediente4);
			}
		}	
		
		public virtual long Peso
		{
			get { return this._peso; }
			set
			{ 
				_peso = value; 
				_isDirty = true;
				UnsetNull(Fields.Peso);
			}
		}	
		
		public virtual float Adecuacion
		{
			get { return this._adecuacion; }
			set
			{ 
				_adecuacion = value; 
				_isDirty = true;
				UnsetNull(Fields.Adecuacion);
			}
		}	
		
		public virtual float Valoracion
		{
			get { return this._valoracion; }
			set
			{ 
				_valoracion = value; 
				_isDirty = true;
				UnsetNull(Fields.Valoracion);
			}
		}	
		
		public virtual float Trending_start
		{
			get { return this._trending_start; }
			set
			{ 
				_trending_start = value; 
				_isDirty = true;
				UnsetNull(Fields.Trending_start);
			}
		}	
		
		public virtual float Trending_grow
		{
			get { return this._trending_grow; }
			set
			{ 
				_trending_grow = value; 
				_isDirty = true;
				UnsetNull(Fields.Trending_grow);
			}
		}	
		
		public virtual float Trending_decrease
		{
			get { return this._trending_decrease; }
			set
			{ 
				_trending_decrease = value; 
				_isDirty = true;
				UnsetNull(Fields.Trending_decrease);
			}
		}	
		
		public virtual float Trending_date_change
		{
			get { return this._trending_date_change; }
			set
			{ 
				_trending_date_change = value; 
				_isDirty = true;
				UnsetNull(Fields.Trending_date_change);
			}
		}	
		
		public virtual float Trending_current
		{
			get { return this._trending_current; }
			set
			{ 
				_trending_current = value; 
				_isDirty = true;
				UnsetNull(Fields.Trending_current);
			}
		}	
		
		public virtual float Hype
		{
			get { return this._hype; }
			set
			{ 
				_hype = value; 
				_isDirty = true;
				UnsetNull(Fields.Hype);
			}
		}	
		
		public virtual float Launch_date
		{
			get { return this._launch_date; }
			set
			{ 
				_launch_date = value; 
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}	
		
		public virtual float Retire_date
		{
			get { return this._retire_date; }
			set
			{ 
				_retire_date = value; 
				_isDirty = true;
				UnsetNull(Fields.Retire_date);
			}
		}	
		
		public virtual long User_created
		{
			get { return this._user_created; }
			set
			{ 
				_user_created = value; 
				_isDirty = true;
				UnsetNull(Fields.User_created);
			}
		}	
		
		public virtual long Special_image_id
		{
			get { return this._special_image_id; }
			set
			{ 
				_special_image_id = value; 
				_isDirty = true;
				UnsetNull(Fields.Special_image_id);
			}
		}	
		
		
		// methods
		/// <summary>
		/// Fills the object from the database.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Each column follows the same pattern: when present and not DBNull, assign through
			// the property and clear the flag; when DBNull, flag it null; when the column is
			// absent, flag it null and make the object read-only.
			if (HasField(this._internalNameDictionary[Fields.Id], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// A direct unboxing cast, so the DataRow must hold a boxed Int64 in this
					// column; a boxed int or other numeric type would throw InvalidCastException.
					Id = (long)dr[this._internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// An absent column means this object was built from a partial result, so a full
				// UPDATE would overwrite that column with NULL; read-only makes Save refuse unless
				// forced.
				this._isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(this._internalNameDictionary[Fields.Name], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Name]] == System.DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					// Assigning through Name runs its setter, which clears the flag already; the
					// UnsetNull below repeats that.
					Name = (string)dr[this._internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField(this._internalNameDictionary[Fields.Id_gastronomia], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id_gastronomia]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_gastronomia);
				}
				else
				{
					Id_gastronomia = (long)dr[this._internalNameDictionary[Fields.Id_gastronomia]];
					UnsetNull(Fields.Id_gastronomia);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_gastronomia);
			}
			if (HasField(this._internalNameDictionary[Fields.Id_ingrediente1], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id_ingrediente1]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente1);
				}
				else
				{
					Id_ingrediente1 = (long)dr[this._internalNameDictionary[Fields.Id_ingrediente1]];
					UnsetNull(Fields.Id_ingrediente1);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_ingrediente1);
			}
			if (HasField(this._internalNameDictionary[Fields.Id_ingrediente2], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id_ingrediente2]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente2);
				}
				else
				{
					Id_ingrediente2 = (long)dr[this._internalNameDictionary[Fields.Id_ingrediente2]];
					UnsetNull(Fields.Id_ingrediente2);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_ingrediente2);
			}
			if (HasField(this._internalNameDictionary[Fields.Id_ingrediente3], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id_ingrediente3]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente3);
				}
				else
				{
					Id_ingrediente3 = (long)dr[this._internalNameDictionary[Fields.Id_ingrediente3]];
					UnsetNull(Fields.Id_ingrediente3);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_ingrediente3);
			}
			if (HasField(this._internalNameDictionary[Fields.Id_ingrediente4], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Id_ingrediente4]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente4);
				}
				else
				{
					Id_ingrediente4 = (long)dr[this._internalNameDictionary[Fields.Id_ingrediente4]];
					UnsetNull(Fields.Id_ingrediente4);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id_ingrediente4);
			}
			if (HasField(this._internalNameDictionary[Fields.Peso], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Peso]] == System.DBNull.Value)
				{
					SetNull(Fields.Peso);
				}
				else
				{
					Peso = (long)dr[this._internalNameDictionary[Fields.Peso]];
					UnsetNull(Fields.Peso);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Peso);
			}
			if (HasField(this._internalNameDictionary[Fields.Adecuacion], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Adecuacion]] == System.DBNull.Value)
				{
					SetNull(Fields.Adecuacion);
				}
				else
				{
					// Convert.ToSingle accepts any convertible numeric, so a column read as a
					// double 2.5 becomes 2.5f here, where a direct cast would fail.
					Adecuacion = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Adecuacion]]);
					UnsetNull(Fields.Adecuacion);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Adecuacion);
			}
			if (HasField(this._internalNameDictionary[Fields.Valoracion], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Valoracion]] == System.DBNull.Value)
				{
					SetNull(Fields.Valoracion);
				}
				else
				{
					Valoracion = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Valoracion]]);
					UnsetNull(Fields.Valoracion);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Valoracion);
			}
			if (HasField(this._internalNameDictionary[Fields.Trending_start], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Trending_start]] == System.DBNull.Value)
				{
					SetNull(Fields.Trending_start);
				}
				else
				{
					Trending_start = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Trending_start);
			}
			if (HasField(this._internalNameDictionary[Fields.Trending_grow], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Trending_grow]] == System.DBNull.Value)
				{
					SetNull(Fields.Trending_grow);
				}
				else
				{
					Trending_grow = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}
			if (HasField(this._internalNameDictionary[Fields.Trending_decrease], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Trending_decrease]] == System.DBNull.Value)
				{
					SetNull(Fields.Trending_decrease);
				}
				else
				{
					Trending_decrease = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}
			if (HasField(this._internalNameDictionary[Fields.Trending_date_change], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Trending_date_change]] == System.DBNull.Value)
				{
					SetNull(Fields.Trending_date_change);
				}
				else
				{
					Trending_date_change = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}
			if (HasField(this._internalNameDictionary[Fields.Trending_current], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Trending_current]] == System.DBNull.Value)
				{
					SetNull(Fields.Trending_current);
				}
				else
				{
					Trending_current = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Trending_current]]);
					UnsetNull(Fields.Trending_current);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Trending_current);
			}
			if (HasField(this._internalNameDictionary[Fields.Hype], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Hype]] == System.DBNull.Value)
				{
					SetNull(Fields.Hype);
				}
				else
				{
					Hype = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Hype]]);
					UnsetNull(Fields.Hype);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Hype);
			}
			if (HasField(this._internalNameDictionary[Fields.Launch_date], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Launch_date]] == System.DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				}
				else
				{
					Launch_date = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
			if (HasField(this._internalNameDictionary[Fields.Retire_date], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Retire_date]] == System.DBNull.Value)
				{
					SetNull(Fields.Retire_date);
				}
				else
				{
					Retire_date = Convert.ToSingle(dr[this._internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
			if (HasField(this._internalNameDictionary[Fields.User_created], dr))
			{
				if (dr[this._internalNameDictionary[Fields.User_created]] == System.DBNull.Value)
				{
					SetNull(Fields.User_created);
				}
				else
				{
					User_created = (long)dr[this._internalNameDictionary[Fields.User_created]];
					UnsetNull(Fields.User_created);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.User_created);
			}
			if (HasField(this._internalNameDictionary[Fields.Special_image_id], dr))
			{
				if (dr[this._internalNameDictionary[Fields.Special_image_id]] == System.DBNull.Value)
				{
					SetNull(Fields.Special_image_id);
				}
				else
				{
					Special_image_id = (long)dr[this._internalNameDictionary[Fields.Special_image_id]];
					UnsetNull(Fields.Special_image_id);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Special_image_id);
			}
			// The snapshot is taken after every column is assigned, so it records the values as
			// they arrived from the database.
			if (this._concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Returns true if the field exists in the <see cref="SqliteDataReader"/>
		/// otherwise the field returns false.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Scans the column names one by one using string ==, which is an exact, case-sensitive
			// match; for example, "Peso" would not find a column named "peso".
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			// A DataRow exposes its columns through its table, so the check is a lookup on the
			// table's column collection.
			return row.Table.Columns.Contains(fieldName);
		}

		// For select statements
		protected void Get(long id, List<Fields> fields)
		{
			// build our select statement
			string fieldNames = "[id],";
			// Starts the list with [id] so that a partial load still reads the key the reader
			// needs below.
			if (fields == null || fields.Count <= 0)
			{
				// If no fields were specified then let's grab em' all
				fieldNames = "*";
			}
			else
			{
				// Trim down the list of fields because this object is in a read-only state
				foreach (Fields f in fields)
				{
					// Example: fields = [Name, Peso] builds "[id],[name],[peso]," and the TrimEnd
					// below removes the final comma. If Fields.Id is in the list, [id] appears
					// twice.
					fieldNames += "[" + this._internalNameDictionary[f] + "],";
				}
				fieldNames = fieldNames.TrimEnd(',');
			}
			// id is a long, so concatenation yields only digits and an optional minus sign; for id
			// 7 this reads SELECT [id],[name],[peso] FROM [cocina_receta] WHERE id=7.
			string selectStatement = @"SELECT " + fieldNames + @" FROM [cocina_receta] WHERE id=" + id;
			
			// Open our database connection
			SqliteConnection cn = SingletonConnection.getConnection(this._connectionString);
			
			// Only the command is disposed here; the connection from SingletonConnection is not
			// closed by this method.
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = selectStatement;
				cmd.Connection = cn;
				
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This throw sits inside the try, so the catch below wraps it and callers
						// receive an Exception whose InnerException is the RowNotFoundException.
						if (!reader.HasRows)
						{
							throw new RowNotFoundException( "cocina_receta: Could not find row with id of " + id );
						}
						
						// Reads every returned row; if more than one matched, the values of the
						// last one read remain in the fields.
						while (reader.Read())
						{
							// The key is read without a presence check because both "*" and the
							// partial list include [id].
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// The HasField test comes first and || short-circuits, so GetOrdinal,
							// which throws for a column not in the result, runs only for selected
							// columns; unselected ones end up flagged null.
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia")))
							{
								SetNull(Fields.Id_gastronomia);
							}
							else
							{
								Id_gastronomia = (long)reader["id_gastronomia"];
								UnsetNull(Fields.Id_gastronomia);
							}
							if (!HasField("id_ingrediente1", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente1")))
							{
								SetNull(Fields.Id_ingrediente1);
							}
							else
							{
								Id_ingrediente1 = (long)reader["id_ingrediente1"];
								UnsetNull(Fields.Id_ingrediente1);
							}
							if (!HasField("id_ingrediente2", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente2")))
							{
								SetNull(Fields.Id_ingrediente2);
							}
							else
							{
								Id_ingrediente2 = (long)reader["id_ingrediente2"];
								UnsetNull(Fields.Id_ingrediente2);
							}
							if (!HasField("id_ingrediente3", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente3")))
							{
								SetNull(Fields.Id_ingrediente3);
							}
							else
							{
								Id_ingrediente3 = (long)reader["id_ingrediente3"];
								UnsetNull(Fields.Id_ingrediente3);
							}
							if (!HasField("id_ingrediente4", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente4")))
							{
								SetNull(Fields.Id_ingrediente4);
							}
							else
							{
								Id_ingrediente4 = (long)reader["id_ingrediente4"];
								UnsetNull(Fields.Id_ingrediente4);
							}
							if (!HasField("peso", reader) || reader.IsDBNull(reader.GetOrdinal("peso")))
							{
								SetNull(Fields.Peso);
							}
							else
							{
								Peso = (long)reader["peso"];
								UnsetNull(Fields.Peso);
							}
							if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
							{
								SetNull(Fields.Adecuacion);
							}
							else
							{
								// Unlike Fill, which goes through Convert.ToSingle, this is a
								// direct unbox, so the reader must return a boxed float for this
								// column or an InvalidCastException is raised and wrapped below.
								Adecuacion = (float)reader["adecuacion"];
								UnsetNull(Fields.Adecuacion);
							}
							if (!HasField("valoracion", reader) || reader.IsDBNull(reader.GetOrdinal("valoracion")))
							{
								SetNull(Fields.Valoracion);
							}
							else
							{
								Valoracion = (float)reader["valoracion"];
								UnsetNull(Fields.Valoracion);
							}
							if (!HasField("trending_start", reader) || reader.IsDBNull(reader.GetOrdinal("trending_start")))
							{
								SetNull(Fields.Trending_start);
							}
							else
							{
								Trending_start = (float)reader["trending_start"];
								UnsetNull(Fields.Trending_start);
							}
							if (!HasField("trending_grow", reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow")))
							{
								SetNull(Fields.Trending_grow);
							}
							else
							{
								Trending_grow = (float)reader["trending_grow"];
								UnsetNull(Fields.Trending_grow);
							}
							if (!HasField("trending_decrease", reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease")))
							{
								SetNull(Fields.Trending_decrease);
							}
							else
							{
								Trending_decrease = (float)reader["trending_decrease"];
								UnsetNull(Fields.Trending_decrease);
							}
							if (!HasField("trending_date_change", reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change")))
							{
								SetNull(Fields.Trending_date_change);
							}
							else
							{
								Trending_date_change = (float)reader["trending_date_change"];
								UnsetNull(Fields.Trending_date_change);
							}
							if (!HasField("trending_current", reader) || reader.IsDBNull(reader.GetOrdinal("trending_current")))
							{
								SetNull(Fields.Trending_current);
							}
							else
							{
								Trending_current = (float)reader["trending_current"];
								UnsetNull(Fields.Trending_current);
							}
							if (!HasField("hype", reader) || reader.IsDBNull(reader.GetOrdinal("hype")))
							{
								SetNull(Fields.Hype);
							}
							else
							{
								Hype = (float)reader["hype"];
								UnsetNull(Fields.Hype);
							}
							if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
							{
								SetNull(Fields.Launch_date);
							}
							else
							{
								Launch_date = (float)reader["launch_date"];
								UnsetNull(Fields.Launch_date);
							}
							if (!HasField("retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("retire_date")))
							{
								SetNull(Fields.Retire_date);
							}
							else
							{
								Retire_date = (float)reader["retire_date"];
								UnsetNull(Fields.Retire_date);
							}
							if (!HasField("user_created", reader) || reader.IsDBNull(reader.GetOrdinal("user_created")))
							{
								SetNull(Fields.User_created);
							}
							else
							{
								User_created = (long)reader["user_created"];
								UnsetNull(Fields.User_created);
							}
							if (!HasField("special_image_id", reader) || reader.IsDBNull(reader.GetOrdinal("special_image_id")))
							{
								SetNull(Fields.Special_image_id);
							}
							else
							{
								Special_image_id = (long)reader["special_image_id"];
								UnsetNull(Fields.Special_image_id);
							}
						}
						// The setters above marked the object dirty; clearing the flag here means
						// a freshly loaded object is not written back on Save.
						this._isDirty = false;
						// The snapshot is taken only after all fields are loaded; for a partial
						// load, unselected fields still hold their previous values when
						// serialized.
						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}	// close the reader
				}	
				catch (Exception e)
				{
					// Every failure in the read, including the row-not-found case, is rethrown
					// with the SQL text in the message and the original as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}	// close command
		}
		
		private void Get(long id)
		{
			// A null field list selects "*", so this path loads every column and leaves
			// _isReadOnly as the constructor set it.
			Get(id, null);
		}		
		
		private void UnsetNull(Fields field)
		{
			// Does not touch _isDirty; the property setters that call it set the flag themselves.
			this._nullDictionary[field] = false;
		}
		
		public void SetNull(Fields field)
		{
			// Only the flag changes and the field keeps its old value, but Save consults the flag
			// first, so the column is written as NULL. The object is marked dirty so that Save
			// does not skip the write.
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}
		
		public bool IsNull(Fields field)
		{
			// Reports the flag, not the field value; after SetNull(Fields.Peso), Peso may still
			// read 3 while IsNull(Fields.Peso) is true.
			return this._nullDictionary[field];
		}
		
		private void ResetToDefault()
		{
			// Flags every column except Id as null without clearing the field values, so a later
			// INSERT writes NULL for each column unless a setter assigns it again.
			this._nullDictionary[Fields.Name] = true;
			this._nullDictionary[Fields.Id_gastronomia] = true;
			this._nullDictionary[Fields.Id_ingrediente1] = true;
			this._nullDictionary[Fields.Id_ingrediente2] = true;
			this._nullDictionary[Fields.Id_ingrediente3] = true;
			this._nullDictionary[Fields.Id_ingrediente4] = true;
			this._nullDictionary[Fields.Peso] = true;
			this._nullDictionary[Fields.Adecuacion] = true;
			this._nullDictionary[Fields.Valoracion] = true;
			this._nullDictionary[Fields.Trending_start] = true;
			this._nullDictionary[Fields.Trending_grow] = true;
			this._nullDictionary[Fields.Trending_decrease] = true;
			this._nullDictionary[Fields.Trending_date_change] = true;
			this._nullDictionary[Fields.Trending_current] = true;
			this._nullDictionary[Fields.Hype] = true;
			this._nullDictionary[Fields.Launch_date] = true;
			this._nullDictionary[Fields.Retire_date] = true;
			this._nullDictionary[Fields.User_created] = true;
			this._nullDictionary[Fields.Special_image_id] = true;
			// Keeps the key of the deleted row as the old key; an INSERT later replaces it with
			// the new rowid.
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Deletes by the current _id, not _oldPrimaryKeyValue. The long concatenates into digits
		/// only, for example DELETE FROM [cocina_receta] WHERE [id]=7.
		/// </summary>
		public void Delete()
		{
			// build the delete command
			string sql = "DELETE FROM [cocina_receta] WHERE [id]=" + this._id;
			
			// open our database connection
			SqliteConnection cn = SingletonConnection.getConnection(this._connectionString);
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					// A statement that matches no row raises no error here, so deleting an id with
					// no row still resets the object below.
					cmd.ExecuteNonQuery();					
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// Runs only after the DELETE succeeds, because a failure leaves through the throw
			// above with the object unchanged.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false the object now stands for a new row, but since _isDirty is
			// false, Save does nothing until a setter or SetNull marks it dirty, after which it
			// INSERTs with a new id.
			_isUpdate = false;
		}
		
		public void Save()
		{
			// Plain Save refuses to write a read-only object; Save(true) skips that check.
			Save(false);
		}
		
		public void Save(bool forceSave)
		{		
			// An object that has not changed since it was loaded or saved causes no database work.
			if (!_isDirty) return;
			// forceSave lets a partially loaded object be saved anyway, in which case the unloaded
			// columns, flagged as null, are written as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_receta is in a read-only state because only partial fields have been loaded!");
			}
			if (!this._isUpdate)
			{
				// The trailing SELECT last_insert_rowid() runs in the same command, so
				// ExecuteScalar below returns the key SQLite assigned to this INSERT. [id] is not
				// in the column list, which leaves the key to SQLite.
				string sql = "INSERT INTO [cocina_receta] " +
									"([adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[special_image_id],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[user_created],[valoracion]) " +
									" " +
									"VALUES " +
									"(@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19); SELECT last_insert_rowid();";
				
				SqliteConnection cn = SingletonConnection.getConnection(this._connectionString);
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						// Each parameter is DBNull when the field is flagged null and the field
						// value otherwise. The order and @valN names must match the column list,
						// so Adecuacion is @val1 and Valoracion is @val19.
						cmd.Parameters.Add( IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = this._adecuacion} );
						cmd.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = this._hype} );
						cmd.Parameters.Add( IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = this._id_gastronomia} );
						cmd.Parameters.Add( IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = this._id_ingrediente1} );
						cmd.Parameters.Add( IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = this._id_ingrediente2} );
						cmd.Parameters.Add( IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = this._id_ingrediente3} );
						cmd.Parameters.Add( IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = this._id_ingrediente4} );
						cmd.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Single){Value = this._launch_date} );
						// Name is bound as DbType.String; when its flag is set the parameter is
						// DBNull, so a null string value is not passed.
						cmd.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){Value = this._name} );
						cmd.Parameters.Add( IsNull(Fields.Peso) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = this._peso} );
						cmd.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single){Value = this._retire_date} );
						cmd.Parameters.Add( IsNull(Fields.Special_image_id) ? new SqliteParameter("@val12", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value = this._special_image_id} );
						cmd.Parameters.Add( IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value = this._trending_current} );
						cmd.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Single){Value = this._trending_date_change} );
						cmd.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Single){Value = this._trending_decrease} );
						cmd.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Single){Value = this._trending_grow} );
						cmd.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Single){Value = this._trending_start} );
						cmd.Parameters.Add( IsNull(Fields.User_created) ? new SqliteParameter("@val18", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Int64){Value = this._user_created} );
						cmd.Parameters.Add( IsNull(Fields.Valoracion) ? new SqliteParameter("@val19", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Single){Value = this._valoracion} );
						
						// ExecuteScalar returns the first column of the first row of the last
						// result, here the rowid from the trailing SELECT.
						object result = cmd.ExecuteScalar();
						
						// The rowid comes back as a boxed Int64, so the unbox to long matches. The
						// key goes straight into _id, bypassing the Id setter so that _isDirty is
						// not set again.
						this._id = (long)result;
						// A newly inserted row is now updated through this key, since _isUpdate
						// becomes true below.
						_oldPrimaryKeyValue = this._id;
						this._isUpdate = true;
						this._isDirty = false;
						// Taking the snapshot after the insert lets the next UPDATE check whether
						// the stored row changed since this save.
						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception e)
					{
						// A "disk full" message is handed to
						// SqliteDatabase.HandleDiskFullException and not rethrown, so Save returns
						// normally with _isUpdate and _isDirty unchanged and a later Save tries
						// the INSERT again.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) e);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}			
				} 
			
			} 
			
			else
			{
				// Every column is written on each update, not just the changed ones; @val20 in the
				// WHERE clause is the old key.
				string sql = @"UPDATE [cocina_receta] SET " +
									"[adecuacion]=@val1, [hype]=@val2, [id_gastronomia]=@val3, [id_ingrediente1]=@val4, [id_ingrediente2]=@val5, [id_ingrediente3]=@val6, [id_ingrediente4]=@val7, [launch_date]=@val8, [name]=@val9, [peso]=@val10, [retire_date]=@val11, [special_image_id]=@val12, [trending_current]=@val13, [trending_date_change]=@val14, [trending_decrease]=@val15, [trending_grow]=@val16, [trending_start]=@val17, [user_created]=@val18, [valoracion]=@val19 WHERE id=@val20";
				
				// open a database connection
				SqliteConnection cn = SingletonConnection.getConnection(this._connectionString);
				// Created without a using block because the try below needs a finally that
				// disposes it after both the concurrency check and the write.
				SqliteCommand cmd = new SqliteCommand();
				
				try
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
						
					cmd.Parameters.Add( IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single){Value = this._adecuacion} );
					cmd.Parameters.Add( IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = this._hype} );
					cmd.Parameters.Add( IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = this._id_gastronomia} );
					cmd.Parameters.Add( IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = this._id_ingrediente1} );
					cmd.Parameters.Add( IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = this._id_ingrediente2} );
					cmd.Parameters.Add( IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = this._id_ingrediente3} );
					cmd.Parameters.Add( IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = this._id_ingrediente4} );
					cmd.Parameters.Add( IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Single){Value = this._launch_date} );
					cmd.Parameters.Add( IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){Value = this._name} );
					cmd.Parameters.Add( IsNull(Fields.Peso) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = this._peso} );
					cmd.Parameters.Add( IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single){Value = this._retire_date} );
					cmd.Parameters.Add( IsNull(Fields.Special_image_id) ? new SqliteParameter("@val12", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value = this._special_image_id} );
					cmd.Parameters.Add( IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Single){Value = this._trending_current} );
					cmd.Parameters.Add( IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Single){Value = this._trending_date_change} );
					cmd.Parameters.Add( IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Single){Value = this._trending_decrease} );
					cmd.Parameters.Add( IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Single){Value = this._trending_grow} );
					cmd.Parameters.Add( IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Single){Value = this._trending_start} );
					cmd.Parameters.Add( IsNull(Fields.User_created) ? new SqliteParameter("@val18", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Int64){Value = this._user_created} );
					cmd.Parameters.Add( IsNull(Fields.Valoracion) ? new SqliteParameter("@val19", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Single){Value = this._valoracion} );

					// Binds the key as last loaded or saved, so the UPDATE reaches the original
					// row even if Id changed in between.
					cmd.Parameters.AddWithValue("@val20", _oldPrimaryKeyValue);

					if (this._concurrency != ConcurrencyOptions.Ignore)
					{
						// The check runs before the write. OutOfSyncException is thrown outside
						// the inner try, so it reaches the caller unwrapped and nothing is
						// written.
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("cocina_receta: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						// The result of ExecuteNonQuery is not checked, so an UPDATE that matches
						// no row raises no error and the flags below still change.
						cmd.ExecuteNonQuery();
						// The current key becomes the old key, so a key changed through the
						// protected Id setter is used for later updates.
						_oldPrimaryKeyValue = this._id;
						this._isUpdate = true;
						this._isDirty = false;
						// Refreshing the snapshot after a successful write makes the saved values
						// the new baseline for the next comparison.
						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch (Exception e)
					{
						// Same disk-full handling as the insert path: the handler runs, nothing is
						// rethrown and the object stays dirty.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) e);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}			
				} 
				finally
				{

					// Disposes the command whether the write succeeded, failed or was stopped by
					// the concurrency check.
					cmd.Dispose();

				}
				
			}
			
		}

		
		/// <summary>
		/// Gets a DataTable holding every row of the cocina_receta table.
		/// </summary>
		internal static DataTable GetAll()
		{
			// Returns the table from GetBySqlStatement with no parameters, so no placeholder
			// replacement happens.
			return GetBySqlStatement("SELECT * FROM [cocina_receta]");
		}
		
		/// <summary>
		/// Gets a DataTable of cocina_recetas from the database based on a SQL
		/// statement whose {n} placeholders are filled from the given parameters.
		/// </summary>
		/// <param name="sql">A SQL statement.</param>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i counts all parameters for the {i} placeholders, while count numbers only the
			// string parameters for the @valN names, so the two diverge once a non-string
			// parameter appears.
			int i = 0;
			int count = 1;
			Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form '{i}' is replaced first so its quotes disappear with it.
					// Example: WHERE name='{0}' AND peso={1} with ("Sopa", 3) becomes WHERE
					// name=@val1 AND peso=3, with @val1 bound to "Sopa".
					sql = sql.Replace("'{" + i + "}'", "@val" + count);
					sql = sql.Replace("{" + i + "}", "@val" + count);
					paramDictionary.Add("@val" + count, (string)param);
					count++;
				}
				else
				{ 
					// Parameters that are not strings are written into the SQL text, formatted
					// with the invariant culture so a float such as 2.5 prints with a dot on any
					// system locale.
					sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture) );
				}
				i++;
			}
			
			// Open our database connection
			SqliteConnection cn = SingletonConnection.getConnection(Universal.GetConnectionString());
			
			// The connection from SingletonConnection is not disposed here; only the command,
			// adapter and DataSet are.
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (KeyValuePair<string, string> kvp in paramDictionary)
				{
					// Only string parameters are bound here; all the others were already written
					// into the SQL text above.
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);	
				}
				
				// The data adapter is where we'll fill a table from the returned
				// data
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						 using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							// The adapter runs the SELECT and adds one table to the DataSet per
							// result set.
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								// Only the first result set is returned; any further ones in the
								// DataSet are left out.
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception e)
				{
					// Like Get, failures are rethrown with the final SQL text, after placeholder
					// replacement, in the message.
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// Reached when the statement produced no result table, for example a statement that
			// returns no rows at all; callers get null.
			return null;
			
		}
		
		/// <summary>
		/// Concatenates the byte form of all 20 fields in a fixed order into one array that serves
		/// as the concurrency snapshot. Equal arrays mean every field value is equal.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta cls)
		{
			// Reads through the properties, so each long or float is boxed and ObjectToByteArray
			// picks its branch by the boxed type.
			byte[] ids = ObjectToByteArray(cls.Id); 
			// A null Name gives an empty array, while a non-null one gives its length prefix plus
			// UTF-8 bytes.
			byte[] names = ObjectToByteArray(cls.Name);  
			byte[] id_gastronomias = ObjectToByteArray(cls.Id_gastronomia);  
			byte[] id_ingrediente1s = ObjectToByteArray(cls.Id_ingrediente1);  
			byte[] id_ingrediente2s = ObjectToByteArray(cls.Id_ingrediente2);  
			byte[] id_ingrediente3s = ObjectToByteArray(cls.Id_ingrediente3);  
			byte[] id_ingrediente4s = ObjectToByteArray(cls.Id_ingrediente4);  
			byte[] pesos = ObjectToByteArray(cls.Peso);  
			byte[] adecuacions = ObjectToByteArray(cls.Adecuacion);  
			byte[] valoracions = ObjectToByteArray(cls.Valoracion);  
			byte[] trending_starts = ObjectToByteArray(cls.Trending_start);  
			byte[] trending_grows = ObjectToByteArray(cls.Trending_grow);  
			byte[] trending_decreases = ObjectToByteArray(cls.Trending_decrease);  
			byte[] trending_date_changes = ObjectToByteArray(cls.Trending_date_change);  
			byte[] trending_currents = ObjectToByteArray(cls.Trending_current);  
			byte[] hypes = ObjectToByteArray(cls.Hype);  
			byte[] launch_dates = ObjectToByteArray(cls.Launch_date);  
			byte[] retire_dates = ObjectToByteArray(cls.Retire_date);  
			byte[] user_createds = ObjectToByteArray(cls.User_created);  
			byte[] special_image_ids = ObjectToByteArray(cls.Special_image_id);  

			// Nine longs give 72 bytes and ten floats give 40, so the total is 112 plus the bytes
			// of the name. For Name "Sopa" that is 112 + 5 = 117 bytes.
			byte[] checkSum = new byte[ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length + hypes.Length + launch_dates.Length + retire_dates.Length + user_createds.Length + special_image_ids.Length];
			System.Array.Copy(ids, 0, checkSum, 0, ids.Length);
			// Each copy starts at the sum of all earlier lengths. With a 5-byte name,
			// id_gastronomia starts at 13, and peso, the seventh field, starts at 8 + 5 + 5×8 =
			// 53.
			System.Array.Copy(names, 0, checkSum, 0 + ids.Length, names.Length);
			System.Array.Copy(id_gastronomias, 0, checkSum, 0 + ids.Length + names.Length, id_gastronomias.Length);
			System.Array.Copy(id_ingrediente1s, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length, id_ingrediente1s.Length);
			System.Array.Copy(id_ingrediente2s, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length, id_ingrediente2s.Length);
			System.Array.Copy(id_ingrediente3s, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length, id_ingrediente3s.Length);
			System.Array.Copy(id_ingrediente4s, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length, id_ingrediente4s.Length);
			System.Array.Copy(pesos, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length, pesos.Length);
			System.Array.Copy(adecuacions, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length, adecuacions.Length);
			System.Array.Copy(valoracions, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length, valoracions.Length);
			System.Array.Copy(trending_starts, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length, trending_starts.Length);
			System.Array.Copy(trending_grows, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length, trending_grows.Length);
			System.Array.Copy(trending_decreases, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length, trending_decreases.Length);
			System.Array.Copy(trending_date_changes, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length, trending_date_changes.Length);
			System.Array.Copy(trending_currents, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length, trending_currents.Length);
			System.Array.Copy(hypes, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length, hypes.Length);
			System.Array.Copy(launch_dates, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length + hypes.Length, launch_dates.Length);
			System.Array.Copy(retire_dates, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length + hypes.Length + launch_dates.Length, retire_dates.Length);
			System.Array.Copy(user_createds, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length + hypes.Length + launch_dates.Length + retire_dates.Length, user_createds.Length);
			// The last field ends exactly at checkSum.Length, because the offsets and the total
			// length sum the same twenty lengths.
			System.Array.Copy(special_image_ids, 0, checkSum, 0 + ids.Length + names.Length + id_gastronomias.Length + id_ingrediente1s.Length + id_ingrediente2s.Length + id_ingrediente3s.Length + id_ingrediente4s.Length + pesos.Length + adecuacions.Length + valoracions.Length + trending_starts.Length + trending_grows.Length + trending_decreases.Length + trending_date_changes.Length + trending_currents.Length + hypes.Length + launch_dates.Length + retire_dates.Length + user_createds.Length, special_image_ids.Length);

			

			return checkSum;
		}
		
		/// <summary>
		/// Builds a DAO.Cocina_receta for the current Id, serializes it the same way as the
		/// snapshot, and compares the two arrays byte by byte. Any difference in any field, such as
		/// peso changing from 3 to 4, makes it return false.
		/// </summary>
		protected bool IsDataEqual()
		{
			// get an object referencing what's already in the database
			Cocina_receta temp = new DAO.Cocina_receta(this.Id);
			// The snapshot was taken at the last load or save; it exists only if concurrency was
			// not Ignore at that moment.
			byte[] tempConcurrencyArray = this._concurrencyArray;
			// A name of a different length shifts every later field, so the arrays first differ in
			// length, which the length test below catches before the byte loop.
			byte[] tempSerializedArray = GetSerializedObject(temp);
			// if there are different number of bytes then they're not the same
			if (tempConcurrencyArray.Length != tempSerializedArray.Length)
			{
				return false;
			}
			// loop through the byte arrays and look for differences
			for (int i = 0; i < tempConcurrencyArray.Length; i++)
			{
				if (tempConcurrencyArray[i] != tempSerializedArray[i])
				{
					// Returns at the first differing byte; for example, a peso change with Name
					// "Sopa" differs within bytes 53 to 60.
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Turns one field value into bytes. BinaryWriter writes a long as 8 bytes and a float as 4
		/// bytes, and any other value as its string form with a length prefix and UTF-8 text.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				// Null yields zero bytes, so a null Name contributes nothing to the snapshot and
				// the following fields move 1 or more bytes earlier than for any non-null name.
				return new byte[0];
			}
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, System.Text.Encoding.UTF8))
				{
					// The argument arrives boxed, so `is long` and `is float` test the runtime
					// type of the property value; a string goes to the ToString branch, which
					// returns the string itself.
					if (obj is long) bw.Write((long)obj);
					else if (obj is float) bw.Write((float)obj);
					else bw.Write(obj.ToString());
					// Flushing before ToArray makes sure every written byte has reached the
					// MemoryStream.
					bw.Flush();
					return ms.ToArray();
				}
			}	
		}
	}
}
