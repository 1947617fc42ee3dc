/*
 * Runs one generic round-trip theory for every generated table class, found by reflection, using
 * each class only through names it is expected to expose. The nested Table helper resolves the row
 * type, its list type, its Fields and ConcurrencyOptions enums, and its static table-name and
 * primary-key fields, then splits the Fields properties into the key and the other columns. Value,
 * Write and AssertRow fill every column with a value unique to a numbered round and check it on
 * reload, so each save can be told apart from the one before. The theory carries one row through
 * create, update, listing, queries, a Strict save, a NULL column, a partial load and a delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// Every table's DAO as a game script uses it: save, load, change, list, Strict concurrency, delete.
public class DaoTableTests
{
    /// <summary>
    /// FlattenHierarchy lets the static table-name and key fields be found even when they are
    /// declared on a base class.
    /// </summary>
    const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

    public static IEnumerable<object[]> Tables()
    {
        // A table is any DAO type whose base class lives in the DAOData namespace; sorting by name
        // keeps the theory cases in a fixed order.
        return typeof(DAO.SQL).Assembly.GetTypes()
            .Where(t => t.Namespace == "DAO" && t.BaseType != null && t.BaseType.Namespace == "DAOData")
            .OrderBy(t => t.Name).Select(t => new object[] { t.Name });
    }

    public DaoTableTests()
    {
        TestDatabase.Create();
    }

    class Table
    {
        public Type Row, List, Fields, Concurrency;
        public string Name, PrimaryKey;
        public PropertyInfo Key;
        public List<PropertyInfo> Columns = new List<PropertyInfo>();

        public Table(string name)
        {
            Assembly assembly = typeof(DAO.SQL).Assembly;
            Row = assembly.GetType("DAO." + name);
            // Single throws unless exactly one type derives directly from List<Row>.
            List = assembly.GetTypes().Single(t => t.BaseType == typeof(List<>).MakeGenericType(Row));
            Fields = Row.GetNestedType("Fields");
            Concurrency = Row.GetNestedType("ConcurrencyOptions");
            Name = (string)Row.GetField("LayerGenTableName", Static).GetValue(null);
            PrimaryKey = (string)Row.GetField("LayerGenPrimaryKey", Static).GetValue(null);
            foreach (string field in Enum.GetNames(Fields))
            {
                PropertyInfo property = Row.GetProperty(field);
                // The enum name is lowercased before it is compared, so a field "Id" matches the
                // key "id". The other fields become Columns in enum order, and Value uses that
                // index.
                if (field.ToLowerInvariant() == PrimaryKey)
                    Key = property;
                else
                    Columns.Add(property);
            }
        }

        public object New(params object[] args)
        {
            // Activator wraps constructor exceptions in TargetInvocationException; unwrapping lets
            // callers see the DAO's own exception type.
            try { return Activator.CreateInstance(Row, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public object Strict { get { return Enum.Parse(Concurrency, "Strict"); } }
        /// <summary>
        /// Convert.ToInt64 accepts an int or a long key.
        /// </summary>
        public long Id(object row) { return Convert.ToInt64(Key.GetValue(row)); }
        public void Call(object target, string method, params object[] args)
        {
            // The overload is chosen from the arguments' runtime types. GetBySqlStatement
            // therefore gets a string plus an object[], which matches a params signature, and Save
            // with no arguments picks the parameterless overload.
            try { target.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray()).Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public IList Load(string method, params object[] args)
        {
            IList list = (IList)Activator.CreateInstance(List);
            Call(list, method, args);
            return list;
        }
    }

    // A value for every column that differs from the other columns and from the other rounds.
    static object Value(Type type, int round, int column)
    {
        // Round 2, column 1 gives 2001L, 2001.5f, 2001.25 or "text 2-1". The .5 and .25 fractions
        // are exact in binary, so Equals can compare a value read back, and values stay distinct
        // while a table has fewer than 1000 columns.
        if (type == typeof(long)) return (long)(round * 1000 + column);
        if (type == typeof(float)) return round * 1000 + column + 0.5f;
        if (type == typeof(double)) return round * 1000 + column + 0.25;
        return "text " + round + "-" + column;
    }

    static void Write(Table table, object row, int round)
    {
        for (int i = 0; i < table.Columns.Count; i++)
            table.Columns[i].SetValue(row, Value(table.Columns[i].PropertyType, round, i));
    }

    static void AssertRow(Table table, object row, int round)
    {
        // Equals compares boxed values, so a value read back as another numeric type fails too;
        // the message names the column and the value read.
        for (int i = 0; i < table.Columns.Count; i++)
            Assert.True(Equals(Value(table.Columns[i].PropertyType, round, i), table.Columns[i].GetValue(row)),
                table.Name + "." + table.Columns[i].Name + " read back " + table.Columns[i].GetValue(row));
    }

    internal static Exception Innermost<T>(Exception e)
    {
        // If no exception in the chain is a T, the innermost one is returned, so the caller's type
        // assertion then reports the actual type.
        while (!(e is T) && e.InnerException != null)
            e = e.InnerException;
        return e;
    }

    [Theory]
    [MemberData(nameof(Tables))]
    public void SavesLoadsListsAndDeletesARow(string name)
    {
        Table table = new Table(name);
        long id;
        // A key-only table has no property to write, so its row is inserted with raw SQL under the
        // fixed key 7.
        if (table.Columns.Count == 0)
        {
            id = 7;
            DAO.SQL.ExecuteNonQuery("INSERT INTO [" + table.Name + "] ([" + table.PrimaryKey + "]) VALUES ({0})", id);
        }
        else
        {
            object created = table.New();
            Write(table, created, 1);
            table.Call(created, "Save");
            id = table.Id(created);
            Assert.True(id > 0);
            // Round 1 is checked on a fresh load by key; round 2 then updates that loaded row in
            // place.
            AssertRow(table, table.New(id), 1);

            object loaded = table.New(id);
            Write(table, loaded, 2);
            table.Call(loaded, "Save");
            AssertRow(table, table.New(id), 2);
        }

        Assert.Contains(id, table.Load("GetAll").Cast<object>().Select(table.Id));
        IList byKey = table.Load("GetBySqlStatement", "SELECT * FROM [" + table.Name + "] WHERE [" + table.PrimaryKey + "]={0}", new object[] { id });
        Assert.Equal(id, table.Id(Assert.Single(byKey)));
        // For a key-only table Columns is empty, so this and later AssertRow calls check nothing.
        AssertRow(table, byKey[0], 2);
        // Searching on the first string column's round-2 text checks that a quoted string argument
        // matches exactly one row.
        int text = table.Columns.FindIndex(c => c.PropertyType == typeof(string));
        if (text >= 0)
        {
            string column = table.Columns[text].Name.ToLowerInvariant();
            IList byText = table.Load("GetBySqlStatement", "SELECT * FROM [" + table.Name + "] WHERE [" + column + "]='{0}'", new object[] { Value(typeof(string), 2, text) });
            Assert.Equal(id, table.Id(Assert.Single(byText)));
        }
        int fraction = table.Columns.FindIndex(c => c.PropertyType == typeof(float));
        if (fraction >= 0)
        {
            // A fraction reaches the SQL with a point under a culture that writes a comma.
            string column = table.Columns[fraction].Name.ToLowerInvariant();
            IList byFraction = null;
            // The assignment happens inside the lambda so the list built under es-ES is available
            // afterwards.
            TestDatabase.InCulture("es-ES", () => byFraction = table.Load("GetBySqlStatement", "SELECT * FROM [" + table.Name + "] WHERE [" + column + "]={0}", new object[] { Value(typeof(float), 2, fraction) }));
            Assert.Equal(id, table.Id(Assert.Single(byFraction)));
        }

        // Nothing changes the row between this load and its save, so the Strict save is expected
        // to succeed; key-only tables only construct it.
        object strict = table.New(id, table.Strict);
        if (table.Columns.Count > 0)
        {
            Write(table, strict, 3);
            table.Call(strict, "Save");
            AssertRow(table, table.New(id), 3);

            // A column marked null is stored as NULL and reads back as null; the row stays writable.
            object nulled = table.New(id);
            object firstColumn = Enum.Parse(table.Fields, table.Columns[0].Name);
            table.Call(nulled, "SetNull", firstColumn);
            table.Call(nulled, "Save");
            // This query confirms the column is NULL in the table itself, not just in the object.
            Assert.Single(table.Load("GetBySqlStatement", "SELECT * FROM [" + table.Name + "] WHERE [" + table.PrimaryKey + "]={0} AND [" + table.Columns[0].Name.ToLowerInvariant() + "] IS NULL", new object[] { id }));
            object reloaded = table.New(id);
            Assert.True((bool)table.Row.GetMethod("IsNull").Invoke(reloaded, new[] { firstColumn }), table.Name + " reads its NULL column back as not null");
            // Writing round 3 over the NULL shows that a nulled row can still be written normally.
            Write(table, reloaded, 3);
            table.Call(reloaded, "Save");
            AssertRow(table, table.New(id), 3);
        }

        // A row loaded with some of its fields and left unchanged saves without complaint.
        IList someFields = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(table.Fields));
        // Key-only tables load their key field instead; because nothing is changed, this save must
        // not raise the read-only error.
        someFields.Add(Enum.Parse(table.Fields, (table.Columns.Count > 0 ? table.Columns[0] : table.Key).Name));
        table.Call(table.New(id, someFields), "Save");

        table.Call(table.New(id), "Delete");
        // ThrowsAny accepts whatever wrapper the constructor raises, and Innermost then searches
        // it for RowNotFoundException.
        Exception missing = Assert.ThrowsAny<Exception>(() => table.New(id));
        Assert.IsType<DAO.RowNotFoundException>(Innermost<DAO.RowNotFoundException>(missing));
    }
}
