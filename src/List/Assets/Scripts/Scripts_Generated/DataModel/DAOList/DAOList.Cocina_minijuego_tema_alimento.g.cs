using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Cocina_minijuego_tema_alimentos : List<Cocina_minijuego_tema_alimento>
	{
		private readonly Cocina_minijuego_tema_alimento.ConcurrencyOptions _concurrency;

		public Cocina_minijuego_tema_alimentos( DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency )
		{
			this._concurrency = concurrency;
		}

		public Cocina_minijuego_tema_alimentos()
		{
			this._concurrency = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore; 
		}

		protected void Load( DataRowCollection dataRows )
		{
			this.Clear();
			foreach ( DataRow dr in dataRows )
				this.Add( new DAO.Cocina_minijuego_tema_alimento( dr, this._concurrency ) );
		}

		public void GetBySqlStatement( string sql, params object[] sqlParams )
		{
			DataTable dt = DAOData.Cocina_minijuego_tema_alimento.GetBySqlStatement( sql, sqlParams );
			if ( dt != null )
				this.Load( dt.Rows );
		}

		public void GetAll()
		{
			DataTable dt;
			dt = DAOData.Cocina_minijuego_tema_alimento.GetAll();
			if ( dt != null )
				this.Load( dt.Rows );
		}
	}
}
