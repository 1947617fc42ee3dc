using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DAOData
{
    public abstract partial class Video
    {
        protected bool IsDataEqual()
        {
            DAO.Video databaseRow = new DAO.Video(this.Id);
            byte[] objProperty = _concurrencyArray;
            byte[] databaseRowProperty = GetSerializedObject(databaseRow);
            if (objProperty.Length != databaseRowProperty.Length)
            {
                return false;
            }
            for (int i = 0; i < objProperty.Length; i++)
            {
                if (objProperty[i] != databaseRowProperty[i])
                {
                    return false;
                }
            }
            return true;
        }
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }
    }
}
