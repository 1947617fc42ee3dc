using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	/// <summary>
	/// Class that encapsulates the database functions for the EVENT table.
	/// </summary>
	[Serializable()]
	public class Event : DAOData.Event
	{
		/// <summary>
		/// Constructor for Event
		/// </summary>
		public Event()
		{
		}

		/// <summary>
		/// Constructor for Event, taking only the primary key arguments.
		/// </summary>
		public Event(long id)
			: base(id)
		{
		}

		/// <summary>
		/// Constructor for Event, taking arguments for all fields.
		/// </summary>
		public Event(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Constructor that should be used interally only.
		/// </summary>
		protected internal Event(DataRow dr)
			: base(dr)
		{
		}

		/// <summary>
		/// Constructor for Event
		/// </summary>
		public Event(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		/// <summary>
		/// Constructor for Event, taking only the primary key arguments.
		/// </summary>
		public Event(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		/// <summary>
		/// Constructor for Event, taking arguments for all fields.
		/// </summary>
		public Event(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Constructor that should be used interally only.
		/// </summary>
		protected internal Event(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		/// <summary>
		/// Returns the name of the database table.
		/// </summary>
		public static string LgTableName
		{
			get
			{
				return DAOData.Event.LayerGenTableName;
			}
		}

		/// <summary>
		/// Returns the name of the database table with the identifier delimited.
		/// </summary>
		public static string LgTableNameDelimited
		{
			get
			{
				return DAOData.Event.LayerGenTableNameDelimited;
			}
		}

		/// <summary>
		/// Returns if the table has an insert or an update pending.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		/// <summary>
		/// Returns the name of the primary key identity column.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get
			{
				return DAOData.Event.LayerGenPrimaryKey;
			}
		}

		/// <summary>
		/// Options for handling concurrency during loads (optimistic concurrency).
		/// </summary>
		public enum ConcurrencyOptions
		{
			/// <summary>
			/// Ignores concurrency issues and allows the load as it is.
			/// </summary>
			Ignore,

			/// <summary>
			/// Throws a StaleDataException if any of the data becomes invalid (optimistic concurrency).
			/// </summary>
			Strict
		}

		/// <summary>
		/// Options for refering to this object's fields.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// Represents the ID field.
			/// </summary>
			Id,

			/// <summary>
			/// Represents the ID_SAVEGAME field.
			/// </summary>
			Id_savegame,

			/// <summary>
			/// Represents the DAY field.
			/// </summary>
			Day,

			/// <summary>
			/// Represents the COST field.
			/// </summary>
			Cost,

			/// <summary>
			/// Represents the PAYED field.
			/// </summary>
			Payed,

			/// <summary>
			/// Represents the FRIENDS_IDS field.
			/// </summary>
			Friends_ids,

			/// <summary>
			/// Represents the NAME field.
			/// </summary>
			Name,

			/// <summary>
			/// Represents the ID_EVENT field.
			/// </summary>
			Id_event,

			/// <summary>
			/// Represents the DRESSCODE field.
			/// </summary>
			Dresscode,

			/// <summary>
			/// Represents the ASSISTED field.
			/// </summary>
			Assisted,

			/// <summary>
			/// Represents the DRESSCODE_COLOR field.
			/// </summary>
			Dresscode_color,

			/// <summary>
			/// Represents the READ field.
			/// </summary>
			Read,

			/// <summary>
			/// Represents the PARAM1 field.
			/// </summary>
			Param1,

			/// <summary>
			/// Represents the IS_GAME field.
			/// </summary>
			Is_game,

			/// <summary>
			/// Represents the ID_COMPANY field.
			/// </summary>
			Id_company,
		}
	}
}
