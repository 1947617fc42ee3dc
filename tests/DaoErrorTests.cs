/*
 * Exercises the DAO layer's error paths and value-formatting rules against the test database,
 * mostly through the Savegame and Video row types. xUnit builds a new instance for each test, so
 * the constructor recreates the database before every test. Test parallelization is turned off for
 * the whole assembly, so these tests, which share one database and temporarily replace
 * process-wide state such as Console.Error and the culture, run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The rules and error paths that every table's DAO rests on, each once.
public class DaoErrorTests
{
    public DaoErrorTests()
    {
        TestDatabase.Create();
    }

    /// <summary>
    /// Saves a fresh row through the DAO and returns the Id that Save filled in, so tests can
    /// reload the row by key.
    /// </summary>
    static long NewSavegame(string name, float money)
    {
        DAO.Savegame savegame = new DAO.Savegame();
        savegame.Name = name;
        savegame.Money = money;
        savegame.Save();
        return savegame.Id;
    }

    [Fact]
    public void SqlKeepsAQuotedStringParameterIntact()
    {
        // The apostrophes sit inside the quotes of the format string, so the round trip passes
        // only if the argument is escaped before it is spliced into the SQL.
        DAO.SQL.ExecuteNonQuery("INSERT INTO [savegame] ([name]) VALUES ('{0}')", "O'Brien's save");

        DAO.Savegames savegames = new DAO.Savegames();
        savegames.GetBySqlStatement("SELECT * FROM [savegame] WHERE [name]='{0}'", "O'Brien's save");

        Assert.Equal("O'Brien's save", Assert.Single(savegames).Name);
    }

    [Fact]
    public void SqlWritesAFractionWithAPointInEveryCulture()
    {
        // Under es-ES, 2.5 formats as "2,5", which inside VALUES would read as two values; the
        // read-back of exactly 2.5 expects a point.
        TestDatabase.InCulture("es-ES", () =>
            DAO.SQL.ExecuteNonQuery("INSERT INTO [savegame] ([name], [money]) VALUES ('{0}', {1})", "fraction", 2.5f));

        DAO.Savegames savegames = new DAO.Savegames();
        savegames.GetBySqlStatement("SELECT * FROM [savegame] WHERE [name]='{0}'", "fraction");
        Assert.Equal(2.5f, Assert.Single(savegames).Money);
    }

    [Fact]
    public void ARowLoadedWithSomeFieldsIsReadOnlyUnlessForced()
    {
        long id = NewSavegame("first", 10);
        // Loads only the Name field, which makes the row partial.
        DAO.Savegame partial = new DAO.Savegame(id, new List<DAO.Savegame.Fields> { DAO.Savegame.Fields.Name });
        Assert.Equal("first", partial.Name);
        partial.Name = "second";

        // A plain Save of the partial row throws and leaves the stored name unchanged; Save(true)
        // below overrides that and writes it.
        Assert.Throws<DAO.ReadOnlyException>(() => partial.Save());
        Assert.Equal("first", new DAO.Savegame(id).Name);

        partial.Save(true);
        Assert.Equal("second", new DAO.Savegame(id).Name);
    }

    [Fact]
    public void AStrictRowChangedUnderneathIsNotSaved()
    {
        DAO.Video video = new DAO.Video();
        video.Title = "Unboxing";
        video.Views = 10;
        video.Save();
        // The Strict row is loaded before the raw UPDATE below changes a column that this row
        // never touches.
        DAO.Video strict = new DAO.Video(video.Id, DAO.Video.ConcurrencyOptions.Strict);

        DAO.SQL.ExecuteNonQuery("UPDATE [video] SET [views]=500 WHERE [id]={0}", video.Id);
        strict.Title = "Unboxing 2";

        // The save fails even though the Title was not changed in the database, and the stored
        // title stays the old one.
        Assert.Throws<DAO.OutOfSyncException>(() => strict.Save());
        Assert.Equal("Unboxing", new DAO.Video(video.Id).Title);
    }

    [Fact]
    public void SetNullSavesDatabaseNull()
    {
        DAO.Savegame savegame = new DAO.Savegame(NewSavegame("named", 25.5f));
        savegame.SetNull(DAO.Savegame.Fields.Name);
        savegame.SetNull(DAO.Savegame.Fields.Money);
        savegame.Save();

        DAO.Savegame loaded = new DAO.Savegame(savegame.Id);
        Assert.True(loaded.IsNull(DAO.Savegame.Fields.Name));
        Assert.True(loaded.IsNull(DAO.Savegame.Fields.Money));
        // A NULL string reads back as null, while a NULL float reads back as 0.
        Assert.Null(loaded.Name);
        Assert.Equal(0f, loaded.Money);
    }

    [Fact]
    public void ASaveOnAFullDatabaseIsHandedToTheDiskFullHandler()
    {
        NewSavegame("before", 1);
        // SQLite's max_page_count caps the file at one page, so the 100000-character name below
        // cannot be stored.
        DAO.SQL.ExecuteNonQuery("PRAGMA max_page_count = 1");
        // Standard error is captured because the test expects the full-database failure to be
        // reported there rather than thrown; the finally block restores the real writer even if
        // the save throws.
        TextWriter console = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            NewSavegame(new string('x', 100000), 2);
        }
        finally
        {
            Console.SetError(console);
        }

        Assert.Contains("is full", log.ToString());
        DAO.Savegames savegames = new DAO.Savegames();
        savegames.GetAll();
        // The row saved before the cap is still the only one, so the failed insert left nothing
        // behind.
        Assert.Equal("before", Assert.Single(savegames).Name);
    }
}
