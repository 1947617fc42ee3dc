/*
 * Wraps a base data-access class for avatar piece records with constructors that forward to it,
 * static accessors for its table and primary key names, and enums for concurrency mode and field
 * selection. Avatar_pieces is a list of these records that fills itself from a DataTable returned
 * by the base class's static queries. Each record it builds gets the list's concurrency mode.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{

	[System.Serializable]
	public class Avatar_piece:DAOData.Avatar_piece
	{
		public Avatar_piece()
			:base()
		{
		}
		
		public Avatar_piece(long id)
			:base(id)
		{
		}
		
		public Avatar_piece(long id,List<Fields> fields)
			:base(id,fields)
		{
		}

		protected internal Avatar_piece(DataRow dr)
			:base(dr)
		{
		}

		public Avatar_piece(ConcurrencyOptions concurrency)
			:base(concurrency)
		{
		}

		public Avatar_piece(long id, ConcurrencyOptions concurrency)
			:base(id,concurrency)
		{
		}

		public Avatar_piece(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			:base(id,fields,concurrency)
		{
		}
	
		protected internal Avatar_piece(DataRow dr, ConcurrencyOptions concurrency)
			:base(dr,concurrency)
		{
		}
	
		public static new string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static new string LgTableNameDelimited
		{
			get{ return LayerGenTableNameDelimited; }
		}

		protected internal new bool IsUpdate (  )
		{
			return _isUpdate;
		}
		
		public static new string LgPrimaryKeyName
		{
			get{ return LayerGenPrimaryKey; }
		}

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Enum_type = 1,
			Type = 2,
			Variation = 3,
			Color = 4,
			Default_type = 5,
			Default_variation = 6,
			Default_color = 7,
			Id_savegame = 8,
			Id_youtuber = 9,
			Id_cloth = 10
		}
	}



	[System.Serializable]
	public class Avatar_pieces:List<Avatar_piece>
	{
		/// <summary>
		/// Fixed when the list is constructed and passed to every record that Load creates.
		/// </summary>
		private readonly Avatar_piece.ConcurrencyOptions _concurrency;

		public Avatar_pieces(Avatar_piece.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}

		public Avatar_pieces()
		{
			// The parameterless list defaults to Ignore.
			_concurrency = Avatar_piece.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the list's contents rather than append to
			// them.
			Clear();
			foreach (DataRow row in dataRows)
			{
				Add(new Avatar_piece(row, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dataTable = DAOData.Avatar_piece.GetBySqlStatement(sql,sqlParams);
			// A null table leaves the current contents unchanged and raises no error.
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
		
		public void GetAll()
		{
			DataTable dataTable = DAOData.Avatar_piece.GetAll();
			if (dataTable != null)
			{
				Load(dataTable.Rows);
			}
		}
	}
}
