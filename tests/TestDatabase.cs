using System;
using System.IO;

// A fresh database file with the shipped schema, made through the project's own DAO.SQL.
public static class TestDatabase
{
    public static void Create()
    {
        if (DAO.SingletonConnection.connection != null)
            DAO.SingletonConnection.connection.Close();
        DAO.SingletonConnection.connection = null;
        DAO.SQL.DBPATH = Path.GetTempFileName();
        DAO.SQL.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets", "schema.sql")));
    }
}
