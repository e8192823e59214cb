/*
 * Integration tests against a local MariaDB/MySQL server. Product records are created by
 * DatabaseRecordProductDataHelper.InitializeDatabase in product_db, then added and queried through
 * RecordProductDataRepository, and they are also written to and read back from CSV. LB_SqlCommand
 * helpers run on scratch lbsql_ databases that each test drops in a finally block. Rows in the
 * shared product_db carry a GUID tag, so the counts only see this run's data. LB_Collections is
 * checked in memory for name lookup, replacement and index renumbering.
 */
using System.ComponentModel;
using LB_SmartVision.CSV;
using LB_SmartVision.SQL;
using MySql.Data.MySqlClient;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// Product records in MariaDB and CSV; LB_SqlCommand (on scratch databases) and LB_Collections.
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// Server-level connection string with no Database part: database create and drop calls
        /// take it bare, and the tests append a Database entry to reach one schema.
        /// </summary>
        const string Server = "Server=localhost;Uid=root;Pwd=root;SslMode=None;";

        /// <summary>
        /// Every field except serial and operator is fixed, so the asserts can compare them
        /// exactly; the time-range queries below still find these rows on today's range, so they do
        /// not filter on this DetectionTime text.
        /// </summary>
        static RecordProductData Record(string sn, string op) => new RecordProductData
        {
            ProductName = "SKU1", ProductSN = sn, InspectionOperator = op, NGType = "划伤",
            NGSize = "1.5", DetectionTime = "2025-01-02 03:04:05", CameraInspection = "Cam1"
        };

        [Fact]
        public void InitializeDatabaseCreatesProductDbAndTable()
        {
            // Dropping product_db first makes InitializeDatabase create it from nothing, so the
            // asserts prove creation rather than finding leftovers from earlier runs.
            LB_SqlCommand.DeleteDatabase("product_db", Server);
            DatabaseRecordProductDataHelper.InitializeDatabase();
            Assert.True(LB_SqlCommand.DatabaseExists(Server, "product_db"));
            Assert.True(LB_SqlCommand.IsExistTable("RecordProductData", Server + "Database=product_db;"));
        }

        [Fact]
        public void AddedRecordsAreFoundByEachQueryAndCounted()
        {
            // Initialising again keeps this test independent of the order xUnit runs tests in.
            DatabaseRecordProductDataHelper.InitializeDatabase();
            // One GUID tag makes the serials and the operator unique to this run, so rows already
            // in product_db never match the per-serial or per-operator queries.
            string tag = Guid.NewGuid().ToString("N"), op = "op" + tag, sn1 = "A" + tag, sn2 = "B" + tag;
            DateTime today = DateTime.Today, lastWeek = today.AddDays(-7);
            // A baseline is taken before inserting because other runs may already have stored rows
            // today; the last assert expects exactly two more than this.
            int before = RecordProductDataRepository.GetRecordCountByTimeRange(today, today);
            Assert.True(RecordProductDataRepository.AddRecord(Record(sn1, op)));
            Assert.True(RecordProductDataRepository.AddRecord(Record(sn2, op)));

            var bySn = RecordProductDataRepository.GetRecordsByProductNumber(sn1).Single();
            Assert.Equal(("SKU1", "划伤", "1.5", "2025-01-02 03:04:05", "Cam1"), (bySn.ProductName, bySn.NGType, bySn.NGSize, bySn.DetectionTime, bySn.CameraInspection));
            Assert.Equal(2, RecordProductDataRepository.GetRecordsByOperator(op).Count);
            Assert.Equal(2, RecordProductDataRepository.GetRecordsByTimeRange(today, today).Count(r => r.InspectionOperator == op)); // the end day counts whole
            Assert.Single(RecordProductDataRepository.GetRecordsByProductAndTimeRange(sn2, today, today));
            // A range lying wholly on last week leaves out today's inserts, which shows the time
            // bounds are applied on top of the serial filter.
            Assert.Empty(RecordProductDataRepository.GetRecordsByProductAndTimeRange(sn2, lastWeek, lastWeek));
            Assert.Equal(2, RecordProductDataRepository.GetRecordsByOperatorAndTimeRange(op, today, today).Count);
            Assert.Empty(RecordProductDataRepository.GetRecordsByOperatorAndTimeRange(op, lastWeek, lastWeek));
            // Named arguments leave the product number and end time unset, so only the operator
            // and start day filter, and both rows match.
            Assert.Equal(2, RecordProductDataRepository.GetRecordsByMultipleConditions(operatorName: op, startTime: today).Count);
            Assert.Equal(sn1, RecordProductDataRepository.GetRecordsByMultipleConditions(sn1, op, today, today).Single().ProductSN);
            // With only an end bound of last week, rows inserted today fall after it, so nothing
            // is returned.
            Assert.Empty(RecordProductDataRepository.GetRecordsByMultipleConditions(sn1, op, endTime: lastWeek));
            Assert.Contains(RecordProductDataRepository.GetAllRecords(), r => r.ProductSN == sn2);
            Assert.Equal(before + 2, RecordProductDataRepository.GetRecordCountByTimeRange(today, today));
        }

        [Fact]
        public void CsvRoundTripsRecordsUnderItsHeaderNames()
        {
            // A unique temp path keeps runs from sharing a file, and the finally deletes it even
            // when an assert fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                CsvDataHelperRecordProductData.SaveToCsv(path, new List<RecordProductData> { Record("SN1", "张三"), Record("SN2", "李四") });
                // The header row uses the display names in declared property order, not the C#
                // property names.
                Assert.StartsWith("物料号或产品名称,产品SN号,检测作业员,NG类型,NG大小,检测时间,检测相机", File.ReadAllText(path));
                var loaded = CsvDataHelperRecordProductData.LoadFromCsv(path);
                // Rows come back in file order, and NGSize and CameraInspection survive the text
                // round trip unchanged.
                Assert.Equal(new[] { "SN1/张三/1.5/Cam1", "SN2/李四/1.5/Cam1" }, loaded.Select(r => $"{r.ProductSN}/{r.InspectionOperator}/{r.NGSize}/{r.CameraInspection}"));
            }
            finally { File.Delete(path); }
            Assert.Empty(CsvDataHelperRecordProductData.LoadFromCsv(path)); // a missing file is no records
        }

        [Fact]
        public void PropertyGridOrderFollowsPropertyOrder()
        {
            var record = new RecordProductData();
            // The type converter yields the property list a PropertyGrid shows; comparing names in
            // order checks that they follow declaration order.
            var names = TypeDescriptor.GetConverter(record).GetProperties(record).Cast<PropertyDescriptor>().Select(p => p.Name);
            Assert.Equal(new[] { "ProductName", "ProductSN", "InspectionOperator", "NGType", "NGSize", "DetectionTime", "CameraInspection" }, names);
        }

        [Fact]
        public void SqlCommandTableAndRowHelpersDoWhatTheirCommentsSay()
        {
            // An eight-character random suffix gives each run its own database, and conn selects
            // it.
            string db = "lbsql_" + Guid.NewGuid().ToString("N").Substring(0, 8), conn = Server + "Database=" + db + ";";
            Assert.True(LB_SqlCommand.CreateDatabase(Server, db));
            try
            {
                using (var c = new MySqlConnection(conn))
                {
                    c.Open();
                    // Index1 holds the row positions 1 to 4, which the index helpers read and
                    // renumber.
                    new MySqlCommand("CREATE TABLE t (Index1 INT, Name VARCHAR(50)); INSERT INTO t VALUES (1,'a'),(2,'b'),(3,'c'),(4,'d')", c).ExecuteNonQuery();
                }
                string Name(int index) => LB_SqlCommand.FindValueFromIndexName("t", "Index1", index.ToString(), "Name", conn);

                Assert.True(LB_SqlCommand.IsExistTable("t", conn));
                Assert.True(LB_SqlCommand.IsExist("t", "Name", "b", conn));
                Assert.False(LB_SqlCommand.IsExist("t", "Name", "z", conn));
                Assert.Equal("b", Name(2));
                // The row is matched by its old value in the Name column, and the call returns
                // false when no row holds that value, as the next line shows.
                Assert.True(LB_SqlCommand.UpdateValueFromIndexName("t", "b", "bb", "Name", conn));
                Assert.False(LB_SqlCommand.UpdateValueFromIndexName("t", "zz", "y", "Name", conn));
                // DeleteRowFromIndexName takes no connection argument, so the static
                // ConnectionString is pointed at the scratch database by swapping its product_mes
                // name, then restored in finally for the other tests.
                string defaultConnection = LB_SqlCommand.ConnectionString;
                LB_SqlCommand.ConnectionString = defaultConnection.Replace("Database=product_mes;", "Database=" + db + ";");
                try { Assert.True(LB_SqlCommand.DeleteRowFromIndexName("t", "Index1", "2")); } // the default connection string allows its @row_number
                finally { LB_SqlCommand.ConnectionString = defaultConnection; }
                Assert.Equal(new[] { "a", "c", "d", "" }, new[] { Name(1), Name(2), Name(3), Name(4) }); // renumbered 1..n
                // Swapping the rows named a and d exchanges their positions (1 and 3 after the
                // renumbering) and leaves c at 2.
                Assert.True(LB_SqlCommand.SwapRowFromIndexName("t", "Name", "a", "d", conn));
                Assert.Equal(new[] { "d", "c", "a" }, new[] { Name(1), Name(2), Name(3) });

                Assert.True(LB_SqlCommand.RenameTable("t", "t2", conn));
                // The second rename of t fails because t is now t2, and the helper reports this
                // with false rather than throwing.
                Assert.False(LB_SqlCommand.RenameTable("t", "t3", conn));
                Assert.False(LB_SqlCommand.IsExistTable("t", conn));
                Assert.True(LB_SqlCommand.DeleteTable("t2", conn));
                Assert.False(LB_SqlCommand.IsExistTable("t2", conn));
            }
            finally { LB_SqlCommand.DeleteDatabase(db, Server); }
        }

        [Fact]
        public void SqlCommandDatabaseHelpersCreateCopyListAndDrop()
        {
            // The copy's name is derived from db, so the finally block can drop both.
            string db = "lbsql_" + Guid.NewGuid().ToString("N").Substring(0, 8), copy = db + "_copy";
            Assert.True(LB_SqlCommand.CreateDatabase(Server, db));
            try
            {
                using (var c = new MySqlConnection(Server + "Database=" + db + ";"))
                {
                    c.Open();
                    new MySqlCommand("CREATE TABLE t (Index1 INT, Name VARCHAR(50)); INSERT INTO t VALUES (1,'a')", c).ExecuteNonQuery();
                }
                // The copy database did not exist before, and the lookup on it returning a shows
                // that both the table and its row were copied.
                Assert.True(LB_SqlCommand.CopyDatabaseData(Server, db, copy));
                Assert.Equal("a", LB_SqlCommand.FindValueFromIndexName("t", "Index1", "1", "Name", Server + "Database=" + copy + ";"));
                Assert.False(LB_SqlCommand.CopyDatabaseData(Server, db, copy)); // the target table exists already
                LB_SmartVisionCommon.UserManager.Instance.GetAllUsers(); // user_pt, which GetUserDatabases connects to, is made at first use as at login
                Assert.Contains(db, LB_SqlCommand.GetUserDatabases());
            }
            finally
            {
                // Success of the drop is asserted for the scratch database only; the copy is
                // dropped without a check because it may never have been made.
                Assert.True(LB_SqlCommand.DeleteDatabase(db, Server));
                LB_SqlCommand.DeleteDatabase(copy, Server);
            }
            // Reached only when the try body passed, so the drop is verified on that path alone.
            Assert.False(LB_SqlCommand.DatabaseExists(Server, db));
        }

        [Fact]
        public void CollectionsAddFindRenameAndRemoveByNameAndIndex()
        {
            var items = new LB_Collections<int>();
            items.Add("a", 1); items.Add("b", 2); items.Add("c", 3);
            items.Add("A", 10); // same name, any case: the value is replaced
            // The count stays 3 because the upper-case add replaced a's value instead of adding a
            // fourth item.
            Assert.Equal(3, items.Count);
            Assert.Equal(10, items["a"]);
            // Lookup by name ignores case, unlike Contains further down.
            Assert.Equal(2, items.Get("B").Value);
            // Lookup by int is positional: index 2 is the third item added.
            Assert.Equal("c", items.Get(2).Name);
            Assert.Equal(3, items[2]);

            // Get hands back the stored item itself, so renaming it renames the entry in the
            // collection.
            items.Get("b").Name = "bb";
            Assert.True(items.Contains("bb"));
            Assert.False(items.Contains("BB")); // Contains compares exactly

            Assert.True(items.Remove("a"));
            Assert.Equal("bb", items.Get(0).Name); // indexes renumbered after a removal
            // After a is removed the order is bb, c; Remove(1) drops c, so removing c by name then
            // finds nothing and returns false.
            Assert.True(items.Remove(1));
            Assert.False(items.Remove("c"));
            Assert.Equal(new[] { "bb" }, items.Select(i => i.Name));
        }
    }
}
