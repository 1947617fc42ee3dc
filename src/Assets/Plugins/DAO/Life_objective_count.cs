/*
 * Wraps the base record type from DAOData in a class that forwards each constructor to the
 * matching base constructor and republishes base members: the table name, its delimited form and
 * the primary-key name as static properties, and the inherited _isUpdate flag through IsUpdate. It
 * also declares the concurrency modes and the field list that the constructors take.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using UnityEngine;
using DAOData;
namespace DAO
{
[Serializable]
public class Life_objective_count : DAOData.Life_objective_count
{
	public Life_objective_count()
		: base()
	{
	}

	public Life_objective_count(long id) : base(id) { }

	public Life_objective_count(long id, List<Fields> fields) : base(id, fields) { }

	protected internal Life_objective_count(DataRow dr): base(dr) {}

	public Life_objective_count(ConcurrencyOptions concurrency) : base(concurrency) { }

	public Life_objective_count(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }

	public Life_objective_count(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

	/// <summary>
	/// Life_objective_counts.Load calls this to build one record per fetched row, passing the
	/// list's concurrency mode.
	/// </summary>
	protected internal Life_objective_count(DataRow dr, ConcurrencyOptions concurrency): base(dr, concurrency) { }

	
	public static string LgTableName
	{
		get
		{
			return LayerGenTableName;
		}
	}
	
	public static string LgTableNameDelimited
	{
		get
		{
			return LayerGenTableNameDelimited;
		}
	}

	protected internal bool IsUpdate()
	{
		return _isUpdate;
	}
	
	public static string LgPrimaryKeyName
	{
		get
		{
			return LayerGenPrimaryKey;
		}
	}

	public enum ConcurrencyOptions
	{
		Ignore = 0,
		Strict = 1
	}

	public enum Fields
	{
		Id = 0,
		Id_savegame = 1,
		Id_objetivo = 2,
		Tier = 3,
		Progress = 4,
		Complete = 5
	}
}

}
