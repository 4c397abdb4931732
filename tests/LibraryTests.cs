/*
 * Tests the library's message, parsing, zip, time and table helpers directly, with no app or
 * server. ParseReplaceMsg is fed CreateOrderMessage output, so both ends of the tab-separated
 * format are checked together. The table tests build fresh tables from MyFunctions and
 * ClsDataTableHelper and check their columns, keys and rows. The settings menu test changes the
 * global PublicVar.bHasLocate and sets it back to false at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using PublicClassLibrary;
using RT;
using Xunit;
using static PublicClassLibrary.GeneralClasses;

namespace RT.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ParseReplaceMsg_ReadsGoodMessageAndRefusesShortOrBadOnes()
        {
            // Four tab-separated fields: client order id, price, quantity and second limit price.
            var ok = ParseReplaceMsg(CreateOrderMessage(new[] { "U+1", "12.50", "300", "12.40" }));
            Assert.True(ok.Key);
            Assert.Equal("U+1", ok.Value.ClOrderId);
            Assert.Equal(12.50m, ok.Value.Price);
            Assert.Equal(300, ok.Value.Qty);
            Assert.Equal(12.40m, ok.Value.LmtPrice2);

            // An empty fourth field is still valid and reads as a zero second limit price.
            var noSecond = ParseReplaceMsg("U+1\t12.50\t300\t");
            Assert.True(noSecond.Key);
            Assert.Equal(0m, noSecond.Value.LmtPrice2);

            // With only three fields the message is refused, and its error calls the sender
            // outdated.
            var shortMsg = ParseReplaceMsg("U+1\t12.50\t300");
            Assert.False(shortMsg.Key);
            Assert.Contains("outdated", shortMsg.Value.ErrorDescription);

            // Each bad field gives its own error, naming the value it could not accept.
            Assert.Equal("Replace Qty not valid (0)", ParseReplaceMsg("U+1\t12.50\t0\t").Value.ErrorDescription);
            Assert.Equal("Replace Price not valid (x)", ParseReplaceMsg("U+1\tx\t5\t").Value.ErrorDescription);
            Assert.Equal("ClOrderId is Empty", ParseReplaceMsg("\t1\t5\t").Value.ErrorDescription);
        }

        [Fact]
        public void CreateOrderMessage_JoinsWithTabsAsTheServerReadsThem()
        {
            Assert.Equal("AAPL\tB\t100", CreateOrderMessage(new[] { "AAPL", "B", "100" }));
            // An empty array gives an empty string, with no separators.
            Assert.Equal(string.Empty, CreateOrderMessage(new string[0]));
            // Gives the same text as the library's own execution message builder for the same
            // seven fields.
            Assert.Equal(MyFunctions.OrderExecution2MsgFormat("A", "S", "5", "ARCA", "5", "1.5", ""),
                CreateOrderMessage(new[] { "A", "S", "5", "ARCA", "5", "1.5", "" }));
        }

        [Fact]
        public void Zip_RoundTripsBytes()
        {
            byte[] data = Encoding.UTF8.GetBytes("AAPL;MSFT;IBM;AAPL;MSFT;IBM");
            // Both calls take the array by ref. The round trip must give back bytes equal to the
            // input.
            byte[] zipped = MyFunctions.Zip2ByteArray(ref data);
            Assert.Equal(data, MyFunctions.UnZip2ByteArray(ref zipped));
        }

        [Fact]
        public void txtSrvTime2DateTime_ReadsBothFormsAndFallsBackToNow()
        {
            // The compact digits form and the dotted day-first form both read to the same time.
            Assert.Equal(new DateTime(2024, 1, 5, 9, 30, 0), MyFunctions.txtSrvTime2DateTime("20240105093000"));
            Assert.Equal(new DateTime(2024, 1, 5, 9, 30, 0), MyFunctions.txtSrvTime2DateTime("05.01.2024 09:30:00"));
            // Unreadable text falls back to the current time, so the result must lie between the
            // times taken before and after the call.
            var before = DateTime.Now;
            var fallback = MyFunctions.txtSrvTime2DateTime("not a time");
            Assert.InRange(fallback, before, DateTime.Now);
        }

        [Fact]
        public void TransferTables_HaveTheSchemaAndKeysThePartiesShare()
        {
            var orders = new DataTable();
            MyFunctions.SetDataTablesOrders4Transfer(ref orders);
            Assert.Equal("Orders", orders.TableName);
            Assert.Equal(new[] { "_ClOrderId", "Symbol", "Side", "Status", "Qty", "PriceType", "SetPrice", "LmtPrice2", "Time", "AvrPrice", "LvsQty", "_ExeQty", "_ExeCost" },
                Array.ConvertAll(ToArray(orders.Columns), c => c.ColumnName));
            // Only the first column is given, and the other columns keep their defaults. A second
            // row with the same _ClOrderId then breaks the table's unique key.
            orders.Rows.Add("U+1");
            Assert.Throws<ConstraintException>(() => orders.Rows.Add("U+1"));

            var locates = new DataTable();
            MyFunctions.SetLocateDataTable4Transfer(ref locates);
            Assert.Equal(new[] { "Time", "_User", "Sym", "Qty", "Price_per_Share" }, Array.ConvertAll(ToArray(locates.Columns), c => c.ColumnName));
            // The locate table is keyed on its Time column.
            Assert.Equal("Time", locates.PrimaryKey[0].ColumnName);
        }

        private static DataColumn[] ToArray(DataColumnCollection columns)
        {
            // DataColumnCollection has no ToArray, so its columns are copied into an array of its
            // exact count.
            var array = new DataColumn[columns.Count];
            columns.CopyTo(array, 0);
            return array;
        }

        [Fact]
        public void ClsSplitter_NeedsAllFieldsAndALastPrice()
        {
            var splitter = new ClsSplitter(20);
            // Twenty comma-separated fields, the trailing empty one included. Results counts from
            // 0, so index 1 is the symbol and 18 the last text.
            string line = "Q,IBM,10.01,11,100,09:30:00.000,10.02,11,200,09:30:00.000,,,,,10.015,11,50,09:30:01.000,abC,";
            Assert.True(splitter.ParseQuote(line));
            Assert.Equal("IBM", splitter.Results[1]);
            Assert.Equal("abC", splitter.Results[18]);
            // Too few fields are refused.
            Assert.False(new ClsSplitter(20).ParseQuote("Q,IBM,10.01"));
            // Emptying field 14 keeps the field count at twenty but leaves no last price, and that
            // line is refused too.
            Assert.False(new ClsSplitter(20).ParseQuote(line.Replace(",10.015,", ",,")));
        }

        [Fact]
        public void SettingsMenu_ShowsLocaterOnlyAfterALocateMessage()
        {
            PublicVar.bHasLocate = false;
            var rows = ClsDataTableHelper.CreateDtSettingsMnu().Rows;
            // The first row is the Settings entry the combo shows.
            Assert.Equal("Settings", rows[0]["Description"]);
            Assert.DoesNotContain(Rows(rows), r => (string)r["Description"] == "Locater");
            PublicVar.bHasLocate = true;
            // With bHasLocate set, the Locater entry appears as the ninth row, at index 8.
            Assert.Equal((int)ClsDataTableHelper.eDtSettingsmnuRows.Locater, ClsDataTableHelper.CreateDtSettingsMnu().Rows[8]["Id"]);
            // bHasLocate is global, so it is put back for other tests.
            PublicVar.bHasLocate = false;
        }

        private static IEnumerable<DataRow> Rows(DataRowCollection rows)
        {
            // DataRowCollection is not generic, so its rows are yielded as DataRow for
            // Assert.DoesNotContain.
            foreach (DataRow r in rows) yield return r;
        }

        [Fact]
        public void FillDicHotKeys_MapsEnabledKeysAndRefusesAKeyBoundTwice()
        {
            var gen = ClsDataTableHelper.CreateDtHotKeysGen();
            var dyn = ClsDataTableHelper.CreateDtHotKeysDynamic();
            var dic = new Dictionary<string, DataRow>();
            // Binds F2 to the third general row, whose action is Go_Buy_Mkt.
            gen.Rows[2]["HotKeys"] = "F2";
            ClsDataTableHelper.FillDicHotKeys(false, ref dic, ref gen, ref dyn);
            // With false as the first argument, no keys are mapped.
            Assert.Empty(dic);
            ClsDataTableHelper.FillDicHotKeys(true, ref dic, ref gen, ref dyn);
            Assert.Equal("Go_Buy_Mkt", dic["F2"]["Action"]);

            var row = dyn.NewRow();
            row["Action"] = "Go Buy Mkt QTY";
            row["HotKeys"] = "F2";
            // A dynamic row binds F2 again, and the dictionary keeps the general row's binding for
            // that key.
            dyn.Rows.Add(row);
            ClsDataTableHelper.FillDicHotKeys(true, ref dic, ref gen, ref dyn);
            Assert.Equal("Go_Buy_Mkt", dic["F2"]["Action"]);
        }
    }
}
