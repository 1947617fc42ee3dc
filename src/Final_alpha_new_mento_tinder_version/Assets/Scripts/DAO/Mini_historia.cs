/*
 * Thin layer over DAOData.Mini_historia: every constructor passes its arguments unchanged to the
 * matching base constructor, and the static properties and IsUpdate re-expose base members (table
 * name, delimited table name, primary key name, update flag) under new names. It also declares the
 * ConcurrencyOptions and Fields enums that the constructors take. The DataRow constructors are
 * protected internal, so only this assembly or subclasses can build an instance from a row, as
 * Mini_historias.Load does.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO 
{
	[Serializable]
	public class Mini_historia : DAOData.Mini_historia
	{
		public Mini_historia() : base()
		{
		}


		public Mini_historia(long id) : base(id)
		{
		}

		/// <summary>
		/// The fields list goes to the base as is; how it is used is decided there.
		/// </summary>
		public Mini_historia(long id, List<Fields> fields) : base(id, fields)
		{
		}

		protected internal Mini_historia(DataRow dr) : base(dr)
		{
		}

		public Mini_historia(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Mini_historia(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Mini_historia(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		protected internal Mini_historia(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        /// <summary>
        /// Returns the base class's _isUpdate flag; being internal, callers outside the assembly
        /// can't read it.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        /// <summary>
        /// Ignore is 0, the default value of the enum, and is the option the parameterless
        /// Mini_historias constructor picks.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Values run 0 to 34 with no gaps, so renumbering a member changes which member a given
        /// integer converts to.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Description = 1,
            Key_title = 2,
            Key_positive_button = 3,
            Key_negative_button = 4,
            Key_positive_response = 5,
            Key_negative_response = 6,
            Escenario = 7,
            Keypoint = 8,
            Var_name = 9,
            Var_min = 10,
            Var_max = 11,
            Probabilidad = 12,
            Repetible = 13,
            Parent = 14,
            Parent_answer = 15,
            Render_imagen = 16,
            Item = 17,
            Money_positivo = 18,
            Fama_positivo = 19,
            Cansancio_positivo = 20,
            Hambre_positivo = 21,
            Subscriptores_positivo = 22,
            Status_subscriptores_positivo = 23,
            Nivel_amigo_positivo = 24,
            Item_positivo = 25,
            Money_negativo = 26,
            Fama_negativo = 27,
            Cansancio_negativo = 28,
            Hambre_negativo = 29,
            Subscriptores_negativo = 30,
            Status_subscriptores_negativo = 31,
            Nivel_amigo_negativo = 32,
            Item_negativo = 33,
            Channel_type = 34
        }
	}
}
