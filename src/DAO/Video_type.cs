using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	/**
	 * @brief This class holds the column fields of the table "video_type"
	 * in the database.
	 */
	[Serializable]
	public class Video_type : DAOData.Video_type
	{
		/**
		 * @brief 
		 * This enum lists all the different modes of concurrency that a
		 * a record can execute an update/delete. 
		 * 
		 * Ignore: Update/Delete statements will ignore concurrency completely.
		 * 
		 * Strict: Update/Delete fails if the row has already been modified.
		 */
		public enum ConcurrencyOptions
		{

			/// <summary>
			/// Ignore is zero, so it is also the default value of this enum, for example for an
			/// uninitialised field or default(ConcurrencyOptions). The parameterless Video_types
			/// constructor uses it explicitly.
			/// </summary>
			Ignore = 0,
			Strict = 1
		}

		/**
		 * @brief This enum lists all the different database table field names as constants so that
		 * you could conveniently use them in building DbParameter arrays
		 *  without having to define the column names over and over.
		 */
		public enum Fields 
		{
			Id = 0,
			Name = 1,
			Channel_type = 2,
			Max_videos_per_item = 3,
			Best_sound_set = 4,
			Best_background_music = 5,
			Chroma_required = 6,
			Requires_channel_item = 7,
			Script = 8,
			Acting = 9,
			Audio = 10,
			Video = 11
		}

		/**
		 * @brief This constructor constructs an empty record/bean/value object.
		 * 
		 * If you want to load a record from the database use the constructor (where id is
		 * the primary key you want to load)
		 * 
		 *  \sa Video_type(id)
		 */
		public Video_type()
		{
		}

		/**
		 * @brief This constructor loads a record from the database.
		 *
		 * If you want to get an empty object and insert it, use
		 *
		 *  \sa Video_type()
		 *
		 * @param id the corresponding key value
		 */
		public Video_type(Int64 id)
			:base(id)
		{
		}

		/**
		 * @brief
		 * Constructs an this object by loading it from the database.
		 *
		 * Use this constructor to load an object from the database if you only
		 * want some of the attributes.
		 *
		 * \sa Fields
		 * \sa Video_types
		 *
		 * @param id The Record Primary key id.
		 * @param fields Choose which fields you want to load.
		 */
		public Video_type(Int64 id, List<Fields> fields)
			:base(id, fields)
		{
		}

		/**
		 * @brief Constructs an instance of type Video_type
		 * based on the given DataRow.
		 * 
		 * @param dr A DataRow representing the result of a database query.
		 */
		protected internal Video_type(DataRow dr)
			:base(dr)
		{
		}
		
		/**
		 * @brief This constructor constructs an empty record/bean/value object.
		 * 
		 * The concurrency setting of this object is set to concurrency.
		 * 
		 * \sa ConcurrencyOptions 
		 * 
		 * @param concurrency
		 * Set the type of concurrency to execute update/delete statements of
		 * this record as defined by the enum ConcurrencyOptions.
		 */
		public Video_type(ConcurrencyOptions concurrency)
			:base(concurrency)
		{
		}
		
		/**
		 * @brief This constructor loads a record from the database.
		 * 
		 * The concurrency setting of this object is set to concurrency.
		 * 
		 * If you want to get an empty object and insert it:
		 *
		 *  \sa Video_type(concurrency)
		 * 
		 * \sa ConcurrencyOptions
		 * 
		 * @param id The corresponding key value.
		 * @param concurrency
		 * Set the type of concurrency to execute update/delete statements of
		 * this record as defined by the enum ConcurrencyOptions.
		 */
		public Video_type(Int64 id, ConcurrencyOptions concurrency)
			:base(id, concurrency)
		{
		}
		
		/**
		 * @brief
		 * Constructs an this object by loading it from the database.
		 *
		 * Use this constructor to load an object from the database if you only
		 * want some of the attributes.
		 * 
		 * The concurrency setting of this object is set to concurrency.
		 * 
		 * \sa ConcurrencyOptions
		 *
		 * \sa Fields
		 * \sa Video_types
		 *
		 * @param id The corresponding key value.
		 * @param fields Choose which fields you want to load.
		 * @param concurrency
		 * Set the type of concurrency to execute update/delete statements of
		 * this record as defined by the enum ConcurrencyOptions.
		 */
		public Video_type(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
			:base(id, fields, concurrency)
		{
		}
		
		/**
		 * @brief Constructs an instance of type Video_type
		 * based on the given DataRow.
		 * 
		 * The concurrency setting of this object is set to concurrency.
		 * 
		 * \sa ConcurrencyOptions
		 * 
		 * @param dr A DataRow representing the result of a database query.
		 * @param concurrency
		 * Set the type of concurrency to execute update/delete statements of
		 * this record as defined by the enum ConcurrencyOptions.
		 */
		protected internal Video_type(DataRow dr, ConcurrencyOptions concurrency)
			:base(dr, concurrency)
		{
		}

		/**
		 * @brief This property returns the table name of the layergen table.
		 */
		public static string LgTableName
		{
			get {
				return LayerGenTableName;
			}
		}

		/**
		 * @brief This property returns a delimited table name of the layergen table.
		 */
		public static string LgTableNameDelimited
		{
			get {
				return LayerGenTableNameDelimited;
			}
		}

		/**
		 * @brief This method returns true if update is to be called
		 */
		protected internal bool IsUpdate(){
			return _isUpdate;
		}

		/**
		 * @brief This property returns the layergen primary key name.
		 */
		public static string LgPrimaryKeyName
		{
			get {
				return LayerGenPrimaryKey;
			}
		}

	}

	/**
	 * @brief  This class holds a collection of instances of class DAO.Video_type.
	 * @see DAO.Video_type
	 */
	[Serializable]
	public class Video_types : List<Video_type>
	{
		/// <summary>
		/// This is fixed at construction and read only by Load. It applies to rows created by later
		/// loads and never changes items already stored.
		/// </summary>
		private readonly Video_type.ConcurrencyOptions _concurrency;
		
		/**
		 * @brief This constructor creates an empty Collection of 
		 * Video_type where each stored Video_type has the concurrency
		 * setting as set.
		 * 
		 * @param concurrency The concurrency setting that each Video_type
		 * stored in this collection uses to execute update/delete statements.
		 */
		public Video_types(Video_type.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/**
		 * @brief This constructor creates an empty Collection of 
		 * Video_type where each stored Video_type has the concurrency
		 * setting as ignored.
		 */
		public Video_types():this(Video_type.ConcurrencyOptions.Ignore)
		{
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the contents instead of appending to them, so
			// calling GetAll twice does not hold every row twice.
			Clear();
			foreach(DataRow dr in dataRows)
			{
				// Every loaded row gets this collection's concurrency setting. Instances added
				// directly through Add keep the setting they were built with, so one collection
				// can hold mixed settings.
				Add(new Video_type(dr, _concurrency)); 
			}
		}

		public void GetBySqlStatement(string sql, params object [] sqlParams)
		{
			DataTable table = Video_type.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load entirely, so the collection keeps whatever it held before.
			// Only a non-null table replaces the contents, even one with zero rows, which leaves
			// the collection empty.
			if (table!=null) 
			{
				Load(table.Rows);
			}
		}

		/**
		 * @brief This method retrieves all rows from the database;
		 * if the database is very large, then it is not advisable to use this
		 * method.
		 * 
		 */
		public void GetAll()
		{
			DataTable table = Video_type.GetAll();
			// As in GetBySqlStatement, a null result leaves the previous contents in place rather
			// than emptying the collection.
			if (table!=null) 
			{
				Load(table.Rows);
			}
		}
	}

}
