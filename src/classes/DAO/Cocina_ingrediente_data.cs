#if UNITY_5_3_OR_NEWER
namespace DAO
{
    [System.Serializable]
    public class Cocina_ingrediente_data : DAOData.Cocina_ingrediente_data
    {
        #region Constructors
        
        public Cocina_ingrediente_data() { }

        public Cocina_ingrediente_data(long id) : base(id) { }

        public Cocina_ingrediente_data(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields) { }

        protected internal Cocina_ingrediente_data(System.Data.DataRow dr) : base(dr) { }
    
        public Cocina_ingrediente_data(ConcurrencyOptions concurrency) : base(concurrency) { }

        public Cocina_ingrediente_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }

        public Cocina_ingrediente_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

        protected internal Cocina_ingrediente_data(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        #endregion

        #region Table Info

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

        #endregion

        #region Enums

        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        public enum Fields
        {
            Id,
            Nombre,
            Imagen,
            Id_familia,
            Peso,
            Calidad,
            Precio,
            Nivel_minimo,
            Max_stock,
            Refresco_stock,
            Tiempo_entrega,
            Cantidad_por_slot,
            Id_companyia
        }

        #endregion
    }
}
#endif
