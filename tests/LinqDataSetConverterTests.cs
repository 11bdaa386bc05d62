/*
 * Tests the conversion between LINQ to SQL entities and data tables against an in-memory SQLite
 * database. Each test class instance creates and seeds that database with two Item rows and
 * disposes it afterwards. Changes builds a detached table whose rows edit those stored rows and
 * name one Id the database lacks. The update tests submit through one DataContext and read back
 * through a fresh one, so they check what was saved rather than the entities held in memory.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using Mono.Data.Sqlite;
using Nucleo.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Maps to the Item table, with Name stored in the Title column; the tests expect a row's Title
    /// field to reach Name, so fields are matched by column name.
    /// </summary>
    [Table(Name = "Item")]
    public class Item : INotifyPropertyChanged
    {
        [Column(IsPrimaryKey = true)]
        public long Id { get; set; }

        [Column(Name = "Title")]
        public string Name { get; set; }

        [Column]
        public long? Count { get; set; }

        /// <summary>
        /// Adding or removing a handler does nothing, so no change notification is ever raised.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
    }

    /// <summary>
    /// Has a column but no primary key; UpdateObjectsNeedsSinglePrimaryKey expects
    /// InvalidOperationException for it.
    /// </summary>
    public class Keyless : INotifyPropertyChanged
    {
        [Column]
        public long Id { get; set; }

        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
    }

    public class LinqDataSetConverterTests : IDisposable
    {
        /// <summary>
        /// Each connection to ":memory:" has its own database, so this one stays open from the
        /// constructor until Dispose and every context here shares it.
        /// </summary>
        private readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");

        public LinqDataSetConverterTests()
        {
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Seeds Id 1 and Id 2; Id 2 gets a null Count, which the CopyData test expects
                // back as DBNull.
                command.CommandText = "create table Item (Id integer primary key, Title text, Count integer);"
                    + "insert into Item values (1, 'one', 10); insert into Item values (2, 'two', null);";
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        private static DataTable Changes()
        {
            var table = new DataTable("Changes");
            table.Columns.Add("Id", typeof(long));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Count", typeof(long));
            // Id 2 changes both fields, Id 1 clears Title and Count with DBNull, and Id 9 matches
            // no stored row.
            table.Rows.Add(2L, "second", 20L);
            table.Rows.Add(1L, DBNull.Value, DBNull.Value);
            table.Rows.Add(9L, "none", 1L);
            return table;
        }

        private Item[] ReadBack()
        {
            // A new DataContext reads the database afresh, and ordering by Id puts Id 1 at index 0
            // and Id 2 at index 1.
            return new DataContext(connection).GetTable<Item>().OrderBy(i => i.Id).ToArray();
        }

        [Fact]
        public void CreateLinqObjectFillsMappedPropertiesFromRow()
        {
            // Rows[1] is Id 1 with DBNull Title and Count, expected to come out as null on the
            // object.
            Item item = LinqDataSetConverter.CreateLinqObject<Item>(Changes().Rows[1]);

            Assert.Equal(1L, item.Id);
            Assert.Null(item.Name);
            Assert.Null(item.Count);
        }

        [Fact]
        public void CopyDataMakesTableOfEntities()
        {
            DataTable table = LinqDataSetConverter.CopyData(new DataContext(connection).GetTable<Item>());

            // Columns are expected under their column names in property order, and the nullable
            // long Count is expected to become a long column.
            Assert.Equal(new[] { "Id", "Title", "Count" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(long), table.Columns["Count"].DataType);
            var rows = table.Rows.Cast<DataRow>().OrderBy(r => r["Id"]).ToArray();
            Assert.Equal(new object[] { 1L, "one", 10L }, rows[0].ItemArray);
            Assert.Equal(new object[] { 2L, "two", DBNull.Value }, rows[1].ItemArray);
        }

        [Fact]
        public void UpdateObjectsSavesChangedRows()
        {
            var context = new DataContext(connection);
            LinqDataSetConverter.UpdateObjects<Item>(context, Changes());
            context.SubmitChanges();

            Item[] items = ReadBack();
            // Still two rows, so the Id 9 row of Changes is expected to add nothing.
            Assert.Equal(2, items.Length);
            Assert.Null(items[0].Name);
            Assert.Null(items[0].Count);
            Assert.Equal("second", items[1].Name);
            Assert.Equal(20L, items[1].Count);
        }

        [Fact]
        public void UpdateObjectsTakesDataSetTableByName()
        {
            var set = new DataSet();
            // The Other table comes first, so only the name can pick Changes.
            set.Tables.Add(new DataTable("Other"));
            set.Tables.Add(Changes());
            var context = new DataContext(connection);
            LinqDataSetConverter.UpdateObjects<Item>(context, set, "Changes");
            context.SubmitChanges();

            Assert.Equal("second", ReadBack()[1].Name);
        }

        [Fact]
        public void UpdateObjectsNeedsSinglePrimaryKey()
        {
            Assert.Throws<InvalidOperationException>(() => LinqDataSetConverter.UpdateObjects<Keyless>(new DataContext(connection), Changes()));
        }
    }
}
