/*
 * Runs saves on the delivery form and checks both the form's state and the rows written to the
 * database. Snapshot and StockOf read the database through AppHarness.Query. Snapshot reduces the
 * delivery, freight and log counts and the stock and bill-status sums to one string, so an equal
 * snapshot before and after shows that a refused save wrote nothing. A successful save returns the
 * form to browse and clears it, while a refused one leaves it in edit with its message. Dialog
 * answers are registered before the click that raises them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Wms.Agent;
using Xunit;

namespace Torvoza.Wms.Tests
{
    /// <summary>Saving a delivery: its checks, the quantity comparison, the stock check and the save.</summary>
    public class SaveTests
    {
        /// <summary>
        /// Convert.ToString turns a NULL sum into an empty string, so an empty Stock or Bill table
        /// still gives a comparable snapshot.
        /// </summary>
        private static string Snapshot()
        {
            return string.Join(";", new[]
            {
                "SELECT COUNT(*) FROM Delivery", "SELECT COUNT(*) FROM FreightInfo", "SELECT COUNT(*) FROM OperateLog",
                "SELECT SUM(Qty) FROM Stock", "SELECT SUM(Status) FROM Bill"
            }.Select(sql => Convert.ToString(AppHarness.Query(sql).Rows[0][0])));
        }

        private static int StockOf(string warehouseNo)
        {
            return ConvertService.ConvertToInt(AppHarness.Query("SELECT SUM(Qty) FROM Stock WHERE Warehouse_No = @p0", warehouseNo).Rows[0][0]);
        }

        /// <summary>
        /// boxedQty is the quantity the instruction's boxes take out of W01 stock; DA001, for
        /// example, lowers it by 6.
        /// </summary>
        [Theory]
        [InlineData(0, "DeliveryAdviceID", "DA001", 6)]
        [InlineData(1, "SortingID", "SO001", 2)]
        [InlineData(2, "ApplyoutID", "AO001", 1)]
        [InlineData(3, "PuReNoticeID", "PR001", 1)]
        public void Save_RecordsTheDeliveryAndTakesTheBoxesOutOfStock(int typeIndex, string idColumn, string billID, int boxedQty)
        {
            using (AppHarness app = new AppHarness())
            {
                int stockBefore = StockOf("W01");
                app.Click("编辑(&E)");
                app.LoadInstruction(typeIndex, "W01", idColumn, billID);
                // Every box is scanned so the save is not refused for boxes left out of the
                // delivery.
                app.ScanAll();
                app.Run(() =>
                {
                    app.Get<TextEdit>("txtFreightMode").Text = "汽运";
                    app.Get<TextEdit>("txtFreightCosts").Text = "12.50";
                    app.Get<TextEdit>("txtDeliveryUserNo").Text = "P01";
                    app.Get<TextEdit>("txtScanUserNo").Text = "S01";
                });
                app.Click("保存(&S)");

                Assert.Empty(app.Messages);
                app.Run(() =>
                {
                    Assert.Equal(FormBill.EditStatus.Browse, app.Form.CurrentEditStatus);
                    Assert.Equal("", app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text);
                    Assert.Empty(((DataTable)app.Get<DevExpress.XtraGrid.GridControl>("devGridControl1").DataSource).Rows);
                });
                DataRow delivery = AppHarness.Query("SELECT * FROM Delivery").Rows.Cast<DataRow>().Single();
                // BillType stores the 1-based type, typeIndex + 1, which is read back as a long.
                Assert.Equal(new object[] { typeIndex + 1L, billID, "SYSTEM", "P01", "S01" },
                    new[] { delivery["BillType"], delivery["BillID"], delivery["UserID"], delivery["DeliveryUserNo"], delivery["ScanUserNo"] });
                DataRow freight = AppHarness.Query("SELECT * FROM FreightInfo").Rows.Cast<DataRow>().Single();
                // The freight row keeps the instruction ID in DeliveryAdviceID for every type, not
                // only for delivery advice.
                Assert.Equal(billID, freight["DeliveryAdviceID"]);
                Assert.Equal("汽运", freight["FreightMode"]);
                Assert.Equal(12.5m, Convert.ToDecimal(freight["FreightCosts"]));
                // The freight weight must equal the sum of the instruction's box weights.
                Assert.Equal(Convert.ToDecimal(AppHarness.Query("SELECT SUM(Weight) FROM Box WHERE BillID = @p0", billID).Rows[0][0]), Convert.ToDecimal(freight["Weight"]));
                DataRow log = AppHarness.Query("SELECT * FROM OperateLog").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "保存", billID, "SYSTEM" }, new[] { log["Operate"], log["BillID"], log["UserID"] });
                Assert.Equal(stockBefore - boxedQty, StockOf("W01"));
                // The saved instruction must no longer appear in the selection for its 1-based
                // type on W01.
                Assert.DoesNotContain(billID, WMS_Delivery.SelectByID((typeIndex + 1).ToString(), "W01", "", false).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        /// <summary>
        /// A second edit after a save loads SO004 on W02 and saves it without scanning anything,
        /// and both deliveries are recorded.
        /// </summary>
        [Fact]
        public void Save_AfterASave_ShipsAnInstructionWithoutBoxes()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                app.LoadInstruction(1, "W01", "SortingID", "SO001");
                app.ScanAll();
                app.Click("保存(&S)");
                app.Click("编辑(&E)");
                app.LoadInstruction(1, "W02", "SortingID", "SO004");
                app.Click("保存(&S)");

                Assert.Empty(app.Messages);
                Assert.Equal(new object[] { "SO001", "SO004" }, AppHarness.Query("SELECT BillID FROM Delivery ORDER BY BillID").Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        /// <summary>
        /// The rows cover nothing loaded (-1), a bill date not after the closing date, unscanned
        /// boxes, and short stock in W01 or W03, with newlines in the expected messages written as
        /// \n.
        /// </summary>
        [Theory]
        [InlineData(-1, "W01", null, null, "请选择指令单！")]
        [InlineData(1, "W01", "SortingID", "SO003", "单据日期必须大于客户结账日期 2099-12-31！")]
        [InlineData(0, "W01", "DeliveryAdviceID", "DA001", "还有其他箱不在发货内容中!")]
        [InlineData(0, "W01", "DeliveryAdviceID", "DA005", "仓库 W01 库存不足：\nG03 外套 S1 缺 40")]
        [InlineData(2, "W03", "ApplyoutID", "AO003", "仓库 W03 库存不足：\nG03 外套 S1 缺 2")]
        public void Save_Refused_ShowsItsMessageAndChangesNothing(int typeIndex, string warehouseNo, string idColumn, string billID, string message)
        {
            using (AppHarness app = new AppHarness())
            {
                string before = Snapshot();
                app.Click("编辑(&E)");
                if (billID != null)
                {
                    app.LoadInstruction(typeIndex, warehouseNo, idColumn, billID);
                    // Only DA001 is left unscanned, so that its boxes stay outside the delivery
                    // and trigger that refusal.
                    if (billID != "DA001") app.ScanAll();
                }
                app.Click("保存(&S)");

                // Newlines are normalised and trailing whitespace is trimmed before the message is
                // compared with the expected text.
                Assert.Equal(message, app.Messages.Single().Replace(Environment.NewLine, "\n").TrimEnd());
                Assert.Equal(before, Snapshot());
                app.Run(() => Assert.Equal(FormBill.EditStatus.Edit, app.Form.CurrentEditStatus));
            }
        }

        /// <summary>
        /// With DA002 scanned, G01 has 4 against the 5 ordered. The first answer reads the
        /// difference grid and closes it, and the second declines the question, so nothing is saved
        /// and DA002 stays loaded.
        /// </summary>
        [Fact]
        public void Save_Type1Difference_ShowsTheDialogAndNoLeavesTheForm()
        {
            using (AppHarness app = new AppHarness())
            {
                string before = Snapshot();
                app.Click("编辑(&E)");
                app.LoadInstruction(0, "W01", "DeliveryAdviceID", "DA002");
                app.ScanAll();
                List<string> diff = new List<string>();
                app.Answer(f =>
                {
                    // The difference form's first DataGridView is bound to the difference table,
                    // so 4-5 gives G01 a DifferentQty of -1.
                    DataTable dt = (DataTable)AppHarness.AllControls(f).OfType<DataGridView>().First().DataSource;
                    diff.AddRange(dt.Rows.Cast<DataRow>().Select(r => r["Goods_No"] + ":" + r["OriginQty"] + "/" + r["CurrentQty"] + "/" + r["DifferentQty"]));
                    f.Close();
                });
                app.Answer(DialogResult.No);
                app.Click("保存(&S)");

                Assert.Equal(new[] { "G01:5/4/-1" }, diff);
                Assert.Equal("存在差异数，是否保存？", app.Messages.Single());
                Assert.Equal(before, Snapshot());
                app.Run(() =>
                {
                    Assert.Equal(FormBill.EditStatus.Edit, app.Form.CurrentEditStatus);
                    Assert.Equal("DA002", app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text);
                });

                // Answered again, this time with Yes, the same save goes through and records
                // DA002.
                app.Answer(f => f.Close());
                app.Answer(DialogResult.Yes);
                app.Click("保存(&S)");
                Assert.Equal("DA002", AppHarness.Query("SELECT BillID FROM Delivery").Rows[0][0]);
            }
        }
    }
}
