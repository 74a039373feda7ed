using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Torvoza.Controls;
using Torvoza.Core;
using Torvoza.Wms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torvoza.Wms.Tests
{
    /// <summary>
    /// Starts the program through Program.Main on a fresh database and drives its form on the UI
    /// thread. Modal dialogs are answered, in the order they appear, by the answers queued with
    /// Answer; a dialog with none queued is closed with its first button. The texts of the message
    /// boxes shown are kept in Messages.
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        private readonly ManualResetEvent _ended = new ManualResetEvent(false);
        private readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private System.Windows.Forms.Timer _timer;
        private Exception _failure;
        private Exception _answerFailure;

        public readonly List<string> Messages = new List<string>();

        /// <summary>How many times the tests have run Program.Main.</summary>
        public static int Runs;

        /// <summary>
        /// One UI thread runs Program.Main for every test, one run after another: under Mono the
        /// Windows Forms synchronization context posts to the first thread that used it.
        /// </summary>
        private static readonly BlockingCollection<Action> UiWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // Mono's context posts to the thread that first made one; this must be that thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ready.Set();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return work;
        }

        public AppHarness()
        {
            File.Delete(DbHelper.DatabaseFile);
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Runs++;
            UiWork.Add(() =>
            {
                try { typeof(WMS_DeliveryByDeliveryAdviceForm).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception ex) { _failure = ex; }
                _ended.Set();
            });
            Func<WMS_DeliveryByDeliveryAdviceForm> newForm = () => Application.OpenForms.OfType<WMS_DeliveryByDeliveryAdviceForm>()
                .FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed && !before.Contains(f));
            WaitFor(() => _failure != null || newForm() != null);
            if (_failure != null) throw new InvalidOperationException("Program.Main failed", _failure);
            Form = newForm();
            WaitFor(() => Run(() => Get<ComboBoxEdit>("cboType").Properties.Items.Count == 4));
            Run(() =>
            {
                _timer = new System.Windows.Forms.Timer { Interval = 20 };
                _timer.Tick += (s, e) => AnswerDialogs();
                _timer.Start();
            });
        }

        public WMS_DeliveryByDeliveryAdviceForm Form { get; private set; }

        public T Run<T>(Func<T> func)
        {
            T result = (T)Form.Invoke(func);
            if (_answerFailure != null) throw new InvalidOperationException("A dialog could not be answered", _answerFailure);
            return result;
        }

        public void Run(Action action)
        {
            Run(() => { action(); return true; });
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > deadline) throw new TimeoutException();
                Thread.Sleep(20);
            }
        }

        /// <summary>A field of the form, such as a control of its Designer file.</summary>
        public T Get<T>(string name)
        {
            for (Type type = Form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(Form);
            }
            throw new ArgumentException(name);
        }

        public ToolStripItem ToolbarItem(string caption)
        {
            return Get<ToolStrip>("barNavigation").Items.Cast<ToolStripItem>().First(i => i.Text == caption);
        }

        /// <summary>Clicks an enabled toolbar item, on the UI thread.</summary>
        public void Click(string caption)
        {
            Run(() =>
            {
                ToolStripItem item = ToolbarItem(caption);
                Assert.True(item.Enabled, caption);
                item.PerformClick();
            });
        }

        public void ClickButton(ButtonEdit edit)
        {
            Run(() => edit.Controls.OfType<Button>().First().PerformClick());
        }

        /// <summary>Presses a key in the editor's text box.</summary>
        public void Press(BaseEdit edit, Keys key)
        {
            Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(edit.Controls[0], new object[] { new KeyEventArgs(key) }));
        }

        public void ChooseType(int index)
        {
            Run(() => ((ComboBox)Get<ComboBoxEdit>("cboType").Controls[0]).SelectedIndex = index);
        }

        /// <summary>In Edit: chooses the type, picks the warehouse (F4) and then the instruction from its list.</summary>
        public void LoadInstruction(int typeIndex, string warehouseNo, string idColumn, string billID, List<string> listed = null)
        {
            ChooseType(typeIndex);
            AnswerPick("Warehouse_No", warehouseNo);
            Press(Get<SelectControl>("selWarehouse_No"), Keys.F4);
            AnswerPick(idColumn, billID, listed);
            ClickButton(Get<ButtonEdit>("beWMS_DeliveryAdvice"));
        }

        /// <summary>Scans every box of the instruction loaded.</summary>
        public void ScanAll()
        {
            foreach (string boxNo in Run(() => ((DataTable)Get<GridControl>("devGridControl1").DataSource).Rows.Cast<DataRow>().Select(r => (string)r["BoxNo"]).Distinct().ToArray()))
            {
                Run(() => Get<TextEdit>("txtBoxNo").Text = boxNo);
                Press(Get<TextEdit>("txtBoxNo"), Keys.Enter);
            }
        }

        public void Answer(DialogResult result)
        {
            Answer(f => AllControls(f).OfType<Button>().First(b => b.DialogResult == result).PerformClick());
        }

        /// <summary>
        /// Answers a SelectForm with the row whose column has the value, or closes it when value is
        /// null; listed, when given, receives that column of every row listed.
        /// </summary>
        public void AnswerPick(string column, string value, List<string> listed = null)
        {
            Answer(f =>
            {
                DataGridView grid = AllControls(f).OfType<DataGridView>().First();
                DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().ToArray();
                if (listed != null) listed.AddRange(rows.Select(r => Convert.ToString(((DataRowView)r.DataBoundItem)[column])));
                if (value == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                grid.CurrentCell = rows.First(r => Convert.ToString(((DataRowView)r.DataBoundItem)[column]) == value).Cells[0];
                AllControls(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
        }

        public void Answer(Action<Form> answer)
        {
            lock (_answers) _answers.Enqueue(answer);
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                yield return ctrl;
                foreach (Control child in AllControls(ctrl)) yield return child;
            }
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!dialog.Modal || !dialog.Visible || !_seen.Add(dialog)) continue;
                if (dialog is XtraMessageBoxForm)
                {
                    lock (Messages) Messages.Add(AllControls(dialog).OfType<Label>().First().Text);
                }
                Action<Form> answer = null;
                lock (_answers) if (_answers.Count > 0) answer = _answers.Dequeue();
                try
                {
                    if (answer != null) answer(dialog);
                    else AllControls(dialog).OfType<Button>().First().PerformClick();
                }
                catch (Exception ex)
                {
                    _answerFailure = ex;
                    dialog.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public static DataTable Query(string sql, params object[] values)
        {
            return DbHelper.Query("Result", sql, values);
        }

        public void Dispose()
        {
            if (!_ended.WaitOne(0)) Run(() => Form.Close());
            _ended.WaitOne(10000);
            UiWork.Add(() => _timer.Dispose());
        }
    }
}
