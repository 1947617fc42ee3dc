/*
 * Wraps the generated owned-food record in a serializable entity and a list that fills itself from
 * query results. The entity forwards each constructor to its base. The list runs the base class's
 * static queries and turns each returned row into an entity that carries the list's concurrency
 * setting.
 */
namespace DAO
{
	using System;
	using System.Collections.Generic;

	[System.Serializable]	
	public class Food_owned : DAOData.Food_owned
	{
		public Food_owned()
		{
		}

		public Food_owned( long id ) : base( id )
		{
		}

		public Food_owned( long id, List<Fields> fields ) : base( id, fields )
		{
		}

		protected internal Food_owned( System.Data.DataRow dr ) : base( dr ) 
		{
		}

		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}
		public Food_owned( ConcurrencyOptions concurrency ) : base ( concurrency )
		{
		}

		public Food_owned( long id, ConcurrencyOptions concurrency ) : base( id, concurrency )
		{
		}

		public Food_owned( long id, List<Fields> fields, ConcurrencyOptions concurrency ) : base( id, fields, concurrency )
		{
		}

		protected internal Food_owned( System.Data.DataRow dr, ConcurrencyOptions concurrency ) : base( dr, concurrency ) 
		{
		}

		public enum Fields : int
		{
			Id,
			Id_savegame,
			Id_food,
			Quantity
		}
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}
		
		protected internal bool IsUpdate() { return _isUpdate; }

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}

	}
	
	
	
	[System.Serializable]	
	public class Food_owneds : List<Food_owned>
	{
		/// <summary>
		/// Fixed at construction. Load passes it to every entity it builds.
		/// </summary>
		private readonly Food_owned.ConcurrencyOptions _concurrency;

		public Food_owneds( Food_owned.ConcurrencyOptions concurrency ) 
		{
			_concurrency = concurrency;
		}

		public Food_owneds()
		{
			// Without an explicit option, the list builds its entities with Ignore.
			_concurrency = Food_owned.ConcurrencyOptions.Ignore;

		}
			
		protected void Load( System.Data.DataRowCollection dataRows )
		{
			// Replaces the contents rather than appending, so two loads in a row leave only the
			// second result.
			Clear();
			
			foreach( System.Data.DataRow row in dataRows )
			{
				Add( new Food_owned( row, _concurrency ) );
			}
		}


		public void GetBySqlStatement( string sql, params object[] sqlParams  )
		{
			System.Data.DataTable dt = DAOData.Food_owned.GetBySqlStatement( sql, sqlParams );
			
			// A null table leaves the list as it was, so it keeps whatever an earlier load put
			// there.
			if( dt != null )
			{
				Load( dt.Rows );
			}
		}

		public void GetAll()
		{			
			System.Data.DataTable dt = DAOData.Food_owned.GetAll();
			
			if( dt != null )
			{
				Load( dt.Rows );
			}
		}

	}
}
