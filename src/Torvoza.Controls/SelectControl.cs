/*
 * A button editor that opens a SelectForm on its DataSource and writes the picked row back as
 * text; OnTextChanged splits that text again, so Value and Display follow both a pick and typed or
 * set text.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Torvoza.Common;

namespace Torvoza.Controls
{
    /// <summary>
    /// Picks one row of its DataSource: its button, or the button's shortcut, opens the list, and
    /// the row picked shows as "Value/Display".
    /// </summary>
    public class SelectControl : ButtonEdit
    {
        public SelectControl()
        {
            // These defaults keep Value and Display non-null and give "/" as the separator until a
            // form sets another.
            Separator = "/";
            Value = "";
            Display = "";
            this.ButtonClick += new ButtonPressedEventHandler(this.SelectControl_ButtonClick);
        }

        public DataTable DataSource { get; set; }

        public string ValueMember { get; set; }

        public string DisplayMember { get; set; }

        public string Separator { get; set; }

        public string Value { get; set; }

        public string Display { get; set; }

        public DataRow CurrentRow { get; set; }

        private void SelectControl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // With no DataSource the click does nothing.
            if (DataSource == null) return;
            using (SelectForm selectForm = new SelectForm())
            {
                selectForm.FilterTable = DataSource;
                selectForm.FilterFieldID = ValueMember;
                selectForm.ShowDialog(this);
                // Cancel leaves DataRowReturn null, so the earlier pick stays.
                if (selectForm.DataRowReturn != null)
                {
                    CurrentRow = selectForm.DataRowReturn;
                    Value = ConvertService.ConvertToString(CurrentRow[ValueMember]);
                    Display = ConvertService.ConvertToString(CurrentRow[DisplayMember]);
                    // Value "W01" and Display "Main" give "W01/Main"; setting EditValue changes
                    // Text, so OnTextChanged runs and splits it back into the same two parts.
                    EditValue = Value + Separator + Display;
                }
            }
        }

        /// <summary>Typed or set text gives the Value before the separator and the Display after it.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == "")
            {
                Value = "";
                Display = "";
                CurrentRow = null;
            }
            else
            {
                Value = GenericCommon.SplitID(Text, Separator);
                // For "W01/Main" the split gives "W01", and Display takes what follows the
                // separator, "Main".
                if (Text.Length > Value.Length) Display = Text.Substring(Value.Length + Separator.Length);
            }
            base.OnTextChanged(e);
        }
    }
}
