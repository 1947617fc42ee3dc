/*
 * Exposes a Story_data type in the DAO namespace that adds no behavior of its own; each
 * constructor hands its id, field list, DataRow or concurrency option unchanged to the matching
 * DAOData.Story_data base constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Mono.Data.Sqlite;

namespace DAO
{
    public partial class Story_data : DAOData.Story_data {
        public Story_data() : base() {}
        public Story_data(DAO.Story_data.ConcurrencyOptions concurrency) : base(concurrency) {}
        public Story_data(long id) : base(id) {}
		public Story_data(long id, List<Story_data.Fields> fields) : base(id, fields) {}
        /// <summary>
        /// Takes an existing DataRow instead of an id; the base constructor decides how the row is
        /// used.
        /// </summary>
        public Story_data(DataRow dr) : base(dr) {}
        public Story_data(long id, DAO.Story_data.ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Story_data(long id, List<Story_data.Fields> fields, DAO.Story_data.ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        public Story_data(DataRow dr, DAO.Story_data.ConcurrencyOptions concurrency) : base(dr, concurrency) {}
        
    }
}
