/*
 * A modal picker: OnLoad builds the columns and binds the table through a DataView, typing above
 * the grid sets that view's row filter, and a double-click or OK stores the current row and closes
 * with OK. FilterTable and the optional lists must be set before the form is shown, since OnLoad
 * reads them once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torvoza.Eip;

namespace Torvoza.Controls
{
    /// <summary>
    /// Lists the FieldList columns of FilterTable under the FieldCaptionList captions (all columns
    /// when FieldList is not set); the text typed above the list filters it on FilterFieldID, or on
    /// the first column shown. DataRowReturn is the row chosen by double-click or OK.
    /// </summary>
    public class SelectForm : Form
    {
        private readonly TextBox _txtFilter = new TextBox();
        private readonly DataGridView _grid = new DataGridView();
        /// <summary>
        /// Made in OnLoad; the filter box changes its RowFilter and leaves the table's rows alone.
        /// </summary>
        private DataView _view;
        /// <summary>
        /// The column the filter text is matched against; null until OnLoad finds a shown column.
        /// </summary>
        private string _strFilterField;

        public SelectForm()
        {
            Text = LanguageManager.GetLanguage("", "", "选择");
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            _txtFilter.Dock = DockStyle.Top;
            _txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            _grid.Dock = DockStyle.Fill;
            // Without this the grid would add every table column on binding, besides the ones
            // OnLoad adds.
            _grid.AutoGenerateColumns = false;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A row index below zero is the header row, which chooses nothing.
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) ChooseCurrentRow(); };
            Button btnOK = new Button { Text = LanguageManager.GetLanguage("", "", "确定"), Dock = DockStyle.Right };
            btnOK.Click += (s, e) => ChooseCurrentRow();
            Button btnCancel = new Button { Text = LanguageManager.GetLanguage("", "", "取消"), Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            Controls.Add(_grid);
            Controls.Add(_txtFilter);
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public DataTable FilterTable { get; set; }

        public string FilterFieldID { get; set; }

        public string[] FieldList { get; set; }

        public string[] FieldCaptionList { get; set; }

        public DataRow DataRowReturn { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string[] fields = FieldList;
            if (fields == null)
            {
                // With no FieldList, every column of FilterTable is shown in table order.
                fields = new string[FilterTable.Columns.Count];
                for (int i = 0; i < fields.Length; i++) fields[i] = FilterTable.Columns[i].ColumnName;
            }
            for (int i = 0; i < fields.Length; i++)
            {
                DataColumn dc = FilterTable.Columns[fields[i]];
                if (dc == null) continue;
                // The caption is taken by position in FieldList, so a skipped name still uses its
                // slot: for fields A, X, B with X absent, B gets the third caption.
                string strCaption = FieldCaptionList != null && i < FieldCaptionList.Length ? FieldCaptionList[i] : dc.ColumnName;
                _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dc.ColumnName, HeaderText = strCaption, Name = dc.ColumnName });
                if (_strFilterField == null) _strFilterField = dc.ColumnName;
            }
            // FilterFieldID need not be a shown column; if it names no column of the table, the
            // first shown column stays.
            if (!string.IsNullOrEmpty(FilterFieldID) && FilterTable.Columns.Contains(FilterFieldID)) _strFilterField = FilterFieldID;
            _view = new DataView(FilterTable);
            _grid.DataSource = _view;
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // With no column to match, typing filters nothing.
            if (_strFilterField == null) return;
            // Quotes are doubled and the wildcards * % [ ] taken literally.
            string strText = Regex.Replace(_txtFilter.Text.Replace("'", "''"), @"[\*%\[\]]", "[$0]");
            // CONVERT lets number columns match as text, and the % on both sides makes it a
            // contains test: typing "12" keeps both "A120" and "312".
            _view.RowFilter = strText == "" ? "" : "CONVERT([" + _strFilterField + "], 'System.String') LIKE '%" + strText + "%'";
        }

        private void ChooseCurrentRow()
        {
            DataRowView drv = _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem as DataRowView;
            // With no current row the form stays open and DataRowReturn keeps its value.
            if (drv == null) return;
            DataRowReturn = drv.Row;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
