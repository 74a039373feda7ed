/*
 * Runs the program through AppHarness once per test and checks the delivery form through its
 * fields. Each test covers one behaviour: the toolbar and lists at start, which editors unlock in
 * Edit, how the type switches the counterpart selector, the confirm on cancel, the exit guard, the
 * freight tab's focus, and how a UI-thread exception is handled. Each harness deletes the database
 * file before starting and closes the form on dispose, so no test sees another's edits. Dialog
 * answers are queued before the click that opens the dialog, because the harness takes them in
 * order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Torvoza.Controls;
using Xunit;

namespace Torvoza.Wms.Tests
{
    /// <summary>Start, edit, type, cancel, exit, the freight tab and the error handler.</summary>
    public class FormTests
    {
        [Fact]
        public void Start_OpensTheFormInBrowseWithItsListsLoaded()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Run(() =>
                {
                    Assert.Equal("按发货计划发货", app.Form.Text);
                    Assert.Equal(FormBill.EditStatus.Browse, app.Form.CurrentEditStatus);
                    // Separators become "|", so the join gives "编辑(&E),|,保存(&S),撤消(&C),|,退出(&X)",
                    // and the Replace drops the commas around each bar to match the expected text.
                    Assert.Equal("编辑(&E)|保存(&S),撤消(&C)|退出(&X)", string.Join(",", app.Get<ToolStrip>("barNavigation").Items.Cast<ToolStripItem>()
                        .Select(i => i is ToolStripSeparator ? "|" : i.Text)).Replace(",|,", "|"));
                    // OfType skips the separators, leaving four buttons. In Browse only Edit and
                    // Exit are enabled, while Save and Cancel stay disabled.
                    Assert.Equal(new[] { true, false, false, true },
                        app.Get<ToolStrip>("barNavigation").Items.OfType<ToolStripButton>().Select(i => i.Enabled).ToArray());
                    Assert.Equal("1-发货计划", app.Get<ComboBoxEdit>("cboType").Text);
                    Assert.Equal("1-发货计划,2-配货单,3-调拨单,4-要货单", string.Join(",", app.Get<ComboBoxEdit>("cboType").Properties.Items.Cast<object>()));
                    // The harness deletes the database file before starting, so these row counts
                    // are those the program puts into a new database.
                    Assert.Equal(3, app.Get<SelectControl>("selWarehouse_No").DataSource.Rows.Count);
                    Assert.Equal(3, app.Get<SelectControl>("selWarehouse_In").DataSource.Rows.Count);
                    Assert.Equal(3, app.Get<SelectControl>("selCustomer_ID").DataSource.Rows.Count);
                    Assert.Equal(2, app.Get<SelectControl>("selSupply").DataSource.Rows.Count);
                    Assert.True(app.Get<TextEdit>("txtFreightMode").Properties.ReadOnly);
                });
            }
        }

        [Fact]
        public void Edit_MakesTheFieldsEditableAndTakesTheDateFromTheDatabase()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                app.Run(() =>
                {
                    Assert.Equal(FormBill.EditStatus.Edit, app.Form.CurrentEditStatus);
                    Assert.False(app.Get<TextEdit>("txtFreightMode").Properties.ReadOnly);
                    Assert.False(((TextBox)app.Get<TextEdit>("txtBoxNo").Controls[0]).ReadOnly);
                    Assert.True(((TextBox)app.Get<TextEdit>("txtBoxCount").Controls[0]).ReadOnly);
                    Assert.True(app.Get<TextEdit>("txtWeight").Properties.ReadOnly);
                    Assert.True(app.ToolbarItem("保存(&S)").Enabled);
                    Assert.True(app.ToolbarItem("撤消(&C)").Enabled);
                    Assert.False(app.ToolbarItem("编辑(&E)").Enabled);
                    // SQLite's localtime date is compared with the editor's DateTime, so the form
                    // must set the date with no time of day.
                    Assert.Equal(Convert.ToDateTime(AppHarness.Query("SELECT date('now', 'localtime') AS D").Rows[0][0]),
                        app.Get<DateEdit>("dePlanDate").DateTime);
                });
            }
        }

        [Fact]
        public void Type_ShowsItsCounterpartSelectorAndClearsTheInstruction()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                string[] selectors = { "selCustomer_ID", "selWarehouse_In", "selSupply" };
                // Maps each type index to its one visible selector: types 0 and 1 show the
                // customer, 2 the receiving warehouse and 3 the supplier.
                string[] expected = { "selCustomer_ID", "selCustomer_ID", "selWarehouse_In", "selSupply" };
                // The type starts at index 0, so counting down from 3 makes every ChooseType a
                // real change of selection, with index 0 chosen last, after 1.
                for (int index = 3; index >= 0; index--)
                {
                    // Filling the instruction box before each choice lets the check below see that
                    // the type change empties it.
                    app.Run(() => app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text = "X");
                    app.ChooseType(index);
                    app.Run(() =>
                    {
                        foreach (string name in selectors)
                        {
                            Assert.Equal(name == expected[index], app.Get<SelectControl>(name).Visible);
                        }
                        Assert.Equal("", app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text);
                    });
                }
            }
        }

        [Fact]
        public void Cancel_ClearsTheFormOnceConfirmed()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                app.Run(() => app.Get<TextEdit>("txtFreightMode").Text = "空运");
                // The queued No answers the confirm that Cancel opens, so the typed text and the
                // Edit status must survive.
                app.Answer(DialogResult.No);
                app.Click("撤消(&C)");
                app.Run(() => Assert.Equal("空运", app.Get<TextEdit>("txtFreightMode").Text));
                Assert.Equal(FormBill.EditStatus.Edit, app.Form.CurrentEditStatus);

                // With Yes the form clears its editors and returns to Browse, which locks the
                // fields and disables Save again.
                app.Answer(DialogResult.Yes);
                app.Click("撤消(&C)");
                app.Run(() =>
                {
                    Assert.Equal("", app.Get<TextEdit>("txtFreightMode").Text);
                    Assert.Equal(FormBill.EditStatus.Browse, app.Form.CurrentEditStatus);
                    Assert.False(app.ToolbarItem("保存(&S)").Enabled);
                    Assert.True(app.Get<TextEdit>("txtFreightMode").Properties.ReadOnly);
                });
            }
        }

        [Fact]
        public void Exit_ClosesTheFormOnlyWhileNoInstructionIsEntered()
        {
            using (AppHarness app = new AppHarness())
            {
                // In Browse a non-empty instruction box is enough to make Exit keep the form open.
                app.Run(() => app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text = "DA001");
                app.Click("退出(&X)");
                app.Run(() => Assert.True(app.Form.Visible));

                app.Run(() => app.Get<ButtonEdit>("beWMS_DeliveryAdvice").Text = "");
                app.Click("退出(&X)");
                // Either outcome counts as closed, because a closed form may already be disposed
                // by the time the check runs.
                AppHarness.WaitFor(() => app.Form.IsDisposed || !app.Form.Visible);
            }
        }

        [Fact]
        public void FreightTab_MovesTheFocusToFreightMode()
        {
            using (AppHarness app = new AppHarness())
            {
                app.Click("编辑(&E)");
                // Page index 1 is the freight tab; selecting it is expected to move the focus into
                // the freight mode editor.
                app.Run(() => app.Get<XtraTabControl>("xtraTabControl1").SelectedTabPageIndex = 1);
                app.Run(() => Assert.True(app.Get<TextEdit>("txtFreightMode").ContainsFocus));
            }
        }

        [Fact]
        public void UnhandledException_OnTheUiThread_ReachesExceptionManager()
        {
            using (AppHarness app = new AppHarness())
            {
                // The control throws from its first paint, so the exception is raised by the
                // message loop rather than by this Invoke.
                app.Run(() => app.Form.Controls.Add(new FaultyControl()));
                // Each run of Program.Main in this process has subscribed its handler once.
                AppHarness.WaitFor(() => { lock (app.Messages) return app.Messages.Count(m => m.StartsWith("坏了") && m.Contains("InvalidOperationException")) == AppHarness.Runs; });
                // The harness closes each message box with its first button, so waiting for no
                // modal form confirms that every error dialog has been dismissed.
                AppHarness.WaitFor(() => app.Run(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal)));
            }
        }

        /// <summary>Throws the first time the message loop has it paint.</summary>
        private class FaultyControl : Control
        {
            private bool _thrown;

            protected override void OnPaint(PaintEventArgs e)
            {
                // Throwing only once keeps the repaint after the message box from raising again,
                // which would keep adding messages beyond the expected count.
                if (_thrown) return;
                _thrown = true;
                throw new InvalidOperationException("坏了");
            }
        }
    }
}
