using System;
using System.Globalization;
using System.IO;

// A fresh database file with the shipped schema, made through the project's own DAO.SQL.
public static class TestDatabase
{
    public static void Create()
    {
        // Drop the shared connection so it is not reused against the previous file.
        if (DAO.SingletonConnection.connection != null)
            DAO.SingletonConnection.connection.Close();
        DAO.SingletonConnection.connection = null;
        DAO.SQL.DBPATH = Path.GetTempFileName();
        DAO.SQL.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets", "schema.sql")));
    }

    // Runs an action under a culture, as on a player's system set to that language.
    public static void InCulture(string name, Action action)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(name);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so a failing assertion cannot leave the culture changed for
            // other tests.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
