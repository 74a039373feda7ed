// Stand-in for DevExpress.XtraEditors (the DevExpress WinForms suite is served by no registry).
// Each editor is a Windows Forms control hosting a plain TextBox, ComboBox or CheckBox; only the
// members that the program calls are here.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }

    public abstract class BaseEdit : Control
    {
        protected readonly Control Editor;

        protected BaseEdit(Control editor)
        {
            Editor = editor;
            Properties = new RepositoryItem(this);
            editor.Dock = DockStyle.Fill;
            editor.TextChanged += (s, e) => OnTextChanged(e);
            editor.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(editor);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties { get; private set; }

        public bool EnterMoveNextControl { get; set; }

        public override string Text
        {
            get { return Editor.Text; }
            set { Editor.Text = value ?? ""; }
        }

        public virtual object EditValue
        {
            // EditValue is just the text in this stub, so a number set here reads back as a string
            // and null as an empty string, unlike DevExpress, where EditValue keeps the object
            // assigned.
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Form form = FindForm();
            if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && form != null)
            {
                form.SelectNextControl(Editor, true, true, true, true);
                e.Handled = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor.Focus();
        }

        protected internal abstract void ApplyReadOnly(bool readOnly);
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new TextBox()) { }

        protected TextEdit(TextBox box) : base(box)
        {
            box.KeyPress += Box_KeyPress;
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A numeric mask takes digits, the decimal separator and the sign only.
            string strSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Only single characters are checked here and EditMask is ignored, so a sign or
            // separator can appear anywhere or twice, unlike a DevExpress numeric mask, which
            // holds the text to the mask's format.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '-' && strSeparator.IndexOf(e.KeyChar) < 0)
            {
                e.Handled = true;
            }
        }

        protected internal override void ApplyReadOnly(bool readOnly)
        {
            ((TextBox)Editor).ReadOnly = readOnly;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }) { }
    }

    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        public ButtonEdit()
        {
            Properties.Buttons.Changed += (s, e) => AddButtonControls();
        }

        private void AddButtonControls()
        {
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Control != null) continue;
                EditorButton editorButton = button;
                Button btn = new Button();
                btn.Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right;
                // Every button is 22 pixels wide and shows only text in this stub, whatever width
                // or image it was made with, unlike DevExpress, which uses both.
                btn.Width = 22;
                btn.TabStop = false;
                btn.Text = editorButton.Kind == ButtonPredefines.Combo ? "v" : (editorButton.Caption == "" ? "..." : editorButton.Caption);
                btn.Click += (s, e) => RaiseButtonClick(editorButton);
                editorButton.Control = btn;
                Controls.Add(btn);
            }
        }

        protected virtual void RaiseButtonClick(EditorButton button)
        {
            if (button.Enabled)
            {
                ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!e.Handled && button.Shortcut != null && button.Shortcut.Key == e.KeyData)
                {
                    RaiseButtonClick(button);
                    e.Handled = true;
                }
            }
        }
    }

    public class DateEdit : ButtonEdit
    {
        /// <summary>
        /// Dates show as yyyy-MM-dd whatever the culture in this stub, while a DevExpress DateEdit
        /// by default uses the culture's short date pattern.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd";

        public override object EditValue
        {
            get
            {
                DateTime date;
                return DateTime.TryParse(Text, out date) ? (object)date : null;
            }
            set { Text = value is DateTime ? ((DateTime)value).ToString(DateFormat) : ""; }
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void RaiseButtonClick(EditorButton button)
        {
            if (Properties.ReadOnly || !button.Enabled) return;
            // The drop-down button opens a calendar; the day picked becomes the value.
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue != null) calendar.SetDate(DateTime);
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(calendar));
            calendar.DateSelected += (s, e) => { DateTime = e.Start; dropDown.Close(); };
            dropDown.Show(this, new Point(0, Height));
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        public event EventHandler SelectedIndexChanged;

        public ComboBoxEdit() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown })
        {
            ((ComboBox)Editor).SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        internal IList ItemList
        {
            get { return ((ComboBox)Editor).Items; }
        }

        protected internal override void ApplyReadOnly(bool readOnly)
        {
            // A read-only combo box is disabled in this stub, so it greys out and takes no focus,
            // unlike DevExpress, where a read-only editor keeps its look and can be focused.
            Editor.Enabled = !readOnly;
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() : base(new CheckBox())
        {
            ((CheckBox)Editor).CheckedChanged += (s, e) => OnTextChanged(e);
        }

        public bool Checked
        {
            get { return ((CheckBox)Editor).Checked; }
            set { ((CheckBox)Editor).Checked = value; }
        }

        public override object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }

        protected internal override void ApplyReadOnly(bool readOnly)
        {
            ((CheckBox)Editor).AutoCheck = !readOnly;
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (XtraMessageBoxForm form = new XtraMessageBoxForm(text, caption, buttons, icon, defaultButton))
            {
                return form.ShowDialog();
            }
        }
    }

    public class XtraMessageBoxForm : Form
    {
        public XtraMessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            Icon image = icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.Warning ? SystemIcons.Warning : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
            layout.Controls.Add(new PictureBox { Image = image == null ? null : image.ToBitmap(), Size = new Size(36, 36) }, 0, 0);
            layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(6) }, 1, 0);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            // AbortRetryIgnore and RetryCancel get a lone OK button in this stub, unlike the
            // DevExpress message box, which shows the buttons asked for.
            DialogResult[] results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                : new[] { DialogResult.OK };
            foreach (DialogResult result in results)
            {
                buttonPanel.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
            }
            layout.Controls.Add(buttonPanel, 1, 1);
            Controls.Add(layout);

            int index = Math.Min(defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0, results.Length - 1);
            AcceptButton = (IButtonControl)buttonPanel.Controls[index];
            ActiveControl = buttonPanel.Controls[index];
            CancelButton = (IButtonControl)buttonPanel.Controls[results.Length - 1];
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The Properties of an editor: one type serves every editor here.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private readonly BaseEdit _owner;
        private bool _readOnly;
        private RepositoryItem _calendarTimeProperties;

        public RepositoryItem(BaseEdit owner)
        {
            _owner = owner;
            Buttons = new EditorButtonCollection();
            Mask = new MaskProperties();
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (_owner != null) _owner.ApplyReadOnly(value);
            }
        }

        public EditorButtonCollection Buttons { get; private set; }

        public MaskProperties Mask { get; private set; }

        public IList Items
        {
            get { return ((ComboBoxEdit)_owner).ItemList; }
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public RepositoryItem CalendarTimeProperties
        {
            // Settings made here go to an item bound to no editor and change nothing in this stub,
            // unlike DevExpress, where they set up the time editor in a DateEdit's calendar.
            get { return _calendarTimeProperties ?? (_calendarTimeProperties = new RepositoryItem(null)); }
        }

        public void BeginInit()
        {
            if (_owner != null) _owner.SuspendLayout();
        }

        public void EndInit()
        {
            if (_owner != null) _owner.ResumeLayout();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public class EditorButton
    {
        private bool _enabled = true;
        private bool _visible = true;
        private Button _control;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Caption = "";
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency) : this(kind)
        {
            Caption = caption;
            _enabled = enabled;
            _visible = visible;
            IsLeft = isLeft;
            Shortcut = shortcut;
        }

        public ButtonPredefines Kind { get; private set; }

        public string Caption { get; private set; }

        public bool IsLeft { get; private set; }

        public KeyShortcut Shortcut { get; private set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; if (_control != null) _control.Enabled = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (_control != null) _control.Visible = value; }
        }

        /// <summary>The Windows Forms button that shows this button in its editor.</summary>
        internal Button Control
        {
            get { return _control; }
            set { _control = value; _control.Enabled = _enabled; _control.Visible = _visible; }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }

        /// <summary>
        /// Only adding raises Changed in this stub, so buttons that are removed or cleared keep
        /// their Windows Forms buttons on the editor, unlike DevExpress, where they disappear.
        /// </summary>
        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
