/*
 * A thin layer over DAOData.Exam in which every constructor forwards straight to the base. The
 * static properties re-expose the base's table and primary-key names so callers can reach them
 * through DAO.Exam.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
     [System.Serializable]
     public class Exam:DAOData.Exam
     {
		public Exam():base() {}
		public Exam(long id):base(id) {}
		public Exam(long id, List<Fields> fields):base(id, fields) {}
		protected internal Exam(DataRow dr) : base(dr){}
	
        /// <summary>
        /// The new modifier hides the base type's enum of the same name, so code in this namespace
        /// names Exam.ConcurrencyOptions; Exams defaults to Ignore.
        /// </summary>
        public new enum ConcurrencyOptions
        {
            Ignore,
            Strict,
        };

        /// <summary>
        /// One member per column; the List&lt;Fields&gt; constructor overloads pass a chosen subset
        /// of these to the base.
        /// </summary>
        public enum Fields
        {
            Id,
            Id_savegame,
            Hours_study_week,
            Times_study_week,
            Times_study_month,
            Mark,
            Day,
            Done,
            Mom_appeared,
            Mom_appeared_after,
        };

        public Exam(ConcurrencyOptions concurrency):base(concurrency) {}
        public Exam(long id, ConcurrencyOptions concurrency):base (id, concurrency) {}
        public Exam(long id, List<Fields> fields, ConcurrencyOptions concurrency):base (id, fields, concurrency) {}
        protected internal Exam(DataRow dr, ConcurrencyOptions concurrency):base (dr, concurrency) {}

		
		public static string LgTableName
		{
			get { return Exam.LayerGenTableName; }
		}
		
		public static string LgTableNameDelimited
		{
			get { return Exam.LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Exposes the base's _isUpdate flag only to this assembly and to subclasses.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return this._isUpdate;
		}

                public static string LgPrimaryKeyName
                {
                    get { return Exam.LayerGenPrimaryKey; }
                }
     }
 }
