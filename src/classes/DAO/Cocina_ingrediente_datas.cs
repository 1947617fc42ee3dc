#if UNITY_5_3_OR_NEWER
namespace DAO
{
    [System.Serializable]
    public class Cocina_ingrediente_datas : System.Collections.Generic.List<Cocina_ingrediente_data>
    {
        private readonly Cocina_ingrediente_data.ConcurrencyOptions _concurrency;

        public Cocina_ingrediente_datas(Cocina_ingrediente_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Cocina_ingrediente_datas()
        {
            _concurrency = Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            Clear();
            foreach (System.Data.DataRow dr in dataRows)
            {
                Add(new Cocina_ingrediente_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            System.Data.DataTable dt = DAOData.Cocina_ingrediente_data.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
        public void GetAll()
        {
            System.Data.DataTable dt = DAOData.Cocina_ingrediente_data.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
#endif
