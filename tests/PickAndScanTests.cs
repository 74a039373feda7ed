/*
 * Drives the delivery form through AppHarness to check how its selectors, the loading of an
 * instruction and box scanning behave once the form is in edit mode. Each test opens its own
 * harness and clicks the edit command. The answer for a pick list is set up before the key press
 * or button click that opens the list. Control state is read and written inside app.Run, and
 * app.Messages keeps every message shown during the test, so later checks use a count or Last
 * rather than Single. Type indexes 0 to 3 choose the instruction kind and decide which counterpart
 * selector a loaded instruction fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Torvoza.Common;
using Torvoza.Controls;
using Xunit;

namespace Torvoza.Wms.Tests
{
    /// <summary>Picking the warehouse, counterpart and instruction, and scanning its boxes.</summary>
    public class PickAndScanTests
    {
        [Fact]
        public void Pick_SelectorsPickFromTheirListsInEdit()
        {
            using (AppHarness app = new AppHarness())
            {
                // Before the edit command the customer selector's button is disabled, so the picks
                // below depend on entering edit mode first.
                app.Run(() => Assert.False(app.Get<SelectControl>("selCustomer_ID").Properties.Buttons[0].Enabled));
                app.Click("编辑(&E)");
                // The answer names the list's key column and the value to choose, and it must be
                // in place before F4 on the warehouse selector opens the list.
                app.AnswerPick("Warehouse_No", "W02");
                app.Press(app.Get<SelectControl>("selWarehouse_No"), Keys.F4);
                app.Run(() =>
                {
                    SelectControl warehouse = app.Get<SelectControl>("selWarehouse_No");
                    // Text joins the value and the display with a slash, so W02 and 二号仓 give
                    // W02/二号仓, while Value, Display and CurrentRow hold the parts separately.
                    Assert.Equal("W02/二号仓", warehouse.Text);
                    Assert.Equal("W02", warehouse.Value);
                    Assert.Equal("二号仓", warehouse.Display);
                    Assert.Equal("W02", warehouse.CurrentRow["Warehouse_No"]);
                });
                app.AnswerPick("Customer_ID", "C02");
                app.ClickButton(app.Get<SelectControl>("selCustomer_ID"));
                app.Run(() => Assert.Equal("C02/西店", app.Get<SelectControl>("selCustomer_ID").Text));
                // With type index 2 chosen, the receiving-warehouse selector picks from the same
                // warehouse list, keyed by Warehouse_No.
                app.ChooseType(2);
                app.AnswerPick("Warehouse_No", "W03");
                app.ClickButton(app.Get<SelectControl>("selWarehouse_In"));
                app.Run(() => Assert.Equal("W03/三号仓", app.Get<SelectControl>("selWarehouse_In").Text));
                // With type index 3 chosen, the supplier selector picks from a list keyed by
                // Supply_No.
                app.ChooseType(3);
                app.AnswerPick("Supply_No", "S02");
                app.ClickButton(app.Get<SelectControl>("selSupply"));
                app.Run(() => Assert.Equal("S02/美衣", app.Get<SelectControl>("selSupply").Text));
            }
        }

        /// <summary>
        /// The clash check clears whichever selector was changed last: W01 picked on both clears
        /// the receiving warehouse, and W02 picked on both in the reverse order clears the
        /// warehouse.
        /// </summary>
        [Fact]
        public void WarehouseClash_ClearsTheFieldJustChanged()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                app.ChooseType(2);
                app.AnswerPick("Warehouse_No", "W01");
                app.Press(app.Get<SelectControl>("selWarehouse_No"), Keys.F4);
                app.AnswerPick("Warehouse_No", "W01");
                app.ClickButton(app.Get<SelectControl>("selWarehouse_In"));
                app.Run(() =>
                {
                    // There is one warning so far, the warehouse keeps W01 and the receiving
                    // warehouse is emptied.
                    Assert.Equal("仓库与收货仓库不能相同！", app.Messages.Single());
                    Assert.Equal("W01/总仓", app.Get<SelectControl>("selWarehouse_No").Text);
                    Assert.Equal("", app.Get<SelectControl>("selWarehouse_In").Text);
                });

                app.AnswerPick("Warehouse_No", "W02");
                app.ClickButton(app.Get<SelectControl>("selWarehouse_In"));
                app.AnswerPick("Warehouse_No", "W02");
                app.Press(app.Get<SelectControl>("selWarehouse_No"), Keys.F4);
                app.Run(() =>
                {
                    // Messages accumulate across the test, so the second warning brings the count
                    // to 2.
                    Assert.Equal(2, app.Messages.Count);
                    Assert.Equal("", app.Get<SelectControl>("selWarehouse_No").Text);
                    Assert.Equal("W02/二号仓", app.Get<SelectControl>("selWarehouse_In").Text);
                });
            }
        }

        /// <summary>
        /// Each row gives the type index, its instruction ID column, the instruction to load, the
        /// IDs listed for W01, the selector that receives the counterpart and its text, the plan
        /// date, the box count and the total weight.
        /// </summary>
        [Theory]
        [InlineData(0, "DeliveryAdviceID", "DA001", "DA001,DA002,DA005", "selCustomer_ID", "C01/东店", "2026-12-01", 2, "4.0")]
        [InlineData(1, "SortingID", "SO001", "SO001,SO003", "selCustomer_ID", "C01/东店", "2026-12-02", 1, "1.2")]
        [InlineData(2, "ApplyoutID", "AO001", "AO001", "selWarehouse_In", "W02/二号仓", "2026-12-02", 1, "0.6")]
        [InlineData(3, "PuReNoticeID", "PR001", "PR001", "selSupply", "S01/华纺", "2026-12-02", 1, "0.9")]
        public void Instruction_ListsTheTypesInstructionsAndLoadsTheOnePicked(int typeIndex, string idColumn, string billID, string listed,
            string counterpart, string counterpartText, string date, int boxCount, string weight)
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                List<string> ids = new List<string>();
                // LoadInstruction fills ids with the IDs the list offered, so listed checks the
                // filter and the asserts that follow check what was loaded.
                app.LoadInstruction(typeIndex, "W01", idColumn, billID, ids);
                Assert.Equal(listed, string.Join(",", ids));
                app.Run(() =>
                {
                    Assert.Equal(billID, app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text);
                    Assert.Equal(counterpartText, app.Get<SelectControl>(counterpart).Text);
                    Assert.Equal("W01", app.Get<SelectControl>("selWarehouse_No").Value);
                    Assert.Equal(DateTime.Parse(date), app.Get<DateEdit>("dePlanDate").DateTime);
                    // The GridControl hosts a DataGridView as a child control, and that grid's
                    // five headers and its row count describe the loaded boxes.
                    DataGridView grid = app.Get<GridControl>("devGridControl1").Controls.OfType<DataGridView>().First();
                    Assert.Equal(new[] { "箱号", "手工号", "数量", "重量", "校验箱号" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    Assert.Equal(boxCount, grid.Rows.Count);
                    // The box count field mirrors the grid's row count; DA001, for example, gives
                    // 2 rows and the text 2.
                    Assert.Equal(boxCount.ToString(), app.Get<TextEdit>("txtBoxCount").Text);
                    // Weight is compared as a decimal, so the text's formatting does not matter:
                    // 4.0 and 4 are equal.
                    Assert.Equal(decimal.Parse(weight), ConvertService.ConvertToDecimal(app.Get<TextEdit>("txtWeight").Text));
                });
            }
        }

        /// <summary>
        /// Without a warehouse the instruction button only warns. With W01 chosen, the list hides
        /// DA004 until the check box is ticked, and picking customer C02 narrows the list.
        /// </summary>
        [Fact]
        public void InstructionList_NeedsAWarehouseAndFollowsCounterpartAndShowUnfinished()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                app.ClickButton(app.Get<ButtonEdit>("beWMS_DeliveryAdvice"));
                Assert.Equal("请选择仓库！", app.Messages.Single());

                app.AnswerPick("Warehouse_No", "W01");
                app.Press(app.Get<SelectControl>("selWarehouse_No"), Keys.F4);
                // list opens the instruction list with no ID to pick and returns the IDs it
                // offered, joined by commas.
                Func<string> list = () =>
                {
                    List<string> ids = new List<string>();
                    app.AnswerPick("DeliveryAdviceID", null, ids);
                    app.ClickButton(app.Get<ButtonEdit>("beWMS_DeliveryAdvice"));
                    return string.Join(",", ids);
                };
                Assert.Equal("DA001,DA002,DA005", list());
                // The CheckEdit is ticked through its inner CheckBox child, and ticking it adds
                // DA004 to the list.
                app.Run(() => ((CheckBox)app.Get<CheckEdit>("chkCheck").Controls[0]).Checked = true);
                Assert.Equal("DA001,DA002,DA004,DA005", list());
                app.AnswerPick("Customer_ID", "C02");
                app.ClickButton(app.Get<SelectControl>("selCustomer_ID"));
                // The check box is still ticked here, yet DA004 drops out together with DA001 once
                // C02 is the customer.
                Assert.Equal("DA002,DA005", list());
            }
        }

        /// <summary>
        /// Enter in the box field checks the scanned number against the loaded instruction, and the
        /// field is cleared whether the box is refused or accepted.
        /// </summary>
        [Fact]
        public void Scan_MarksTheBoxAndRejectsOthers()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                TextEdit txtBoxNo = app.Get<TextEdit>("txtBoxNo");
                app.Run(() => txtBoxNo.Text = "BX001");
                app.Press(txtBoxNo, Keys.Enter);
                Assert.Equal("请选择指令单！", app.Messages.Last());
                app.Run(() => Assert.Equal("", txtBoxNo.Text));

                // DA003 is listed under W02, and BX001 is not one of its boxes, so it is refused
                // with a mismatch message.
                app.LoadInstruction(0, "W02", "DeliveryAdviceID", "DA003");
                app.Run(() => txtBoxNo.Text = "BX001");
                app.Press(txtBoxNo, Keys.Enter);
                Assert.Equal("该箱与发货指令不符！", app.Messages.Last());
                app.Run(() => Assert.Equal("", txtBoxNo.Text));

                app.Run(() => txtBoxNo.Text = "BX004");
                app.Press(txtBoxNo, Keys.Enter);
                app.Run(() =>
                {
                    Assert.Equal("", txtBoxNo.Text);
                    // BX004 adds no message, so the count stays at the two earlier warnings, and
                    // the box number is written to CheckBoxNo on the first box row.
                    Assert.Equal(2, app.Messages.Count);
                    DataRow box = ((DataTable)app.Get<GridControl>("devGridControl1").DataSource).Rows[0];
                    Assert.Equal("BX004", box["CheckBoxNo"]);
                });
            }
        }
    }
}
