/*
 * Wraps the DAOData.Cocina_desafio_data record type and collects such records in the
 * Cocina_desafio_datas list. Each record can be built empty, from an id, from an id plus a list of
 * Fields, or from a DataRow. The list fetches a DataTable through the DAOData static queries, then
 * Load turns each row into a record carrying the list's one concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO {
[Serializable]
public class Cocina_desafio_data : DAOData.Cocina_desafio_data	
{
	public Cocina_desafio_data() : base() { }
	public Cocina_desafio_data(long id) : base(id) { }
	public Cocina_desafio_data(long id, List<Fields> fields) : base(id, fields) { }	//used within DAO only
	protected internal Cocina_desafio_data(DataRow dr) : base(dr) { }  // used within DAO only

	public Cocina_desafio_data(ConcurrencyOptions concurrency) : base(concurrency) { }
	public Cocina_desafio_data(long id, ConcurrencyOptions concurrency) : base (id, concurrency) { }
	public Cocina_desafio_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }	//used within DAO only
	protected internal Cocina_desafio_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }  // used within DAO only

    /// <summary>
    /// Public static views of the base class's table name, delimited table name and primary key,
    /// usable when writing SQL for GetBySqlStatement.
    /// </summary>
    public static string LgTableName { get { return LayerGenTableName; } }
    public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

    //used only within DAO
    protected internal bool IsUpdate()
    {
        return _isUpdate;
    }

    public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

    /// <summary>
    /// Passed through to the base constructors; a Cocina_desafio_datas built without arguments uses
    /// Ignore.
    /// </summary>
    public enum ConcurrencyOptions
    {
        Ignore = 0,
        Strict = 1,
    }

    /// <summary>
    /// Values run from 0 to 12 in declaration order; the constructors that take a
    /// List&lt;Fields&gt; receive a selection of these members.
    /// </summary>
    public enum Fields
    {
        Id = 0,
        Jugadores = 1,
        Platos = 2,
        Tema_del_dia = 3,
        Dificultad = 4,
        Paciencia_tipo = 5,
        Puntuacion = 6,
        Grabar_video = 7,
        Id_organizador = 8,
        Fecha_creacion = 9,
        Combo = 10,
        Refresco = 11,
        Puntuacion_a_superar = 12,
    }

} //end class

[Serializable]
public class Cocina_desafio_datas : List<DAO.Cocina_desafio_data> 
{

	/// <summary>
	/// Fixed at construction and given to every record that Load creates, so all records in one
	/// list share it.
	/// </summary>
	private readonly DAO.Cocina_desafio_data.ConcurrencyOptions _concurrency;

	public Cocina_desafio_datas(DAO.Cocina_desafio_data.ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
	}

	public Cocina_desafio_datas() 
	{
		_concurrency = DAO.Cocina_desafio_data.ConcurrencyOptions.Ignore;
	}

	protected void Load(DataRowCollection dataRows) 
	{
		// Clearing first means that calling GetAll and then GetBySqlStatement leaves only the
		// second result in the list.
		this.Clear();
		foreach (DataRow dr in dataRows) 
		{
			this.Add(new DAO.Cocina_desafio_data(dr, _concurrency));
		}
	}

    public void GetBySqlStatement(string sql, params object[] sqlParams) {
        DataTable dt = DAOData.Cocina_desafio_data.GetBySqlStatement(sql, sqlParams);
        // A null DataTable skips Load, so the list keeps its previous records instead of being
        // emptied.
        if (dt != null) {
            Load(dt.Rows);
        }
    }
	
	public void GetAll() 
	{
		DataTable dt = DAOData.Cocina_desafio_data.GetAll();
		if (dt != null) 
		{
			Load(dt.Rows);
		}
    }
} //end of class
} //end namespace
