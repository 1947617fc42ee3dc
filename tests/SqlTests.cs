using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SqlTests
{
    [Fact]
    public void ExecuteNonQueryKeepsAQuotedStringParameter()
    {
        DAO.SingletonConnection.connection = null;
        DAO.SQL.DBPATH = Path.GetTempFileName();
        DAO.SQL.ExecuteNonQuery("CREATE TABLE t (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT)");
        Assert.Equal(1, DAO.SQL.ExecuteNonQuery("INSERT INTO t (name) VALUES ('{0}')", "O'Brien"));
    }
}
