/*
 * Tests the ledger dialogs and DAL against a private copy of data.mdb. Each test instance copies
 * the file into a new temp folder and makes that the current directory, so code that opens
 * data.mdb by a relative path finds the copy. The copy starts with no ledgers: one test sees
 * exactly the two it adds, another finds none. Tests type into the dialogs, answer their message
 * boxes through Forms.AnsweringBoxes, and read the results back through DAL.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Note.Model;
using Xunit;

namespace Note.Tests
{
    /// <summary>The ledger dialogs and DAL, on a fresh copy of data.mdb holding two ledgers.</summary>
    public class LedgerTests : IDisposable
    {
        /// <summary>
        /// Directory and culture are process-wide, so both are recorded here for Dispose to restore
        /// after the constructor and the culture theory change them.
        /// </summary>
        readonly string home = Environment.CurrentDirectory;
        readonly CultureInfo culture = CultureInfo.CurrentCulture;
        readonly DAL dal = new DAL();

        public LedgerTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // BaseDirectory is where the test assembly runs from, so the source file is found
            // whatever the current directory is.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.mdb"), Path.Combine(dir, "data.mdb"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            CultureInfo.CurrentCulture = culture;
        }

        /// <summary>No dialog adds a ledger: they are added to data.mdb as the README says.</summary>
        static void AddLedgers(params string[] names)
        {
            // The file is read and rewritten as DataSet XML with its schema. Null for ID leaves
            // the ID to the schema, and the tests expect ledgers to get 1, 2, ... in the order
            // they are added.
            DataSet db = new DataSet();
            db.ReadXml("data.mdb", XmlReadMode.ReadSchema);
            foreach (string name in names)
                db.Tables["NoteClass"].Rows.Add(null, name);
            db.WriteXml("data.mdb", XmlWriteMode.WriteSchema);
        }

        void AddItem(int classId, DateTime date, int balance, decimal price)
        {
            dal.AddNoteItem(new NoteItem { ClassID = classId, AddDate = date, BalanceNumber = balance, Price = price, Voucher = "V", Remark = "" });
        }

        /// <summary>
        /// Keeps DAL's row order, so tests can check order as well as membership.
        /// </summary>
        static int[] Ids(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToArray();
        }

        static AddItemForm OpenAddItemForm()
        {
            AddItemForm form = new AddItemForm();
            form.Show();
            // DoEvents lets the load handlers fill the ledger combo box before a test reads it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AddItemFormComputesAndStoresTheEntryInTheChosenLedger()
        {
            AddLedgers("原材料", "库存商品");
            using (AddItemForm form = OpenAddItemForm())
            {
                ComboBox ledgers = Forms.Find<ComboBox>(form, "comboBoxClassID");
                Assert.Equal(2, ledgers.Items.Count);
                // Index 1 is the second ledger, whose entry is then read back under class ID 2.
                ledgers.SelectedIndex = 1;

                // Received 10 and sent 3 give a balance of 10 − 3 = 7, and the amount is 7 × 2.5 =
                // 17.5. The boxes update as text changes, with no button press.
                Forms.Find<TextBox>(form, "textBoxGetNumber").Text = "10";
                Forms.Find<TextBox>(form, "textBoxSendNumber").Text = "3";
                Forms.Find<TextBox>(form, "textBoxUnitPrice").Text = "2.5";
                Assert.Equal("7", Forms.Find<TextBox>(form, "textBoxBalanceNumber").Text);
                Assert.Equal("17.5", Forms.Find<TextBox>(form, "textBoxPrice").Text);

                Assert.Equal(new[] { "添加成功" }, Forms.AnsweringBoxes(Forms.Find<Button>(form, "buttonAdd").PerformClick));
                DataRow row = dal.GetClassItems("2").Tables[0].Rows.Cast<DataRow>().Single();
                // Only the date part of the picker's value is stored.
                Assert.Equal(Forms.Find<DateTimePicker>(form, "dateTimePickerForm").Value.Date, row["AddDate"]);
                // The stored types are checked too: int for the counts and decimal for price and
                // amount.
                Assert.Equal(new object[] { 10, 3, 7, 2.5m, 17.5m }, new[] { "GetNumber", "SendNumber", "BalanceNumber", "UnitPrice", "Price" }.Select(c => row[c]));
            }
        }

        [Fact]
        public void NonNumericInputIsRefusedAndWithoutALedgerNothingIsStored()
        {
            using (AddItemForm form = OpenAddItemForm())
            {
                Forms.Find<TextBox>(form, "textBoxGetNumber").Text = "10";
                // A non-number in the sent box shows one error box, and the balance still shows
                // the received 10.
                Assert.Equal(new[] { "输入错误" }, Forms.AnsweringBoxes(() => Forms.Find<TextBox>(form, "textBoxSendNumber").Text = "three"));
                Assert.Equal("10", Forms.Find<TextBox>(form, "textBoxBalanceNumber").Text);

                Assert.Equal(new[] { "你还没添加备查簿，请先添加一个备查簿，然后选择" }, Forms.AnsweringBoxes(Forms.Find<Button>(form, "buttonAdd").PerformClick));
                // SearchItem with an empty condition serves here as the list of all entries.
                Assert.Empty(Ids(dal.SearchItem("")));
            }
            AddLedgers("原材料");
            using (AddItemForm form = OpenAddItemForm())
            {
                // Clearing the price may show boxes of its own; they are answered and ignored, so
                // only the add's error is checked.
                Forms.AnsweringBoxes(() => Forms.Find<TextBox>(form, "textBoxUnitPrice").Text = "");
                Assert.Equal(new[] { "输入错误" }, Forms.AnsweringBoxes(Forms.Find<Button>(form, "buttonAdd").PerformClick));
                Assert.Empty(Ids(dal.SearchItem("")));
            }
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("en-GB")]
        public void SearchReturnsJustTheRowsInsideTheDateBalanceAndAmountRanges(string culture)
        {
            // Set before anything is written, so storing and searching must agree under
            // month-first en-US and day-first en-GB dates, for example 3/10 against 10/03.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            DateTime day = new DateTime(2026, 3, 10);
            AddItem(1, day.AddDays(-1), 5, 50m);   // 1: before the range
            AddItem(1, day, 5, 50m);               // 2: inside
            AddItem(1, day.AddDays(1), 20, 50m);   // 3: balance too large
            AddItem(1, day.AddDays(2), 5, 500m);   // 4: amount too large
            AddItem(1, day.AddDays(2), 8, 100m);   // 5: inside, on the upper bounds
            AddItem(1, day.AddDays(3), 5, 50m);    // 6: after the range

            using (SearchItemForm form = new SearchItemForm())
            {
                form.Show();
                Forms.Find<DateTimePicker>(form, "dateTimePickerMin").Value = day;
                Forms.Find<DateTimePicker>(form, "dateTimePickerMax").Value = day.AddDays(2);
                Forms.Find<TextBox>(form, "textBoxBalanceNumberMin").Text = "5";
                Forms.Find<TextBox>(form, "textBoxBalanceNumberMax").Text = "8";
                Forms.Find<TextBox>(form, "textBoxPriceMax").Text = "100";
                // Range 10–12 March, balance 5–8, amount up to 100: only entries 2 (10 March, 5,
                // 50) and 5 (12 March, 8, 100) pass. Entries 1 and 6 fall outside the dates, 3 has
                // balance 20 and 4 has amount 500.
                Forms.Find<Button>(form, "buttonSearch").PerformClick();
                // Entry 5 sits on the upper bounds, so the bounds are inclusive. The higher ID
                // comes first.
                Assert.Equal(new[] { 5, 2 }, Ids(dal.SearchItem(form.where)));
            }
        }

        [Fact]
        public void LedgersAndOneLedgersEntriesComeNewestFirst()
        {
            AddLedgers("原材料", "库存商品");
            AddItem(1, DateTime.Today, 1, 1m);
            AddItem(2, DateTime.Today, 1, 1m);
            AddItem(1, DateTime.Today, 1, 1m);

            // Ledgers come back in reverse order of adding. All three entries share today's date,
            // yet ledger 1 must list 3 before 1, and entry 2, in ledger 2, is left out.
            DataTable ledgers = dal.GetAllClass().Tables[0];
            Assert.Equal(new object[] { "库存商品", "原材料" }, ledgers.Rows.Cast<DataRow>().Select(r => r["NoteClassName"]));
            Assert.Equal(new[] { 3, 1 }, Ids(dal.GetClassItems("1")));
        }
    }
}
