/*
 * Maps rows of the SQLite table cocina_receta_default to an object with one field per column and a
 * null flag per column, and writes them back. Constructors either start a blank record for
 * inserting, load one row by key through Get (optionally only some columns), or copy a DataRow
 * through Fill. Property setters mark the object dirty, and Save then issues an INSERT or an
 * UPDATE depending on _isUpdate, sending DBNull for every flagged column. Unless concurrency is
 * Ignore, a byte snapshot taken after each load or save is compared with a fresh read of the row
 * before any UPDATE.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System;
using DAO;
using Fields = DAO.Cocina_receta_default.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_default.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base for one cocina_receta_default row, marked serializable. The nested Fields and
	/// ConcurrencyOptions enums aliased above come from the DAO class of the same name. IsDataEqual
	/// instantiates that class to reread a row, so it is the concrete type built on this base.
	/// </summary>
	[Serializable()]
    public abstract class Cocina_receta_default 
	{ 
		
		/// <summary>
		/// Bare table name. Within this class it only appears in exception messages; SQL text
		/// always uses the bracketed form below.
		/// </summary>
		protected const string LayerGenTableName = "cocina_receta_default";
		/// <summary>
		/// Bracket-delimited table name used in every SQL statement this class builds: Get, Delete,
		/// INSERT, UPDATE and GetAll.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[cocina_receta_default]";
		private const string LayerGenFieldNames = "[adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[valoracion]";
		/// <summary>
		/// Seventeen placeholders, one per non-key column. The key is left out because SQLite
		/// assigns it on insert, and Save reads it back with last_insert_rowid.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
		/// <summary>
		/// Key column name. It is mapped to Fields.Id, read directly from the reader in Get, and
		/// used in the UPDATE's WHERE clause.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		private long _id;
		private string _name;
		private long _id_gastronomia;
		private long _id_ingrediente1;
		private long _id_ingrediente2;
		private long _id_ingrediente3;
		private long _id_ingrediente4;
		private long _peso;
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
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a load, a Delete or a
		/// successful save. While it is false, Save returns without touching the database.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is already set when
		/// each constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		/// <summary>
		/// Decides what Save does: false means the next Save inserts, true means it updates.
		/// Loading constructors set it to true, Delete sets it back to false, and a successful
		/// insert sets it to true.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, either because a non-empty field list was given
		/// or because a DataRow lacked a column. Save refuses to write unless forced. The UPDATE
		/// writes all seventeen columns, and every column that was not loaded is flagged null, so
		/// those columns would be written as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Concatenated value bytes from GetSerializedObject. They are captured after a load, Fill
		/// or save, and only when _concurrency is not Ignore. IsDataEqual compares the database row
		/// against them.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction; every constructor without a ConcurrencyOptions argument uses
		/// Ignore, which turns off both snapshots and the pre-UPDATE comparison.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// One entry per Fields member, all added in every constructor, so the indexer reads in
		/// IsNull never miss. True means the column counts as NULL: Save sends DBNull for it
		/// whatever the backing field holds.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill uses it to find DataRow columns, and Get
		/// uses it to build the SELECT column list from a caller's field selection.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Blank record for inserting, with concurrency Ignore. _isUpdate is false, so the first
		/// Save inserts. Every column starts flagged null, so any property never assigned is
		/// inserted as NULL rather than as its C# default.
		/// </summary>
		protected Cocina_receta_default()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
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
			// _id is still 0 here, so the old key stays 0 until an insert assigns the real one.
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Loads row id with every column. _isUpdate is set to true before the read so a later Save
		/// updates that row. If no row matches, Get throws a wrapped exception and the object is
		/// never returned.
		/// </summary>
		protected Cocina_receta_default(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; //we are getting, so default to true
			_isDirty = false;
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
			// Get has to run after both dictionaries are built because it writes null flags into
			// _nullDictionary. The old key is taken only afterwards, so it holds the loaded id
			// rather than 0.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Loads row id with only the listed columns plus the key. A non-empty list leaves the
		/// object read-only for Save; a null or empty list loads everything and keeps it writable.
		/// </summary>
		protected Cocina_receta_default(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true; //we are getting, so default to true
			_isDirty = false;
			// For example, fields {Name} gives true, while null or an empty list gives false. The
			// same test in Get picks "*" for the false cases.
			_isReadOnly = (fields != null && fields.Count > 0);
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
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Builds the object from an already fetched DataRow, such as a row of the table GetAll
		/// returns, without another query. _isDirty is not set beforehand because the setters
		/// called by Fill mark it anyway.
		/// </summary>
		protected Cocina_receta_default(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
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
			// Fill may switch _isReadOnly to true if the row's table lacks any of the eighteen
			// columns.
			Fill(dr);
			// Cleared after Fill because every value Fill copies goes through a setter that marks
			// the object dirty. Without this, a freshly built object would count as changed.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;		
		}
		/// <summary>
		/// Blank record like the parameterless constructor, but with the chosen concurrency. No
		/// snapshot exists until the first successful insert, and the INSERT path never runs the
		/// comparison.
		/// </summary>
		protected Cocina_receta_default(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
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
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Same as the id-only loader but with the chosen concurrency. Get takes the snapshot at
		/// the end of the read when the option is not Ignore.
		/// </summary>
		protected Cocina_receta_default(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; //we are getting, so default to true
			_isDirty = false;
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
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Partial or full load by id with the chosen concurrency. The read-only rule for a
		/// non-empty field list is the same as without the option.
		/// </summary>
		protected Cocina_receta_default(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true; //we are getting, so default to true
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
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
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// DataRow copy with the chosen concurrency. Fill takes the snapshot itself when the option
		/// is not Ignore, before _isDirty is cleared here.
		/// </summary>
		protected Cocina_receta_default(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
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
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;		
		}
		
		
		/// <summary>
		/// The setter is protected. It marks the object dirty but leaves the null flag alone. The
		/// UPDATE never writes the id column; it only finds the row through _oldPrimaryKeyValue.
		/// </summary>
		public virtual long Id
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}
		
		
		/// <summary>
		/// Name is the only reference-typed column. Assigning null flags it null, so Save sends
		/// DBNull; any other value clears the flag.
		/// </summary>
		public virtual string Name
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _name;	}
			set
			{ 
				_name = value; 
				_isDirty = true; 
				if(value == null)
				{
					SetNull(Fields.Name);
				}
				else
				{
					UnsetNull(Fields.Name);
				}
				
			}
		}
		
		
		/// <summary>
		/// Like every value-typed setter here, this one always clears the null flag. To store NULL
		/// again, call SetNull after any assignment.
		/// </summary>
		public virtual long Id_gastronomia
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id_gastronomia;	}
			set
			{ 
				_id_gastronomia = value; 
				_isDirty = true; 
				UnsetNull(Fields.Id_gastronomia);
				
			}
		}
		
		
		public virtual long Id_ingrediente1
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id_ingrediente1;	}
			set
			{ 
				_id_ingrediente1 = value; 
				_isDirty = true; 
				UnsetNull(Fields.Id_ingrediente1);
				
			}
		}
		
		
		public virtual long Id_ingrediente2
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id_ingrediente2;	}
			set
			{ 
				_id_ingrediente2 = value; 
				_isDirty = true; 
				UnsetNull(Fields.Id_ingrediente2);
				
			}
		}
		
		
		public virtual long Id_ingrediente3
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id_ingrediente3;	}
			set
			{ 
				_id_ingrediente3 = value; 
				_isDirty = true; 
				UnsetNull(Fields.Id_ingrediente3);
				
			}
		}
		
		
		public virtual long Id_ingrediente4
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _id_ingrediente4;	}
			set
			{ 
				_id_ingrediente4 = value; 
				_isDirty = true; 
				UnsetNull(Fields.Id_ingrediente4);
				
			}
		}
		
		
		/// <summary>
		/// Peso and the id columns are read in Fill and Get by unboxing straight to long, so the
		/// stored value must come back from the provider as a boxed long.
		/// </summary>
		public virtual long Peso
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _peso;	}
			set
			{ 
				_peso = value; 
				_isDirty = true; 
				UnsetNull(Fields.Peso);
				
			}
		}
		
		
		/// <summary>
		/// The float columns are read through Convert.ToSingle in Fill and Get, which narrows
		/// whatever numeric type the provider yields. A stored 2.5 becomes 2.5f, and an integer 3
		/// becomes 3f.
		/// </summary>
		public virtual float Adecuacion
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _adecuacion;	}
			set
			{ 
				_adecuacion = value; 
				_isDirty = true; 
				UnsetNull(Fields.Adecuacion);
				
			}
		}
		
		
		public virtual float Valoracion
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _valoracion;	}
			set
			{ 
				_valoracion = value; 
				_isDirty = true; 
				UnsetNull(Fields.Valoracion);
				
			}
		}
		
		
		public virtual float Trending_start
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _trending_start;	}
			set
			{ 
				_trending_start = value; 
				_isDirty = true; 
				UnsetNull(Fields.Trending_start);
				
			}
		}
		
		
		public virtual float Trending_grow
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _trending_grow;	}
			set
			{ 
				_trending_grow = value; 
				_isDirty = true; 
				UnsetNull(Fields.Trending_grow);
				
			}
		}
		
		
		public virtual float Trending_decrease
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _trending_decrease;	}
			set
			{ 
				_trending_decrease = value; 
				_isDirty = true; 
				UnsetNull(Fields.Trending_decrease);
				
			}
		}
		
		
		public virtual float Trending_date_change
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _trending_date_change;	}
			set
			{ 
				_trending_date_change = value; 
				_isDirty = true; 
				UnsetNull(Fields.Trending_date_change);
				
			}
		}
		
		
		public virtual float Trending_current
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _trending_current;	}
			set
			{ 
				_trending_current = value; 
				_isDirty = true; 
				UnsetNull(Fields.Trending_current);
				
			}
		}
		
		
		public virtual float Hype
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _hype;	}
			set
			{ 
				_hype = value; 
				_isDirty = true; 
				UnsetNull(Fields.Hype);
				
			}
		}
		
		
		public virtual float Launch_date
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _launch_date;	}
			set
			{ 
				_launch_date = value; 
				_isDirty = true; 
				UnsetNull(Fields.Launch_date);
				
			}
		}
		
		
		public virtual float Retire_date
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return _retire_date;	}
			set
			{ 
				_retire_date = value; 
				_isDirty = true; 
				UnsetNull(Fields.Retire_date);
				
			}
		}
		
		/// <summary>
		/// For each of the eighteen columns, in property order: if the row's table has the column,
		/// DBNull flags it null, and any other value is assigned through the property and the flag
		/// cleared. If the column is absent, it is flagged null and the object becomes read-only.
		/// For example, a row from "SELECT id, name" sets Id and Name, flags the other sixteen
		/// null, and leaves _isReadOnly true.
		/// </summary>
		protected void Fill(DataRow dr)
		{ 			
			
			// Id 
			if(this.HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{			
					// Goes through the protected Id setter, which marks the object dirty; the
					// DataRow constructors clear that after Fill returns.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column, key included, forces read-only because Save would otherwise
				// overwrite that column with NULL.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
		
			// Name 
			if(this.HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{			
					// The cast throws if the stored value is not text, and nothing in Fill catches
					// it, so the constructor fails.
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
		
			// Id_gastronomia 
			if(this.HasField(_internalNameDictionary[Fields.Id_gastronomia], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_gastronomia]] == DBNull.Value)
				{
					SetNull(Fields.Id_gastronomia);
				}
				else
				{			
					Id_gastronomia = (long)dr[_internalNameDictionary[Fields.Id_gastronomia]];
					UnsetNull(Fields.Id_gastronomia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_gastronomia);
			}
		
			// Id_ingrediente1 
			if(this.HasField(_internalNameDictionary[Fields.Id_ingrediente1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_ingrediente1]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente1);
				}
				else
				{			
					Id_ingrediente1 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente1]];
					UnsetNull(Fields.Id_ingrediente1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente1);
			}
		
			// Id_ingrediente2 
			if(this.HasField(_internalNameDictionary[Fields.Id_ingrediente2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_ingrediente2]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente2);
				}
				else
				{			
					Id_ingrediente2 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente2]];
					UnsetNull(Fields.Id_ingrediente2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente2);
			}
		
			// Id_ingrediente3 
			if(this.HasField(_internalNameDictionary[Fields.Id_ingrediente3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_ingrediente3]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente3);
				}
				else
				{			
					Id_ingrediente3 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente3]];
					UnsetNull(Fields.Id_ingrediente3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente3);
			}
		
			// Id_ingrediente4 
			if(this.HasField(_internalNameDictionary[Fields.Id_ingrediente4], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_ingrediente4]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente4);
				}
				else
				{			
					Id_ingrediente4 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente4]];
					UnsetNull(Fields.Id_ingrediente4);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente4);
			}
		
			// Peso 
			if(this.HasField(_internalNameDictionary[Fields.Peso], dr))
			{
				if (dr[_internalNameDictionary[Fields.Peso]] == DBNull.Value)
				{
					SetNull(Fields.Peso);
				}
				else
				{			
					Peso = (long)dr[_internalNameDictionary[Fields.Peso]];
					UnsetNull(Fields.Peso);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Peso);
			}
		
			// Adecuacion 
			if(this.HasField(_internalNameDictionary[Fields.Adecuacion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Adecuacion]] == DBNull.Value)
				{
					SetNull(Fields.Adecuacion);
				}
				else
				{			
					// Same pattern as the id columns, but any numeric value is accepted through
					// Convert.ToSingle instead of an exact unboxing cast.
					Adecuacion = Convert.ToSingle(dr[_internalNameDictionary[Fields.Adecuacion]]);
					UnsetNull(Fields.Adecuacion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Adecuacion);
			}
		
			// Valoracion 
			if(this.HasField(_internalNameDictionary[Fields.Valoracion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Valoracion]] == DBNull.Value)
				{
					SetNull(Fields.Valoracion);
				}
				else
				{			
					Valoracion = Convert.ToSingle(dr[_internalNameDictionary[Fields.Valoracion]]);
					UnsetNull(Fields.Valoracion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Valoracion);
			}
		
			// Trending_start 
			if(this.HasField(_internalNameDictionary[Fields.Trending_start], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_start]] == DBNull.Value)
				{
					SetNull(Fields.Trending_start);
				}
				else
				{			
					Trending_start = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_start);
			}
		
			// Trending_grow 
			if(this.HasField(_internalNameDictionary[Fields.Trending_grow], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_grow]] == DBNull.Value)
				{
					SetNull(Fields.Trending_grow);
				}
				else
				{			
					Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}
		
			// Trending_decrease 
			if(this.HasField(_internalNameDictionary[Fields.Trending_decrease], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_decrease]] == DBNull.Value)
				{
					SetNull(Fields.Trending_decrease);
				}
				else
				{			
					Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}
		
			// Trending_date_change 
			if(this.HasField(_internalNameDictionary[Fields.Trending_date_change], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_date_change]] == DBNull.Value)
				{
					SetNull(Fields.Trending_date_change);
				}
				else
				{			
					Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}
		
			// Trending_current 
			if(this.HasField(_internalNameDictionary[Fields.Trending_current], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_current]] == DBNull.Value)
				{
					SetNull(Fields.Trending_current);
				}
				else
				{			
					Trending_current = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_current]]);
					UnsetNull(Fields.Trending_current);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_current);
			}
		
			// Hype 
			if(this.HasField(_internalNameDictionary[Fields.Hype], dr))
			{
				if (dr[_internalNameDictionary[Fields.Hype]] == DBNull.Value)
				{
					SetNull(Fields.Hype);
				}
				else
				{			
					Hype = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hype]]);
					UnsetNull(Fields.Hype);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hype);
			}
		
			// Launch_date 
			if(this.HasField(_internalNameDictionary[Fields.Launch_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				}
				else
				{			
					Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
		
			// Retire_date 
			if(this.HasField(_internalNameDictionary[Fields.Retire_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Retire_date]] == DBNull.Value)
				{
					SetNull(Fields.Retire_date);
				}
				else
				{			
					Retire_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
		
			// The snapshot is taken only after all eighteen properties are set, so it reflects the
			// loaded state; this comes before the constructor clears _isDirty.
			if(this._concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = this.GetSerializedObject(this);
			}
		
		}
		
		
		/// <summary>
		/// Linear scan of the reader's column names using exact, case-sensitive string equality.
		/// Get calls it once per column per row, so up to seventeen scans for each row read.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i = 0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// DataRow version of the column test, answered by the owning table's column collection
		/// rather than by scanning.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{			
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds a SELECT for one id, runs it on the shared connection, and copies each returned
		/// column through its property. Columns that were not selected or came back NULL are
		/// flagged null. It finishes with the object clean and, when required, a fresh concurrency
		/// snapshot.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The key column is always selected first so Id can be read even when the caller's
			// list leaves it out. If the list includes Fields.Id, the key appears twice in the
			// SELECT.
			string fieldString = "[" + LayerGenPrimaryKey + "],";
			
		    // A null or empty list selects every column. For fields {Name, Peso}, the else branch
		    // builds "[id],[name],[peso],", and TrimEnd then gives "[id],[name],[peso]".
		    if(fields == null || fields.Count == 0)
			{
				fieldString = "*";
			}
			else
			{
				foreach(Fields field in fields)
				{
					fieldString += "[" + _internalNameDictionary[field] + "],";
				}
				fieldString = fieldString.TrimEnd(new char[]{','});
			}
			
			// The id is concatenated in decimal, so an id of 42 with no field list yields "SELECT
			// * FROM [cocina_receta_default] WHERE id=42".
			string sql = "SELECT " + fieldString + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id + "";

			SqliteConnection conn;
			// The connection comes from SingletonConnection and is not disposed here; only the
			// command and reader are released by their using blocks.
			conn = SingletonConnection.getConnection(this._connectionString);;
			using (SqliteCommand cmd = new SqliteCommand())
			{					
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
					
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// A query with no rows throws RowNotFoundException. Because this is inside
						// the try, the catch below wraps it in a plain Exception carrying the SQL,
						// and callers find the original as InnerException.
						if (!reader.HasRows)
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id + "");
							
						// For each column, HasField first checks whether it was selected at all,
						// which is what lets a partial SELECT work. Unselected and NULL columns
						// are both flagged null, while the rest are assigned through their
						// setters.
						while(reader.Read())
						{
							
							// Id 
							this.Id = (long)reader[LayerGenPrimaryKey];
							// The key is read without a null or presence check because the SELECT
							// always contains [id] or *.
							UnsetNull(Fields.Id);

							// Name 
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								this.Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
					
							// Id_gastronomia 
							if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia")))
							{
								SetNull(Fields.Id_gastronomia);
							}
							else
							{
								this.Id_gastronomia = (long)reader["id_gastronomia"];
								UnsetNull(Fields.Id_gastronomia);
							}
					
							// Id_ingrediente1 
							if (!HasField("id_ingrediente1", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente1")))
							{
								SetNull(Fields.Id_ingrediente1);
							}
							else
							{
								this.Id_ingrediente1 = (long)reader["id_ingrediente1"];
								UnsetNull(Fields.Id_ingrediente1);
							}
					
							// Id_ingrediente2 
							if (!HasField("id_ingrediente2", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente2")))
							{
								SetNull(Fields.Id_ingrediente2);
							}
							else
							{
								this.Id_ingrediente2 = (long)reader["id_ingrediente2"];
								UnsetNull(Fields.Id_ingrediente2);
							}
					
							// Id_ingrediente3 
							if (!HasField("id_ingrediente3", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente3")))
							{
								SetNull(Fields.Id_ingrediente3);
							}
							else
							{
								this.Id_ingrediente3 = (long)reader["id_ingrediente3"];
								UnsetNull(Fields.Id_ingrediente3);
							}
					
							// Id_ingrediente4 
							if (!HasField("id_ingrediente4", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente4")))
							{
								SetNull(Fields.Id_ingrediente4);
							}
							else
							{
								this.Id_ingrediente4 = (long)reader["id_ingrediente4"];
								UnsetNull(Fields.Id_ingrediente4);
							}
					
							// Peso 
							if (!HasField("peso", reader) || reader.IsDBNull(reader.GetOrdinal("peso")))
							{
								SetNull(Fields.Peso);
							}
							else
							{
								this.Peso = (long)reader["peso"];
								UnsetNull(Fields.Peso);
							}
					
							// Adecuacion 
							if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
							{
								SetNull(Fields.Adecuacion);
							}
							else
							{
								this.Adecuacion = Convert.ToSingle(reader["adecuacion"]);
								UnsetNull(Fields.Adecuacion);
							}
					
							// Valoracion 
							if (!HasField("valoracion", reader) || reader.IsDBNull(reader.GetOrdinal("valoracion")))
							{
								SetNull(Fields.Valoracion);
							}
							else
							{
								this.Valoracion = Convert.ToSingle(reader["valoracion"]);
								UnsetNull(Fields.Valoracion);
							}
					
							// Trending_start 
							if (!HasField("trending_start", reader) || reader.IsDBNull(reader.GetOrdinal("trending_start")))
							{
								SetNull(Fields.Trending_start);
							}
							else
							{
								this.Trending_start = Convert.ToSingle(reader["trending_start"]);
								UnsetNull(Fields.Trending_start);
							}
					
							// Trending_grow 
							if (!HasField("trending_grow", reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow")))
							{
								SetNull(Fields.Trending_grow);
							}
							else
							{
								this.Trending_grow = Convert.ToSingle(reader["trending_grow"]);
								UnsetNull(Fields.Trending_grow);
							}
					
							// Trending_decrease 
							if (!HasField("trending_decrease", reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease")))
							{
								SetNull(Fields.Trending_decrease);
							}
							else
							{
								this.Trending_decrease = Convert.ToSingle(reader["trending_decrease"]);
								UnsetNull(Fields.Trending_decrease);
							}
					
							// Trending_date_change 
							if (!HasField("trending_date_change", reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change")))
							{
								SetNull(Fields.Trending_date_change);
							}
							else
							{
								this.Trending_date_change = Convert.ToSingle(reader["trending_date_change"]);
								UnsetNull(Fields.Trending_date_change);
							}
					
							// Trending_current 
							if (!HasField("trending_current", reader) || reader.IsDBNull(reader.GetOrdinal("trending_current")))
							{
								SetNull(Fields.Trending_current);
							}
							else
							{
								this.Trending_current = Convert.ToSingle(reader["trending_current"]);
								UnsetNull(Fields.Trending_current);
							}
					
							// Hype 
							if (!HasField("hype", reader) || reader.IsDBNull(reader.GetOrdinal("hype")))
							{
								SetNull(Fields.Hype);
							}
							else
							{
								this.Hype = Convert.ToSingle(reader["hype"]);
								UnsetNull(Fields.Hype);
							}
					
							// Launch_date 
							if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
							{
								SetNull(Fields.Launch_date);
							}
							else
							{
								this.Launch_date = Convert.ToSingle(reader["launch_date"]);
								UnsetNull(Fields.Launch_date);
							}
					
							// Retire_date 
							if (!HasField("retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("retire_date")))
							{
								SetNull(Fields.Retire_date);
							}
							else
							{
								this.Retire_date = Convert.ToSingle(reader["retire_date"]);
								UnsetNull(Fields.Retire_date);
							}
					
						}

						// Cleared because every setter called in the loop marked the object dirty;
						// a freshly loaded object must not count as changed.
						this._isDirty = false;
						if(this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = this.GetSerializedObject(this);
						}
						
					}						
				}
				catch(Exception ex)
				{
					// Every failure in the read is rethrown with the SQL text attached, including
					// the not-found case, invalid casts and provider errors.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		/// <summary>
		/// Full-column load; passing null makes Get select "*" and leaves the read-only flag as the
		/// constructor set it.
		/// </summary>
		private void Get(long id)
		{
			this.Get(id, null);
		}

		/// <summary>
		/// Does not touch _isDirty: its callers are setters, which mark dirty themselves, and
		/// loaders, which clear it at the end.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			this._nullDictionary[field] = false;
		}

		public void SetNull(Fields field)
		{
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}

		/// <summary>
		/// Reports the flag Save checks for each column to choose between DBNull and the field
		/// value.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return this._nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every non-key column null but keeps the backing values, Id and Id's own flag
		/// unchanged, and sets the old key to the current _id.
		/// </summary>
		private void ResetToDefault()
		{
			
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Id_gastronomia] = true;
			_nullDictionary[Fields.Id_ingrediente1] = true;
			_nullDictionary[Fields.Id_ingrediente2] = true;
			_nullDictionary[Fields.Id_ingrediente3] = true;
			_nullDictionary[Fields.Id_ingrediente4] = true;
			_nullDictionary[Fields.Peso] = true;
			_nullDictionary[Fields.Adecuacion] = true;
			_nullDictionary[Fields.Valoracion] = true;
			_nullDictionary[Fields.Trending_start] = true;
			_nullDictionary[Fields.Trending_grow] = true;
			_nullDictionary[Fields.Trending_decrease] = true;
			_nullDictionary[Fields.Trending_date_change] = true;
			_nullDictionary[Fields.Trending_current] = true;
			_nullDictionary[Fields.Hype] = true;
			_nullDictionary[Fields.Launch_date] = true;
			_nullDictionary[Fields.Retire_date] = true;
			// After a Delete, assigning Name and calling Save would insert a row with that name
			// and NULL in the other sixteen columns, because their flags stay true here.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes the row matching the current _id, not _oldPrimaryKeyValue. Afterwards the object
		/// behaves as an unsaved, clean record: the next Save does nothing until a property
		/// changes, then inserts.
		/// </summary>
		public void Delete()
		{
			// With _id 42 this is "DELETE FROM [cocina_receta_default] WHERE [id]=42".
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + this._id;

			SqliteConnection conn;
			conn = SingletonConnection.getConnection(this._connectionString);;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			
			// Only reached when ExecuteNonQuery did not throw. On failure the wrapped exception
			// leaves the object's state as it was.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Non-forced save: a read-only object with changes throws ReadOnlyException.
		/// </summary>
		public void Save()
		{
			this.Save(false);
		}

		/// <summary>
		/// Checks are made in this order: a clean object returns at once, then a read-only one
		/// throws unless forced, then _isUpdate picks INSERT or UPDATE. After a successful write
		/// the object is clean, _isUpdate is true and the old key matches _id.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object returns before the read-only test, so calling Save on a partially
			// loaded, unchanged object never throws.
			if(!_isDirty) return; // Nothing to change so no need for a DB hit				
			// forceSave only skips this check. The statement still writes all seventeen columns,
			// so any column that was not loaded is written as NULL.
			if(_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			
			if(!_isUpdate)
			{
				//INSERT
				SqliteConnection conn;
				conn = SingletonConnection.getConnection(this._connectionString);;
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.Text;
						// Two statements in one command. ExecuteScalar yields the value of the
						// trailing SELECT, which is the rowid SQLite just assigned.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// The parameters are added in the same alphabetical order as
						// LayerGenFieldNames. Each one is DBNull when its column is flagged null,
						// otherwise the backing field, so a never-assigned property is inserted as
						// NULL.
						cmd.Parameters.Add(this.IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DBNull.Value) : new SqliteParameter("@val1", _adecuacion));
						cmd.Parameters.Add(this.IsNull(Fields.Hype) ? new SqliteParameter("@val2", DBNull.Value) : new SqliteParameter("@val2", _hype));
						cmd.Parameters.Add(this.IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DBNull.Value) : new SqliteParameter("@val3", _id_gastronomia));
						cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DBNull.Value) : new SqliteParameter("@val4", _id_ingrediente1));
						cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DBNull.Value) : new SqliteParameter("@val5", _id_ingrediente2));
						cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DBNull.Value) : new SqliteParameter("@val6", _id_ingrediente3));
						cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DBNull.Value) : new SqliteParameter("@val7", _id_ingrediente4));
						cmd.Parameters.Add(this.IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DBNull.Value) : new SqliteParameter("@val8", _launch_date));
						cmd.Parameters.Add(this.IsNull(Fields.Name) ? new SqliteParameter("@val9", DBNull.Value) : new SqliteParameter("@val9", _name));
						cmd.Parameters.Add(this.IsNull(Fields.Peso) ? new SqliteParameter("@val10", DBNull.Value) : new SqliteParameter("@val10", _peso));
						cmd.Parameters.Add(this.IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DBNull.Value) : new SqliteParameter("@val11", _retire_date));
						cmd.Parameters.Add(this.IsNull(Fields.Trending_current) ? new SqliteParameter("@val12", DBNull.Value) : new SqliteParameter("@val12", _trending_current));
						cmd.Parameters.Add(this.IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val13", DBNull.Value) : new SqliteParameter("@val13", _trending_date_change));
						cmd.Parameters.Add(this.IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val14", DBNull.Value) : new SqliteParameter("@val14", _trending_decrease));
						cmd.Parameters.Add(this.IsNull(Fields.Trending_grow) ? new SqliteParameter("@val15", DBNull.Value) : new SqliteParameter("@val15", _trending_grow));
						cmd.Parameters.Add(this.IsNull(Fields.Trending_start) ? new SqliteParameter("@val16", DBNull.Value) : new SqliteParameter("@val16", _trending_start));
						cmd.Parameters.Add(this.IsNull(Fields.Valoracion) ? new SqliteParameter("@val17", DBNull.Value) : new SqliteParameter("@val17", _valoracion));
						object result = cmd.ExecuteScalar();
						// The returned rowid is unboxed to long and becomes both _id and the old
						// key. _isUpdate turns true so later Saves update this row instead of
						// inserting again.
						_id = (long)result;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							// The first snapshot of an inserted record is taken here, so a later
							// UPDATE has something to compare against.
							_concurrencyArray = this.GetSerializedObject(this);
						}

					}
					catch(Exception ex)
					{
						// Errors whose message contains "is full" are passed to
						// SqliteDatabase.HandleDiskFullException and not rethrown here. Save then
						// returns normally with the object still dirty and _isUpdate unchanged.
						// Every other error is wrapped with the SQL text.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
			else
			{
			
				//UPDATE
				SqliteConnection conn;
				conn = SingletonConnection.getConnection(this._connectionString);
				// No using block here; the finally below disposes the command on every exit path,
				// including the OutOfSyncException.
				SqliteCommand cmd = new SqliteCommand();
				
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					// Writes all seventeen non-key columns with the same @val1 to @val17 mapping
					// as the INSERT. @val18 holds the old key, which locates the row.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [adecuacion]=@val1,[hype]=@val2,[id_gastronomia]=@val3,[id_ingrediente1]=@val4,[id_ingrediente2]=@val5,[id_ingrediente3]=@val6,[id_ingrediente4]=@val7,[launch_date]=@val8,[name]=@val9,[peso]=@val10,[retire_date]=@val11,[trending_current]=@val12,[trending_date_change]=@val13,[trending_decrease]=@val14,[trending_grow]=@val15,[trending_start]=@val16,[valoracion]=@val17 WHERE " + LayerGenPrimaryKey + "=@val18";
					cmd.Parameters.Add(this.IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DBNull.Value) : new SqliteParameter("@val1", _adecuacion));
					cmd.Parameters.Add(this.IsNull(Fields.Hype) ? new SqliteParameter("@val2", DBNull.Value) : new SqliteParameter("@val2", _hype));
					cmd.Parameters.Add(this.IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DBNull.Value) : new SqliteParameter("@val3", _id_gastronomia));
					cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DBNull.Value) : new SqliteParameter("@val4", _id_ingrediente1));
					cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DBNull.Value) : new SqliteParameter("@val5", _id_ingrediente2));
					cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DBNull.Value) : new SqliteParameter("@val6", _id_ingrediente3));
					cmd.Parameters.Add(this.IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DBNull.Value) : new SqliteParameter("@val7", _id_ingrediente4));
					cmd.Parameters.Add(this.IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DBNull.Value) : new SqliteParameter("@val8", _launch_date));
					cmd.Parameters.Add(this.IsNull(Fields.Name) ? new SqliteParameter("@val9", DBNull.Value) : new SqliteParameter("@val9", _name));
					cmd.Parameters.Add(this.IsNull(Fields.Peso) ? new SqliteParameter("@val10", DBNull.Value) : new SqliteParameter("@val10", _peso));
					cmd.Parameters.Add(this.IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DBNull.Value) : new SqliteParameter("@val11", _retire_date));
					cmd.Parameters.Add(this.IsNull(Fields.Trending_current) ? new SqliteParameter("@val12", DBNull.Value) : new SqliteParameter("@val12", _trending_current));
					cmd.Parameters.Add(this.IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val13", DBNull.Value) : new SqliteParameter("@val13", _trending_date_change));
					cmd.Parameters.Add(this.IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val14", DBNull.Value) : new SqliteParameter("@val14", _trending_decrease));
					cmd.Parameters.Add(this.IsNull(Fields.Trending_grow) ? new SqliteParameter("@val15", DBNull.Value) : new SqliteParameter("@val15", _trending_grow));
					cmd.Parameters.Add(this.IsNull(Fields.Trending_start) ? new SqliteParameter("@val16", DBNull.Value) : new SqliteParameter("@val16", _trending_start));
					cmd.Parameters.Add(this.IsNull(Fields.Valoracion) ? new SqliteParameter("@val17", DBNull.Value) : new SqliteParameter("@val17", _valoracion));
					// This is the old key rather than _id, so the row loaded or last saved is the
					// one targeted.
					cmd.Parameters.Add(new SqliteParameter("@val18", _oldPrimaryKeyValue));
					
					// Runs before the write. IsDataEqual rereads the row and compares bytes, and
					// on a mismatch OutOfSyncException is thrown outside the inner try. That means
					// it is not wrapped, not treated as disk-full, and the object stays dirty.
					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						if(!IsDataEqual())
						{
							throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						
						cmd.ExecuteNonQuery();
						// After the write, the current key becomes the one later UPDATEs target,
						// and a new snapshot replaces the old one, so the next check compares
						// against what was just written.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;	
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = this.GetSerializedObject(this);
						}
					}
					catch(Exception ex)
					{
						// Same disk-full routing as the INSERT branch: the handler is called, Save
						// returns without rethrowing, and the object stays dirty.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
				finally
				{
					if(cmd != null)
						cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Every row and column of the table as a DataTable, with no parameters to substitute. Rows
		/// can be turned into objects through the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited, new object[]{});
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i follows the placeholder index of every argument, while j numbers only the string
			// arguments. Mixed lists therefore give @val numbers that differ from the placeholder
			// indexes.
			int i = 0;
			int j = 1;
			Dictionary<string,string> dict = new Dictionary<string, string>();

			foreach(object s in sqlParams)
			{
				if(s is string)
				{
					// The quoted form is replaced first so the surrounding quotes disappear with
					// it. The bare form is then replaced too, so both '{0}' and {0} end up as the
					// same parameter.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					dict.Add("@val" + j, (string)s);
					j++;
				}
				else
				{
					// Numbers are inlined with the invariant culture, so 1.5f becomes "1.5"
					// whatever the device locale.
					sql = sql.Replace("{" + i + "}", Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture));
				}
				i++;
			}

			// This local shadows the instance field of the same name. Being static, the method
			// reads the connection string itself and uses the same shared connection as the
			// instance methods.
			string ConnectionString = Universal.GetConnectionString();
			SqliteConnection conn;
			conn = SingletonConnection.getConnection(ConnectionString);;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				// Only the string arguments collected above are bound here; everything else is
				// already part of the SQL text.
				foreach(KeyValuePair<string,string> kp in dict)
				{
					cmd.Parameters.AddWithValue(kp.Key,kp.Value);
				}
				try
				{
					using(SqliteDataAdapter dAdaptor = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							dAdaptor.SelectCommand = cmd;
							dAdaptor.Fill(ds);
							// Only the first result table is returned; extra result sets from a
							// multi-statement query are discarded.
							if(ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}

				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached when the adapter added no table, so callers have to handle a null result as
			// well as an empty table.
			return null;
		}

		/// <summary>
		/// Concatenates the bytes of all eighteen property values in property order into one array.
		/// Null flags are not included, so only values are compared. Example: seven longs at 8
		/// bytes, ten floats at 4 bytes and Name "abc" at 3 UTF-8 bytes make 56 + 40 + 3 = 99
		/// bytes.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta_default cls)
		{
			byte[] Barr_Id = ObjectToByteArray(cls.Id);
			byte[] Barr_Name = ObjectToByteArray(cls.Name);
			byte[] Barr_Id_gastronomia = ObjectToByteArray(cls.Id_gastronomia);
			byte[] Barr_Id_ingrediente1 = ObjectToByteArray(cls.Id_ingrediente1);
			byte[] Barr_Id_ingrediente2 = ObjectToByteArray(cls.Id_ingrediente2);
			byte[] Barr_Id_ingrediente3 = ObjectToByteArray(cls.Id_ingrediente3);
			byte[] Barr_Id_ingrediente4 = ObjectToByteArray(cls.Id_ingrediente4);
			byte[] Barr_Peso = ObjectToByteArray(cls.Peso);
			byte[] Barr_Adecuacion = ObjectToByteArray(cls.Adecuacion);
			byte[] Barr_Valoracion = ObjectToByteArray(cls.Valoracion);
			byte[] Barr_Trending_start = ObjectToByteArray(cls.Trending_start);
			byte[] Barr_Trending_grow = ObjectToByteArray(cls.Trending_grow);
			byte[] Barr_Trending_decrease = ObjectToByteArray(cls.Trending_decrease);
			byte[] Barr_Trending_date_change = ObjectToByteArray(cls.Trending_date_change);
			byte[] Barr_Trending_current = ObjectToByteArray(cls.Trending_current);
			byte[] Barr_Hype = ObjectToByteArray(cls.Hype);
			byte[] Barr_Launch_date = ObjectToByteArray(cls.Launch_date);
			byte[] Barr_Retire_date = ObjectToByteArray(cls.Retire_date);

			// The total length is the sum of the pieces, and only Name's piece varies; all the
			// others have a fixed size.
			byte[] Barr__serializationResult = new byte[Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length + Barr_Trending_date_change.Length + Barr_Trending_current.Length + Barr_Hype.Length + Barr_Launch_date.Length + Barr_Retire_date.Length];
			// Each piece is copied at an offset equal to the summed lengths of the pieces before
			// it. With a 3-byte Name, Id_gastronomia therefore starts at 8 + 3 = 11.
			System.Array.Copy(Barr_Id,0,Barr__serializationResult,0,Barr_Id.Length);
			System.Array.Copy(Barr_Name,0,Barr__serializationResult,0 + Barr_Id.Length,Barr_Name.Length);
			System.Array.Copy(Barr_Id_gastronomia,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length,Barr_Id_gastronomia.Length);
			System.Array.Copy(Barr_Id_ingrediente1,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length,Barr_Id_ingrediente1.Length);
			System.Array.Copy(Barr_Id_ingrediente2,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length,Barr_Id_ingrediente2.Length);
			System.Array.Copy(Barr_Id_ingrediente3,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length,Barr_Id_ingrediente3.Length);
			System.Array.Copy(Barr_Id_ingrediente4,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length,Barr_Id_ingrediente4.Length);
			System.Array.Copy(Barr_Peso,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length,Barr_Peso.Length);
			System.Array.Copy(Barr_Adecuacion,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length,Barr_Adecuacion.Length);
			System.Array.Copy(Barr_Valoracion,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length,Barr_Valoracion.Length);
			System.Array.Copy(Barr_Trending_start,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length,Barr_Trending_start.Length);
			System.Array.Copy(Barr_Trending_grow,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length,Barr_Trending_grow.Length);
			System.Array.Copy(Barr_Trending_decrease,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length,Barr_Trending_decrease.Length);
			System.Array.Copy(Barr_Trending_date_change,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length,Barr_Trending_date_change.Length);
			System.Array.Copy(Barr_Trending_current,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length + Barr_Trending_date_change.Length,Barr_Trending_current.Length);
			System.Array.Copy(Barr_Hype,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length + Barr_Trending_date_change.Length + Barr_Trending_current.Length,Barr_Hype.Length);
			System.Array.Copy(Barr_Launch_date,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length + Barr_Trending_date_change.Length + Barr_Trending_current.Length + Barr_Hype.Length,Barr_Launch_date.Length);
			System.Array.Copy(Barr_Retire_date,0,Barr__serializationResult,0 + Barr_Id.Length + Barr_Name.Length + Barr_Id_gastronomia.Length + Barr_Id_ingrediente1.Length + Barr_Id_ingrediente2.Length + Barr_Id_ingrediente3.Length + Barr_Id_ingrediente4.Length + Barr_Peso.Length + Barr_Adecuacion.Length + Barr_Valoracion.Length + Barr_Trending_start.Length + Barr_Trending_grow.Length + Barr_Trending_decrease.Length + Barr_Trending_date_change.Length + Barr_Trending_current.Length + Barr_Hype.Length + Barr_Launch_date.Length,Barr_Retire_date.Length);

			return Barr__serializationResult;
		}
		
		/// <summary>
		/// Rereads the row for the current Id through the DAO class, serializes it the same way,
		/// and compares it byte by byte with the snapshot from the last load or save. Any differing
		/// value makes Save throw before writing.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_receta_default cls = new DAO.Cocina_receta_default(this.Id);
			byte[] Barr1 = this._concurrencyArray; //c in memory
			byte[] Barr2 = this.GetSerializedObject(cls); //what's in the database
			// The length is compared first, so only a change in Name's byte count can fail here:
			// "abc" in memory against "abcd" in the database gives 99 against 100.
			if(Barr1.Length != Barr2.Length) return false;
			for(int i = 0; i < Barr1.Length; i++)
			{
				if(Barr1[i] != Barr2[i]) return false;
			}
			return true;
		}
		
		/// <summary>
		/// Turns a single boxed property value into bytes by type. Null gives an empty array, a
		/// string gives its UTF-8 bytes, a long gives 8 bytes and a float gives 4 bytes, using
		/// BitConverter's byte order for the platform.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) 
		{			
			if(obj == null) return new byte[0];
			if(obj is string) return System.Text.Encoding.UTF8.GetBytes((string)obj);
			if(obj is long) return BitConverter.GetBytes((long)obj);
			if(obj is float) return BitConverter.GetBytes((float)obj);
			// Fallback for any other type, using UTF-8 of its ToString text. GetSerializedObject
			// only passes long, float and string values, so it reaches one of the branches above
			// instead.
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
	}
}
