/*
 * Calls the shared rule helpers directly with tables built in memory, covering the bill
 * difference, the stock check and toolbar rights apart from the form. Bill supplies the layout
 * that both bill helpers read, with goods at table index 1 and size detail at index 2.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Torvoza.Controls;
using Torvoza.Core;
using Torvoza.Eip;
using Xunit;

namespace Torvoza.Wms.Tests
{
    /// <summary>Branches of the rules that the jobs rest on and the sample data does not reach.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds a bill with an empty Boxes table at index 0, one Goods row whose GoodsID and
        /// Goods_No both equal goodsNo, and one Detail row with s1 and s2 in sizes S1 and S2 and 0
        /// in S3 and S4.
        /// </summary>
        private static DataSet Bill(string goodsNo, int s1, int s2)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("Boxes");
            DataTable goods = ds.Tables.Add("Goods");
            goods.Columns.Add("GoodsID");
            goods.Columns.Add("Goods_No");
            goods.Columns.Add("Goods_Name");
            goods.Rows.Add(goodsNo, goodsNo, "name " + goodsNo);
            DataTable detail = ds.Tables.Add("Detail");
            detail.Columns.Add("GoodsID");
            for (int j = 1; j <= 4; j++) detail.Columns.Add("S" + j, typeof(int));
            detail.Rows.Add(goodsNo, s1, s2, 0, 0);
            return ds;
        }

        [Fact]
        public void GetDifferentBetweenBill_CountsGoodsOnEitherSideOnly()
        {
            // Each goods item is on one side only. G01 sums 2+3=5 as the origin and 0 as the
            // current, so its difference is 0-5=-5, and G02 gives 0, 1 and 1.
            DataTable dt = BusinessCommon.GetDifferentBetweenBill(Bill("G01", 2, 3), Bill("G02", 1, 0), 2, "GoodsID");

            Assert.Equal(new[] { "G01:5/0/-5", "G02:0/1/1" },
                dt.Rows.Cast<DataRow>().Select(r => r["Goods_No"] + ":" + r["OriginQty"] + "/" + r["CurrentQty"] + "/" + r["DifferentQty"]).ToArray());
        }

        [Fact]
        public void CheckStock_GoodsWithoutStockIsShortByAllItNeeds_AndEnoughStockPasses()
        {
            File.Delete(DbHelper.DatabaseFile);
            DataSet bill = Bill("G01", 2, 0);
            DataTable stock = new DataTable();
            stock.Columns.Add("Goods_No");
            for (int j = 1; j <= CacheManager.MaxSizeCount; j++) stock.Columns.Add("S" + j, typeof(int));

            // With no stock row for G01, the bill's need of 2 in S1 cannot be met and the check
            // fails.
            Assert.False(BusinessControlComm.CheckStock(stock, bill.Tables[1], bill.Tables[2], "GoodsID", false, true, "W01"));
            // A row with exactly 2 in S1, and the other sizes left empty, meets the need of 2 and
            // 0, so equal stock passes.
            stock.Rows.Add("G01", 2);
            Assert.True(BusinessControlComm.CheckStock(stock, bill.Tables[1], bill.Tables[2], "GoodsID", false, true, "W01"));
        }

        [Fact]
        public void Toolbar_EnablesNoItemTheUserHasNoRightTo()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Run(() =>
                {
                    // The rights are set up for a user who holds none before any items exist.
                    AccessRightManager.Init("NOBODY");
                    ToolbarManager manager = new ToolbarManager(new Bar(), new ImageList(), new Bar());
                    AccessRightManager.SetAccessRight(manager, "WMS_DeliveryByDeliveryAdvice");
                    manager.InitToolbar(new[] { ToolbarItems.EDIT, ToolbarItems.SAVE, ToolbarItems.EXIT }, new ToolbarItems[0]);
                    // The edit status is applied last, and the asserts confirm it did not enable
                    // the items the rights deny.
                    manager.SetBarItemStatus(FormBill.EditStatus.Edit);

                    Assert.False(manager.GetBarItem(ToolbarItems.SAVE).Enabled);
                    Assert.False(manager.GetBarItem(ToolbarItems.EXIT).Enabled);
                });
            }
        }
    }
}
