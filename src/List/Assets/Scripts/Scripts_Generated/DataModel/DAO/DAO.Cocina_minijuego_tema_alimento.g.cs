using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Cocina_minijuego_tema_alimento : DAOData.Cocina_minijuego_tema_alimento
	    // <descriptor>Tabla que refiere los alimentos de cada juego de cocina con su tema.</descriptor>
	{
		#region Constructors
		public Cocina_minijuego_tema_alimento() : base()
		{
		}
		public Cocina_minijuego_tema_alimento( long id ) : base( id )
		{
		}
		public Cocina_minijuego_tema_alimento( long id, List<Fields> fields ) : base( id, fields )
		{
		}
		protected internal Cocina_minijuego_tema_alimento( DataRow dr ) : base( dr )
		{
		}
		public Cocina_minijuego_tema_alimento( ConcurrencyOptions concurrency ) : base( concurrency )
		{
		}
		public Cocina_minijuego_tema_alimento( long id, ConcurrencyOptions concurrency ) : base( id, concurrency )
		{
		}
		public Cocina_minijuego_tema_alimento( long id, List<Fields> fields, ConcurrencyOptions concurrency ) : base( id, fields, concurrency )
		{
		}
		protected internal Cocina_minijuego_tema_alimento( DataRow dr, ConcurrencyOptions concurrency ) : base( dr, concurrency )
		{
		}
		#endregion
		
		#region Custom methods
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Tema = 1,
			Alimento = 2,
			Booster = 3,
			Detractor = 4
		}
		#endregion
		
	}
}
