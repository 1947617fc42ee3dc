/*
 * Maps one row of the SQLite table cocina_desafio_data onto an abstract object that is loaded by
 * id (all columns or a chosen subset) or from a DataRow, and written back by Save as an INSERT or
 * an UPDATE depending on whether it came from the database. Each column has a backing field plus
 * an entry in a per-instance dictionary that records whether it is NULL. Setters keep that entry
 * current and mark the object dirty, and the statement parameters send DBNull for every column
 * flagged as NULL. A partial load makes the object read-only, so Save refuses to write unless it
 * is forced. When a concurrency option other than Ignore is chosen, a byte snapshot of all
 * property values is taken after each load or save and compared with a fresh read of the row
 * before an UPDATE runs.
 */
using Fields = DAO.Cocina_desafio_data.Fields;
using ConcurrencyOptions = DAO.Cocina_desafio_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract, so instances come from a derived type; IsDataEqual builds one of those,
    /// DAO.Cocina_desafio_data, from a single id to re-read the current row.
    /// </summary>
    [System.Serializable]
    public abstract class Cocina_desafio_data
    {
        protected const string LayerGenTableName	   = "cocina_desafio_data";
        protected const string LayerGenTableNameDelimited = "[cocina_desafio_data]";
        private   const string LayerGenFieldNames		   = "[combo],[dificultad],[fecha_creacion],[grabar_video],[id_organizador],[jugadores],[paciencia_tipo],[platos],[puntuacion],[puntuacion_a_superar],[refresco],[tema_del_dia]";
        private   const string LayerGenValueNames		   = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
        /// <summary>
        /// Column name of the primary key. It is used both as the Fields.Id entry in
        /// _internalNameDictionary and as the column index when Get reads the key out of the
        /// reader.
        /// </summary>
        protected const string LayerGenPrimaryKey	   = "id";
        /// <summary>
        /// Stays 0 on a new object until an INSERT stores the value returned by
        /// last_insert_rowid(), or until Get or Fill reads it from a row.
        /// </summary>
        private long _id;
        /// <summary>
        /// This attribute is mapped to the database column: jugadores - varchar
        /// </summary>
        private string _jugadores;
        /// <summary>
        /// This attribute is mapped to the database column: platos - varchar
        /// </summary>
        private string _platos;
        /// <summary>
        /// This attribute is mapped to the database column: tema_del_dia - int
        /// </summary>
        private long _tema_del_dia;
        /// <summary>
        /// This attribute is mapped to the database column: dificultad - int
        /// </summary>
        private long _dificultad;
        /// <summary>
        /// This attribute is mapped to the database column: paciencia_tipo - int
        /// </summary>
        private long _paciencia_tipo;
        /// <summary>
        /// This attribute is mapped to the database column: puntuacion - int
        /// </summary>
        private long _puntuacion;
        /// <summary>
        /// This attribute is mapped to the database column: grabar_video - int
        /// </summary>
        private long _grabar_video;
        /// <summary>
        /// This attribute is mapped to the database column: id_organizador - int
        /// </summary>
        private long _id_organizador;
        /// <summary>
        /// This attribute is mapped to the database column: fecha_creacion - datetime
        /// </summary>
        private float _fecha_creacion;
        /// <summary>
        /// This attribute is mapped to the database column: combo - int
        /// </summary>
        private long _combo;
        /// <summary>
        /// This attribute is mapped to the database column: refresco - int
        /// </summary>
        private long _refresco;
        /// <summary>
        /// This attribute is mapped to the database column: puntuacion_a_superar - int
        /// </summary>
        private long _puntuacion_a_superar;

        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load, a save or a
        /// delete. Save returns at once without touching the database while this is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses the statement Save issues: false sends an INSERT, true sends an UPDATE keyed on
        /// _oldPrimaryKeyValue. It is true for objects built from an id or a DataRow and becomes
        /// true after a successful insert.
        /// </summary>
        protected bool _isUpdate;
        // refers to partial loading of datatable
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of all property values built by GetSerializedObject after a load or save. It is
        /// only filled when _concurrency is not Ignore, and IsDataEqual compares it against a fresh
        /// read.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction. Any value other than Ignore turns on snapshotting and the
        /// out-of-sync check before an UPDATE.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// A value of true means the column is NULL. Every constructor registers all thirteen
        /// fields as true, so a field that is never loaded or assigned is written as DBNull.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Translates a Fields value to its bare column name. Get uses it to build the SELECT list
        /// and Fill uses it to look up DataRow columns.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// The key the row had when it was last loaded, inserted or updated. The UPDATE's WHERE
        /// clause binds this value rather than the current _id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #region Constructors
        /// <summary>
        /// Builds an empty object for a new row: _isUpdate is false, so the first Save with a dirty
        /// object issues an INSERT. Every column starts flagged as NULL.
        /// </summary>
        protected Cocina_desafio_data()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty  = false;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            // Id has not been assigned here, so this records 0 as the old key.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with the given id and treats the object as existing, so
        /// Save updates it. A missing row surfaces as the wrapped exception thrown from Get.
        /// </summary>
        protected Cocina_desafio_data(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty  = false;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            // The dictionaries must be filled before Get runs, because Get calls SetNull and
            // UnsetNull on them. The old key is taken from the loaded id only after the load
            // completes.
            Get(id); _oldPrimaryKeyValue = _id;
        }

/// <summary>
/// Loads only the listed columns plus id. A non-empty list makes the object read-only so that Save
/// cannot overwrite the columns that were not read with their defaults.
/// </summary>
protected Cocina_desafio_data(long id, System.Collections.Generic.List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty  = false;
            // A null or empty list makes Get select "*", so in that case the object holds a full
            // row and stays writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            Get(id, fields); _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Wraps an existing DataRow, for example one from GetAll or GetBySqlStatement. _isDirty is
        /// not set first because Fill runs setters that set it anyway.
        /// </summary>
        protected Cocina_desafio_data(System.Data.DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            // If any table column is absent from the row's table, Fill switches the object to
            // read-only.
            Fill(dr);
            // Fill's setters and SetNull calls all mark the object dirty, so this clears the flag;
            // a freshly wrapped row therefore does not cause a write on Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor, but stores a concurrency option. A snapshot is
        /// first taken when the object is inserted.
        /// </summary>
        protected Cocina_desafio_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty  = false;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Full load by id with a concurrency option. _concurrency is assigned before Get runs,
        /// which is required because Get only takes the snapshot when the option is not Ignore.
        /// </summary>
        protected Cocina_desafio_data(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty  = false;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            Get(id); _oldPrimaryKeyValue = _id;
        }

/// <summary>
/// Partial load with a concurrency option. The snapshot taken in Get then holds defaults for the
/// columns that were not selected.
/// </summary>
protected Cocina_desafio_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty  = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            Get(id, fields); _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow wrapper with a concurrency option. Fill takes the snapshot at its end, so
        /// _concurrency has to be assigned first.
        /// </summary>
        protected Cocina_desafio_data(System.Data.DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            
            
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id,  true );
            _nullDictionary.Add(Fields.Jugadores,  true );
            _nullDictionary.Add(Fields.Platos,  true );
            _nullDictionary.Add(Fields.Tema_del_dia,  true );
            _nullDictionary.Add(Fields.Dificultad,  true );
            _nullDictionary.Add(Fields.Paciencia_tipo,  true );
            _nullDictionary.Add(Fields.Puntuacion,  true );
            _nullDictionary.Add(Fields.Grabar_video,  true );
            _nullDictionary.Add(Fields.Id_organizador,  true );
            _nullDictionary.Add(Fields.Fecha_creacion,  true );
            _nullDictionary.Add(Fields.Combo,  true );
            _nullDictionary.Add(Fields.Refresco,  true );
            _nullDictionary.Add(Fields.Puntuacion_a_superar,  true );
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Jugadores, "jugadores");
            _internalNameDictionary.Add(Fields.Platos, "platos");
            _internalNameDictionary.Add(Fields.Tema_del_dia, "tema_del_dia");
            _internalNameDictionary.Add(Fields.Dificultad, "dificultad");
            _internalNameDictionary.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            _internalNameDictionary.Add(Fields.Puntuacion, "puntuacion");
            _internalNameDictionary.Add(Fields.Grabar_video, "grabar_video");
            _internalNameDictionary.Add(Fields.Id_organizador, "id_organizador");
            _internalNameDictionary.Add(Fields.Fecha_creacion, "fecha_creacion");
            _internalNameDictionary.Add(Fields.Combo, "combo");
            _internalNameDictionary.Add(Fields.Refresco, "refresco");
            _internalNameDictionary.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            
            
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        /// <summary>
        /// The setter is protected and marks the object dirty but leaves the NULL flag untouched;
        /// Fill and Get call UnsetNull(Fields.Id) themselves after assigning.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set{ _id = value; _isDirty = true;}        }

        public virtual string Jugadores
        {
            get { return _jugadores;}
            // Assigning null flags the column as NULL, which makes Save send DBNull. Any other
            // string, including an empty one, clears the flag.
            set 
			{ 
                _jugadores = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Jugadores);
                else UnsetNull(Fields.Jugadores);
            }
        }

        public virtual string Platos
        {
            get { return _platos;}
            set 
			{ 
                _platos = value;
                _isDirty = true;
                if (value == null) SetNull(Fields.Platos);
                else UnsetNull(Fields.Platos);
            }
        }

        /// <summary>
        /// This and the other numeric setters always clear the NULL flag, even when the value is 0.
        /// The only way to store NULL is SetNull(Fields.Tema_del_dia).
        /// </summary>
        public virtual long Tema_del_dia
        {
            get { return _tema_del_dia;}
            set 
			{ 
                _tema_del_dia = value;
                _isDirty = true;
                UnsetNull(Fields.Tema_del_dia);
            }
        }

        public virtual long Dificultad
        {
            get { return _dificultad;}
            set 
			{ 
                _dificultad = value;
                _isDirty = true;
                UnsetNull(Fields.Dificultad);
            }
        }

        public virtual long Paciencia_tipo
        {
            get { return _paciencia_tipo;}
            set 
			{ 
                _paciencia_tipo = value;
                _isDirty = true;
                UnsetNull(Fields.Paciencia_tipo);
            }
        }

        public virtual long Puntuacion
        {
            get { return _puntuacion;}
            set 
			{ 
                _puntuacion = value;
                _isDirty = true;
                UnsetNull(Fields.Puntuacion);
            }
        }

        public virtual long Grabar_video
        {
            get { return _grabar_video;}
            set 
			{ 
                _grabar_video = value;
                _isDirty = true;
                UnsetNull(Fields.Grabar_video);
            }
        }

        public virtual long Id_organizador
        {
            get { return _id_organizador;}
            set 
			{ 
                _id_organizador = value;
                _isDirty = true;
                UnsetNull(Fields.Id_organizador);
            }
        }

        /// <summary>
        /// The value is held as a float for a column the mapping calls datetime. It is bound as
        /// DbType.Single when saved and snapshotted as 4 bytes.
        /// </summary>
        public virtual float Fecha_creacion
        {
            get { return _fecha_creacion;}
            set 
			{ 
                _fecha_creacion = value;
                _isDirty = true;
                UnsetNull(Fields.Fecha_creacion);
            }
        }

        public virtual long Combo
        {
            get { return _combo;}
            set 
			{ 
                _combo = value;
                _isDirty = true;
                UnsetNull(Fields.Combo);
            }
        }

        public virtual long Refresco
        {
            get { return _refresco;}
            set 
			{ 
                _refresco = value;
                _isDirty = true;
                UnsetNull(Fields.Refresco);
            }
        }

        /// <summary>
        /// Last of the numeric columns; it follows the same rule as the others, so a NULL must be
        /// requested through SetNull.
        /// </summary>
        public virtual long Puntuacion_a_superar
        {
            get { return _puntuacion_a_superar;}
            set 
			{ 
                _puntuacion_a_superar = value;
                _isDirty = true;
                UnsetNull(Fields.Puntuacion_a_superar);
            }
        }

        /// <summary>
        /// Copies each table column found in the DataRow into its property. A DBNull value only
        /// sets the NULL flag and leaves the backing field as it was. A column that is missing from
        /// the row's table also flags the field NULL and makes the object read-only, so Save will
        /// then refuse unless forced.
        /// </summary>
        protected void Fill(System.Data.DataRow dr)
        {
            // HasField checks the table's column collection, not the value, so a column that is
            // present but holds DBNull still counts as loaded.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
              // The (long) unboxing requires the cell to hold exactly an Int64; any other boxed
              // type throws InvalidCastException. The same rule applies to every numeric column
              // below except Fecha_creacion.
              if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) SetNull(Fields.Id);
              else { Id = (long) dr[_internalNameDictionary[Fields.Id]]; UnsetNull(Fields.Id);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Id);}
            if (HasField(_internalNameDictionary[Fields.Jugadores], dr))
            {
              if (dr[_internalNameDictionary[Fields.Jugadores]] == System.DBNull.Value) SetNull(Fields.Jugadores);
              else { Jugadores = (string) dr[_internalNameDictionary[Fields.Jugadores]]; UnsetNull(Fields.Jugadores);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Jugadores);}
            if (HasField(_internalNameDictionary[Fields.Platos], dr))
            {
              if (dr[_internalNameDictionary[Fields.Platos]] == System.DBNull.Value) SetNull(Fields.Platos);
              else { Platos = (string) dr[_internalNameDictionary[Fields.Platos]]; UnsetNull(Fields.Platos);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Platos);}
            if (HasField(_internalNameDictionary[Fields.Tema_del_dia], dr))
            {
              if (dr[_internalNameDictionary[Fields.Tema_del_dia]] == System.DBNull.Value) SetNull(Fields.Tema_del_dia);
              else { Tema_del_dia = (long) dr[_internalNameDictionary[Fields.Tema_del_dia]]; UnsetNull(Fields.Tema_del_dia);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Tema_del_dia);}
            if (HasField(_internalNameDictionary[Fields.Dificultad], dr))
            {
              if (dr[_internalNameDictionary[Fields.Dificultad]] == System.DBNull.Value) SetNull(Fields.Dificultad);
              else { Dificultad = (long) dr[_internalNameDictionary[Fields.Dificultad]]; UnsetNull(Fields.Dificultad);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Dificultad);}
            if (HasField(_internalNameDictionary[Fields.Paciencia_tipo], dr))
            {
              if (dr[_internalNameDictionary[Fields.Paciencia_tipo]] == System.DBNull.Value) SetNull(Fields.Paciencia_tipo);
              else { Paciencia_tipo = (long) dr[_internalNameDictionary[Fields.Paciencia_tipo]]; UnsetNull(Fields.Paciencia_tipo);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Paciencia_tipo);}
            if (HasField(_internalNameDictionary[Fields.Puntuacion], dr))
            {
              if (dr[_internalNameDictionary[Fields.Puntuacion]] == System.DBNull.Value) SetNull(Fields.Puntuacion);
              else { Puntuacion = (long) dr[_internalNameDictionary[Fields.Puntuacion]]; UnsetNull(Fields.Puntuacion);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Puntuacion);}
            if (HasField(_internalNameDictionary[Fields.Grabar_video], dr))
            {
              if (dr[_internalNameDictionary[Fields.Grabar_video]] == System.DBNull.Value) SetNull(Fields.Grabar_video);
              else { Grabar_video = (long) dr[_internalNameDictionary[Fields.Grabar_video]]; UnsetNull(Fields.Grabar_video);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Grabar_video);}
            if (HasField(_internalNameDictionary[Fields.Id_organizador], dr))
            {
              if (dr[_internalNameDictionary[Fields.Id_organizador]] == System.DBNull.Value) SetNull(Fields.Id_organizador);
              else { Id_organizador = (long) dr[_internalNameDictionary[Fields.Id_organizador]]; UnsetNull(Fields.Id_organizador);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Id_organizador);}
            if (HasField(_internalNameDictionary[Fields.Fecha_creacion], dr))
            {
              // Convert.ToSingle accepts any convertible value, so this column may arrive as a
              // double, an integer or a numeric string. For example, a cell holding 3.5 (double)
              // becomes 3.5f.
              if (dr[_internalNameDictionary[Fields.Fecha_creacion]] == System.DBNull.Value) SetNull(Fields.Fecha_creacion);
              else { Fecha_creacion = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Fecha_creacion]]); UnsetNull(Fields.Fecha_creacion);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Fecha_creacion);}
            if (HasField(_internalNameDictionary[Fields.Combo], dr))
            {
              if (dr[_internalNameDictionary[Fields.Combo]] == System.DBNull.Value) SetNull(Fields.Combo);
              else { Combo = (long) dr[_internalNameDictionary[Fields.Combo]]; UnsetNull(Fields.Combo);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Combo);}
            if (HasField(_internalNameDictionary[Fields.Refresco], dr))
            {
              if (dr[_internalNameDictionary[Fields.Refresco]] == System.DBNull.Value) SetNull(Fields.Refresco);
              else { Refresco = (long) dr[_internalNameDictionary[Fields.Refresco]]; UnsetNull(Fields.Refresco);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Refresco);}
            if (HasField(_internalNameDictionary[Fields.Puntuacion_a_superar], dr))
            {
              if (dr[_internalNameDictionary[Fields.Puntuacion_a_superar]] == System.DBNull.Value) SetNull(Fields.Puntuacion_a_superar);
              else { Puntuacion_a_superar = (long) dr[_internalNameDictionary[Fields.Puntuacion_a_superar]]; UnsetNull(Fields.Puntuacion_a_superar);} 
            }
			else { _isReadOnly = true; SetNull(Fields.Puntuacion_a_superar);}
            
            
            // The snapshot is taken only after every column has been assigned, so it reflects the
            // whole row as loaded.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// A linear scan over the reader's columns with an exact, case-sensitive name comparison.
        /// It returns false when the column was not part of the SELECT list.
        /// </summary>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
        {
            for (int x = 0; x < reader.FieldCount; x++)
            {
                if (reader.GetName(x) == fieldName) return true;
            }
            return false;
        }

        /// <summary>
        /// The DataRow overload asks the row's table schema, so the answer is the same for every
        /// row of one DataTable.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Reads one row by id into this object. A null or empty list selects every column;
        /// otherwise only the listed columns plus id are selected, and every unselected field ends
        /// up flagged NULL. The method finishes with _isDirty false and, when concurrency is
        /// enabled, with a new snapshot.
        /// </summary>
        protected void Get(long id, System.Collections.Generic.List<Fields> fields)
        {
            // id always leads the list so that the key can be read back. For fields [Platos,
            // Combo] the list becomes "[id],[platos],[combo]". Listing Fields.Id as well would
            // select [id] a second time.
            string sql = "[id]," ;
            if (fields == null || fields.Count == 0) sql = "*";
            else
            {
                foreach (Fields field in fields)
                {
                    sql += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the single trailing comma left by the loop; "[id],[platos]," becomes
                // "[id],[platos]".
                sql = sql.TrimEnd(',');
            }
            // For id 5 and the list above this gives "SELECT [id],[platos],[combo] FROM
            // [cocina_desafio_data] WHERE id=5". The id is a long, so its text is only digits and
            // an optional sign.
            sql = "SELECT " + sql + " FROM [cocina_desafio_data] WHERE id=" + id;
            
            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command and the reader are released by the using blocks.
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection  = conn;
                // Every failure inside this try, including the RowNotFoundException below, is
                // rethrown as a plain System.Exception whose message carries the SQL and whose
                // InnerException holds the original error. Callers looking for
                // RowNotFoundException must therefore inspect InnerException.
                try {
                    using (Mono.Data.Sqlite.SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // An id with no matching row stops the load before any property changes.
                        if (!dr.HasRows) { throw new DAO.RowNotFoundException("cocina_desafio_data: Could not find row with id of " + id);
                        }
                        // With id as the key at most one row matches. If several rows did match,
                        // each would overwrite the properties and the last one would win.
                        while (dr.Read())
                        {
                            // Read through the setter, which marks the object dirty; the flag is
                            // cleared once all columns have been read.
                            Id = (long) dr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A column missing from a partial SELECT and a column holding NULL are
                            // treated the same way: the field is flagged NULL and keeps its
                            // current value.
                            if (!HasField("jugadores", dr) || dr.IsDBNull(dr.GetOrdinal("jugadores")))
                            {
                                SetNull(Fields.Jugadores);
                            }
                            else
                            {
                                Jugadores = (string)dr["jugadores"];
                                UnsetNull(Fields.Jugadores);
                            }
                            if (!HasField("platos", dr) || dr.IsDBNull(dr.GetOrdinal("platos")))
                            {
                                SetNull(Fields.Platos);
                            }
                            else
                            {
                                Platos = (string)dr["platos"];
                                UnsetNull(Fields.Platos);
                            }
                            if (!HasField("tema_del_dia", dr) || dr.IsDBNull(dr.GetOrdinal("tema_del_dia")))
                            {
                                SetNull(Fields.Tema_del_dia);
                            }
                            else
                            {
                                Tema_del_dia = (long)dr["tema_del_dia"];
                                UnsetNull(Fields.Tema_del_dia);
                            }
                            if (!HasField("dificultad", dr) || dr.IsDBNull(dr.GetOrdinal("dificultad")))
                            {
                                SetNull(Fields.Dificultad);
                            }
                            else
                            {
                                Dificultad = (long)dr["dificultad"];
                                UnsetNull(Fields.Dificultad);
                            }
                            if (!HasField("paciencia_tipo", dr) || dr.IsDBNull(dr.GetOrdinal("paciencia_tipo")))
                            {
                                SetNull(Fields.Paciencia_tipo);
                            }
                            else
                            {
                                Paciencia_tipo = (long)dr["paciencia_tipo"];
                                UnsetNull(Fields.Paciencia_tipo);
                            }
                            if (!HasField("puntuacion", dr) || dr.IsDBNull(dr.GetOrdinal("puntuacion")))
                            {
                                SetNull(Fields.Puntuacion);
                            }
                            else
                            {
                                Puntuacion = (long)dr["puntuacion"];
                                UnsetNull(Fields.Puntuacion);
                            }
                            if (!HasField("grabar_video", dr) || dr.IsDBNull(dr.GetOrdinal("grabar_video")))
                            {
                                SetNull(Fields.Grabar_video);
                            }
                            else
                            {
                                Grabar_video = (long)dr["grabar_video"];
                                UnsetNull(Fields.Grabar_video);
                            }
                            if (!HasField("id_organizador", dr) || dr.IsDBNull(dr.GetOrdinal("id_organizador")))
                            {
                                SetNull(Fields.Id_organizador);
                            }
                            else
                            {
                                Id_organizador = (long)dr["id_organizador"];
                                UnsetNull(Fields.Id_organizador);
                            }
                            if (!HasField("fecha_creacion", dr) || dr.IsDBNull(dr.GetOrdinal("fecha_creacion")))
                            {
                                SetNull(Fields.Fecha_creacion);
                            }
                            else
                            {
                                // This is a direct unboxing cast, unlike the Convert.ToSingle used
                                // in Fill, so it succeeds only when the reader returns a boxed
                                // Single.
                                Fecha_creacion = (float)(dr["fecha_creacion"]);
                                UnsetNull(Fields.Fecha_creacion);
                            }
                            if (!HasField("combo", dr) || dr.IsDBNull(dr.GetOrdinal("combo")))
                            {
                                SetNull(Fields.Combo);
                            }
                            else
                            {
                                Combo = (long)dr["combo"];
                                UnsetNull(Fields.Combo);
                            }
                            if (!HasField("refresco", dr) || dr.IsDBNull(dr.GetOrdinal("refresco")))
                            {
                                SetNull(Fields.Refresco);
                            }
                            else
                            {
                                Refresco = (long)dr["refresco"];
                                UnsetNull(Fields.Refresco);
                            }
                            if (!HasField("puntuacion_a_superar", dr) || dr.IsDBNull(dr.GetOrdinal("puntuacion_a_superar")))
                            {
                                SetNull(Fields.Puntuacion_a_superar);
                            }
                            else
                            {
                                Puntuacion_a_superar = (long)dr["puntuacion_a_superar"];
                                UnsetNull(Fields.Puntuacion_a_superar);
                            }
                        }
                        
                        
                        // The setters and SetNull calls above all set _isDirty, so it is reset
                        // here to mark the object as matching the database.
                        _isDirty = false;
                        // The snapshot comes after _isDirty is reset and after all columns are
                        // read, so a later IsDataEqual compares against exactly what was loaded.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                } catch (System.Exception ex) { throw new System.Exception("SQL: " + cmd.CommandText, ex); }            }        }

        /// <summary>
        /// Full-row load: passing null makes Get select "*".
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

		#region NULL
        /// <summary>
        /// Clears the NULL flag without touching _isDirty; the setters that call it mark the object
        /// dirty themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public way to store NULL in any column, including the numeric ones whose setters cannot
        /// express it. It marks the object dirty, so the next Save writes DBNull for that column.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Returns the flag kept for the field. A Fields value that the constructors did not
        /// register raises KeyNotFoundException.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Runs after a delete: every column except Id is flagged NULL while the backing fields
        /// keep their old values, so a later INSERT would send DBNull for any column that is not
        /// set again.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Jugadores] = true;
            _nullDictionary[Fields.Platos] = true;
            _nullDictionary[Fields.Tema_del_dia] = true;
            _nullDictionary[Fields.Dificultad] = true;
            _nullDictionary[Fields.Paciencia_tipo] = true;
            _nullDictionary[Fields.Puntuacion] = true;
            _nullDictionary[Fields.Grabar_video] = true;
            _nullDictionary[Fields.Id_organizador] = true;
            _nullDictionary[Fields.Fecha_creacion] = true;
            _nullDictionary[Fields.Combo] = true;
            _nullDictionary[Fields.Refresco] = true;
            _nullDictionary[Fields.Puntuacion_a_superar] = true;
            // Id is not cleared, so the old key still equals the deleted row's id.
            _oldPrimaryKeyValue = _id;
        }
		#endregion
		
		/// <summary>
		/// Deletes the row with the current _id and turns the object back into a new, unsaved one.
		/// Because _isDirty ends false, a following Save does nothing until a property is set;
		/// after that, Save issues an INSERT.
		/// </summary>
		public void Delete()
        {
            // Uses the current _id, not _oldPrimaryKeyValue. A new object whose id is still 0
            // targets id 0.
            var sql = "DELETE FROM [cocina_desafio_data] WHERE [id]=" + _id;
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            { 
				cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                try {
                cmd.ExecuteNonQuery();} catch (System.Exception ex) { throw new System.Exception("SQL: " + cmd.CommandText, ex); }            }
            // These state changes run only when the DELETE succeeded; a failure leaves the wrapped
            // exception propagating and the object unchanged.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Normal save: an object built from a partial load throws ReadOnlyException instead of
        /// writing.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// forceSave true skips the read-only check. Columns that were never loaded are then
        /// written as DBNull, because their flags are still set.
        /// </summary>
        public void Save(bool forceSave)
        {
            // Checked before the read-only test, so an unmodified read-only object returns quietly
            // instead of throwing.
            if (!_isDirty) return;

            if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("cocina_desafio_data is in a read-only state because only partial fields have been loaded!");
            
            // A new object, or one that has been deleted, goes through INSERT; one loaded or
            // already inserted goes through UPDATE.
            if (!_isUpdate)
            {
                // The second statement returns the rowid SQLite just assigned, which ExecuteScalar
                // hands back as the new id. Columns are listed alphabetically, and @val1 to @val12
                // follow that same order.
                string sql = @"INSERT INTO [cocina_desafio_data] ([combo],[dificultad],[fecha_creacion],[grabar_video],[id_organizador],[jugadores],[paciencia_tipo],[platos],[puntuacion],[puntuacion_a_superar],[refresco],[tema_del_dia]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";
                Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
                {
                    // When the error message contains "is full", the exception is passed to
                    // SqliteDatabase.HandleDiskFullException instead of being wrapped. If that
                    // call returns, the state updates below are skipped, so _id, _isUpdate and
                    // _isDirty keep their old values and a later Save tries the INSERT again.
                    // Every other error is rethrown with the SQL text.
                    try {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sql;
                    // Each column's parameter is DBNull when its flag says NULL and the backing
                    // field otherwise; the DbType matches the field's type: Int64, Single or
                    // String.
                    cmd.Parameters.Add(IsNull(Fields.Combo) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _combo});
                    cmd.Parameters.Add(IsNull(Fields.Dificultad) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _dificultad});
                    cmd.Parameters.Add(IsNull(Fields.Fecha_creacion) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single) {Value = _fecha_creacion});
                    cmd.Parameters.Add(IsNull(Fields.Grabar_video) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _grabar_video});
                    cmd.Parameters.Add(IsNull(Fields.Id_organizador) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _id_organizador});
                    cmd.Parameters.Add(IsNull(Fields.Jugadores) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.String) {Value = _jugadores});
                    cmd.Parameters.Add(IsNull(Fields.Paciencia_tipo) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _paciencia_tipo});
                    cmd.Parameters.Add(IsNull(Fields.Platos) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String) {Value = _platos});
                    cmd.Parameters.Add(IsNull(Fields.Puntuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _puntuacion});
                    cmd.Parameters.Add(IsNull(Fields.Puntuacion_a_superar) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _puntuacion_a_superar});
                    cmd.Parameters.Add(IsNull(Fields.Refresco) ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _refresco});
                    cmd.Parameters.Add(IsNull(Fields.Tema_del_dia) ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _tema_del_dia});
                    object insertedId = cmd.ExecuteScalar();
                    // The unboxing requires the scalar to be an Int64, which is the type SQLite's
                    // integer rowid comes back as.
                    _id = (long)insertedId;
                    
                    
                    // From here on the object counts as an existing row, so the next dirty Save
                    // issues an UPDATE keyed on this id.
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;
                    // The snapshot is taken after the insert, so a concurrency check on a later
                    // update compares against the values that were just written.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                } catch (System.Exception ex) { if (ex.Message.Contains("is full")) {  SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex); } else { throw new System.Exception("SQL: " + cmd.CommandText, ex); } } }
            }
            else {
                // The WHERE clause binds @val13 to _oldPrimaryKeyValue; [id] is not in the SET
                // list, so the row's key is never changed by this statement.
                string sql = @"UPDATE [cocina_desafio_data] SET [combo]=@val1,[dificultad]=@val2,[fecha_creacion]=@val3,[grabar_video]=@val4,[id_organizador]=@val5,[jugadores]=@val6,[paciencia_tipo]=@val7,[platos]=@val8,[puntuacion]=@val9,[puntuacion_a_superar]=@val10,[refresco]=@val11,[tema_del_dia]=@val12 WHERE id=@val13";
                Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
                { 
                    
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(IsNull(Fields.Combo) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _combo});
                    cmd.Parameters.Add(IsNull(Fields.Dificultad) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _dificultad});
                    cmd.Parameters.Add(IsNull(Fields.Fecha_creacion) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single) {Value = _fecha_creacion});
                    cmd.Parameters.Add(IsNull(Fields.Grabar_video) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _grabar_video});
                    cmd.Parameters.Add(IsNull(Fields.Id_organizador) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _id_organizador});
                    cmd.Parameters.Add(IsNull(Fields.Jugadores) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.String) {Value = _jugadores});
                    cmd.Parameters.Add(IsNull(Fields.Paciencia_tipo) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _paciencia_tipo});
                    cmd.Parameters.Add(IsNull(Fields.Platos) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.String) {Value = _platos});
                    cmd.Parameters.Add(IsNull(Fields.Puntuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _puntuacion});
                    cmd.Parameters.Add(IsNull(Fields.Puntuacion_a_superar) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _puntuacion_a_superar});
                    cmd.Parameters.Add(IsNull(Fields.Refresco) ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _refresco});
                    cmd.Parameters.Add(IsNull(Fields.Tema_del_dia) ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _tema_del_dia});
                    // Unlike the other parameters, this one has no explicit DbType; AddWithValue
                    // infers it from the long value.
                    cmd.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);
                    // The check runs before the try, so an OutOfSyncException reaches the caller
                    // without being wrapped and nothing is written. IsDataEqual re-reads the row,
                    // so a row deleted by someone else surfaces as Get's wrapped exception.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual())
                        {
                            throw new DAO.OutOfSyncException("cocina_desafio_data: Row is out of sync with database! Changes not written to database!");                        
                        }                    
                    }
                    // On success the snapshot is refreshed and the old key is moved to the current
                    // id. A disk-full error leaves _isDirty true, so the same change can be saved
                    // again.
                    try {
                    cmd.ExecuteNonQuery();
                    
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                } catch (System.Exception ex) { if (ex.Message.Contains("is full")) {  SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex); } else {throw new System.Exception("SQL: " + cmd.CommandText, ex); } } }
            }
        }
        
        /// <summary>
        /// Returns every column of every row, so each DataRow gives a writable object when passed
        /// to the DataRow constructor.
        /// </summary>
        internal static System.Data.DataTable GetAll() 
        { 
            return GetBySqlStatement("SELECT * FROM [cocina_desafio_data]" ) ; 
        }

        /// <summary>
        /// Runs a caller-written SELECT in which {0}, {1} and so on are replaced by the arguments
        /// in order. String arguments become SQL parameters; other arguments are formatted into the
        /// text with the invariant culture. The method returns the first result table, or null when
        /// the DataSet holds no table.
        /// </summary>
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams) 
        { 
            // count follows the placeholder index of every argument, while valCount numbers only
            // the string parameters. For example, ("ana", 10, "x") maps {0} to @val1, {1} to the
            // literal 10 and {2} to @val2.
            int count = 0;
            int valCount = 1;
            System.Collections.Generic.Dictionary<string, string> stringReplacements = new System.Collections.Generic.Dictionary<string,string>(); 
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first, so for "WHERE jugadores='{0}'" with "ana"
                    // the quotes go away and the text becomes "WHERE jugadores=@val1", with "ana"
                    // bound as the value.
                    sql = sql.Replace("'{" + count + "}'", "@val" + valCount );
                    // Bare placeholders are also accepted; braces keep "{1}" from matching inside
                    // "{10}".
                    sql = sql.Replace("{" + count + "}", "@val" + valCount );
                    stringReplacements.Add("@val" + valCount, (string)param);
                    valCount++;
                }
                else {
                    // Numbers become invariant text: 2.5 gives "2.5" whatever the thread culture.
                    // A null argument is not a string, and Convert.ToString turns it into an empty
                    // string.
                    sql = sql.Replace("{" + count + "}", System.Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
                }
                count++;
            } 
            // The method is static and has no instance connection string, so it asks Universal for
            // the connection string directly.
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) 
            { 
                cmd.Connection  = conn;
                cmd.CommandType = System.Data.CommandType.Text; 
                cmd.CommandText = sql;
                // Adds one parameter per string argument, under the names the substitution loop
                // wrote into the SQL.
                foreach (System.Collections.Generic.KeyValuePair<string, string> item in stringReplacements)
                {
                    cmd.Parameters.AddWithValue(item.Key, item.Value);
                }
    
                try {
                using (Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter()) { using (System.Data.DataSet ds = new System.Data.DataSet()) {
                da.SelectCommand = cmd;
                // The data adapter creates one table per result set; only the first is returned.
                da.Fill(ds); if (ds.Tables.Count > 0) {
                return ds.Tables[0]; }}}} catch (System.Exception ex) { throw new System.Exception("SQL: " + cmd.CommandText, ex); }            } 
            // Reached only when the query produced no result table; errors do not come here
            // because they are rethrown from the catch.
            return null;
        }

        /// <summary>
        /// Builds a byte snapshot of the thirteen property values in a fixed order: Id, the two
        /// strings, then the remaining columns in declaration order. Two snapshots are equal only
        /// when every value matches. NULL flags are not included, so a NULL column compares by
        /// whatever its backing field holds.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_desafio_data cls)
        {
            // Passing the property as object boxes it, so the long and float checks in
            // ObjectToByteArray match. Each long gives 8 bytes and the float gives 4.
            byte[] val1 = ObjectToByteArray(cls.Id); // Id - long
            byte[] val2 = ObjectToByteArray(cls.Jugadores); // Jugadores - string
            byte[] val3 = ObjectToByteArray(cls.Platos); // Platos - string
            byte[] val4 = ObjectToByteArray(cls.Tema_del_dia); // Tema_del_dia - long
            byte[] val5 = ObjectToByteArray(cls.Dificultad); // Dificultad - long
            byte[] val6 = ObjectToByteArray(cls.Paciencia_tipo); // Paciencia_tipo - long
            byte[] val7 = ObjectToByteArray(cls.Puntuacion); // Puntuacion - long
            byte[] val8 = ObjectToByteArray(cls.Grabar_video); // Grabar_video - long
            byte[] val9 = ObjectToByteArray(cls.Id_organizador); // Id_organizador - long
            byte[] val10 = ObjectToByteArray(cls.Fecha_creacion); // Fecha_creacion - float
            byte[] val11 = ObjectToByteArray(cls.Combo); // Combo - long
            byte[] val12 = ObjectToByteArray(cls.Refresco); // Refresco - long
            byte[] val13 = ObjectToByteArray(cls.Puntuacion_a_superar); // Puntuacion_a_superar - long
            // The ten longs and the float take 84 bytes in total. With Jugadores "ab" (6 bytes)
            // and Platos null (0 bytes), the snapshot is 90 bytes long.
            byte[] serializedObject = new byte[val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length + val13.Length];

            // Each copy starts where the previous pieces end. For example, val3 begins at
            // val1.Length + val2.Length, which is 8 + 6 = 14 in the case above.
            System.Array.Copy(val1, 0, serializedObject, 0, val1.Length);
            System.Array.Copy(val2, 0, serializedObject, 0 + val1.Length, val2.Length);
            System.Array.Copy(val3, 0, serializedObject, 0 + val1.Length + val2.Length, val3.Length);
            System.Array.Copy(val4, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length, val4.Length);
            System.Array.Copy(val5, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length, val5.Length);
            System.Array.Copy(val6, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length, val6.Length);
            System.Array.Copy(val7, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length, val7.Length);
            System.Array.Copy(val8, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length, val8.Length);
            System.Array.Copy(val9, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length, val9.Length);
            System.Array.Copy(val10, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length, val10.Length);
            System.Array.Copy(val11, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length, val11.Length);
            System.Array.Copy(val12, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length, val12.Length);
            System.Array.Copy(val13, 0, serializedObject, 0 + val1.Length + val2.Length + val3.Length + val4.Length + val5.Length + val6.Length + val7.Length + val8.Length + val9.Length + val10.Length + val11.Length + val12.Length, val13.Length);
            // Only the length prefixes on strings keep the concatenation unambiguous; fixed-width
            // numbers need none.
            return serializedObject;
        }

        /// <summary>
        /// Reloads the row by the current Id into a fresh object and compares its snapshot byte by
        /// byte with the one taken at the last load or save. It returns false on any difference. It
        /// requires _concurrencyArray to have been set, which Save guarantees by calling it only
        /// when concurrency is enabled.
        /// </summary>
        protected bool IsDataEqual()
        {
            // A missing row throws from this constructor instead of returning false.
            DAO.Cocina_desafio_data clsOriginal = new DAO.Cocina_desafio_data(Id);
            byte[] origArray = _concurrencyArray;
            byte[] newArray = GetSerializedObject(clsOriginal);
            // A length mismatch already proves a difference, for example when a string changed
            // length, and it also keeps the loop below from running past the end of newArray.
            if (origArray.Length != newArray.Length)
            {
                return false;
            }
            // Returns at the first differing byte; reaching the end means both snapshots are
            // identical.
            for (int x = 0; x < origArray.Length; x++)
            {
                if (origArray[x] != newArray[x]) return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes one value for the snapshot: null becomes no bytes, a long becomes 8 bytes and a
        /// float 4 bytes, both in BitConverter's native byte order. Anything else becomes its
        /// ToString() text in UTF-8, preceded by a 4-byte length.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            // A null string yields zero bytes, while "" yields a 4-byte zero length, so the
            // snapshot tells null apart from empty.
            if (obj == null) return new byte[0];
            if (obj is long) return System.BitConverter.GetBytes((long)obj);
            if (obj is float) return System.BitConverter.GetBytes((float)obj);
            // The length prefix counts UTF-8 bytes, not characters: "ñ" encodes to 2 bytes, so its
            // entry is 6 bytes long.
            byte[] text = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
            byte[] result = new byte[text.Length + 4];
            // The prefix keeps adjacent strings apart: without it, "ab" followed by "c" would
            // produce the same bytes as "a" followed by "bc".
            System.BitConverter.GetBytes(text.Length).CopyTo(result, 0);
            text.CopyTo(result, 4);
            return result;
        }
    }
}
